/*
 * Runs a lookup-and-confirm form: a code typed into eCODIGO is searched in TCodigos, then
 * TSeriais, and the matching Id is then found in TBens. If that row is found, its fields fill
 * Resultado and the edit and OK buttons appear. bOK_Click stamps that TBens row and saves it
 * through GravaBens. All lookup state lives in static UDados fields (BemEU, IdentEU, CodigoEU,
 * SerialEU, RBens, fFound), which the load handler and Button1_Click read to enter a code
 * automatically. The tables must be opened in Inventario_Load before any Rows.Find call.
 */
#pragma warning disable 1591

namespace UInventario
{
	using System;
	using System.Collections.Generic;
	using UDados.Units;
	using Borland.Vcl;
	using System.Windows.Forms;
	using System.Drawing;
	using System.ComponentModel;

    using Microsoft.WindowsCE.Forms;
    using Borland.Delphi;

	[global::Borland.Delphi.TUnitName("UInventario")]
	public class Inventario : Form
	{
		private System.ComponentModel.Container Components = null;
		private MainMenu MainMenu1;
		private MenuItem MenuItem1;
		private Label Label1;
		private ComboBox eLOCAL;
		private TextBox eCODIGO;
		private Label Label2;
		private Button bEntrar;
		private Label Resultado;
		private Button bCancelar;
		private Button bEditar;
		private Button bOK;
		private Label tSITUACAO;
		private ComboBox eSITUACAO;
		private Button Button1;
		 
		 /// <summary>
		 /// Inventario_Load is subscribed inside InitializeComponent, so when AutoKB is set it
		 /// still runs before the input-panel handler added here, because Load handlers fire in
		 /// subscription order.
		 /// </summary>
		 public Inventario() : base() 
		{
			InitializeComponent();
			 if (UDados.AutoKB){ 
				this.Load += new EventHandler(Form_Load_InitializeInputPanel); 
			}  
		}
		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.MainMenu1 = new MainMenu();
			this.MenuItem1 = new MenuItem();
			this.Label1 = new Label();
			this.eLOCAL = new ComboBox();
			this.eCODIGO = new TextBox();
			this.Label2 = new Label();
			this.bEntrar = new Button();
			this.Resultado = new Label();
			this.bCancelar = new Button();
			this.bEditar = new Button();
			this.bOK = new Button();
			this.tSITUACAO = new Label();
			this.eSITUACAO = new ComboBox();
			this.Button1 = new Button();
			Garvezo.WindowsCE.ControlHelper.SuspendLayout(this);

