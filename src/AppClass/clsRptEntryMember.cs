/*
 * Holds shared static code values for report entries: three entry-type strings, two characters
 * named for local and IGST handling, and one breakage-type character.
 */
using GstBilling.DbClass;
using System.Data.SqlClient;

namespace GstBilling.AppClass
{
    class clsRptEntryMember
    {
        public static string F_ENTRY_SELF_BREAKAGE = "SB";
        public static string F_ENTRY_SELF_BREAKAGE_YEAR_TRANSFERD = "PP";
        public static string F_ENTRY_GOODS_RETURN_FROM_PARTY_SALE_BASE = "GR";

        public static char F_STHCHAR_LOCAL = 'U';
        public static char F_STHCHAR_IGST = 'E';

        public static char BRKG_TYP_FRESH = 'F';
    }
}
