/*
 * Lists orders for one provider between two dates and shows an order's products in a pop-up panel.
 * The provider is fixed when the form is built. Show copies the chosen dates into an EORDER query
 * object and fills the grid from the DataTable it returns. The grid's columns are created in Load,
 * so a search works only after the form has loaded. F2 passes the selected row's hidden id and
 * order number to the product panel, and Escape hides the panel again.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.GridClass;
using GstBilling.UserCustomControl;

namespace GstBilling.Retailio
{
    public partial class fmOrderList : Form
    {
        /// <summary>
        /// The query object is reused for every search, and its filter fields are overwritten
        /// before each query.
        /// </summary>
        EORDER objOrd = new EORDER();
        string PROVIDER = "";
        /// <summary>
        /// The provider string fixes which orders this form lists, and it cannot be changed later.
        /// </summary>
        public fmOrderList(string _provider)
        {
            PROVIDER = _provider;
            InitializeComponent();

            // The header panel and the product panel are built in code rather than by the
            // designer.
            ucHeader = new ucFormHeaderPanel();
            this.Controls.Add(ucHeader);
            ucHeader.LblTitle.Text = "Order List";

            pnlReportBtn.BtnPrint.Click += BtnPrint_Click;
            pnlReportBtn.BtnClose.Click += BtnClose_Click;
            pnlReportBtn.BtnShow.Click += BtnShow_Click;

            pnlPrdList = new ucProductInOrderRetailio();
            // The panel is centred from the form size that InitializeComponent has already set, so
            // this line must run after that call.
            pnlPrdList.Location = new Point((this.Width - pnlPrdList.Width) / 2, (this.Height - pnlPrdList.Height) / 2);
            this.Controls.Add(pnlPrdList);
            pnlPrdList.Grid.KeyDown += Grid_KeyDown;
        }

        private void Grid_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void BtnShow_Click(object sender, EventArgs e)
        {
            fillGrid();
        }
        void fillGrid()
        {
            // Clearing the rows first means a repeated search replaces the old rows instead of
            // adding to them.
            gridMain.Rows.Clear();

            objOrd.PROVIDER = PROVIDER;
            // Only the date part is used, so any time of day stored in the pickers is ignored.
            objOrd.F_DATE = dtStdt.Value.Date;
            objOrd.ENDDT = dtEndDt.Value.Date;

            DataTable dt = objOrd.getOrderListByProviderBetweenDate();
            DataRow row;
            DataGridViewRow rowGrid;
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i <= dt.Rows.Count - 1; i++)
                {
                    row = dt.Rows[i];
                    gridMain.Rows.Add();
                    // AllowUserToAddRows is false, so the last row is the one Rows.Add just
                    // created. With the blank new-row line on, it would not be.
                    rowGrid = gridMain.Rows[gridMain.Rows.Count - 1];
                    // The serial number is 1-based; the third data row shows 3.
                    rowGrid.Cells["sl"].Value = (i + 1);
                    rowGrid.Cells["ordno"].Value = row["ORD_NO"];
                    rowGrid.Cells["date"].Value = row["F_DATE"];
                    rowGrid.Cells["status"].Value = row["STATUS"];
                    rowGrid.Cells["aname"].Value = row["A_NAME"];
                    rowGrid.Cells["adr"].Value = row["A_ADR"];
                    rowGrid.Cells["city"].Value = row["A_CITY"];
                    rowGrid.Cells["gstin"].Value = row["A_GSTIN"];
                    rowGrid.Cells["mob"].Value = row["A_MOBILE"];
                    // The hidden amsId column carries the id that F2 sends to the product panel.
                    rowGrid.Cells["amsId"].Value = row["AMS_ID"];
                }
            }
            else
            {
                MessageBox.Show("Sorry, No Data Found.", "Order List", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        private void BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void BtnPrint_Click(object sender, EventArgs e)
        {

        }

        private void gridCol()
        {
            gridMain.Columns.Add("sl", "SL.");
            gridMain.Columns.Add("ordno", "Order No.");
            gridMain.Columns.Add("date", "Date/Time");
            gridMain.Columns.Add("status", "Status");
            gridMain.Columns.Add("aname", "Party");
            gridMain.Columns.Add("adr", "Address");
            gridMain.Columns.Add("city", "City");
            gridMain.Columns.Add("gstin", "GSTIN");
            gridMain.Columns.Add("mob", "Mobile");
            // The cell names used in fillGrid and in the F2 handler must match these column names.
            gridMain.Columns.Add("amsId", "amsId");

            gridMain.Columns["sl"].Width = 50;
            gridMain.Columns["ordno"].Width = 150;
            gridMain.Columns["date"].Width = 150;
            gridMain.Columns["status"].Width = 100;
            gridMain.Columns["aname"].Width = 310;
            gridMain.Columns["adr"].Width = 250;
            gridMain.Columns["city"].Width = 100;
            gridMain.Columns["gstin"].Width = 210;
            gridMain.Columns["mob"].Width = 110;

            gridMain.ReadOnly = true;
            gridMain.AllowUserToAddRows = false;
            gridMain.Columns["amsId"].Visible = false;

            clsGridDesign.GridDesign_Purchase(gridMain, false);
        }

        private void fmOrderList_Load(object sender, EventArgs e)
        {
            gridCol();
        }

        private void fmOrderList_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so the form sees F2 and Escape even while the grid has focus.
            if (e.KeyCode == Keys.F2 && gridMain.CurrentRow != null)
            {
                pnlPrdList.AMS_ID = Convert.ToInt32(gridMain.CurrentRow.Cells["amsId"].Value);
                pnlPrdList.ORD_NO = gridMain.CurrentRow.Cells["ordno"].Value.ToString();
                pnlPrdList.fillList();
                // The form is switched off and the panel switched back on, so input goes to the
                // panel until Escape.
                this.Enable(false);
                pnlPrdList.Enable(true);
                pnlPrdList.Show();
                pnlPrdList.Grid.Focus();
            }
            else if (e.KeyCode == Keys.Escape && pnlPrdList.Visible == true)
            {
                this.Enable(true);
                gridMain.Focus();
                pnlPrdList.Hide();
            }
        }
    }
}
