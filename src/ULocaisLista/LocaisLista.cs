/*
 * Lists the locations from UDados.VLocalizacoes in a grid and opens the edit form modally, either
 * for a new location or for the tapped row. The chosen name travels through the shared
 * UDados.LocalEU field, where an empty value means new. After the edit form closes, the grid is
 * rebound to the same view and refreshed so that added, renamed or deleted rows show.
 */
namespace ULocaisLista
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using Microsoft.WindowsCE.Forms;
    using Borland.Delphi;
    using Garvezo.WindowsCE;

    /// <summary>
    /// Summary description for LocaisLista.
    /// </summary>
    [TUnitName("ULocaisLista")]
    public class LocaisLista : System.Windows.Forms.Form
    {
        private System.ComponentModel.Container Components = null;
        private System.Windows.Forms.DataGrid DataGrid1;
        private System.Windows.Forms.Button Button1;

        /// <summary>
        /// The initialize component
        /// </summary>
        private void InitializeComponent()
        {
            this.DataGrid1 = new System.Windows.Forms.DataGrid();
            this.Button1 = new System.Windows.Forms.Button();
            ControlHelper.SuspendLayout(this);
            this.DataGrid1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            // 
            // DataGrid1
            // 
            this.DataGrid1.Location = new System.Drawing.Point(5, 5);
            ControlHelper.set_Name(this.DataGrid1, "DataGrid1");
            this.DataGrid1.Size = new System.Drawing.Size(225, 250);
            ControlHelper.set_TabIndex(this.DataGrid1, 0);
            this.DataGrid1.Click += new System.EventHandler(this.DataGrid1_Click);
            // 
            // Button1
            // 
            this.Button1.Location = new System.Drawing.Point(155, 260);
            ControlHelper.set_Name(this.Button1, "Button1");
            ControlHelper.set_TabIndex(this.Button1, 1);
            this.Button1.Text = "NOVO";
            this.Button1.Click += new System.EventHandler(this.Button1_Click);
            // 
            // LocaisLista
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(232, 286);
            this.Controls.Add(this.Button1);
            this.Controls.Add(this.DataGrid1);
            this.MinimizeBox = false;
            ControlHelper.set_Name(this, "LocaisLista");
            this.Text = "Locais";
            this.Load += new System.EventHandler(this.ListaLocais_Load);
            ControlHelper.ResumeLayout(this, false);
        }

        private void ListaLocais_Load(object sender, System.EventArgs e)
        {
            UDados.Units.UDados.AbreLocalizacoes();
            // Grid layout is held while the source and table style are set, and it is resumed
            // after the try block whether or not that block failed, because any exception while
            // building the style is discarded.
            ControlHelper.SuspendLayout(DataGrid1);
            DataGrid1.DataSource = UDados.Units.UDados.VLocalizacoes;
            try
            {
                System.Windows.Forms.DataGridTextBoxColumn lDG;
                System.Windows.Forms.DataGridTableStyle lDGT = new System.Windows.Forms.DataGridTableStyle();
                // The style applies only to a source table named Localizacoes and shows just the
                // Nome column, 190 pixels wide.
                lDGT.MappingName = "Localizacoes";
                lDG = new System.Windows.Forms.DataGridTextBoxColumn();
                lDG.HeaderText = "Nome";
                lDG.MappingName = "Nome";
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


        private void Button1_Click(object sender, System.EventArgs e)
        {
            // An empty LocalEU tells the edit form to add a new location.
            UDados.Units.UDados.LocalEU = "";
            ULocaisEdicao.LocaisEdicao lForm = new ULocaisEdicao.LocaisEdicao();
            /***
             * Display a modal form.
             */
            lForm.ShowDialog(); lForm.Dispose();
            DataGrid1.DataSource = UDados.Units.UDados.VLocalizacoes;
            DataGrid1.Refresh();
        }

        private void DataGrid1_Click(object sender, System.EventArgs e)
        {
            // CurrentRowIndex is negative when no row is current, for example when the list is
            // empty, and the click is then ignored.
            if (DataGrid1.CurrentRowIndex < 0)
                return;
            DataGrid1.Select(DataGrid1.CurrentRowIndex);
            // The text in column 0 of the current row becomes the key the edit form uses to find,
            // rename or delete that location.
            UDados.Units.UDados.LocalEU = DataGrid1[DataGrid1.CurrentRowIndex, 0].ToString();
            ULocaisEdicao.LocaisEdicao lForm = new ULocaisEdicao.LocaisEdicao();
            /***
             * Display a modal form.
             */
            lForm.ShowDialog(); lForm.Dispose();
            DataGrid1.DataSource = UDados.Units.UDados.VLocalizacoes;
            DataGrid1.Refresh();
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool Disposing)
        {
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
        public LocaisLista()
        {

            InitializeComponent();


        }


        public Size AutoScaleBaseSize
        {

            get { return FormHelper.get_AutoScaleBaseSize(this); }
            [param: In]
            set { FormHelper.set_AutoScaleBaseSize(this, value); }
        }
        static LocaisLista()
        {
            // Runs once for this type and hands the unit class's type handle to
            // TRuntimeHelpersHelper.RunClassConstructor.
            TRuntimeHelpersHelper.RunClassConstructor(typeof(ULocaisLista.Units.ULocaisLista).TypeHandle);
        }
    }
}
