/*
 * Static helpers that filter an in-memory DataTable by PMS_ID. They either return one matching row
 * or sum a quantity column over matching rows dated strictly before a cutoff. Most sums also drop
 * rows whose F_CANCEL is true, and the spt sums split on whether F_WHATTODO is "R". Every method
 * catches any exception and returns null or 0, so one bad cell in any row makes the whole result
 * null or 0, not a partial answer.
 */
using System;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;

namespace GstBilling.AiocdMtd
{
    class clsDataTableWorkOpening
    {
        internal static DataRow getPptFilter(DataTable dt, int P_CODE)
        {
            DataRow rw;
            try
            {
                // CopyToDataTable throws when nothing matches, so a missing PMS_ID ends in the
                // catch and returns null. The returned row belongs to the new copied table, not to
                // dt.
                var ppt = dt.AsEnumerable().Where(r => r.Field<int>("PMS_ID") == P_CODE);
                // Rows[0] is the first match in dt's row order.
                rw = ppt.CopyToDataTable().Rows[0];
            }
            catch (Exception) { return null; }

            return rw;

        }

        internal static DataRow getPptFilterOrderTop(DataTable dt, int P_CODE)
        {
            DataRow rw;
            try
            {
                var ppt = dt.AsEnumerable().Where(r => r.Field<int>("PMS_ID") == P_CODE);
                DataTable dtNew = ppt.CopyToDataTable();
                // Picks the last match in dt's row order instead of the first.
                rw = dtNew.Rows[dtNew.Rows.Count-1];
            }
            catch (Exception) { return null; }

            return rw;

        }

        
        internal static decimal get_PQNT_From_ppt(DataTable dt, int P_CODE, DateTime date)
        {
            try
            {

                // The non-short-circuit & evaluates every condition on every row, so a null PMS_ID
                // or F_RECDT in any row throws and gives 0. The comparison is strict, so a row
                // dated exactly at the cutoff is left out.
                var sum = dt.AsEnumerable()
                .Where(y => y.Field<int>("PMS_ID") == P_CODE & y.Field<DateTime>("F_RECDT")< date)
                .Sum(x => x.Field<decimal>("P_QNT"));

                return sum;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        internal static decimal get_SQNT_From_spt(DataTable dt, int P_CODE, DateTime date)
        {
            try
            {

                // Rows with F_WHATTODO equal to "R" are excluded here and summed separately by the
                // _R variants.
                var sum = dt.AsEnumerable()
                .Where(y => y.Field<int>("PMS_ID") == P_CODE & y.Field<string>("F_WHATTODO") != "R" & y.Field<DateTime>("F_DATE") < date & y.Field<bool>("F_CANCEL") == false)
                .Sum(x => Convert.ToDecimal(x.Field<decimal>("S_QNT")));

                return sum;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        internal static decimal get_SQNT_From_spt_R(DataTable dt, int P_CODE, DateTime date)
        {
            try
            {

                // Here S_QNT is read as a string and parsed by Convert.ToDecimal, so one
                // non-numeric value throws and the sum becomes 0.
                var sum = dt.AsEnumerable()
                .Where(y => y.Field<int>("PMS_ID") == P_CODE
                & y.Field<string>("F_WHATTODO") == "R"
                & y.Field<DateTime>("F_DATE") < date & y.Field<bool>("F_CANCEL") == false)
                .Sum(x => Convert.ToDecimal(x.Field<string>("S_QNT")));

                return sum;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        //for spt
        internal static decimal get_FQNT_From_spt_Deal_R(DataTable dt, int P_CODE, DateTime date)
        {
        
            // Only digits, with spaces around them, pass. "1.5", "-2" or text with letters fail,
            // so that row is left out. Example: "10" and "5" sum to 15.
            Regex rg = new Regex("^ *[0-9]+ *$");

            try
            {

                // Rows that fail the regex are only skipped. A null F_QNT makes IsMatch throw,
                // though, and the whole sum returns 0.
                var sum = dt.AsEnumerable()
                .Where(y => y.Field<int>("PMS_ID") == P_CODE
               & y.Field<string>("F_WHATTODO") == "R"
                & y.Field<DateTime>("F_DATE") < date & y.Field<bool>("F_CANCEL") == false 
                & rg.IsMatch(y.Field<string>("F_QNT")))
                .Sum(x => Convert.ToDecimal(x.Field<string>("F_QNT")));

                return sum;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        internal static decimal get_FQNT_From_spt_Deal(DataTable dt, int P_CODE, DateTime date)
        {

            // Same pattern as the _R method, with the F_WHATTODO test reversed.
            Regex rg = new Regex("^ *[0-9]+ *$");

            try
            {

                var sum = dt.AsEnumerable()
                .Where(y => y.Field<int>("PMS_ID") == P_CODE
                & y.Field<string>("F_WHATTODO") != "R"
                & y.Field<DateTime>("F_DATE") < date & y.Field<bool>("F_CANCEL") == false
                & rg.IsMatch(y.Field<string>("F_QNT")))
                .Sum(x => Convert.ToDecimal(x.Field<string>("F_QNT")));

                return sum;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        internal static decimal get_SQNT_From_rpt(DataTable dt, int P_CODE, DateTime date)
        {
            try
            {

                // Only rows whose F_RECSTO is non-zero are counted.
                var sum = dt.AsEnumerable()
                .Where(y => y.Field<int>("PMS_ID") == P_CODE & y.Field<DateTime>("F_DATE") < date & y.Field<bool>("F_CANCEL") == false
                & y.Field<int>("F_RECSTO") != 0)
                .Sum(x => x.Field<decimal>("S_QNT"));

                return sum;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        internal static decimal get_PQNT_From_dpt(DataTable dt, int P_CODE, DateTime date)
        {
            try
            {

                // P_QNT is read as text here, unlike the decimal P_QNT read from ppt rows.
                var sum = dt.AsEnumerable()
                .Where(y => y.Field<int>("PMS_ID") == P_CODE & y.Field<DateTime>("F_DATE") < date & y.Field<bool>("F_CANCEL") == false)
                .Sum(x => Convert.ToDecimal(x.Field<string>("P_QNT")));

                return sum;
            }
            catch (Exception)
            {
                return 0;
            }
        }

    }

    /// <summary>
    /// Holds two decimal quantities, both 0 until set.
    /// </summary>
    class clsDeal_Qnatity
    {
        public decimal qnt { get; set; }
        public decimal dealQnt { get; set; }
    }
}
