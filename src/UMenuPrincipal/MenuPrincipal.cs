using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace UMenuPrincipal
{
	[Borland.Delphi.TUnitName("UMenuPrincipal")]
	public class MenuPrincipal : Form
	{
		private System.ComponentModel.Container Components;
		private Label lblOperador;
		private Button Button1;
		private Button Button2;
		private Button Button3;
		private Button Button4;
		private PictureBox PictureBox1;
		private PictureBox bmpLogo;
		private MainMenu MainMenu1;
		private MenuItem MenuItem1;
		private Label lblCopyright;
		private Label lblVersion;
		private Label lblRegister;
		
		private void InitializeComponent()
		{
			this.lblOperador = new System.Windows.Forms.Label();
			this.Button1 = new System.Windows.Forms.Button();
			this.Button2 = new System.Windows.Forms.Button();
			this.Button3 = new System.Windows.Forms.Button();
			this.Button4 = new System.Windows.Forms.Button();
			this.bmpLogo = new System.Windows.Forms.PictureBox();
			this.MainMenu1 = new System.Windows.Forms.MainMenu();
			this.MenuItem1 = new System.Windows.Forms.MenuItem();
			this.lblCopyright = new System.Windows.Forms.Label();
			this.lblVersion = new System.Windows.Forms.Label();
			this.lblRegister = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// lblOperador
			this.lblOperador.Location = new Point(5, 25);
			this.lblOperador.Name = "lblOperador";
			this.lblOperador.Size = new Size(225, 17);
			this.lblOperador.TabIndex = 0;
			this.lblOperador.Text = "lblOperador";
			this.lblOperador.Visible = false;
			// Button1
			this.Button1.Location = new Point(60, 50);
			this.Button1.Name = "Button1";
			this.Button1.Size = new Size(120, 30);
			this.Button1.TabIndex = 1;
			this.Button1.Text = "Locais";
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			// Button2
			this.Button2.Location = new Point(60, 90);
			this.Button2.Name = "Button2";
			this.Button2.Size = new Size(120, 30);
			this.Button2.TabIndex = 2;
			this.Button2.Text = "Bens";
			this.Button2.Click += new System.EventHandler(this.Button2_Click);
			// Button3
			this.Button3.Location = new Point(60, 130);
			this.Button3.Name = "Button3";
			this.Button3.Size = new Size(120, 30);
			this.Button3.TabIndex = 3;
			this.Button3.Text = "Inventário";
			this.Button3.Click += new System.EventHandler(this.Button3_Click);
			// Button4
			this.Button4.Location = new Point(60, 170);
			this.Button4.Name = "Button4";
			this.Button4.Size = new Size(120, 30);
			this.Button4.TabIndex = 4;
			this.Button4.Text = "Parâmetros";
			this.Button4.Visible = false;
			this.Button4.Click += new System.EventHandler(this.Button4_Click);
			// bmpLogo
			this.bmpLogo.Location = new Point(5, 5);
			this.bmpLogo.Name = "bmpLogo";
			this.bmpLogo.Size = new Size(90, 12);
			this.bmpLogo.TabIndex = 5;
			this.bmpLogo.TabStop = false;
			// MainMenu1
			this.MainMenu1.MenuItems.AddRange(
				new[] {
					  this.MenuItem1});
			// MenuItem1
			this.MenuItem1.Index = 0;
			this.MenuItem1.Text = "Sobre";
			this.MenuItem1.Click += new System.EventHandler(this.MenuItem1_Click);
			// lblCopyright
			this.lblCopyright.Location = new Point(5, 245);
			this.lblCopyright.Name = "lblCopyright";
			this.lblCopyright.Size = new Size(225, 17);
			this.lblCopyright.TabIndex = 11;
			this.lblCopyright.Text = "Copyright";
			// lblVersion
			this.lblVersion.Location = new Point(5, 225);
			this.lblVersion.Name = "lblVersion";
			this.lblVersion.Size = new Size(225, 17);
			this.lblVersion.TabIndex = 10;
			this.lblVersion.Text = "Versão";
			// lblRegister
			this.lblRegister.ForeColor = System.Drawing.Color.Firebrick;
			this.lblRegister.Location = new Point(105, 5);
			this.lblRegister.Name = "lblRegister";
			this.lblRegister.Size = new Size(125, 17);
			this.lblRegister.TabIndex = 12;
			this.lblRegister.Text = "(cópia não registrada)";
			this.lblRegister.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.lblRegister.Visible = false;
			// MenuPrincipal
			this.AutoScaleBaseSize = new Size(5, 13);
			this.ClientSize = new Size(232, 286);
			this.Controls.Add(this.lblRegister);
			this.Controls.Add(this.lblCopyright);
			this.Controls.Add(this.lblVersion);
			this.Controls.Add(this.bmpLogo);
			this.Controls.Add(this.Button4);
			this.Controls.Add(this.Button3);
			this.Controls.Add(this.Button2);
			this.Controls.Add(this.Button1);
			this.Controls.Add(this.lblOperador);
			this.Menu = this.MainMenu1;
			this.MinimizeBox = false;
			this.Name = "MenuPrincipal";
			this.Text = "MobiPat";
			this.Load += new System.EventHandler(this.Menu_Load);
			this.ResumeLayout(false);
		}
		
		private void Menu_Load(object sender, System.EventArgs e)
		{
			bmpLogo.Image = new System.Drawing.Bitmap(this.GetType().Assembly.GetManifestResourceStream("Galvitix.bmp"));
			lblRegister.Visible = !UDados.Units.UDados.RegistroOk;
			// OperadorEU is written by the login form just before this form is created.
			lblOperador.Text = UDados.Units.UDados.OperadorEU;
			lblOperador.Visible = true;
			lblVersion.Text = "Versão " + UDados.Units.UDados.strProductVersion;
			lblCopyright.Text = UDados.Units.UDados.strProductCopyright;
			// Runs last in Load, before any button of this form can be pressed.
			UDados.Units.UDados.AbreParametros();

		}
		
		private void MenuItem1_Click(object sender, System.EventArgs e)
		{
			USobre.Sobre FrmSobre = new USobre.Sobre();
			FrmSobre.Show();
		}
		
		private void Button1_Click(object sender, System.EventArgs e)
		{
			// Shown modelessly, so each click creates a new instance and the handler returns at
			// once.
			ULocaisLista.LocaisLista FrmLocais = new ULocaisLista.LocaisLista();
			FrmLocais.Show();
		}
		
		private void Button2_Click(object sender, System.EventArgs e)
		{
			// Same order as the inventory button: LimpaBens on the shared UDados state first, then
			// a new form shown without waiting.
			UDados.Units.UDados.LimpaBens();
			UBens.Bens FrmBens = new UBens.Bens();
			FrmBens.Show();
		}
		
		private void Button3_Click(object sender, System.EventArgs e)
		{
			UDados.Units.UDados.LimpaBens();
			UInventario.Inventario FrmInventario = new UInventario.Inventario();
			FrmInventario.Show();
		}
		
		private void Button4_Click(object sender, System.EventArgs e)
		{
			UParametros.Parametros FrmParametros = new UParametros.Parametros();
			FrmParametros.Show();
		}
		
		protected override void Dispose(bool Disposing)
		{
		    if (Disposing && Components != null)
			{
				Components.Dispose();
			}
			base.Dispose(Disposing);
		}
		
		public MenuPrincipal()
		{
			InitializeComponent();
		}
		
		public System.Drawing.Size AutoScaleBaseSize
		{
			get
			{
				return Garvezo.WindowsCE.FormHelper.get_AutoScaleBaseSize(this);
			}
			[param:System.Runtime.InteropServices.In()]
			set
			{
				Garvezo.WindowsCE.FormHelper.set_AutoScaleBaseSize(this, value);
			}
		}
	}
}
