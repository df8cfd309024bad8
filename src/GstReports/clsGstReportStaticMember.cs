/*
 * Holds process-wide report settings that screens share: for GSTR1, GSTR2 and the HSN sale
 * summary, a BNAME_ID, an F_STTYPE character and a start and end date each. It also holds two
 * DataTable slots, destination file names, and per-section bool flags for the EXL and Json
 * outputs. Values stay set until they are overwritten.
 */
using System;
using System.Data;

namespace GstBilling.GstReports

{
    internal class clsGstReportStaticMember
    {
        /// <summary>
        /// char fields start as '\0' and DateTime fields as DateTime.MinValue until they are
        /// assigned, so readers cannot assume a type or date has been chosen.
        /// </summary>
        public static char F_STTYPE;
        public static int BNAME_ID = 0;

        public static char F_STTYPE_GSTR2;
        public static int BNAME_ID_GSTR2 = 0;

        public static bool IsZeroGst_Gstr1;
        public static bool IsCN_Gstr1;
        public static bool IsDelete_Gstr1 = false;

        public static bool IsDelete_Gstr2 = false;
        public static bool IsZeroGst_Gstr2;


        public static DateTime stDt_Gstr1;
        public static DateTime endDt_Gstr1;

        public static DateTime stDt_Gstr2;
        public static DateTime endDt_Gstr2;

        /// <summary>
        /// Both tables are null until something assigns them.
        /// </summary>
        public static DataTable dtWorngGstinGstr1;
        public static DataTable dtWorngGstinGstr2;

        /// <summary>
        /// Every bool flag here starts false whether or not it has an explicit initializer, so the
        /// "= false" initializers change nothing.
        /// </summary>
        public static bool IsB2b_GSTR1_EXL = false;
        public static bool IsB2cs_GSTR1_EXL;
        public static bool IsExemp_GSTR1_EXL;
        public static bool IsDocs_GSTR1_EXL;
        public static bool IsHsn_GSTR1_EXL = false;
        public static bool IsHsn_GSTR1_EXL_B2B = false;
        public static bool IsHsn_GSTR1_EXL_B2C = false;
        public static bool IsCdnr_GSTR1_EXL;

        public static bool IsCdnur_GSTR1_EXL;

        public static bool IsB2bJson_GSTR1 = false;
        public static bool IsB2csJson_GSTR1 = false;
        public static bool IsExempJson_GSTR1 = false;
        public static bool IsDocsJson_GSTR1 = false;
        public static bool IsHsnJson_GSTR1 = false;
        public static bool IsHsnJson_GSTR1_B2B = false;
        public static bool IsHsnJson_GSTR1_B2C = false;
       

        public static bool IsB2b_GSTR2_EXL = false;
        public static bool IsB2bur_GSTR2_EXL;
        public static bool IsExemp_GSTR2_EXL;
        public static bool IsHsn_GSTR2_EXL;

        public static bool IsB2bJson_GSTR2;
        public static bool IsB2burJson_GSTR2 = false;
        public static bool IsExempJson_GSTR2 = false;
        public static bool IsHsnJson_GSTR2 = false;

        public static string destExclFileName_GSTR1;
        public static string destExclFileName_GSTR2;


        public static char F_STTYPE_HSN_SUMMARY_SALE;
        public static int BNAME_ID_HSN_SUMMARY_SALE = 0;

        public static DateTime stDt_HSN_SUMMARY_SALE;
        public static DateTime endDt_HSN_SUMMARY_SALE;

    }
}