			 			//////////////////////////////////////////////////
			//
			// MainMenu1
			//
			Garvezo.WindowsCE.Menu_MenuItemCollectionHelper.AddRange(this.MainMenu1.MenuItems, new MenuItem[] {
																 this.MenuItem1});
			//////////////////////////////////////////////////
			//
			// MenuItem1
			//
			Garvezo.WindowsCE.MenuItemHelper.set_Index(this.MenuItem1, 0);
			this.MenuItem1.Text = "Sobre";
			this.MenuItem1.Click += new EventHandler(this.MenuItem1_Click);
			//////////////////////////////////////////////////
			//
			// Label1
			//
			this.Label1.Location = new System.Drawing.Point(5, 5);
			Garvezo.WindowsCE.ControlHelper.set_Name(this.Label1, "Label1");
			this.Label1.Size = new System.Drawing.Size(40, 17);
			Garvezo.WindowsCE.ControlHelper.set_TabIndex(this.Label1, 12);
			this.Label1.Text = "Local";
			//////////////////////////////////////////////////
			//
			// eLOCAL
			//
			this.eLOCAL.DropDownStyle = ComboBoxStyle.DropDownList;
			this.eLOCAL.Location = new System.Drawing.Point(50, 5);
			Garvezo.WindowsCE.ControlHelper.set_Name(this.eLOCAL, "eLOCAL");
			this.eLOCAL.Size = new System.Drawing.Size(185, 21);
			Garvezo.WindowsCE.ControlHelper.set_TabIndex(this.eLOCAL, 13);
			this.eLOCAL.Text = "eLOCAL";
			//////////////////////////////////////////////////
			//
			// eCODIGO
			//
			this.eCODIGO.Location = new System.Drawing.Point(50, 30);
			Garvezo.WindowsCE.ControlHelper.set_Name(this.eCODIGO, "eCODIGO");
			this.eCODIGO.Size = new System.Drawing.Size(185, 20);
			Garvezo.WindowsCE.ControlHelper.set_TabIndex(this.eCODIGO, 15);
			this.eCODIGO.Text = "eCODIGO";
			//////////////////////////////////////////////////
			//
			// Label2
			//
			this.Label2.Location = new System.Drawing.Point(5, 30);
			Garvezo.WindowsCE.ControlHelper.set_Name(this.Label2, "Label2");
			this.Label2.Size = new System.Drawing.Size(40, 17);
			Garvezo.WindowsCE.ControlHelper.set_TabIndex(this.Label2, 14);
			this.Label2.Text = "Bem";
			//////////////////////////////////////////////////
			//
			// bEntrar
			//
			this.bEntrar.Location = new System.Drawing.Point(160, 55);
			Garvezo.WindowsCE.ControlHelper.set_Name(this.bEntrar, "bEntrar");
			Garvezo.WindowsCE.ControlHelper.set_TabIndex(this.bEntrar, 16);
			this.bEntrar.Text = "Entrar";
			this.bEntrar.Click += new EventHandler(this.bEntrar_Click);
			//////////////////////////////////////////////////
			//
			// Resultado
			//
			this.Resultado.Location = new System.Drawing.Point(5, 115);
			Garvezo.WindowsCE.ControlHelper.set_Name(this.Resultado, "Resultado");
			this.Resultado.Size = new System.Drawing.Size(230, 125);
			Garvezo.WindowsCE.ControlHelper.set_TabIndex(this.Resultado, 17);
			this.Resultado.Text = "Resultado";
			this.Resultado.Visible = false;
			//////////////////////////////////////////////////
			//
			// bCancelar
			//
			this.bCancelar.Location = new System.Drawing.Point(5, 245);
			Garvezo.WindowsCE.ControlHelper.set_Name(this.bCancelar, "bCancelar");
			Garvezo.WindowsCE.ControlHelper.set_TabIndex(this.bCancelar, 18);
			this.bCancelar.Text = "Cancelar";
			this.bCancelar.Click += new EventHandler(this.bCancelar_Click);
			//////////////////////////////////////////////////
			//
			// bEditar
			//
			this.bEditar.Location = new System.Drawing.Point(85, 245);
			Garvezo.WindowsCE.ControlHelper.set_Name(this.bEditar, "bEditar");
			Garvezo.WindowsCE.ControlHelper.set_TabIndex(this.bEditar, 19);
			this.bEditar.Text = "Editar";
			this.bEditar.Click += new EventHandler(this.bEditar_Click);
			//////////////////////////////////////////////////
			//
			// bOK
			//
			this.bOK.Location = new System.Drawing.Point(165, 245);
			Garvezo.WindowsCE.ControlHelper.set_Name(this.bOK, "bOK");
			Garvezo.WindowsCE.ControlHelper.set_TabIndex(this.bOK, 20);
			this.bOK.Text = "OK";
			this.bOK.Click += new EventHandler(this.bOK_Click);
			//////////////////////////////////////////////////
			//
			// tSITUACAO
			//
			this.tSITUACAO.Location = new System.Drawing.Point(5, 85);
			Garvezo.WindowsCE.ControlHelper.set_Name(this.tSITUACAO, "tSITUACAO");
			this.tSITUACAO.Size = new System.Drawing.Size(55, 17);
			Garvezo.WindowsCE.ControlHelper.set_TabIndex(this.tSITUACAO, 21);
			this.tSITUACAO.Text = "Situação";
			//////////////////////////////////////////////////
			//
			// eSITUACAO
			//
			Garvezo.WindowsCE.ComboBox_ObjectCollectionHelper.AddRange(this.eSITUACAO.Items, new object[] {
														   "Excelente",
														 "Muito Boa",
														 "Boa",
														 "Regular",
														 "Ruim",
														 "Péssima"});
			this.eSITUACAO.Location = new System.Drawing.Point(65, 85);
			Garvezo.WindowsCE.ControlHelper.set_Name(this.eSITUACAO, "eSITUACAO");
			this.eSITUACAO.Size = new System.Drawing.Size(121, 21);
			Garvezo.WindowsCE.ControlHelper.set_TabIndex(this.eSITUACAO, 22);
			this.eSITUACAO.Text = "eSITUACAO";
			//////////////////////////////////////////////////
			//
			// Button1
			//
			this.Button1.Location = new System.Drawing.Point(5, 55);
			Garvezo.WindowsCE.ControlHelper.set_Name(this.Button1, "Button1");
			Garvezo.WindowsCE.ControlHelper.set_TabIndex(this.Button1, 23);
			this.Button1.Text = "Listar";
			this.Button1.Click += new EventHandler(this.Button1_Click);
			//////////////////////////////////////////////////
			//
			// Inventario
			//

