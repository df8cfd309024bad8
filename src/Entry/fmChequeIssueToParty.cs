/*
 * Records one cheque paid to a supplier. Show lists the supplier's pending bills for the chosen
 * firm with an editable paidAmt column, cell edits keep the total label current, and Save
 * validates the input before writing the ledger rows. Save posts one FAT row per paid bill through
 * a single reused FAT object and raises that bill's paid amount, then posts one bank row for the
 * whole total. After saving, the cheque number is cleared and the list is reloaded.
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
    /// Cheque issued to a supplier against its pending credit purchase bills: each bill paid gets
    /// a debit to the supplier (FAT, ENTRY CHEQUE_ISSUE_TO_SUPPLIER_PAID_AMT, F_CONTROL the bill)
    /// and its paid amount raised; the bank is credited with the cheque total. The cheque number
    /// is kept in GID on every row of the cheque.
    /// </summary>
    public partial class fmChequeIssueToParty : Form
    {
        /// <summary>
        /// Set only by btnShow_Click, so Save uses the firm chosen at the last Show rather than the
        /// combo's current value. Show must therefore run before Save.
        /// </summary>
        private int BNAME_ID;

        public fmChequeIssueToParty()
        {
            InitializeComponent();
        }

        private void fmChequeIssueToParty_Load(object sender, EventArgs e)
        {
            cmbFirm.DisplayMember = "N_NAME";
            cmbFirm.ValueMember = "ID";
            cmbFirm.DataSource = clsStaticMember.dtFirmMain;
            cmbParty.DisplayMember = "A_NAME";
            cmbParty.ValueMember = "ID";
            // Suppliers come from the ALL_CREDTOR list and banks from the ALL_GENRAL list.
            cmbParty.DataSource = new AMS().getSearchPartyWhitoutSearch(PARTY_TYPE.ALL_CREDTOR);
            cmbBank.DisplayMember = "A_NAME";
            cmbBank.ValueMember = "ID";
            cmbBank.DataSource = new AMS().getSearchPartyWhitoutSearch(PARTY_TYPE.ALL_GENRAL);
            dtDate.Value = DateTime.Now.Date;
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            BNAME_ID = Convert.ToInt32(cmbFirm.SelectedValue);
            PIT objPit = new PIT();
            objPit.M_ID = clsStaticMember.M_ID;
            objPit.AMS_ID = Convert.ToInt32(cmbParty.SelectedValue);
            objPit.BNAME_ID = BNAME_ID;
            objPit.F_CACR = clsPitEntryMember.F_CACR_CREDIT;
            objPit.F_BILLTYPE = clsPitEntryMember.F_BILLTYPE_PURCHASE_RETRUN;
            DataTable dt = objPit.getPendingBillList();
            // paidAmt is the only column opened for input. ID is kept but hidden so Save can load
            // each bill.
            dt.Columns.Add("paidAmt", typeof(decimal));
            gridMain.DataSource = dt;
            gridMain.ReadOnly = false;
            foreach (DataGridViewColumn col in gridMain.Columns)
            {
                col.ReadOnly = col.Name != "paidAmt";
            }
            gridMain.Columns["ID"].Visible = false;
            gridMain.Columns["paidAmt"].HeaderText = "Paid";
            showTotal();
        }

        private decimal showTotal()
        {
            decimal total = 0;
            foreach (DataGridViewRow row in gridMain.Rows)
            {
                total += paidOf(row);
            }
            lblTotal.Text = total.ToString("0.00");
            return total;
        }

        private static decimal paidOf(DataGridViewRow row)
        {
            object v = row.Cells["paidAmt"].Value;
            // Blank cells count as 0. For example, 1000, blank and 250 total 1250.00.
            return v == null || v == DBNull.Value ? 0 : Convert.ToDecimal(v);
        }

        private void gridMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            showTotal();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (gridMain.DataSource == null)
            {
                return;
            }
            // EndEdit commits a cell still in edit before the total is taken and the rows are
            // checked.
            gridMain.EndEdit();
            decimal total = showTotal();
            string chequeNo = txtChequeNo.Text.Trim();
            // Bank and cheque number are checked first, then every row's amount, then the total.
            // Nothing is written until all of these checks pass.
            if (chequeNo == "" || cmbBank.SelectedValue == null)
            {
                MessageBox.Show("Please Enter Bank And Cheque No.", "Cheque Issue", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            foreach (DataGridViewRow row in gridMain.Rows)
            {
                // Each amount must lie from 0 up to the bill's BAL. For example, BAL 800 with 900
                // typed stops the save.
                if (paidOf(row) < 0 || paidOf(row) > Convert.ToDecimal(row.Cells["BAL"].Value))
                {
                    MessageBox.Show("Wrong Amount In Invoice No. " + row.Cells["INVOICE_NO"].Value + ".", "Cheque Issue", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            // Negative rows are already rejected, so the total is 0 only when no bill was given an
            // amount.
            if (total <= 0)
            {
                MessageBox.Show("Please Enter Paid Amount.", "Cheque Issue", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            int AMS_ID = Convert.ToInt32(cmbParty.SelectedValue);
            // One FAT object carries M_ID, the date, V_NO, ENTRY, F_COMP and GID into every row
            // written below. Only the per-row fields change between saves.
            FAT objFat = new FAT();
            objFat.M_ID = clsStaticMember.M_ID;
            objFat.F_DATE = dtDate.Value.Date;
            objFat.V_NO = AMS_ID;
            objFat.ENTRY = clsFatStaticMember.CHEQUE_ISSUE_TO_SUPPLIER_PAID_AMT;
            objFat.F_COMP = clsStaticMember.getFirmSttype(BNAME_ID);
            objFat.GID = chequeNo;
            foreach (DataGridViewRow row in gridMain.Rows)
            {
                decimal paid = paidOf(row);
                if (paid == 0)
                {
                    continue;
                }
                PIT objPit = new PIT();
                objPit.ID = Convert.ToInt32(row.Cells["ID"].Value);
                objPit.GetPITDetailByID();
                objFat.A_CODE = AMS_ID;
                objFat.DBT_CDT = 'D';
                // Each bill row is a debit of the negated paid amount against the supplier, linked
                // to the bill through F_CONTROL, F_BILLNO and F_BDATE.
                objFat.AMOUNT = -paid;
                objFat.F_CONTROL = objPit.ID;
                objFat.F_BILLNO = objPit.INVOICE_NO;
                objFat.F_BDATE = objPit.INV_DATE.Date;
                objFat.PARTICULAR = "To Cheq." + chequeNo + " Ag.Inv." + objPit.INVOICE_NO;
                objFat.SaveFAT();

                objPit.F_PDAMT = paid;
                objPit.ModifyPitPaidAmt();
            }
            objFat.A_CODE = Convert.ToInt32(cmbBank.SelectedValue);
            objFat.DBT_CDT = 'C';
            objFat.AMOUNT = total;
            // F_CONTROL and F_BILLNO still hold the last bill's values, so they are cleared for
            // the bank row. That row credits the whole total; for example, bills paid 500 and 300
            // give one credit of 800.
            objFat.F_CONTROL = null;
            objFat.F_BILLNO = null;
            objFat.F_BDATE = dtDate.Value.Date;
            objFat.PARTICULAR = "By Cheque No. " + chequeNo + " To " + cmbParty.Text;
            objFat.SaveFAT();

            // Reloading refreshes the pending list and clears the typed amounts, ready for the
            // next cheque.
            txtChequeNo.Clear();
            btnShow_Click(sender, e);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
