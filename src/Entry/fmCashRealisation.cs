/*
 * Finds a credit sale bill by firm and bill number, shows its party and unpaid balance, and posts
 * a cash receipt, a discount or both against it. btnFind loads the bill into objSbt and must
 * succeed before btnSave. btnSave checks the amounts against getBalance and hands them to
 * saveRealisation. The form then clears, and the next entry needs a fresh Find.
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
    /// Cash realisation of one credit sale bill: the cash received (FAT, ENTRY
    /// CASH_REALISATION_PAID_AMT, credit to the party) and a discount allowed (two JV rows with
    /// REF_NO CR_DS: credit to the party, debit to the sales discount account). Both add to the
    /// bill's paid amount. The party wise and bill wise screens save through saveRealisation.
    /// </summary>
    public partial class fmCashRealisation : Form
    {
        /// <summary>
        /// Bill found by the last Find. ID 0 means there is no usable bill, and Save refuses in
        /// that state.
        /// </summary>
        private SBT objSbt = new SBT();

        public fmCashRealisation()
        {
            InitializeComponent();
        }

        private void fmCashRealisation_Load(object sender, EventArgs e)
        {
            cmbFirm.DisplayMember = "N_NAME";
            cmbFirm.ValueMember = "ID";
            cmbFirm.DataSource = clsStaticMember.dtFirmMain;
            dtDate.Value = DateTime.Now.Date;
        }

        private void btnFind_Click(object sender, EventArgs e)
        {
            // A fresh object each time, so a failed lookup cannot leave a previous bill's ID
            // behind.
            objSbt = new SBT();
            objSbt.BNAME_ID = Convert.ToInt32(cmbFirm.SelectedValue);
            objSbt.BILL_NO = txtBillNo.Text.Trim();
            objSbt.M_ID = clsStaticMember.M_ID;
            objSbt.getSbtIdByBillNo_BNAME_ID();
            if (objSbt.ID == 0)
            {
                MessageBox.Show("Bill Not Found.", "Cash Realisation", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            objSbt.GetSBTDetailByID();
            if (objSbt.CASH_CRDT != clsSbtEntryMember.CASH_CRDT_CREDIT || objSbt.F_CANCEL)
            {
                MessageBox.Show("Only A Credit Bill Not Cancelled Can Be Realised.", "Cash Realisation", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Clearing the ID stops Save from posting against a cash or cancelled bill that
                // was loaded.
                objSbt.ID = 0;
                return;
            }
            AMS objAms = new AMS();
            // A bill with no party looks up party 0.
            objAms.ID = objSbt.AMS_ID ?? 0;
            objAms.GetAMSDetailByID();
            lblParty.Text = objAms.A_NAME + ", " + objAms.A_ADR;
            lblBalance.Text = getBalance(objSbt).ToString("0.00");
            txtAmount.Focus();
        }

        /// <summary>
        /// Unpaid part of a bill: the total less paid, last paid and discount. For example, 1000 -
        /// (300 + 100 + 50) = 550.
        /// </summary>
        internal static decimal getBalance(SBT sbt)
        {
            return sbt.BIL_TOT_AM - (sbt.F_PDAMT + sbt.F_LASPDAMT + sbt.F_DISC);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            decimal paid, disc;
            // A blank or unreadable box parses as 0, so either amount may be left empty.
            decimal.TryParse(txtAmount.Text, out paid);
            decimal.TryParse(txtDisc.Text, out disc);
            if (objSbt.ID == 0)
            {
                MessageBox.Show("Please Find The Bill First.", "Cash Realisation", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Neither amount may be negative, and at least one must be positive.
            if (paid < 0 || disc < 0 || paid + disc <= 0)
            {
                MessageBox.Show("Please Enter Amount.", "Cash Realisation", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // With a balance of 550, 500 paid with 50 discount passes, while 500 paid with 60
            // discount is refused.
            if (paid + disc > getBalance(objSbt))
            {
                MessageBox.Show("Amount Is More Than Bill Balance.", "Cash Realisation", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            saveRealisation(objSbt, dtDate.Value.Date, paid, disc);
            // objSbt still holds the paid figures read at Find time. It is dropped so the next
            // entry needs a new Find against fresh figures.
            objSbt = new SBT();
            txtBillNo.Clear();
            txtAmount.Clear();
            txtDisc.Clear();
            lblParty.Text = "";
            lblBalance.Text = "0.00";
            txtBillNo.Focus();
        }

        /// <summary>
        /// Writes the cash received and the discount allowed against the credit bill sbt (loaded
        /// with GetSBTDetailByID), and adds both to the bill's paid amount.
        /// </summary>
        internal static void saveRealisation(SBT sbt, DateTime F_DATE, decimal paid, decimal disc)
        {
            // One FAT object serves every row. The date, bill, party (V_NO), bill ID (F_CONTROL)
            // and firm set here are shared by all rows written.
            FAT objFat = new FAT();
            objFat.M_ID = clsStaticMember.M_ID;
            objFat.F_DATE = F_DATE;
            objFat.F_BDATE = sbt.F_DATE;
            objFat.F_BILLNO = sbt.BILL_NO;
            objFat.V_NO = sbt.AMS_ID;
            objFat.F_CONTROL = sbt.ID;
            objFat.F_COMP = sbt.F_COMP;
            if (paid > 0)
            {
                objFat.A_CODE = sbt.AMS_ID;
                objFat.ENTRY = clsFatStaticMember.CASH_REALISATION_PAID_AMT;
                objFat.DBT_CDT = 'C';
                objFat.PARTICULAR = "By Cash Against Bill No. " + sbt.BILL_NO;
                objFat.AMOUNT = paid;
                // The cash row is saved before REF_NO is set, so only the discount rows carry the
                // discount reference.
                objFat.SaveFAT();
            }
            if (disc > 0)
            {
                objFat.ENTRY = clsFatStaticMember.CASH_REALISATION_DISCOUNT_AMT;
                objFat.REF_NO = clsFatStaticMember.REF_NO_CASH_REALISATION_DISCOUNT;
                objFat.PARTICULAR = "Discount Allowed on Invoice No. " + sbt.BILL_NO;

                // The party code is set again because the cash block is skipped when paid is 0.
                objFat.A_CODE = sbt.AMS_ID;
                objFat.DBT_CDT = 'C';
                objFat.AMOUNT = disc;
                objFat.SaveFAT();

                // Second half of the pair: a discount of 50 gives the party +50 as credit and the
                // sales discount account -50 as debit, so the two rows net to zero.
                objFat.A_CODE = clsAmsStaticMember.Sales_Discount_Ac;
                objFat.DBT_CDT = 'D';
                objFat.AMOUNT = -disc;
                objFat.SaveFAT();
            }
            // A new SBT with only the ID and the combined amount is passed to ModifySbtPaidAmt.
            // For example, 500 paid + 50 discount = 550.
            SBT objPaid = new SBT();
            objPaid.ID = sbt.ID;
            objPaid.F_PDAMT = paid + disc;
            objPaid.ModifySbtPaidAmt();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
