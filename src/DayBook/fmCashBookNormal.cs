/*
 * Builds a day-by-day cash book for a chosen date range in a grid, then prints it or exports it as
 * PDF. The constructor adds the firm picker, settings, wait, paper-size and export panels and
 * wires their buttons. Load and the firm picker decide whether the settings panel must come first.
 * Show checks the range, rereads the cash-book settings into objCashSet and calls fillGrid, which
 * queries FAT day by day and writes rows through objExt. Print and PDF rebuild a table from the
 * grid instead of querying again, so they output whatever the last Show produced.
 */
using GstBilling.Printing.DayBook;
using GstBilling.AppClass;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GstBilling.DbClass;
using GstBilling.UserCustomControl;
using GstBilling.EntryStaticMember;

namespace GstBilling.DayBook
{
    public partial class fmCashBookNormal : Form
    {
        clsCashBookNormalExt objExt = new clsCashBookNormalExt();
        /// <summary>
        /// Firm type code used in the F_COMP filters; it stays null when no single firm is chosen.
        /// </summary>
        char? F_STTYPE = null;
        /// <summary>
        /// Selected firm id; 0 makes every query drop the F_COMP filter and cover all rows of the
        /// current M_ID.
        /// </summary>
        int BNAME_ID = 0;
        /// <summary>
        /// Settings whose PRSET_CAS flags decide which kinds of entries fillGrid shows;
        /// getCashBookSetting fills it before each Show.
        /// </summary>
        private CASHSET objCashSet = new CASHSET();
        /// <summary>
        /// Pay and receipt totals of the day being built. fillGrid sets them at the end of each day
        /// and addDayTotal reads them later, so they carry state between the two methods.
        /// </summary>
        decimal amtPayDay = new decimal(0);
        decimal amtRecDay = new decimal(0);

        /// <summary>
        /// The panel fields declared beside the designer controls are created here, not in
        /// InitializeComponent, and each is centred from the form size: on the borderless 1016 by
        /// 640 form, a 400-pixel-wide panel lands at x = (1016 - 400) / 2 = 308.
        /// </summary>
        public fmCashBookNormal()
        {
            InitializeComponent();

            pnlTitle = new UserCustomControl.ucFormHeaderPanel();
            this.Controls.Add(pnlTitle);
            pnlTitle.LblTitle.Text = "Cash Book Normal";

            // With more than one firm row the user must pick a firm first, and the choice arrives
            // through onItemSelect; with a single firm its id and type are taken at once.
            if (clsStaticMember.dtFirmMain.Rows.Count > 1)
            {
                pnlFirmList = new UserCustomControl.ucFirmSelectSingle();
                pnlFirmList.IsMultiFirm = true;
                pnlFirmList.Location = new Point((this.Width - pnlFirmList.Width) / 2, (this.Height - pnlFirmList.Height) / 2);
                this.Controls.Add(pnlFirmList);
                pnlFirmList.Show();
                pnlFirmList.BringToFront();
                pnlFirmList.onItemSelect += new EventHandler(pnlFirmList_onItemSelect);
            }
            else
            {
                BNAME_ID = clsStaticMember.getFirmIdSingleCompany();
                F_STTYPE = clsStaticMember.getFirmSttype(BNAME_ID);
            }

            // Stays hidden until needed; its visibility swaps the header and grid in and out
            // through pnlSetting_VisibleChanged.
            pnlSetting = new UserCustomControl.ucCashBookSetting();
            pnlSetting.Location = new Point((this.Width - pnlSetting.Width) / 2, (this.Height - pnlSetting.Height) / 2);
            this.Controls.Add(pnlSetting);
            pnlSetting.Hide();
            pnlSetting.VisibleChanged += new EventHandler(pnlSetting_VisibleChanged);
            pnlSetting.BtnSave.Click += new EventHandler(BtnSave_Click);
            pnlSetting.BtnClose.Click += new EventHandler(BtnClose_Click);

            pnlWait = new UcDisplay.ucWaitPanel();
            pnlWait.Location = new Point((this.Width - pnlWait.Width) / 2, (this.Height - pnlWait.Height) / 2);
            this.Controls.Add(pnlWait);
            pnlWait.Hide();

            // The shared report button strip drives show, close, print and export for this form.
            pnlReportBtn.BtnShow.Click += new EventHandler(BtnShow_Click);
            pnlReportBtn.BtnClose.Click += new EventHandler(BtnClose_Form_Click);
            pnlReportBtn.BtnPrint.Click += new EventHandler(BtnPrint_Click);
            pnlReportBtn.BtnExport.Click += new EventHandler(BtnExport_Click);

            pnlPaperSize = new UcCommon.ucPaperSize();
            pnlPaperSize.Location = new Point((this.Width - pnlPaperSize.Width) / 2, (this.Height - pnlPaperSize.Height) / 2);
            this.Controls.Add(pnlPaperSize);
            pnlPaperSize.Hide();
            pnlPaperSize.Btn6Inch.Click += Btn6Inch_Click;
            pnlPaperSize.Btn8Inch.Click += Btn8Inch_Click;
            pnlPaperSize.Btn12Inch.Click += Btn12Inch_Click;

            // Only the PDF button of the export panel is wired to a handler here.
            pnlExport = new UcCommon.ucExport();
            pnlExport.IsNotExcel = true;
            pnlExport.Location = new Point((this.Width - pnlExport.Width) / 2, (this.Height - pnlExport.Height) / 2);
            this.Controls.Add(pnlExport);
            pnlExport.Hide();
            pnlExport.BtnPdf.Click += new EventHandler(BtnPdf_Click);
        }

