/*
 * Two-letter codes for six application types, held as internal static strings rather than
 * constants.
 */
namespace GstBilling.EntryStaticMember
{
    class clsAppSetEntryMember
    {
        internal static string APP_TYPE_PHARAM_DISTRIBUTION = "PD";
        internal static string APP_TYPE_PHARAM_WHOLESALE = "PW";
        internal static string APP_TYPE_PHARAM_RETAIL = "PR";
        internal static string APP_TYPE_PAINT = "PT";
        internal static string APP_TYPE_FMCG = "FM";
        internal static string APP_TYPE_BAGS = "BG";
    }
}
