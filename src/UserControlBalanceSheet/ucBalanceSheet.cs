/*
 * Builds a read-only balance-sheet grid as of Date for the company code F_COMP and lets the user
 * drill into an account's monthly summary. On Load it fills account rows from a ledger query, adds
 * a subtotal row, then appends sundry creditor and debtor rows, closing-stock rows per GST rate,
 * closing cash, net profit and a final total. The caller must set F_COMP, Date, NetProfit and the
 * creditor and debtor totals before the control loads, because Load reads them. The Gst*Value
 * figures come from stockValutionValueSet, which is not called from here, so it must also run
 * before Load. Tab on a row whose ID is an integer opens a hidden overlay panel, and Escape inside
 * that panel closes it again.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.GridClass;
using GstBilling.EntryStaticMember;
using GstBilling.DbClass;

namespace GstBilling.UserControlBalanceSheet
{
    public partial class ucBalanceSheet : UserControl
    {
        
        private DataGridView gridBalanceSheet;
        /// <summary>
        /// Assigning through this setter changes only the grid that this class's methods use; the
        /// grid added to Controls in InitializeComponent stays where it is.
        /// </summary>
        public DataGridView GridBalanceSheet
        {
            get
            {
                return gridBalanceSheet;
            }
            set
            {
                gridBalanceSheet = value;
            }
        }

        /// <summary>
        /// Overlay for the per-account monthly drill-down; it is created once in the constructor
        /// and then shown and hidden.
        /// </summary>
        ucPartyMonthlySummry pnlPartySummry;

        /// <summary>
        /// Company code; it is embedded in the ledger query and passed to the stock, cash and
        /// drill-down helpers.
        /// </summary>
        internal char F_COMP { get; set; }
        /// <summary>
        /// As-on date; the ledger query compares against its date part only, and the drill-down
        /// receives only its month.
        /// </summary>
        internal DateTime Date { get; set; }
        /// <summary>
        /// A positive value goes to the Debit column in netProfit; zero or a negative value goes to
        /// Credit.
        /// </summary>
        internal decimal NetProfit { get; set; }
        /// <summary>
        /// The creditor balance is derived as opening minus debit plus credit; see
        /// SundryDebitorCreditor.
        /// </summary>
        internal decimal Creditor_Tot_Opening { get; set; }
        internal decimal Creditor_Tot_Debit { get; set; }
        internal decimal Creditor_Tot_Credit { get; set; }
        internal decimal Debitor_Tot_Opening { get; set; }
        internal decimal Debitor_Tot_Debit { get; set; }
        internal decimal Debitor_Tot_Credit { get; set; }
        /// <summary>
        /// These five values are accumulated with += in stockValutionValueSet and shown in
        /// stockValuationRow.
        /// </summary>
        internal decimal Gst0Value { get; set; }
        internal decimal Gst5Value { get; set; }
        internal decimal Gst12Value { get; set; }
        internal decimal Gst18Value { get; set; }
        internal decimal Gst28Value { get; set; }

        /// <summary>
        /// Column sums of the query rows, captured by balanceSheetTotal so that
        /// balanceSheetGrandTotal can subtract them later.
        /// </summary>
        private decimal TOTAL_DEBIT_TOTAL = 0;
        private decimal TOTAL_CREDIT_TOTAL = 0;
        private decimal DEBIT_TOTAL = 0;
        private decimal CREDIT_TOTAL = 0;

        Font TotalFont = new Font("Verdana", 10.75f, FontStyle.Bold);

        /// <summary>
        /// Holds the tables loaded in stockValutionValueSet, which are then queried once for each
        /// product through PMS_ID.
        /// </summary>
        clsBalanceSheetStockValuation objStockValuationExt = new clsBalanceSheetStockValuation();

        /// <summary>
        /// The panel is centred on the designer size of 1013x605, worked out once here, so it is
        /// not re-centred if the control is resized later.
        /// </summary>
        public ucBalanceSheet()
        {
            InitializeComponent();

            pnlPartySummry = new ucPartyMonthlySummry();

            pnlPartySummry.Location = new System.Drawing.Point((this.Width - pnlPartySummry.Width) / 2, (this.Height - pnlPartySummry.Height) / 2);
            this.Controls.Add(pnlPartySummry);
            // Escape is caught on the panel's inner grid because focus moves there when the panel
            // is shown.
            pnlPartySummry.GridMonthlySummry.KeyDown += new KeyEventHandler(GridMonthlySummry_KeyDown);
            
            pnlPartySummry.Hide();
        }

        /// <summary>
        /// Undoes what gridBalanceSheet_KeyDown did: it hides the overlay and re-enables the main
        /// grid, which was disabled while the panel was open.
        /// </summary>
        void GridMonthlySummry_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.pnlPartySummry.Hide();
                gridBalanceSheet.Enabled = true;
                gridBalanceSheet.Focus();
            }
        }

        /// <summary>
        /// The inner query sums amounts per account, side and amount, and the outer query collapses
        /// these into one row per account. Trace: DEBIT sum -500 and CREDIT sum 300 give Total
        /// Debit 500 and Total Credit 300; the net of -200 is below zero, so Debit becomes 200 and
        /// Credit becomes 0. Opening cash and the trading, profit and loss, sundry creditor and
        /// sundry debtor heads are excluded here; they are added later as separate rows.
        /// </summary>
        private void fillGrid()
        {
           
            DataTable dtbl = clsQueryClass.getDataTable(
                "SELECT X.ID,X.A_NAME AS [Account Head],-SUM(X.DEBIT) AS [Total Debit],SUM(X.CREDIT) AS [Total Credit], " +
                " CASE WHEN (SUM(X.DEBIT)+SUM(X.CREDIT))<0 THEN -(SUM(X.DEBIT)+SUM(X.CREDIT)) ELSE 0 END AS Debit, " +
                " CASE WHEN (SUM(X.DEBIT)+SUM(X.CREDIT))>0 THEN (SUM(X.DEBIT)+SUM(X.CREDIT)) ELSE 0 END AS Credit " +
                " FROM (" +
                " SELECT AMS.ID, AMS.A_NAME, " +
                " CASE " +
                " WHEN FAT.DBT_CDT = 'D' THEN SUM(FAT.AMOUNT) ELSE 0 END AS DEBIT, " +
                " CASE " +
                " WHEN FAT.DBT_CDT = 'C' THEN SUM(FAT.AMOUNT) ELSE 0 END AS CREDIT " +
                " FROM AMS " +
                " INNER JOIN FAT " +
                " ON AMS.ID = FAT.A_CODE " +
                " INNER JOIN BAL " +
                " ON AMS.BAL_ID = BAL.ID " +
                " WHERE AMS.ID!=" + clsAmsStaticMember.OPENING_CASH + " AND AMS.BAL_ID!='" + clsStaticMember.getBalIdByGlCode(clsBalStaticMember.TRADING_AC) + "' " +
                " AND AMS.BAL_ID!='" + clsStaticMember.getBalIdByGlCode(clsBalStaticMember.PROFIT_AND_LOSS_AC) + "' " +
                " AND AMS.BAL_ID!='" + clsStaticMember.getBalIdByGlCode(clsBalStaticMember.SUNDRY_CREADITORS) + "' " +
                " AND AMS.BAL_ID!='" + clsStaticMember.getBalIdByGlCode(clsBalStaticMember.SUNDRY_DEBTOR_AC) + "' " +
                " AND FAT.F_DATE<='" + Date.Date + "' AND FAT.F_COMP='" + F_COMP + "' AND FAT.M_ID='" + clsStaticMember.M_ID + "' " +
                
                " GROUP BY AMS.ID, AMS.A_NAME, FAT.DBT_CDT, FAT.AMOUNT" +
                
                 " ) X GROUP BY X.ID,X.A_NAME ORDER BY X.A_NAME");

            // Columns are added on every call, so this assumes an empty grid and runs only once
            // per Load. Later code writes to "ID", which matches "id" because WinForms column-name
            // lookup ignores case.
            gridBalanceSheet.Columns.Add("Account Head", "Account Head");
            gridBalanceSheet.Columns.Add("Total Debit", "Total Debit");
            gridBalanceSheet.Columns.Add("Total Credit", "Total Credit");
            gridBalanceSheet.Columns.Add("Debit", "Debit");
            gridBalanceSheet.Columns.Add("Credit", "Credit");
            gridBalanceSheet.Columns.Add("id", "id");

            DataGridViewRow gridRow;

            DataRow dtblRow;
            for (int i = 0; i < dtbl.Rows.Count; i++)
            {
                dtblRow = dtbl.Rows[i];
                gridBalanceSheet.Rows.Add();
                gridRow = gridBalanceSheet.Rows[gridBalanceSheet.Rows.Count - 1];
                gridRow.Cells["Account Head"].Value = dtblRow["Account Head"];
                gridRow.Cells["Total Debit"].Value = dtblRow["Total Debit"];
                gridRow.Cells["Total Credit"].Value = dtblRow["Total Credit"];
                gridRow.Cells["Total Credit"].Value = dtblRow["Total Credit"];
                // A zero net is left blank, so each account shows an amount on only one side.
                if(Convert.ToDecimal(dtblRow["Debit"]) != 0)
                { 
                     gridRow.Cells["Debit"].Value = dtblRow["Debit"];
                }
                if (Convert.ToDecimal(dtblRow["Credit"]) != 0)
                {
                    gridRow.Cells["Credit"].Value = dtblRow["Credit"];
                }

                // This database id is what gridBalanceSheet_KeyDown parses to open the drill-down.
                gridRow.Cells["id"].Value = dtblRow["id"];
            }
            clsGridDesign.GridDesignReportWithoudBorder_LowFont(gridBalanceSheet, true);
            gridBalanceSheet.BackgroundColor = Color.FromArgb(240,230,140);
            gridBalanceSheet.DefaultCellStyle.BackColor = Color.FromArgb(240, 230, 140);
            this.BackColor = Color.FromArgb(240, 230, 140);

            // The row template affects only rows added after this point, meaning the summary rows
            // appended by the later Load steps.
            gridBalanceSheet.RowTemplate.Height = 25;
            gridBalanceSheet.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            gridBalanceSheet.Columns["Account Head"].Width = 430;
            gridBalanceSheet.Columns["Total Debit"].Width = 150;
            gridBalanceSheet.Columns["Total Credit"].Width = 150;
            gridBalanceSheet.Columns["Debit"].Width = 130;
            gridBalanceSheet.Columns["Credit"].Width = 130;
            gridBalanceSheet.Columns["id"].Visible = false;
            gridBalanceSheet.Columns["Total Debit"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridBalanceSheet.Columns["Total Credit"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridBalanceSheet.Columns["Debit"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridBalanceSheet.Columns["Credit"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridBalanceSheet.ReadOnly = true;
        }

        /// <summary>
        /// Must run directly after fillGrid, while only the query rows and this new blank row
        /// exist, so that the stored totals cover only the account rows.
        /// </summary>
        private void balanceSheetTotal()
        {
            gridBalanceSheet.Rows.Add();
            DataGridViewRow baRow = gridBalanceSheet.Rows[gridBalanceSheet.Rows.Count - 1];
            baRow.Cells["Account Head"].Value = "Total";
            TOTAL_DEBIT_TOTAL = clsGridCalculation.ColumnValue(gridBalanceSheet, "Total Debit");
            TOTAL_CREDIT_TOTAL = clsGridCalculation.ColumnValue(gridBalanceSheet, "Total Credit");
            DEBIT_TOTAL = clsGridCalculation.ColumnValue(gridBalanceSheet, "Debit");
            CREDIT_TOTAL = clsGridCalculation.ColumnValue(gridBalanceSheet, "Credit");
            baRow.Cells["Total Debit"].Value = TOTAL_DEBIT_TOTAL;
            baRow.Cells["Total Credit"].Value = TOTAL_CREDIT_TOTAL;
            baRow.Cells["Debit"].Value = DEBIT_TOTAL;
            baRow.Cells["Credit"].Value = CREDIT_TOTAL;

            baRow.DefaultCellStyle.BackColor = Color.FromArgb(232,255,245);
            baRow.DefaultCellStyle.Font = TotalFont;

        }

        /// <summary>
        /// Subtracts the stored subtotal so the earlier Total row is not counted a second time when
        /// the whole column is summed. For example, with query rows of 1000, a subtotal of 1000 and
        /// later rows of 400, a column sum of 2400 minus 1000 gives 1400. The Total Debit and Total
        /// Credit cells reuse the subtotal, so they do not include the rows added after it.
        /// </summary>
        private void balanceSheetGrandTotal()
        {
            gridBalanceSheet.Rows.Add();
            DataGridViewRow baRow = gridBalanceSheet.Rows[gridBalanceSheet.Rows.Count - 1];
            baRow.Cells["Account Head"].Value = "Total";
            baRow.Cells["Total Debit"].Value = TOTAL_DEBIT_TOTAL;
            baRow.Cells["Total Credit"].Value = TOTAL_CREDIT_TOTAL;
            baRow.Cells["Debit"].Value = clsGridCalculation.ColumnValue(gridBalanceSheet, "Debit") - DEBIT_TOTAL;
            baRow.Cells["Credit"].Value = clsGridCalculation.ColumnValue(gridBalanceSheet, "Credit") - CREDIT_TOTAL;

            baRow.DefaultCellStyle.BackColor = Color.FromArgb(232, 255, 245);
            baRow.DefaultCellStyle.Font = TotalFont;

        }
        
        /// <summary>
        /// Trace: opening 1000, debit 1500 and credit 200 give 1000 - 1500 + 200 = -300, which is
        /// shown as Debit 300. A zero or positive balance goes to Credit instead.
        /// </summary>
        private void SundryDebitorCreditor()
        {
            gridBalanceSheet.Rows.Add();

            DataGridViewRow SD = gridBalanceSheet.Rows[gridBalanceSheet.Rows.Count - 1];
            SD.Cells["Account Head"].Value = "Sundry Creditor";

            decimal ToGetBal = 0;
            ToGetBal = Creditor_Tot_Opening - Creditor_Tot_Debit + Creditor_Tot_Credit;
            SD.Cells["Total Debit"].Value = Creditor_Tot_Debit;
            SD.Cells["Total Credit"].Value = Creditor_Tot_Credit;
            if (ToGetBal < 0)
            {
                SD.Cells["Debit"].Value = -ToGetBal;
            }
            else
            {
                SD.Cells["Credit"].Value = ToGetBal;
            }

            // This ID opens the drill-down on Tab only if the constant's text parses as an
            // integer.
            SD.Cells["ID"].Value = EntryStaticMember.clsBalanceSheetEntryMember.SUNDRY_CREDITOR;

            gridBalanceSheet.Rows.Add();

            SD = gridBalanceSheet.Rows[gridBalanceSheet.Rows.Count - 1];
            SD.Cells["Account Head"].Value = "Sundry Debtor";

            decimal ToGetDebitor = 0;
            ToGetDebitor = Debitor_Tot_Opening - Debitor_Tot_Debit + Debitor_Tot_Credit;
            SD.Cells["Total Debit"].Value = Debitor_Tot_Debit;
            SD.Cells["Total Credit"].Value = Debitor_Tot_Credit;
            if (ToGetDebitor < 0)
            {
                SD.Cells["Debit"].Value = -ToGetDebitor;
            }
            else
            {
                SD.Cells["Credit"].Value = ToGetDebitor;
            }

            SD.Cells["ID"].Value = EntryStaticMember.clsBalanceSheetEntryMember.SUNDRY_DEBITOR;

        }
        
        /// <summary>
        /// Loads each source table up to Date into objStockValuationExt once, then values every
        /// product's opening quantity at its without-tax rate and adds the result to the bucket for
        /// its GST rate. Trace: quantity 10 at rate 50 with an 18% rate adds 500 to Gst18Value.
        /// Products with a quantity of zero or less are skipped, and a rate matching none of the
        /// five constants adds nothing to any bucket.
        /// </summary>
        internal void stockValutionValueSet()
        {
            PMS m = new PMS();
            PPT p = new PPT();
            SPT s = new SPT();
            RPT r = new RPT();
            DPT d = new DPT();

            objStockValuationExt.BNAME_ID = clsStaticMember.getFirmId(F_COMP + "");
            objStockValuationExt.F_STTYPE = F_COMP;
            p.F_RECDT = Date;
            objStockValuationExt.dtPpt = p.getAllPQNT_ByRecDt();
            // F_STTYPE is set only after getAllPQNT_ByRecDt has run, so it applies to the two
            // calls that follow but not to that one.
            p.F_STTYPE = F_COMP;
            objStockValuationExt.dtPptLandingTax = p.getWithoutTax_ByDate();
            
            objStockValuationExt.dtPptGstRate = p.getAllGstRateDistinctByDate();

            s.M_ID = clsStaticMember.M_ID;
            s.F_WHATTODO = clsSptEntryMember.F_WHATTODO_REPLACEMENT;
            s.F_DATE = Date;
            objStockValuationExt.dtSptSqntReplacemnt = s.getAllSQNT_Repacement_ByDate();
            objStockValuationExt.dtSptFqntReplacemnt = s.getAllFQNT_Repacement_ByDate();
            objStockValuationExt.dtSptSqntNormal = s.getAllSQNT_NormalFree_ByDate();
            objStockValuationExt.dtSptFqntNormal = s.getAllFQNT_NormalFree_ByDate();

            r.M_ID = clsStaticMember.M_ID;
            r.F_DATE = Date;
            r.F_ENTRY = clsRptEntryMember.F_ENTRY_SELF_BREAKAGE;
            objStockValuationExt.dtRpt = r.getAllSQNT_ByDate();

            d.M_ID = clsStaticMember.M_ID;
            d.F_DATE = Date;
            objStockValuationExt.dtDpt = d.getAllPQNT_ByDate();


            DataTable dtblPMS = null;
            dtblPMS = m.getProductListAll();
            
            DataRow pmsRow;
            
            decimal StockValue = 0;
            decimal OpeningQnt = 0;
            decimal GstRate = 0;
            
            for (int i = 0; i < dtblPMS.Rows.Count; i++)
            {
                
                pmsRow = dtblPMS.Rows[i];

                objStockValuationExt.PMS_ID = Convert.ToInt32(pmsRow["ID"]);
                // The opening quantity is read first, and the rate and GST lookups run only when
                // the quantity is positive.
                OpeningQnt = objStockValuationExt.getOpeingQnt();
                if (OpeningQnt > 0)
                {
                    StockValue = objStockValuationExt.getWithoutTaxRate();
                    GstRate = objStockValuationExt.getGstRate();
                    if (GstRate == clsGstRateStaticMember.gst0)
                    {
                        Gst0Value += OpeningQnt * StockValue;
                    }
                    else if (GstRate == clsGstRateStaticMember.gst5)
                    {
                        Gst5Value += OpeningQnt * StockValue;
                    }
                    else if (GstRate == clsGstRateStaticMember.gst12)
                    {
                        Gst12Value += OpeningQnt * StockValue;
                    }
                    else if (GstRate == clsGstRateStaticMember.gst18)
                    {
                        Gst18Value += OpeningQnt * StockValue;
                    }
                    else if (GstRate == clsGstRateStaticMember.gst28)
                    {
                        Gst28Value += OpeningQnt * StockValue;
                    }
                }
            }
        }

        /// <summary>
        /// Values are stored as strings formatted to two decimal places. The empty ID makes
        /// Int32.TryParse fail in gridBalanceSheet_KeyDown, so these rows never open the
        /// drill-down.
        /// </summary>
        private void stockValuationRow()
        {
            gridBalanceSheet.Rows.Add();

            DataGridViewRow gridRow = gridBalanceSheet.Rows[gridBalanceSheet.Rows.Count - 1];
            gridRow.Cells["Account Head"].Value = "Closing Stock GST 0%";
            gridRow.Cells["Debit"].Value = Gst0Value.ToString("0.00");
            gridRow.Cells["ID"].Value = "";


            gridBalanceSheet.Rows.Add();
            gridRow = gridBalanceSheet.Rows[gridBalanceSheet.Rows.Count - 1];
            gridRow.Cells["Account Head"].Value = "Closing Stock GST 5%";
            gridRow.Cells["Debit"].Value = Gst5Value.ToString("0.00");
            gridRow.Cells["ID"].Value = "";

            gridBalanceSheet.Rows.Add();
            gridRow = gridBalanceSheet.Rows[gridBalanceSheet.Rows.Count - 1];
            gridRow.Cells["Account Head"].Value = "Closing Stock GST 12%";
            gridRow.Cells["Debit"].Value = Gst12Value.ToString("0.00");
            gridRow.Cells["ID"].Value = "";

            gridBalanceSheet.Rows.Add();
            gridRow = gridBalanceSheet.Rows[gridBalanceSheet.Rows.Count - 1];
            gridRow.Cells["Account Head"].Value = "Closing Stock GST 18%";
            gridRow.Cells["Debit"].Value = Gst18Value.ToString("0.00");
            gridRow.Cells["ID"].Value = "";

            gridBalanceSheet.Rows.Add();
            gridRow = gridBalanceSheet.Rows[gridBalanceSheet.Rows.Count - 1];
            gridRow.Cells["Account Head"].Value = "Closing Stock GST 28%";
            gridRow.Cells["Debit"].Value = Gst28Value.ToString("0.00");
            gridRow.Cells["ID"].Value = "";
        }

        /// <summary>
        /// A balance of zero or more goes to Credit; a negative balance is negated and shown in
        /// Debit. The empty ID prevents any drill-down on this row.
        /// </summary>
        private void cashBalance()
        {
            DataGridViewRow gridRow;
            decimal cashBalance = getCashBalanceAsOnDate();

            gridBalanceSheet.Rows.Add();
            gridRow = gridBalanceSheet.Rows[gridBalanceSheet.Rows.Count - 1];
            gridRow.Cells["Account Head"].Value = "Closing Cash";
            if (cashBalance >= 0)
            {
                gridRow.Cells["Credit"].Value = cashBalance.ToString("0.00");
            }
            else
            {
                gridRow.Cells["Debit"].Value = (-cashBalance).ToString("0.00");
            }
            gridRow.Cells["ID"].Value = "";
        }
        
        /// <summary>
        /// Reads the opening cash entry at the start date STDT, then moves F_DATE to Date and reads
        /// the cash-book total. That total is negated and added to the opening, so the opening read
        /// must happen before F_DATE changes. Trace: opening 2000 and a cash-book total of -500
        /// give 500 + 2000 = 2500.
        /// </summary>
        private decimal getCashBalanceAsOnDate()
        {
            Reports.clsTrialBalanceAsOnDateExt obj = new Reports.clsTrialBalanceAsOnDateExt();
            
            obj.F_DATE = clsStaticMember.STDT;
            obj.F_COMP = F_COMP;
            obj.A_CODE = clsAmsStaticMember.OPENING_CASH;
            obj.ENTRY = clsFatStaticMember.OPENING_BALANCE;

            //======== GET OPENING FIRST ============
            decimal OpeningEntryAmt = obj.getOpeingBalance();

            //======= END GET OPENING AMOUNT, CLOSING WILL GET BELOW ================

            obj.F_DATE = Date;
            

            decimal PlAmount = obj.getTotalAmountCashBookWork();
            PlAmount *= -1;

            decimal TotalAmount = PlAmount + OpeningEntryAmt;

            return TotalAmount;

        }

        private void netProfit()
        {
            gridBalanceSheet.Rows.Add();

            DataGridViewRow PL = gridBalanceSheet.Rows[gridBalanceSheet.Rows.Count - 1];
            PL.Cells["Account Head"].Value = "Net Profit";
            if (NetProfit > 0)
            {
                PL.Cells["Debit"].Value = NetProfit;
            }
            else
            {
                PL.Cells["Credit"].Value = -NetProfit;
            }
            PL.Cells["ID"].Value = EntryStaticMember.clsBalanceSheetEntryMember.NET_PROFIT;
            PL.DefaultCellStyle.BackColor = Color.FromArgb(232, 255, 245);
            PL.DefaultCellStyle.Font = TotalFont;
        }

        /// <summary>
        /// The order of these steps matters. balanceSheetTotal has to capture sums over the query
        /// rows only, and balanceSheetGrandTotal must come last so that it sums every added row.
        /// </summary>
        private void ucTrading_Load(object sender, EventArgs e)
        {
            fillGrid();
            balanceSheetTotal(); 
            SundryDebitorCreditor();
            stockValuationRow();
            cashBalance();
            netProfit();
            balanceSheetGrandTotal();
        }

        private void gridBalanceSheet_Enter(object sender, EventArgs e)
        {
            // Highlights the first row when focus enters the grid, and does nothing when the grid
            // is empty.
            if (gridBalanceSheet.Rows.Count > 0)
            {
                gridBalanceSheet.Rows[0].Selected = true;
            }
        }

        private void gridBalanceSheet_KeyDown(object sender, KeyEventArgs e)
        {
            // The null check stops ToString from being called on an empty ID cell. Rows with a
            // blank or non-numeric ID fall through at TryParse below.
            if (e.KeyCode == Keys.Tab && gridBalanceSheet.CurrentRow.Cells["ID"].Value != null)
            {
                string AccountId = gridBalanceSheet.CurrentRow.Cells["ID"].Value.ToString();
                int iParsedValue;


                if (Int32.TryParse(AccountId, out iParsedValue))
                {
                    // The panel's properties must be set before its fillGrid runs. The main grid
                    // is disabled so that key input goes to the panel until Escape re-enables it.
                    pnlPartySummry.F_COMP = F_COMP;
                    pnlPartySummry.MONTH_UPTO = this.Date.Month;
                    pnlPartySummry.AMS_ID = iParsedValue;
                    pnlPartySummry.GridMonthlySummry.Enabled = true;
                    gridBalanceSheet.Enabled = false;
                    pnlPartySummry.fillGrid();
                    pnlPartySummry.Show();
                    pnlPartySummry.BringToFront();
                    pnlPartySummry.GridMonthlySummry.Focus();

                }
            }
        }
    }
}
