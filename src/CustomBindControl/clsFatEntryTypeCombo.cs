/*
 * Builds an in-memory table of entry-type names and codes in a fixed row order, and binds it to a
 * WinForms combo box so the combo's display text and selected value come from its two columns.
 */
using System.Windows.Forms;
using System.Data;

namespace GstBilling.CustomBindControl
{
    /// <summary>
    /// Binds a combo box to a fixed list of entry types, showing the long name and returning the
    /// two-letter code.
    /// </summary>
    class clsFatEntryTypeCombo
    {

        /// <summary>
        /// Each call builds a new table, so two combos filled separately never share one DataSource
        /// or its rows.
        /// </summary>
        public void fillCombo(ComboBox cmb)
        {
            DataTable dt = getFatEntryTypeDataTable();
            cmb.DataSource = dt;
            // DisplayMember and ValueMember must match the column names added in
            // getFatEntryTypeDataTable; a ValueMember naming a missing column makes WinForms throw
            // when it is set.
            cmb.DisplayMember = "TXT";
            cmb.ValueMember = "ID";

        }


        /// <summary>
        /// The codes are the values that callers receive from the combo, so renaming one changes
        /// what gets passed on; the display text can change freely. Row order is the order the
        /// dropdown shows, with "ALL" (AA) last.
        /// </summary>
        public DataTable getFatEntryTypeDataTable()
        {

            DataTable dt = new DataTable();

            // Rows are filled by index, so column 0 is the display text and column 1 is the code;
            // swapping these two Add calls would swap every text with its code.
            dt.Columns.Add("TXT", typeof(string));
            dt.Columns.Add("ID", typeof(string));

            // NewRow gives a row with the table's schema, but the row joins the table only at
            // Rows.Add; the same variable is then reused for the next entry.
            DataRow dr = dt.NewRow();
            dr[0] = "CASH_PURCHASE";
            dr[1] = "CP";
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr[0] = "CREDIT_PURCHASE";
            dr[1] = "RP";
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr[0] = "INWARD_CASH";
            dr[1] = "IC";
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr[0] = "INWARD_CREDIT";
            dr[1] = "IR";
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr[0] = "CASH_SALE";
            dr[1] = "CS";
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr[0] = "CREDIT_SALE";
            dr[1] = "RS";
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr[0] = "CASH_PAID_SUPPLIER_PAID_AMT";
            dr[1] = "PC";
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr[0] = "CHEQUE_ISSUE_TO_SUPPLIER_PAID_AMT";
            dr[1] = "PT";
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr[0] = "CASH_REALISATION_PAID_AMT";
            dr[1] = "CR";
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr[0] = "JOURNAL BOOK/CASH_REALISATION_DISCOUNT_AMT";
            dr[1] = "JV";
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr[0] = "OPENING_BALANCE";
            dr[1] = "OP";
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr[0] = "CASH_BOOK";
            dr[1] = "PV";
            dt.Rows.Add(dr);


            dr = dt.NewRow();
            dr[0] = "CHEQUE_DEPOSIT_IN_BNK";
            dr[1] = "CH";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr[0] = "CREDIT_NOTE_ADJSTMNT_ON_BILL";
            dr[1] = "GR";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr[0] = "SUPPLIER_SETTLMENT_MEMO";
            dr[1] = "AD";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr[0] = "PARTY_SETTLMENT_MEMO";
            dr[1] = "WP";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr[0] = "CREDIT_NOTE_PLAIN";
            dr[1] = "CN";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr[0] = "DEBIT_NOTE_PLAIN";
            dr[1] = "DB";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr[0] = "ALL";
            dr[1] = "AA";
            dt.Rows.Add(dr);
            // The table holds 19 rows, and each code appears only once, so a selected value
            // identifies a single entry.
            return dt;
        }
    }
}
