/*
 * Shows one party's ledger entries between two dates in a grid, with debit, credit and balance
 * totals, and can print or export that view. Typing a party name fills a pop-up party list.
 * Picking a party loads it into objAms and runs the same checks as the Show button, and fillGrid
 * then queries through objFat. Print, PDF and Excel rebuild their data from the grid's current
 * rows and the total labels, so they reflect the last Show, not the current inputs. objFat's query
 * fields are reassigned between calls, so the order inside fillGrid matters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GstBilling.EntryStaticMember;
using GstBilling.Printing.Reports;
using GstBilling.CSV.Reports;
using GstBilling.AppClass;
using GstBilling.GridClass;
using GstBilling.DbClass;

namespace GstBilling.List
{
    public partial class fmListLadgerBookDetails : Form
    {
        /// <summary>
        /// Overlay panels created in code rather than in the designer; each starts hidden and is
        /// shown on demand.
        /// </summary>
        UserCustomControl.ucFormHeaderPanel ucHeader;
        UserCustomControl.ucPartyListSimple pnlPartyList;
        UcCommon.ucPaperSize pnlPaperSize;
        UcCommon.ucExport pnlExport;

        /// <summary>
        /// objAms is the party last picked from the list (ID 0 means none); objFat is reused for
        /// every ledger query.
        /// </summary>
        AMS objAms = new AMS();
        FTA objFat = new FTA();

        public fmListLadgerBookDetails()
        {
            InitializeComponent();

            ucHeader = new UserCustomControl.ucFormHeaderPanel();
            this.Controls.Add(ucHeader);
            ucHeader.LblTitle.Text = "Ledger Book Details";

            pnlPartyList = new UserCustomControl.ucPartyListSimple();
            // Centres the overlay using the form size, which InitializeComponent has already set
            // to the 1016x640 client area.
            pnlPartyList.Location = new Point((this.Width - pnlPartyList.Width) / 2, (this.Height - pnlPartyList.Height) / 2);
            this.Controls.Add(pnlPartyList);
            pnlPartyList.ctr = txtPartyName;
            pnlPartyList.Hide();
            pnlPartyList.onItemSelect += new EventHandler(pnlPartyList_onItemSelect);

            pnlPaperSize = new UcCommon.ucPaperSize();
            pnlPaperSize.Location = new Point((this.Width - pnlPaperSize.Width) / 2, (this.Height - pnlPaperSize.Height) / 2);
            this.Controls.Add(pnlPaperSize);
            pnlPaperSize.Hide();
            pnlPaperSize.Btn6Inch.Click += Btn6Inch_Click;
            pnlPaperSize.Btn8Inch.Click += Btn8Inch_Click;
            pnlPaperSize.Btn12Inch.Click += Btn12Inch_Click;

            pnlExport = new UcCommon.ucExport();
            pnlExport.Location = new Point((this.Width - pnlExport.Width) / 2, (this.Height - pnlExport.Height) / 2);
            this.Controls.Add(pnlExport);
            pnlExport.Hide();
            pnlExport.BtnExcel.Click += BtnExcel_Click;
            pnlExport.BtnPdf.Click += BtnPdf_Click;

            // The Show, Close, Print and Export buttons live inside the ucReportButton control, so
            // their handlers are attached here.
            pnlReportBtn.BtnShow.Click += BtnShow_Click;
            pnlReportBtn.BtnClose.Click += BtnClose_Click;
            pnlReportBtn.BtnPrint.Click += BtnPrint_Click;
            pnlReportBtn.BtnExport.Click += BtnExport_Click;
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void BtnShow_Click(object sender, EventArgs e)
        {
            // Equal dates pass; only a start date later than the end date is refused.
            if (dtStdt.Value.Date > dtEndDt.Value.Date)
            {
                MessageBox.Show("Wrong Starting Date Selected. Starting Date Should Be Less Than Last Date.", "Wrong Entry", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            if (string.IsNullOrEmpty(txtPartyName.Text))
            {
                txtPartyName.Focus();
                return;
            }

            // The box text must still equal "name,address" of the picked party; typing anything
            // after a pick sends focus back instead of loading.
            if (objAms.ID == 0 || txtPartyName.Text != objAms.A_NAME + "," + objAms.A_ADR)
            {
                txtPartyName.Focus();
                return;
            }

            fillGrid();
        }

        private void BtnExport_Click(object sender, EventArgs e)
        {
            pnlExport.Show();
            pnlExport.BringToFront();
            pnlExport.BtnExcel.Focus();
        }

        private void BtnPdf_Click(object sender, EventArgs e)
        {
            SaveFileDialog sf = new SaveFileDialog();
            sf.Filter = "PDF File (.PDF)|*.PDF";

            if (sf.ShowDialog() == DialogResult.OK)
            {
                clsLedgerBookDetailPrint objPrint = new clsLedgerBookDetailPrint();

                objPrint.STDT = dtStdt.Value;
                objPrint.ENDDT = dtEndDt.Value;
                // PDF output always uses the 12-inch layout, whatever size was last chosen for
                // printing.
                objPrint.PAPER_SIZE = 12;
                objPrint.PARTY_NAME = txtPartyName.Text;
                objPrint.TOTAL_DEBIT = lblDebit.Text;
                objPrint.TOTAL_CREDIT = lblCredit.Text;
                objPrint.BALANCE = lblBalance.Text;
                // Rows come from the grid, not a fresh query, so exporting before Show writes
                // whatever the grid currently holds.
                objPrint.dtData = clsDataTableWork.GetDataTableFromGrid(gridMain);

                AppClass.clsSaveFiles.savePdf(objPrint.genratePrn(), sf.FileName);

                pnlExport.Hide();
                dtStdt.Focus();
            }
        }

        /// <summary>
        /// Same flow as the PDF export but without a paper size; the Excel file is built from
        /// genrateCsv's output.
        /// </summary>
        private void BtnExcel_Click(object sender, EventArgs e)
        {
            SaveFileDialog sf = new SaveFileDialog();
            sf.Filter = "Excel File (.xlsx)|*.xlsx";

            if (sf.ShowDialog() == DialogResult.OK)
            {
                clsLadgerBookDetailCsv objCsv = new clsLadgerBookDetailCsv();

                objCsv.STDT = dtStdt.Value;
                objCsv.ENDDT = dtEndDt.Value;
                objCsv.PARTY_NAME = txtPartyName.Text;
                objCsv.TOTAL_DEBIT = lblDebit.Text;
                objCsv.TOTAL_CREDIT = lblCredit.Text;
                objCsv.BALANCE = lblBalance.Text;
                objCsv.dtData = clsDataTableWork.GetDataTableFromGrid(gridMain);

                AppClass.clsSaveFiles.saveExcel(objCsv.genrateCsv(), sf.FileName);

                pnlExport.Hide();
                dtStdt.Focus();
            }
        }

        /// <summary>
        /// Only opens the size chooser; printing happens in the 6, 8 or 12 inch click handlers.
        /// </summary>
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

        /// <summary>
        /// Fills the report object the same way as the PDF export, but with the chosen paper size,
        /// and sends it to the printer.
        /// </summary>
        private void printBill(int paperSize)
        {
            clsLedgerBookDetailPrint objPrint = new clsLedgerBookDetailPrint();

            objPrint.STDT = dtStdt.Value;
            objPrint.ENDDT = dtEndDt.Value;
            objPrint.PAPER_SIZE = paperSize;
            objPrint.PARTY_NAME = txtPartyName.Text;
            objPrint.TOTAL_DEBIT = lblDebit.Text;
            objPrint.TOTAL_CREDIT = lblCredit.Text;
            objPrint.BALANCE = lblBalance.Text;
            objPrint.dtData = clsDataTableWork.GetDataTableFromGrid(gridMain);

            objPrint.printToPrinter();
        }

        private void pnlPartyList_onItemSelect(object sender, EventArgs e)
        {
            objAms.ID = pnlPartyList.objAms.ID;
            objAms.GetAMSDetailByID();
            // Writes the text in the exact form BtnShow_Click compares against, so the following
            // Show call passes its party check.
            txtPartyName.Text = objAms.A_NAME + "," + objAms.A_ADR;
            BtnShow_Click(sender, e);
        }

        /// <summary>
        /// Runs once from Load; fillGrid only clears rows, so these columns and widths persist
        /// across every Show.
        /// </summary>
        private void gridColumn()
        {
            gridMain.Columns.Add("date", "Date");
            gridMain.Columns.Add("particular", "Particular");
            gridMain.Columns.Add("db", "Debit");
            gridMain.Columns.Add("cr", "Credit");
            gridMain.Columns.Add("ams_id", "amsId");
            gridMain.Columns.Add("bal", "Balance");

            clsGridDesign.GridDesignReportWithoudBorder(gridMain, true);

            gridMain.Columns["date"].Width = 120;
            gridMain.Columns["particular"].Width = 450;
            gridMain.Columns["db"].Width = 130;
            gridMain.Columns["cr"].Width = 130;
            gridMain.Columns["bal"].Width = 150;

            gridMain.Columns["ams_id"].Visible = false;

            gridMain.Columns["db"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["cr"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["bal"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            gridMain.ReadOnly = true;
        }

        private void fmLadgerBookDetails_Load(object sender, EventArgs e)
        {
            // The start date defaults to clsStaticMember.STDT, which fillGrid also uses as the
            // base for the opening balance.
            dtStdt.Value = clsStaticMember.STDT;
            gridColumn();

            dtStdt.Focus();
        }

        private void txtPartyName_TextChanged(object sender, EventArgs e)
        {
            // Whitespace-only text hides the list instead of searching.
            if (txtPartyName.Text.Trim() != "")
                pnlPartyList.fillList(txtPartyName.Text, PARTY_TYPE.ALL_PARTY);
            else
                pnlPartyList.Hide();
        }

        private void txtPartyName_KeyDown(object sender, KeyEventArgs e)
        {
            // Down arrow moves focus into the open party list so an entry can be chosen with the
            // keyboard.
            if (e.KeyCode == Keys.Down)
                pnlPartyList.Focus();

            if (e.KeyCode == Keys.Escape)
            {
                // An open party list never gets here: fmLadgerBookDetails_KeyDown (KeyPreview)
                // hides it and marks Escape handled. IsRequired is turned off before closing,
                // and txtPartyName_Enter turns it back on.
                txtPartyName.IsRequired = false;
                Close();
            }
        }

        private void fillGrid()
        {
            gridMain.Rows.Clear();

            objFat.A_CODE = objAms.ID;
            objFat.F_DATE = dtStdt.Value.Date;
            objFat.F_ENDDT = dtEndDt.Value.Date;
            objFat.M_ID = clsStaticMember.M_ID;
            // ENTRY becomes a quoted, comma-separated pair of entry kinds for the ledger query.
            objFat.ENTRY = "'" + clsFtaEntryMember.CASH_BILL_TO_LIST + "','" + clsFtaEntryMember.WRITE_TO_LEDGER + "'";
            objFat.F_COMP = null;

            // The ledger rows must be fetched before ENTRY and the dates are overwritten below for
            // the balance queries.
            DataTable dt = objFat.getLadgerBook_Between_Date();

            decimal openBal = 0;

            objFat.ENTRY = clsFatStaticMember.OPENING_BALANCE;
            openBal = objFat.getOpeingBalance_WithoutDate();

            // A start date after the base date adds the entries from the base date up to the
            // chosen start to the opening balance. A start date equal to it uses the dateless
            // opening figure alone.
            if (dtStdt.Value > clsStaticMember.STDT)
            {
                objFat.F_DATE = clsStaticMember.STDT;
                objFat.F_ENDDT = dtStdt.Value.Date;
                openBal = openBal + objFat.getOpeingBalance_WithDate();
            }

            gridMain.Rows.Add();
            int rNo = gridMain.Rows.Count - 1;
            DataGridViewRow dr = gridMain.Rows[rNo];
            dr.Cells["particular"].Value = "Opeing Balance As On " + dtStdt.Value.ToString("dd/MM/yyyy");
            // The opening row goes first so the running balance below starts from it; a negative
            // opening figure is shown as a positive debit.
            if (openBal < 0)
                dr.Cells["db"].Value = (-openBal).ToString("0.00");
            else
                dr.Cells["cr"].Value = openBal.ToString("0.00");

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                gridMain.Rows.Add();
                rNo = gridMain.Rows.Count - 1;
                dr = gridMain.Rows[rNo];
                DataRow drow = dt.Rows[i];
                dr.Cells["date"].Value = drow["F_DATE"];
                // Removes "of " plus the party text from each description, since the party is
                // already shown in the header box.
                dr.Cells["particular"].Value = drow["PARTICULAR"].ToString().Replace("of " + txtPartyName.Text, "");

                // Only DBT_CDT 'D' goes to the debit column, shown as the negated AMOUNT; any
                // other flag goes to credit.
                if (Convert.ToChar(drow["DBT_CDT"]) == 'D')
                    dr.Cells["db"].Value = (-Convert.ToDecimal(drow["AMOUNT"])).ToString("0.00");
                else
                    dr.Cells["cr"].Value = Convert.ToDecimal(drow["AMOUNT"]).ToString("0.00");
            }

            // Running balance adds debit minus credit row by row, empty cells counting as 0.
            // Example: debit 100 gives "100 DB", then credit 150 gives -50, shown as "50 CR".
            // These values use default decimal text, not the "0.00" format.
            decimal bal = 0;

            for (int i = 0; i < gridMain.Rows.Count; i++)
            {
                dr = gridMain.Rows[i];
                decimal db = dr.Cells["db"].Value == null ? 0 : Convert.ToDecimal(dr.Cells["db"].Value);
                decimal cr = dr.Cells["cr"].Value == null ? 0 : Convert.ToDecimal(dr.Cells["cr"].Value);
                bal = bal + (db - cr);
                dr.Cells["bal"].Value = bal < 0 ? (-bal) + " CR" : bal + " DB";
            }

            showTotal();
        }

        /// <summary>
        /// Balance is credit minus debit, the reverse of the running column's sign. Example: debit
        /// 100.00 and credit 150.00 give 50.00, labelled "50.00 CR".
        /// </summary>
        private void showTotal()
        {
            decimal totDebit = clsGridCalculation.ColumnValue(gridMain, "db");
            decimal totCredit = clsGridCalculation.ColumnValue(gridMain, "cr");

            lblDebit.Text = totDebit.ToString("0.00");
            lblCredit.Text = totCredit.ToString("0.00");

            decimal bal = totCredit - totDebit;
            if (bal < 0)
                lblBalance.Text = (-bal).ToString("0.00") + " DB";
            else
                lblBalance.Text = (bal).ToString("0.00") + " CR";
        }

        /// <summary>
        /// With KeyPreview on, Escape closes the top overlay first, checking the party list, then
        /// export, then paper size, and closes the form only when none is open.
        /// </summary>
        private void fmLadgerBookDetails_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if(pnlPartyList.Visible)
                {
                    pnlPartyList.Hide();
                    e.Handled = true;
                }
                else if (pnlExport.Visible)
                    pnlExport.Hide();
                else if (pnlPaperSize.Visible)
                    pnlPaperSize.Hide();
                else
                    Close();
            }
        }

        private void txtPartyName_Enter(object sender, EventArgs e)
        {
            txtPartyName.IsRequired = true;
        }

        /// <summary>
        /// Leaving the box while the list is open moves focus into the list.
        /// </summary>
        private void txtPartyName_Validating(object sender, CancelEventArgs e)
        {
            if (pnlPartyList.Visible)
                pnlPartyList.Focus();
        }

        /// <summary>
        /// Focus is set again here because the call in Load runs before the form is visible.
        /// </summary>
        private void fmLadgerBookDetails_Shown(object sender, EventArgs e)
        {
            dtStdt.Focus();
        }
    }
}
