/*
 * A form lists the items from Bens.xml in the program folder that are not marked OK and lets the
 * user pick one. On load it builds a "Bens" table of twelve string columns and fills it from that
 * file when the file exists. It wraps the table in a filtered, sorted view, keeps all three in
 * shared fields of Units.UPendentes, and binds the view to a grid that shows only the description
 * column. A click copies the chosen row's Id, Codigo and NumSerie into shared fields of UDados and
 * closes the form, and closing frees the dataset, so the load must run before any click.
 */
using System;
using Borland.Delphi;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Configuration.Assemblies;
using System.Data;
using System.Globalization;
using System.IO;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using UPendentes.Units;
using UDados.Units;
namespace UPendentes
{
	[Borland.Delphi.TUnitName("UPendentes")]
	public class Pendentes : System.Windows.Forms.Form
	{
		
		private System.ComponentModel.Container Components;
		
		private System.Windows.Forms.DataGrid DataGrid1;
		private void  InitializeComponent()
		{
			this.DataGrid1 = new System.Windows.Forms.DataGrid();
			Garvezo.WindowsCE.ControlHelper.SuspendLayout(this);
			this.DataGrid1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.DataGrid1.Location = new System.Drawing.Point(5, 5);
			Garvezo.WindowsCE.ControlHelper.set_Name(this.DataGrid1, "DataGrid1");
			this.DataGrid1.Size = new System.Drawing.Size(225, 280);
			Garvezo.WindowsCE.ControlHelper.set_TabIndex(this.DataGrid1, 0);
			this.DataGrid1.Click += new System.EventHandler(this.DataGrid1_Click);
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(232, 286);
			this.Controls.Add(this.DataGrid1);
			this.MinimizeBox = false;
			Garvezo.WindowsCE.ControlHelper.set_Name(this, "Pendentes");
			this.Text = "Pendentes";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.Pendentes_Closing);
			this.Load += new System.EventHandler(this.Pendentes_Load);
			Garvezo.WindowsCE.ControlHelper.ResumeLayout(this, false);
		}
		
		/// <summary>
		/// Type object for Pendentes: a single instance is created in the static constructor, and
		/// CreateInstance builds a new form.
		/// </summary>
		[System.CLSCompliantAttribute(false)]
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		public class MetaPendentes:Borland.Delphi.TObjectType
		{
			public static MetaPendentes instance;
			public MetaPendentes()
			{
				this.FInstanceTypeHandle = typeof(Pendentes).TypeHandle;
			}
			
			static MetaPendentes()
			{
				instance = new MetaPendentes();
				TRuntimeHelpersHelper.RunClassConstructor(typeof(Pendentes).TypeHandle);
			}
			
			public virtual System.Object CreateInstance()
			{
				return new Pendentes();
			}
		}
		
