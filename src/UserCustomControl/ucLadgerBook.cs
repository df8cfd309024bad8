/*
 * Builds a ledger grid for one party: an opening-balance row, a row with the debit and credit
 * balances as on STDT, then each entry in the date range, with a running balance down every row.
 * AMS_ID, F_STTYPE, STDT and ENDDT must be set before fillGrid, which copies them into one shared
 * FAT object and runs its queries in order.
 */
using System;
using System.Windows.Forms;
using System.Data;
using GstBilling.AppClass;
using GstBilling.DbClass;

namespace GstBilling.UserCustomControl
{
    /// <summary>
    /// Ledger of a party between STDT and ENDDT, with its opening balance and running balance; the
    /// screen closes it from GridLedger.
    /// </summary>
    public partial class ucLadgerBook : UserControl
    {
        public ucLadgerBook()
        {
            InitializeComponent();
        }
        public DataGridView GridLedger
        {
            get { return gridLedger; }
        }
        internal int AMS_ID;
        internal int BANME_ID;
        internal char? F_STTYPE;
        internal DateTime STDT;
        internal DateTime ENDDT;
        /// <summary>
        /// Reused by every fillGrid call, so a field set for one query stays set for the next
        /// unless it is reassigned.
        /// </summary>
        private FAT objFat = new FAT();

        /// <summary>
        /// Opening balance, the balance before STDT and each entry up to ENDDT; the running balance
        /// is debit minus credit, shown as DB or CR.
        /// </summary>
        internal void fillGrid()
        {
            gridLedger.Rows.Clear();
            // Columns are created only on the first call. Later calls just clear the rows and
            // refill them.
            if (gridLedger.Columns.Count == 0)
            {
                gridLedger.Columns.Add("date", "Date");
                gridLedger.Columns.Add("particular", "Particular");
                gridLedger.Columns.Add("db", "Debit");
                gridLedger.Columns.Add("cr", "Credit");
                gridLedger.Columns.Add("bal", "Balance");
                gridLedger.Columns["particular"].Width = 330;
                gridLedger.Columns["db"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                gridLedger.Columns["cr"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                gridLedger.Columns["bal"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            objFat.A_CODE = AMS_ID;
            objFat.F_DATE = STDT.Date;
            objFat.F_ENDDT = ENDDT.Date;
            objFat.M_ID = clsStaticMember.M_ID;
            objFat.F_COMP = F_STTYPE;
            // ENTRY is built as a quoted, comma-separated list of the cash sale and cash purchase
            // codes.
            objFat.ENTRY = "'" + clsFatStaticMember.CASH_SALE + "','" + clsFatStaticMember.CASH_PURCHASE + "'";
            DataTable dtMain = objFat.getLadgerBook_Between_Date();

            // ENTRY is reassigned before the opening-balance call, while A_CODE, both dates, M_ID
            // and F_COMP carry over from above. DBT_CDT then selects the debit side and then the
            // credit side for the two balance-as-on calls.
            objFat.ENTRY = clsFatStaticMember.OPENING_BALANCE;
            decimal openingBalance = objFat.getOpeingBalance_WithoutDate();
            objFat.DBT_CDT = 'D';
            decimal balBeforDb = objFat.getBalanceAsOnDateWithoutOpening();
            objFat.DBT_CDT = 'C';
            decimal balBeforCr = objFat.getBalanceAsOnDateWithoutOpening();

            // Debits are stored negative, so both are shown negated.
            gridLedger.Rows.Add("", "Opening Balance", openingBalance < 0 ? (-openingBalance).ToString("0.00") : null, openingBalance >= 0 ? openingBalance.ToString("0.00") : null);
            gridLedger.Rows.Add("", "Balance As On Date " + STDT.ToString("dd/MM/yyyy"), (-balBeforDb).ToString("0.00"), balBeforCr.ToString("0.00"));
            for (int i = 0; i < dtMain.Rows.Count; i++)
            {
                DataRow d = dtMain.Rows[i];
                decimal amt = Convert.ToDecimal(d["AMOUNT"]);
                // DBT_CDT picks the column: 'D' amounts are negated into Debit, and anything else
                // goes to Credit as stored.
                if (Convert.ToChar(d["DBT_CDT"]) == 'D')
                {
                    gridLedger.Rows.Add(d["F_DATE"], d["PARTICULAR"], (-amt).ToString("0.00"), null);
                }
                else
                {
                    gridLedger.Rows.Add(d["F_DATE"], d["PARTICULAR"], null, amt.ToString("0.00"));
                }
            }
            // The running balance adds debit and subtracts credit row by row, starting with the
            // two summary rows. Cells hold formatted strings that are parsed back here. Example:
            // an opening debit of 100.00 gives 100.00 DB, a credit of 40.00 then gives 60.00 DB,
            // and a further credit of 90.00 gives 30.00 CR. A zero balance shows as 0.00 DB.
            decimal b = 0;
            foreach (DataGridViewRow r in gridLedger.Rows)
            {
                b += (r.Cells["db"].Value == null ? 0 : Convert.ToDecimal(r.Cells["db"].Value)) - (r.Cells["cr"].Value == null ? 0 : Convert.ToDecimal(r.Cells["cr"].Value));
                r.Cells["bal"].Value = b < 0 ? (-b).ToString("0.00") + " CR" : b.ToString("0.00") + " DB";
            }
            // Moving the current cell to the last row puts the closing balance in view.
            if (gridLedger.Rows.Count > 0)
            {
                gridLedger.CurrentCell = gridLedger.Rows[gridLedger.Rows.Count - 1].Cells[0];
            }
        }
    }
}
