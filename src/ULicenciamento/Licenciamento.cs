/*
 * Takes a registration code from the user and, when UDados.VerRegistro accepts it, writes the code
 * and mAuthorization into RLicenca. It then saves the row with GravaLicenca, sets RegistroOk and
 * closes the form. Any other code leaves the form open with an error message. The menu opens
 * Sobre, and the soft keyboard is hooked on Load only when AutoKB is true at construction.
 */
namespace ULicenciamento
{
    using System;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using Microsoft.WindowsCE.Forms;
    using Borland.Delphi;
    using Garvezo.WindowsCE;

    /// <summary>
    /// Registers the copy: a code that UDados.VerRegistro accepts is stored in the licence table
    /// with its authorization.
    /// </summary>
    [TUnitName("ULicenciamento")]
    public class Licenciamento : System.Windows.Forms.Form
    {
        private System.ComponentModel.Container Components = null;
        private System.Windows.Forms.MainMenu MainMenu1;
        private System.Windows.Forms.Label Label1;
        private System.Windows.Forms.TextBox eRegistro;
        private System.Windows.Forms.Button Button1;
        private MenuItem MenuItem1;
        protected InputPanel FInputPanel;

        private void InitializeComponent()
        {
            this.MainMenu1 = new System.Windows.Forms.MainMenu();
            this.MenuItem1 = new System.Windows.Forms.MenuItem();
            this.Label1 = new System.Windows.Forms.Label();
            this.eRegistro = new System.Windows.Forms.TextBox();
            this.Button1 = new System.Windows.Forms.Button();
            ControlHelper.SuspendLayout(this);
            // 
            // MainMenu1
            // 
            Menu_MenuItemCollectionHelper.AddRange(MainMenu1.MenuItems, new System.Windows.Forms.MenuItem[] { this.MenuItem1 });
            // 
            // MenuItem1
            // 
            MenuItemHelper.set_Index(this.MenuItem1, 0);
            this.MenuItem1.Text = "Sobre";
            this.MenuItem1.Click += new System.EventHandler(this.MenuItem1_Click);
            // 
            // Label1
            // 
            this.Label1.Location = new System.Drawing.Point(5, 5);
            ControlHelper.set_Name(this.Label1, "Label1");
            this.Label1.Size = new System.Drawing.Size(225, 34);
            ControlHelper.set_TabIndex(this.Label1, 0);
            this.Label1.Text = "Informe o código de registro e clique REGISTRAR.";
            // 
            // eRegistro
            // 
            this.eRegistro.Location = new System.Drawing.Point(5, 45);
            ControlHelper.set_Name(this.eRegistro, "eRegistro");
            this.eRegistro.Size = new System.Drawing.Size(225, 20);
            ControlHelper.set_TabIndex(this.eRegistro, 1);
            this.eRegistro.Text = "";
            // 
            // Button1
            // 
            this.Button1.Location = new System.Drawing.Point(145, 75);
            ControlHelper.set_Name(this.Button1, "Button1");
            this.Button1.Size = new System.Drawing.Size(85, 23);
            ControlHelper.set_TabIndex(this.Button1, 2);
            this.Button1.Text = "REGISTRAR";
            this.Button1.Click += new System.EventHandler(this.Button1_Click);
            // 
            // Licenciamento
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(232, 286);
            this.Controls.Add(this.Button1);
            this.Controls.Add(this.eRegistro);
            this.Controls.Add(this.Label1);
            this.Menu = this.MainMenu1;
            this.MinimizeBox = false;
            ControlHelper.set_Name(this, "Licenciamento");
            this.Text = "Registro";
            ControlHelper.ResumeLayout(this, false);
        }

        /// <summary>
        /// A code that VerRegistro accepts is stored with the authorization VerRegistro set, and
        /// the copy counts as registered; any other code is refused and nothing is stored.
        /// </summary>
        private void Button1_Click(object sender, System.EventArgs e)
        {
            // The text goes to VerRegistro exactly as typed, with no trimming. mAuthorization is
            // read only after VerRegistro returns true.
            if (UDados.Units.UDados.VerRegistro(eRegistro.Text))
            {
                // RLicenca must already hold a row. Both fields are written before GravaLicenca,
                // so they are saved in the same call.
                UDados.Units.UDados.RLicenca["Registro"] = eRegistro.Text;
                UDados.Units.UDados.RLicenca["Autorizacao"] = UDados.Units.UDados.mAuthorization;
                UDados.Units.UDados.GravaLicenca();
                // RegistroOk is set only after GravaLicenca returns, and this is the only path
                // that closes the form.
                UDados.Units.UDados.RegistroOk = true;
                this.Close();
            }
            else
            {
                // The form stays open with the text in place, so the user can correct it and try
                // again.
                MessageBox.Show("Registro inválido!", "Erro");
            }
        }

        private void MenuItem1_Click(object sender, System.EventArgs e)
        {
            USobre.Sobre lForm = new USobre.Sobre();
            lForm.Show();
        }

        protected void Form_Load_InitializeInputPanel(object Sender, EventArgs Args)
        {
            FInputPanel = new InputPanel();
            FInputPanel.EnabledChanged += new System.EventHandler(this.InputPanel_EnabledChanged);
            FInputPanel.Enabled = false;
            // Closed is hooked only when AutoKB added this Load handler, so HandleShutDown runs
            // only for a panel that was created.
            Closed += new System.EventHandler(this.Form_Closed_ShutdownInputPanel);
            InputPanelHelperEx.HookAllTextBoxBases(FInputPanel, this);
        }

        protected void Form_Closed_ShutdownInputPanel(object Sender, EventArgs Args)
        {
            InputPanelHelperEx.HandleShutDown(FInputPanel, this);
        }

        protected void InputPanel_EnabledChanged(object Sender, EventArgs Args)
        {
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool Disposing)
        {
            if (Disposing && Components != null)
            {
                Components.Dispose();
            }
            base.Dispose(Disposing);
        }

        public Licenciamento()
        {
            InitializeComponent();
            // AutoKB is read once, when the form is built.
            if (UDados.Units.UDados.AutoKB)
            { this.Load += new System.EventHandler(this.Form_Load_InitializeInputPanel); }
        }

        public Size AutoScaleBaseSize
        {
            get { return FormHelper.get_AutoScaleBaseSize(this); }
            [param: In]
            set { FormHelper.set_AutoScaleBaseSize(this, value); }
        }

        static Licenciamento()
        {
            TRuntimeHelpersHelper.RunClassConstructor(typeof(ULicenciamento.Units.ULicenciamento).TypeHandle);
        }
    }
}
