/*
 * Selects one product's rows from a transaction DataTable, matching PMS_ID to P_CODE, F_DATE
 * between stdt and enddt inclusive, and F_CANCEL false. It then either copies each row's quantity
 * and deal text into a new two-column table, or sums the numeric deal texts. Each table builder
 * fills its columns under the source names, then renames them to QNT and DEAL. getSptWithoutFree
 * and getSptDeal also skip rows whose F_WHATTODO is "R", getRpt skips rows whose F_RECSTO is 0,
 * and getDpt reads P_QNT instead of S_QNT, while Field<T> needs each source column to hold exactly
 * type T.
 */
using System;
using System.Linq;
using System.Data;
using System.Text.RegularExpressions;

namespace GstBilling.AiocdMtd
{
    class clsDtWorkIssueBetweenDate
    {
        internal static DataTable getSptWithoutFree(DataTable dt, int P_CODE, DateTime stdt, DateTime enddt)
        {
            DataTable table1 = new DataTable();
            table1.Columns.Add("S_QNT", typeof(double));
            table1.Columns.Add("F_QNT", typeof(string));
            // Both date bounds are inclusive and are compared with the time of day, so with enddt
            // at midnight of the last day, a row stamped 10:00 that day is left out. A null
            // F_WHATTODO is not equal to "R", so that row is kept.
            var q1 = from r in dt.AsEnumerable()
                     where r.Field<int>("PMS_ID") == P_CODE && r.Field<DateTime>("F_DATE") >= stdt &&
                     r.Field<DateTime>("F_DATE") <= enddt && r.Field<string>("F_WHATTODO") != "R" && !r.Field<bool>("F_CANCEL")
                     select new
                     {
                         S_QNT = r.Field<decimal>("S_QNT"),
                         F_QNT = r.Field<string>("F_QNT")
                     };
            foreach (var v in q1)
            {
                table1.Rows.Add(v.S_QNT, v.F_QNT);
            }
            table1.Columns["S_QNT"].ColumnName = "QNT"; //rename col.
            table1.Columns["F_QNT"].ColumnName = "DEAL"; //rename col.
            return table1;
        }

        internal static DataTable getTpt(DataTable dt, int P_CODE, DateTime stdt, DateTime enddt)
        {
            DataTable table1 = new DataTable();
            table1.Columns.Add("S_QNT", typeof(double));
            table1.Columns.Add("F_PDEAL", typeof(string));

            var q1 = from r in dt.AsEnumerable()
                     where r.Field<int>("PMS_ID") == P_CODE && r.Field<DateTime>("F_DATE") >= stdt &&
                     r.Field<DateTime>("F_DATE") <= enddt && !r.Field<bool>("F_CANCEL")
                     select new
                     {
                         // The source decimal is cast here so the value matches the double QNT
                         // column.
                         S_QNT = Convert.ToDouble(r.Field<decimal>("S_QNT")),
                         F_PDEAL = r.Field<string>("F_PDEAL"),
                     };
            foreach (var v in q1)
            {
                table1.Rows.Add(v.S_QNT, v.F_PDEAL);
            }
            table1.Columns["S_QNT"].ColumnName = "QNT"; //rename col.
            table1.Columns["F_PDEAL"].ColumnName = "DEAL"; //rename col.
            return table1;
        }

        internal static DataTable getRpt(DataTable dt, int P_CODE, DateTime stdt, DateTime enddt)
        {
            DataTable table1 = new DataTable();
            table1.Columns.Add("S_QNT", typeof(double));
            table1.Columns.Add("F_QNT", typeof(string));
            // An exception from the query, such as a cast failure because F_RECSTO or S_QNT is not
            // a double column, is swallowed. The table is then returned with the rows added so far
            // and, if the exception came before the rename, with its columns still named S_QNT and
            // F_QNT.
            try
            {
                var q1 = from r in dt.AsEnumerable()
                         where r.Field<int>("PMS_ID") == P_CODE && r.Field<DateTime>("F_DATE") >= stdt && r.Field<DateTime>("F_DATE") <= enddt
                         && !r.Field<bool>("F_CANCEL") && !(r.Field<double>("F_RECSTO") == 0)
                         select new
                         {
                             S_QNT = r.Field<double>("S_QNT"),
                             F_QNT = r.Field<string>("F_QNT")
                         };
                foreach (var v in q1)
                {
                    table1.Rows.Add(v.S_QNT, v.F_QNT);
                }
                table1.Columns["S_QNT"].ColumnName = "QNT"; //rename col.
                table1.Columns["F_QNT"].ColumnName = "DEAL"; //rename col.
            }
            catch { }
            return table1;
        }

        internal static DataTable getDpt(DataTable dt, int P_CODE, DateTime stdt, DateTime enddt)
        {
            DataTable table1 = new DataTable();
            table1.Columns.Add("P_QNT", typeof(double));
            table1.Columns.Add("F_PDEAL", typeof(string));

            var q1 = from r in dt.AsEnumerable()
                     where r.Field<int>("PMS_ID") == P_CODE && r.Field<DateTime>("F_DATE") >= stdt &&
                     r.Field<DateTime>("F_DATE") <= enddt && !r.Field<bool>("F_CANCEL")
                     select new
                     {
                         P_QNT = Convert.ToDouble(r.Field<decimal>("P_QNT")),
                         F_PDEAL = r.Field<string>("F_PDEAL")
                     };
            foreach (var v in q1)
            {
                table1.Rows.Add(v.P_QNT, v.F_PDEAL);
            }
            table1.Columns["P_QNT"].ColumnName = "QNT"; //rename col.
            table1.Columns["F_PDEAL"].ColumnName = "DEAL"; //rename col.
            return table1;
        }

        internal static double getSptDeal(DataTable dt, int P_CODE, DateTime stdt, DateTime enddt)
        {
            // Example: matching rows with F_QNT "2", " 3 " and "1+1" give 5, since "1+1" fails the
            // pattern. No matching rows give 0.
            try
            {
                // Only deal texts of digits, with spaces around them, are summed, as in
                // clsDataTableWorkOpening, which screens out values like "1+1" or text with letters.
                Regex rg = new Regex(@"^ *[0-9]+ *$");
                // The && stops at the first failed condition, so F_QNT is tested only on rows
                // that pass the earlier filters.
                return (from y in dt.AsEnumerable()
                        where y.Field<int>("PMS_ID") == P_CODE
                         && y.Field<string>("F_WHATTODO") != "R"
                         && y.Field<DateTime>("F_DATE") >= stdt
                         && y.Field<DateTime>("F_DATE") <= enddt
                         && !y.Field<bool>("F_CANCEL")
                         && rg.IsMatch(y.Field<string>("F_QNT"))
                        select Convert.ToDouble(y.Field<string>("F_QNT"))).Sum();
            }
            catch(Exception)
            {
                // Any exception, for example a null F_QNT reaching IsMatch, turns the whole total
                // into 0 rather than a partial sum.
                return 0;
            }
        }
    }
}
