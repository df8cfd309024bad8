/*
 * Builds a date-range report of sundry debtor accounts, with one grid row per account showing its
 * opening amount, debit, credit and a DB/CR balance, plus footer totals, and it can print the
 * report or save it as a PDF. The constructor adds the title header, a firm picker (only when more
 * than one firm row exists), and paper-size and export overlays, then wires the report buttons.
 * Show calls fillGrid, which loads the account list and all opening amounts once and then queries
 * each account's between-date debit and credit; showTotal then fills the footer labels from the
 * grid's column totals. Printing and PDF go through setDataToPrintClass, which copies the grid and
 * the label text into the shared print object, so output reflects the last Show. BNAME_ID and
 * F_STTYPE are set either in the constructor or when a firm is picked; BNAME_ID goes to the
 * printer and F_STTYPE to the balance queries.
 */
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.GridClass;
using GstBilling.Printing.Reports;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace GstBilling.Reports
{
    public partial class fmSundryDebitorListDateWise : Form
    {
        #region Variable

        /// <summary>
        /// Shared print object whose fields are overwritten by setDataToPrintClass before every
        /// print or PDF.
        /// </summary>
        private clsSundryDebtorListDateWisePrint objPrint = new clsSundryDebtorListDateWisePrint();
        /// <summary>
        /// Reused across fillGrid: the date and filter properties are set once per Show and only
        /// A_CODE changes per account.
        /// </summary>
        private FAT objFat = new FAT();
        private AMS objAms = new AMS();
        /// <summary>
        /// Passed to the queries as F_COMP; stays null when the firm picker returns BNAME_ID 0.
        /// </summary>
        private char? F_STTYPE;
        private int BNAME_ID;

        #endregion

        #region From Event
        public fmSundryDebitorListDateWise()
        {
            // Must run first, because pnlReportBtn, whose buttons are wired at the end of the
            // constructor, is created here.
            InitializeComponent();

            pnlTitle = new UserCustomControl.ucFormHeaderPanel();
            this.Controls.Add(pnlTitle);
            pnlTitle.LblTitle.Text = "Sundry Debtors List Date Wise";

            // With more than one firm row the picker is shown and Load disables the rest of the
            // form until a firm is chosen.
            if (clsStaticMember.dtFirmMain.Rows.Count > 1)
            {
                pnlFirmList = new UserCustomControl.ucFirmSelectSingle();
                pnlFirmList.IsMultiFirm = true;
                // Centres the overlay on the form; with the 1016-wide borderless form, a 400-wide
                // panel lands at x = 308.
                pnlFirmList.Location = new System.Drawing.Point((this.Width - pnlFirmList.Width) / 2, (this.Height - pnlFirmList.Height) / 2);
                this.Controls.Add(pnlFirmList);
                pnlFirmList.Show();
                pnlFirmList.BringToFront();
                pnlFirmList.onItemSelect += pnlFirmList_onItemSelect;
            }
            else
            {
                // With a single firm the id and type are fetched directly and no picker is
                // created, so pnlFirmList stays null.
                BNAME_ID = clsStaticMember.getFirmIdSingleCompany();
                F_STTYPE = clsStaticMember.getFirmSttype(BNAME_ID);
            }

            pnlPaperSize = new UcCommon.ucPaperSize();
            pnlPaperSize.Location = new System.Drawing.Point((this.Width - pnlPaperSize.Width) / 2, (this.Height - pnlPaperSize.Height) / 2);
            this.Controls.Add(pnlPaperSize);
            pnlPaperSize.Hide();
            pnlPaperSize.Btn6Inch.Click += Btn6Inch_Click;
            pnlPaperSize.Btn8Inch.Click += Btn8Inch_Click;
            pnlPaperSize.Btn12Inch.Click += Btn12Inch_Click;

            pnlExport = new UcCommon.ucExport();
            // Excel is turned off on this panel, so only the PDF path produces output.
            pnlExport.IsNotExcel = true;
            pnlExport.Location = new System.Drawing.Point((this.Width - pnlExport.Width) / 2, (this.Height - pnlExport.Height) / 2);
            this.Controls.Add(pnlExport);
            pnlExport.Hide();
            pnlExport.BtnExcel.Click += BtnExcel_Click;
            pnlExport.BtnPdf.Click += BtnPdf_Click;

            pnlReportBtn.BtnShow.Click += BtnShow_Click;
            pnlReportBtn.BtnClose.Click += BtnClose_Click;
            pnlReportBtn.BtnPrint.Click += BtnPrint_Click;
            pnlReportBtn.BtnExport.Click += BtnExport_Click;
        }

        private void BtnExport_Click(object sender, EventArgs e)
        {
            pnlExport.Show();
            pnlExport.BringToFront();
            pnlExport.BtnExcel.Focus();
        }

        private void BtnPdf_Click(object sender, EventArgs e)
        {
            var thisFileName = new SaveFileDialog { Filter = clsFileFilter.PdfFile };

            if (thisFileName.ShowDialog() == DialogResult.OK)
            {
                // PDF output always uses the 12 paper size.
                setDataToPrintClass(12);
                clsSaveFiles.savePdf(objPrint.genratePrn(), thisFileName.FileName);
                pnlExport.Hide();
                dtStdt.Focus();
            }
        }

        private void BtnExcel_Click(object sender, EventArgs e)
        {

        }

        private void BtnPrint_Click(object sender, EventArgs e)
        {
            // Print only opens the paper-size overlay; the actual print runs from one of its three
            // buttons.
            pnlPaperSize.Show();
            pnlPaperSize.BringToFront();
            pnlPaperSize.Btn6Inch.Focus();
        }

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

        private void printBill(int paperSize)
        {
            setDataToPrintClass(paperSize);
            objPrint.printToPrinter();
        }

        /// <summary>
        /// Reads the footer label text, so totals match the grid only after Show; before that the
        /// labels hold their designer text "0.00" and the grid is empty.
        /// </summary>
        private void setDataToPrintClass(int paperSize)
        {
            objPrint.BNAME_ID = this.BNAME_ID;
            objPrint.PAPER_SIZE = paperSize;
            objPrint.TOTAL_DEBIT = lblDebit.Text;
            objPrint.TOTAL_CREDIT = lblCredit.Text;
            objPrint.TOT_OPEING = lblOpeing.Text;
            objPrint.TOT_CLOSING = lblClosing.Text;
            objPrint.RPT_NARR = " List of  Sundry Debtors From " + dtStdt.Value.ToString("dd/MM/yyyy") + " To " + dtEndDt.Value.ToString("dd/MM/yyyy");
            objPrint.dtData = clsDataTableWork.GetDataTableFromGrid(gridMain);
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void BtnShow_Click(object sender, EventArgs e)
        {
            fillGrid();
        }

        private void pnlFirmList_onItemSelect(object sender, EventArgs e)
        {
            // Appends the chosen firm name in parentheses to the existing title text.
            pnlTitle.LblTitle.Text = pnlTitle.LblTitle.Text + " (" + pnlFirmList.FIRM_NAME + ")";
            F_STTYPE = pnlFirmList.F_STTYPE;
            BNAME_ID = pnlFirmList.BNAME_ID;

            if (BNAME_ID == 0)
            { F_STTYPE = null; }
            // Re-enables the form that Load disabled while the picker was open.
            this.Enable(true);
            dtStdt.Focus();
        }

        /// <summary>
        /// Called once from Load; the column names added here are the keys used by fillGrid and
        /// showTotal.
        /// </summary>
        private void gridColumn()
        {
            gridMain.Columns.Add("sl", "SL.");
            gridMain.Columns.Add("particular", "Particular");
            gridMain.Columns.Add("op", "Opening");
            gridMain.Columns.Add("db", "Debit");
            gridMain.Columns.Add("cr", "Credit");
            gridMain.Columns.Add("bal", "Balance");

            clsGridDesign.GridDesignReportWithoudBorder_LowFont(gridMain, true);

            gridMain.Columns["sl"].Width = 50;
            gridMain.Columns["particular"].Width = 440;
            gridMain.Columns["op"].Width = 120;
            gridMain.Columns["db"].Width = 120;
            gridMain.Columns["cr"].Width = 120;
            gridMain.Columns["bal"].Width = 130;

            gridMain.Columns["sl"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["db"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["cr"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["op"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["bal"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            gridMain.ReadOnly = true;
            gridMain.AllowUserToAddRows = false;
            gridMain.AllowUserToDeleteRows = false;
            gridMain.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }

        private void fmSundryDebitorList_Load(object sender, EventArgs e)
        {
            gridColumn();
            if (pnlFirmList != null)
            {
                if (pnlFirmList.Visible)
                {
                    // Disables the whole form and then re-enables only the picker, so a firm must
                    // be chosen first.
                    this.Enable(false);
                    pnlFirmList.Enable(true);
                }
            }
        }

        private void fillGrid()
        {
            // Clears old rows so that pressing Show again does not append a second copy.
            gridMain.Rows.Clear();

            //----Sundry Debtors List----
            objAms.BAL_ID = clsStaticMember.getBalIdByGlCode(clsBalStaticMember.SUNDRY_DEBTOR_AC);//Sundry Debtor
            DataTable dtAMS = objAms.getListDebtorCreditor();

            //----Balance BetWeen Date----
            objFat.BAL_ID = clsStaticMember.getBalIdByGlCode(clsBalStaticMember.SUNDRY_DEBTOR_AC);
            objFat.F_COMP = F_STTYPE;
            objFat.M_ID = clsStaticMember.M_ID;
            // Built as two single-quoted entry codes joined by a comma.
            objFat.ENTRY = "'" + clsFatStaticMember.CASH_SALE + "','" + clsFatStaticMember.CASH_PURCHASE + "'";
            objFat.F_DATE = dtStdt.Value.Date;
            objFat.F_ENDDT = dtEndDt.Value.Date;
            objFat.F_DATE = dtStdt.Value.Date;
            // Opening amounts for every account are fetched in one query and then looked up per
            // account through getOpeing.
            DataTable dtOpeing = objFat.getSundryDebtorsList_Opeing();

            //----Add Row----
            if (dtAMS.Rows.Count > 0)
            {
                DataRow thisRow;
                DataGridViewRow thisRowGrid;

                decimal TOTAL_DEBIT = 0;
                decimal TOTAL_CREDIT = 0;
                decimal OPEING = 0;
                decimal BALANCE = 0;

                for (int i = 0; i < dtAMS.Rows.Count; i++)
                {
                    thisRow = dtAMS.Rows[i];

                    //----Get DR CR Balance----
                    objFat.A_CODE = Convert.ToInt32(thisRow["ID"]);
                    // One query per account, keyed by the A_CODE just set on the shared objFat.
                    DataTable dtDRCR = objFat.getSundryDebtorsBalance_BetweenDate();
                    if (dtDRCR.Rows.Count > 0)
                    {
                        // A DBNull total counts as 0.
                        TOTAL_DEBIT = dtDRCR.Rows[0]["DB"] == DBNull.Value ? 0 : Convert.ToDecimal(dtDRCR.Rows[0]["DB"]);
                        TOTAL_CREDIT = dtDRCR.Rows[0]["CR"] == DBNull.Value ? 0 : Convert.ToDecimal(dtDRCR.Rows[0]["CR"]);
                    }
                    else
                    {
                        // Resets both totals so the previous account's values do not carry over.
                        TOTAL_CREDIT = TOTAL_DEBIT = 0;
                    }

                    //----Get Opeing----
                    OPEING = getOpeing(dtOpeing, Convert.ToInt32(thisRow["ID"]));

                    //-----Add Row-----
                    if (OPEING != 0 || TOTAL_DEBIT != 0 || TOTAL_CREDIT != 0)
                    {
                        // Only accounts with a non-zero opening, debit or credit get a row;
                        // all-zero accounts are skipped.
                        gridMain.Rows.Add();
                        thisRowGrid = gridMain.Rows[gridMain.Rows.Count - 1];
                        // The row count after the add gives serial numbers 1..n over the displayed
                        // rows, not over the account list.
                        thisRowGrid.Cells["sl"].Value = gridMain.Rows.Count;
                        thisRowGrid.Cells["particular"].Value = thisRow["ADR"];
                        thisRowGrid.Cells["op"].Value = OPEING.ToString("0.00");
                        thisRowGrid.Cells["cr"].Value = TOTAL_CREDIT.ToString("0.00");
                        // Debit is shown negated; a TOTAL_DEBIT of -50 appears as "50.00".
                        thisRowGrid.Cells["db"].Value = (-TOTAL_DEBIT).ToString("0.00");

                        //----Balance----
                        BALANCE = OPEING + TOTAL_DEBIT + TOTAL_CREDIT;
                        // Negative balances read DB and positive ones CR; for example opening
                        // -100, debit -50 and credit 30 give -120, shown as "120.00 DB".
                        if (BALANCE == 0)
                        {
                            thisRowGrid.Cells["bal"].Value = "0.00";
                        }
                        else if (BALANCE < 0)
                        {
                            thisRowGrid.Cells["bal"].Value = (-(BALANCE)).ToString("0.00") + " DB";
                        }
                        else
                        {
                            thisRowGrid.Cells["bal"].Value = BALANCE.ToString("0.00") + " CR";
                        }
                    }
                }

                // Totals come from the grid cells, so they cover only the rows that were
                // displayed.
                showTotal();
                gridMain.PerformLayout();
                gridMain.Focus();
            }
            else
            {
                // Shown only when the account list itself is empty; if accounts exist but all are
                // zero, the grid stays empty and the labels show zero totals without a message.
                MessageBox.Show("No Record Found...");
            }
        }

        private decimal getOpeing(DataTable dt, int AMS_ID)
        {
            try
            {
                // First throws when no row matches, and the empty catch turns that, or any
                // field-type mismatch, into 0.
                return (from r in dt.AsEnumerable()
                        where r.Field<int>("ID") == AMS_ID
                        select r.Field<decimal>("AMOUNT")).First();
            }
            catch { }
            return 0;
        }

        private void showTotal()
        {
            //------Debit Credit-----
            decimal TOTAL_DEBIT = clsGridCalculation.ColumnValue(gridMain, "db");
            decimal TOTAL_CREDIT = clsGridCalculation.ColumnValue(gridMain, "cr");
            // The db column already holds negated debits, so this total is positive in the example
            // above.
            lblDebit.Text = TOTAL_DEBIT.ToString("0.00");
            lblCredit.Text = TOTAL_CREDIT.ToString("0.00");

            //-----Opeing----
            decimal OPEING = clsGridCalculation.ColumnValue(gridMain, "op");
            // Uses the same sign rule as the row balance: negative is DB, positive is CR.
            if (OPEING == 0)
            {
                lblOpeing.Text = "0.00";
            }
            else if (OPEING < 0)
            {
                lblOpeing.Text = (-(OPEING)).ToString("0.00") + " DB";
            }
            else
            {
                lblOpeing.Text = OPEING.ToString("0.00") + " CR";
            }

            //----Closing-----
            decimal thisCr_Db_Balance = TOTAL_DEBIT - TOTAL_CREDIT;
            // Matches the row balances: with op -100, db 50 and cr 30, the difference is 20, TOTAL
            // is -120 and the label shows "120.00 DB".
            decimal TOTAL = OPEING - thisCr_Db_Balance;
            if (TOTAL == 0)
            {
                lblClosing.Text = "0.00";
            }
            else if (TOTAL < 0)
            {
                lblClosing.Text = (-(TOTAL)).ToString("0.00") + " DB";
            }
            else
            {
                lblClosing.Text = TOTAL.ToString("0.00") + " CR";
            }
        }

        private void fmSundryDebitorList_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview sends Esc here first; it closes the export overlay, or else the
            // paper-size overlay, one per key press.
            if (e.KeyCode == Keys.Escape)
            {
                if (pnlExport.Visible)
                {
                    pnlExport.Hide();
                    return;
                }
                else if (pnlPaperSize.Visible)
                {
                    pnlPaperSize.Hide();
                }
            }
        }
        #endregion

        private void fmSundryDebitorList_Shown(object sender, EventArgs e)
        {
            // Starts input on the From date once the form is visible.
            dtStdt.Focus();
        }

        private void gridMain_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Esc in the grid sends focus back to the From date and clears the selection.
                dtStdt.Focus();
                gridMain.ClearSelection();
            }
        }

        private void dtEndDt_KeyDown(object sender, KeyEventArgs e)
        {
            // Esc moves back from the To date to the From date.
            if (e.KeyCode == Keys.Escape) { dtStdt.Focus(); }
        }

        private void dtStdt_KeyDown(object sender, KeyEventArgs e)
        {
            // Esc on the From date closes the form, so repeated Esc presses walk from the grid to
            // the From date and then out of the form.
            if (e.KeyCode == Keys.Escape) { this.Close(); }
        }
    }
}
