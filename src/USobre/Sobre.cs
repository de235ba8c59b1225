namespace USobre
{
    using System;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using Borland.Delphi;
    using Garvezo.WindowsCE;

    /// <summary>
    /// The about screen: logo, product name, version and copyright, as UDados holds them once the
    /// opening screen has loaded.
    /// </summary>
    [TUnitName("USobre")]
    public class Sobre : System.Windows.Forms.Form
    {
        private System.ComponentModel.Container Components = null;
        private System.Windows.Forms.PictureBox bmpLogo;
        private System.Windows.Forms.Label lblProduct;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label lblCopyright;

        private void InitializeComponent()
        {
            this.bmpLogo = new System.Windows.Forms.PictureBox();
            this.lblProduct = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblCopyright = new System.Windows.Forms.Label();
            ControlHelper.SuspendLayout(this);
            // 
            // bmpLogo
            // 
            this.bmpLogo.Location = new System.Drawing.Point(5, 5);
            ControlHelper.set_Name(this.bmpLogo, "bmpLogo");
            this.bmpLogo.Size = new System.Drawing.Size(90, 12);
            // 
            // lblProduct
            // 
            this.lblProduct.Location = new System.Drawing.Point(5, 100);
            ControlHelper.set_Name(this.lblProduct, "lblProduct");
            this.lblProduct.Size = new System.Drawing.Size(225, 17);
            ControlHelper.set_TabIndex(this.lblProduct, 0);
            this.lblProduct.Text = "Produto";
            // 
            // lblVersion
            // 
            this.lblVersion.Location = new System.Drawing.Point(5, 225);
            ControlHelper.set_Name(this.lblVersion, "lblVersion");
            this.lblVersion.Size = new System.Drawing.Size(225, 17);
            ControlHelper.set_TabIndex(this.lblVersion, 1);
            this.lblVersion.Text = "Versão";
            // 
            // lblCopyright
            // 
            this.lblCopyright.Location = new System.Drawing.Point(5, 245);
            ControlHelper.set_Name(this.lblCopyright, "lblCopyright");
            this.lblCopyright.Size = new System.Drawing.Size(225, 17);
            ControlHelper.set_TabIndex(this.lblCopyright, 2);
            this.lblCopyright.Text = "Copyright";
            // 
            // Sobre
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(232, 286);
            this.Controls.Add(this.lblCopyright);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblProduct);
            this.Controls.Add(this.bmpLogo);
            this.MinimizeBox = false;
            ControlHelper.set_Name(this, "Sobre");
            this.Text = "Sobre";
            this.Load += new System.EventHandler(this.Sobre_Load);
            ControlHelper.ResumeLayout(this, false);
        }

        private void Sobre_Load(object sender, System.EventArgs e)
        {
            // The name must match a resource embedded in this assembly. GetManifestResourceStream
            // returns null for an unknown name, and the Bitmap cannot then be built.
            bmpLogo.Image = new System.Drawing.Bitmap(this.GetType().Assembly.GetManifestResourceStream("Galvitix.bmp"));
            // The strings are read on each Load, so the screen shows whatever UDados holds when it
            // opens; empty strings give empty labels.
            lblProduct.Text = UDados.Units.UDados.strProductName;
            lblVersion.Text = "Versão " + UDados.Units.UDados.strProductVersion;
            lblCopyright.Text = UDados.Units.UDados.strProductCopyright;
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

        public Sobre()
        {
            InitializeComponent();
        }

        public Size AutoScaleBaseSize
        {
            get { return FormHelper.get_AutoScaleBaseSize(this); }
            [param: In]
            set { FormHelper.set_AutoScaleBaseSize(this, value); }
        }

        static Sobre()
        {
            TRuntimeHelpersHelper.RunClassConstructor(typeof(USobre.Units.USobre).TypeHandle);
        }
    }
}
