/*
 * Builds a cheque realisation register: the user picks a date range, optionally a firm, party and
 * bank, and the form queries cheque entries, lays them out in the grid grouped by date and cheque,
 * then prints or exports that grid. The constructor creates the pop-up panels and wires their
 * buttons. Load builds the grid columns before any data can arrive. BtnShow_Click validates the
 * dates and calls getDataFromDb, which hands rows to fillGrid; fillGrid uses chequeTotal and
 * dayTotal with two running-sum fields to insert subtotals. Print and export read whatever the
 * grid currently holds, plus the grand total label.
 */
#region UsingDirective
using GstBilling.AppClass;
using GstBilling.CSV.DayBook;
using GstBilling.CustomControl;
using GstBilling.DbClass;
using GstBilling.EntryExupStaticMember;
using GstBilling.EntryStaticMember;
using GstBilling.GridClass;
using GstBilling.Printing.DayBook;
using GstBilling.UcCommon;
using GstBilling.UserCustomControl;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
#endregion

namespace GstBilling.DayBook
{
    public partial class fmChequeRealisationRegister : Form
    {
        #region DeclareUserControls
        /// <summary>
        /// Header panel created in code rather than the designer; its title gets the firm name
        /// appended once a firm is chosen.
        /// </summary>
        private ucFormHeaderPanel pnlTitle;
        private ucFirmSelectSingle pnlFirmList;
        /// <summary>
        /// The same lookup control is used twice, once for parties and once for banks; each
        /// instance is bound to its own text box through ctr.
        /// </summary>
        private ucPartyListSimple pnlPartyList;
        private ucPartyListSimple pnlBankList;
        private ucPaperSize pnlPaperSize;
        private ucExport pnlExport;
        #endregion
        #region DeclareClassVariables
        /// <summary>
        /// Holds the party chosen from pnlPartyList; its ID stays set even after the text box is
        /// cleared, so getDataFromDb also checks the text.
        /// </summary>
        AMS objAms = new AMS();
        /// <summary>
        /// Holds the bank account chosen from pnlBankList, filtered in the query against
        /// CHQ.F_BCODE.
        /// </summary>
        AMS objBank = new AMS();
        char? F_STTYPE = null;
        /// <summary>
        /// Firm filter for the query; 0 means no firm condition is added.
        /// </summary>
        int BNAME_ID = 0;
        /// <summary>
        /// Running sum of the cheque being laid out; chequeTotal writes it into the last grid row
        /// and resets it to zero.
        /// </summary>
        decimal chqAmtTotal = 0;
        /// <summary>
        /// Running sum of the current date; dayTotal turns it into a Day Total row and resets it.
        /// </summary>
        decimal chqAmtDayTotal = 0;

        /// <summary>
        /// Shared by date header rows and Day Total rows so both stand out from detail rows.
        /// </summary>
        Font dateAndTotalFont = new Font("Verdana", 10.75F, FontStyle.Bold);
        #endregion

