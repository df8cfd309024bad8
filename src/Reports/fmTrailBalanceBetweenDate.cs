/*
 * Builds a trial balance for a date range into a grid, sums its debit and credit columns into the
 * footer labels, and sends the grid's rows to a printer or a PDF file. The constructor adds the
 * header, firm picker, paper-size and export panels in code and wires their buttons. When more
 * than one firm exists, Load disables the form until a firm is picked. Show runs fillGrid and then
 * showTotal. Print and PDF both go through setDataToPrintClass, which copies whatever the grid and
 * labels hold at that moment, so output taken before Show has no rows and totals of "0.00".
 */
using System;
using System.Data;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.GridClass;
using GstBilling.Printing.Reports;

namespace GstBilling.Reports
{
    /// <summary>
    /// Trial balance of the entries between two dates: one line a ledger, the sundry debtors and
    /// creditors as one line each, then the cash, a negative balance on the debit side and a
    /// positive one on the credit side.
    /// </summary>
    public partial class fmTrailBalanceBetweenDate : Form
    {
        /// <summary>
        /// One print object serves both printing and PDF export; setDataToPrintClass overwrites all
        /// of its report fields on each use.
        /// </summary>
        internal clsTrialBalancePrint objPrint = new clsTrialBalancePrint();
        clsTrialBalanceAsOnDateExt objExt = new clsTrialBalanceAsOnDateExt();
        /// <summary>
        /// Passed to the query as F_COMP; it stays null when firm id 0 is chosen.
        /// </summary>
        private char? F_STTYPE;
        int BNAME_ID = 0;

