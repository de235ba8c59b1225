namespace UBensLista
{
    using System;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using Borland.Delphi;
    using Garvezo.WindowsCE;

    /// <summary>
    /// Lists the assets by description; a click opens the asset for editing.
    /// </summary>
    [TUnitName("UBensLista")]
    public class BensLista : System.Windows.Forms.Form
    {
        private System.ComponentModel.Container Components = null;
        private System.Windows.Forms.DataGrid DataGrid1;

        private void InitializeComponent()
        {
            this.DataGrid1 = new System.Windows.Forms.DataGrid();
            ControlHelper.SuspendLayout(this);
            this.DataGrid1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            // 
            // DataGrid1
            // 
            this.DataGrid1.Location = new System.Drawing.Point(5, 5);
            ControlHelper.set_Name(this.DataGrid1, "DataGrid1");
            this.DataGrid1.Size = new System.Drawing.Size(225, 280);
            ControlHelper.set_TabIndex(this.DataGrid1, 0);
            this.DataGrid1.Click += new System.EventHandler(this.DataGrid1_Click);
            // 
            // BensLista
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(232, 286);
            this.Controls.Add(this.DataGrid1);
            this.MinimizeBox = false;
            ControlHelper.set_Name(this, "BensLista");
            this.Text = "Bens";
            this.Load += new System.EventHandler(this.BensLista_Load);
            ControlHelper.ResumeLayout(this, false);
        }

        private void BensLista_Load(object sender, System.EventArgs e)
        {
            UDados.Units.UDados.AbreBens();
            ControlHelper.SuspendLayout(DataGrid1);
            DataGrid1.DataSource = UDados.Units.UDados.VBens;
            // Any failure while building the style is swallowed, leaving the grid with its default
            // layout.
            try
            {
                System.Windows.Forms.DataGridTextBoxColumn lDG;
                System.Windows.Forms.DataGridTableStyle lDGT = new System.Windows.Forms.DataGridTableStyle();
                // This must equal the name of the table behind VBens, or the grid ignores the
                // style and shows every column.
                lDGT.MappingName = "Bens";
                lDG = new System.Windows.Forms.DataGridTextBoxColumn();
                lDG.HeaderText = "Descrição";
                lDG.MappingName = "Descricao";
                lDG.Width = 190;
                lDGT.GridColumnStyles.Add(lDG);
                TObjectHelper.Free(lDG);
                DataGrid1.TableStyles.Add(lDGT);
                DataGrid1.Refresh();
            }
            catch (Exception)
            {
            }
            ControlHelper.ResumeLayout(DataGrid1, false);
        }

        private void DataGrid1_Click(object sender, System.EventArgs e)
        {
            // CurrentRowIndex is -1, or the grid's blank new row, when there is no asset to open.
            if (DataGrid1.CurrentRowIndex < 0 || DataGrid1.CurrentRowIndex >= UDados.Units.UDados.VBens.Count)
                return;
            DataGrid1.Select(DataGrid1.CurrentRowIndex);
            // CurrentRowIndex counts rows of the sorted view, so the row is taken from VBens.
            System.Data.DataRow lRow = UDados.Units.UDados.VBens[DataGrid1.CurrentRowIndex].Row;
            UDados.Units.UDados.BemEU = 0;
            UDados.Units.UDados.IdentEU = lRow["Id"].ToString();
            UDados.Units.UDados.CodigoEU = lRow["Codigo"].ToString();
            UDados.Units.UDados.SerialEU = lRow["NumSerie"].ToString();
            UBensEdicao.BensEdicao lForm = new UBensEdicao.BensEdicao();
            lForm.ShowDialog(); lForm.Dispose();
            // A save rebuilds VBens, so the grid is bound again to show it.
            DataGrid1.DataSource = UDados.Units.UDados.VBens;
            DataGrid1.Refresh();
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

        public BensLista()
        {
            InitializeComponent();
        }

        public Size AutoScaleBaseSize
        {
            get { return FormHelper.get_AutoScaleBaseSize(this); }
            [param: In]
            set { FormHelper.set_AutoScaleBaseSize(this, value); }
        }

        /// <summary>
        /// Runs the unit's class constructor before this form is first used.
        /// </summary>
        static BensLista()
        {
            TRuntimeHelpersHelper.RunClassConstructor(typeof(UBensLista.Units.UBensLista).TypeHandle);
        }
    }
}
