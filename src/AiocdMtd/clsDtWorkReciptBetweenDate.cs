/*
 * Filters a source table down to the rows for one PMS_ID within an inclusive date range, and
 * copies two of their columns into a new table whose columns are finally renamed QNT and DEAL. The
 * two methods differ in which date and flag columns they test and in how the quantity is typed.
 * The first keeps rows whose F_NORMAL is not "F" and copies P_QNT as a decimal. The second keeps
 * uncancelled rows whose F_WHATTODO is "R" and parses S_QNT text into a double. Callers get the
 * same column names from both, but not the same column types.
 */
using System;
using System.Data;
namespace GstBilling.AiocdMtd
{
    class clsDtWorkReciptBetweenDate
    {
        internal static DataTable getPptWithoutFree(DataTable dt, int P_CODE, DateTime stdt, DateTime enddt)
        {
            DataTable dtPopulated = new DataTable();
            dtPopulated.Columns.Add("P_QNT", typeof(decimal));
            dtPopulated.Columns.Add("F_PDEAL", typeof(string));

            // Both date bounds are inclusive. If F_RECDT carries a time of day, a row later than
            // enddt's time on the same day is dropped. A null F_NORMAL compares unequal to "F", so
            // that row is kept. A DBNull PMS_ID makes Field<int> throw.
            var results = from r in dt.AsEnumerable()
                          where r.Field<int>("PMS_ID") == P_CODE &&
                          r.Field<DateTime>("F_RECDT") >= stdt &&
                          r.Field<DateTime>("F_RECDT") <= enddt &&
                          r.Field<string>("F_NORMAL") != "F"
                          select r;

            var results1 = results.Select(r => new
            {
                objectArray = new object[]{
                    r.Field<decimal>("P_QNT"),
                    r.Field<string>("F_PDEAL")}
            }).Select(a => a.objectArray);

            foreach (var result in results1)
            {
                dtPopulated.Rows.Add(result);
            }

            // Renaming happens only after filling, so the Add calls above use the original names
            // and the caller sees QNT and DEAL.
            dtPopulated.Columns["P_QNT"].ColumnName = "QNT";
            dtPopulated.Columns["F_PDEAL"].ColumnName = "DEAL";

            return dtPopulated;
        }
        internal static DataTable getSptFreeReturn(DataTable dt, int P_CODE, DateTime stdt, DateTime enddt)
        {
            DataTable dtPopulated = new DataTable();
            dtPopulated.Columns.Add("S_QNT", typeof(double));
            dtPopulated.Columns.Add("F_QNT", typeof(string));

            // F_CANCEL must be a non-null bool column, because Field<bool> throws on DBNull.
            var results = from r in dt.AsEnumerable()
                          where r.Field<int>("PMS_ID") == P_CODE &&
                          r.Field<DateTime>("F_DATE") >= stdt &&
                          r.Field<DateTime>("F_DATE") <= enddt &&
                          r.Field<string>("F_WHATTODO") == "R" &&
                          r.Field<bool>("F_CANCEL") == false
                          select r;

            var results1 = results.Select(r => new
            {
                objectArray = new object[]{
                    Convert.ToDouble(r.Field<string>("S_QNT")),
                    r.Field<string>("F_QNT")}
            }).Select(a => a.objectArray);

            foreach (var result in results1)
            {
                dtPopulated.Rows.Add(result);
            }

            dtPopulated.Columns["S_QNT"].ColumnName = "QNT";
            dtPopulated.Columns["F_QNT"].ColumnName = "DEAL";

            return dtPopulated;
        }
    }
}
