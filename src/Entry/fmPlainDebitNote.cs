/*
 * Records a debit note against a debtor. The user picks a firm, a party, an account to debit, one
 * of the party's pending sale bills and an amount. Saving writes a DBN record, two FAT ledger rows
 * and a change to the bill's paid amount in SBT, then offers printing or a PDF. Typing a note
 * number that already exists opens a panel to correct or delete that note. The objDbn, objAms,
 * objAccount and objSbt objects, together with the MODIFY_* fields, carry the chosen IDs between
 * event handlers, and clearTxt resets them all for the next note.
 */
using GstBilling.AppClass;
using GstBilling.CustomControl;
using GstBilling.DbClass;
using GstBilling.EntryStaticMember;
using GstBilling.GridClass;
using GstBilling.Printing.Entry;
using GstBilling.UcCommon;
using GstBilling.UserCustomControl;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace GstBilling.Entry
{
    public partial class fmPlainDebitNote : Form
    {
        #region User Custom Control
        /// <summary>
        /// Every overlay panel is created in the constructor and centred on the form. Only the firm
        /// picker can start out visible; the rest stay hidden until an event shows them.
        /// </summary>
        ucFormHeaderPanel ucHeader;
        ucFirmSelectSingle pnlFirmList;
        ucPartyListSimple pnlPartyList;
        ucPartyListSimple pnlAccountList;
        ucPrintPnlWithoutExcel pnlPrint;
        /// <summary>
        /// Lists the chosen party's pending sale bills; picking one fills objSbt and the bill and
        /// amount boxes.
        /// </summary>
        ucPartyPendingBillSale pnlPendingBill;
        /// <summary>
        /// Shown by txtCrNote_Validating when the typed note number is already stored, offering
        /// correct, delete or close.
        /// </summary>
        ucSaleBillAlreadyExitsPnl pnlModify;
        UcCommon.ucPaperSize pnlPaperSize;
        #endregion
        #region Object
        /// <summary>
        /// objDbn.ID is set by txtCrNote_Validating when a typed number matches a stored note.
        /// Delete, correct, print and PDF all work from that ID.
        /// </summary>
        DBN objDbn = new DBN();
        /// <summary>
        /// objAms is the party and objAccount the account to debit. An ID of 0 means nothing has
        /// been picked, and btnSave_Click rejects that.
        /// </summary>
        AMS objAms = new AMS();
        AMS objAccount = new AMS();
        FAT objFat = new FAT();
        /// <summary>
        /// objSbt is the sale bill the note is adjusted against; its ID is stored as the note's
        /// F_ADJBILL and as the FAT F_CONTROL.
        /// </summary>
        SBT objSbt = new SBT();
        GstBilling.Printing.Entry.clsPlainDebitNotePrint objPrint = new GstBilling.Printing.Entry.clsPlainDebitNotePrint();
        #endregion
        #region Variable
        /// <summary>
        /// A snapshot of the stored note's amount, party and bill, filled by fillModify or
        /// BtnDelete_Click and zeroed by clearTxt. For a new note all three are 0, so reversing
        /// them changes nothing.
        /// </summary>
        decimal MODIFY_PDAMT;
        int MODIFY_AMS_ID=0, MODIFY_SBT_ID=0;
        int BNAME_ID;
        /// <summary>
        /// The firm's type, written into each FAT row as F_COMP and used as part of the key when
        /// those rows are deleted.
        /// </summary>
        char F_STTYPE;
        /// <summary>
        /// IsSave is true for a new note and false after "Correct" loads a stored one.
        /// IsSaveInProcess blocks a second save until clearTxt resets it.
        /// </summary>
        bool IsSave = true;
        bool IsSaveInProcess = false;
        #endregion
        public fmPlainDebitNote()
        {
            InitializeComponent();
            ucHeader = new ucFormHeaderPanel();
            this.Controls.Add(ucHeader);
            ucHeader.LblTitle.Text = "Plain Debit Note To Debtor";
            // With more than one firm, numbering and the grid wait until pnlFirmList_onItemSelect
            // supplies BNAME_ID. With a single firm they are set up here straight away.
            if (clsStaticMember.dtFirmMain.Rows.Count > 1)
            {//multiple copmany

                pnlFirmList = new ucFirmSelectSingle();
                // Centring sets x to (form width − panel width) / 2; for example, a 400-wide panel
                // on a 1016-wide form lands at x 308.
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
                setNextCrNo();
                txtCrNote.Focus();
            }
            pnlPartyList = new ucPartyListSimple();
            pnlPartyList.Location = new Point((this.Width - pnlPartyList.Width) / 2, (this.Height - pnlPartyList.Height) / 2);
            this.Controls.Add(pnlPartyList);
            // Links the list to the text box it serves, as is also done for the account list and
            // the pending-bill list.
            pnlPartyList.ctr = txtPartyName;
            pnlPartyList.Hide();
            pnlPartyList.onItemSelect += new EventHandler(pnlPartyList_onItemSelect);

            pnlAccountList = new ucPartyListSimple();
            pnlAccountList.Location = new Point((this.Width - pnlAccountList.Width) / 2, (this.Height - pnlAccountList.Height) / 2);
            this.Controls.Add(pnlAccountList);
            pnlAccountList.ctr = txtAccount;
            pnlAccountList.Hide();
            pnlAccountList.onItemSelect += new EventHandler(pnlAccountList_onItemSelect);

            pnlPrint = new ucPrintPnlWithoutExcel();
            pnlPrint.Location = new Point((this.Width - pnlPrint.Width) / 2, (this.Height - pnlPrint.Height) / 2);
            this.Controls.Add(pnlPrint);
            // "Print one" and "Print two" run the same code: both open the paper-size panel, where
            // printing actually happens.
            pnlPrint.BtnPrintPnlNotPrint.Click += new EventHandler(BtnPrintPnlNotPrint_Click);
            pnlPrint.BtnPrintPnlPrintOne.Click += new EventHandler(BtnPrintPnlPrintOne_Click);
            pnlPrint.BtnPrintPnlPrintTwo.Click += new EventHandler(BtnPrintPnlPrintTwo_Click);
            pnlPrint.BtnPdf.Click += new EventHandler(BtnPdf_Click);
            pnlPrint.Hide();

            pnlPendingBill = new ucPartyPendingBillSale();
            pnlPendingBill.Location = new Point((this.Width - pnlPendingBill.Width) / 2, (this.Height - pnlPendingBill.Height) / 2);
            this.Controls.Add(pnlPendingBill);
            pnlPendingBill.ctr = txtBillNo;
            pnlPendingBill.Hide();
            pnlPendingBill.onItemSelect += new EventHandler(pnlPendingBill_onItemSelect);
            pnlPendingBill.VisibleChanged += new EventHandler(pnlPendingBill_VisibleChanged);

            pnlModify = new ucSaleBillAlreadyExitsPnl();
            pnlModify.Location = new Point((this.Width - pnlModify.Width) / 2, (this.Height - pnlModify.Height) / 2);
            this.Controls.Add(pnlModify);
            pnlModify.Hide();
            pnlModify.LblTitle.Text = "Credit Note Already Exits Please Choose Any One";
            pnlModify.BtnCorrect.Click += new EventHandler(BtnCorrect_Click);
            pnlModify.BtnClose.Click += new EventHandler(BtnClose_Click);
            pnlModify.BtnCancel.Click += new EventHandler(BtnCancel_Click);
            pnlModify.BtnDelete.Click += new EventHandler(BtnDelete_Click);
            pnlModify.BtnPrint.Click += new EventHandler(BtnPrint_Click);

            pnlPaperSize = new ucPaperSize();
            pnlPaperSize.Location = new Point((this.Width - pnlPaperSize.Width) / 2, (this.Height - pnlPaperSize.Height) / 2);
            this.Controls.Add(pnlPaperSize);
            pnlPaperSize.Hide();
            pnlPaperSize.Btn6Inch.Click += new EventHandler(Btn6Inch_Click);
            pnlPaperSize.Btn8Inch.Click += new EventHandler(Btn8Inch_Click);
            pnlPaperSize.Btn12Inch.Click += new EventHandler(Btn12Inch_Click);
        }
        #region Coding

        /// <summary>
        /// Builds the six grid columns once, from Load. fillGrid writes cells by these column
        /// names, so renaming a column here requires the same change there.
        /// </summary>
        private void gridColumn()
        {
            gridMain.Columns.Add("crNo", "Db.No.");
            gridMain.Columns.Add("date", "Date");
            gridMain.Columns.Add("pname", "Party Name/Address");
            gridMain.Columns.Add("ac", "A/c Name/Address");
            gridMain.Columns.Add("amt", "Amount");
            gridMain.Columns.Add("billNo", "Bill No.");
            gridMain.Columns["crNo"].Width = 65;
            gridMain.Columns["date"].Width = 105;
            gridMain.Columns["pname"].Width = 330;
            gridMain.Columns["ac"].Width = 300;
            gridMain.Columns["amt"].Width = 95;
            gridMain.Columns["billNo"].Width = 80;
            clsGridDesign.GridDesignReportWithoudBorder_LowFont(gridMain, true);
            gridMain.DefaultCellStyle.BackColor = Color.WhiteSmoke;
            gridMain.AllowUserToAddRows = false;
            gridMain.Columns["amt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["crNo"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // Shows amounts with two decimals; for example, 500 displays as 500.00.
            gridMain.Columns["amt"].DefaultCellStyle.Format = "0.00";
            gridMain.ReadOnly = true;
        }
        #endregion
        #region Pnl Paper Size Event
        /// <summary>
        /// Each paper-size button prints at its inch width and then resets the form for the next
        /// note.
        /// </summary>
        private void Btn12Inch_Click(object sender, EventArgs e)
        {
            pnlPaperSize.Hide();
            printBill(12);
            clearTxt();
        }
        private void Btn8Inch_Click(object sender, EventArgs e)
        {
            pnlPaperSize.Hide();
            printBill(8);
            clearTxt();
        }
        private void Btn6Inch_Click(object sender, EventArgs e)
        {
            pnlPaperSize.Hide();
            printBill(6);
            clearTxt();
        }
        #endregion
        #region Function
        /// <summary>
        /// Prints the note whose ID objDbn currently holds, using the given paper size.
        /// </summary>
        private void printBill(int paperSize)
        {
             setValueToPrintClass(paperSize);
            objPrint.printToPrinter();
         }
        private void setValueToPrintClass(int paperSize)
        {
            objPrint.DBN_ID = objDbn.ID;
            objPrint.PAPER_SIZE = paperSize;
        }
        #endregion
        #region Pnl Modify Event
        /// <summary>
        /// Deletes only after the user confirms, with No as the default answer. The note is
        /// reloaded by the objDbn.ID found during number validation. Its party, account and bill
        /// are loaded and snapshotted into MODIFY_* so the reversal helpers can use them. F_ADJBILL
        /// is nullable, and .Value requires the note to have an adjusted bill.
        /// </summary>
        private void BtnDelete_Click(object sender, EventArgs e)
        {
            DialogResult dr= MessageBox.Show("Are you sure want to delete?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (dr== DialogResult.Yes)
                {
                    objDbn.GetDBNDetailByID();
                    objAms.ID = objDbn.F_CRCODE;
                    objAms.GetAMSDetailByID();
                    objAccount.ID = objDbn.F_DBCODE;
                    objAccount.GetAMSDetailByID();
                    objSbt.ID = objDbn.F_ADJBILL.Value;
                    objSbt.GetSBTDetailByID();

                    MODIFY_AMS_ID = objAms.ID;
                    MODIFY_SBT_ID = objSbt.ID;
                    MODIFY_PDAMT = objDbn.F_AMT;
                    // The order matters. deletePaidAmt reverses the amount on the loaded bill.
                    // deleteFat needs the reloaded note date and the note number still in
                    // txtCrNote, so both must run before clearTxt empties the box.
                    deletePaidAmt();
                    deleteFat();
                    objDbn.DeleteDBN();
                    clearTxt();
                }
        }
        private void BtnPrint_Click(object sender, EventArgs e)
        {

        }
        private void BtnCancel_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Dismisses the panel without loading the note and returns focus to the number box.
        /// </summary>
        private void BtnClose_Click(object sender, EventArgs e)
        {
            pnlModify.Hide();
            txtCrNote.Focus();
        }
        /// <summary>
        /// Switches to correct mode, so the next save modifies this note instead of creating one,
        /// and loads its stored values into the screen.
        /// </summary>
        private void BtnCorrect_Click(object sender, EventArgs e)
        {
            IsSave = false;
            fillModify();
            txtPartyName.Focus();
            pnlModify.Hide();
        }
        #endregion
        #region Pnl Print Event
        /// <summary>
        /// The PDF always uses the 12-inch layout. Cancelling the dialog leaves the form and its
        /// panels as they are.
        /// </summary>
        private void BtnPdf_Click(object sender, EventArgs e)
        {
            SaveFileDialog sdf = new SaveFileDialog();
            sdf.Filter = "PDF File (.PDF)|*.PDF";
            if (sdf.ShowDialog() == DialogResult.OK)
            {
                setValueToPrintClass(12);
                clsSaveFiles.savePdf(objPrint.genratePrn(), sdf.FileName);
                clearTxt();
            }
        }
        /// <summary>
        /// Disables the form and shows only the paper-size panel, with focus on the 6-inch button.
        /// </summary>
        private void BtnPrintPnlPrintTwo_Click(object sender, EventArgs e)
        {
            this.Enable(false);
            pnlPrint.Hide();
            pnlPaperSize.Show();
            pnlPaperSize.Enable(true);
            pnlPaperSize.BringToFront();
            pnlPaperSize.Btn6Inch.Focus();
        }
        private void BtnPrintPnlPrintOne_Click(object sender, EventArgs e)
        {
            this.Enable(false);
            pnlPrint.Hide();
            pnlPaperSize.Show();
            pnlPaperSize.Enable(true);
            pnlPaperSize.BringToFront();
            pnlPaperSize.Btn6Inch.Focus();
        }
        /// <summary>
        /// Skips printing; the note has already been saved, so the form simply resets.
        /// </summary>
        private void BtnPrintPnlNotPrint_Click(object sender, EventArgs e)
        {
            clearTxt();
        }
        #endregion
        #region engine
        private void pnlPendingBill_VisibleChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Fills the amount with the bill's outstanding balance, BIL_TOT_AM − (F_PDAMT +
        /// F_LASPDAMT). For example, a total of 1000 with 300 paid and 200 last paid gives 500. The
        /// user can edit this before saving.
        /// </summary>
        private void pnlPendingBill_onItemSelect(object sender, EventArgs e)
        {
            objSbt.ID = pnlPendingBill.SBT_ID;
            objSbt.GetSBTDetailByID();
            txtBillNo.Text = objSbt.BILL_NO;
            txtAmt.Text = ((objSbt.BIL_TOT_AM-(objSbt.F_PDAMT+objSbt.F_LASPDAMT))).ToString();
            txtAmt.Focus();
        }
        /// <summary>
        /// BNAME_ID must be set before setNextCrNo and fillGrid run, because both query by firm.
        /// The firm name is appended to the header title.
        /// </summary>
        private void pnlFirmList_onItemSelect(object sender, EventArgs e)
        {
            ucHeader.LblTitle.Text = ucHeader.LblTitle.Text + " (" + pnlFirmList.FIRM_NAME + ")";
            F_STTYPE = pnlFirmList.F_STTYPE;
            BNAME_ID = pnlFirmList.BNAME_ID;
            this.Enable(true);
            txtCrNote.Focus();
            setNextCrNo();
            fillGrid();
        }
        /// <summary>
        /// Reloads the party by the ID picked in the list and shows it as name and address
        /// separated by a comma.
        /// </summary>
        private void pnlPartyList_onItemSelect(object sender, EventArgs e)
        {
            objAms.ID = pnlPartyList.objAms.ID;
            objAms.GetAMSDetailByID();
            txtPartyName.Text = objAms.A_NAME+","+objAms.A_ADR;
            txtAccount.Focus();
        }
        private void pnlAccountList_onItemSelect(object sender, EventArgs e)
        {
            objAccount.ID = pnlAccountList.objAms.ID;
            objAccount.GetAMSDetailByID();
            txtAccount.Text = objAccount.A_NAME+","+objAccount.A_ADR;
            txtNarration.Focus();
        }
        #endregion
        #region Event of Form
        /// <summary>
        /// When the firm picker is showing, everything except the picker is disabled, and filling
        /// the grid is left to pnlFirmList_onItemSelect.
        /// </summary>
        private void fmPlainCreditNote_Load(object sender, EventArgs e)
        {
            gridColumn();
            if (pnlFirmList != null)
                if (pnlFirmList.Visible)
                {
                    this.Enable(false);
                    pnlFirmList.Enable(true);
                    return;
                }
            txtCrNote.Focus();
            fillGrid();

        }
        /// <summary>
        /// Each change refilters the list across all party types using the typed text; blanking the
        /// box hides the list.
        /// </summary>
        private void txtPartyName_TextChanged(object sender, EventArgs e)
        {
            if (txtPartyName.Text.Trim() != "")
                pnlPartyList.fillList(txtPartyName.Text, EntryStaticMember.PARTY_TYPE.ALL_PARTY);
            else
                pnlPartyList.Hide();
        }
        private void txtAccount_TextChanged(object sender, EventArgs e)
        {
            if (txtAccount.Text.Trim() != "")
                pnlAccountList.fillList(txtAccount.Text, EntryStaticMember.PARTY_TYPE.ALL_PARTY);
            else
                pnlAccountList.Hide();
        }
        /// <summary>
        /// The Down key moves focus into the open list. Escape first hides the list; a second
        /// Escape, with the list already hidden, closes the form.
        /// </summary>
        private void txtPartyName_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyCode == Keys.Down)
                pnlPartyList.Focus();
            else if (e.KeyCode == Keys.Escape)
            {
                if (pnlPartyList.Visible)
                {
                    pnlPartyList.Hide();
                }
                else
                {
                    txtPartyName.IsRequired = false;
                    this.Close();
                }
            }

        }
        /// <summary>
        /// Same key handling as the party box, applied to the account list.
        /// </summary>
        private void txtAccount_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyCode == Keys.Down)
                pnlAccountList.Focus();
            else if (e.KeyCode == Keys.Escape)
            {
                if (pnlAccountList.Visible)
                {
                    pnlAccountList.Hide();
                }
                else
                {
                    txtAccount.IsRequired = false;
                    this.Close();
                }
            }

        }
        #endregion
        #region  Method(Coding)
        /// <summary>
        /// Copies the screen and the chosen IDs into objDbn: F_CRCODE is the party, F_DBCODE the
        /// debited account, F_CONTROL the note number and F_ADJBILL the bill. Convert throws on
        /// text that is not numeric.
        /// </summary>
        private void memberValSetDbn()
        {
            objDbn.F_DATE = dtDate.Value.Date;
            objDbn.BNAME_ID = BNAME_ID;
            objDbn.M_ID = clsStaticMember.M_ID;
            objDbn.F_CRCODE = objAms.ID;
            objDbn.F_DBCODE = objAccount.ID;
            objDbn.F_ENTRY = clsDbnEntryMember.ENTRY_DEBIT_NOTE_DEBTOR;
            objDbn.F_NARR = txtNarration.Text;
            objDbn.F_AMT = Convert.ToDecimal(txtAmt.Text);
            objDbn.F_CONTROL = Convert.ToInt32(txtCrNote.Text);
            objDbn.F_CANCEL = false;
            objDbn.F_ADJBILL = objSbt.ID;
            objDbn.F_EXUP= clsDbnEntryMember.F_EXUP_LOCAL;
        }
        #region Set Value to Fat and Save to Table
        /// <summary>
        /// Writes two FAT rows through the same objFat. Fields set before the first SaveFAT carry
        /// over to the second. With an amount of 500, the bill's own account (objSbt.AMS_ID) gets
        /// 'C' with +500 and the chosen account gets 'D' with −500. F_CONTROL holds the bill ID,
        /// not the note ID.
        /// </summary>
        private void memberValFat()
        {
            objFat.F_DATE = dtDate.Value.Date;
            objFat.F_BDATE = objSbt.F_DATE.Date;
            objFat.F_BILLNO = objSbt.BILL_NO;
            objFat.V_NO = objAms.ID;
            objFat.F_CONTROL =objSbt.ID;
            objFat.F_COMP = F_STTYPE;
            objFat.ENTRY = clsFatStaticMember.DEBIT_NOTE_PLAIN;
            objFat.REF_NO = txtCrNote.Text;

            decimal amt =Convert.ToDecimal(txtAmt.Text);

            objFat.A_CODE = objSbt.AMS_ID;
            objFat.DBT_CDT = 'C';
            objFat.PARTICULAR = "By Debit Note " + txtCrNote.Text + " Adjuste On Bill No." + objSbt.BILL_NO;
            objFat.AMOUNT = amt;
            objFat.SaveFAT();

            objFat.A_CODE = objAccount.ID;
            objFat.DBT_CDT = 'D';
            objFat.PARTICULAR = "To Debit Note " + txtCrNote.Text + " Adjuste On Bill No." + objSbt.BILL_NO;
            objFat.AMOUNT = -amt;
            objFat.SaveFAT();
        }
        #endregion
        #region Delete Fat Entry
        /// <summary>
        /// Deletes the two FAT rows written by memberValFat, keyed by the snapshot party and bill,
        /// so MODIFY_* must still hold the stored note when this runs.
        /// </summary>
        private void deleteFat()
        {
            SBT objsbt = new SBT();
            objsbt.ID = MODIFY_SBT_ID;
            objsbt.GetSBTDetailByID();
                    // The lookup takes the stored note's date (objDbn is not yet refilled from the
                    // screen) and the note number together with the snapshot of the original party
                    // and bill.
                    objFat.F_DATE = objDbn.F_DATE;
                    objFat.V_NO = MODIFY_AMS_ID;
                    objFat.F_COMP = F_STTYPE;
                    objFat.F_BDATE = objsbt.F_DATE.Date;
                    objFat.F_BILLNO = objsbt.BILL_NO;
                    objFat.ENTRY = clsFatStaticMember.DEBIT_NOTE_PLAIN;
                    objFat.F_CONTROL = objsbt.ID;
                    objFat.REF_NO = txtCrNote.Text;
                    objFat.deleteFatPlainDebitNote();
        }
        #endregion
        #region Update Paid Amount in sbt Table
        /// <summary>
        /// For example, correcting a 500 note to 300 passes −500 for the snapshot bill and 300 for
        /// objSbt. For a new note the first call carries bill ID 0 and amount 0.
        /// </summary>
        private void updateSbtPaidAmt()
        {
            // The stored amount (none for a new note) comes off the bill it was set against,
            // which in correct mode need not be the bill now chosen.
            SBT objsbt = new SBT();
            objsbt.ID = MODIFY_SBT_ID;
            objsbt.F_PDAMT = -MODIFY_PDAMT;
            objsbt.ModifySbtPaidAmt();
            objSbt.F_PDAMT = Convert.ToDecimal(txtAmt.Text);
            objSbt.ModifySbtPaidAmt();
        }
        #endregion
        #region Delete PardAmount
        /// <summary>
        /// Reverses the stored amount on the bill loaded into objSbt; for example, a 500 note
        /// passes −500.
        /// </summary>
        private void deletePaidAmt()
        {
            objSbt.F_PDAMT = -MODIFY_PDAMT;
            objSbt.ModifySbtPaidAmt();
        }
        #endregion
        #region Fill Modify
        /// <summary>
        /// Relies on objDbn.ID having been set by txtCrNote_Validating. It loads the note into the
        /// controls and records the MODIFY_* snapshot that a later save reverses before it writes
        /// again.
        /// </summary>
        private void fillModify()
        {
            objDbn.GetDBNDetailByID();

            dtDate.Value = objDbn.F_DATE;
            objAms.ID = objDbn.F_CRCODE;
            objAms.GetAMSDetailByID();
            txtPartyName.Text = objAms.A_NAME+", "+objAms.A_ADR;
            objAccount.ID = objDbn.F_DBCODE;
            objAccount.GetAMSDetailByID();
            txtAccount.Text = objAccount.A_NAME+", "+objAccount.A_ADR;
            txtNarration.Text = objDbn.F_NARR;
            txtAmt.Text = objDbn.F_AMT.ToString();
            objSbt.ID = objDbn.F_ADJBILL.Value;
            objSbt.GetSBTDetailByID();
            txtBillNo.Text = objSbt.BILL_NO;
            MODIFY_AMS_ID = objAms.ID;
            MODIFY_SBT_ID = objSbt.ID;
            MODIFY_PDAMT = objDbn.F_AMT;
        }
        #endregion
        #region Clear Text
        /// <summary>
        /// Zeroing the IDs makes btnSave_Click demand fresh picks. This method then hides all
        /// overlays, re-enables the form, returns to new-note mode, fetches the next number and
        /// refreshes the grid.
        /// </summary>
        private void clearTxt()
        {
            MODIFY_AMS_ID = 0;
            MODIFY_SBT_ID = 0;
            MODIFY_PDAMT = 0;
            objAms.ID = 0;
            objAccount.ID = 0;
            objSbt.ID = 0;
            pnlModify.Hide();
            this.Enable(true);
            pnlPaperSize.Hide();
            pnlPrint.Hide();
            txtCrNote.Focus();
            txtCrNote.Clear();
            txtPartyName.Clear();
            txtAccount.Clear();
            txtNarration.Clear();
            txtAmt.Clear();
            txtBillNo.Clear();
            IsSave = true; IsSaveInProcess = false;
            setNextCrNo();
            fillGrid();
        }
        #endregion
        #endregion
        #region Save
        /// <summary>
        /// IsSaveInProcess is set before any write and cleared only by clearTxt, so a repeated
        /// Ctrl-save while the print panel is open does nothing. Both the text and the ID are
        /// checked for the party, the account and the bill, because typed text alone may not match
        /// a picked record.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!IsSaveInProcess)
            {
                if (string.IsNullOrEmpty(txtCrNote.Text))
                {
                    MessageBox.Show("Please Fill Credit Note No.");
                    txtCrNote.Focus();
                    return;
                }
                if (string.IsNullOrEmpty(txtPartyName.Text))
                {
                    MessageBox.Show("Please Fill Party Name.");
                    txtPartyName.Focus();
                    return;
                }
                if (objAms.ID == 0)
                {
                    MessageBox.Show("Please Fill Party Name.");
                    txtPartyName.Focus();
                    return;
                }
                if (string.IsNullOrEmpty(txtAccount.Text))
                {
                    MessageBox.Show("Please Fill Account Name.");
                    txtAccount.Focus();
                    return;
                }
                if (objAccount.ID == 0)
                {
                    MessageBox.Show("Please Fill Account Name.");
                    txtAccount.Focus();
                    return;
                }
                if (string.IsNullOrEmpty(txtAmt.Text))
                {
                    MessageBox.Show("Please Fill Amount.");
                    txtAmt.Focus();
                    return;
                }
                if (string.IsNullOrEmpty(txtBillNo.Text))
                {
                    MessageBox.Show("Please Fill Bill No.");
                    txtBillNo.Focus();
                    return;
                }
                if (objSbt.ID == 0)
                {
                    MessageBox.Show("Please Fill Bill No.");
                    txtBillNo.Focus();
                    return;
                }
                // Rejects amounts such as 0 or 0.00 that pass the empty check above.
                if (Convert.ToDecimal(txtAmt.Text) <= 0)
                {
                    MessageBox.Show("Please Fill Amount.");
                    txtAmt.Focus();
                    return;

                }
                // In correct mode, the old FAT rows are deleted before memberValSetDbn overwrites
                // objDbn.F_DATE, which deleteFat uses as part of its key. After that come the DBN
                // write, the new FAT rows, the paid-amount change and the print panel.
                IsSaveInProcess = true;

                    if (IsSave == false)
                    {
                        deleteFat();
                    }
                    memberValSetDbn();
                    if (IsSave == true)
                    {
                        objDbn.SaveDBN();
                    }
                    else
                    {
                        objDbn.ModifyDBN();
                    }
                    memberValFat();
                    updateSbtPaidAmt();
                    this.Enable(false);
                    pnlPrint.Show();
                    pnlPrint.Enable(true);
                    pnlPrint.BringToFront();
                    pnlPrint.BtnPrintPnlNotPrint.Focus();
                }


        }
        #endregion
        #region Control Validated

        /// <summary>
        /// When no bill has been picked, this lists the pending bills for the chosen party and
        /// firm. Whether the list is visible after fillList decides between focusing it and telling
        /// the user there is nothing pending. The no-bills case sends focus back to the party box.
        /// </summary>
        private void txtBillNo_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if(string.IsNullOrEmpty(txtBillNo.Text) || objSbt.ID==0)
            {
            pnlPendingBill.AMS_ID = objAms.ID;
            pnlPendingBill.BNAME_ID = BNAME_ID;
            pnlPendingBill.fillList();
            if (pnlPendingBill.Visible)
            {
                txtBillNo.IsRequired = false;
                pnlPendingBill.BringToFront();
                pnlPendingBill.Focus();
                pnlPendingBill.Enable(true);
            }
            else
            {
                MessageBox.Show("There Are No Pending Bill Found For Given Party.", "Debit Note", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtBillNo.IsRequired = true;
                txtPartyName.Focus();
            }
            }
            
        }
        /// <summary>
        /// If the suggestion list is open, leaving the box moves focus into the list instead.
        /// </summary>
        private void txtPartyName_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (pnlPartyList.Visible)
                pnlPartyList.Focus();
        }
        private void txtAccount_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (pnlAccountList.Visible)
                pnlAccountList.Focus();
        }
        #endregion

        /// <summary>
        /// Lists the stored debtor debit notes for the current firm and M_ID, adding one grid row
        /// per returned row. Rows are cleared first, so an empty result leaves the grid blank.
        /// </summary>
        private void fillGrid()
        {
                objDbn.BNAME_ID=BNAME_ID;
                objDbn.M_ID=clsStaticMember.M_ID;
                objDbn.F_ENTRY=clsDbnEntryMember.ENTRY_DEBIT_NOTE_DEBTOR;
                DataTable dt=objDbn.SelectAllDBN_ForGridShowDebtor();
                gridMain.Rows.Clear();
                if(dt.Rows.Count>0)
                {
                    foreach(DataRow dr in dt.Rows)
                {
                    gridMain.Rows.Add();
                    DataGridViewRow dgRow=gridMain.Rows[gridMain.Rows.Count-1];
                    dgRow.Cells["crNo"].Value=dr["F_CONTROL"];
                    dgRow.Cells["date"].Value=dr["F_DATE"];
                    dgRow.Cells["pname"].Value=dr["PARTY"];
                    dgRow.Cells["ac"].Value=dr["ACC"];
                    dgRow.Cells["amt"].Value=dr["F_AMT"];
                    dgRow.Cells["billNo"].Value=dr["BILL_NO"];
                }
                gridMain.PerformLayout();
                }
        }
        /// <summary>
        /// Suggests the next number as the highest stored note number plus one for this firm, M_ID
        /// and entry type; for example, a maximum of 41 gives 42.
        /// </summary>
        private void setNextCrNo()
        {
            objDbn.BNAME_ID = BNAME_ID;
            objDbn.M_ID = clsStaticMember.M_ID;
            objDbn.F_ENTRY = clsDbnEntryMember.ENTRY_DEBIT_NOTE_DEBTOR;
            txtCrNote.Text = (objDbn.getMaxNoteNo() + 1).ToString();

        }

        /// <summary>
        /// Escape in the number box closes the form.
        /// </summary>
        private void txtCrNote_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyCode==Keys.Escape)
            {
                txtCrNote.IsRequired = false;
                this.Close();
            }
        }

        /// <summary>
        /// Escape in the amount box drops the required flag and jumps back to the note number.
        /// </summary>
        private void txtAmt_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyCode==Keys.Escape)
            {
                txtAmt.IsRequired = false;
                txtCrNote.Focus();
            }
        }

        private void txtAmt_Enter(object sender, EventArgs e)
        {
            txtAmt.IsRequired = true;
        }

        /// <summary>
        /// Turns validation back on, which the Escape handler below may have switched off.
        /// </summary>
        private void txtBillNo_Enter(object sender, EventArgs e)
        {
            txtBillNo.CausesValidation = true;
        }

        /// <summary>
        /// Switching validation off lets focus leave for the party box without txtBillNo_Validating
        /// opening the pending-bill list again.
        /// </summary>
        private void txtBillNo_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyCode==Keys.Escape)
            {
                txtBillNo.CausesValidation = false;
                txtPartyName.Focus();
                pnlPendingBill.Hide();
                txtBillNo.BackColor = clsColor.CcEndEditBackClr;
            }
        }

        /// <summary>
        /// Runs only in new-note mode, so re-entering the number while correcting does not reopen
        /// the panel. A positive ID means the number is already used, and that ID stays in objDbn
        /// for the panel's actions.
        /// </summary>
        private void txtCrNote_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if(!string.IsNullOrEmpty(txtCrNote.Text) && IsSave)
            {
                objDbn.BNAME_ID = BNAME_ID;
                objDbn.F_ENTRY = clsDbnEntryMember.ENTRY_DEBIT_NOTE_DEBTOR;
                objDbn.M_ID = clsStaticMember.M_ID;
                objDbn.F_CONTROL = Convert.ToInt32(txtCrNote.Text);
                objDbn.ID= objDbn.getIdOfNoteNo();
                if (objDbn.ID > 0)
                {
                    pnlModify.Show();
                    pnlModify.Enable(true);
                    pnlModify.BringToFront();
                    pnlModify.BtnCorrect.Focus(); 
                }
            }
        }

        /// <summary>
        /// Because KeyPreview is on, this sees keys before the focused control. Ctrl with the save
        /// key or Ctrl+End saves. Escape closes an open paper-size or print panel and resets the
        /// form; the note has already been saved by then.
        /// </summary>
        private void fmPlainCreditNote_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control)
            {
                if (e.KeyCode == clsShortKeys.SaveKey || e.KeyCode == Keys.End)
                {
                    btnSave_Click(sender,e);
                    return;
                }
            }
            if(e.KeyCode==Keys.Escape)
            {
                if (pnlPaperSize.Visible)
                {
                    pnlPaperSize.Hide();
                    clearTxt();
                }
                else
                {
                    if (pnlPrint.Visible)
                    {
                        pnlPrint.Hide();
                        clearTxt();
                    }
                    
                }
            }
        }

        private void btnClose_Click_1(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Keeps focus in the box when the amount is zero or negative. An empty box passes here and
        /// is caught by btnSave_Click.
        /// </summary>
        private void txtAmt_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (txtAmt.Text != "" && Convert.ToDecimal(txtAmt.Text) <= 0)
                e.Cancel = true;
            
        }
    }
}
