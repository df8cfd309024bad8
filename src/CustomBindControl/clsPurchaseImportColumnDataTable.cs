/*
 * Builds a fixed seventeen-row lookup table for purchase import. Each row pairs a caption shown to
 * the user (TXT) with a field key (COL), for example "Batch No." with "batch". INDEX is declared
 * but never assigned, so every row holds DBNull there until a caller fills it.
 */
using System.Data;
using System.Windows.Forms;
using GstBilling;
using GstBilling.AppClass;

namespace GstBilling.CustomBindControl
{
    /// <summary>
    /// Returns a new table on every call, so a change to one caller's copy does not affect
    /// another's.
    /// </summary>
    class clsPurchaseImportColumnDataTable
    {
        internal DataTable getTable()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("TXT", typeof(string));
            dt.Columns.Add("COL", typeof(string));
            // Each row's INDEX is left as DBNull.
            dt.Columns.Add("INDEX", typeof(int));
            // The same variable is reused for each row. Each NewRow must be added before the next
            // NewRow reassigns it, otherwise that row is lost.
            DataRow dr = dt.NewRow();
            dr["TXT"] = "Product Code";
            dr["COL"] = "pcode";
            // The rows keep the order of these blocks, from Product Code first to HSN last.
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr["TXT"] = "Product Name";
            dr["COL"] = "pname";
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr["TXT"] = "Packing";
            dr["COL"] = "pck";
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr["TXT"] = "Batch No.";
            dr["COL"] = "batch";
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr["TXT"] = "Expiry";
            dr["COL"] = "exp";
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr["TXT"] = "Trade";
            dr["COL"] = "trade";
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr["TXT"] = "St.Rate";
            dr["COL"] = "strate";
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr["TXT"] = "M.R.P.";
            dr["COL"] = "mrp";
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr["TXT"] = "Quantity";
            dr["COL"] = "qnt";
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr["TXT"] = "Deal";
            dr["COL"] = "deal";
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr["TXT"] = "Discount 1%";
            dr["COL"] = "dis1";
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr["TXT"] = "Discount 2%";
            dr["COL"] = "dis2";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["TXT"] = "Discount Amount";
            dr["COL"] = "disamt";
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr["TXT"] = "CGST Rate";
            dr["COL"] = "cgstRate";
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr["TXT"] = "SGST Rate";
            dr["COL"] = "sgstRate";
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr["TXT"] = "IGST Rate";
            dr["COL"] = "igstRate";
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr["TXT"] = "HSN";
            dr["COL"] = "hsn";
            dt.Rows.Add(dr);
            return dt;
        }
    }
}
