/*
 * Each call builds a new three-row table pairing the texts Rate-1 to Rate-3 with the IDs 1 to 3.
 * Callers can therefore change their copy without affecting anyone else's.
 */
using System.Data;

namespace GstBilling.CustomBindControl
{
    class clsSaleRateList
    {
        internal DataTable getList()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("TXT", typeof(string));
            dt.Columns.Add("ID", typeof(int));
            // Rows are added in ID order, which is the order the table presents them.
            DataRow dr = dt.NewRow();
            dr[0] = "Rate-1";
            dr[1] = 1;
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr[0] = "Rate-2";
            dr[1] = 2;
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr[0] = "Rate-3";
            dr[1] = 3;
            dt.Rows.Add(dr);
            return dt;
        }
    }
}
