/*
 * Records and lists double-entry journal vouchers for one firm and day. Show captures the firm's
 * type code into F_COMP and fills the grid, and Save refuses to run until that has happened. Save
 * writes the debit row, links it to itself, writes the credit row against it, then reloads the
 * grid. Delete works only from the rows the grid currently lists, removing every row that shares
 * the selected row's F_CONTROL. The grid query and the new rows always read the date picker
 * afresh, but the firm comes from the last Show.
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
    /// Journal book: a voucher moves an amount from one account to another as two FAT rows with
    /// ENTRY JOURNAL_BOOK, the debit (-amount) and the credit (+amount), tied by F_CONTROL (the
    /// ID of the debit row). The day's vouchers of the chosen firm are listed.
    /// </summary>
    public partial class fmJournalBook : Form
    {
        /// <summary>
        /// Firm type code captured by the last Show. It stays '\0' until then, which is what Save
        /// checks. Changing the firm combo alone does not update it.
        /// </summary>
        private char F_COMP;
        private clsJournalBookExtension objJournal = new clsJournalBookExtension();

        public fmJournalBook()
        {
            InitializeComponent();
        }

        private void fmJournalBook_Load(object sender, EventArgs e)
        {
            cmbFirm.DisplayMember = "N_NAME";
            cmbFirm.ValueMember = "ID";
            cmbFirm.DataSource = clsStaticMember.dtFirmMain;

            cmbDebit.DisplayMember = "A_NAME";
            cmbDebit.ValueMember = "ID";
            cmbDebit.DataSource = new AMS().getSearchPartyWhitoutSearch(PARTY_TYPE.ALL_PARTY);
            cmbCredit.DisplayMember = "A_NAME";
            cmbCredit.ValueMember = "ID";
            // The debit and credit lists each get their own call. If both were bound to one shared
            // table, they would share a single selection position and always show the same
            // account.
            cmbCredit.DataSource = new AMS().getSearchPartyWhitoutSearch(PARTY_TYPE.ALL_PARTY);
            dtDate.Value = DateTime.Now.Date;
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            F_COMP = clsStaticMember.getFirmSttype(Convert.ToInt32(cmbFirm.SelectedValue));
            showJournal();
        }

        private void showJournal()
        {
            objJournal.ENTRY = clsFatStaticMember.JOURNAL_BOOK;
            objJournal.F_DATE = dtDate.Value.Date;
            objJournal.F_COMP = F_COMP;
            gridMain.DataSource = objJournal.getAllJournalBookEntry();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            decimal amount;
            if (F_COMP == '\0')
            {
                MessageBox.Show("Please Select Firm And Press Show.", "Journal Book", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Null covers an empty list. Equal IDs would post two rows that cancel out on the same
            // account.
            if (cmbDebit.SelectedValue == null || cmbCredit.SelectedValue == null || Convert.ToInt32(cmbDebit.SelectedValue) == Convert.ToInt32(cmbCredit.SelectedValue))
            {
                MessageBox.Show("Please Select Two Different Accounts.", "Journal Book", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (!decimal.TryParse(txtAmount.Text, out amount) || amount <= 0)
            {
                MessageBox.Show("Please Enter Amount.", "Journal Book", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtAmount.Focus();
                return;
            }
            string particular = txtParticular.Text.Trim();

            // With no particular typed, each row names the other side. A voucher of 500 debiting X
            // and crediting Y saves X with -500 and "To Y", and Y with +500 and "By X".
            FAT objDebit = newJournalRow(Convert.ToInt32(cmbDebit.SelectedValue), 'D', -amount,
                particular != "" ? particular : "To " + cmbCredit.Text);
            // The debit row's ID exists only after its insert. So it is saved first, then given
            // its own ID as F_CONTROL and updated.
            objDebit.ID = objDebit.SaveFAT();
            objDebit.F_CONTROL = objDebit.ID;
            objDebit.ModifyFAT();

            FAT objCredit = newJournalRow(Convert.ToInt32(cmbCredit.SelectedValue), 'C', amount,
                particular != "" ? particular : "By " + cmbDebit.Text);
            // Pointing the credit row at the debit ID is what lets Delete find both rows as one
            // voucher.
            objCredit.F_CONTROL = objDebit.ID;
            objCredit.SaveFAT();

            txtAmount.Clear();
            txtParticular.Clear();
            showJournal();
        }

        /// <summary>
        /// Builds an unsaved row with the picker date as both F_DATE and F_BDATE and the F_COMP
        /// from Show. Callers choose the account, side, signed amount and text.
        /// </summary>
        private FAT newJournalRow(int A_CODE, char DBT_CDT, decimal AMOUNT, string PARTICULAR)
        {
            FAT objFat = new FAT();
            objFat.M_ID = clsStaticMember.M_ID;
            objFat.F_DATE = dtDate.Value.Date;
            objFat.F_BDATE = dtDate.Value.Date;
            objFat.A_CODE = A_CODE;
            objFat.ENTRY = clsFatStaticMember.JOURNAL_BOOK;
            objFat.PARTICULAR = PARTICULAR;
            objFat.DBT_CDT = DBT_CDT;
            objFat.AMOUNT = AMOUNT;
            objFat.F_COMP = F_COMP;
            return objFat;
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (gridMain.CurrentRow == null)
            {
                return;
            }
            if (MessageBox.Show("Want To Delete Selected Voucher?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                // Both rows of the voucher go together.
                object control = gridMain.CurrentRow.Cells["F_CONTROL"].Value;
                // Only rows shown in the grid are scanned, so matches are limited to the listed
                // day and firm. Values are compared as strings.
                foreach (DataGridViewRow row in gridMain.Rows)
                {
                    if (Convert.ToString(row.Cells["F_CONTROL"].Value) == Convert.ToString(control))
                    {
                        FAT objFat = new FAT();
                        objFat.ID = Convert.ToInt32(row.Cells["ID"].Value);
                        objFat.DeleteFAT();
                    }
                }
                // The grid still lists the deleted rows until this reload.
                showJournal();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
