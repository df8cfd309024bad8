namespace GstBilling.StaticMember
{
    /// <summary>
    /// Two-letter codes naming the kind of business the program is set up for.
    /// </summary>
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
