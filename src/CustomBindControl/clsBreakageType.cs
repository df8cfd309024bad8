/*
 * Builds in-memory lookup tables of breakage reasons, each row pairing a display text in TXT with
 * a one-character code in ID. getBreakageType returns nine reasons, and getBreakageType_Fresh
 * returns the same nine in the same order plus a tenth, Fresh with code F. Each call creates a new
 * table, so a caller can change its result without affecting later calls. The row order set here
 * is the order in which the rows reach whoever reads the table.
 */
using System.Data;

namespace GstBilling.CustomBindControl
{
class clsBreakageType
{
    internal DataTable getBreakageType()
        {
            DataTable dt = new DataTable();

            dt.Columns.Add("TXT", typeof(string));
            // ID is a char column, so each one-letter string assigned below is stored as a single
            // character; codes must stay one character long.
            dt.Columns.Add("ID", typeof(char));

            DataRow dr;

            dr = dt.NewRow();
            dr[0] = "Breakage";
            dr[1] = "B";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr[0] = "Expiry";
            dr[1] = "E";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr[0] = "Near Expiry";
            dr[1] = "N";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr[0] = "Dented";
            dr[1] = "D";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr[0] = "Soiled";
            dr[1] = "S";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr[0] = "Quality Claim";
            dr[1] = "Q";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr[0] = "Rate Revi.";
            dr[1] = "R";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr[0] = "Leakage";
            dr[1] = "L";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr[0] = "Un-saleable";
            dr[1] = "U";
            dt.Rows.Add(dr);

            return dt;
        }

        /// <summary>
        /// Repeats the nine rows of getBreakageType in the same order and adds Fresh last; a change
        /// to a shared reason has to be made in both methods to keep them in step.
        /// </summary>
        internal DataTable getBreakageType_Fresh()
        {
            DataTable dt = new DataTable();

            dt.Columns.Add("TXT", typeof(string));
            dt.Columns.Add("ID", typeof(char));

            DataRow dr;

            dr = dt.NewRow();
            dr[0] = "Breakage";
            dr[1] = "B";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr[0] = "Expiry";
            dr[1] = "E";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr[0] = "Near Expiry";
            dr[1] = "N";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr[0] = "Dented";
            dr[1] = "D";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr[0] = "Soiled";
            dr[1] = "S";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr[0] = "Quality Claim";
            dr[1] = "Q";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr[0] = "Rate Revi.";
            dr[1] = "R";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr[0] = "Leakage";
            dr[1] = "L";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr[0] = "Un-saleable";
            dr[1] = "U";
            dt.Rows.Add(dr);

            // The only row that getBreakageType does not have.
            dr = dt.NewRow();
            dr[0] = "Fresh";
            dr[1] = "F";
            dt.Rows.Add(dr);

            return dt;
        }

}
}
