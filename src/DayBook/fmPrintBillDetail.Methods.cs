/*
 * Looks up one bill by its number for the current M_ID and lists it in a read-only grid, followed
 * by each payment posted against it with a running balance. The constructor adds the title header
 * and wires the Show and Close buttons. Load builds the grid columns once. Each Show press clears
 * the grid and refills it through fillGrid. A blank bill number only returns focus to the box.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.GridClass;

namespace GstBilling.DayBook
{
    public partial class fmPrintBillDetail
    {
        public fmPrintBillDetail()
        {
            InitializeComponent();

            // The header panel is created here, not in InitializeComponent, so it is added to
            // Controls after the designer's controls.
            pnlTitle = new GstBilling.UserCustomControl.ucFormHeaderPanel();
            Controls.Add(pnlTitle);
            pnlTitle.LblTitle.Text = "Print Bill Detail (With Payment)";
            
            pnlReportBtn.BtnShow.Click += BtnShow_Click;
            pnlReportBtn.BtnClose.Click += BtnClose_Click;
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void BtnShow_Click(object sender, EventArgs e)
        {
            // An empty bill number never reaches the query; focus goes back to the box so it can
            // be typed in.
            if (string.IsNullOrEmpty(txtBillNo.Text))
            {
                txtBillNo.Focus();
                return;
            }

            fillGrid();
        }

        /// <summary>
        /// Must run before fillGrid, which addresses cells by these column names; Load calls it
        /// once, so the columns are not added twice.
        /// </summary>
        private void gridColumn()
        {
            gridMain.Columns.Add("pname", "Party Name/Address");
            gridMain.Columns.Add("billNo", "Bill No.");
            gridMain.Columns.Add("date", "Date");
            gridMain.Columns.Add("billAmt", "Bill Amt.");
            gridMain.Columns.Add("pdAmt", "Paid Amt");
            gridMain.Columns.Add("pdDate", "Paid Date");
            gridMain.Columns.Add("balance", "Balance");

            clsGridDesign.GridDesignReportWithoudBorder_LowFont(gridMain, false);
            gridMain.ReadOnly = true;

            gridMain.Columns["pname"].Width = 300;
            gridMain.Columns["billNo"].Width = 120;
            gridMain.Columns["date"].Width = 110;
            gridMain.Columns["billAmt"].Width = 110;
            gridMain.Columns["pdAmt"].Width = 110;
            gridMain.Columns["pdDate"].Width = 110;
            gridMain.Columns["balance"].Width = 110;

            gridMain.Columns["billAmt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["pdAmt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["balance"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }

        private void fmPrintBillDetail_Load(object sender, EventArgs e)
        {
            gridColumn();
        }

        private void fillGrid()
        {
            int ams_id;
            decimal billAmt = 0;

            // Clearing first keeps earlier results from mixing with the new bill when Show is
            // pressed again.
            gridMain.Rows.Clear();
            // Each single quote is doubled so the typed text stays inside the quoted SQL string
            // literal.
            string billNo = txtBillNo.Text.Replace("'", "''");
            // Style 103 formats the date as dd/mm/yyyy; party name and address are joined into one
            // column for display.
            string strSQL = $"SELECT AMS.ID,(AMS.A_NAME+', '+AMS.A_ADR) AS ADR, SBT.BILL_NO,CONVERT(VARCHAR(10),SBT.F_DATE,103) AS F_DATE, SBT.BIL_TOT_AM FROM AMS INNER JOIN SBT ON AMS.ID = SBT.AMS_ID WHERE SBT.BILL_NO='{billNo}' AND SBT.M_ID='{clsStaticMember.M_ID}'";
            DataTable dt = clsQueryClass.getDataTable(strSQL);
            if (dt.Rows.Count > 0)
            {
                gridMain.Rows.Add();
                // Only the first matching bill is shown, even if several rows come back.
                DataRow dr = dt.Rows[0];
                ams_id = Convert.ToInt32(dr["ID"]);
                
                var row = gridMain.Rows[gridMain.Rows.Count - 1];
                row.Cells["pname"].Value = dr["ADR"];
                row.Cells["billNo"].Value = dr["BILL_NO"];
                row.Cells["date"].Value = dr["F_DATE"];
                row.Cells["billAmt"].Value = dr["BIL_TOT_AM"];
                // The balance starts at the full bill total, so a bill with no payments shows its
                // whole amount as still due.
                row.Cells["balance"].Value = dr["BIL_TOT_AM"];

                billAmt = Convert.ToDecimal(dr["BIL_TOT_AM"]);

                // Payments must match bill number, party (the AMS ID found above) and M_ID; the
                // sale entries themselves are excluded so that only payments reduce the balance.
                DataTable dt111 = clsQueryClass.getDataTable($"SELECT FAT.ENTRY,FAT.AMOUNT,CONVERT(VARCHAR(10),FAT.F_DATE,103) AS F_DATE,FAT.PARTICULAR FROM FAT WHERE FAT.F_BILLNO='{billNo}' AND FAT.A_CODE='{ams_id}' AND FAT.M_ID='{clsStaticMember.M_ID}' AND FAT.ENTRY!='{clsFatStaticMember.CASH_SALE}' AND FAT.ENTRY!='{clsFatStaticMember.CREDIT_SALE}'");
                if (dt111.Rows.Count > 0)
                {
                    for (int i = 0; i < dt111.Rows.Count; i++)
                    {
                        gridMain.Rows.Add();
                        row = gridMain.Rows[gridMain.Rows.Count - 1];
                        dr = dt111.Rows[i];

                        // Only cheque and cash entries get a label in the Bill Amt. column; any
                        // other entry type leaves that cell blank but still lowers the balance.
                        if (dr["ENTRY"].ToString() == clsFatStaticMember.CHEQUE_DEPOSIT_IN_BNK)
                            row.Cells["billAmt"].Value = "By Cheque :";
                        else if (dr["ENTRY"].ToString() == clsFatStaticMember.CASH_REALISATION_PAID_AMT)
                            row.Cells["billAmt"].Value = "By Cash :";

                        row.Cells["pdAmt"].Value = dr["AMOUNT"];
                        row.Cells["pdDate"].Value = dr["F_DATE"];

                        // Running balance, for example a 1000 bill with payments of 300 and then
                        // 200 shows 700 and then 500.
                        billAmt = billAmt - Convert.ToDecimal(dr["AMOUNT"]);
                        row.Cells["balance"].Value = billAmt.ToString();
                    }
                }

                gridMain.PerformLayout();
            }
            else
            {
                this.ShowMessage("No Record Found.");
            }
        }

        /// <summary>
        /// KeyPreview is on, so Escape closes the form even while a child control has focus.
        /// </summary>
        private void fmPrintBillDetail_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        private void fmPrintBillDetail_Shown(object sender, EventArgs e)
        {
            txtBillNo.Focus();
        }
    }
}
