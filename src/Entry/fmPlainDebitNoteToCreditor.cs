/*
 * Records a debit note against a creditor party, sets it against one of that party's pending
 * bills, posts two ledger rows and changes the bill's paid amount. The constructor builds pop-up
 * panels for firm, party, account, pending bill, existing note, print and paper size, and their
 * selections fill the shared objAms, objAccount and objPit objects. Typing a note number that
 * already exists offers the modify panel; Correct loads the note through fillModify and snapshots
 * its party, bill and amount into the MODIFY_ fields. Saving validates, removes the old ledger
 * rows when correcting, writes the note, posts new ledger rows, moves the paid amounts and then
 * shows print choices. clearTxt resets the screen and state after every outcome.
 */
#region uses
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

using GstBilling.AppClass;
using GstBilling.UserCustomControl;
using GstBilling.Printing.Entry;
using System.IO;
using GstBilling.GridClass;
#endregion
namespace GstBilling.Entry
{
    public partial class fmPlainDebitNoteToCreditor : Form
    {
        //User Define Control Start
        ucFormHeaderPanel ucHeader;
        /// <summary>
        /// Created only when more than one firm exists; otherwise it stays null, which the load
        /// handler checks before using it.
        /// </summary>
        private ucFirmSelectSingle pnlFirmList;
        /// <summary>
        /// Party lookup; its selection loads objAms, the party credited by the note.
        /// </summary>
        private ucPartyListSimple pnlPartyList;
        /// <summary>
        /// A second instance of the same lookup type, serving the account field and loading
        /// objAccount.
        /// </summary>
        private ucPartyListSimple pnlAccountList;
        private ucPrintPnlWithoutExcel pnlPrint;
        /// <summary>
        /// Filled with the chosen party's pending bills for this firm; its selection loads objPit.
        /// </summary>
        private ucPartyPendingBill pnlPendingBill;
        /// <summary>
        /// Shown when a typed note number already exists, offering correct, delete or close.
        /// </summary>
        private ucSaleBillAlreadyExitsPnl pnlModify;
        private GstBilling.UcCommon.ucPaperSize pnlPaperSize;

        //User Define Control End

        //Object Section Start
        DbClass.PIT objPit = new DbClass.PIT();
        /// <summary>
        /// Holds the note being saved, corrected or deleted; txtCrNote_Validating sets its ID, and
        /// fillGrid and setNextCrNo also overwrite its firm, M_ID and entry-type filter fields.
        /// </summary>
        DbClass.DBN objDbn = new DbClass.DBN();

        /// <summary>
        /// Party credited by the note; an ID of 0 means no party has been chosen, and save refuses
        /// it.
        /// </summary>
        DbClass.AMS objAms = new DbClass.AMS();
        /// <summary>
        /// Account debited by the note; an ID of 0 means none chosen.
        /// </summary>
        DbClass.AMS objAccount = new DbClass.AMS();
        /// <summary>
        /// Reused for both ledger rows and for their deletion, so every needed field is set before
        /// each call.
        /// </summary>
        DbClass.FAT objFat = new DbClass.FAT();
        /// <summary>
        /// Reads the note to print by ID, set in setValueToPrintClass.
        /// </summary>
        clsPlainDebitNoteToCreditorPrint objPrint = new clsPlainDebitNoteToCreditorPrint();
        //Object Section End

        int BNAME_ID;
        /// <summary>
        /// Firm type code, copied into F_COMP of each ledger row written or deleted.
        /// </summary>
        char F_STTYPE;
        /// <summary>
        /// True for a new note; false after Correct, which makes save call ModifyDBN and skips the
        /// existing-number check.
        /// </summary>
        bool IsSave = true;
        /// <summary>
        /// Set once save passes validation so a repeated Save or Ctrl shortcut does nothing while
        /// the print panel is up; only clearTxt clears it.
        /// </summary>
        bool IsSaveInProcess;
        /// <summary>
        /// Amount of the stored note before editing, subtracted from its bill's paid amount;
        /// clearTxt resets it to 0.
        /// </summary>
        decimal MODIFY_PDAMT;
        /// <summary>
        /// Party of the stored note, used as V_NO when its ledger rows are deleted.
        /// </summary>
        int MODIFY_AMS_ID;
        /// <summary>
        /// Bill the stored note was set against, which may differ from the bill chosen during a
        /// correction.
        /// </summary>
        int MODIFY_PIT_ID;


