using System;
using System.Data;
using System.Linq;

namespace GstBilling.Inventory
{
    /// <summary>
    /// Stock of one product (PMS_ID) worked out from the movement tables the screen loads first:
    /// received (dtPpt) and replaced (dtSpt..Replacemnt) quantities less sold, free, breakage
    /// (dtRpt) and purchase return (dtDpt) quantities; and its landing or pre-tax rate. A null
    /// F_STTYPE and a BNAME_ID of 0 take every firm.
    /// </summary>
    class clsValuationAsOnDateExt
    {
        internal int PMS_ID;
        internal int BNAME_ID;
        internal char? F_STTYPE;

        internal DataTable dtPpt;
        internal DataTable dtPptLanding;
        internal DataTable dtPptWithoutTax;
        internal DataTable dtSptSqntNormal;
        internal DataTable dtSptFqntNormal;
        internal DataTable dtSptSqntReplacemnt;
        internal DataTable dtSptFqntReplacemnt;
        internal DataTable dtRpt;
        internal DataTable dtDpt;

        static decimal value(DataRow r, string column)
        {
            return r[column] == DBNull.Value ? 0 : Convert.ToDecimal(r[column]);
        }

        bool isProduct(DataRow r)
        {
            return r["PMS_ID"] != DBNull.Value && Convert.ToInt32(r["PMS_ID"]) == PMS_ID;
        }

        /// <summary>
        /// Rows of this product and firm type (PPT, SPT).
        /// </summary>
        protected decimal sumBySttype(DataTable dt, string column)
        {
            if (dt == null)
            {
                return 0;
            }
            return dt.AsEnumerable().Where(r => isProduct(r) && (F_STTYPE == null || Convert.ToString(r["F_STTYPE"]) == F_STTYPE.ToString())).Sum(r => value(r, column));
        }

        /// <summary>
        /// Rows of this product and branch (RPT, DPT).
        /// </summary>
        protected decimal sumByBranch(DataTable dt, string column)
        {
            if (dt == null)
            {
                return 0;
            }
            return dt.AsEnumerable().Where(r => isProduct(r) && (BNAME_ID == 0 || (r["BNAME_ID"] != DBNull.Value && Convert.ToInt32(r["BNAME_ID"]) == BNAME_ID))).Sum(r => value(r, column));
        }

        decimal average(DataTable dt, string column, bool bySttype)
        {
            if (dt == null)
            {
                return 0;
            }
            var rows = dt.AsEnumerable().Where(r => isProduct(r) && (!bySttype || F_STTYPE == null || Convert.ToString(r["F_STTYPE"]) == F_STTYPE.ToString())).ToList();
            return rows.Count == 0 ? 0 : Math.Round(rows.Average(r => value(r, column)), 2);
        }

        /// <summary>
        /// Stock on the date the tables were loaded for: received + replaced - (sold + free +
        /// breakage + purchase return).
        /// </summary>
        internal decimal getOpeingQnt()
        {
            decimal received = sumBySttype(dtPpt, "P_QNT") + sumBySttype(dtSptSqntReplacemnt, "S_QNT") + sumBySttype(dtSptFqntReplacemnt, "F_QNT");
            decimal issued = sumBySttype(dtSptSqntNormal, "S_QNT") + sumBySttype(dtSptFqntNormal, "F_QNT") + sumByBranch(dtRpt, "S_QNT") + sumByBranch(dtDpt, "P_QNT");
            return received - issued;
        }

        /// <summary>
        /// Mean landing rate of the product's batches of this firm type.
        /// </summary>
        internal decimal getLandingRate()
        {
            return average(dtPptLanding, "LANDING", true);
        }

        /// <summary>
        /// Mean landing rate of the product's batches of any firm type (the rates may come from
        /// last year's database).
        /// </summary>
        internal decimal getLandingRate_2()
        {
            return average(dtPptLanding, "LANDING", false);
        }

        internal decimal getWithoutTaxRate()
        {
            return average(dtPptWithoutTax, "WTX", true);
        }
    }
}
