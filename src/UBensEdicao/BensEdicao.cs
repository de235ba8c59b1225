/*
 * Edits one asset record, driven entirely by shared state in the UDados unit. On load it fills the
 * location list and opens the asset, code and serial stores. It then either shows the asset whose
 * key is in IdentEU, or prepares a blank new one seeded with CodigoEU and SerialEU. The code and
 * serial shown at load are kept in the unit fields xCODIGO and xNUMSERIE, so the save handler can
 * tell whether they changed. Saving validates the input, updates the asset table and the code and
 * serial lookup tables, writes all three back, points the shared EU fields at the saved asset and
 * closes the form.
 */
namespace UBensEdicao
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using Microsoft.WindowsCE.Forms;
	
	[Borland.Delphi.TUnitName("UBensEdicao")]
	public class BensEdicao : System.Windows.Forms.Form
	{
		
		#region Init Method
		static BensEdicao()
		{
			// Runs the type initializer of the companion unit class, so its static fields such as
			// xCODIGO and xNUMSERIE exist before the form reads or writes them.
			Borland.Delphi.TRuntimeHelpersHelper.RunClassConstructor(typeof(UBensEdicao.Units.UBensEdicao).TypeHandle);
		}
		#endregion
		
		
		#region Fields
		private System.ComponentModel.Container Components;
		/// <summary>
		/// Created only when the shared AutoKB flag is set; see the constructor.
		/// </summary>
		protected Microsoft.WindowsCE.Forms.InputPanel FInputPanel;
		private System.Windows.Forms.MainMenu MainMenu1;
		private System.Windows.Forms.Label Label1;
		private System.Windows.Forms.TextBox eID;
		private System.Windows.Forms.Label Label2;
		private System.Windows.Forms.TextBox eCODIGO;
		private System.Windows.Forms.Label Label3;
		private System.Windows.Forms.TextBox eDESCRICAO;
		private System.Windows.Forms.Label Label4;
		private System.Windows.Forms.TextBox eFABRICANTE;
		private System.Windows.Forms.Label Label5;
		private System.Windows.Forms.TextBox eNUMSERIE;
		private System.Windows.Forms.Label Label6;
		private System.Windows.Forms.ComboBox eLOCALIZA;
		private System.Windows.Forms.Label Label7;
		private System.Windows.Forms.TextBox eAQUISICAO;
		private System.Windows.Forms.Label Label8;
		private System.Windows.Forms.TextBox eVALOR;
		private System.Windows.Forms.Button bOK;
		/// <summary>
		/// Read-only marker: it is disabled here, and the load handler only changes its visibility
		/// from the record's OK field.
		/// </summary>
		private System.Windows.Forms.CheckBox iOK;
		private System.Windows.Forms.MenuItem MenuItem1;
		#endregion
		
		/// <summary>
		/// Lays out a single column, with labels at x 5 and 70 wide and inputs at x 80. Rows are 25
		/// px apart from y 5, except that the 55 px description box moves the following rows down
		/// to y 115. Tab order follows the rows from 0 to 16, with the checkbox last at 17.
		/// </summary>
		private void  InitializeComponent()
		{
			MainMenu1 = new System.Windows.Forms.MainMenu();
			MenuItem1 = new System.Windows.Forms.MenuItem();
			Label1 = new System.Windows.Forms.Label();
			eID = new System.Windows.Forms.TextBox();
			iOK = new System.Windows.Forms.CheckBox();
			Label2 = new System.Windows.Forms.Label();
			eCODIGO = new System.Windows.Forms.TextBox();
			Label3 = new System.Windows.Forms.Label();
			eDESCRICAO = new System.Windows.Forms.TextBox();
			Label4 = new System.Windows.Forms.Label();
			eFABRICANTE = new System.Windows.Forms.TextBox();
			Label5 = new System.Windows.Forms.Label();
			eNUMSERIE = new System.Windows.Forms.TextBox();
			Label6 = new System.Windows.Forms.Label();
			eLOCALIZA = new System.Windows.Forms.ComboBox();
			Label7 = new System.Windows.Forms.Label();
			eAQUISICAO = new System.Windows.Forms.TextBox();
			Label8 = new System.Windows.Forms.Label();
			eVALOR = new System.Windows.Forms.TextBox();
			bOK = new System.Windows.Forms.Button();
			Garvezo.WindowsCE.ControlHelper.SuspendLayout(this);
			// 
			// MainMenu1
			// 
			Garvezo.WindowsCE.Menu_MenuItemCollectionHelper.AddRange(MainMenu1.MenuItems, new System.Windows.Forms.MenuItem[] { MenuItem1 });
			Garvezo.WindowsCE.MenuItemHelper.set_Index(MenuItem1, 0);
			MenuItem1.Text = "Sobre";
			MenuItem1.Click += new System.EventHandler(this.MenuItem1_Click);
			// 
			// Label1
			// 
			this.Label1.Location = new System.Drawing.Point(5, 5);
			Garvezo.WindowsCE.ControlHelper.set_Name(this.Label1, "Label1");
			this.Label1.Size = new System.Drawing.Size(70, 17);
			Garvezo.WindowsCE.ControlHelper.set_TabIndex(this.Label1, 0);
			this.Label1.Text = "ID";
			// 
			// eID
			// 
			this.eID.Location = new System.Drawing.Point(80, 5);
			Garvezo.WindowsCE.ControlHelper.set_Name(this.eID, "eID");
			this.eID.ReadOnly = true;
			this.eID.Size = new System.Drawing.Size(80, 20);
			Garvezo.WindowsCE.ControlHelper.set_TabIndex(this.eID, 1);
			this.eID.Text = "eID";
			// 
			// iOK
			// 
			this.iOK.Checked = true;
			this.iOK.CheckState = System.Windows.Forms.CheckState.Checked;
			this.iOK.Enabled = false;
			this.iOK.Location = new System.Drawing.Point(190, 5);
			Garvezo.WindowsCE.ControlHelper.set_Name(this.iOK, "iOK");
			this.iOK.Size = new System.Drawing.Size(45, 20);
			Garvezo.WindowsCE.ControlHelper.set_TabIndex(this.iOK, 17);
			this.iOK.Text = "Inv.";
			// 
			// Label2
			// 
			this.Label2.Location = new System.Drawing.Point(5, 30);
			Garvezo.WindowsCE.ControlHelper.set_Name(this.Label2, "Label2");
			this.Label2.Size = new System.Drawing.Size(70, 17);
			Garvezo.WindowsCE.ControlHelper.set_TabIndex(this.Label2, 2);
			this.Label2.Text = "Código";
			// 
			// eCODIGO
			// 
			this.eCODIGO.Location = new System.Drawing.Point(80, 30);
			Garvezo.WindowsCE.ControlHelper.set_Name(this.eCODIGO, "eCODIGO");
			this.eCODIGO.Size = new System.Drawing.Size(155, 20);
			Garvezo.WindowsCE.ControlHelper.set_TabIndex(this.eCODIGO, 3);
			this.eCODIGO.Text = "eCODIGO";
			// 
			// Label3
			// 
			this.Label3.Location = new System.Drawing.Point(5, 55);
			Garvezo.WindowsCE.ControlHelper.set_Name(this.Label3, "Label3");
			this.Label3.Size = new System.Drawing.Size(70, 17);
			Garvezo.WindowsCE.ControlHelper.set_TabIndex(this.Label3, 4);
			this.Label3.Text = "Descrição";
			// 
			// eDESCRICAO
			// 
			this.eDESCRICAO.Location = new System.Drawing.Point(80, 55);
			this.eDESCRICAO.Multiline = true;
			Garvezo.WindowsCE.ControlHelper.set_Name(this.eDESCRICAO, "eDESCRICAO");
			this.eDESCRICAO.Size = new System.Drawing.Size(155, 55);
			Garvezo.WindowsCE.ControlHelper.set_TabIndex(this.eDESCRICAO, 5);
			this.eDESCRICAO.Text = "eDESCRICAO";
			// 
			// Label4
			// 
			this.Label4.Location = new System.Drawing.Point(5, 115);
			Garvezo.WindowsCE.ControlHelper.set_Name(this.Label4, "Label4");
			this.Label4.Size = new System.Drawing.Size(70, 17);
			Garvezo.WindowsCE.ControlHelper.set_TabIndex(this.Label4, 6);
			this.Label4.Text = "Fabricante";
			// 
			// eFABRICANTE
			// 
			this.eFABRICANTE.Location = new System.Drawing.Point(80, 115);
			Garvezo.WindowsCE.ControlHelper.set_Name(this.eFABRICANTE, "eFABRICANTE");
			this.eFABRICANTE.Size = new System.Drawing.Size(155, 20);
			Garvezo.WindowsCE.ControlHelper.set_TabIndex(this.eFABRICANTE, 7);
			this.eFABRICANTE.Text = "eFABRICANTE";
			// 
			// Label5
			// 
			this.Label5.Location = new System.Drawing.Point(5, 140);
			Garvezo.WindowsCE.ControlHelper.set_Name(this.Label5, "Label5");
			this.Label5.Size = new System.Drawing.Size(70, 17);
			Garvezo.WindowsCE.ControlHelper.set_TabIndex(this.Label5, 8);
			this.Label5.Text = "Nº Série";
			// 
			// eNUMSERIE
			// 
			this.eNUMSERIE.Location = new System.Drawing.Point(80, 140);
			Garvezo.WindowsCE.ControlHelper.set_Name(this.eNUMSERIE, "eNUMSERIE");
			this.eNUMSERIE.Size = new System.Drawing.Size(155, 20);
			Garvezo.WindowsCE.ControlHelper.set_TabIndex(this.eNUMSERIE, 9);
			this.eNUMSERIE.Text = "eNUMSERIE";
			// 
			// Label6
			// 
			this.Label6.Location = new System.Drawing.Point(5, 165);
			Garvezo.WindowsCE.ControlHelper.set_Name(this.Label6, "Label6");
			this.Label6.Size = new System.Drawing.Size(70, 17);
			Garvezo.WindowsCE.ControlHelper.set_TabIndex(this.Label6, 10);
			this.Label6.Text = "Localização";
			// 
			// eLOCALIZA
			// 
			this.eLOCALIZA.Location = new System.Drawing.Point(80, 165);
			Garvezo.WindowsCE.ControlHelper.set_Name(this.eLOCALIZA, "eLOCALIZA");
			this.eLOCALIZA.Size = new System.Drawing.Size(155, 21);
			Garvezo.WindowsCE.ControlHelper.set_TabIndex(this.eLOCALIZA, 11);
			this.eLOCALIZA.Text = "eLOCALIZA";
			// 
			// Label7
			// 
			this.Label7.Location = new System.Drawing.Point(5, 190);
			Garvezo.WindowsCE.ControlHelper.set_Name(this.Label7, "Label7");
			this.Label7.Size = new System.Drawing.Size(70, 17);
			Garvezo.WindowsCE.ControlHelper.set_TabIndex(this.Label7, 12);
			this.Label7.Text = "Aquisição";
			// 
			// eAQUISICAO
			// 
			this.eAQUISICAO.Location = new System.Drawing.Point(80, 190);
			Garvezo.WindowsCE.ControlHelper.set_Name(this.eAQUISICAO, "eAQUISICAO");
			this.eAQUISICAO.Size = new System.Drawing.Size(75, 20);
			Garvezo.WindowsCE.ControlHelper.set_TabIndex(this.eAQUISICAO, 13);
			this.eAQUISICAO.Text = "eAQUISICAO";
			// 
			// Label8
			// 
			this.Label8.Location = new System.Drawing.Point(5, 215);
			Garvezo.WindowsCE.ControlHelper.set_Name(this.Label8, "Label8");
			this.Label8.Size = new System.Drawing.Size(70, 17);
			Garvezo.WindowsCE.ControlHelper.set_TabIndex(this.Label8, 14);
			this.Label8.Text = "Valor";
			// 
			// eVALOR
			// 
			this.eVALOR.Location = new System.Drawing.Point(80, 215);
			Garvezo.WindowsCE.ControlHelper.set_Name(this.eVALOR, "eVALOR");
			this.eVALOR.Size = new System.Drawing.Size(85, 20);
			Garvezo.WindowsCE.ControlHelper.set_TabIndex(this.eVALOR, 15);
			this.eVALOR.Text = "eVALOR";
			// 
			// bOK
			// 
			this.bOK.Location = new System.Drawing.Point(160, 245);
			Garvezo.WindowsCE.ControlHelper.set_Name(this.bOK, "bOK");
			Garvezo.WindowsCE.ControlHelper.set_TabIndex(this.bOK, 16);
			this.bOK.Text = "GRAVAR";
			this.bOK.Click += new System.EventHandler(this.bOK_Click);
			// 
			// BensEdicao
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(232, 286);
			this.Controls.Add(this.Label1);
			this.Controls.Add(this.eID);
			this.Controls.Add(this.eCODIGO);
			this.Controls.Add(this.eDESCRICAO);
			this.Controls.Add(this.eFABRICANTE);
			this.Controls.Add(this.eNUMSERIE);
			this.Controls.Add(this.eAQUISICAO);
			this.Controls.Add(this.eVALOR);
			this.Controls.Add(this.iOK);
			this.Controls.Add(this.Label2);
			this.Controls.Add(this.Label3);
			this.Controls.Add(this.Label4);
			this.Controls.Add(this.Label5);
			this.Controls.Add(this.Label6);
			this.Controls.Add(this.eLOCALIZA);
			this.Controls.Add(this.Label7);
			this.Controls.Add(this.Label8);
			this.Controls.Add(this.bOK);
			this.Menu = MainMenu1;
			this.MinimizeBox = false;
			Garvezo.WindowsCE.ControlHelper.set_Name(this, "BensEdicao");
			this.Text = "Bens";
			this.Load += new System.EventHandler(this.BensEdicao_Load);
			Garvezo.WindowsCE.ControlHelper.ResumeLayout(this, false);
		}
		
		#region Methods
		/// <summary>
		/// Reads and writes through the helper class's form methods; InitializeComponent sets it to
		/// 5 by 13.
		/// </summary>
		public System.Drawing.Size AutoScaleBaseSize
		{
			get
			{
				return Garvezo.WindowsCE.FormHelper.get_AutoScaleBaseSize(this);
			}
			set
			{
				Garvezo.WindowsCE.FormHelper.set_AutoScaleBaseSize(this, value);
			}
		}
		
		/// <summary>
		/// Fills the location choices first, then shows either the stored asset or defaults for a
		/// new one, and sets focus according to which case was taken.
		/// </summary>
		private void  BensEdicao_Load(System.Object sender, System.EventArgs e)
		{
			int i;
			Borland.Delphi.TDateTime acquisitionDate;
			string dateText = default(string);
			eLOCALIZA.Items.Clear();
			UDados.Units.UDados.AbreLocalizacoes();
			for (i = 0; i < UDados.Units.UDados.VLocalizacoes.Count; i++)
			{
				// Rows that come back null are skipped, so the combo box lists only names from
				// rows that exist.
				UDados.Units.UDados.RLocalizacoes = UDados.Units.UDados.VLocalizacoes[i].Row;
				if (UDados.Units.UDados.RLocalizacoes != null)
				{
					eLOCALIZA.Items.Add(UDados.Units.UDados.RLocalizacoes["Nome"].ToString());
				}
			}
			UDados.Units.UDados.AbreBens();
			UDados.Units.UDados.AbreCodigos();
			UDados.Units.UDados.AbreSeriais();
			UDados.Units.UDados.AbreLocalizacoes();
			UDados.Units.UDados.fFound = false;
			// A record is looked up only when BemEU is non-negative, and the key used is IdentEU,
			// not BemEU. After a save BemEU is 0 and IdentEU holds the saved ID, so reopening the
			// form finds that asset.
			if (UDados.Units.UDados.BemEU >= 0)
			{
				UDados.Units.UDados.RBens = UDados.Units.UDados.TBens.Rows.Find(UDados.Units.UDados.IdentEU);
				UDados.Units.UDados.fFound = UDados.Units.UDados.RBens != null;
			}
			if (UDados.Units.UDados.fFound)
			{
				eID.Text = UDados.Units.UDados.RBens["ID"].ToString();
				// The checkbox is shown only when the OK field parses as true; anything unparsable
				// falls back to hidden.
				iOK.Visible = Borland.Vcl.Units.SysUtils.StrToBoolDef(UDados.Units.UDados.RBens["OK"].ToString(), false, false);
				eCODIGO.Text = UDados.Units.UDados.RBens["CODIGO"].ToString();
				eDESCRICAO.Text = UDados.Units.UDados.RBens["DESCRICAO"].ToString();
				eFABRICANTE.Text = UDados.Units.UDados.RBens["FABRICANTE"].ToString();
				eNUMSERIE.Text = UDados.Units.UDados.RBens["NUMSERIE"].ToString();
				eLOCALIZA.Text = UDados.Units.UDados.RBens["LOCALIZA"].ToString();
				// An empty field, or a value that converts to the TDateTime zero point, leaves the
				// date box empty. Otherwise the date is shown in the current short date format.
				if (Borland.Delphi.Units.System.WStrCmp(UDados.Units.UDados.RBens["AQUISICAO"].ToString(), "") != 0)
				{
					if (UFerramentas.Units.UFerramentas.UDateToDate(UDados.Units.UDados.RBens["AQUISICAO"].ToString()) != Borland.Vcl.Units.SysUtils.EncodeDate(1899, 12, 30))
					{
						acquisitionDate = UFerramentas.Units.UFerramentas.UDateToDate(UDados.Units.UDados.RBens["AQUISICAO"].ToString());
						Borland.Vcl.Units.SysUtils.DateTimeToString(ref dateText, Borland.Vcl.Units.SysUtils.ShortDateFormat, acquisitionDate);
						eAQUISICAO.Text = dateText;
					}
					else
					{
						eAQUISICAO.Text = "";
					}
				}
				else
				{
					eAQUISICAO.Text = "";
				}
				// Only a positive number is shown, formatted with %12.2f and trimmed, so a stored
				// 1234.5 shows as "1234.50". Zero, negative or empty values stay blank.
				if (Borland.Delphi.Units.System.WStrCmp(UDados.Units.UDados.RBens["VALOR"].ToString(), "") != 0)
				{
					if (UFerramentas.Units.UFerramentas.StrToNumber(UDados.Units.UDados.RBens["VALOR"].ToString()) > 0f)
					{
						eVALOR.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%12.2f", new object[] { UFerramentas.Units.UFerramentas.StrToNumber(UDados.Units.UDados.RBens["VALOR"].ToString()) }));
					}
					else
					{
						eVALOR.Text = "";
					}
				}
				else
				{
					eVALOR.Text = "";
				}
			}
			else
			{
				// A new asset starts with only the code and serial passed in through CodigoEU and
				// SerialEU.
				eID.Text = "";
				iOK.Visible = false;
				eCODIGO.Text = UDados.Units.UDados.CodigoEU;
				eDESCRICAO.Text = "";
				eFABRICANTE.Text = "";
				eNUMSERIE.Text = UDados.Units.UDados.SerialEU;
				eLOCALIZA.Text = "";
				eAQUISICAO.Text = "";
				eVALOR.Text = "";
			}
			// These copies are the baseline bOK_Click compares against to decide whether the code
			// and serial lookup rows must be replaced.
			UBensEdicao.Units.UBensEdicao.xCODIGO = eCODIGO.Text;
			UBensEdicao.Units.UBensEdicao.xNUMSERIE = eNUMSERIE.Text;
			if (UDados.Units.UDados.fFound)
			{
				eID.Focus();
			}
			else
			{
				eDESCRICAO.Focus();
			}
		}
		
		/// <summary>
		/// Checks run in order: acquisition date, value, then the evaluation limit. Only the first
		/// failing check is reported, and nothing is saved.
		/// </summary>
		private void  bOK_Click(System.Object sender, System.EventArgs e)
		{
			int nextId;
			Borland.Delphi.TDateTime acquisitionDate;
			string dateText = default(string);
			if (!UFerramentas.Units.UFerramentas.IsDate(eAQUISICAO.Text))
			{
				System.Windows.Forms.MessageBox.Show(Borland.Vcl.Units.SysUtils.Format("Data de aquisição %s inválida!", new object[] { Borland.Vcl.Units.SysUtils.ShortDateFormat }), "Erro");
			}
			else if (!UFerramentas.Units.UFerramentas.IsNumber(eVALOR.Text))
			{
				System.Windows.Forms.MessageBox.Show(Borland.Vcl.Units.SysUtils.Format("Valor %.2f inválido!", new object[] { 9999.99 }), "Erro");
			}
			else if (!UDados.Units.UDados.RegistroOk && UDados.Units.UDados.TBens.Rows.Count >= 5)
			{
				System.Windows.Forms.MessageBox.Show("Cópia não registrada funcionando em modo de avaliação!", "Atenção");
			}
			else
			{
				// Code, description, maker and serial are trimmed before they are compared or
				// stored; date and value are not.
				eCODIGO.Text = Borland.Vcl.Units.SysUtils.Trim(eCODIGO.Text);
				eDESCRICAO.Text = Borland.Vcl.Units.SysUtils.Trim(eDESCRICAO.Text);
				eFABRICANTE.Text = Borland.Vcl.Units.SysUtils.Trim(eFABRICANTE.Text);
				eNUMSERIE.Text = Borland.Vcl.Units.SysUtils.Trim(eNUMSERIE.Text);
				// Only a form with no matching record is checked here. A new asset is rejected only
				// when both the code and the serial differ from CodigoEU and SerialEU.
				if (Borland.Delphi.Units.System.WStrCmp(eCODIGO.Text, UDados.Units.UDados.CodigoEU) != 0 && Borland.Delphi.Units.System.WStrCmp(eNUMSERIE.Text, UDados.Units.UDados.SerialEU) != 0 && !UDados.Units.UDados.fFound)
				{
					System.Windows.Forms.MessageBox.Show("Código ou Nº Série não conferem com a informação inicial!", "Erro");
					return;
				}
				// An empty description gets a placeholder, which is replaced further down by one
				// naming the new ID once that ID is known.
				if (Borland.Delphi.Units.System.WStrCmp(eDESCRICAO.Text, "") == 0)
				{
					eDESCRICAO.Text = "*** BEM PATRIMONIAL NOVO";
				}
				// Editing an existing asset saves without asking; a new one needs a Yes, and the
				// dialog defaults to No.
				if (UDados.Units.UDados.fFound)
				{
					UDados.Units.UDados.Resposta = System.Windows.Forms.DialogResult.Yes;
				}
				else
				{
					UDados.Units.UDados.Resposta = System.Windows.Forms.MessageBox.Show("Incluir?", "Confirmação", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2);
				}
				if (UDados.Units.UDados.Resposta != System.Windows.Forms.DialogResult.Yes)
				{
					return;
				}
				try
				{
					// Hiding the button blocks a second tap while the save runs. On success the form
					// closes; on a failure the button is shown again.
					bOK.Visible = false;
					if (UDados.Units.UDados.fFound)
					{
						// Lookup rows are touched only when the code differs from the one loaded,
						// so an unchanged code is not re-added.
						if (Borland.Delphi.Units.System.WStrCmp(eCODIGO.Text, UBensEdicao.Units.UBensEdicao.xCODIGO) != 0)
						{
							try
							{
								// This asset's row for the old code is removed and one for the new
								// code added; a code already used by another asset is refused.
								UDados.Units.UDados.RCodigos = UDados.Units.UDados.TCodigos.Rows.Find(UBensEdicao.Units.UBensEdicao.xCODIGO);
								// Only an old row that points at this asset's ID is removed. This
								// reuses fFound, which is set back to true further down after the
								// write.
								UDados.Units.UDados.fFound = UDados.Units.UDados.RCodigos != null && Borland.Delphi.Units.System.WStrCmp(UDados.Units.UDados.RCodigos["ID"].ToString(), eID.Text) == 0;
								if (UDados.Units.UDados.fFound)
								{
									UDados.Units.UDados.TCodigos.Rows.Remove(UDados.Units.UDados.RCodigos);
								}
								// Clearing the code removes the old lookup row without adding a
								// new one.
								if (Borland.Delphi.Units.System.WStrCmp(eCODIGO.Text, "") != 0)
								{
									UDados.Units.UDados.RCodigos = UDados.Units.UDados.TCodigos.NewRow();
									UDados.Units.UDados.RCodigos["CODIGO"] = eCODIGO.Text;
									UDados.Units.UDados.RCodigos["ID"] = eID.Text;
									UDados.Units.UDados.TCodigos.Rows.Add(UDados.Units.UDados.RCodigos);
								}
							}
							catch (System.Exception)
							{
								System.Windows.Forms.MessageBox.Show(Borland.Vcl.Units.SysUtils.Format("Código [%s] já cadastrado!", new object[] { eCODIGO.Text }), "Erro");
							}
						}
						// Same replacement as for the code, done on the serial lookup table, whose
						// value column is also named CODIGO.
						if (Borland.Delphi.Units.System.WStrCmp(eNUMSERIE.Text, UBensEdicao.Units.UBensEdicao.xNUMSERIE) != 0)
						{
							try
							{
								UDados.Units.UDados.RSeriais = UDados.Units.UDados.TSeriais.Rows.Find(UBensEdicao.Units.UBensEdicao.xNUMSERIE);
								UDados.Units.UDados.fFound = UDados.Units.UDados.RSeriais != null && Borland.Delphi.Units.System.WStrCmp(UDados.Units.UDados.RSeriais["ID"].ToString(), eID.Text) == 0;
								if (UDados.Units.UDados.fFound)
								{
									UDados.Units.UDados.TSeriais.Rows.Remove(UDados.Units.UDados.RSeriais);
								}
								if (Borland.Delphi.Units.System.WStrCmp(eNUMSERIE.Text, "") != 0)
								{
									UDados.Units.UDados.RSeriais = UDados.Units.UDados.TSeriais.NewRow();
									UDados.Units.UDados.RSeriais["CODIGO"] = eNUMSERIE.Text;
									UDados.Units.UDados.RSeriais["ID"] = eID.Text;
									UDados.Units.UDados.TSeriais.Rows.Add(UDados.Units.UDados.RSeriais);
								}
							}
							catch (System.Exception)
							{
								System.Windows.Forms.MessageBox.Show(Borland.Vcl.Units.SysUtils.Format("Nº Série [%s] já cadastrado!", new object[] { eNUMSERIE.Text }), "Erro");
							}
						}
					}
					else
					{
						// New assets get a negative ID built from the row count plus one, so with
						// 4 rows in the table the new ID is "-5". The row is added before its
						// other fields are set; those are written below through RBens.
						nextId = UDados.Units.UDados.TBens.Rows.Count + 1;
						UDados.Units.UDados.RBens = UDados.Units.UDados.TBens.NewRow();
						eID.Text = "-" + System.Convert.ToString(nextId);
						UDados.Units.UDados.RBens["ID"] = eID.Text;
						UDados.Units.UDados.TBens.Rows.Add(UDados.Units.UDados.RBens);
						try
						{
							if (Borland.Delphi.Units.System.WStrCmp(eCODIGO.Text, "") != 0)
							{
								UDados.Units.UDados.RCodigos = UDados.Units.UDados.TCodigos.NewRow();
								UDados.Units.UDados.RCodigos["CODIGO"] = eCODIGO.Text;
								UDados.Units.UDados.RCodigos["ID"] = eID.Text;
								UDados.Units.UDados.TCodigos.Rows.Add(UDados.Units.UDados.RCodigos);
							}
						}
						catch (System.Exception)
						{
							System.Windows.Forms.MessageBox.Show(Borland.Vcl.Units.SysUtils.Format("Código [%s] já cadastrado!", new object[] { eCODIGO.Text }), "Erro");
						}
						try
						{
							if (Borland.Delphi.Units.System.WStrCmp(eNUMSERIE.Text, "") != 0)
							{
								UDados.Units.UDados.RSeriais = UDados.Units.UDados.TSeriais.NewRow();
								UDados.Units.UDados.RSeriais["CODIGO"] = eNUMSERIE.Text;
								UDados.Units.UDados.RSeriais["ID"] = eID.Text;
								UDados.Units.UDados.TSeriais.Rows.Add(UDados.Units.UDados.RSeriais);
							}
						}
						catch (System.Exception)
						{
							System.Windows.Forms.MessageBox.Show(Borland.Vcl.Units.SysUtils.Format("Nº Série [%s] já cadastrado!", new object[] { eNUMSERIE.Text }), "Erro");
						}
					}
					// Resolves the placeholder set above: ID "-5" gives "*** BEM PATRIMONIAL ID
					// -5".
					if (Borland.Delphi.Units.System.WStrCmp(eDESCRICAO.Text, "*** BEM PATRIMONIAL NOVO") == 0)
					{
						eDESCRICAO.Text = "*** BEM PATRIMONIAL ID " + eID.Text;
					}
					UDados.Units.UDados.RBens["CODIGO"] = eCODIGO.Text;
					UDados.Units.UDados.RBens["DESCRICAO"] = eDESCRICAO.Text;
					UDados.Units.UDados.RBens["FABRICANTE"] = eFABRICANTE.Text;
					UDados.Units.UDados.RBens["NUMSERIE"] = eNUMSERIE.Text;
					UDados.Units.UDados.RBens["LOCALIZA"] = eLOCALIZA.Text;
					// A date typed in the short date format is stored as yyyy-mm-dd text. If
					// StrToDate raises here, the exception lands in the outer catch.
					if (Borland.Delphi.Units.System.WStrCmp(eAQUISICAO.Text, "") != 0)
					{
						acquisitionDate = Borland.Vcl.Units.SysUtils.StrToDate(eAQUISICAO.Text);
						Borland.Vcl.Units.SysUtils.DateTimeToString(ref dateText, "yyyy-mm-dd", acquisitionDate);
						UDados.Units.UDados.RBens["AQUISICAO"] = dateText;
					}
					else
					{
						UDados.Units.UDados.RBens["AQUISICAO"] = "";
					}
					// Stored as on load: a positive number with two decimals, otherwise an empty
					// string.
					if (Borland.Delphi.Units.System.WStrCmp(eVALOR.Text, "") != 0)
					{
						if (UFerramentas.Units.UFerramentas.StrToNumber(eVALOR.Text) > 0f)
						{
							UDados.Units.UDados.RBens["VALOR"] = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%12.2f", new object[] { UFerramentas.Units.UFerramentas.StrToNumber(eVALOR.Text) }));
						}
						else
						{
							UDados.Units.UDados.RBens["VALOR"] = "";
						}
					}
					else
					{
						UDados.Units.UDados.RBens["VALOR"] = "";
					}
					// Pointing the shared EU fields at the saved asset lets the next opening of
					// this form find the same record through IdentEU.
					UDados.Units.UDados.fFound = true;
					UDados.Units.UDados.BemEU = 0;
					UDados.Units.UDados.IdentEU = eID.Text;
					UDados.Units.UDados.CodigoEU = eCODIGO.Text;
					UDados.Units.UDados.SerialEU = eNUMSERIE.Text;
					// All three tables are written only after every field is set. An exception
					// from any write reaches the outer catch, which shows the button again and
					// keeps the form open.
					UDados.Units.UDados.GravaBens();
					UDados.Units.UDados.GravaCodigos();
					UDados.Units.UDados.GravaSeriais();
					this.Close();
				}
				catch (System.Exception ex)
				{
					bOK.Visible = true;
					System.Windows.Forms.MessageBox.Show(Borland.Vcl.Units.SysUtils.Format("[ERRO] %s", new object[] { ex.Message }), "Erro");
				}
			}
		}
		
		private void  MenuItem1_Click(System.Object sender, System.EventArgs e)
		{
			// Shown modeless, so this form stays usable behind it.
			USobre.Sobre aboutForm = new USobre.Sobre();
			aboutForm.Show();
		}
		
		/// <summary>
		/// Starts with the soft input panel disabled and passes every text box on the form to the
		/// helper's hook. The Closed handler is registered here, so shutdown runs only when the
		/// panel was created.
		/// </summary>
		protected void Form_Load_InitializeInputPanel(object sender, EventArgs e)
		{
			FInputPanel = new Microsoft.WindowsCE.Forms.InputPanel();
			FInputPanel.EnabledChanged += new System.EventHandler(InputPanel_EnabledChanged);
			FInputPanel.Enabled = false;
			this.Closed += new System.EventHandler(Form_Closed_ShutdownInputPanel);
			Garvezo.WindowsCE.InputPanelHelperEx.HookAllTextBoxBases(FInputPanel, this);
		}
		
		protected void Form_Closed_ShutdownInputPanel(object sender, EventArgs e)
		{
			Garvezo.WindowsCE.InputPanelHelperEx.HandleShutDown(FInputPanel, this);
		}
		
		/// <summary>
		/// The panel's EnabledChanged event is subscribed, but this handler takes no action.
		/// </summary>
		protected void InputPanel_EnabledChanged(object sender, EventArgs e)
		{
		}
		
		protected override void Dispose(bool Disposing)
		{
			if (Disposing && (Components != null))
			{
				Components.Dispose();
			}
			base.Dispose(Disposing);
		}
		#endregion
		
		#region Constructors
		/// <summary>
		/// The input panel hook is added after InitializeComponent has subscribed BensEdicao_Load,
		/// so on the same Load event it runs after the record has been loaded.
		/// </summary>
		public BensEdicao() : base()
		{
			InitializeComponent();
		    if (UDados.Units.UDados.AutoKB)
                this.Load += new EventHandler(Form_Load_InitializeInputPanel);
		}
		#endregion
	}
}
