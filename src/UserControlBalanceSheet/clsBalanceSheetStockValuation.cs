/*
 * Computes per-product stock figures for a balance sheet from DataTables that a caller must assign
 * to the internal fields first. Each method filters rows by PMS_ID. Stock movements are also
 * matched on F_STTYPE, or on BNAME_ID for two of the tables. getOpeingQnt nets inward against
 * outward quantities. The two rate methods read a purchase-side average and a first GST rate, and
 * return 0 when no row matches.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using GstBilling;
using GstBilling.AppClass;
using System.Data.SqlTypes;
namespace GstBilling.UserControlBalanceSheet
{
    class clsBalanceSheetStockValuation
    {

        internal int PMS_ID;
        internal int BNAME_ID;
        internal char? F_STTYPE;

        internal System.Data.DataTable dtPpt;
        internal System.Data.DataTable dtSptSqntNormal;
        internal System.Data.DataTable dtSptFqntNormal;
        internal System.Data.DataTable dtRpt;
        internal System.Data.DataTable dtDpt;
        internal System.Data.DataTable dtSptSqntReplacemnt;
        internal System.Data.DataTable dtSptFqntReplacemnt;
        internal System.Data.DataTable dtPptLandingTax;
        internal System.Data.DataTable dtPptGstRate;



        internal decimal getOpeingQnt()
        {
            decimal pPT_QNT = 0;
            decimal sPT_QNT_REPLACEMENT_SQNT = 0;
            decimal sPT_QNT_REPLACEMENT_FQNT = 0;
            decimal sPT_QNT_NORMAL_SQNT = 0;
            decimal sPT_QNT_NORMAL_FQNT = 0;
            decimal rPT_QNT = 0;
            decimal dPT_QNT = 0;

            decimal result = 0;
            // F_STTYPE.ToString() gives "" when F_STTYPE is null, so only rows with an empty
            // F_STTYPE string match. Field<int> or Field<decimal> throws on DBNull cells.
            pPT_QNT = dtPpt.AsEnumerable().Where(r => r.Field<int>("PMS_ID") == PMS_ID && r.Field<string>("F_STTYPE") == F_STTYPE.ToString()).Sum(r => r.Field<decimal>("P_QNT"));
            sPT_QNT_REPLACEMENT_SQNT = dtSptSqntReplacemnt.AsEnumerable().Where(r => r.Field<int>("PMS_ID") == PMS_ID && r.Field<string>("F_STTYPE") == F_STTYPE.ToString()).Sum(r => r.Field<decimal>("S_QNT"));
            sPT_QNT_REPLACEMENT_FQNT = dtSptFqntReplacemnt.AsEnumerable().Where(r => r.Field<int>("PMS_ID") == PMS_ID && r.Field<string>("F_STTYPE") == F_STTYPE.ToString()).Sum(x => Convert.ToDecimal(x.Field<int>("F_QNT")));
            sPT_QNT_NORMAL_SQNT = dtSptSqntNormal.AsEnumerable().Where(r => r.Field<int>("PMS_ID") == PMS_ID && r.Field<string>("F_STTYPE") == F_STTYPE.ToString()).Sum(r => r.Field<decimal>("S_QNT"));
            sPT_QNT_NORMAL_FQNT = dtSptFqntNormal.AsEnumerable().Where(r => r.Field<int>("PMS_ID") == PMS_ID && r.Field<string>("F_STTYPE") == F_STTYPE.ToString()).Sum(x => Convert.ToDecimal(x.Field<int>("F_QNT")));
            // These two tables are matched on the firm BNAME_ID instead of the stock type.
            rPT_QNT = dtRpt.AsEnumerable().Where(r => r.Field<int>("PMS_ID") == PMS_ID && r.Field<int>("BNAME_ID") == BNAME_ID).Sum(r => r.Field<decimal>("S_QNT"));
            dPT_QNT = dtDpt.AsEnumerable().Where(r => r.Field<int>("PMS_ID") == PMS_ID && r.Field<int>("BNAME_ID") == BNAME_ID).Sum(r => r.Field<decimal>("P_QNT"));
            {
                // Purchases plus replacement sold and free quantities, minus normal sold and free
                // quantities and both per-firm tables. For example, 100 + 5 + 1 − (40 + 2 + 3 + 4)
                // = 57. An empty table adds 0.
                result = pPT_QNT + sPT_QNT_REPLACEMENT_SQNT + sPT_QNT_REPLACEMENT_FQNT - (sPT_QNT_NORMAL_SQNT + sPT_QNT_NORMAL_FQNT + rPT_QNT + dPT_QNT);
            }
            return result;
        }
        internal decimal getWithoutTaxRate()
        {

            try
            {
                // Average throws InvalidOperationException when no row matches, and the catch
                // turns that into 0.
                return dtPptLandingTax.AsEnumerable().Where(r => r.Field<int>("PMS_ID") == PMS_ID).Average(r => r.Field<decimal>("WTX"));

            }
            catch
            {
                return 0;
            }
        }

        internal decimal getGstRate()
        {

            try
            {
                // Only the first matching GSTRATE is used. First throws when nothing matches, and
                // the method then falls through to return 0.
                return dtPptGstRate.AsEnumerable().Where(r => r.Field<int>("PMS_ID") == PMS_ID).Select(r => r.Field<decimal>("GSTRATE")).First();
            }
            catch
            {

            }
            return 0;
        }


    }
}
