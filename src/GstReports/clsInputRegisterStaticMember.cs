/*
 * Static fields shared by the input register report: type, BNAME_ID and date range.
 */
using System;

namespace GstBilling.GstReports
{
    class clsInputRegisterStaticMember
    {
        public static char F_STTYPE;
        public static int BNAME_ID;
        public static DateTime STDT;
        public static DateTime ENDDT;
    }
}