        public fmChequeRealisationRegister()
        {
            InitializeComponent();
            this.pnlTitle = new ucFormHeaderPanel();
            this.Controls.Add(pnlTitle);
            this.pnlTitle.LblTitle.Text = "Cheque Realisation Register";

            // With more than one firm the picker is shown and Load disables the rest of the form
            // until a firm is selected; with a single firm its ID is taken directly.
            if (clsStaticMember.dtFirmMain.Rows.Count > 1)
            {
                this.pnlFirmList = new ucFirmSelectSingle();
                this.pnlFirmList.IsMultiFirm = true;
                this.pnlFirmList.Location = new Point((this.Width - this.pnlFirmList.Width) / 2, (this.Height - this.pnlFirmList.Height) / 2);
                this.Controls.Add(pnlFirmList);
                this.pnlFirmList.Show();
                this.pnlFirmList.BringToFront();
                this.pnlFirmList.onItemSelect += new EventHandler(pnlFirmList_onItemSelect);
            }
            else
            {
                BNAME_ID = clsStaticMember.getFirmIdSingleCompany();
                this.F_STTYPE = clsStaticMember.getFirmSttype(BNAME_ID);
            }

            this.pnlPartyList = new ucPartyListSimple();
            this.pnlPartyList.Location = new Point((this.Width - this.pnlPartyList.Width) / 2, (this.Height - this.pnlPartyList.Height) / 2);
            this.Controls.Add(pnlPartyList);
            // Binding the list to the text box lets the lookup panel write back to the field it
            // serves.
            this.pnlPartyList.ctr = txtPartyName;
            this.pnlPartyList.Hide();
            this.pnlPartyList.onItemSelect += new EventHandler(pnlPartyList_onItemSelect);

            this.pnlBankList = new ucPartyListSimple();
            this.pnlBankList.Location = new Point((this.Width - this.pnlBankList.Width) / 2, (this.Height - this.pnlBankList.Height) / 2);
            this.Controls.Add(pnlBankList);
            this.pnlBankList.ctr = txtBank;
            this.pnlBankList.Hide();
            this.pnlBankList.onItemSelect += new EventHandler(pnlBankList_onItemSelect);

            this.pnlPaperSize = new ucPaperSize();
            this.pnlPaperSize.Location = new Point((this.Width - this.pnlPaperSize.Width) / 2, (this.Height - this.pnlPaperSize.Height) / 2);
            this.Controls.Add(pnlPaperSize);
            this.pnlPaperSize.Hide();
            this.pnlPaperSize.Btn6Inch.Click += new EventHandler(Btn6Inch_Click);
            this.pnlPaperSize.Btn8Inch.Click += new EventHandler(Btn8Inch_Click);
            this.pnlPaperSize.Btn12Inch.Click += new EventHandler(Btn12Inch_Click);

            this.pnlExport = new ucExport();
            this.pnlExport.Location = new Point((this.Width - this.pnlExport.Width) / 2, (this.Height - this.pnlExport.Height) / 2);
            this.Controls.Add(pnlExport);
            this.pnlExport.Hide();
            this.pnlExport.BtnExcel.Click += new EventHandler(BtnExcel_Click);
            this.pnlExport.BtnPdf.Click += new EventHandler(BtnPdf_Click);
            // The report buttons live on a designer user control, so their handlers are attached
            // here rather than in InitializeComponent.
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

        /// <summary>
        /// PDF export always uses the 12-inch layout; the rows come from the grid as last filled,
        /// while the dates come from the pickers at click time.
        /// </summary>
        private void BtnPdf_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = clsFileFilter.PdfFile;
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                clsChequeRealisationRegisterPrint objPrint = new clsChequeRealisationRegisterPrint();
                objPrint.STDT = dtStdt.Value;
                objPrint.ENDDT = dtEndDt.Value;
                objPrint.BNAME_ID = BNAME_ID;
                objPrint.PAPER_SIZE = 12;
                objPrint.TOT_BALANCE = lblGrandTotal.Text;
                objPrint.dtData = clsDataTableWork.GetDataTableFromGrid(gridMain);
                clsSaveFiles.savePdf(objPrint.genratePrn(), sfd.FileName);
                pnlExport.Hide();
            }
        }

