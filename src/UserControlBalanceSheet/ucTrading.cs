/*
 * Builds a trading account grid when the control loads. It lists the ledger totals of the accounts
 * in the trading balance group, then five closing stock rows by GST rate, then a gross profit row
 * and a total row. Rows are added by hand rather than bound, so Load must run fillGrid,
 * stockValuation and grossProfitAndTotal in that order: the first creates the columns and the last
 * sums every row above it. F_COMP, Date and the five Gst*Value properties must be set before the
 * control loads. GrossProfit is left set for the caller to read.
 */
using GstBilling.AppClass;
using GstBilling.DbClass;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GstBilling.GridClass;

namespace GstBilling.UserControlBalanceSheet
{
    public partial class ucTrading : UserControl
    {
        #region Global
        Font TotalFont = new Font("Verdana", 10.75f, FontStyle.Bold);
        #endregion Global

        #region Class
        public ucTrading()
        {
            InitializeComponent();
        }

        public DataGridView GridTrading
        {
            get { return gridTrading; }
            set { gridTrading = value; }
        }
        
        #endregion Class

        #region Fill Grid
        /// <summary>
        /// The inner query sums each account's entries separately for the D and C sides. The outer
        /// query negates the debit sum for Total Debit and puts the signed net of both sums into
        /// one side. For example, a debit sum of -500 and a credit sum of 300 give Total Debit 500,
        /// Total Credit 300 and a net of -200, which shows as Debit 200 and Credit 0.
        /// </summary>
        private void fillGrid()
        {
            //SQL QUERY
            var sSql =
                    "SELECT X.ID,X.A_NAME AS [Account Head],-SUM(X.DEBIT) AS [Total Debit],SUM(X.CREDIT) AS [Total Credit], CASE WHEN (SUM(X.DEBIT)+SUM(X.CREDIT))<0 THEN -(SUM(X.DEBIT)+SUM(X.CREDIT)) ELSE 0 END AS Debit, CASE WHEN (SUM(X.DEBIT)+SUM(X.CREDIT))>0 THEN (SUM(X.DEBIT)+SUM(X.CREDIT)) ELSE 0 END AS Credit " +
                    "FROM ( SELECT AMS.ID, AMS.A_NAME, CASE WHEN FAT.DBT_CDT = 'D' THEN SUM(FAT.AMOUNT) ELSE 0 END AS DEBIT, CASE WHEN FAT.DBT_CDT = 'C' THEN SUM(FAT.AMOUNT) ELSE 0 END AS CREDIT FROM AMS " +
                    "INNER JOIN FAT ON AMS.ID = FAT.A_CODE INNER JOIN BAL ON AMS.BAL_ID = BAL.ID  WHERE AMS.BAL_ID='" + clsStaticMember.getBalIdByGlCode(clsBalStaticMember.TRADING_AC) + "'" +
                    " AND FAT.F_DATE<='" + Date.Date + "' AND FAT.F_COMP='" + F_COMP + "' AND FAT.M_ID='" + AppClass.clsStaticMember.M_ID + "'" +
                    " GROUP BY AMS.ID, AMS.A_NAME, FAT.DBT_CDT, FAT.AMOUNT) X GROUP BY X.ID,X.A_NAME ORDER BY X.A_NAME";

            DataTable dt = clsQueryClass.getDataTable(sSql);

            // Columns are created here rather than bound, so fillGrid must run before the other
            // row-building methods can address cells by column name.
            gridTrading.Columns.Add("Account Head", "Account Head");
            gridTrading.Columns.Add("Total Debit", "Total Debit");
            gridTrading.Columns.Add("Total Credit", "Total Credit");
            gridTrading.Columns.Add("Debit", "Debit");
            gridTrading.Columns.Add("Credit", "Credit");
            gridTrading.Columns.Add("id", "id");

            DataGridViewRow row;
            DataRow r;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                r = dt.Rows[i];

                gridTrading.Rows.Add();
                row = gridTrading.Rows[gridTrading.Rows.Count - 1];
                row.Cells["Account Head"].Value = r["Account Head"];
                row.Cells["Total Debit"].Value = r["Total Debit"];
                row.Cells["Total Credit"].Value = r["Total Credit"];
                row.Cells["Total Credit"].Value = r["Total Credit"];
                // A zero net is left as an empty cell, so each account shows only the side it nets
                // to.
                if (Convert.ToDecimal(r["Debit"]) != 0)
                {
                    row.Cells["Debit"].Value = r["Debit"];
                }
                if (Convert.ToDecimal(r["Credit"]) != 0)
                {
                    row.Cells["Credit"].Value = r["Credit"];
                }
                row.Cells["id"].Value = r["id"];
                
                
            }

            // Styling and widths are applied after the rows exist, and the row height from
            // RowTemplate affects only rows added later.
            clsGridDesign.GridDesignReportWithoudBorder_LowFont(gridTrading, true);

            gridTrading.BackgroundColor = Color.FromArgb(240, 230, 140);
            gridTrading.DefaultCellStyle.BackColor = Color.FromArgb(240, 230, 140);

            BackColor = Color.FromArgb(240, 230, 140);

            gridTrading.RowTemplate.Height = 25;
            