        #region "Export To Pdf"
        /// <summary>
        /// Writes the grid in the 12-inch layout to the chosen file; cancelling the dialog leaves
        /// the export panel open.
        /// </summary>
        private void BtnPdf_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "PDF File|*.PDF";
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                clsCashBookNormalPrint objBook = new clsCashBookNormalPrint();
                objBook.STDT = dtStdt.Value;
                objBook.ENDDT = dtEndDt.Value;
                objBook.PAPER_SIZE = 12;
                objBook.BNAME_ID = BNAME_ID;
                // Rows come from the grid as last filled by Show, not from a fresh query, so an
                // unfilled grid gives an empty document.
                objBook.dtData = clsDataTableWork.GetDataTableFromGrid(gridMain);

                clsSaveFiles.savePdf(objBook.genratePrn(), saveFileDialog.FileName);
                pnlExport.Hide();
                dtStdt.Focus();
            }
        }
        #endregion

        #region "Export to Excel"
        private void BtnExport_Click(object sender, EventArgs e)
        {
            pnlExport.Show();
            pnlExport.BringToFront();
            pnlExport.BtnExcel.Focus();
            return;
        }
        #endregion

        #region "Print Work"
        /// <summary>
        /// Each paper-size button hides the picker, prints at its size and returns focus to the
        /// start date.
        /// </summary>
        private void Btn12Inch_Click(object sender, EventArgs e)
        {
            pnlPaperSize.Hide();
            printBill(12);
            dtStdt.Focus();
        }

        private void Btn8Inch_Click(object sender, EventArgs e)
        {
            pnlPaperSize.Hide();
            printBill(8);
            dtStdt.Focus();
        }

        private void Btn6Inch_Click(object sender, EventArgs e)
        {
            pnlPaperSize.Hide();
            printBill(6);
            dtStdt.Focus();
        }

        /// <summary>
        /// Same setup as the PDF export but with the chosen paper size, sent to the printer instead
        /// of a file.
        /// </summary>
        private void printBill(int paperSize)
        {
            clsCashBookNormalPrint objBook = new clsCashBookNormalPrint();
            objBook.STDT = dtStdt.Value;
            objBook.ENDDT = dtEndDt.Value;
            objBook.PAPER_SIZE = paperSize;
            objBook.BNAME_ID = BNAME_ID;
            objBook.dtData = clsDataTableWork.GetDataTableFromGrid(gridMain);

            objBook.printToPrinter();
        }

        private void BtnPrint_Click(object sender, EventArgs e)
        {
            pnlPaperSize.Show();
            pnlPaperSize.BringToFront();
            pnlPaperSize.Btn6Inch.Focus();
            return;
        }
        #endregion

        #region "Binding Work"
        /// <summary>
        /// Dates are compared without their time part, so an equal start and end date passes and
        /// yields a one-day book.
        /// </summary>
        private void BtnShow_Click(object sender, EventArgs e)
        {
            if (dtEndDt.Value.Date < dtStdt.Value.Date)
            {
                this.ShowMessage("Please Fill Valid Date.");
                dtEndDt.Focus();
                return;
            }
            // Settings are reread before every fill, so changes made in the settings panel take
            // effect on the next Show.
            getCashBookSetting();
            fillGrid();
        }

        private void BtnClose_Form_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region "Setting Panel Code"
        /// <summary>
        /// While settings are open the header and grid are hidden, so the settings panel stands
        /// alone on the form.
        /// </summary>
        private void pnlSetting_VisibleChanged(object sender, EventArgs e)
        {
            if (pnlSetting.Visible)
            {
                pnlHead2.Hide();
                gridMain.Hide();
            }
            else
            {
                pnlHead2.Show();
                gridMain.Show();
            }
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            pnlSetting.Hide();
        }

        /// <summary>
        /// Only hides the panel; the saved values reach the report when getCashBookSetting runs on
        /// the next Show.
        /// </summary>
        private void BtnSave_Click(object sender, EventArgs e)
        {
            pnlSetting.Hide();
        }
        #endregion

        #region "Firm Select Panel"

        /// <summary>
        /// Runs once a firm is picked. An id of 0 clears the type so queries skip the F_COMP
        /// filter. The form disabled in Load is enabled again, and with no settings record the
        /// settings panel is forced open before any report.
        /// </summary>
        private void pnlFirmList_onItemSelect(object sender, EventArgs e)
        {
            // The firm name is appended in parentheses to the current title text.
            pnlTitle.LblTitle.Text = pnlTitle.LblTitle.Text + " (" + pnlFirmList.FIRM_NAME + ")";
            F_STTYPE = pnlFirmList.F_STTYPE;
            BNAME_ID = pnlFirmList.BNAME_ID;
            if (BNAME_ID == 0) F_STTYPE = null;
            this.Enable(true);

            if (objCashSet.NoOfRecordInTable() == 0)
            {
                pnlSetting.load();
                pnlSetting.Show();
                pnlSetting.BringToFront();
            }
            else dtStdt.Focus();
        }
        #endregion

        /// <summary>
        /// The start date defaults to the stored year start. While the firm picker is up,
        /// everything but the picker is disabled; otherwise a missing settings record opens the
        /// settings panel first.
        /// </summary>
        private void fmCashBookNormal_Load(object sender, EventArgs e)
        {
            dtStdt.Value = clsStaticMember.STDT;

            objExt.gridColumn(gridMain);
            if (pnlFirmList != null && pnlFirmList.Visible)
            {
                this.Enable(false);
                pnlFirmList.Enable(true);
            }
            else if (objCashSet.NoOfRecordInTable() == 0)
            {
                pnlSetting.load();
                pnlSetting.Show();
                pnlSetting.BringToFront();
            }
            else dtStdt.Focus();
        }

        private void btnSetting_Click(object sender, EventArgs e)
        {
            pnlSetting.load();
            pnlSetting.Show();
            pnlSetting.BringToFront();
        }

        /// <summary>
        /// With no settings record, objCashSet keeps the values of a freshly created CASHSET.
        /// </summary>
        private void getCashBookSetting()
        {
            if (objCashSet.NoOfRecordInTable() > 0)
            {
                objCashSet.getFirstIdFromTable();
                objCashSet.GetCASHSETDetailByID();
            }
        }


        /// <summary>
        /// Rebuilds the grid from scratch: an opening balance, then for each day its cash sale,
        /// optional credit sale, other entries grouped by account and cash realisation rows, closed
        /// by total, closing balance and grand total rows.
        /// </summary>
        private void fillGrid()
        {
            gridMain.Rows.Clear();
            pnlWait.Show();
            pnlWait.Refresh();
            pnlWait.BringToFront();

            // Time parts are dropped so the day loop and the per-day F_DATE matches work on whole
            // dates.
            DateTime dtStart = dtStdt.Value; DateTime stdt = dtStart.Date;
            DateTime edt = dtEndDt.Value.Date;
            DateTime dt = stdt;
            bool isFirstTime = true;
            decimal openingAmt = 0;
            int rowNo = 0;

            objExt.addDateRow(gridMain, stdt.ToLongDateString());

            decimal FatOpeningAmt = 0; decimal prevDaysAmt = 0;
            // The opening balance is the opening-cash amount dated before the year start plus
            // every FAT amount from the year start up to the day before the from date; for example
            // 10000 opening and 2500 of earlier movements give 12500.
            if (BNAME_ID != 0)
            {
                FatOpeningAmt = clsQueryClass.ExecuteScalerDecimal("SELECT AMOUNT FROM FAT WHERE A_CODE='" + clsAmsStaticMember.OPENING_CASH + "' AND F_DATE<'" + clsStaticMember.STDT + "' AND F_COMP='" + F_STTYPE + "' AND M_ID='" + clsStaticMember.M_ID + "'");
                prevDaysAmt = clsQueryClass.ExecuteScalerDecimal("SELECT SUM(AMOUNT) FROM FAT WHERE F_DATE>'" + clsStaticMember.STDT.AddDays(-1) + "' AND F_DATE<'" + stdt + "' AND F_COMP='" + F_STTYPE + "' AND M_ID='" + clsStaticMember.M_ID + "'");
            }
            else
            {
                FatOpeningAmt = clsQueryClass.ExecuteScalerDecimal("SELECT AMOUNT FROM FAT WHERE A_CODE='" + clsAmsStaticMember.OPENING_CASH + "' AND F_DATE<'" + clsStaticMember.STDT + "' AND M_ID='" + clsStaticMember.M_ID + "'");
                prevDaysAmt = clsQueryClass.ExecuteScalerDecimal("SELECT SUM(AMOUNT) FROM FAT WHERE F_DATE>'" + clsStaticMember.STDT.AddDays(-1) + "' AND F_DATE<'" + stdt + "' AND M_ID='" + clsStaticMember.M_ID + "'");
            }
            objExt.addCashBalanceRow(gridMain, FatOpeningAmt + prevDaysAmt);

            // Runs once per day, both ends included.
            for (dt = stdt; dt.Date <= edt.Date; dt = dt.AddDays(1))
            {
                // From the second day on, the previous day is closed first, using the fields that
                // still hold its sums, before its date and balance rows are added; the first day
                // got these rows before the loop.
                if (!isFirstTime)
                {
                    addDayTotal();

                    objExt.addDateRow(gridMain, dt.ToLongDateString());
                }

                if (!isFirstTime)
                {
                    objExt.addCashBalanceRow(gridMain, openingAmt);
                }

                decimal cashSale = 0;
                if (BNAME_ID != 0)
                {
                    cashSale = clsQueryClass.ExecuteScalerDecimal("SELECT SUM(AMOUNT) FROM FAT WHERE ENTRY='" + clsFatStaticMember.CASH_SALE + "' AND F_DATE='" + dt + "' AND F_COMP='" + F_STTYPE + "' AND M_ID='" + clsStaticMember.M_ID + "'");
                }
                else
                {
                    cashSale = clsQueryClass.ExecuteScalerDecimal("SELECT SUM(AMOUNT) FROM FAT WHERE ENTRY='" + clsFatStaticMember.CASH_SALE + "' AND F_DATE='" + dt + "' AND M_ID='" + clsStaticMember.M_ID + "'");
                }
                objExt.addCashSaleRow(gridMain, cashSale);

                // Credit sale rows, split by DBT_CDT C and D, appear only when PRSET_CAS6 is on.
                if (objCashSet.PRSET_CAS6)
                {
                    decimal credSale_C = 0;
                    if (BNAME_ID != 0)
                    {
                        credSale_C = clsQueryClass.ExecuteScalerDecimal("SELECT SUM(AMOUNT) FROM FAT WHERE DBT_CDT='C' AND ENTRY='" + clsFatStaticMember.CREDIT_SALE + "' AND F_DATE='" + dt + "' AND F_COMP='" + F_STTYPE + "' AND M_ID='" + clsStaticMember.M_ID + "'");
                    }
                    else
                    {
                        credSale_C = clsQueryClass.ExecuteScalerDecimal("SELECT SUM(AMOUNT) FROM FAT WHERE DBT_CDT='C' AND ENTRY='" + clsFatStaticMember.CREDIT_SALE + "' AND F_DATE='" + dt + "' AND M_ID='" + clsStaticMember.M_ID + "'");
                    }
                    objExt.addCreditSaleRow_C(gridMain, credSale_C);

                    decimal credSale_D = 0;
                    if (BNAME_ID != 0)
                    {
                        credSale_D = clsQueryClass.ExecuteScalerDecimal("SELECT SUM(AMOUNT) FROM FAT WHERE DBT_CDT='D' AND ENTRY='" + clsFatStaticMember.CREDIT_SALE + "' AND F_DATE='" + dt + "' AND F_COMP='" + F_STTYPE + "' AND M_ID='" + clsStaticMember.M_ID + "'");
                    }
                    else
                    {
                        credSale_D = clsQueryClass.ExecuteScalerDecimal("SELECT SUM(AMOUNT) FROM FAT WHERE DBT_CDT='D' AND ENTRY='" + clsFatStaticMember.CREDIT_SALE + "' AND F_DATE='" + dt + "' AND M_ID='" + clsStaticMember.M_ID + "'");
                    }
                    objExt.addCreditSaleRow_D(gridMain, credSale_D);
                }

                // Other entries exclude cash sale, credit sale and realisation paid, which get
                // rows of their own; sorting by account name and id keeps each account's rows
                // together.
                DataTable dtFatData = new DataTable();
                if (BNAME_ID != 0)
                {
                    dtFatData = clsQueryClass.getDataTable("SELECT FAT.AMOUNT,FAT.PARTICULAR,LEFT((AMS.A_NAME+', '+AMS.A_ADR),75) AS ADR,AMS.ID,FAT.ENTRY FROM AMS INNER JOIN FAT ON AMS.ID = FAT.A_CODE WHERE FAT.M_ID='" + clsStaticMember.M_ID + "' AND FAT.F_COMP='" + F_STTYPE + "' AND FAT.F_DATE='" + dt + "'  AND FAT.ENTRY!='" + clsFatStaticMember.CASH_SALE + "'  AND FAT.ENTRY!='" + clsFatStaticMember.CREDIT_SALE + "'  AND FAT.ENTRY!='" + clsFatStaticMember.CASH_REALISATION_PAID_AMT + "' ORDER BY AMS.A_NAME,AMS.ID");
                }
                else
                {
                    dtFatData = clsQueryClass.getDataTable("SELECT FAT.AMOUNT,FAT.PARTICULAR,LEFT((AMS.A_NAME+', '+AMS.A_ADR),75) AS ADR,AMS.ID,FAT.ENTRY FROM AMS INNER JOIN FAT ON AMS.ID = FAT.A_CODE WHERE FAT.M_ID='" + clsStaticMember.M_ID + "' AND FAT.F_DATE='" + dt + "' AND FAT.ENTRY!='" + clsFatStaticMember.CASH_SALE + "'  AND FAT.ENTRY!='" + clsFatStaticMember.CREDIT_SALE + "'  AND FAT.ENTRY!='" + clsFatStaticMember.CASH_REALISATION_PAID_AMT + "' ORDER BY AMS.A_NAME,AMS.ID");
                }

                // Each flag that is off removes entries of its kind before they reach the grid.
                if (!objCashSet.PRSET_CAS1)
                {
                    dtFatData = clsDataTableWork.deleteRow(dtFatData, "ENTRY", clsFatStaticMember.CASH_REALISATION_DISCOUNT_AMT);
                }
                if (!objCashSet.PRSET_CAS2)
                {
                    dtFatData = clsDataTableWork.deleteRow(dtFatData, "ENTRY", clsFatStaticMember.CHEQUE_DEPOSIT_IN_BNK);
                }
                if (!objCashSet.PRSET_CAS3)
                {
                    dtFatData = clsDataTableWork.deleteRow(dtFatData, "ENTRY", clsFatStaticMember.CREDIT_PURCHASE);
                }
                if (!objCashSet.PRSET_CAS4)
                {
                    dtFatData = clsDataTableWork.deleteRow(dtFatData, "ENTRY", clsFatStaticMember.CHEQUE_ISSUE_TO_SUPPLIER_PAID_AMT);
                }
                if (!objCashSet.PRSET_CAS5)
                {
                    dtFatData = clsDataTableWork.deleteRow(dtFatData, "ENTRY", clsFatStaticMember.CREDIT_NOTE_ADJSTMNT_ON_BILL);
                }
                if (!objCashSet.PRSET_CAS6)
                {
                    dtFatData = clsDataTableWork.deleteRow(dtFatData, "ENTRY", clsFatStaticMember.CREDIT_SALE);
                }

                if (dtFatData.Rows.Count > 0)
                {
                    // A heading row is written whenever the account id differs from the previous
                    // row, which relies on the ORDER BY; starting at 0 gives the first row a
                    // heading unless its ID is 0.
                    int amsId = 0;
                    for (int i = 0; i < dtFatData.Rows.Count; i++)
                    {
                        DataRow dr = dtFatData.Rows[i];

                        if (Convert.ToInt32(dr["ID"]) != amsId)
                        {
                            objExt.addHeadRow(gridMain, dr["ADR"].ToString());
                            amsId = Convert.ToInt32(dr["ID"]);
                        }
                        objExt.addAllOtherRow(gridMain, dr["PARTICULAR"].ToString(), Convert.ToDecimal(dr["AMOUNT"]));
                    }
                }

                // Cash realisation is always the last row of a day's entries.
                decimal cashRealization = 0;
                if (BNAME_ID != 0)
                {
                    cashRealization = clsQueryClass.ExecuteScalerDecimal("SELECT SUM(AMOUNT) FROM FAT WHERE ENTRY='" + clsFatStaticMember.CASH_REALISATION_PAID_AMT + "' AND F_DATE='" + dt + "' AND F_COMP='" + F_STTYPE + "' AND M_ID='" + clsStaticMember.M_ID + "'");
                }
                else
                {
                    cashRealization = clsQueryClass.ExecuteScalerDecimal("SELECT SUM(AMOUNT) FROM FAT WHERE ENTRY='" + clsFatStaticMember.CASH_REALISATION_PAID_AMT + "' AND F_DATE='" + dt + "' AND M_ID='" + clsStaticMember.M_ID + "'");
                }

                objExt.addCashRealizationRow(gridMain, cashRealization);

                amtPayDay = 0;
                amtRecDay = 0;

                // Sums every row from the day's date row to the end, so the balance row and all
                // entry rows count; empty pay or rec cells are skipped.
                for (int i = rowNo; i < gridMain.Rows.Count; i++)
                {
                    DataGridViewRow gRow = gridMain.Rows[i];
                    if (gRow.Cells["pay"].Value != null)
                    {
                        amtPayDay += Convert.ToDecimal(gRow.Cells["pay"].Value);
                    }

                    if (gRow.Cells["rec"].Value != null)
                    {
                        amtRecDay += Convert.ToDecimal(gRow.Cells["rec"].Value);
                    }
                }

                // The difference carried to the next day equals the closing balance that
                // addDayTotal writes for this day.
                openingAmt = amtRecDay - amtPayDay;

                // The next day's sum starts at its date row, after the three rows of addDayTotal
                // (total, closing balance, grand total).
                rowNo = gridMain.Rows.Count + 3;
                isFirstTime = false;
            }

            gridMain.PerformLayout();

            // The loop closes a day only when the next one starts, so this call closes the last
            // day.
            addDayTotal();
            pnlWait.Hide();
        }

        /// <summary>
        /// Example: receipts 5000 and payments 3000 give a closing balance of 2000, and the grand
        /// total row shows 3000 + 2000 = 5000 against 5000. With payments of 6000 the closing
        /// balance is -1000 and both sides show 5000.
        /// </summary>
        private void addDayTotal()
        {
            decimal closingBalance = amtRecDay - amtPayDay;

            objExt.addTotalRow(gridMain, amtPayDay, amtRecDay);
            objExt.addClosingBalanceRow(gridMain, closingBalance);
            objExt.addGrandTotalRow(gridMain, amtPayDay + closingBalance, amtRecDay);
        }

        private void fmCashBookNormal_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set on the form, so Escape closes it whichever control has focus.
            if (e.KeyCode == Keys.Escape) this.Close();
        }

        private void fmCashBookNormal_Shown(object sender, EventArgs e)
        {
            // Focus is set again once the form is visible, because focus set while loading may not
            // hold.
            dtStdt.Focus();
        }
    }
}
