/*
 * Shows and edits one firm's cash book for a chosen day. Show fixes the firm (BNAME_ID and its
 * F_COMP) and must run before Save. Save posts a receipt or payment as one FAT row for the
 * selected party, and Delete removes the grid's current row by its ID. After every save or delete,
 * showCashBook reloads the opening balance, the day's rows and the closing balance through the one
 * shared clsCashBookExtension object.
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
    /// Cash book: the day's cash receipts and payments of one firm (FAT rows with ENTRY
    /// CASH_BOOK), with the opening cash balance before the day and the closing balance after it.
    /// A receipt credits the party (+amount), a payment debits it (-amount).
    /// </summary>
    public partial class fmCashBook : Form
    {
        /// <summary>
        /// Firm code from getFirmSttype for the firm last shown. Saved rows take it from here, not
        /// from the firm combo, so a firm picked without pressing Show is not used.
        /// </summary>
        internal char F_COMP;
        /// <summary>
        /// Zero until Show runs or a caller sets it, and btnSave refuses to post while it is zero.
        /// </summary>
        internal int BNAME_ID;
        private bool IsFromCashBalance;
        /// <summary>
        /// One instance is reused by every refresh, so its F_DATE, F_COMP and ENTRY carry over from
        /// one call to the next.
        /// </summary>
        private clsCashBookExtension objCashBook = new clsCashBookExtension();

        internal const string TYPE_RECEIPT = "Receipt";
        internal const string TYPE_PAYMENT = "Payment";

        public fmCashBook(bool _IsFromCashBalance)
        {
            InitializeComponent();
            IsFromCashBalance = _IsFromCashBalance;
        }

        private void fmCashBook_Load(object sender, EventArgs e)
        {
            cmbFirm.DisplayMember = "N_NAME";
            cmbFirm.ValueMember = "ID";
            cmbFirm.DataSource = clsStaticMember.dtFirmMain;

            cmbParty.DisplayMember = "A_NAME";
            cmbParty.ValueMember = "ID";
            cmbParty.DataSource = new AMS().getSearchPartyWhitoutSearch(PARTY_TYPE.ALL_PARTY);

            cmbType.Items.Add(TYPE_RECEIPT);
            cmbType.Items.Add(TYPE_PAYMENT);
            cmbType.SelectedIndex = 0;
            DtDate.Value = DateTime.Now.Date;
        }

        internal void BtnShow_Click(object sender, EventArgs e)
        {
            // Opened from the cash balances, the firm is the one set by the caller.
            if (BNAME_ID != 0)
            {
                cmbFirm.SelectedValue = BNAME_ID;
            }
            // BNAME_ID stays non-zero after the first Show, so each later Show first selects that
            // firm again and then reads it back here. A null selection converts to 0.
            BNAME_ID = Convert.ToInt32(cmbFirm.SelectedValue);
            F_COMP = clsStaticMember.getFirmSttype(BNAME_ID);
            showCashBook();
        }

        private void showCashBook()
        {
            // F_DATE must be set again on every call, because the previous call left it on the
            // following day.
            objCashBook.F_DATE = DtDate.Value.Date;
            objCashBook.F_COMP = F_COMP;
            // Taken before ENTRY is assigned below. On the first call ENTRY still has the object's
            // default; on later calls it is CASH_BOOK.
            decimal opening = objCashBook.getTotalAmountCashBookWork();
            lblOpening.Text = opening.ToString("0.00");

            objCashBook.ENTRY = clsFatStaticMember.CASH_BOOK;
            DataTable dt = objCashBook.getAllCashBookEntry();
            gridMain.DataSource = dt;
            // The closing is the next day's opening: the day's cash sales, realisations and
            // payments count as well as its cash-book rows.
            objCashBook.F_DATE = DtDate.Value.Date.AddDays(1);
            lblClosing.Text = objCashBook.getTotalAmountCashBookWork().ToString("0.00");
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            decimal amount;
            if (BNAME_ID == 0)
            {
                MessageBox.Show("Please Select Firm And Press Show.", "Cash Book", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (cmbParty.SelectedValue == null)
            {
                MessageBox.Show("Please Select Party.", "Cash Book", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (!decimal.TryParse(txtAmount.Text, out amount) || amount <= 0)
            {
                MessageBox.Show("Please Enter Amount.", "Cash Book", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtAmount.Focus();
                return;
            }
            // Any type text other than Receipt, including an empty one, is treated as a payment.
            bool IsReceipt = cmbType.Text == TYPE_RECEIPT;
            FAT objFat = new FAT();
            objFat.M_ID = clsStaticMember.M_ID;
            objFat.F_DATE = DtDate.Value.Date;
            objFat.V_NO = null;
            objFat.A_CODE = Convert.ToInt32(cmbParty.SelectedValue);
            objFat.ENTRY = clsFatStaticMember.CASH_BOOK;
            // A blank particular falls back to By Cash for a receipt and To Cash for a payment.
            objFat.PARTICULAR = txtParticular.Text.Trim() != "" ? txtParticular.Text.Trim() : (IsReceipt ? "By Cash" : "To Cash");
            objFat.DBT_CDT = IsReceipt ? 'C' : 'D';
            // The sign carries the side: a receipt of 500 is stored as 500 with C, and a payment
            // of 500 as -500 with D.
            objFat.AMOUNT = IsReceipt ? amount : -amount;
            objFat.F_COMP = F_COMP;
            // The bill date is the same day as the entry date.
            objFat.F_BDATE = DtDate.Value.Date;
            objFat.SaveFAT();

            txtParticular.Clear();
            txtAmount.Clear();
            // Reload so the opening, the rows and the closing include the new row. The firm stays
            // as shown.
            showCashBook();
            cmbParty.Focus();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (gridMain.CurrentRow == null)
            {
                return;
            }
            // No is the default button, so pressing Enter alone does not delete.
            if (MessageBox.Show("Want To Delete Selected Entry?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                FAT objFat = new FAT();
                // The grid's table must carry an ID column, and the row is deleted by that key
                // alone.
                objFat.ID = Convert.ToInt32(gridMain.CurrentRow.Cells["ID"].Value);
                objFat.DeleteFAT();
                showCashBook();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