            this.AutoScaleBaseSize = new Size(5, 13);
            this.ClientSize = new Size(232, 286);
            this.Controls.Add(this.Button1);
            this.Controls.Add(this.eSITUACAO);
            this.Controls.Add(this.tSITUACAO);
            this.Controls.Add(this.bOK);
            this.Controls.Add(this.bEditar);
            this.Controls.Add(this.bCancelar);
            this.Controls.Add(this.Resultado);
            this.Controls.Add(this.bEntrar);
            this.Controls.Add(this.eCODIGO);
            this.Controls.Add(this.Label2);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.eLOCAL);
            this.Menu = this.MainMenu1;
            this.MinimizeBox = false;
            Garvezo.WindowsCE.ControlHelper.set_Name(this, "Inventario");
            this.Text = "Inventário";
            this.Load += new EventHandler(this.Inventario_Load);
            Garvezo.WindowsCE.ControlHelper.ResumeLayout(this, false);
        }
		#endregion

		/// <summary>
		/// Reads and writes go through the helper class; InitializeComponent sets this before
		/// adding any controls.
		/// </summary>
		public Size AutoScaleBaseSize {
			get {
				return Garvezo.WindowsCE.FormHelper.get_AutoScaleBaseSize(this);
			}
			set {
				Garvezo.WindowsCE.FormHelper.set_AutoScaleBaseSize(this, value);
			}
		}

		/// <summary>
		/// Forces the UInventario.Units.UInventario type initializer to run before this form is
		/// first used.
		/// </summary>
		static Inventario()
		{
			global::Borland.Delphi.TRuntimeHelpersHelper.RunClassConstructor(typeof(global::UInventario.Units.UInventario).TypeHandle);
		}
		private void MenuItem1_Click(object sender, EventArgs e)
		{
			USobre.Sobre s;
			s = new USobre.Sobre();
			s.Show();
		}
		/// <summary>
		/// Fills eLOCAL and opens the four tables before anything else. It then either enters the
		/// code already held in UDados.CodigoEU or resets the form.
		/// </summary>
		private void Inventario_Load(object sender, EventArgs e)
		{
			int i;
			eLOCAL.Items.Clear();
			UDados.AbreLocalizacoes();
			for (i = 0; i <= UDados.VLocalizacoes.Count - 1; i++)
			{
				// RLocalizacoes is a shared field reused as the loop cursor, so after the loop it
				// holds the last row.
				UDados.RLocalizacoes = UDados.VLocalizacoes[i].Row;
				if (UDados.RLocalizacoes != null)
				{
					eLOCAL.Items.Add(UDados.RLocalizacoes["Nome"].ToString());
				}
			}
			UDados.AbreBens();
			UDados.AbreCodigos();
			UDados.AbreSeriais();
			// Cleared first so that a stale fFound from an earlier lookup cannot trigger automatic
			// entry when BemEU is negative.
			UDados.fFound = false;
			if (UDados.BemEU >= 0)
			{
				UDados.RBens = UDados.TBens.Rows.Find(UDados.IdentEU);
				UDados.fFound = (UDados.RBens != null);
			}
			if (UDados.fFound)
			{
				eCODIGO.Text = UDados.CodigoEU;
				bEntrar_Click(sender, e);
			}
			else
			{
				bCancelar_Click(sender, e);
			}
		}
		/// <summary>
		/// Resolves the typed text through a chain of lookups, each done by Rows.Find on that
		/// table's primary key. Example: "123" is absent from TCodigos but present in TSeriais, so
		/// IdentEU becomes that serial row's Id and TBens is searched with it. BemEU becomes 0 only
		/// when the TBens row exists.
		/// </summary>
		private void bEntrar_Click(object sender, EventArgs e)
		{
			// Reset before searching, so every failed path leaves BemEU at -1.
			UDados.BemEU = -1;
			UDados.IdentEU = "";
			UDados.CodigoEU = eCODIGO.Text;
			UDados.SerialEU = eCODIGO.Text;
			if (eCODIGO.Text == "")
			{
				bCancelar_Click(sender, e);
			}
			else
			{
				UDados.RCodigos = UDados.TCodigos.Rows.Find(eCODIGO.Text);
				UDados.fFound = (UDados.RCodigos != null);
				if (UDados.fFound)
				{
					UDados.BemEU = -1;
					UDados.IdentEU = UDados.RCodigos["Id"].ToString();
					UDados.CodigoEU = UDados.RCodigos["Codigo"].ToString();
					UDados.SerialEU = "";
				}
				if (UDados.fFound == false)
				{
					UDados.RSeriais = UDados.TSeriais.Rows.Find(eCODIGO.Text);
					UDados.fFound = (UDados.RSeriais != null);
					if (UDados.fFound)
					{
						UDados.BemEU = -1;
						UDados.IdentEU = UDados.RSeriais["Id"].ToString();
						UDados.CodigoEU = "";
						UDados.SerialEU = UDados.RSeriais["Codigo"].ToString();
					}
				}
				// This search overwrites fFound, so a code whose Id has no TBens row counts as not
				// found.
				if (UDados.fFound)
				{
					UDados.RBens = UDados.TBens.Rows.Find(UDados.IdentEU);
					UDados.fFound = (UDados.RBens != null);
					if (UDados.fFound)
					{
						UDados.BemEU = 0;
						UDados.IdentEU = UDados.RBens["Id"].ToString();
						UDados.CodigoEU = UDados.RBens["Codigo"].ToString();
						UDados.SerialEU = UDados.RBens["NumSerie"].ToString();
					}
				}
				if (UDados.fFound)
				{
					eSITUACAO.SelectedIndex = UDados.IndiceSituacao(UDados.RBens["Situacao"].ToString());
					Resultado.Text = UDados.RBens["Descricao"].ToString();
					// Each non-empty field is appended after ", "; for example, Descricao "Mesa",
					// Fabricante "X" and an empty NumSerie give "Mesa, X". The differently cased
					// column names resolve to the same columns because DataRow name lookup falls
					// back to case-insensitive matching.
					if (UDados.RBens["Fabricante"].ToString() != "")
					{
						Resultado.Text = Resultado.Text + ", " + UDados.RBens["FABRICANTE"].ToString();
					}
					if (UDados.RBens["NumSerie"].ToString() != "")
					{
						Resultado.Text = Resultado.Text + ", " + UDados.RBens["NUMSERIE"].ToString();
					}
					if (UDados.RBens["Localiza"].ToString() != "")
					{
						Resultado.Text = Resultado.Text + ", " + UDados.RBens["LOCALIZA"].ToString();
					}

					if (UDados.RBens["Aquisicao"].ToString() != "")
					{
						Resultado.Text = Resultado.Text + ", " + UDados.RBens["AQUISICAO"].ToString();
					}

					tSITUACAO.Visible = true;
					eSITUACAO.Visible = true;
					Resultado.Visible = true;
					bCancelar.Visible = true;
					bEditar.Visible = true;
					bOK.Visible = true;
				}
				else
				{
					// Restores the typed text into both CodigoEU and SerialEU before the edit form
					// may be opened.
					UDados.BemEU = -1;
					UDados.IdentEU = "";
					UDados.CodigoEU = eCODIGO.Text;
					UDados.SerialEU = eCODIGO.Text;
					// Button2 makes "No" the default answer.
					UDados.Resposta = MessageBox.Show("Patrimônio não encontrado!\rIncluir?", "Confirmação", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
					if (UDados.Resposta == global::System.Windows.Forms.DialogResult.Yes)
					{
						bEditar_Click(sender, e);
					}
					else
					{
						bCancelar_Click(sender, e);
					}
				}
			}
		}
		/// <summary>
		/// Returns the form to its entry-only state, hiding everything bEntrar_Click showed. Every
		/// other flow ends by calling this method.
		/// </summary>
		private void bCancelar_Click(object sender, EventArgs e)
		{
			eCODIGO.Text = "";
			eSITUACAO.Text = "";
			Resultado.Text = "";
			tSITUACAO.Visible = false;
			eSITUACAO.Visible = false;
			Resultado.Visible = false;
			bCancelar.Visible = false;
			bEditar.Visible = false;
			bOK.Visible = false;
			eCODIGO.Focus();
		}
		private void bEditar_Click(object sender, EventArgs e)
		{
			UBensEdicao.BensEdicao t;
			t = new UBensEdicao.BensEdicao();
			// Show is non-modal, so the caller continues at once.
			t.Show();
		}
		/// <summary>
		/// Depends on RBens from a successful bEntrar_Click, since bOK is visible only after one.
		/// On a location mismatch, Yes keeps LOCALIZA, No overwrites it with eLOCAL and Cancel
		/// aborts without saving.
		/// </summary>
		private void bOK_Click(object sender, EventArgs e)
		{
			string DateTimeNew = default (string);
			TDateTime Hoje;
			if (eLOCAL.Text != "" && eLOCAL.Text != UDados.RBens["LOCALIZA"].ToString())
			{
				UDados.Resposta = MessageBox.Show("Localização diferente!\rManter (sim), alterar (não) ou cancelar?", "Atenção", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
				if (UDados.Resposta == global::System.Windows.Forms.DialogResult.No)
				{
					UDados.RBens["LOCALIZA"] = eLOCAL.Text;
				}
				if (UDados.Resposta == global::System.Windows.Forms.DialogResult.Cancel)
				{
					return;
				}
			}
			if (eSITUACAO.Text == "")
			{
				UDados.Resposta = MessageBox.Show("Situação não informada!\rContinuar?", "Confirmação", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
				if (UDados.Resposta == global::System.Windows.Forms.DialogResult.No)
				{
					return;
				}
			}
			Hoje = TDateTime.TheDate();
			// The date is stored as text formatted year-month-day.
			Borland.Vcl.Units.SysUtils.DateTimeToString(ref DateTimeNew, "yyyy-mm-dd", Hoje);

			UDados.RBens["INVENTARIO"] = DateTimeNew;
			// With no selection (-1), SITUACAO keeps its old value. Otherwise aSITUACAO is indexed
			// by combo position, so it must line up with the six items added in
			// InitializeComponent.
			if (eSITUACAO.SelectedIndex >= 0)
			{
				UDados.RBens["SITUACAO"] = UDados.aSITUACAO[eSITUACAO.SelectedIndex];
			}
			UDados.RBens["OPERADOR"] = UDados.OperadorEU;
			UDados.RBens["OK"] = '1';
			UDados.GravaBens();
			// Clears the form once the row has been saved, ready for the next code.
			bCancelar_Click(sender, e);
		}
		private void Button1_Click(object sender, EventArgs e)
		{
			UPendentes.Pendentes s;
			s = new UPendentes.Pendentes();
			// Modal, so the lookup below runs only after the dialog closes. A BemEU of 0 or more
			// then re-finds IdentEU in TBens, as Inventario_Load does.
			s.ShowDialog();
			s.Dispose();
			if (UDados.BemEU >= 0)
			{
                UDados.RBens = UDados.TBens.Rows.Find(UDados.IdentEU);
				UDados.fFound = (UDados.RBens != null);
			}
			if (UDados.fFound)
			{
				eCODIGO.Text = UDados.CodigoEU;
				bEntrar_Click(sender, e);
			}
			else
			{
				bCancelar_Click(sender, e);
			}
		}
        
        protected void Form_Closed_ShutdownInputPanel(object sender, EventArgs e)
        {
            Garvezo.WindowsCE.InputPanelHelperEx.HandleShutDown(FInputPanel, this);
        }

        /// <summary>
        /// The panel starts disabled, and every text box is hooked to it. The Closed handler lets
        /// the helper shut the panel down.
        /// </summary>
        protected void Form_Load_InitializeInputPanel(object sender, EventArgs e)
        {
            FInputPanel = new Microsoft.WindowsCE.Forms.InputPanel();
            FInputPanel.EnabledChanged += InputPanel_EnabledChanged;
            FInputPanel.Enabled = false;
            this.Closed += Form_Closed_ShutdownInputPanel;
            Garvezo.WindowsCE.InputPanelHelperEx.HookAllTextBoxBases(FInputPanel, this);
        }

        protected void InputPanel_EnabledChanged(object sender, EventArgs e)
        {
        }

        protected InputPanel FInputPanel;

        protected override void Dispose(bool Disposing)
        {
            if (Disposing && Components != null)
            {
                Components.Dispose();
            }
            base.Dispose(Disposing);
        }
    }
} 

namespace Garvezo.WindowsCE
{
    using Microsoft.WindowsCE.Forms;
    using Borland.Delphi;
    [TClassHelper(typeof(System.Windows.Forms.ComboBox.ObjectCollection))]
    [System.Runtime.InteropServices.ComVisible(false)]
    [TUnitName("Garvezo.WindowsCE.ClassHelpers")]
    [System.CLSCompliant(false)]
    public class ComboBox_ObjectCollectionHelper : TClassHelperBase
    {
        /// <summary>
        /// Adds the items one at a time in array order and throws ArgumentNullException for a null
        /// array.
        /// </summary>
        [TMethod(32u)]
        public static void AddRange(System.Windows.Forms.ComboBox.ObjectCollection Self, object[] items)
        {
            if (items == null)
                throw new System.ArgumentNullException("items");
            for (int i = 0; i < items.Length; i++)
            {
                Self.Add(items[i]);
            }
        }

        [TMethod(129u)]
        public void AddRange(object[] items)
        {
            // The instance form forwards to the static overload, using FInstance as the
            // collection.
            AddRange(FInstance as System.Windows.Forms.ComboBox.ObjectCollection, items);
        }
    }
}
#pragma warning restore 1591
