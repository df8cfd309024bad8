/*
 * Finds parties whose pending bills and ledger balance disagree for the chosen firm and shows only
 * those parties. On Show, it fetches pending bills grouped by party and the ledger rows under the
 * sundry debtor or sundry creditor group. The party ids from both sources are merged into one
 * table. It then walks that table, sums BAL from each source per party, and keeps only the rows
 * where the two totals differ. Load must fill both combos before Show can run.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.UserCustomControl;

namespace GstBilling.SpecialManagement
{
    /// <summary>
    /// Debtor/Creditor Bill Vs Book Balance Diff.: for the firm and the working year, each party
    /// whose pending bills (credit sale bills, or credit purchase invoices) do not add up to its
    /// ledger balance (FAT, debits negative), with both figures and the difference.
    /// </summary>
    public partial class fmPartyBillVsBookBalanceDiff : Form
    {
        /// <summary>
        /// The header panel is built in code, not by the designer, so it is created and added in
        /// the constructor.
        /// </summary>
        private ucFormHeaderPanel pnlTitle;

        public fmPartyBillVsBookBalanceDiff()
        {
            InitializeComponent();
            pnlTitle = new ucFormHeaderPanel();
            this.Controls.Add(pnlTitle);
            pnlTitle.LblTitle.Text = "Debtor/Creditor Bill Vs Book Balance Diff.";
        }

        private void fmPartyBillVsBookBalanceDiff_Load(object sender, EventArgs e)
        {
            // Display and value members are set before DataSource, so the combo binds with N_NAME
            // as text and ID as SelectedValue from the start.
            cmbFirm.DisplayMember = "N_NAME";
            cmbFirm.ValueMember = "ID";
            cmbFirm.DataSource = clsStaticMember.dtFirmMain;
            // Index 0 must stay Debtor, because btnShow_Click reads SelectedIndex == 0 as the
            // debtor case.
            cmbType.Items.Add("Debtor");
            cmbType.Items.Add("Creditor");
            cmbType.SelectedIndex = 0;
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            // With no firm selected, nothing is fetched and the grid keeps what it showed before.
            if (cmbFirm.SelectedValue == null)
                return;
            int bnameId = Convert.ToInt32(cmbFirm.SelectedValue);
            // This firm code is passed as F_COMP to the sale bill query and to FAT. The creditor
            // query filters by the firm id instead.
            char sttype = clsStaticMember.getFirmSttype(bnameId);
            bool isDebtor = cmbType.SelectedIndex == 0;

            DataTable dtBill;
            if (isDebtor)
                dtBill = new SBT { M_ID = clsStaticMember.M_ID, F_COMP = sttype }.getPendingBillListAllPartyGroupBy();
            else
                dtBill = new PIT { M_ID = clsStaticMember.M_ID, BNAME_ID = bnameId, F_CACR = 'R', F_BILLTYPE = clsPitEntryMember.F_BILLTYPE_PURCHASE_RETRUN }.getPendingBillListAllPartyGroupBy();
            FAT objFat = new FAT();
            objFat.M_ID = clsStaticMember.M_ID;
            objFat.F_COMP = sttype;
            // The GL code picks which group's balance rows FAT returns, and it must match the bill
            // side chosen above.
            objFat.BAL_ID = clsStaticMember.getBalIdByGlCode(isDebtor ? clsBalStaticMember.SUNDRY_DEBTOR_AC : clsBalStaticMember.SUNDRY_CREADITORS);
            DataTable dtBook = objFat.getDebotCredtorGroupBalance();

            DataTable dt = new DataTable();
            dt.Columns.Add("AMS_ID", typeof(int));
            dt.Columns.Add("Party");
            dt.Columns.Add("Bill Balance", typeof(decimal));
            dt.Columns.Add("Book Balance", typeof(decimal));
            dt.Columns.Add("Difference", typeof(decimal));
            // Every party found in either source gets one row. A party present in both sources is
            // added only once, because addParty skips ids already present.
            foreach (DataRow dr in dtBill.Rows)
                addParty(dt, Convert.ToInt32(dr["AMS_ID"]));
            foreach (DataRow dr in dtBook.Rows)
                addParty(dt, Convert.ToInt32(dr["A_CODE"]));
            // The loop runs backwards so that RemoveAt(i) only shifts rows that have already been
            // visited.
            for (int i = dt.Rows.Count - 1; i >= 0; i--)
            {
                DataRow row = dt.Rows[i];
                decimal bill = sum(dtBill, "AMS_ID", row["AMS_ID"]);
                // Debits stand negative in the ledger, so a debtor's book balance is turned round.
                decimal book = isDebtor ? -sum(dtBook, "A_CODE", row["AMS_ID"]) : sum(dtBook, "A_CODE", row["AMS_ID"]);
                // A party missing from one source sums to 0 there, so it stays in the table unless
                // its other total is also 0.
                if (bill == book)
                {
                    dt.Rows.RemoveAt(i);
                    continue;
                }
                row["Bill Balance"] = bill;
                row["Book Balance"] = book;
                row["Difference"] = bill - book;
            }
            gridMain.DataSource = dt;
            // The id column stays in the table for the filters but is hidden from the user.
            gridMain.Columns["AMS_ID"].Visible = false;
        }

        /// <summary>
        /// Adds a party row with its name from AMS, unless a row for that id already exists. Only
        /// the id and party columns are filled here.
        /// </summary>
        private static void addParty(DataTable dt, int amsId)
        {
            if (dt.Select("AMS_ID=" + amsId).Length == 0)
            {
                AMS ams = new AMS { ID = amsId };
                ams.GetAMSDetailByID();
                dt.Rows.Add(amsId, ams.A_NAME);
            }
        }

        /// <summary>
        /// Adds up BAL over all rows whose id column equals amsId and returns 0 when no row
        /// matches. The id is joined into the filter text as a bare number.
        /// </summary>
        private static decimal sum(DataTable dt, string column, object amsId)
        {
            decimal total = 0;
            foreach (DataRow dr in dt.Select(column + "=" + amsId))
                total += Convert.ToDecimal(dr["BAL"]);
            return total;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