        public fmTrailBalanceBetweenDate()
        {
            InitializeComponent();

            pnlTitle = new UserCustomControl.ucFormHeaderPanel();
            this.Controls.Add(pnlTitle);
            pnlTitle.LblTitle.Text = "Trial Balance Between Date";

            // With several firms, the firm is set later in pnlFirmList_onItemSelect; with only
            // one, its id and type are read here at once.
            if (clsStaticMember.dtFirmMain.Rows.Count > 1)
            {
                pnlFirmList = new UserCustomControl.ucFirmSelectSingle();
                pnlFirmList.IsMultiFirm = true;
                // Centres the picker on the form, e.g. a 400-wide panel on a 1016-wide form gets x
                // = (1016 - 400) / 2 = 308.
                pnlFirmList.Location = new System.Drawing.Point((this.Width - pnlFirmList.Width) / 2, (this.Height - pnlFirmList.Height) / 2);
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

            pnlPaperSize = new UcCommon.ucPaperSize();
            pnlPaperSize.Location = new System.Drawing.Point((this.Width - pnlPaperSize.Width) / 2, (this.Height - pnlPaperSize.Height) / 2);
            this.Controls.Add(pnlPaperSize);
            pnlPaperSize.Hide();
            // Each paper button hides the panel and prints at its own size: 6, 8 or 12.
            pnlPaperSize.Btn6Inch.Click += new EventHandler(Btn6Inch_Click);
            pnlPaperSize.Btn8Inch.Click += new EventHandler(Btn8Inch_Click);
            pnlPaperSize.Btn12Inch.Click += new EventHandler(Btn12Inch_Click);

            pnlExport = new UcCommon.ucExport();
            pnlExport.IsNotExcel = true;
            pnlExport.Location = new System.Drawing.Point((this.Width - pnlExport.Width) / 2, (this.Height - pnlExport.Height) / 2);
            this.Controls.Add(pnlExport);
            pnlExport.Hide();
            pnlExport.BtnPdf.Click += new EventHandler(BtnPdf_Click);

            pnlReportBtn.BtnShow.Click += new EventHandler(BtnShow_Click);
            pnlReportBtn.BtnClose.Click += new EventHandler(BtnClose_Click);
            pnlReportBtn.BtnPrint.Click += new EventHandler(BtnPrint_Click);
            pnlReportBtn.BtnExport.Click += new EventHandler(BtnExport_Click);
        }

        private void BtnExport_Click(object sender, EventArgs e)
        {
            pnlExport.Show();
            pnlExport.BringToFront();
            pnlExport.BtnPdf.Focus();
        }

        private void BtnPdf_Click(object sender, EventArgs e)
        {
            SaveFileDialog objSave = new SaveFileDialog();
            objSave.Filter = clsFileFilter.PdfFile;
            if (objSave.ShowDialog() == DialogResult.OK)
            {
                // The PDF is always built at paper size 12, and only after a file name is
                // confirmed.
                setDataToPrintClass(12);
                clsSaveFiles.savePdf(objPrint.genratePrn(), objSave.FileName);
                pnlExport.Hide();
                dtStdt.Focus();
            }
        }

        private void BtnPrint_Click(object sender, EventArgs e)
        {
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

        internal void setDataToPrintClass(int paperSize)
        {
            objPrint.BNAME_ID = BNAME_ID;
            objPrint.PAPER_SIZE = paperSize;
            objPrint.TOTAL_DEBIT = lblDebit.Text;
            objPrint.TOTAL_CREDIT = lblCredit.Text;
            // Both dates use the dd/MM/yyyy form, e.g. "Trial Balance From 01/04/2023 To
            // 31/03/2024".
            objPrint.RPT_NARR = "Trial Balance From " + dtStdt.Value.ToString("dd/MM/yyyy") + " To " + dtEndDt.Value.ToString("dd/MM/yyyy");
            objPrint.dtData = clsDataTableWork.GetDataTableFromGrid(gridMain);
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
            pnlTitle.LblTitle.Text = pnlTitle.LblTitle.Text + " (" + pnlFirmList.FIRM_NAME + ")";
            F_STTYPE = pnlFirmList.F_STTYPE;
            BNAME_ID = pnlFirmList.BNAME_ID;
            // Firm id 0 clears the firm type, so the query gets a null F_COMP.
            if (BNAME_ID == 0)
            {
                F_STTYPE = null;
            }
            // Undoes the disabling done in Load.
            this.Enable(true);
            dtStdt.Focus();
        }

        private void fmTrailBalanceBetweenDate_Load(object sender, EventArgs e)
        {
            clsDebitCreditList.gridColumn(gridMain);
            // The form stays disabled, except for the picker, until a firm is selected.
            if (pnlFirmList != null && pnlFirmList.Visible)
            {
                this.Enable(false);
                pnlFirmList.Enable(true);
            }
        }

        internal void fillGrid()
        {
            // Clearing first keeps repeated Show clicks from appending a second set of rows.
            gridMain.Rows.Clear();
            objExt.M_ID = clsStaticMember.M_ID;
            objExt.F_COMP = F_STTYPE;
            objExt.F_DATE = dtStdt.Value.Date;
            objExt.F_ENDDT = dtEndDt.Value.Date;
            objExt.A_CODE = 0;

            // The two group rows come first; the detail query then takes both group codes as one
            // comma-separated string.
            clsDebitCreditList.addRow(gridMain, "Sundry Debtors", objExt.getPeriodTrialBalance_Amt(clsBalStaticMember.SUNDRY_DEBTOR_AC));
            clsDebitCreditList.addRow(gridMain, "Sundry Creditors", objExt.getPeriodTrialBalance_Amt(clsBalStaticMember.SUNDRY_CREADITORS));
            DataTable dt = objExt.getPeriodTrialBalance(clsBalStaticMember.SUNDRY_DEBTOR_AC + "," + clsBalStaticMember.SUNDRY_CREADITORS);
            foreach (DataRow dr in dt.Rows)
            {
                // A null AMOUNT is added as 0, so every returned row still gets a line.
                clsDebitCreditList.addRow(gridMain, dr["ADR"].ToString(), dr["AMOUNT"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["AMOUNT"]));
            }
            // The cash that moved in the period: the cash in hand at its end less that before it.
            objExt.F_DATE = dtStdt.Value.Date.AddDays(-1);
            // F_DATE is moved to the day before the start, e.g. a 01/04 start reads the cash as at
            // 31/03.
            decimal cashBefore = objExt.getTotalAmountCashBookWork();
            // F_DATE is set back to the end date before the second read; fillGrid sets it again
            // from the start date on its next run.
            objExt.F_DATE = dtEndDt.Value.Date;
            // The amount is the earlier cash less the later cash, e.g. 5000 before and 8000 at the
            // end gives -3000.
            clsDebitCreditList.addRow(gridMain, "Cash In Hand", cashBefore - objExt.getTotalAmountCashBookWork());
            showTotal();
        }

        void showTotal()
        {
            // Sums the "db" and "cr" columns and formats them to two places, e.g. 1234.5 shows as
            // "1234.50".
            lblDebit.Text = clsGridCalculation.ColumnValue(gridMain, "db").ToString("0.00");
            lblCredit.Text = clsGridCalculation.ColumnValue(gridMain, "cr").ToString("0.00");
        }

        private void fmTrailBalanceBetweenDate_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets the form see Escape first. Escape hides the export panel, then the
            // paper-size panel, and only closes the form when neither is showing.
            if (e.KeyCode == Keys.Escape)
            {
                if (pnlExport.Visible)
                {
                    pnlExport.Hide();
                    return;
                }
                if (pnlPaperSize.Visible)
                {
                    pnlPaperSize.Hide();
                    return;
                }
                Close();
            }
        }

        private void fmTrailBalanceBetweenDate_Shown(object sender, EventArgs e)
        {
            // Focus is set on Shown because the date control can only take focus once the form is
            // visible.
            dtStdt.Focus();
        }
    }
}
