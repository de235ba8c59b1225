/*
 * Looks up the text typed in eCODIGO first as an asset code and then as a serial number, and opens
 * BensEdicao either for the asset found or, after a Yes, for a new asset seeded with that text.
 * BensEdicao gets no arguments, so bEntrar_Click passes the choice through UDados fields set just
 * before the form is created. Listar opens BensLista modally and the menu opens Sobre. The
 * soft-keyboard hooks are installed only when UDados.AutoKB is true at construction.
 */
namespace UBens
{
    using System;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using Microsoft.WindowsCE.Forms;
    using Borland.Delphi;
    using Garvezo.WindowsCE;
    using UDados.Units;

    /// <summary>
    /// Finds an asset by its code or serial number and opens it for editing, or offers to add it;
    /// Listar lists every asset.
    /// </summary>
    [TUnitName("UBens")]
    public class Bens : System.Windows.Forms.Form
    {
        private System.ComponentModel.Container Components = null;
        private System.Windows.Forms.MainMenu MainMenu1;
        private MenuItem MenuItem1;
        private System.Windows.Forms.Label Label1;
        private System.Windows.Forms.TextBox eCODIGO;
        private System.Windows.Forms.Button bEntrar;
        private System.Windows.Forms.Button Button1;
        protected InputPanel FInputPanel;

        private void InitializeComponent()
        {
            this.MainMenu1 = new System.Windows.Forms.MainMenu();
            this.MenuItem1 = new System.Windows.Forms.MenuItem();
            this.Label1 = new System.Windows.Forms.Label();
            this.eCODIGO = new System.Windows.Forms.TextBox();
            this.bEntrar = new System.Windows.Forms.Button();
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
            this.Label1.Size = new System.Drawing.Size(40, 17);
            ControlHelper.set_TabIndex(this.Label1, 0);
            this.Label1.Text = "Bem";
            // 
            // eCODIGO
            // 
            this.eCODIGO.Location = new System.Drawing.Point(50, 5);
            ControlHelper.set_Name(this.eCODIGO, "eCODIGO");
            this.eCODIGO.Size = new System.Drawing.Size(185, 20);
            ControlHelper.set_TabIndex(this.eCODIGO, 1);
            this.eCODIGO.Text = "eCODIGO";
            // 
            // bEntrar
            // 
            this.bEntrar.Location = new System.Drawing.Point(160, 30);
            ControlHelper.set_Name(this.bEntrar, "bEntrar");
            ControlHelper.set_TabIndex(this.bEntrar, 2);
            this.bEntrar.Text = "Entrar";
            this.bEntrar.Click += new System.EventHandler(this.bEntrar_Click);
            // 
            // Button1
            // 
            this.Button1.Location = new System.Drawing.Point(5, 30);
            ControlHelper.set_Name(this.Button1, "Button1");
            ControlHelper.set_TabIndex(this.Button1, 3);
            this.Button1.Text = "Listar";
            this.Button1.Click += new System.EventHandler(this.Button1_Click);
            // 
            // Bens
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(232, 286);
            this.Controls.Add(this.Button1);
            this.Controls.Add(this.bEntrar);
            this.Controls.Add(this.eCODIGO);
            this.Controls.Add(this.Label1);
            this.Menu = this.MainMenu1;
            this.MinimizeBox = false;
            ControlHelper.set_Name(this, "Bens");
            this.Text = "Bens";
            this.Load += new System.EventHandler(this.Bens_Load);
            ControlHelper.ResumeLayout(this, false);
        }

        /// <summary>
        /// Runs on Load, before Entrar can be pressed, so the three Abre calls come before
        /// bEntrar_Click searches TCodigos, TSeriais and TBens; emptying the box clears its
        /// design-time text.
        /// </summary>
        private void Bens_Load(object sender, System.EventArgs e)
        {
            UDados.AbreBens();
            UDados.AbreCodigos();
            UDados.AbreSeriais();
            eCODIGO.Text = "";
        }

        /// <summary>
        /// The text is tried as an asset code, then as a serial number, and the Id found must stand
        /// in TBens, as in Inventario. A found asset opens for editing; otherwise the text seeds a
        /// new asset, if the user wants it.
        /// </summary>
        private void bEntrar_Click(object sender, System.EventArgs e)
        {
            // An empty box does nothing, so there is no lookup and no add prompt for an empty
            // code.
            if (eCODIGO.Text == "")
                return;
            // Rows.Find searches by primary key and gives null when no row matches. For example,
            // text 123 missing from TCodigos but present in TSeriais with Id 7 gives IdentEU 7,
            // and TBens is then searched for 7.
            UDados.RCodigos = UDados.TCodigos.Rows.Find(eCODIGO.Text);
            UDados.fFound = (UDados.RCodigos != null);
            if (UDados.fFound)
                UDados.IdentEU = UDados.RCodigos["Id"].ToString();
            else
            {
                UDados.RSeriais = UDados.TSeriais.Rows.Find(eCODIGO.Text);
                UDados.fFound = (UDados.RSeriais != null);
                if (UDados.fFound)
                    UDados.IdentEU = UDados.RSeriais["Id"].ToString();
            }
            if (UDados.fFound)
            {
                // A code or serial whose Id has no row in TBens counts as not found and falls
                // through to the add prompt.
                UDados.RBens = UDados.TBens.Rows.Find(UDados.IdentEU);
                UDados.fFound = (UDados.RBens != null);
            }
            if (UDados.fFound)
            {
                // These four fields tell BensEdicao what to edit: BemEU is 0 for a found asset and
                // -1 for a new one.
                UDados.BemEU = 0;
                UDados.IdentEU = UDados.RBens["Id"].ToString();
                UDados.CodigoEU = UDados.RBens["Codigo"].ToString();
                UDados.SerialEU = UDados.RBens["NumSerie"].ToString();
            }
            else
            {
                UDados.BemEU = -1;
                UDados.IdentEU = "";
                // Code and serial both take the typed text, since it is not known which of the two
                // was meant.
                UDados.CodigoEU = eCODIGO.Text;
                UDados.SerialEU = eCODIGO.Text;
                // Button2, No, is the default, so only an explicit Yes goes on to the editor.
                UDados.Resposta = MessageBox.Show("Patrimônio não encontrado!\rIncluir?", "Confirmação", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (UDados.Resposta != DialogResult.Yes)
                    return;
            }
            UBensEdicao.BensEdicao lForm = new UBensEdicao.BensEdicao();
            // Shown modeless, unlike BensLista, so this form stays open behind it.
            lForm.Show();
        }

        private void Button1_Click(object sender, System.EventArgs e)
        {
            UBensLista.BensLista lForm = new UBensLista.BensLista();
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
            lForm.ShowDialog(); lForm.Dispose();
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

        public Bens()
        {
            InitializeComponent();
            // AutoKB is read only here, so a later change reaches only forms built afterwards.
            if (UDados.AutoKB)
            { this.Load += new System.EventHandler(this.Form_Load_InitializeInputPanel); }
        }

        public Size AutoScaleBaseSize
        {
            get { return FormHelper.get_AutoScaleBaseSize(this); }
            [param: In]
            set { FormHelper.set_AutoScaleBaseSize(this, value); }
        }

        static Bens()
        {
            TRuntimeHelpersHelper.RunClassConstructor(typeof(UBens.Units.UBens).TypeHandle);
        }
    }
}
