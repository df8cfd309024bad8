/*
 * Static fields shared across year-transfer code; ints start at 0 and dates at DateTime.MinValue
 * until assigned.
 */
using System;

namespace GstBilling.YearTransfer
{
    class clsStaticMemberYT
    {
        public static int BNAME_ID = 0;
        public static int M_ID_CURRENT = 0;
        public static int M_ID_NEXT = 0;
        public static DateTime STDT_NEXT , ENDDT_NEXT;

    }
}