        /// <summary>
        /// The designer controls exist after InitializeComponent, so the panels below can be linked
        /// to text boxes.
        /// </summary>
        public fmPlainDebitNoteToCreditor()
        {
            // The header panel is added after the designer controls.
            InitializeComponent();
            ucHeader = new ucFormHeaderPanel();
            this.Controls.Add(ucHeader);

            ucHeader.LblTitle.Text = "Plain Debit Note To Creditor";

            // With several firms the user must pick one first; with one firm the firm, its type
            // and the next note number are set at once.
            if (clsStaticMember.dtFirmMain.Rows.Count > 1)
            {
                pnlFirmList = new ucFirmSelectSingle();
                // Centres the panel: on the 1016-wide borderless form a 400-wide panel gets x =
                // (1016 - 400) / 2 = 308; the same formula places every panel below.
                pnlFirmList.Location = new Point((this.Width - pnlFirmList.Width) / 2, (this.Height - pnlFirmList.Height) / 2);
                this.Controls.Add(pnlFirmList);
                pnlFirmList.Show();
                pnlFirmList.BringToFront();
                pnlFirmList.onItemSelect += new EventHandler(pnlFirmList_onItemSelect);
            }
            else
            {
                // The firm is known here, so setNextCrNo can use BNAME_ID straight away.
                BNAME_ID = clsStaticMember.getFirmIdSingleCompany();
                F_STTYPE = clsStaticMember.getFirmSttype(BNAME_ID);
                setNextCrNo();
                txtCrNote.Focus();
            }

            pnlPartyList = new ucPartyListSimple();
            pnlPartyList.Location = new Point((this.Width - pnlPartyList.Width) / 2, (this.Height - pnlPartyList.Height) / 2);
            this.Controls.Add(pnlPartyList);
            // ctr links the lookup to the text box it serves.
            pnlPartyList.ctr = txtPartyName;
            pnlPartyList.Hide();
            pnlPartyList.onItemSelect += new EventHandler(pnlPartyList_onItemSelect);

            // The account lookup uses the same party type filter as the party lookup, so any party
            // can be the debited account.
            pnlAccountList = new ucPartyListSimple();
            pnlAccountList.Location = new Point((this.Width - pnlAccountList.Width) / 2, (this.Height - pnlAccountList.Height) / 2);
            this.Controls.Add(pnlAccountList);
            pnlAccountList.ctr = txtAccount;
            pnlAccountList.Hide();
            pnlAccountList.onItemSelect += new EventHandler(pnlAccountList_onItemSelect);


            // The print panel offers no print, print one, print two and PDF; it stays hidden until
            // a save succeeds.
            pnlPrint = new ucPrintPnlWithoutExcel();
            pnlPrint.Location = new Point((this.Width - pnlPrint.Width) / 2, (this.Height - pnlPrint.Height) / 2);
            this.Controls.Add(pnlPrint);
            // Not printing just resets the form.
            pnlPrint.BtnPrintPnlNotPrint.Click += new EventHandler(BtnPrintPnlNotPrint_Click);
            // Both print buttons lead to the same paper-size choice.
            pnlPrint.BtnPrintPnlPrintOne.Click += new EventHandler(BtnPrintPnlPrintOne_Click);
            pnlPrint.BtnPrintPnlPrintTwo.Click += new EventHandler(BtnPrintPnlPrintTwo_Click);
            pnlPrint.BtnPdf.Click +=new EventHandler(BtnPdf_Click);
            pnlPrint.Hide();

            // Pending bills are listed for the party in objAms and the firm in BNAME_ID, set on
            // each bill-number validation.
            pnlPendingBill = new ucPartyPendingBill();
            pnlPendingBill.Location = new Point((this.Width - pnlPendingBill.Width) / 2, (this.Height - pnlPendingBill.Height) / 2);
            this.Controls.Add(pnlPendingBill);
            pnlPendingBill.ctr = txtBillNo;
            pnlPendingBill.Hide();
            pnlPendingBill.onItemSelect += new EventHandler(pnlPendingBill_onItemSelect);
            pnlPendingBill.VisibleChanged += new EventHandler(pnlPendingBill_VisibleChanged);

            // Shown from txtCrNote_Validating when the typed number belongs to a saved note.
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

            // The paper-size buttons pass 6, 8 or 12 to printBill.
            pnlPaperSize = new UcCommon.ucPaperSize();
            pnlPaperSize.Location = new Point((this.Width - pnlPaperSize.Width) / 2, (this.Height - pnlPaperSize.Height) / 2);
            this.Controls.Add(pnlPaperSize);
            pnlPaperSize.Hide();
            pnlPaperSize.Btn6Inch.Click += new EventHandler(Btn6Inch_Click);
            pnlPaperSize.Btn8Inch.Click += new EventHandler(Btn8Inch_Click);
            pnlPaperSize.Btn12Inch.Click += new EventHandler(Btn12Inch_Click);
        }
        /// <summary>
        /// Column names here are the keys fillGrid writes into, so this must run before the first
        /// fillGrid.
        /// </summary>
        void gridColumn()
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

