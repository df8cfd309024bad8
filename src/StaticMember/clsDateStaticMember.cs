/*
 * Holds app-wide date settings as public static fields: a display format string and fixed boundary
 * dates, mostly parsed day-first through clsDate.getDateFormStr_British when the class is first
 * used.
 */
using GstBilling.AppClass;
using System;

namespace GstBilling.StaticMember
{
    public class clsDateStaticMember
    {
        public static String SoftExpDt = "28/12/2025";
        public static String DATE_FORMAT = "dd/MM/yyyy";
        public static DateTime TCS_DATE_ST = clsDate.getDateFormStr_British("01/04/2021");
        public static DateTime TCS_DATE_END = clsDate.getDateFormStr_British("31/08/2025");
        public static DateTime FIVE_PURCHASE_DATE = clsDate.getDateFormStr_British("12/07/2025");

        /// <summary>
        /// These two parse with Convert.ToDateTime under the current culture and hold the same
        /// value until reassigned.
        /// </summary>
        public static DateTime STDT = Convert.ToDateTime("01/01/2018");
        public static DateTime ENDDT = Convert.ToDateTime("01/01/2018");

        public static DateTime TALLY_EXP_DATE = clsDate.getDateFormStr_British("02/12/2025");

    }
}
