/*
 * Shows the sundry debtor balances for one firm with their debit and credit totals, and hands the
 * same figures to a print class for printing or saving as PDF. The firm comes from the single
 * company in the constructor, or from a picker panel that keeps the form disabled until the user
 * selects one. Show queries the debtor group into the grid and refreshes the totals. Printing at a
 * chosen paper size, or exporting, copies the grid rows and the total label texts into objPrint,
 * so the output is exactly what the last Show displayed.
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
    /// The balances of the sundry debtors as on a date, or at the opening of the year: a negative
    /// balance on the debit side, a positive one on the credit side.
    /// </summary>
    public partial class fmSundryDebitorList : Form
    {
        /// <summary>
        /// One print object serves every print and export; setDataToPrintClass resets all its
        /// inputs first.
        /// </summary>
        internal clsSundryDebitorListPrint objPrint = new clsSundryDebitorListPrint();
        DbClass.FAT objFat = new DbClass.FAT();
        /// <summary>
        /// Firm type passed to the grid query; null whenever the picker reports firm id 0.
        /// </summary>
        private char? F_STTYPE;
        /// <summary>
        /// Zero until a firm is known, either from the single company or from the picker.
        /// </summary>
        int BNAME_ID = 0;

        public fmSundryDebitorList()
        {
            InitializeComponent();

            pnlTitle = new UserCustomControl.ucFormHeaderPanel();
            this.Controls.Add(pnlTitle);
            pnlTitle.LblTitle.Text = "Sundry Debtors List";

            // More than one firm row means a choice is needed, so the firm fields are filled only
            // when the picker's onItemSelect fires.
            if (clsStaticMember.dtFirmMain.Rows.Count > 1)
            {
                pnlFirmList = new UserCustomControl.ucFirmSelectSingle();
                pnlFirmList.IsMultiFirm = true;
                // Centred using the form's size just after InitializeComponent, the same as the
                // paper-size and export panels below.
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
            // Cancelling the dialog writes nothing and leaves the export panel showing.
            if (objSave.ShowDialog() == DialogResult.OK)
            {
                // The PDF is always built for the 12 paper size.
                setDataToPrintClass(12);
                clsSaveFiles.savePdf(objPrint.genratePrn(), objSave.FileName);
                pnlExport.Hide();
                cmbType.Focus();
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
            cmbType.Focus();
        }

        private void Btn8Inch_Click(object sender, EventArgs e)
        {
            pnlPaperSize.Hide();
            printBill(8);
            cmbType.Focus();
        }

        private void Btn6Inch_Click(object sender, EventArgs e)
        {
            pnlPaperSize.Hide();
            printBill(6);
            cmbType.Focus();
        }

        /// <summary>
        /// Called by the 6, 8 and 12 buttons with their own size.
        /// </summary>
        private void printBill(int paperSize)
        {
            setDataToPrintClass(paperSize);
            objPrint.printToPrinter();
        }

        internal void setDataToPrintClass(int paperSize)
        {
            objPrint.BNAME_ID = BNAME_ID;
            objPrint.PAPER_SIZE = paperSize;
            // Totals come from the label texts written by showTotal and rows from the grid, so the
            // output matches the last Show.
            objPrint.TOTAL_DEBIT = lblDebit.Text;
            objPrint.TOTAL_CREDIT = lblCredit.Text;
            if (cmbType.SelectedIndex == 0)
            {
                // Only the as-on-date list, index 0, includes the date in its heading, as
                // day/month/year.
                objPrint.RPT_NARR = "List of Sundry Debtors As On " + dtDate.Value.ToString("dd/MM/yyyy");
            }
            else
            {
                objPrint.RPT_NARR = "Opening Sundry Debtors List";
            }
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
            // Adds the selected firm's name in brackets to the header title.
            pnlTitle.LblTitle.Text = pnlTitle.LblTitle.Text + " (" + pnlFirmList.FIRM_NAME + ")";
            F_STTYPE = pnlFirmList.F_STTYPE;
            BNAME_ID = pnlFirmList.BNAME_ID;
            // A firm id of 0 nulls the firm type regardless of the picker's value.
            if (BNAME_ID == 0)
            {
                F_STTYPE = null;
            }
            // Undoes the disabling done in Load while the picker was showing.
            this.Enable(true);
            cmbType.Focus();
        }

        private void fmSundryDebitorList_Load(object sender, EventArgs e)
        {
            // Assigned before subscribing, so the visibility handler does not fire for this first
            // value.
            cmbType.SelectedIndex = 0;
            cmbType.SelectedIndexChanged += new EventHandler(cmbType_SelectedIndexChanged);
            clsDebitCreditList.gridColumn(gridMain);
            // No picker exists for a single firm; otherwise the form stays disabled, apart from
            // the picker, until a firm is chosen.
            if (pnlFirmList != null && pnlFirmList.Visible)
            {
                this.Enable(false);
                pnlFirmList.Enable(true);
            }
        }

        internal void fillGrid()
        {
            // Index 0 requests the list as on the date, without its time part; the other index
            // requests the opening list, and the date is still passed though hidden.
            clsDebitCreditList.fillGrid(gridMain, objFat, clsBalStaticMember.SUNDRY_DEBTOR_AC, F_STTYPE, cmbType.SelectedIndex == 0, dtDate.Value.Date);
            if (gridMain.Rows.Count == 0)
            {
                this.ShowMessage("No Record Found...");
            }
            // Always refreshed, even on an empty result, so the totals describe the current grid
            // and not a previous run.
            showTotal();
        }

        void showTotal()
        {
            // Column sums of db and cr with two decimals, e.g. 250 shows as 250.00.
            lblDebit.Text = clsGridCalculation.ColumnValue(gridMain, "db").ToString("0.00");
            lblCredit.Text = clsGridCalculation.ColumnValue(gridMain, "cr").ToString("0.00");
        }

        private void fmSundryDebitorList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Escape shuts the export panel, else the paper-size panel, one per press; only
                // with neither open does it close the form, even if the firm picker is still up.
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

        private void cmbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The opening list is as at the start of the year, so it needs no date.
            dtDate.Visible = lblDate.Visible = cmbType.SelectedIndex == 0;
        }

        private void fmSundryDebitorList_Shown(object sender, EventArgs e)
        {
            cmbType.Focus();
        }
    }
}
