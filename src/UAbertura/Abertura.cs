using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace UAbertura
{
	[Borland.Delphi.TUnitName("UAbertura")]
	public class Abertura : Form
	{
		private System.ComponentModel.Container Components;
		private ComboBox eNome;
		private TextBox eSenha;
		private Label Label1;
		private Label Label2;
		private Button Button1;
		private Label lblRegister;
		private Button btnRegister;
		private PictureBox bmpLogo;
		private Label lblVersion;
		private Label lblCopyright;
		private MainMenu MainMenu1;
		private MenuItem MenuItem1;
		private MenuItem MenuItem2;
		
		private void InitializeComponent()
		{
			this.eNome = new System.Windows.Forms.ComboBox();
			this.eSenha = new System.Windows.Forms.TextBox();
			this.Label1 = new System.Windows.Forms.Label();
			this.Label2 = new System.Windows.Forms.Label();
			this.Button1 = new System.Windows.Forms.Button();
			this.lblRegister = new System.Windows.Forms.Label();
			this.btnRegister = new System.Windows.Forms.Button();
			this.bmpLogo = new System.Windows.Forms.PictureBox();
			this.lblVersion = new System.Windows.Forms.Label();
			this.lblCopyright = new System.Windows.Forms.Label();
			this.MainMenu1 = new System.Windows.Forms.MainMenu();
			this.MenuItem2 = new System.Windows.Forms.MenuItem();
			this.MenuItem1 = new System.Windows.Forms.MenuItem();
			this.SuspendLayout();
			// eNome
			this.eNome.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.eNome.Location = new Point(80, 75);
			this.eNome.Name = "eNome";
			this.eNome.Size = new Size(150, 21);
			this.eNome.TabIndex = 0;
			this.eNome.Text = "ComboBox1";
			// eSenha
			this.eSenha.Location = new Point(80, 105);
			this.eSenha.Name = "eSenha";
			this.eSenha.PasswordChar = '*';
			this.eSenha.TabIndex = 1;
			this.eSenha.Text = "";
			// Label1
			this.Label1.Location = new Point(5, 75);
			this.Label1.Name = "Label1";
			this.Label1.Size = new Size(70, 23);
			this.Label1.TabIndex = 2;
			this.Label1.Text = "Operador";
			// Label2
			this.Label2.Location = new Point(5, 105);
			this.Label2.Name = "Label2";
			this.Label2.Size = new Size(70, 23);
			this.Label2.TabIndex = 3;
			this.Label2.Text = "Senha";
			// Button1
			this.Button1.Location = new Point(150, 135);
			this.Button1.Name = "Button1";
			this.Button1.TabIndex = 4;
			this.Button1.Text = "Entrar";
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			// lblRegister
			this.lblRegister.ForeColor = System.Drawing.Color.Firebrick;
			this.lblRegister.Location = new Point(105, 5);
			this.lblRegister.Name = "lblRegister";
			this.lblRegister.Size = new Size(125, 17);
			this.lblRegister.TabIndex = 5;
			this.lblRegister.Text = "(cópia não registrada)";
			this.lblRegister.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.lblRegister.Visible = false;
			// btnRegister
			this.btnRegister.Location = new Point(150, 25);
			this.btnRegister.Name = "btnRegister";
			this.btnRegister.Size = new Size(85, 23);
			this.btnRegister.TabIndex = 6;
			this.btnRegister.Text = "REGISTRAR";
			this.btnRegister.Visible = false;
			this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
			// bmpLogo
			this.bmpLogo.Location = new Point(5, 5);
			this.bmpLogo.Name = "bmpLogo";
			this.bmpLogo.Size = new Size(90, 12);
			this.bmpLogo.TabIndex = 7;
			this.bmpLogo.TabStop = false;
			// lblVersion
			this.lblVersion.Location = new Point(5, 225);
			this.lblVersion.Name = "lblVersion";
			this.lblVersion.Size = new Size(225, 17);
			this.lblVersion.TabIndex = 8;
			this.lblVersion.Text = "Versão";
			// lblCopyright
			this.lblCopyright.Location = new Point(5, 245);
			this.lblCopyright.Name = "lblCopyright";
			this.lblCopyright.Size = new Size(225, 17);
			this.lblCopyright.TabIndex = 9;
			this.lblCopyright.Text = "Copyright";
			// MainMenu1
			this.MainMenu1.MenuItems.AddRange(
				new[] {
					  this.MenuItem2});
			// MenuItem2
			this.MenuItem2.Index = 0;
			this.MenuItem2.Text = "Sobre...";
			this.MenuItem2.Click += new System.EventHandler(this.MenuItem1_Click);
			// MenuItem1
			this.MenuItem1.Index = -1;
			this.MenuItem1.Text = "Sobre...";
			this.MenuItem1.Click += new System.EventHandler(this.MenuItem1_Click);
			// Abertura
			this.AutoScaleBaseSize = new Size(5, 13);
			this.ClientSize = new Size(232, 286);
			this.Controls.Add(this.lblCopyright);
			this.Controls.Add(this.lblVersion);
			this.Controls.Add(this.bmpLogo);
			this.Controls.Add(this.btnRegister);
			this.Controls.Add(this.lblRegister);
			this.Controls.Add(this.Button1);
			this.Controls.Add(this.Label2);
			this.Controls.Add(this.Label1);
			this.Controls.Add(this.eSenha);
			this.Controls.Add(this.eNome);
			this.Menu = this.MainMenu1;
			this.MinimizeBox = false;
			this.Name = "Abertura";
			this.Text = "MobiPat";
			this.Closing += new CancelEventHandler(this.Abertura_Closing);
			this.Load += new System.EventHandler(this.Abertura_Load);
			this.Activated += new System.EventHandler(this.Abertura_Activated);
			this.ResumeLayout(false);
		}
		
		private void Abertura_Load(object sender, System.EventArgs e)
		{
			UDados.Units.UDados.SetVariaveis();
			UDados.Units.UDados.strExecutableFullName = System.Reflection.Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName;
			UDados.Units.UDados.strExecutableName = System.IO.Path.GetFileName(UDados.Units.UDados.strExecutableFullName);
			UDados.Units.UDados.strExecutablePath = System.IO.Path.GetDirectoryName(UDados.Units.UDados.strExecutableFullName);
			UDados.Units.UDados.strExecutablePath = UFerramentas.Units.UFerramentas.IncludeBackslash(UDados.Units.UDados.strExecutablePath);
			UDados.Units.UDados.strProductName = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name;
			UDados.Units.UDados.strProductVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
			UDados.Units.UDados.strProductCopyright = "© 2010-2011 Galvitix Software";
			int I;
			bmpLogo.Image = new System.Drawing.Bitmap(this.GetType().Assembly.GetManifestResourceStream("Galvitix.bmp"));
			lblVersion.Text =  "Versão " + UDados.Units.UDados.strProductVersion;
			lblCopyright.Text = UDados.Units.UDados.strProductCopyright;
			UDados.Units.UDados.InicializaBaseDados();
			// Reset before the check, so a missing licence record (RLicenca null) leaves the copy
			// unregistered.
			UDados.Units.UDados.RegistroOk = false;
			UDados.Units.UDados.AbreLicenca();
			if (UDados.Units.UDados.RLicenca != null)
			{
				// Both conditions must hold: VerRegistro must accept the stored Registro value,
				// and the stored Autorizacao must equal mAuthorization exactly under ordinal,
				// case-sensitive comparison.
				if ((UDados.Units.UDados.VerRegistro(UDados.Units.UDados.RLicenca["Registro"].ToString())) && (string.CompareOrdinal(UDados.Units.UDados.RLicenca["Autorizacao"].ToString(), UDados.Units.UDados.mAuthorization)==0))
				{
					UDados.Units.UDados.RegistroOk = true;
				}
				else
				{
					UDados.Units.UDados.RegistroOk = false;
				}
			}
			// Runs after RegistroOk is settled, so the register label and button reflect the
			// licence result.
			RefreshView();
			eNome.Items.Clear();
			UDados.Units.UDados.AbreOperadores();
			// Names come from TOperadores after AbreOperadores, the same table searched at login.
			for (I = 0; I <= UDados.Units.UDados.TOperadores.Rows.Count - 1; I ++)
			{
				UDados.Units.UDados.ROperadores = UDados.Units.UDados.TOperadores.Rows[I];
				if (UDados.Units.UDados.ROperadores != null)
				{
					eNome.Items.Add(UDados.Units.UDados.ROperadores["Nome"].ToString());
				}
			}

		}

		private void Abertura_Activated(object sender, System.EventArgs e)
		{
			RefreshView();
		}

		private void btnRegister_Click(object sender, System.EventArgs e)
		{
			// Shown modally, so the view is refreshed only after the dialog closes and is
			// disposed, and a registration made inside it hides the prompt at once.
			ULicenciamento.Licenciamento FrmLicenciamento = new ULicenciamento.Licenciamento();
			FrmLicenciamento.ShowDialog();
			FrmLicenciamento.Dispose();
			RefreshView();
		}

		private void MenuItem1_Click(object sender, System.EventArgs e)
		{
			USobre.Sobre FrmSobre = new USobre.Sobre();
			FrmSobre.Show();
		}

		private void Button1_Click(object sender, System.EventArgs e)
		{
			// eNome is a drop-down list, so its text is empty only when no operator is selected.
			if (string.CompareOrdinal(eNome.Text, "") == 0)
			{
				MessageBox.Show("Operador inválido!", "Erro");
				return;
			}
			// Rows.Find searches by the table's primary key, so the selected name is matched
			// against that key; null means no row.
			UDados.Units.UDados.ROperadores = UDados.Units.UDados.TOperadores.Rows.Find(eNome.Text);
			if (UDados.Units.UDados.ROperadores != null)
			{
				string strSenha = UDados.Units.UDados.ROperadores["Senha"].ToString();
				// Ordinal comparison: the password must match character for character, case
				// included.
				if (string.CompareOrdinal(eSenha.Text, strSenha) == 0)
				{
					// Set before the main menu is created, because its Load handler reads
					// OperadorEU for the operator label.
					UDados.Units.UDados.OperadorEU = eNome.Text;
					UMenuPrincipal.MenuPrincipal FrmMenuPrincipal = new UMenuPrincipal.MenuPrincipal();
					FrmMenuPrincipal.Show();
				}
				else
				{
					MessageBox.Show("Senha inválida!", "Erro");
				}
			}
			else
			{
				MessageBox.Show("Operador não encontrado!", "Erro");
			}
		}

		private void Abertura_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Tied to this form's closing, so shared data access is closed when the login form
			// goes away.
			UDados.Units.UDados.FechaBaseDados();
		}
		
		protected override void Dispose(bool Disposing)
		{
		    if (Disposing && Components != null)
			{
				Components.Dispose();
			}
			base.Dispose(Disposing);
		}
		
		internal void RefreshView()
		{
			// Label and button are shown together exactly when the copy is not registered.
			lblRegister.Visible = !UDados.Units.UDados.RegistroOk;
			btnRegister.Visible = !UDados.Units.UDados.RegistroOk;
		}
		
		public Abertura()
		{
			InitializeComponent();
		}
		
		/// <summary>
		/// Routes the scale base size through the helper; InitializeComponent assigns it through
		/// this property.
		/// </summary>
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
