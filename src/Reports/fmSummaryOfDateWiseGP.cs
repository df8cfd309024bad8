/*
 * Lists, for each day between two dates, the bill amount and profit that
 * clsSaleGpExt.getDateWiseGp returns, with a percentage per day and a totals line. With more than
 * one firm, the constructor shows a firm picker, and Load disables the form until a firm is picked
 * and BNAME_ID is set; with one firm the id is taken at once. Show calls fillGrid, which refills
 * gridMain and then works out the totals from the grid cells. Print sends the same grid to
 * DGVPrinter under the firm's name.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.GridClass;

namespace GstBilling.Reports
{
    /// <summary>
    /// Sale and gross profit of the bills of each day between two dates.
    /// </summary>
    public partial class fmSummaryOfDateWiseGP : Form
    {
        /// <summary>
        /// One instance serves every refresh; fillGrid overwrites all four of its filter properties
        /// before each query.
        /// </summary>
        clsSaleGpExt objExt = new clsSaleGpExt();
        /// <summary>
        /// Stays 0 until a firm is picked on a multi-firm setup; printing then falls back to the
        /// first firm id, while fillGrid passes the value as it is.
        /// </summary>
        int BNAME_ID = 0;

        public fmSummaryOfDateWiseGP()
        {
            InitializeComponent();

            // The header panel is built here, after InitializeComponent, and added to the form's
            // controls.
            pnlTitle = new UserCustomControl.ucFormHeaderPanel();
            this.Controls.Add(pnlTitle);
            pnlTitle.LblTitle.Text = "Summary Of Date Wise GP";

            if (clsStaticMember.dtFirmMain.Rows.Count > 1)
            {
                pnlFirmList = new UserCustomControl.ucFirmSelectSingle();
                pnlFirmList.IsMultiFirm = true;
                // Centres the picker using the form size at construction, e.g. a 1016 wide form
                // and a 400 wide panel give x = (1016 - 400) / 2 = 308.
                pnlFirmList.Location = new Point((this.Width - pnlFirmList.Width) / 2, (this.Height - pnlFirmList.Height) / 2);
                this.Controls.Add(pnlFirmList);
                pnlFirmList.Show();
                pnlFirmList.BringToFront();
                pnlFirmList.onItemSelect += new EventHandler(pnlFirmList_onItemSelect);
            }
            else
            {
                BNAME_ID = clsStaticMember.getFirmIdSingleCompany();
            }


            pnlReportBtn.BtnShow.Click += new EventHandler(BtnShow_Click);
            pnlReportBtn.BtnClose.Click += new EventHandler(BtnClose_Click);
            pnlReportBtn.BtnPrint.Click += new EventHandler(BtnPrint_Click);
            pnlReportBtn.BtnExport.Hide();
        }

        /// <summary>
        /// No dot matrix layout exists for this report, so the grid is printed as it stands, as the
        /// balance sheet does.
        /// </summary>
        private void BtnPrint_Click(object sender, EventArgs e)
        {
            // Loads the firm details into clsBnameMemory, so it must run before N_NAME is read for
            // the title.
            MemoryTable.clsBnameMemory.getDetailByBnameId(BNAME_ID != 0 ? BNAME_ID : clsStaticMember.getFirmIdOfFirstPakaa());
            DGVPrinterHelper.DGVPrinter printer = new DGVPrinterHelper.DGVPrinter();
            printer.Title = MemoryTable.clsBnameMemory.N_NAME;
            printer.SubTitle = "Summary Of Date Wise GP From " + dtStdt.Value.ToString("dd/MM/yyyy") + " To " + dtEndDt.Value.ToString("dd/MM/yyyy");
            printer.PrintMargins = new Margins(10, 5, 10, 10);
            printer.PageNumbers = true;
            printer.PorportionalColumns = true;
            printer.ColumnWidth = DGVPrinterHelper.DGVPrinter.ColumnWidthSetting.CellWidth;
            printer.PrintDataGridView(gridMain);
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void BtnShow_Click(object sender, EventArgs e)
        {
            fillGrid();
        }

        void pnlFirmList_onItemSelect(object sender, EventArgs e)
        {
            // Appends the picked firm name to whatever the title text already holds.
            pnlTitle.LblTitle.Text = pnlTitle.LblTitle.Text + " (" + pnlFirmList.FIRM_NAME + ")";
            BNAME_ID = pnlFirmList.BNAME_ID;
            // Undoes the Load step that disabled the form while the picker was open.
            this.Enable(true);
            dtStdt.Focus();
        }

        void gridColumn()
        {
            gridMain.Columns.Add("date", "Date");
            gridMain.Columns.Add("value", "Bill Amount");
            gridMain.Columns.Add("profit", "Profit");
            gridMain.Columns.Add("percent", "%");
            clsGridDesign.GridDesignReportWithoudBorder_LowFont(gridMain, true);
            gridMain.Columns["date"].Width = 300;
            gridMain.Columns["value"].Width = 220;
            gridMain.Columns["profit"].Width = 220;
            gridMain.Columns["percent"].Width = 150;
            gridMain.Columns["value"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["profit"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["percent"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.ReadOnly = true;
            gridMain.AllowUserToAddRows = false;
            gridMain.AllowUserToDeleteRows = false;
        }

        private void fmSummaryOfDateWiseGP_Load(object sender, EventArgs e)
        {
            // Only the start date gets a default here; the end date keeps its existing value.
            dtStdt.Value = clsStaticMember.STDT;
            gridColumn();
            // The picker exists only on multi-firm setups; the whole form is disabled and only the
            // picker is re-enabled, so a firm must be chosen first.
            if (pnlFirmList != null && pnlFirmList.Visible)
            {
                this.Enable(false);
                pnlFirmList.Enable(true);
            }
        }

        internal void fillGrid()
        {
            // Clearing first stops repeated Show clicks from stacking rows.
            gridMain.Rows.Clear();
            objExt.M_ID = clsStaticMember.M_ID;
            objExt.BNAME_ID = BNAME_ID;
            // .Date drops the time of day, so both ends compare as whole days.
            objExt.STDT = dtStdt.Value.Date;
            objExt.ENDDT = dtEndDt.Value.Date;
            DataTable dt = objExt.getDateWiseGp();
            foreach (DataRow dr in dt.Rows)
            {
                // A null amount or profit counts as 0, so such a day shows 0.00 instead of failing
                // the conversion.
                decimal value = dr["AMOUNT"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["AMOUNT"]);
                decimal profit = dr["PROFIT"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["PROFIT"]);
                gridMain.Rows.Add();
                // AllowUserToAddRows is off, so the last row is the one just added and not the
                // blank new-row placeholder.
                DataGridViewRow row = gridMain.Rows[gridMain.Rows.Count - 1];
                row.Cells["date"].Value = Convert.ToDateTime(dr["F_DATE"]).ToString("dd/MM/yyyy");
                // Cells hold formatted strings; the totals below are summed back from these
                // strings.
                row.Cells["value"].Value = value.ToString("0.00");
                row.Cells["profit"].Value = profit.ToString("0.00");
                row.Cells["percent"].Value = clsSaleGpExt.getPercent(value, profit);
            }
            // Totals are still recomputed after the message, so the labels reflect the emptied
            // grid.
            if (gridMain.Rows.Count == 0)
            {
                this.ShowMessage("No Record Found...");
            }
            decimal totValue = clsGridCalculation.ColumnValue(gridMain, "value");
            decimal totProfit = clsGridCalculation.ColumnValue(gridMain, "profit");
            lblTotalValue.Text = totValue.ToString("0.00");
            lblTotalProfit.Text = totProfit.ToString("0.00");
            // The total percentage comes from the summed amount and profit, not from averaging the
            // per-day percentages.
            lblTotalPercent.Text = clsSaleGpExt.getPercent(totValue, totProfit);
        }

        private void fmSummaryOfDateWiseGP_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes the form like the Close button.
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        private void fmSummaryOfDateWiseGP_Shown(object sender, EventArgs e)
        {
            dtStdt.Focus();
        }
    }
}