            // The shared grid styling is applied first and the settings after it adjust this grid.
            clsGridDesign.GridDesignReportWithoudBorder_LowFont(gridMain, true);
            gridMain.DefaultCellStyle.BackColor = Color.WhiteSmoke;
            gridMain.AllowUserToAddRows = false;
            gridMain.Columns["amt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["crNo"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // Numeric amounts such as 1250.5 display as 1250.50.
            gridMain.Columns["amt"].DefaultCellStyle.Format = "0.00";
            gridMain.ReadOnly = true;
        }

        /// <summary>
        /// Each paper-size button hides the panel, prints at that size and then resets the form for
        /// the next note.
        /// </summary>
        void Btn12Inch_Click(object sender, EventArgs e)
        {
            pnlPaperSize.Hide();
            printBill(12);
            clearTxt();
        }

        void Btn8Inch_Click(object sender, EventArgs e)
        {
            pnlPaperSize.Hide();
            printBill(8);
            clearTxt();
        }

        void Btn6Inch_Click(object sender, EventArgs e)
        {
            pnlPaperSize.Hide();
            printBill(6);
            clearTxt();
        }
        /// <summary>
        /// Printing needs objDbn.ID to still name the note just saved or loaded, so it runs before
        /// clearTxt.
        /// </summary>
        void printBill(int paperSize)
        {
            setValueToPrintClass(paperSize);
            objPrint.printToPrinter();
        }
        /// <summary>
        /// Only the note ID and paper size are handed over; the print class reads everything else
        /// itself.
        /// </summary>
        void setValueToPrintClass(int paperSize)
        {
            objPrint.DBN_ID = objDbn.ID;
            objPrint.PAPER_SIZE = paperSize;
        }
        //Report Button Click Start
        private void BtnDelete_Click(object sender, EventArgs e)
        {
            // The default button is No, so a stray Enter does not delete.
            DialogResult result = MessageBox.Show("Are you sure want to delete?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (result == DialogResult.Yes)
            {
                // Reloads the note by the ID set when its number was validated.
                objDbn.GetDBNDetailByID();

                objAms.ID = objDbn.F_CRCODE;
                objAms.GetAMSDetailByID();

                objAccount.ID = objDbn.F_DBCODE;
                objAccount.GetAMSDetailByID();

                // F_ADJBILL is nullable; .Value requires the stored note to carry an adjusted
                // bill.
                objPit.ID = objDbn.F_ADJBILL.Value;
                objPit.GetPITDetailByID();


                // deletePaidAmt and deleteFat read these snapshot fields, so they are filled
                // before those calls.
                MODIFY_AMS_ID = objAms.ID;
                MODIFY_PIT_ID = objPit.ID;
                MODIFY_PDAMT = objDbn.F_AMT;

                // The paid amount is reversed on the reloaded bill, then the ledger rows go, then
                // the note row itself.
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

        private void BtnClose_Click(object sender, EventArgs e)
        {
            // Closing the modify panel keeps the typed number so the user can change it.
            pnlModify.Hide();
            txtCrNote.Focus();
        }

        private void BtnCorrect_Click(object sender, EventArgs e)
        {
            // Switches save to modify mode; fillModify needs objDbn.ID from the number validation.
            IsSave = false;
            fillModify();
            txtPartyName.Focus();
            pnlModify.Hide();
        }
        /// <summary>
        /// PDF export always uses paper size 12 and resets the form only if a file name was chosen.
        /// </summary>
        void BtnPdf_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfdPdf = new SaveFileDialog();
            sfdPdf.Filter = "PDF File (.PDF)|*.PDF";
            if (sfdPdf.ShowDialog() == DialogResult.OK)
            {
                // The print class builds the same output for the PDF as for the printer.
                setValueToPrintClass(12);
                clsSaveFiles.savePdf(objPrint.genratePrn(), sfdPdf.FileName);
                clearTxt();
            }
        }
        /// <summary>
        /// Same steps as print one: the form is disabled and only the paper-size panel stays
        /// usable.
        /// </summary>
        void BtnPrintPnlPrintTwo_Click(object sender, EventArgs e)
        {
            this.Enable(false);
            pnlPrint.Hide();
            pnlPaperSize.Show();
            pnlPaperSize.Enable(true);
            pnlPaperSize.BringToFront();
            pnlPaperSize.Btn6Inch.Focus();
        }

        /// <summary>
        /// Disabling the form and enabling only the panel forces a paper-size choice or Escape.
        /// </summary>
        void BtnPrintPnlPrintOne_Click(object sender, EventArgs e)
        {
            this.Enable(false);
            pnlPrint.Hide();
            pnlPaperSize.Show();
            pnlPaperSize.Enable(true);
            pnlPaperSize.BringToFront();
            pnlPaperSize.Btn6Inch.Focus();
        }

        /// <summary>
        /// Skipping print still resets the form and refreshes the number and grid.
        /// </summary>
        void BtnPrintPnlNotPrint_Click(object sender, EventArgs e)
        {
            clearTxt();
        }
        
        //Report Button Click End
        void pnlPendingBill_VisibleChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Suggests the bill's outstanding amount as total minus paid plus discount, e.g. 10000 -
        /// 6000 + 500 = 4500.
        /// </summary>
        void pnlPendingBill_onItemSelect(object sender, EventArgs e)
        {
            objPit.ID = pnlPendingBill.PIT_ID;
            objPit.GetPITDetailByID();
            txtBillNo.Text = objPit.INVOICE_NO;
            txtAmt.Text = (objPit.INV_TOT_AM - objPit.F_PDAMT + objPit.F_DISC).ToString();
            txtAmt.Focus();
        }

        /// <summary>
        /// BNAME_ID and F_STTYPE are set before setNextCrNo and fillGrid because both filter by
        /// firm.
        /// </summary>
        void pnlFirmList_onItemSelect(object sender, EventArgs e)
        {
            // The chosen firm name is appended to the header title.
            ucHeader.LblTitle.Text = ucHeader.LblTitle.Text + " (" + pnlFirmList.FIRM_NAME + ")";
            F_STTYPE = pnlFirmList.F_STTYPE;
            BNAME_ID = pnlFirmList.BNAME_ID;
            this.Enable(true);
            txtCrNote.Focus();
            setNextCrNo();
            fillGrid();
        }

        /// <summary>
        /// Reloads the full party record by the ID chosen in the list and shows name and address.
        /// </summary>
        void pnlPartyList_onItemSelect(object sender, EventArgs e)
        {
            objAms.ID = pnlPartyList.objAms.ID;
            objAms.GetAMSDetailByID();
            txtPartyName.Text = objAms.A_NAME + "," + objAms.A_ADR;
            txtAccount.Focus();
        }

        /// <summary>
        /// Same as the party lookup but fills objAccount and the account field.
        /// </summary>
        void pnlAccountList_onItemSelect(object sender, EventArgs e)
        {
            objAccount.ID = pnlAccountList.objAms.ID;
            objAccount.GetAMSDetailByID();
            txtAccount.Text = objAccount.A_NAME + "," + objAccount.A_ADR;
            txtNarration.Focus();
        }

        /// <summary>
        /// The grid columns are created here, so fillGrid is deferred to load or firm selection.
        /// </summary>
        private void fmPlainCreditNote_Load(object sender, EventArgs e)
        {
            gridColumn();
            // While the firm panel is up, the rest of the form stays disabled.
            if (pnlFirmList != null && pnlFirmList.Visible)
            {
                this.Enable(false);
                pnlFirmList.Enable(true);
            }
            else
            {
                // Single-firm path: the next number was already set in the constructor, so only
                // the grid is filled.
                txtCrNote.Focus();
                fillGrid();
            }
        }

        /// <summary>
        /// Each keystroke refills the party list from the typed text; blank text hides it.
        /// </summary>
        private void txtPartyName_TextChanged(object sender, EventArgs e)
        {
            if (txtPartyName.Text.Trim() != "")
                pnlPartyList.fillList(txtPartyName.Text, EntryStaticMember.PARTY_TYPE.ALL_PARTY);
            else
                pnlPartyList.Hide();
        }

        /// <summary>
        /// Same live lookup for the account field.
        /// </summary>
        private void txtAccount_TextChanged(object sender, EventArgs e)
        {
            if (txtAccount.Text.Trim() != "")
                pnlAccountList.fillList(txtAccount.Text, EntryStaticMember.PARTY_TYPE.ALL_PARTY);
            else
                pnlAccountList.Hide();
        }
        //Key Down Section Strat
        private void txtPartyName_KeyDown(object sender, KeyEventArgs e)
        {
            // Down moves into the list; Escape first hides an open list, and only a second Escape
            // drops the required flag and closes the form.
            if (e.KeyCode == Keys.Down)
                pnlPartyList.Focus();
            else if (e.KeyCode == Keys.Escape)
            {
                // With the list open, Escape only hides it and the form stays open.
                if (pnlPartyList.Visible)
                    pnlPartyList.Hide();
                else
                {
                    txtPartyName.IsRequired = false;
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Same keys as the party field, applied to the account list.
        /// </summary>
        private void txtAccount_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
                pnlAccountList.Focus();
            else if (e.KeyCode == Keys.Escape)
            {
                if (pnlAccountList.Visible)
                    pnlAccountList.Hide();
                else
                {
                    txtAccount.IsRequired = false;
                    this.Close();
                }
            }
        }
        //Key Down Section End

        void memberValSetDbn()
        {
            // Copies the screen and the chosen party, account and bill into objDbn; save has
            // already checked the number and amount are filled.
            objDbn.F_DATE = dtDate.Value.Date;
            objDbn.BNAME_ID = BNAME_ID;
            objDbn.M_ID = clsStaticMember.M_ID;
            // The party is stored as F_CRCODE and the account as F_DBCODE.
            objDbn.F_CRCODE = objAms.ID;
            objDbn.F_DBCODE = objAccount.ID;
            objDbn.F_ENTRY = EntryStaticMember.clsDbnEntryMember.ENTRY_DEBIT_NOTE_CREDITOR;
            objDbn.F_NARR = txtNarration.Text;
            objDbn.F_AMT = Convert.ToDecimal(txtAmt.Text);
            // The typed note number becomes F_CONTROL, the key used to look up existing notes.
            objDbn.F_CONTROL = Convert.ToInt32(txtCrNote.Text);
            objDbn.F_CANCEL = false;
            // Links the note to the chosen bill so delete and correct can find it again.
            objDbn.F_ADJBILL = objPit.ID;
            objDbn.F_EXUP = EntryStaticMember.clsDbnEntryMember.F_EXUP_LOCAL;
        }

        /// <summary>
        /// Posts two rows of equal size and opposite sign, e.g. amount 4500 gives a C row of 4500
        /// and a D row of -4500.
        /// </summary>
        void memberValFat()
        {
            // Fields set before the first SaveFAT carry into the second, so only account, side,
            // text and amount change between them.
            objFat.F_DATE = dtDate.Value.Date;
            objFat.F_BDATE = objPit.INV_DATE.Date;
            objFat.F_BILLNO = objPit.INVOICE_NO;
            objFat.V_NO = objAms.ID;
            objFat.F_CONTROL = objPit.ID;
            objFat.F_COMP = F_STTYPE;
            objFat.ENTRY = clsFatStaticMember.DEBIT_NOTE_PLAIN;
            objFat.REF_NO = txtCrNote.Text;
            Decimal amt = Convert.ToDecimal(txtAmt.Text);
            // The credit row goes to the bill's own party in AMS_ID, while V_NO holds objAms.ID.
            objFat.A_CODE = objPit.AMS_ID;
            objFat.DBT_CDT = 'C';
            objFat.PARTICULAR = "By Debit Note " + txtCrNote.Text + " Adjuste On Bill No." + objPit.INVOICE_NO;
            objFat.AMOUNT = amt;
            objFat.SaveFAT();

            // The debit row goes to the account chosen in the account field.
            objFat.A_CODE = objAccount.ID;
            objFat.DBT_CDT = 'D';
            objFat.PARTICULAR = "To Debit Note " + txtCrNote.Text + " Adjuste On Bill No." + objPit.INVOICE_NO;
            objFat.AMOUNT = -amt;
            objFat.SaveFAT();
        }

        /// <summary>
        /// Removes the ledger rows of the stored note by its bill, party, firm type and entry type.
        /// </summary>
        void deleteFat()
        {
            // A local PIT shadows the field so loading the old bill leaves the currently chosen
            // bill untouched.
            DbClass.PIT objPit = new DbClass.PIT();
            objPit.ID = MODIFY_PIT_ID;
            objPit.GetPITDetailByID();
            // The date comes from the stored note (objDbn is not yet refilled from the screen),
            // the reference number from the screen, and the bill and party from the MODIFY_ fields.
            objFat.F_DATE = objDbn.F_DATE;
            objFat.V_NO = MODIFY_AMS_ID;
            objFat.F_COMP = F_STTYPE;
            objFat.F_BDATE = objPit.INV_DATE.Date;
            objFat.F_BILLNO = objPit.INVOICE_NO;
            objFat.ENTRY = clsFatStaticMember.DEBIT_NOTE_PLAIN;
            objFat.F_CONTROL = objPit.ID;
            objFat.REF_NO = txtCrNote.Text;
            objFat.deleteFatPlainDebitNote();
        }

        /// <summary>
        /// Sends the old amount negated to the old bill and the new amount as is to the chosen
        /// bill, e.g. correcting 3000 to 4500 sends -3000 and 4500.
        /// </summary>
        void updatePitPaidAmt()
        {
            // The stored amount (none for a new note) comes off the bill it was set against,
            // which in correct mode need not be the bill now chosen.
            DbClass.PIT objpit = new DbClass.PIT();
            // This local object carries only an ID and an amount.
            objpit.ID = MODIFY_PIT_ID;
            objpit.F_PDAMT = -MODIFY_PDAMT;
            objpit.ModifyPitPaidAmt();
            objPit.F_PDAMT = Convert.ToDecimal(txtAmt.Text);
            objPit.ModifyPitPaidAmt();
        }

        /// <summary>
        /// Sends the stored amount negated to the bill reloaded by the delete handler.
        /// </summary>
        void deletePaidAmt()
        {
            objPit.F_PDAMT = -MODIFY_PDAMT;
            objPit.ModifyPitPaidAmt();
        }

        /// <summary>
        /// Requires objDbn.ID to be set by txtCrNote_Validating; fills the screen and the MODIFY_
        /// snapshot from the stored note.
        /// </summary>
        void fillModify()
        {
            objDbn.GetDBNDetailByID();
            dtDate.Value = objDbn.F_DATE;
            objAms.ID = objDbn.F_CRCODE;
            objAms.GetAMSDetailByID();
            // Party and account are shown as name, comma and address.
            txtPartyName.Text = objAms.A_NAME + ", " + objAms.A_ADR;
            objAccount.ID = objDbn.F_DBCODE;
            objAccount.GetAMSDetailByID();
            txtAccount.Text = objAccount.A_NAME + ", " + objAccount.A_ADR;
            txtNarration.Text = objDbn.F_NARR;
            txtAmt.Text = objDbn.F_AMT.ToString();
            objPit.ID = objDbn.F_ADJBILL.Value;
            objPit.GetPITDetailByID();
            txtBillNo.Text = objPit.INVOICE_NO;

            // These snapshot values are later read by deleteFat and updatePitPaidAmt during save.
            MODIFY_AMS_ID = objAms.ID;
            MODIFY_PIT_ID = objPit.ID;
            MODIFY_PDAMT = objDbn.F_AMT;
        }

        /// <summary>
        /// Closes every pop-up, re-enables the form, empties the fields and selections, returns to
        /// new-note mode and fetches the next number and grid.
        /// </summary>
        void clearTxt()
        {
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
            // Zero IDs make the save checks reject a form whose text was typed but not chosen from
            // a list.
            objAms.ID = 0;
            objAccount.ID = 0;
            objPit.ID = 0;
            MODIFY_PDAMT = 0;
            IsSave = true;
            IsSaveInProcess = false;
            setNextCrNo();
            fillGrid();
        }

        /// <summary>
        /// Each chosen item is checked twice: the text must be filled and the matching ID must be
        /// non-zero.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (IsSaveInProcess == false)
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
                if (objPit.ID == 0)
                {
                    MessageBox.Show("Please Fill Bill No.");
                    txtBillNo.Focus();
                    return;
                }
                // Zero or negative amounts are refused after the empty check, so Convert sees a
                // non-empty value.
                if (Convert.ToDecimal(txtAmt.Text) <= 0)
                {
                    MessageBox.Show("Please Fill Amount.");
                    txtAmt.Focus();
                    return;
                }

                // Set before any write so the repeated shortcut cannot save twice.
                IsSaveInProcess = true;
                // In correct mode the old ledger rows go first, while objDbn still holds the
                // stored values.
                if (IsSave == false)
                {
                    deleteFat();
                }
                memberValSetDbn();
                if (IsSave)
                    objDbn.SaveDBN();
                else
                    objDbn.ModifyDBN();
                // Ledger rows and paid amounts follow the note write, using the same screen
                // values.
                memberValFat();
                updatePitPaidAmt();
                // The form stays disabled until a print choice or Escape calls clearTxt.
                this.Enable(false);
                pnlPrint.Show();
                pnlPrint.Enable(true);
                pnlPrint.BringToFront();
                pnlPrint.BtnPrintPnlNotPrint.Focus();
            }
        }

        /// <summary>
        /// Runs only while no bill has been chosen; loads the party's pending bills for this firm.
        /// </summary>
        private void txtBillNo_Validating(object sender, CancelEventArgs e)
        {
            if (string.IsNullOrEmpty(txtBillNo.Text) || objPit.ID == 0)
            {
                pnlPendingBill.AMS_ID = objAms.ID;
                pnlPendingBill.BNAME_ID = BNAME_ID;
                pnlPendingBill.fillList();
                // Visibility after fillList is treated as entries found.
                if (pnlPendingBill.Visible)
                {
                    pnlPendingBill.BringToFront();
                    pnlPendingBill.Focus();
                    pnlPendingBill.Enable(true);
                }
                else
                {
                    // With no pending bill the required flag is dropped so focus can go back to
                    // the party field.
                    MessageBox.Show("There Are No Pending Bill Found For Given Party.", "Debit Note", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txtBillNo.IsRequired = false;
                    txtPartyName.Focus();
                }
            }
        }

        /// <summary>
        /// Leaving the field with the list open sends focus into the list instead.
        /// </summary>
        private void txtPartyName_Validating(object sender, CancelEventArgs e)
        {
            if (pnlPartyList.Visible)
                pnlPartyList.Focus();
        }

        /// <summary>
        /// Same as the party field, for the account list.
        /// </summary>
        private void txtAccount_Validating(object sender, CancelEventArgs e)
        {
            if (pnlAccountList.Visible)
                pnlAccountList.Focus();
        }

        /// <summary>
        /// Lists notes of this firm, M_ID and entry type; the grid is cleared on every call, so an
        /// empty result leaves it empty.
        /// </summary>
        void fillGrid()
        {
            objDbn.BNAME_ID = BNAME_ID;
            objDbn.M_ID = clsStaticMember.M_ID;
            objDbn.F_ENTRY = EntryStaticMember.clsDbnEntryMember.ENTRY_DEBIT_NOTE_CREDITOR;
            DataTable dtable = objDbn.SelectAllDBN_ForGridShowCreditor();
            gridMain.Rows.Clear();
            if (dtable.Rows.Count > 0)
            {
                foreach (DataRow dRow in dtable.Rows)
                {
                    gridMain.Rows.Add();
                    // The new row is the last one because user-added rows are turned off.
                    DataGridViewRow gridRow = gridMain.Rows[gridMain.Rows.Count - 1];
                    gridRow.Cells["crNo"].Value = dRow["F_CONTROL"];
                    gridRow.Cells["date"].Value = dRow["F_DATE"];
                    gridRow.Cells["pname"].Value = dRow["PARTY"];
                    gridRow.Cells["ac"].Value = dRow["ACC"];
                    gridRow.Cells["amt"].Value = dRow["F_AMT"];
                    gridRow.Cells["billNo"].Value = dRow["BILL_NO"];
                }
                gridMain.PerformLayout();
            }
        }

        /// <summary>
        /// Takes the highest stored number for this firm, M_ID and entry type plus one, e.g. 17
        /// gives 18.
        /// </summary>
        void setNextCrNo()
        {
            objDbn.BNAME_ID = BNAME_ID;
            objDbn.M_ID = clsStaticMember.M_ID;
            objDbn.F_ENTRY = EntryStaticMember.clsDbnEntryMember.ENTRY_DEBIT_NOTE_CREDITOR;
            txtCrNote.Text = (objDbn.getMaxNoteNo() + 1).ToString();
        }

        /// <summary>
        /// Escape on the number field drops its required flag and closes the form.
        /// </summary>
        private void txtCrNote_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                txtCrNote.IsRequired = false;
                this.Close();
            }
        }

        /// <summary>
        /// Escape on the amount drops its required flag and returns to the note number.
        /// </summary>
        private void txtAmt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                txtAmt.IsRequired = false;
                txtCrNote.Focus();
            }
        }