            gridTrading.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            gridTrading.Columns["Account Head"].Width = 430;
            gridTrading.Columns["Total Debit"].Width = 150;
            gridTrading.Columns["Total Credit"].Width = 150;
            gridTrading.Columns["Debit"].Width = 130;
            gridTrading.Columns["Credit"].Width = 130;
            // The account id is kept in each row but hidden. The stock, gross profit and total
            // rows leave it empty.
            gridTrading.Columns["id"].Visible = false;
            gridTrading.Columns["Total Debit"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridTrading.Columns["Total Credit"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridTrading.Columns["Debit"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridTrading.Columns["Credit"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridTrading.ReadOnly = true;
        }
        #endregion Fill Grid

        #region Gross Profit and Total Of The Trading
        /// <summary>
        /// Set by grossProfitAndTotal as the Debit column sum minus the Credit column sum. It is
        /// read only after the control has loaded.
        /// </summary>
        public decimal GrossProfit { get; set; }
        #endregion Gross Profit and Total Of The Trading



        #region Calculate stock for gst
        /// <summary>
        /// Read once, at load. Each value goes into the Credit column of its own row, so it counts
        /// in the gross profit and totals that are computed afterwards.
        /// </summary>
        public decimal Gst0Value { get; set; }
        public decimal Gst5Value { get; set; }
        public decimal Gst12Value { get; set; }
        public decimal Gst18Value { get; set; }
        public decimal Gst28Value { get; set; }
        /// <summary>
        /// Adds five rows in a fixed order, from 0% to 28%, each formatted to two decimals. For
        /// example, 1234.5 is shown as 1234.50.
        /// </summary>
        private void stockValuation()
        {
            gridTrading.Rows.Add();
            DataGridViewRow row = gridTrading.Rows[gridTrading.Rows.Count - 1];
            
            row.Cells["Account Head"].Value = "Closing Stock GST 0%";
            row.Cells["Credit"].Value = Gst0Value.ToString("0.00");
            row.Cells["ID"].Value = "";

            gridTrading.Rows.Add();
            row = gridTrading.Rows[gridTrading.Rows.Count - 1];
            row.Cells["Account Head"].Value = "Closing Stock GST 5%";
            row.Cells["Credit"].Value = Gst5Value.ToString("0.00");
            row.Cells["ID"].Value = "";

            gridTrading.Rows.Add();
            row = gridTrading.Rows[gridTrading.Rows.Count - 1];
            row.Cells["Account Head"].Value = "Closing Stock GST 12%";
            row.Cells["Credit"].Value = Gst12Value.ToString("0.00");
            row.Cells["ID"].Value = "";

            gridTrading.Rows.Add();
            row = gridTrading.Rows[gridTrading.Rows.Count - 1];
            row.Cells["Account Head"].Value = "Closing Stock GST 18%";
            row.Cells["Credit"].Value = Gst18Value.ToString("0.00");
            row.Cells["ID"].Value = "";

            gridTrading.Rows.Add();
            row = gridTrading.Rows[gridTrading.Rows.Count - 1];
            row.Cells["Account Head"].Value = "Closing Stock GST 28%";
            row.Cells["Credit"].Value = Gst28Value.ToString("0.00");
            row.Cells["ID"].Value = "";
        }

        #endregion Calculate stock for gst


        /// <summary>
        /// Both values filter the ledger query in fillGrid. Date is cut to its day, so all entries
        /// up to and including that day count.
        /// </summary>
        public char F_COMP { get; set; }
        public DateTime Date { get; set; }
        private void grossProfitAndTotal()
        {
            gridTrading.Rows.Add();
            DataGridViewRow row = gridTrading.Rows[gridTrading.Rows.Count - 1];
            row.Cells["Account Head"].Value = "Gross Profit";
            // The sums are taken before this row's own cell is filled, and they include the
            // account rows and the closing stock rows.
            var value1 = clsGridCalculation.ColumnValue(gridTrading, "Debit");
            var value2 = clsGridCalculation.ColumnValue(gridTrading, "Credit");
            GrossProfit = value1 - value2;
            // The difference goes on the smaller side so that the two sides balance. For example,
            // Debit 1000 and Credit 1200 give GrossProfit -200, which is put in Debit as 200, so
            // both columns then total 1200.
            if (GrossProfit < 0)
            {
                row.Cells["Debit"].Value = -GrossProfit;
            }
            else
            {
                row.Cells["Credit"].Value = GrossProfit;
            }
            row.DefaultCellStyle.BackColor = Color.FromArgb(232, 255, 245);
            row.DefaultCellStyle.Font = TotalFont;

            //Cell the Total
            gridTrading.Rows.Add();
            row = gridTrading.Rows[gridTrading.Rows.Count - 1];
            // This row is added after the gross profit row, so its Debit and Credit sums include
            // the balancing figure and come out equal.
            row.Cells["Account Head"].Value = "Total";
            row.Cells["Total Debit"].Value = clsGridCalculation.ColumnValue(gridTrading,"Total Debit");
            row.Cells["Total Credit"].Value = clsGridCalculation.ColumnValue(gridTrading, "Total Credit");
            row.Cells["Debit"].Value = clsGridCalculation.ColumnValue(gridTrading, "Debit");
            row.Cells["Credit"].Value = clsGridCalculation.ColumnValue(gridTrading, "Credit");
            row.DefaultCellStyle.BackColor = Color.FromArgb(232, 255, 245);
            row.DefaultCellStyle.Font = TotalFont;
        }
        /// <summary>
        /// The three steps depend on this order: the columns come first, then the stock rows, then
        /// the sums over everything above.
        /// </summary>
        private void ucTrading_Load(object sender, EventArgs e)
        {
            fillGrid();
            stockValuation();
            grossProfitAndTotal();
        }

        /// <summary>
        /// Selects the first row whenever the grid gains focus, and does nothing if the grid is
        /// empty.
        /// </summary>
        private void gridTrading_Enter(object sender, EventArgs e)
        {
            if (gridTrading.Rows.Count > 0)
            {
                gridTrading.Rows[0].Selected = true;
            }
        }
    }
}
