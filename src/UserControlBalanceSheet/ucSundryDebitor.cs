/*
 * Builds the sundry debtors list in a grid when the control loads. getTotals runs twice, once for
 * ordinary ledger entries and once for opening-balance entries, and fillGrid merges the two so
 * that every debtor with any entry appears, sorted by name. For each debtor, the opening balance
 * comes from objFat and the closing balance is worked out from it. Signed amounts are shown as CR
 * or DB text through crDb. TotOpeing, TotDebit and TotCredit hold their values only after Load has
 * run fillGrid.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.GridClass;

namespace GstBilling.UserControlBalanceSheet
{
    /// <summary>
    /// Sundry debtors of the balance sheet: one row per debtor with opening balance, debit, credit
    /// and balance up to Date, and a Total row whose sums the balance sheet reads.
    /// </summary>
    public partial class ucSundryDebitor : UserControl
    {
        /// <summary>
        /// F_COMP and Date must be set before Load.
        /// </summary>
        internal char F_COMP { get; set; }
        internal DateTime Date { get; set; }
        /// <summary>
        /// Sum of the signed opening balances, positive for CR and negative for DB; fillGrid resets
        /// it to zero before the loop.
        /// </summary>
        public decimal TotOpeing { get; set; }
        public decimal TotDebit { get; set; }
        public decimal TotCredit { get; set; }

        public DataGridView GridSundryDebitor
        {
            get { return gridSundryDebitor; }
        }

        /// <summary>
        /// One FAT object serves every debtor. fillGrid sets ENTRY, F_COMP and M_ID once, and only
        /// A_CODE changes from row to row.
        /// </summary>
        FAT objFat = new FAT();
        Font TotalFont = new Font("Verdana", 10.75f, FontStyle.Bold);

        public ucSundryDebitor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Debit and credit sums of each debtor account up to Date, opening-balance entries apart
        /// (IsOpening false) or alone (true). Debits are stored negative and shown positive.
        /// </summary>
        private DataTable getTotals(bool IsOpening)
        {
            DataTable dt = new DataTable();
            SqlConnection con = clsConMgr.GetConnecion();
            // Only one of two fixed text fragments is joined into the SQL, and every value goes in
            // as a parameter. The ENTRY test splits each account's ledger rows into opening and
            // non-opening sets, which the two calls in fillGrid read in turn.
            SqlCommand cmd = new SqlCommand("SELECT AMS.ID,AMS.A_NAME AS [Account Head],-SUM(CASE WHEN FAT.DBT_CDT='D' THEN FAT.AMOUNT ELSE 0 END) AS [Total Debit],SUM(CASE WHEN FAT.DBT_CDT='C' THEN FAT.AMOUNT ELSE 0 END) AS [Total Credit] FROM AMS INNER JOIN FAT ON AMS.ID=FAT.A_CODE WHERE AMS.BAL_ID=@BAL_ID AND FAT.F_DATE<=@F_DATE AND FAT.F_COMP=@F_COMP AND FAT.M_ID=@M_ID AND " + (IsOpening ? "FAT.ENTRY=@ENTRY" : "FAT.ENTRY!=@ENTRY") + " GROUP BY AMS.ID,AMS.A_NAME ORDER BY AMS.A_NAME", con);
            cmd.Parameters.AddWithValue("@BAL_ID", clsStaticMember.getBalIdByGlCode(clsBalStaticMember.SUNDRY_DEBTOR_AC));
            cmd.Parameters.AddWithValue("@F_DATE", Date.Date);
            cmd.Parameters.AddWithValue("@F_COMP", F_COMP.ToString());
            cmd.Parameters.AddWithValue("@M_ID", clsStaticMember.M_ID);
            // @ENTRY is added in both cases because both fragments refer to it.
            cmd.Parameters.AddWithValue("@ENTRY", clsFatStaticMember.OPENING_BALANCE);
            try
            {
                con.Open();
                dt.Load(cmd.ExecuteReader());
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                // After the error is shown, dt is returned as it stands, so fillGrid goes on with
                // fewer rows or none.
                MessageBox.Show(ex.ToString());
            }
            return dt;
        }

        private void fillGrid()
        {
            DataTable dt = getTotals(false);
            // Only the IDs and names in dtr are used; its debit and credit sums are never read.
            DataTable dtr = getTotals(true);
            // An account with only an opening balance still gets a row.
            for (int i = 0; i < dtr.Rows.Count; i++)
            {
                // ID is numeric, so the filter reads like "ID=42". A match means the account
                // already has a row from the non-opening query.
                if (dt.Select("ID=" + dtr.Rows[i]["ID"]).Length == 0)
                {
                    DataRow ndr = dt.NewRow();
                    ndr["ID"] = dtr.Rows[i]["ID"];
                    ndr["Account Head"] = dtr.Rows[i]["Account Head"];
                    // Zero is stored instead of DBNull because Convert.ToDecimal in the loop below
                    // would throw on DBNull.
                    ndr["Total Debit"] = 0;
                    ndr["Total Credit"] = 0;
                    dt.Rows.Add(ndr);
                }
            }
            // Sorting is redone because accounts taken from dtr were appended at the end. ToTable
            // returns a new table in the view's order.
            dt.DefaultView.Sort = "Account Head";
            dt = dt.DefaultView.ToTable();

            gridSundryDebitor.Columns.Add("Account Head", "Account Head");
            gridSundryDebitor.Columns.Add("Op.Balance", "Op.Balance");
            gridSundryDebitor.Columns.Add("Total Debit", "Total Debit");
            gridSundryDebitor.Columns.Add("Total Credit", "Total Credit");
            gridSundryDebitor.Columns.Add("Balance", "Balance");
            gridSundryDebitor.Columns.Add("id", "id");

            objFat.ENTRY = clsFatStaticMember.OPENING_BALANCE;
            objFat.F_COMP = F_COMP;
            objFat.M_ID = clsStaticMember.M_ID;
            decimal totBalance = 0;
            TotOpeing = 0;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = dt.Rows[i];
                objFat.A_CODE = Convert.ToInt32(dr["ID"]);
                // Read through objFat right after A_CODE is set for this account. Its sign,
                // positive for CR and negative for DB, is the one crDb and the balance formula
                // expect.
                decimal openingBal = objFat.getOpeingBalance_WithoutDate();
                decimal debit = Convert.ToDecimal(dr["Total Debit"]);
                decimal credit = Convert.ToDecimal(dr["Total Credit"]);
                // Opening 1000 CR, debit 300 and credit 500 give 1200 CR; a negative balance is
                // shown as DB.
                decimal balance = openingBal - debit + credit;
                TotOpeing += openingBal;
                totBalance += balance;
                // Op.Balance and Balance hold crDb text and cannot be summed, so the Total row
                // takes them from TotOpeing and totBalance. Total Debit and Total Credit stay
                // numeric for the column sums.
                gridSundryDebitor.Rows.Add(dr["Account Head"], crDb(openingBal), debit, credit, crDb(balance), dr["ID"]);
            }

            gridSundryDebitor.Rows.Add();
            DataGridViewRow gridLast = gridSundryDebitor.Rows[gridSundryDebitor.Rows.Count - 1];
            // The Total row has already been added when these sums are taken, but its cells are
            // filled only below.
            TotDebit = clsGridCalculation.ColumnValue(gridSundryDebitor, "Total Debit");
            TotCredit = clsGridCalculation.ColumnValue(gridSundryDebitor, "Total Credit");
            gridLast.Cells["Account Head"].Value = "Total";
            // Example: opening balances of 1000 and -400 give TotOpeing 600, shown as "600 CR".
            gridLast.Cells["Op.Balance"].Value = crDb(TotOpeing);
            gridLast.Cells["Total Debit"].Value = TotDebit;
            gridLast.Cells["Total Credit"].Value = TotCredit;
            gridLast.Cells["Balance"].Value = crDb(totBalance);
            gridLast.DefaultCellStyle.BackColor = Color.FromArgb(232, 255, 245);
            gridLast.DefaultCellStyle.Font = TotalFont;

            clsGridDesign.GridDesignReportWithoudBorder_LowFont(gridSundryDebitor, true);
            gridSundryDebitor.BackgroundColor = Color.FromArgb(240, 230, 140);
            gridSundryDebitor.DefaultCellStyle.BackColor = Color.FromArgb(240, 230, 140);
            this.BackColor = Color.FromArgb(240, 230, 140);
            gridSundryDebitor.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            gridSundryDebitor.Columns["Account Head"].Width = 370;
            gridSundryDebitor.Columns["Op.Balance"].Width = 155;
            gridSundryDebitor.Columns["Total Debit"].Width = 155;
            gridSundryDebitor.Columns["Total Credit"].Width = 155;
            gridSundryDebitor.Columns["Balance"].Width = 155;
            // The hidden id keeps AMS.ID with each debtor row; the Total row leaves it empty.
            gridSundryDebitor.Columns["id"].Visible = false;
            gridSundryDebitor.Columns["Op.Balance"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridSundryDebitor.Columns["Total Debit"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridSundryDebitor.Columns["Total Credit"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridSundryDebitor.Columns["Balance"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridSundryDebitor.ReadOnly = true;
        }

        /// <summary>
        /// Turns a signed amount into text: -250.00 gives "250.00 DB" and 1200.00 gives "1200.00
        /// CR". Any zero, whatever its scale, gives "0.00". Non-zero text uses decimal's default
        /// formatting, so the digits after the point follow the value's own scale.
        /// </summary>
        private string crDb(decimal amt)
        {
            if (amt == 0)
            {
                return "0.00";
            }
            return amt < 0 ? (-amt) + " DB" : amt + " CR";
        }

        private void uc_Load(object sender, EventArgs e)
        {
            fillGrid();
        }

        private void grid_Enter(object sender, EventArgs e)
        {
            // When focus enters the grid, row 0 is selected: the first debtor alphabetically, or
            // the Total row when there are no debtors.
            if (gridSundryDebitor.Rows.Count > 0)
            {
                gridSundryDebitor.Rows[0].Selected = true;
            }
        }
    }
}
