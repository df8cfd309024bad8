/*
 * Shows the product lines of one sale record in a read-only grid, and the control is visible only
 * while there are lines to show. Callers set SBT_ID and IsIgst, then call fillList, which asks the
 * SPT data object for that record's rows. A non-empty table is bound and then styled by
 * gridColumn; an empty one unbinds the grid and hides the control.
 */
using System.Data;
using System.Windows.Forms;
using GstBilling.GridClass;

namespace GstBilling.UserCustomControl
{
    public partial class ucProductInBill : UserControl
    {
        #region PROPERTY
        public int SBT_ID { get; set; }

        public bool IsIgst { get; set; }

        public DataGridView Grid
        {
            get { return gridMain; }
            set { gridMain = value; }
        }
        #endregion

        #region DECLARATION
        DbClass.SPT objSpt = new DbClass.SPT();
        #endregion

        #region CONSTRUCTOR
        public ucProductInBill()
        {
            InitializeComponent();
            // Starts hidden; only a fillList call that returns rows makes it visible.
            this.Hide();
        }

        #endregion

        #region METHOD

        private void gridColumn()
        {
            // Column names must match those of the table bound in fillList; an absent name makes
            // the indexer return null, and the width assignment then throws.
            gridMain.Columns["Product Name"].Width = 200;
            gridMain.Columns["Packing"].Width = 80;
            gridMain.Columns["Quantity"].Width = 80;
            gridMain.Columns["Deal"].Width = 70;
            gridMain.Columns["Rate"].Width = 60;
            gridMain.Columns["Dis.1"].Width = 60;
            gridMain.Columns["Dis.2"].Width = 60;
            gridMain.Columns["Amount"].Width = 80;
            gridMain.Columns["M.R.P."].Width = 80;
            gridMain.Columns["Batch No."].Width = 100;
            gridMain.Columns["CGST Rate"].Width = 50;
            gridMain.Columns["SGST Rate"].Width = 50;
            gridMain.Columns["IGST Rate"].Width = 50;
            // Tax columns are exclusive: with IsIgst only the IGST rate shows, otherwise CGST and
            // SGST show and IGST is hidden.
            if (IsIgst)
            {
                gridMain.Columns["CGST Rate"].Visible = false;
                gridMain.Columns["SGST Rate"].Visible = false;
            }
            else
            {
                gridMain.Columns["IGST Rate"].Visible = false;
            }

            clsGridDesign.GridDesign_ShowOnly(gridMain, false);
            clsGridDesign.GridColumnAutoAlign(gridMain);

            gridMain.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            gridMain.AllowUserToAddRows = false;
            gridMain.AllowUserToDeleteRows = false;

            
        }

        internal void fillList()
        {
            
            // SBT_ID is copied into the data object here, so it must be set before each call.
            objSpt.SBT_ID = SBT_ID;
            DataTable dt = objSpt.getProductList_By_SbtId();
            if (dt.Rows.Count > 0)
            {
                this.Show();
                // BringToFront keeps the list above any sibling controls it overlaps.
                this.BringToFront();
                gridMain.DataSource = dt;
                gridColumn();
            }
            else
            {
                gridMain.DataSource = null;                
                this.Hide();
            }
        }


        #endregion


    }
}
