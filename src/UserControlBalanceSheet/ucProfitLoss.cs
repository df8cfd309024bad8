/*
 * Builds a profit and loss statement in a grid when the control loads. fillGrid reads per-head
 * debit and credit sums from the FAT ledger for accounts in the profit and loss group and puts
 * each head's net in the Debit or Credit column. It then adds the gross profit from trading,
 * derives NetProfit, and adds a balancing Net Profit row and a Total row. The owner sets the input
 * properties before Load and reads NetProfit and GridProfitLoss afterwards. fillGrid is private
 * and is called only from uc_Load.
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
    /// Profit and loss account of the balance sheet: the profit and loss heads up to Date, the
    /// gross profit brought from the trading account, and the net profit that the balance sheet
    /// reads. As in ucTrading, amounts are Debit minus Credit, so a profit is negative.
    /// </summary>
    public partial class ucProfitLoss : UserControl
    {
        /// <summary>
        /// F_COMP, Date and GrossProfitFromTrading must be set before Load.
        /// </summary>
        internal char F_COMP { get; set; }
        internal DateTime Date { get; set; }
        /// <summary>
        /// Follows the Debit minus Credit sign rule: negative is a gross profit, positive a gross
        /// loss, and zero goes to the Debit side as 0.
        /// </summary>
        public decimal GrossProfitFromTrading { get; set; }
        /// <summary>
        /// Set during Load: Debit minus Credit of all rows above the Net Profit row.
        /// </summary>
        public decimal NetProfit { get; set; }

        public DataGridView GridProfitLoss
        {
            get { return gridProfitLoss; }
        }

        /// <summary>
        /// A single Font instance shared by the Net Profit and Total rows.
        /// </summary>
        Font TotalFont = new Font("Verdana", 10.75f, FontStyle.Bold);

        public ucProfitLoss()
        {
            InitializeComponent();
        }

        private void fillGrid()
        {
            DataTable dt = new DataTable();
            SqlConnection con = clsConMgr.GetConnecion();
            // For each head the query returns three values. Total Debit is made positive by
            // negating the sum of the stored-negative 'D' amounts, and Total Credit is the sum of
            // 'C' amounts. NET is the signed sum of all amounts, so D -700 and C 200 give Total
            // Debit 700, Total Credit 200 and NET -500.
            SqlCommand cmd = new SqlCommand("SELECT AMS.ID,AMS.A_NAME AS [Account Head],-SUM(CASE WHEN FAT.DBT_CDT='D' THEN FAT.AMOUNT ELSE 0 END) AS [Total Debit],SUM(CASE WHEN FAT.DBT_CDT='C' THEN FAT.AMOUNT ELSE 0 END) AS [Total Credit],SUM(FAT.AMOUNT) AS [NET] FROM AMS INNER JOIN FAT ON AMS.ID=FAT.A_CODE WHERE AMS.BAL_ID=@BAL_ID AND FAT.F_DATE<=@F_DATE AND FAT.F_COMP=@F_COMP AND FAT.M_ID=@M_ID GROUP BY AMS.ID,AMS.A_NAME ORDER BY AMS.A_NAME", con);
            // Heads are picked by the balance group id looked up from the profit and loss GL code;
            // F_COMP and M_ID further limit the ledger rows.
            cmd.Parameters.AddWithValue("@BAL_ID", clsStaticMember.getBalIdByGlCode(clsBalStaticMember.PROFIT_AND_LOSS_AC));
            // Date.Date drops the time part, so F_DATE is compared with the start of that day.
            cmd.Parameters.AddWithValue("@F_DATE", Date.Date);
            cmd.Parameters.AddWithValue("@F_COMP", F_COMP.ToString());
            cmd.Parameters.AddWithValue("@M_ID", clsStaticMember.M_ID);
            try
            {
                con.Open();
                // On failure the error is shown and filling goes on with dt. If the reader never
                // opened, dt has no rows and only the three summary rows appear.
                dt.Load(cmd.ExecuteReader());
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }

            // Columns are created here, not in the designer, and every later lookup uses these
            // names. "id" carries AMS.ID and is hidden below.
            gridProfitLoss.Columns.Add("Account Head", "Account Head");
            gridProfitLoss.Columns.Add("Total Debit", "Total Debit");
            gridProfitLoss.Columns.Add("Total Credit", "Total Credit");
            gridProfitLoss.Columns.Add("Debit", "Debit");
            gridProfitLoss.Columns.Add("Credit", "Credit");
            gridProfitLoss.Columns.Add("id", "id");

            // Debits are stored negative, so a negative net is a debit balance.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow r = dt.Rows[i];
                decimal net = Convert.ToDecimal(r["NET"]);
                // A NET of -500 puts 500 under Debit and leaves Credit empty; a NET of 0 fills
                // neither column.
                gridProfitLoss.Rows.Add(r["Account Head"], r["Total Debit"], r["Total Credit"], net < 0 ? (object)(-net) : null, net > 0 ? (object)net : null, r["ID"]);
            }

            // A trading gross profit (negative) is brought to the Credit side, a gross loss to the
            // Debit side.
            gridProfitLoss.Rows.Add();
            DataGridViewRow row = gridProfitLoss.Rows[gridProfitLoss.Rows.Count - 1];
            row.Cells["Account Head"].Value = "Gross Profit From Trading";
            if (GrossProfitFromTrading < 0)
            {
                row.Cells["Credit"].Value = -GrossProfitFromTrading;
            }
            else
            {
                row.Cells["Debit"].Value = GrossProfitFromTrading;
            }

            // Example: one expense head with Debit 400 and a gross profit of -1000 shown as Credit
            // 1000 give NetProfit = 400 - 1000 = -600, a profit.
            NetProfit = clsGridCalculation.ColumnValue(gridProfitLoss, "Debit") - clsGridCalculation.ColumnValue(gridProfitLoss, "Credit");
            gridProfitLoss.Rows.Add();
            row = gridProfitLoss.Rows[gridProfitLoss.Rows.Count - 1];
            row.Cells["Account Head"].Value = "Net Profit";
            // The net amount goes on the side opposite its balance so the account closes. With
            // -600, 600 goes under Debit, and both the Debit and Credit totals become 1000.
            if (NetProfit < 0)
            {
                row.Cells["Debit"].Value = -NetProfit;
            }
            else
            {
                row.Cells["Credit"].Value = NetProfit;
            }
            row.DefaultCellStyle.BackColor = Color.FromArgb(232, 255, 245);
            row.DefaultCellStyle.Font = TotalFont;

            gridProfitLoss.Rows.Add();
            row = gridProfitLoss.Rows[gridProfitLoss.Rows.Count - 1];
            row.Cells["Account Head"].Value = "Total";
            // Each column's sum is taken before that column's cell in this row is set, so it
            // covers the head rows and the Gross Profit and Net Profit rows. Those two rows leave
            // Total Debit and Total Credit empty.
            row.Cells["Total Debit"].Value = clsGridCalculation.ColumnValue(gridProfitLoss, "Total Debit");
            row.Cells["Total Credit"].Value = clsGridCalculation.ColumnValue(gridProfitLoss, "Total Credit");
            row.Cells["Debit"].Value = clsGridCalculation.ColumnValue(gridProfitLoss, "Debit");
            row.Cells["Credit"].Value = clsGridCalculation.ColumnValue(gridProfitLoss, "Credit");
            row.DefaultCellStyle.BackColor = Color.FromArgb(232, 255, 245);
            row.DefaultCellStyle.Font = TotalFont;

            // Styling runs after the rows exist. Each row's DefaultCellStyle set above outranks
            // the grid and column defaults set here, so the Net Profit and Total rows keep their
            // colour and font.
            clsGridDesign.GridDesignReportWithoudBorder_LowFont(gridProfitLoss, true);
            gridProfitLoss.BackgroundColor = Color.FromArgb(240, 230, 140);
            gridProfitLoss.DefaultCellStyle.BackColor = Color.FromArgb(240, 230, 140);
            BackColor = Color.FromArgb(240, 230, 140);
            gridProfitLoss.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            gridProfitLoss.Columns["Account Head"].Width = 430;
            gridProfitLoss.Columns["Total Debit"].Width = 150;
            gridProfitLoss.Columns["Total Credit"].Width = 150;
            gridProfitLoss.Columns["Debit"].Width = 130;
            gridProfitLoss.Columns["Credit"].Width = 130;
            // The hidden id keeps AMS.ID with each head row; the three summary rows leave it
            // empty.
            gridProfitLoss.Columns["id"].Visible = false;
            gridProfitLoss.Columns["Total Debit"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridProfitLoss.Columns["Total Credit"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridProfitLoss.Columns["Debit"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridProfitLoss.Columns["Credit"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridProfitLoss.ReadOnly = true;
        }

        private void uc_Load(object sender, EventArgs e)
        {
            fillGrid();
        }

        private void grid_Enter(object sender, EventArgs e)
        {
            // When focus enters the grid, row 0 is selected: the first head alphabetically, or the
            // Gross Profit row when there are no heads.
            if (gridProfitLoss.Rows.Count > 0)
            {
                gridProfitLoss.Rows[0].Selected = true;
            }
        }
    }
}