        /// <summary>
        /// Writes the grid rows and the grand total label to a spreadsheet file, then returns focus
        /// to the start date.
        /// </summary>
        private void BtnExcel_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = clsFileFilter.ExcelFile;
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                clsChequeRealisationRegisterCsv objCsv = new clsChequeRealisationRegisterCsv();
                objCsv.STDT = dtStdt.Value;
                objCsv.ENDDT = dtEndDt.Value;
                objCsv.BNAME_ID = BNAME_ID;
                objCsv.TOT_BALANCE = lblGrandTotal.Text;
                objCsv.dtData = clsDataTableWork.GetDataTableFromGrid(gridMain);
                clsSaveFiles.saveExcel(objCsv.genrateCsv(), sfd.FileName);
                pnlExport.Hide();
                dtStdt.Focus();
            }
        }

        private void BtnPrint_Click(object sender, EventArgs e)
        {
            this.pnlPaperSize.Show();
            this.pnlPaperSize.BringToFront();
            this.pnlPaperSize.Btn6Inch.Focus();
        }

        /// <summary>
        /// Each paper-size button hides the chooser before printing and passes its width in inches
        /// to printBill.
        /// </summary>
        private void Btn12Inch_Click(object sender, EventArgs e)
        {
            this.pnlPaperSize.Hide();
            printBill(12);
            dtStdt.Focus();
        }

        private void Btn8Inch_Click(object sender, EventArgs e)
        {
            this.pnlPaperSize.Hide();
            printBill(8);
            dtStdt.Focus();
        }

        private void Btn6Inch_Click(object sender, EventArgs e)
        {
            this.pnlPaperSize.Hide();
            printBill(6);
            dtStdt.Focus();
        }

        /// <summary>
        /// Same setup as the PDF export except the paper size is supplied and output goes to the
        /// printer.
        /// </summary>
        private void printBill(int paperSize)
        {
            clsChequeRealisationRegisterPrint objPrint = new clsChequeRealisationRegisterPrint();
            objPrint.STDT = dtStdt.Value;
            objPrint.ENDDT = dtEndDt.Value;
            objPrint.BNAME_ID = BNAME_ID;
            objPrint.PAPER_SIZE = paperSize;
            objPrint.TOT_BALANCE = lblGrandTotal.Text;
            objPrint.dtData = clsDataTableWork.GetDataTableFromGrid(gridMain);
            objPrint.printToPrinter();
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void BtnShow_Click(object sender, EventArgs e)
        {
            // Only the date parts are compared, so equal start and end days are accepted as a
            // one-day range.
            if (dtEndDt.Value.Date < dtStdt.Value.Date)
            {
                this.ShowMessage("Please Fill Valid Date.");
                dtEndDt.Focus();
                return;
            }
            getDataFromDb();
        }

        /// <summary>
        /// A BNAME_ID of 0 from the picker clears the firm type and leaves the query without a firm
        /// filter.
        /// </summary>
        void pnlFirmList_onItemSelect(object sender, EventArgs e)
        {
            pnlTitle.LblTitle.Text = pnlTitle.LblTitle.Text + " (" + pnlFirmList.FIRM_NAME + ")";
            F_STTYPE = pnlFirmList.F_STTYPE;
            BNAME_ID = pnlFirmList.BNAME_ID;
            if (BNAME_ID == 0)
            {
                F_STTYPE = null;
            }
            this.Enable(true);
            dtStdt.Focus();
        }

        /// <summary>
        /// Reloads the full record by ID so the text box shows name and address joined with a
        /// comma.
        /// </summary>
        private void pnlPartyList_onItemSelect(object sender, EventArgs e)
        {
            objAms.ID = pnlPartyList.objAms.ID;
            objAms.GetAMSDetailByID();
            txtPartyName.Text = objAms.A_NAME + "," + objAms.A_ADR;
        }

        private void pnlBankList_onItemSelect(object sender, EventArgs e)
        {
            objBank.ID = pnlBankList.objAms.ID;
            objBank.GetAMSDetailByID();
            txtBank.Text = objBank.A_NAME + "," + objBank.A_ADR;
        }

        /// <summary>
        /// Column names here are the keys fillGrid, dayTotal and chequeTotal address cells by, so
        /// this must run before any data is filled. The hidden ctrl column tags row kinds: "date",
        /// "chqtot" or "daytot".
        /// </summary>
        private void gridColumn()
        {
            gridMain.Columns.Add("pname", "Party Name/Address");
            gridMain.Columns.Add("chqNo", "Cheque No./Bank");
            gridMain.Columns.Add("billNo", "Bill No.");
            gridMain.Columns.Add("pdAmt", "Paid Amt.");
            gridMain.Columns.Add("chqAmt", "Cheque Amt.");
            gridMain.Columns.Add("ctrl", "ctrl");
            clsGridDesign.GridDesignReportWithoudBorder_LowFont(gridMain, false);
            gridMain.ReadOnly = true;

            gridMain.Columns["ctrl"].Visible = false;

            gridMain.Columns["pname"].Width = 440;
            gridMain.Columns["chqNo"].Width = 180;
            gridMain.Columns["billNo"].Width = 120;
            gridMain.Columns["pdAmt"].Width = 110;
            gridMain.Columns["chqAmt"].Width = 130;

            gridMain.Columns["pdAmt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["chqAmt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }

        /// <summary>
        /// Runs after the constructor, so the firm picker, if created, is already visible and the
        /// form can be locked behind it.
        /// </summary>
        private void fmChequeRealisationRegister_Load(object sender, EventArgs e)
        {
            this.dtStdt.Value = clsStaticMember.STDT;
            gridColumn();
            if (this.pnlFirmList != null && this.pnlFirmList.Visible)
            {
                this.Enable(false);
                this.pnlFirmList.Enable(true);
            }
            else
                dtStdt.Focus();
        }

        /// <summary>
        /// Typing refills the debtor lookup on every change; clearing the box hides it.
        /// </summary>
        private void txtPartyName_TextChanged(object sender, EventArgs e)
        {
            if (txtPartyName.Text.Trim() != "")
                this.pnlPartyList.fillList(txtPartyName.Text, PARTY_TYPE.ALL_DEBTOR);
            else
                pnlPartyList.Hide();
        }

        /// <summary>
        /// Down moves focus into the list so the user can pick with the keyboard; Escape dismisses
        /// it without selecting.
        /// </summary>
        private void txtPartyName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
                pnlPartyList.Focus();
            else if (e.KeyCode == Keys.Escape)
                pnlPartyList.Hide();
        }

        /// <summary>
        /// Same pattern as the party box, but the list is filled with general accounts for the bank
        /// lookup.
        /// </summary>
        private void txtBank_TextChanged(object sender, EventArgs e)
        {
            if (txtBank.Text.Trim() != "")
                pnlBankList.fillList(txtBank.Text, PARTY_TYPE.ALL_GENRAL);
            else
                pnlBankList.Hide();
        }

        private void txtBank_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
                pnlBankList.Focus();
            else if (e.KeyCode == Keys.Escape)
                pnlBankList.Hide();
        }

        /// <summary>
        /// The query joins cheques to their bills and bill parties. F_BDATE is returned as a
        /// dd/mm/yyyy string, which fillGrid compares to detect day changes. Sorting by date then
        /// F_CONTROL keeps each day's rows together. The party and bank filters apply only when
        /// both an ID was picked and the box still has text.
        /// </summary>
        private void getDataFromDb()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("SELECT CONVERT(VARCHAR(10),CHQ.F_BDATE,103) AS F_BDATE,(AMS.A_NAME+', '+AMS.A_ADR) AS ADR, CHQ.F_CHQNO,CHQ.F_BANK, SBT.BILL_NO, CHQ.AMOUNT,CHQ.F_CONTROL,SBT.AMS_ID FROM CHQ INNER JOIN ");
            sb.Append(" SBT ON CHQ.SBT_ID = SBT.ID INNER JOIN AMS ON SBT.AMS_ID = AMS.ID ");
            sb.Append(" WHERE ");
            sb.Append(" CHQ.F_BDATE BETWEEN '" + dtStdt.Value.Date + "' AND '" + dtEndDt.Value.Date + "'");
            sb.Append(" AND CHQ.M_ID='" + clsStaticMember.M_ID + "'");
            if (BNAME_ID != 0)
                sb.Append(" AND CHQ.BNAME_ID='" + BNAME_ID + "'");
            if (objAms.ID != 0 && !string.IsNullOrEmpty(txtPartyName.Text))
                sb.Append(" AND SBT.AMS_ID='" + objAms.ID + "'");
            if (objBank.ID != 0 && !string.IsNullOrEmpty(txtBank.Text))
                sb.Append(" AND CHQ.F_BCODE='" + objBank.ID + "'");
            sb.Append(" AND CHQ.ENTRY='" + clsChqEntryMember.CHEQUE_ENTRY + "' AND F_BCODE IS NOT NULL ORDER BY CHQ.F_BDATE,F_CONTROL");
            DataTable dt = clsQueryClass.getDataTable(sb.ToString());
            // With no rows the grid and grand total are cleared.
            if (dt.Rows.Count > 0)
                fillGrid(dt);
            else
            {
                gridMain.Rows.Clear();
                lblGrandTotal.Text = 0m.ToString("0.00");
                this.ShowMessage("No Record Found.");
            }
        }

        /// <summary>
        /// Rows arrive sorted by date and control. For each date change, the pending cheque and day
        /// totals are flushed and a date header row is added. A cheque total is flushed whenever
        /// the cheque number changes. Each data row becomes one detail row; the party address and
        /// cheque/bank text are shown only when they differ from the previous row, so repeats
        /// appear blank. Example: a day with cheque 101 for bills of 500 and 300 and cheque 102 for
        /// 200 gives a header, three detail rows with 800 on the second and 200 on the third, then
        /// a Day Total row of 1000.
        /// </summary>
        private void fillGrid(DataTable dt)
        {
            gridMain.Rows.Clear();
            DataRow dr;
            DataGridViewRow row;
            string f_bdate = "";
            string f_chqno = "";
            int ams_id = 0;
            string f_ban_chqno = "";

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dr = dt.Rows[i];
                // On the first row both running totals are zero, so these calls add nothing; that
                // also keeps chequeTotal from indexing an empty grid.
                if (dr["F_BDATE"].ToString() != f_bdate)
                {
                    chequeTotal();
                    dayTotal();
                    this.gridMain.Rows.Add();
                    row = gridMain.Rows[gridMain.Rows.Count - 1];
                    row.Cells["pname"].Value = dr["F_BDATE"];
                    f_bdate = dr["F_BDATE"].ToString();
                    row.DefaultCellStyle.BackColor = Color.FromArgb(232, 255, 245);
                    row.DefaultCellStyle.Font = dateAndTotalFont;
                    // Resetting these forces the party and cheque text to show again on the first
                    // detail row of each day.
                    ams_id = 0;
                    f_ban_chqno = "";
                    row.Cells["ctrl"].Value = "date";
                }
                if (dr["F_CHQNO"].ToString() != f_chqno)
                {
                    chequeTotal();
                    f_chqno = dr["F_CHQNO"].ToString();
                }
                this.gridMain.Rows.Add();
                row = gridMain.Rows[gridMain.Rows.Count - 1];
                if (ams_id != Convert.ToInt32(dr["AMS_ID"]))
                {
                    row.Cells["pname"].Value = dr["ADR"];
                    ams_id = Convert.ToInt32(dr["AMS_ID"]);
                }
                if (f_ban_chqno != dr["F_CHQNO"].ToString() + "/" + dr["F_BANK"].ToString())
                {
                    row.Cells["chqNo"].Value = dr["F_CHQNO"] + "/" + dr["F_BANK"];
                    f_ban_chqno = dr["F_CHQNO"].ToString() + "/" + dr["F_BANK"].ToString();
                }
                row.Cells["billNo"].Value = dr["BILL_NO"];
                row.Cells["pdAmt"].Value = dr["AMOUNT"];
                // The same amount feeds both running sums; each is cleared independently when its
                // group ends.
                this.chqAmtDayTotal = this.chqAmtDayTotal + Convert.ToDecimal(row.Cells["pdAmt"].Value);
                this.chqAmtTotal = this.chqAmtTotal + Convert.ToDecimal(row.Cells["pdAmt"].Value);
            }
            // Flushes the last cheque and day, which no later change would trigger.
            chequeTotal();
            dayTotal();
            gridMain.PerformLayout();
            // The grand total is summed from the query result, not from the running totals.
            lblGrandTotal.Text = clsDataTableWork.getSumOfColumnValue(dt, "AMOUNT").ToString("0.00");
        }

        /// <summary>
        /// Adds a separate row only when the day's sum is non-zero; a day whose amounts net to zero
        /// gets no Day Total row.
        /// </summary>
        private void dayTotal()
        {
            if (this.chqAmtDayTotal != 0)
            {
                this.gridMain.Rows.Add();
                DataGridViewRow row = gridMain.Rows[gridMain.Rows.Count - 1];
                row.DefaultCellStyle.BackColor = Color.FromArgb(232, 255, 245);
                row.DefaultCellStyle.Font = dateAndTotalFont;
                row.Cells["pdAmt"].Value = "Day Total";
                row.Cells["chqAmt"].Value = this.chqAmtDayTotal;
                chqAmtDayTotal = 0M;
                row.Cells["ctrl"].Value = "daytot";
            }

        }

        /// <summary>
        /// Unlike dayTotal, this adds no row: the total goes into the Cheque Amt cell of the last
        /// detail row of that cheque, which is then tagged "chqtot".
        /// </summary>
        private void chequeTotal()
        {
            if (this.chqAmtTotal != 0)
            {
                DataGridViewRow row = gridMain.Rows[gridMain.Rows.Count - 1];
                row.Cells["chqAmt"].Value = chqAmtTotal;
                this.chqAmtTotal = 0M;
                row.Cells["ctrl"].Value = "chqtot";
            }
        }

        /// <summary>
        /// KeyPreview lets the form see Escape first; it closes only when neither lookup list is
        /// open, so Escape inside a lookup just hides the list.
        /// </summary>
        private void fmChequeRealisationRegister_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape && !pnlBankList.Visible && !pnlPartyList.Visible)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Leaving the party box while its list is open sends focus into the list instead of the
        /// next field.
        /// </summary>
        private void txtPartyName_Validating(object sender, CancelEventArgs e)
        {
            if (pnlPartyList.Visible)
                pnlPartyList.Focus();
        }

        private void txtBank_Validating(object sender, CancelEventArgs e)
        {
            if (pnlBankList.Visible)
                pnlBankList.Focus();
        }

        /// <summary>
        /// Focus is set again after Shown so the start date is active once the form is displayed.
        /// </summary>
        private void fmChequeRealisationRegister_Shown(object sender, EventArgs e)
        {
            dtStdt.Focus();
        }
    }
}
