/*
 * Shows the AutoKB setting in a check box and writes it back. Load calls AbreParametros and then
 * reads UDados.AutoKB into the box. GRAVAR stores the box in RParametros, calls GravaParametros
 * and closes.
 */
namespace UParametros
{
    using System;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using Borland.Delphi;
    using Garvezo.WindowsCE;

    /// <summary>
    /// The settings screen: AutoKB, whether the soft keyboard opens by itself, kept in the
    /// Parametros table.
    /// </summary>
    [TUnitName("UParametros")]
    public class Parametros : System.Windows.Forms.Form
    {
        private System.ComponentModel.Container Components = null;
        private System.Windows.Forms.MainMenu MainMenu1;
        private MenuItem MenuItem1;
        private System.Windows.Forms.CheckBox cbAutoKB;
        private System.Windows.Forms.Button Button1;

        private void InitializeComponent()
        {
            this.MainMenu1 = new System.Windows.Forms.MainMenu();
            this.MenuItem1 = new System.Windows.Forms.MenuItem();
            this.cbAutoKB = new System.Windows.Forms.CheckBox();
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
            // cbAutoKB
            // 
            this.cbAutoKB.Location = new System.Drawing.Point(5, 5);
            ControlHelper.set_Name(this.cbAutoKB, "cbAutoKB");
            this.cbAutoKB.Size = new System.Drawing.Size(225, 20);
            ControlHelper.set_TabIndex(this.cbAutoKB, 0);
            this.cbAutoKB.Text = "Abrir o teclado automaticamente";
            // 
            // Button1
            // 
            this.Button1.Location = new System.Drawing.Point(155, 35);
            ControlHelper.set_Name(this.Button1, "Button1");
            ControlHelper.set_TabIndex(this.Button1, 1);
            this.Button1.Text = "GRAVAR";
            this.Button1.Click += new System.EventHandler(this.Button1_Click);
            // 
            // Parametros
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(232, 286);
            this.Controls.Add(this.Button1);
            this.Controls.Add(this.cbAutoKB);
            this.Menu = this.MainMenu1;
            this.MinimizeBox = false;
            ControlHelper.set_Name(this, "Parametros");
            this.Text = "Parâmetros";
            this.Load += new System.EventHandler(this.Parametros_Load);
            ControlHelper.ResumeLayout(this, false);
        }

        private void Parametros_Load(object sender, System.EventArgs e)
        {
            UDados.Units.UDados.AbreParametros();
            // The box mirrors UDados.AutoKB, read after AbreParametros, rather than reading the
            // RParametros row directly.
            cbAutoKB.Checked = UDados.Units.UDados.AutoKB;
        }

        private void Button1_Click(object sender, System.EventArgs e)
        {
            // The value goes into RParametros first and GravaParametros then saves it. Bens and
            // Licenciamento read AutoKB only in their constructors, so any form already built
            // keeps its keyboard setting.
            UDados.Units.UDados.RParametros["AutoKB"] = cbAutoKB.Checked;
            UDados.Units.UDados.GravaParametros();
            this.Close();
        }

        private void MenuItem1_Click(object sender, System.EventArgs e)
        {
            USobre.Sobre lForm = new USobre.Sobre();
            lForm.Show();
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

        public Parametros()
        {
            InitializeComponent();
        }

        public Size AutoScaleBaseSize
        {
            get { return FormHelper.get_AutoScaleBaseSize(this); }
            [param: In]
            set { FormHelper.set_AutoScaleBaseSize(this, value); }
        }

        static Parametros()
        {
            TRuntimeHelpersHelper.RunClassConstructor(typeof(UParametros.Units.UParametros).TypeHandle);
        }
    }
}
