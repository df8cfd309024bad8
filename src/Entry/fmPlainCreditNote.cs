/*
 * Saves a plain credit note that settles part or all of a pending sale bill. Choosing a firm
 * proposes the next note number and reloads the pending bills for the current party; choosing a
 * party reloads only the bills. Save checks the amount against the bill balance. It then writes
 * the DBN note, a credit FAT row for the party and a debit FAT row for the account, and updates
 * the bill's paid amount, in that order. Afterwards the firm handler runs again, so the number and
 * balances reflect the new note.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.EntryStaticMember;

namespace GstBilling.Entry
{
    /// <summary>
    /// Plain credit note to a debtor, adjusted on one of its pending sale bills: the note is kept
    /// in DBN (F_ENTRY ENTRY_CREDIT_NOTE, numbered per firm), the party is credited and the chosen
    /// account debited in FAT (ENTRY CREDIT_NOTE_PLAIN), and the amount is added to the bill's
    /// paid amount.
    /// </summary>
    public partial class fmPlainCreditNote : Form
    {
        /// <summary>
        /// ID of the selected firm, set only by the firm handler. Bill lookup, note numbering and
        /// the FAT firm code all read it, so the firm handler must run before the party handler.
        /// </summary>
        private int BNAME_ID;

        public fmPlainCreditNote()
        {
            InitializeComponent();
        }

        private void fmPlainCreditNote_Load(object sender, EventArgs e)
        {
            cmbFirm.DisplayMember = "N_NAME";
            cmbFirm.ValueMember = "ID";
            cmbFirm.DataSource = clsStaticMember.dtFirmMain;
            cmbParty.DisplayMember = "A_NAME";
            cmbParty.ValueMember = "ID";
            cmbParty.DataSource = new AMS().getSearchPartyWhitoutSearch(PARTY_TYPE.ALL_DEBTOR);
            cmbAccount.DisplayMember = "A_NAME";
            cmbAccount.ValueMember = "ID";
            cmbAccount.DataSource = new AMS().getSearchPartyWhitoutSearch(PARTY_TYPE.ALL_GENRAL);
            dtDate.Value = DateTime.Now.Date;
            // Runs the firm handler directly because setting the initial selection in code raises
            // no SelectionChangeCommitted. This sets BNAME_ID before any bill lookup.
            cmbFirm_SelectionChangeCommitted(sender, e);
            cmbParty_SelectionChangeCommitted(sender, e);
        }

        private void cmbFirm_SelectionChangeCommitted(object sender, EventArgs e)
        {
            BNAME_ID = Convert.ToInt32(cmbFirm.SelectedValue);
            DBN objDbn = new DBN();
            objDbn.BNAME_ID = BNAME_ID;
            objDbn.M_ID = clsStaticMember.M_ID;
            objDbn.F_ENTRY = clsDbnEntryMember.ENTRY_CREDIT_NOTE;
            // Proposes the firm's highest credit note number plus one, so 41 becomes 42. The box
            // stays editable, and Save uses whatever integer it holds.
            txtCrNote.Text = (objDbn.getMaxNoteNo() + 1).ToString();
            cmbParty_SelectionChangeCommitted(sender, e);
        }

        private void cmbParty_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // With no party selected, the bill list keeps its previous contents.
            if (cmbParty.SelectedValue == null)
            {
                return;
            }
            SBT objSbt = new SBT();
            objSbt.M_ID = clsStaticMember.M_ID;
            objSbt.AMS_ID = Convert.ToInt32(cmbParty.SelectedValue);
            objSbt.BNAME_ID = BNAME_ID;
            DataTable dt = objSbt.getPendingBillList();
            // Computed display column that joins the bill number, date and balance with spaces.
            dt.Columns.Add("TEXT", typeof(string), "BILL_NO + '  ' + F_DATE + '  Bal. ' + BAL");
            cmbBill.DisplayMember = "TEXT";
            cmbBill.ValueMember = "ID";
            cmbBill.DataSource = dt;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            decimal amt;
            int crNo;
            if (cmbBill.SelectedValue == null || cmbAccount.SelectedValue == null)
            {
                MessageBox.Show("Please Select Bill And Account.", "Credit Note", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The note number must parse as an integer because it is stored in the DBN F_CONTROL
            // field.
            if (!decimal.TryParse(txtAmt.Text, out amt) || amt <= 0 || !int.TryParse(txtCrNote.Text, out crNo))
            {
                MessageBox.Show("Please Enter Note No. And Amount.", "Credit Note", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            SBT objSbt = new SBT();
            objSbt.ID = Convert.ToInt32(cmbBill.SelectedValue);
            objSbt.GetSBTDetailByID();
            // The bill is reloaded by its ID to get its current balance. The amount may equal the
            // balance but not exceed it: with a balance of 1000, 1000 passes and 1000.01 is
            // refused.
            if (amt > fmCashRealisation.getBalance(objSbt))
            {
                MessageBox.Show("Amount Is More Than Bill Balance.", "Credit Note", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            int AMS_ID = Convert.ToInt32(cmbParty.SelectedValue);
            int ACCOUNT_ID = Convert.ToInt32(cmbAccount.SelectedValue);

            DBN objDbn = new DBN();
            objDbn.F_DATE = dtDate.Value.Date;
            objDbn.BNAME_ID = BNAME_ID;
            objDbn.M_ID = clsStaticMember.M_ID;
            // The party is the credit side and the chosen account the debit side. F_ADJBILL links
            // the note to the bill.
            objDbn.F_CRCODE = AMS_ID;
            objDbn.F_DBCODE = ACCOUNT_ID;
            objDbn.F_ENTRY = clsDbnEntryMember.ENTRY_CREDIT_NOTE;
            objDbn.F_NARR = txtNarration.Text;
            objDbn.F_AMT = amt;
            objDbn.F_CONTROL = crNo;
            objDbn.F_CANCEL = false;
            objDbn.F_ADJBILL = objSbt.ID;
            objDbn.F_EXUP = clsDbnEntryMember.F_EXUP_LOCAL;
            objDbn.SaveDBN();

            // One FAT object serves both rows, so the fields set here are shared. F_CONTROL holds
            // the bill ID and F_BDATE the bill's date, not the note's.
            FAT objFat = new FAT();
            objFat.M_ID = clsStaticMember.M_ID;
            objFat.F_DATE = dtDate.Value.Date;
            objFat.F_BDATE = objSbt.F_DATE.Date;
            objFat.F_BILLNO = objSbt.BILL_NO;
            objFat.V_NO = AMS_ID;
            objFat.F_CONTROL = objSbt.ID;
            objFat.F_COMP = clsStaticMember.getFirmSttype(BNAME_ID);
            objFat.ENTRY = clsFatStaticMember.CREDIT_NOTE_PLAIN;
            objFat.REF_NO = txtCrNote.Text;

            objFat.A_CODE = AMS_ID;
            objFat.DBT_CDT = 'C';
            objFat.PARTICULAR = "By Credit Note " + txtCrNote.Text + " Adjusted On Bill No." + objSbt.BILL_NO;
            objFat.AMOUNT = amt;
            objFat.SaveFAT();

            // Only the account, side, text and signed amount change for the second save. An amount
            // of 300 gives +300 for the party and -300 for the account.
            objFat.A_CODE = ACCOUNT_ID;
            objFat.DBT_CDT = 'D';
            objFat.PARTICULAR = "To Credit Note " + txtCrNote.Text + " Adjusted On Bill No." + objSbt.BILL_NO;
            objFat.AMOUNT = -amt;
            objFat.SaveFAT();

            // A fresh SBT carries just the bill ID and this note's amount, not the loaded bill's
            // other figures.
            SBT objPaid = new SBT();
            objPaid.ID = objSbt.ID;
            objPaid.F_PDAMT = amt;
            objPaid.ModifySbtPaidAmt();

            txtAmt.Clear();
            txtNarration.Clear();
            // Rerunning the firm handler advances the note number and reloads the pending bills
            // with their new balances.
            cmbFirm_SelectionChangeCommitted(sender, e);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
