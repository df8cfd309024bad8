/*
 * Records cash receipts and payments against a party as FTA entries and lists the chosen day's
 * entries with their total. Show has to be pressed first: it reads the firm's ID and F_COMP from
 * the firm combo, and both saving and the grid refresh reuse those fields. Save builds an FTA with
 * ENTRY WRITE_TO_LEDGER, stores it, then re-queries the day through the extension object so the
 * new row and the total appear. Delete removes the selected grid row by its ID and re-queries the
 * same way.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.EntryStaticMember;

namespace GstBilling.List
{
    /// <summary>
    /// Amounts written to the party ledger of the list (FTA rows with ENTRY WRITE_TO_LEDGER), day
    /// by day and firm by firm, beside the cash bills the sale sends to the list. A receipt
    /// credits the party (+amount), a payment debits it (-amount).
    /// </summary>
    public partial class fmWriteToLedger : Form
    {
        /// <summary>
        /// Comes from clsStaticMember.getFirmSttype for the firm picked at Show, and is copied into
        /// every query and every saved entry.
        /// </summary>
        internal char F_COMP;
        /// <summary>
        /// Set only by BtnShow_Click, so it stays zero until Show is pressed, and btnSave_Click
        /// refuses to save in that case.
        /// </summary>
        internal int BNAME_ID;
        /// <summary>
        /// One extension object serves every query; showEntries overwrites its filter fields before
        /// each call.
        /// </summary>
        private clsWriteToLedgerExtension objExt = new clsWriteToLedgerExtension();

        internal const string TYPE_RECEIPT = "Receipt";
        internal const string TYPE_PAYMENT = "Payment";

        public fmWriteToLedger()
        {
            InitializeComponent();
        }

        private void fmWriteToLedger_Load(object sender, EventArgs e)
        {
            cmbFirm.DisplayMember = "N_NAME";
            cmbFirm.ValueMember = "ID";
            cmbFirm.DataSource = clsStaticMember.dtFirmMain;

            cmbParty.DisplayMember = "A_NAME";
            cmbParty.ValueMember = "ID";
            cmbParty.DataSource = new AMS().getSearchPartyWhitoutSearch(PARTY_TYPE.ALL_PARTY);

            cmbType.Items.Add(TYPE_RECEIPT);
            cmbType.Items.Add(TYPE_PAYMENT);
            // Receipt is the default type.
            cmbType.SelectedIndex = 0;
            DtDate.Value = DateTime.Now.Date;
        }

        internal void BtnShow_Click(object sender, EventArgs e)
        {
            BNAME_ID = Convert.ToInt32(cmbFirm.SelectedValue);
            F_COMP = clsStaticMember.getFirmSttype(BNAME_ID);
            showEntries();
        }

        private void showEntries()
        {
            // The date is read from the picker on every call, so changing it and then saving lists
            // the new date's entries.
            objExt.F_DATE = DtDate.Value.Date;
            objExt.F_COMP = F_COMP;
            objExt.ENTRY = clsFtaEntryMember.WRITE_TO_LEDGER;
            DataTable dt = objExt.getAllCashBookEntry();
            gridMain.DataSource = dt;
            // Sums AMOUNT with null counted as zero; receipts are stored positive and payments
            // negative, so a receipt of 500 and a payment of 200 show 300.00.
            decimal dayTotal = 0;
            foreach (DataRow dr in dt.Rows)
            {
                dayTotal += dr["AMOUNT"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["AMOUNT"]);
            }
            lblTotal.Text = dayTotal.ToString("0.00");
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            decimal amount;
            if (BNAME_ID == 0)
            {
                MessageBox.Show("Please Select Firm And Press Show.", "Write To Ledger", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (cmbParty.SelectedValue == null)
            {
                MessageBox.Show("Please Select Party.", "Write To Ledger", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Non-numeric, zero and negative input are refused, because the sign is taken from the
            // type and not from the typed amount.
            if (!decimal.TryParse(txtAmount.Text, out amount) || amount <= 0)
            {
                MessageBox.Show("Please Enter Amount.", "Write To Ledger", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtAmount.Focus();
                return;
            }
            // Any text other than Receipt counts as a payment.
            bool IsReceipt = cmbType.Text == TYPE_RECEIPT;
            FTA objFta = new FTA();
            objFta.M_ID = clsStaticMember.M_ID;
            objFta.F_DATE = DtDate.Value.Date;
            objFta.V_NO = null;
            objFta.A_CODE = Convert.ToInt32(cmbParty.SelectedValue);
            objFta.ENTRY = clsFtaEntryMember.WRITE_TO_LEDGER;
            // A blank particular becomes "By Cash" for a receipt or "To Cash" for a payment.
            objFta.PARTICULAR = txtParticular.Text.Trim() != "" ? txtParticular.Text.Trim() : (IsReceipt ? "By Cash" : "To Cash");
            objFta.DBT_CDT = IsReceipt ? 'C' : 'D';
            objFta.AMOUNT = IsReceipt ? amount : -amount;
            objFta.F_COMP = F_COMP;
            // F_BDATE is given the same date as F_DATE.
            objFta.F_BDATE = DtDate.Value.Date;
            objFta.SaveFTA();

            txtParticular.Clear();
            txtAmount.Clear();
            // Re-querying after the save shows the new row and updates the total.
            showEntries();
            cmbParty.Focus();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (gridMain.CurrentRow == null)
            {
                return;
            }
            // No is the default button, so pressing Enter does not delete.
            if (MessageBox.Show("Want To Delete Selected Entry?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                FTA objFta = new FTA();
                // The entry to delete is chosen by the grid's ID column, which comes from the
                // query's result table.
                objFta.ID = Convert.ToInt32(gridMain.CurrentRow.Cells["ID"].Value);
                objFta.DeleteFTA();
                showEntries();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
