/*
 * Shows the balance of each party account as on a chosen date, filtered to debtors, creditors or
 * both, and prints it or saves it as PDF. The constructor adds the header, the firm picker (only
 * when dtFirmMain has more than one row) and the hidden paper-size and export panels, and wires
 * the buttons. Show runs fillGrid, which queries objFat with the firm, date and the two ledger
 * group ids, adds a grid row for each nonzero amount that passes the type filter, and sums the
 * totals that showTotal puts in the labels. Print and PDF copy the grid and label text into
 * objPrint through setDataToPrintClass, so they carry the rows from the last Show, while the
 * heading uses the type and date selected at print time.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.GridClass;

namespace GstBilling.Reports
{
    public partial class fmSundryDebitorCreditorList : Form
    {
        /// <summary>
        /// One print object is reused; setDataToPrintClass overwrites its fields before each print
        /// or PDF.
        /// </summary>
        Printing.Reports.clsSundryDebitorCreditorListPrint objPrint = new Printing.Reports.clsSundryDebitorCreditorListPrint();
        /// <summary>
        /// Passed to objFat.F_COMP as the firm type; set to null when the picker returns firm id 0.
        /// </summary>
        private char? F_STTYPE;
        DbClass.FAT objFat = new DbClass.FAT();
        /// <summary>
        /// Stays 0 until a firm is picked or the single-firm lookup runs.
        /// </summary>
        int BNAME_ID = 0;
        public fmSundryDebitorCreditorList()
        {
            InitializeComponent();

            pnlTitle = new UserCustomControl.ucFormHeaderPanel();
            this.Controls.Add(pnlTitle);
            pnlTitle.LblTitle.Text = "Sundry Debtor/Creditor List";

            // With several firms the picker is shown centred, and Load disables the rest of the
            // form until onItemSelect fires; with one firm the id and type are read directly.
            if (clsStaticMember.dtFirmMain.Rows.Count > 1)
            {
                pnlFirmList = new UserCustomControl.ucFirmSelectSingle();
                pnlFirmList.IsMultiFirm = true;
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

            // The paper-size and export panels start hidden and centred; Print and Export show
            // them, and Escape or a choice hides them.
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

            pnlExport.BtnExcel.Click += new EventHandler(BtnExcel_Click);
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
            pnlExport.BtnExcel.Focus();
        }

        private void BtnPdf_Click(object sender, EventArgs e)
        {
            SaveFileDialog objSave = new SaveFileDialog();
            objSave.Filter = clsFileFilter.PdfFile;
            if (objSave.ShowDialog() == DialogResult.OK)
            {
                // PDF output always uses paper size 12, the same layout as the 12-inch print.
                setDataToPrintClass(12);
                // If the dialog is cancelled, the export panel stays open.
                clsSaveFiles.savePdf(objPrint.genratePrn(), objSave.FileName);
                pnlExport.Hide();
                cmbType.Focus();
            }
        }

        private void BtnExcel_Click(object sender, EventArgs e)
        {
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

        private void printBill(int paperSize)
        {
            setDataToPrintClass(paperSize);
            objPrint.printToPrinter();
        }

        private void setDataToPrintClass(int paperSize)
        {
            objPrint.BNAME_ID = BNAME_ID;
            objPrint.PAPER_SIZE = paperSize;
            // Totals are taken as label text, so they are the last fillGrid sums in "0.00" form,
            // or "0.00" before any Show.
            objPrint.TOTAL_DEBIT = lblDebit.Text;
            objPrint.TOTAL_CREDIT = lblCredit.Text;
            // Index 0 gives the debtor heading, 1 the creditor heading, and any other index, such
            // as the third item "All", the combined one.
            if (cmbType.SelectedIndex==0)
            {
                objPrint.RPT_NARR = "List of  Sundry Debtors As On " + dtDate.Value.ToString("dd/MM/yyyy");
            }
            else if (cmbType.SelectedIndex == 1)
            {
                objPrint.RPT_NARR = "List of  Sundry Creditors As On " + dtDate.Value.ToString("dd/MM/yyyy");
            }
            else
            {
                objPrint.RPT_NARR = "List of  Sundry Debtors/Creditors As On " + dtDate.Value.ToString("dd/MM/yyyy");
            }
            // Rows are read back from the grid as displayed, including the serial and the
            // "CR"/"DB" balance text.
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
            // Firm id 0 clears the firm type so the query gets null for F_COMP.
            if (BNAME_ID == 0)
            {
                F_STTYPE = null;
            }
            // Re-enables the form that Load disabled while the picker was open.
            this.Enable(true);
            cmbType.Focus();
        }

        void gridColumn()
        {
            gridMain.Columns.Add("sl", "SL.");
            gridMain.Columns.Add("particular", "Particular");
            gridMain.Columns.Add("bal", "Balance");
            clsGridDesign.GridDesignReportWithoudBorder_LowFont(gridMain, true);
            gridMain.Columns[("sl")].Width = 50;
            gridMain.Columns[("particular")].Width = 750;
            // The widths total 970, which fits inside the 1002-wide grid.
            gridMain.Columns[("bal")].Width = 170;
            gridMain.Columns[("sl")].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns[("bal")].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.ReadOnly = true;
            gridMain.AllowUserToAddRows = false;
            gridMain.AllowUserToDeleteRows = false;
        }

        private void fmSundryDebitorList_Load(object sender, EventArgs e)
        {
            // The list opens on the debtor list by default.
            cmbType.SelectedIndex = 0;
            gridColumn();
            if (pnlFirmList != null && pnlFirmList.Visible)
            {
                this.Enable(false);
                pnlFirmList.Enable(true);
            }
        }

        void fillGrid()
        {
            // Only rows are cleared; the columns added in gridColumn stay.
            gridMain.Rows.Clear();
            DataTable dt = null;
            objFat.F_COMP = F_STTYPE;
            objFat.M_ID = clsStaticMember.M_ID;
            // BAL_ID is the debtor group and BAL_ID_2 the creditor group; both go to the same
            // query.
            objFat.BAL_ID = clsStaticMember.getBalIdByGlCode(clsBalStaticMember.SUNDRY_DEBTOR_AC);

            // ENTRY is built as a quoted, comma-separated pair of entry codes, e.g. 'A','B' for
            // codes A and B.
            objFat.ENTRY = "'" + clsFatStaticMember.CASH_SALE + "','" + clsFatStaticMember.CASH_PURCHASE + "'";

            objFat.BAL_ID_2 = clsStaticMember.getBalIdByGlCode(clsBalStaticMember.SUNDRY_CREADITORS);

            // Only the date part is sent; any time part of the picker value is dropped.
            objFat.F_DATE = dtDate.Value.Date;
            dt = objFat.getSundryDebtorsCreditorList_AsOnDate();
            // Totals restart on every fill, so they match only the rows shown in this run.
            totCr = totDb = 0;
            if (dt.Rows.Count > 0)
            {
                DataRow dr;
                DataGridViewRow dgvROW;
                decimal AMOUNT = 0;
                int BAL_ID = 0;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dr = dt.Rows[i];
                    AMOUNT = Convert.ToDecimal(dr["AMOUNT"]);
                    // Zero balances are skipped entirely, so they neither show nor affect totals
                    // or serial numbers.
                    if (AMOUNT != 0)
                    {
                        int type = cmbType.SelectedIndex;
                        // Negative amounts are debits and positive ones credits: type 0 keeps
                        // negatives, type 1 positives, any other type keeps both. E.g. AMOUNT -250
                        // under type 0 shows "250.00 DB" and adds 250 to totDb; under type 1 it is
                        // skipped.
                        if (type == 0 && AMOUNT < 0 || type == 1 && AMOUNT > 0 || type != 0 && type != 1)
                        {
                            gridMain.Rows.Add();
                            dgvROW = gridMain.Rows[gridMain.Rows.Count - 1];
                            // The row count right after the add gives a 1-based serial over the
                            // rows kept.
                            dgvROW.Cells["sl"].Value = gridMain.Rows.Count;
                            dgvROW.Cells["particular"].Value = dr["ADR"];
                            BAL_ID = Convert.ToInt32(dr["BAL_ID"]);
                            if (AMOUNT > 0)
                            {
                                totCr += AMOUNT;
                                dgvROW.Cells["bal"].Value = AMOUNT.ToString("0.00") + " CR";
                                // A credit balance on an account in the debtor group is shaded
                                // pink, marking it as the opposite side of its group.
                                if (clsStaticMember.getBalIdByGlCode(clsBalStaticMember.SUNDRY_DEBTOR_AC) == BAL_ID)
                                {
                                    dgvROW.DefaultCellStyle.BackColor = System.Drawing.Color.LightPink;
                                }
                            }
                            else
                            {
                                totDb += -AMOUNT;
                                dgvROW.Cells["bal"].Value = (-AMOUNT).ToString("0.00") + " DB";
                                // Likewise a debit balance on an account in the creditor group is
                                // shaded green.
                                if (clsStaticMember.getBalIdByGlCode(clsBalStaticMember.SUNDRY_CREADITORS) == BAL_ID)
                                {
                                    dgvROW.DefaultCellStyle.BackColor = System.Drawing.Color.LightGreen;
                                }
                            }
                        }
                    }
                }

                // The totals labels are refreshed on both paths, so an empty result shows 0.00 for
                // both.
                showTotal();
            }
            else
            {
                showTotal();
                this.ShowMessage("No Record Found...");
            }
        }

        /// <summary>
        /// Running sums of credit and debit balances, kept positive; fillGrid resets them before
        /// each run.
        /// </summary>
        decimal totDb = 0, totCr = 0;
        void showTotal()
        {
            lblDebit.Text = totDb.ToString("0.00");
            lblCredit.Text = totCr.ToString("0.00"); ;
        }

        private void fmSundryDebitorList_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes the topmost layer first: the export panel, then the paper-size panel,
            // then the form; KeyPreview lets the form see the key before the focused control.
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

        private void fmSundryDebitorList_Shown(object sender, EventArgs e)
        {
            // Puts focus on the type selector once the form is visible.
            cmbType.Focus();
        }

        private void cmbType_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
    }
}
