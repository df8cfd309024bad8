/*
 * Builds a read-only grid of the accounts under the sundry creditors balance group, showing each
 * one's opening balance, debit and credit totals and closing balance, and then adds a total row.
 * On Load, fillGrid runs two FAT/AMS queries. One sums each account's entries other than opening
 * balances. The other finds accounts that have opening-balance entries, and any account found only
 * there is added with zero totals so it still gets a row. Per-row formatting adds up totOpeing and
 * totBalance, which grossProfitAndTotal then uses, together with column sums, to fill the total
 * row and the public totals. For this reason fillGrid must run first, and F_COMP and Date must be
 * set before the control loads.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace GstBilling.UserControlBalanceSheet
{
    public partial class ucSundryCreditor : UserControl
    {
        #region property

        /// <summary>
        /// Matched against FAT.F_COMP in both queries and copied to objFat for the opening-balance
        /// lookup.
        /// </summary>
        internal char F_COMP { get; set; }
        /// <summary>
        /// Only the date part is used; FAT rows dated on or before it are included.
        /// </summary>
        internal DateTime Date { get; set; }
        /// <summary>
        /// TotOpeing, TotDebit and TotCredit stay 0 until grossProfitAndTotal runs on Load.
        /// </summary>
        public decimal TotOpeing { get; set; }
        public decimal TotDebit { get; set; }
        public decimal TotCredit { get; set; }

        public DataGridView GridSundryCreditor { get => gridSundryCreditor; set => gridSundryCreditor = value; }


        #endregion

        #region member
        /// <summary>
        /// One instance is reused for every grid row: ENTRY, F_COMP and M_ID are set once, and
        /// A_CODE is set per row before each opening-balance lookup.
        /// </summary>
        DbClass.FAT objFat = new DbClass.FAT();
        /// <summary>
        /// Running totals are kept as fields rather than locals because they are filled in
        /// fillGrid's formatting loop and read later by grossProfitAndTotal.
        /// </summary>
        decimal totOpeing = 0;
        decimal totBalance = 0;
        Font TotalFont = new Font("Verdana", 10.75f, FontStyle.Bold);
        #endregion

         #region constructor
        public ucSundryCreditor()
        {
            InitializeComponent();
        }

        #endregion

        #region fillGrid
        /// <summary>
        /// Adds the columns and account rows, then turns the numeric opening and closing balances
        /// into text with a DB/CR suffix.
        /// </summary>
        private void fillGrid()
        {
            // The inner query groups by account, DBT_CDT and AMOUNT, and the outer query adds
            // those groups per account. Total Debit is the negated sum of 'D' rows and Total
            // Credit the sum of 'C' rows. Opening-balance entries are left out here.
            DataTable dt = DbClass.clsQueryClass.getDataTable("SELECT X.ID,X.A_NAME AS [Account Head],-SUM(X.DEBIT) AS [Total Debit],SUM(X.CREDIT) AS [Total Credit] FROM ( " +
                "SELECT AMS.ID, AMS.A_NAME, CASE WHEN FAT.DBT_CDT = 'D' THEN SUM(FAT.AMOUNT) ELSE 0 END AS DEBIT, " +
"CASE WHEN FAT.DBT_CDT = 'C' THEN SUM(FAT.AMOUNT) ELSE 0 END AS CREDIT FROM AMS INNER JOIN FAT ON AMS.ID = FAT.A_CODE " +
"INNER JOIN BAL ON AMS.BAL_ID = BAL.ID  WHERE AMS.BAL_ID='" + GstBilling.AppClass.clsStaticMember.getBalIdByGlCode(AppClass.clsBalStaticMember.SUNDRY_CREADITORS) + "' AND FAT.F_DATE<='" + Date.Date + "' AND FAT.F_COMP='" + F_COMP + "' AND FAT.ENTRY!='" + AppClass.clsFatStaticMember.OPENING_BALANCE + "' " +
"AND FAT.M_ID='" + AppClass.clsStaticMember.M_ID + "' GROUP BY AMS.ID, AMS.A_NAME, FAT.DBT_CDT, FAT.AMOUNT) X " +
"GROUP BY X.ID,X.A_NAME ORDER BY X.A_NAME");

            // This query has the same shape but keeps only opening-balance entries. Only its ID
            // and Account Head are used, to find accounts that would otherwise have no row.
            DataTable dtr = DbClass.clsQueryClass.getDataTable("SELECT X.ID,X.A_NAME AS [Account Head],-SUM(X.DEBIT) AS [Total Debit],SUM(X.CREDIT) AS [Total Credit] FROM ( " +
"SELECT AMS.ID, AMS.A_NAME, CASE WHEN FAT.DBT_CDT = 'D' THEN SUM(FAT.AMOUNT) ELSE 0 END AS DEBIT, " +
"CASE WHEN FAT.DBT_CDT = 'C' THEN SUM(FAT.AMOUNT) ELSE 0 END AS CREDIT FROM AMS INNER JOIN FAT ON AMS.ID = FAT.A_CODE " +
"INNER JOIN BAL ON AMS.BAL_ID = BAL.ID  WHERE AMS.BAL_ID='" + GstBilling.AppClass.clsStaticMember.getBalIdByGlCode(AppClass.clsBalStaticMember.SUNDRY_CREADITORS) + "' AND FAT.F_DATE<='" + Date.Date + "' AND FAT.F_COMP='" + F_COMP + "' AND FAT.ENTRY='" + AppClass.clsFatStaticMember.OPENING_BALANCE + "' " +
"AND FAT.M_ID='" + AppClass.clsStaticMember.M_ID + "' GROUP BY AMS.ID, AMS.A_NAME, FAT.DBT_CDT, FAT.AMOUNT) X " +
"GROUP BY X.ID,X.A_NAME ORDER BY X.A_NAME");
            
            // Later code finds cells by these column names, so renaming one means changing every
            // lookup.
            this.gridSundryCreditor.Columns.Add("Account Head", "Account Head");
            this.gridSundryCreditor.Columns.Add("Op.Balance", "Op.Balance");
            this.gridSundryCreditor.Columns.Add("Total Debit", "Total Debit");
            this.gridSundryCreditor.Columns.Add("Total Credit", "Total Credit");
            this.gridSundryCreditor.Columns.Add("Balance", "Balance");
            this.gridSundryCreditor.Columns.Add("id", "id");
            bool tf = false;
            // For each opening-balance account, dt is searched linearly by ID; if there is no
            // match, a zero-total row is appended.
            for (int i = 0; i < dtr.Rows.Count; i++)
            {
                tf = false;
                for (int j = 0; j < dt.Rows.Count; j++)
                {
                    if (Convert.ToInt32(dt.Rows[j]["ID"]) == Convert.ToInt32(dtr.Rows[i]["ID"]))
                    {
                        tf = true;
                        break;
                    }
                }
                if (!tf)
                {
                    DataRow ndr = dt.NewRow();
                    ndr["ID"] = dtr.Rows[i]["ID"];
                    ndr["Account Head"] = dtr.Rows[i]["Account Head"];
                    ndr["Total Debit"] = 0;
                    ndr["Total Credit"] = 0;
                    dt.Rows.Add(ndr);
                }
            }
            

            // The rows appended above sit at the end of dt, so sorting by Account Head and copying
            // the view puts them back into name order.
            dt.DefaultView.Sort = "Account Head";
            dt = dt.DefaultView.ToTable();
            objFat.ENTRY = AppClass.clsFatStaticMember.OPENING_BALANCE;
            objFat.F_COMP = F_COMP;
            objFat.M_ID = AppClass.clsStaticMember.M_ID;
            // dr["id"] reaches the "ID" column because DataRow name lookups fall back to a
            // case-insensitive match.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = dt.Rows[i];
                this.gridSundryCreditor.Rows.Add();
                DataGridViewRow gridRow = this.gridSundryCreditor.Rows[this.gridSundryCreditor.Rows.Count - 1];
                gridRow.Cells["Account Head"].Value = dr["Account Head"];
                objFat.A_CODE = Convert.ToInt32 (dr["id"]);
                // The opening balance comes from objFat for each account, not from the second
                // query's sums.
                gridRow.Cells["Op.Balance"].Value = objFat.getOpeingBalance_WithoutDate();
                gridRow.Cells["Total Debit"].Value = dr["Total Debit"];
                gridRow.Cells["Total Credit"].Value = dr["Total Credit"];
                gridRow.Cells["Total Credit"].Value = dr["Total Credit"];
                gridRow.Cells["id"].Value = dr["id"];
            }
            decimal openingBal = 0;
            decimal debitTotal = 0;
            decimal creditTotal = 0;
            decimal balance = 0;
            // This second pass reads the numbers back from the cells, works out each row's balance
            // and adds it to the running totals before the cells are overwritten with text.
            for (int i = 0; i < this.gridSundryCreditor.Rows.Count; i++)
            {
                DataGridViewRow grdRow = this.gridSundryCreditor.Rows[i];
                openingBal = Convert.ToDecimal(grdRow.Cells["Op.Balance"].Value);
                debitTotal = Convert.ToDecimal(grdRow.Cells["Total Debit"].Value);
                creditTotal = Convert.ToDecimal(grdRow.Cells["Total Credit"].Value);
                // With opening 500, Total Debit 200 and Total Credit 50, this gives 500 - 200 + 50
                // = 350, shown as "350 CR".
                balance = ((openingBal - debitTotal) + creditTotal);
                totOpeing = totOpeing + openingBal;
                totBalance = totBalance + balance;
                // A negative value is shown as its absolute value with " DB" and a positive one
                // with " CR", so -120.50 becomes "120.50 DB".
                if (openingBal != 0)
                {
                    grdRow.Cells["Op.Balance"].Value = openingBal < 0 ? (-openingBal) + " DB" : openingBal + " CR";
                }
                else
                {
                    grdRow.Cells["Op.Balance"].Value = "0.00     ";
                }
                if (balance != 0)
                {
                    grdRow.Cells["Balance"].Value = balance < 0 ? (-balance) + " DB" : balance + " CR";
                }
                else
                {
                    grdRow.Cells["Balance"].Value = "0.00     ";
                }


            }
            // The settings below come after the shared design helper, so they replace anything it
            // set on the same properties.
            GridClass.clsGridDesign.GridDesignReportWithoudBorder_LowFont(gridSundryCreditor, true);

            gridSundryCreditor.BackgroundColor = Color.FromArgb(240,230,140);
            gridSundryCreditor.DefaultCellStyle.BackColor = Color.FromArgb(240, 230, 140);
            this.BackColor = Color.FromArgb(240, 230, 140);
            gridSundryCreditor.RowTemplate.Height = 25;
            gridSundryCreditor.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            gridSundryCreditor.Columns["Account Head"].Width = 370;
            gridSundryCreditor.Columns["Op.Balance"].Width = 155;
            gridSundryCreditor.Columns["Total Debit"].Width = 155;
            gridSundryCreditor.Columns["Total Credit"].Width = 155;
            gridSundryCreditor.Columns["Balance"].Width = 155;
            // The id column stays in the grid but is hidden, so the account ID is kept with each
            // row.
            gridSundryCreditor.Columns["id"].Visible = false;
            gridSundryCreditor.Columns["Total Debit"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridSundryCreditor.Columns["Total Credit"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridSundryCreditor.Columns["Op.Balance"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridSundryCreditor.Columns["Balance"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridSundryCreditor.ReadOnly = true;

        }
        #endregion


        #region gross profit and total
        /// <summary>
        /// Appends the total row; it depends on the columns and running totals left by fillGrid.
        /// </summary>
        private void grossProfitAndTotal()
        {
            this.gridSundryCreditor.Rows.Add();
            DataGridViewRow gridLast = this.gridSundryCreditor.Rows[gridSundryCreditor.Rows.Count - 1];
            gridLast.Cells["Account Head"].Value = "Total";
            
            // Only the debit and credit columns are summed from the grid, because the Op.Balance
            // and Balance cells now hold text. The opening total therefore comes from the
            // totOpeing field instead.
            TotCredit = GridClass.clsGridCalculation.ColumnValue(gridSundryCreditor, "Total Credit");
            TotDebit = GridClass.clsGridCalculation.ColumnValue(gridSundryCreditor, "Total Debit");
            TotOpeing = totOpeing;
            gridLast.Cells["Total Debit"].Value = TotDebit;
            gridLast.Cells["Total Credit"].Value = TotCredit;
            // The total row uses the same DB/CR formatting as the account rows.
            if (totOpeing != 0)
            {
                gridLast.Cells["Op.Balance"].Value = totOpeing < 0 ? (-totOpeing) + " DB" : totOpeing + " CR";
            }
            else
            {
                gridLast.Cells["Op.Balance"].Value = "0.00";
            }
            if (totBalance != 0)
            {
                gridLast.Cells["Balance"].Value = totBalance < 0 ? (-totBalance) + " DB" : totBalance + " CR";
            }
            else
            {
                gridLast.Cells["Balance"].Value = "0.00";
            }
           
           
            gridLast.DefaultCellStyle.BackColor = Color.FromArgb(232, 255, 245);
            gridLast.DefaultCellStyle.Font = TotalFont;
        }
        #endregion




        #region ucTrading_Load
        /// <summary>
        /// Handles the control's Load event; fillGrid must run before grossProfitAndTotal.
        /// </summary>
        private void ucTrading_Load(object sender, EventArgs e)
        {
            fillGrid();
            grossProfitAndTotal();
            
        }
        #endregion

        /// <summary>
        /// When the grid gets focus, the first row is selected if there is one.
        /// </summary>
        private void gridTrading_Enter(object sender, EventArgs e)
        {
            if (gridSundryCreditor.Rows.Count > 0)
            {
                this.gridSundryCreditor.Rows[0].Selected = true;
            }
        }
    }

}
