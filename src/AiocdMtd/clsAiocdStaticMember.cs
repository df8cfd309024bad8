/*
 * Holds process-wide static settings for an upload: the endpoint address and developer identifier,
 * a date range, mode and filter values, and the two mode strings, shared by any code that reads or
 * sets these fields.
 */
using System;

namespace GstBilling.AiocdMtd
{
    class clsAiocdStaticMember
    {
        public static String url = "http://smartservice.aiocdawacs.com/api/FileUpload/DDPFileUpload";
        public static String DeveloperID = "YOUR_DEVELOPER_ID";

        /// <summary>
        /// Set once when the class is first used, with the time part dropped, so it stays on that
        /// day even if the process runs past midnight.
        /// </summary>
        internal static DateTime currentDate = DateTime.Now.Date;

        internal static DateTime stdt, endt;
        internal static string mode;
        internal static string F_STTYPE;

        internal static int exortType = 4;
        internal static string stockiestCode = "0";
        internal static string mfdList;

        internal static int BNAME_ID;

        internal static string mode_daily = "Daily";
        internal static string mode_monthly = "Monthly";

        
    }
}
