/*
 * A form for creating, renaming or deleting one location record, sharing state with the list form
 * through the UDados unit. LocalEU carries the selected name in, and an empty value means a new
 * location. On load the name is kept in OldLocal, which later decides between adding a row and
 * renaming the row found by that key in TLocalizacoes. Save and delete both call GravaLocalizacoes
 * and then close the form. When UDados.AutoKB is set, a second Load handler creates an InputPanel,
 * hooks the form's direct text boxes to it, and on close moves focus off any focused text box.
 */
namespace ULocaisEdicao
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using Microsoft.WindowsCE.Forms;
    using Borland.Delphi;
    using Garvezo.WindowsCE;

    /// <summary>
    /// Summary description for LocaisEdicao.
    /// </summary>
    [TUnitName("ULocaisEdicao")]
    public class LocaisEdicao : System.Windows.Forms.Form
    {
        private System.ComponentModel.Container Components = null;
        private System.Windows.Forms.MainMenu MainMenu1;
        private System.Windows.Forms.Label Label1;
        private System.Windows.Forms.TextBox eNome;
        private System.Windows.Forms.Button Button1;
        private System.Windows.Forms.Button btnEXCLUIR;
        private MenuItem MenuItem1;
        protected InputPanel FInputPanel;

        /// <summary>
        /// The initialize component
        /// </summary>
        private void InitializeComponent()
        {
            this.MainMenu1 = new System.Windows.Forms.MainMenu();
            this.MenuItem1 = new System.Windows.Forms.MenuItem();
            this.Label1 = new System.Windows.Forms.Label();
            this.eNome = new System.Windows.Forms.TextBox();
            this.Button1 = new System.Windows.Forms.Button();
            this.btnEXCLUIR = new System.Windows.Forms.Button();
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
            this.Label1.Size = new System.Drawing.Size(190, 34);
            ControlHelper.set_TabIndex(this.Label1, 0);
            this.Label1.Text = "Altere o nome e clique GRAVAR ou clique EXCLUIR.";
            // 
            // eNome
            // 
            this.eNome.Location = new System.Drawing.Point(5, 45);
            this.eNome.MaxLength = 20;
            ControlHelper.set_Name(this.eNome, "eNome");
            this.eNome.Size = new System.Drawing.Size(225, 20);
            ControlHelper.set_TabIndex(this.eNome, 1);
            this.eNome.Text = "eNome";
            // 
            // Button1
            // 
            this.Button1.Location = new System.Drawing.Point(75, 75);
            ControlHelper.set_Name(this.Button1, "Button1");
            ControlHelper.set_TabIndex(this.Button1, 2);
            this.Button1.Text = "GRAVAR";
            this.Button1.Click += new System.EventHandler(this.Button1_Click);
            // 
            // btnEXCLUIR
            // 
            this.btnEXCLUIR.Location = new System.Drawing.Point(155, 75);
            ControlHelper.set_Name(this.btnEXCLUIR, "btnEXCLUIR");
            ControlHelper.set_TabIndex(this.btnEXCLUIR, 3);
            this.btnEXCLUIR.Text = "EXCLUIR";
            this.btnEXCLUIR.Click += new System.EventHandler(this.btnEXCLUIR_Click);
            // 
            // LocaisEdicao
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(232, 286);
            this.Controls.Add(this.btnEXCLUIR);
            this.Controls.Add(this.Button1);
            this.Controls.Add(this.eNome);
            this.Controls.Add(this.Label1);
            this.Menu = this.MainMenu1;
            this.MinimizeBox = false;
            ControlHelper.set_Name(this, "LocaisEdicao");
            this.Text = "Locais";
            this.Load += new System.EventHandler(this.EditaLocais_Load);
            ControlHelper.ResumeLayout(this, false);
        }
        /// <summary>
        /// handles the LocaisEdicao editaLocais load event.
        /// </summary>
        /// <param name="sender">the source of the event</param>
        /// <param name="e">event arguments</param>
        private void EditaLocais_Load(object sender, System.EventArgs e)
        {
            UDados.Units.UDados.AbreLocalizacoes();
            // The caller must set LocalEU before the form loads. OldLocal keeps the original value
            // because LocalEU is overwritten below for a new location.
            ULocaisEdicao.Units.ULocaisEdicao.OldLocal = UDados.Units.UDados.LocalEU;
            btnEXCLUIR.Visible = !String.IsNullOrEmpty(UDados.Units.UDados.LocalEU);
            // For a new location, EXCLUIR is hidden and the field starts with a placeholder name,
            // which is saved as it is if the user does not change it.
            if (String.IsNullOrEmpty(UDados.Units.UDados.LocalEU))
                UDados.Units.UDados.LocalEU = "*** NOVO LOCAL";
            eNome.Text = UDados.Units.UDados.LocalEU;
        }

        /// <summary>
        /// Handles the Button1 click event.
        /// </summary>
        /// <param name="sender">the source of the event</param>
        /// <param name="e">event arguments</param>
        private void Button1_Click(object sender, System.EventArgs e)
        {
            try
            {
                // An empty OldLocal means the form was opened for a new location, so a row is
                // added. Otherwise the row keyed by the old name is found and renamed; if Find
                // returns null, only the save runs.
                if (String.IsNullOrEmpty(ULocaisEdicao.Units.ULocaisEdicao.OldLocal))
                {
                    UDados.Units.UDados.RLocalizacoes = UDados.Units.UDados.TLocalizacoes.NewRow();
                    if (null != (UDados.Units.UDados.RLocalizacoes))
                    {
                        UDados.Units.UDados.RLocalizacoes["Nome"] = eNome.Text;
                        UDados.Units.UDados.TLocalizacoes.Rows.Add(UDados.Units.UDados.RLocalizacoes);
                    }
                }
                else
                {
                    UDados.Units.UDados.RLocalizacoes = UDados.Units.UDados.TLocalizacoes.Rows.Find(ULocaisEdicao.Units.ULocaisEdicao.OldLocal);
                    if (null != (UDados.Units.UDados.RLocalizacoes))
                    {
                        UDados.Units.UDados.RLocalizacoes["Nome"] = eNome.Text;
                    }
                }
                UDados.Units.UDados.GravaLocalizacoes();
                this.Close();
            }
            catch (Exception)
            {
                // A new row added before a failed save is taken out again, so GRAVAR can be retried.
                if (String.IsNullOrEmpty(ULocaisEdicao.Units.ULocaisEdicao.OldLocal) && UDados.Units.UDados.RLocalizacoes.RowState == System.Data.DataRowState.Added)
                    UDados.Units.UDados.TLocalizacoes.Rows.Remove(UDados.Units.UDados.RLocalizacoes);
                // Any exception in the block, not only a duplicate name, shows this message with
                // the typed name, and the form stays open.
                MessageBox.Show(Borland.Vcl.Units.SysUtils.Format("Local [%s] já cadastrado!", new object[] { eNome.Text }), "Erro");
            }
        }

        /// <summary>
        /// Handles the MenuItem1 click event.
        /// </summary>
        /// <param name="sender">the source of the event</param>
        /// <param name="e">event arguments</param>
        private void MenuItem1_Click(object sender, System.EventArgs e)
        {
            USobre.Sobre lForm = new USobre.Sobre();
            lForm.Show();
        }

        /// <summary>
        /// Handles the btnEXCLUIR click event.
        /// </summary>
        /// <param name="sender">the source of the event</param>
        /// <param name="e">event arguments</param>
        private void btnEXCLUIR_Click(object sender, System.EventArgs e)
        {
            // Button2 makes No the default, so deleting needs an explicit Yes. The answer is also
            // kept in the shared Resposta field.
            UDados.Units.UDados.Resposta = MessageBox.Show(Borland.Vcl.Units.SysUtils.Format("Excluir o local [%s]?", new object[] { ULocaisEdicao.Units.ULocaisEdicao.OldLocal }), "Confirmação", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (UDados.Units.UDados.Resposta == DialogResult.Yes)
            {
                // The row is looked up by OldLocal, the location being edited, whatever the field
                // now holds. If it matches no key, nothing is deleted and the form stays open.
                UDados.Units.UDados.RLocalizacoes = UDados.Units.UDados.TLocalizacoes.Rows.Find(ULocaisEdicao.Units.ULocaisEdicao.OldLocal);
                if (null != (UDados.Units.UDados.RLocalizacoes))
                {
                    UDados.Units.UDados.TLocalizacoes.Rows.Remove(UDados.Units.UDados.RLocalizacoes);
                    UDados.Units.UDados.GravaLocalizacoes();
                    this.Close();
                }
            }
        }

        protected void Form_Load_InitializeInputPanel(object Sender, EventArgs Args)
        {
            // The panel starts disabled and is enabled only when a hooked editable text box gains
            // focus.
            FInputPanel = new InputPanel();
            FInputPanel.EnabledChanged += new System.EventHandler(this.InputPanel_EnabledChanged);
            FInputPanel.Enabled = false;

            Closed += new System.EventHandler(this.Form_Closed_ShutdownInputPanel);
            // HookAllTextBoxBases sees only direct children, which here includes eNome. It runs on
            // Load, after InitializeComponent has added the controls.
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
            // Components is disposed only on explicit disposal, and the base call runs in every
            // case.
            if (Disposing)
            {
                if (Components != null)
                {
                    Components.Dispose();
                }
            }

            base.Dispose(Disposing);
        }
        /// Constructor 
        /// <summary>
        ///Initializes a new instance of the class. 
        ///Forms should have a public default 
        ///constructor.
        /// </summary>
        public LocaisEdicao()
        {
            InitializeComponent();

            // This handler is added after InitializeComponent registered EditaLocais_Load, so on
            // Load the data setup runs before the input panel is created.
            if (UDados.Units.UDados.AutoKB)
            { this.Load += new System.EventHandler(this.Form_Load_InitializeInputPanel); }
        }


        public Size AutoScaleBaseSize
        {
            // The this.AutoScaleBaseSize assignment in InitializeComponent goes through this
            // property to the helper and then on to Form's own property.
            get { return FormHelper.get_AutoScaleBaseSize(this); }
            [param: In]
            set { FormHelper.set_AutoScaleBaseSize(this, value); }
        }
        static LocaisEdicao()
        {
            // Runs once, before the first use of this class, and passes the type handle of the
            // unit class that holds OldLocal to TRuntimeHelpersHelper.RunClassConstructor.
            TRuntimeHelpersHelper.RunClassConstructor(typeof(ULocaisEdicao.Units.ULocaisEdicao).TypeHandle);
        }
    }
}