		private void  Pendentes_Load(System.Object sender, System.EventArgs e)
		{
			Units.UPendentes.DPendentes = new DataSet();
			Units.UPendentes.DPendentes.DataSetName = UDados.Units.UDados.strProductName;
			// Sorting and filtering on the table's strings compare under this culture.
			Units.UPendentes.DPendentes.Locale = new System.Globalization.CultureInfo("pt-BR");
			// The table name "Bens" must match the MappingName of the grid style below, or the
			// style is not applied.
			Units.UPendentes.TPendentes = Units.UPendentes.DPendentes.Tables.Add("Bens");
			Units.UPendentes.TPendentes.Columns.Add("Id", typeof(System.String));
			Units.UPendentes.TPendentes.Columns.Add("Codigo", typeof(System.String));
			Units.UPendentes.TPendentes.Columns.Add("Descricao", typeof(System.String));
			Units.UPendentes.TPendentes.Columns.Add("Fabricante", typeof(System.String));
			Units.UPendentes.TPendentes.Columns.Add("NumSerie", typeof(System.String));
			Units.UPendentes.TPendentes.Columns.Add("Localiza", typeof(System.String));
			Units.UPendentes.TPendentes.Columns.Add("Aquisicao", typeof(System.String));
			Units.UPendentes.TPendentes.Columns.Add("Valor", typeof(System.String));
			Units.UPendentes.TPendentes.Columns.Add("Inventario", typeof(System.String));
			Units.UPendentes.TPendentes.Columns.Add("Situacao", typeof(System.String));
			Units.UPendentes.TPendentes.Columns.Add("Operador", typeof(System.String));
			Units.UPendentes.TPendentes.Columns.Add("OK", typeof(System.String));
			Units.UPendentes.FPendentes = UDados.Units.UDados.strExecutablePath + "Bens.xml";
			if (System.IO.File.Exists(Units.UPendentes.FPendentes))
			{
				// The columns are defined before this call, so the file's data is read into the
				// table built above.
				Units.UPendentes.DPendentes.ReadXml(Units.UPendentes.FPendentes);
			}
			Units.UPendentes.VPendentes = new DataView(Units.UPendentes.TPendentes);
			// QuotedStr gives '1', so the filter is OK <> '1' and rows already marked "1" stay
			// hidden.
			Units.UPendentes.VPendentes.RowFilter = @"OK <> " + Borland.Vcl.Units.SysUtils.QuotedStr("1", '\'');
			// All columns hold strings, so rows with the same description are ordered by Id as
			// text: "10" comes before "9".
			Units.UPendentes.VPendentes.Sort = "Descricao,Id";
			Garvezo.WindowsCE.ControlHelper.SuspendLayout(this.DataGrid1);
			this.DataGrid1.DataSource = Units.UPendentes.VPendentes;
			try
			{
				// With this style, the grid shows only the Descricao column, 190 pixels wide, in
				// place of all twelve.
				System.Windows.Forms.DataGridTableStyle CStyle = new System.Windows.Forms.DataGridTableStyle();
				CStyle.MappingName = "Bens";
				System.Windows.Forms.DataGridTextBoxColumn GridColumn;
				GridColumn = new System.Windows.Forms.DataGridTextBoxColumn();
				GridColumn.HeaderText = "Descrição";
				GridColumn.MappingName = "Descricao";
				GridColumn.Width = 190;
				CStyle.GridColumnStyles.Add(GridColumn);
				TObjectHelper.Free(GridColumn);
				this.DataGrid1.TableStyles.Add(CStyle);
				this.DataGrid1.Refresh();
			}
			catch (System.Exception E)
			{
				// If building the style fails, the exception is stored and then cleared, so the
				// grid keeps its data source without the style and the load goes on.
				Borland.Delphi.Units.System.ExceptionObject = E is System.Runtime.CompilerServices.RuntimeWrappedException ? ((System.Runtime.CompilerServices.RuntimeWrappedException) E).WrappedException : E;
				Borland.Delphi.Units.System.ExceptionObject = null;
			}
			Garvezo.WindowsCE.ControlHelper.ResumeLayout(this.DataGrid1, false);
		}
		
		private void  DataGrid1_Click(System.Object sender, System.EventArgs e)
		{
			DataGrid1.Select(DataGrid1.CurrentRowIndex);
			// CurrentRowIndex counts rows of the sorted view, so the row is taken from VPendentes,
			// not from the table in file order. An empty view or the grid's blank new row gives none.
			Units.UPendentes.RPendentes = DataGrid1.CurrentRowIndex >= 0 && DataGrid1.CurrentRowIndex < Units.UPendentes.VPendentes.Count ? Units.UPendentes.VPendentes[DataGrid1.CurrentRowIndex].Row : null;
			if (Units.UPendentes.RPendentes != null)
			{
				// BemEU is reset to 0 whenever a row is chosen, together with the three
				// identifiers copied from the row.
				UDados.Units.UDados.BemEU = 0;
				UDados.Units.UDados.IdentEU = Units.UPendentes.RPendentes["Id"].ToString();
				UDados.Units.UDados.CodigoEU = Units.UPendentes.RPendentes["Codigo"].ToString();
				UDados.Units.UDados.SerialEU = Units.UPendentes.RPendentes["NumSerie"].ToString();
			}
			// The form closes even when no row was chosen, and in that case the UDados fields keep
			// their earlier values.
			this.Close();
		}
		
		private void  Pendentes_Closing(System.Object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The dataset built in Pendentes_Load is freed here, so the shared view and table are
			// not used after the form closes.
			TObjectHelper.Free(Units.UPendentes.DPendentes);
		}
		protected override void  Dispose(bool Disposing)
		{
			if (Disposing)
				if (Components != null)
					Components.Dispose();
			base.Dispose(Disposing);
		}
		
		public Pendentes()
		{
			//{ Required for Windows Form Designer support }
			this.InitializeComponent();
		}
		/// <summary>
		/// The auto-scale size is read and written through a helper, and InitializeComponent sets
		/// it to 5 by 13.
		/// </summary>
		public System.Drawing.Size AutoScaleBaseSize
		{
			get
			{
				return Garvezo.WindowsCE.FormHelper.get_AutoScaleBaseSize(this);
			}
			[param:System.Runtime.InteropServices.In]
			set
			{
				Garvezo.WindowsCE.FormHelper.set_AutoScaleBaseSize(this, value);
			}
			
		}
		
		/// <summary>
		/// The unit that holds the shared fields is initialised before the form is first used.
		/// </summary>
		static Pendentes()
		{
			TRuntimeHelpersHelper.RunClassConstructor(typeof(UPendentes.Units.UPendentes).TypeHandle);
		}
	}
}