        /// <summary>
        /// Restores the required flag that Escape may have cleared.
        /// </summary>
        private void txtAmt_Enter(object sender, EventArgs e)
        {
            txtAmt.IsRequired = true;
        }

        /// <summary>
        /// Re-enables validation that Escape on this field turns off.
        /// </summary>
        private void txtBillNo_Enter(object sender, EventArgs e)
        {
            txtBillNo.CausesValidation = true;
        }

        private void txtBillNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Turning validation off lets focus leave without opening the pending bill lookup.
                txtBillNo.CausesValidation = false;
                txtPartyName.Focus();
                pnlPendingBill.Hide();
                txtBillNo.BackColor = clsColor.CcEndEditBackClr;
            }
        }

        /// <summary>
        /// Only new-mode entries are checked; a match sets objDbn.ID, which Correct and Delete
        /// later use.
        /// </summary>
        private void txtCrNote_Validating(object sender, CancelEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtCrNote.Text) && IsSave)
            {
                objDbn.BNAME_ID = BNAME_ID;
                objDbn.F_ENTRY = EntryStaticMember.clsDbnEntryMember.ENTRY_DEBIT_NOTE_CREDITOR;
                objDbn.M_ID = clsStaticMember.M_ID;
                objDbn.F_CONTROL = Convert.ToInt32(txtCrNote.Text);
                objDbn.ID = objDbn.getIdOfNoteNo();
                // A positive ID means the number is taken, so the modify panel is shown.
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
        /// KeyPreview lets the form see keys first; Ctrl with the save key or End saves from any
        /// field.
        /// </summary>
        private void fmPlainCreditNote_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control == true)
            {
                if (e.KeyCode == clsShortKeys.SaveKey || e.KeyCode == Keys.End)
                {
                    btnSave_Click(sender, e);
                    return;
                }
            }
            // Escape on the paper-size or print panel skips printing and resets the form.
            if (e.KeyCode == Keys.Escape)
            {
                if (pnlPaperSize.Visible)
                {
                    pnlPaperSize.Hide();
                    clearTxt();
                }
                else if (pnlPrint.Visible)
                {
                    pnlPrint.Hide();
                    clearTxt();
                }
            }
        }

        /// <summary>
        /// Closes the form.
        /// </summary>
        private void btnClose_Click_1(object sender, EventArgs e)
        {
            this.Close();
        }

        private void txtAmt_Validating(object sender, CancelEventArgs e)
        {

        }
    }
}
