/*
 * Fixed type codes for MM main menu, SM sub menu and S2 entries.
 */
namespace GstBilling.EntryStaticMember
{
    class clsMenuEntryMember
    {
        internal static string TYP_MAIN_MENU = "MM";
        internal static string TYP_SUB_MENU = "SM";
        internal static string TYP_SUB_2 = "S2";
    }
}
