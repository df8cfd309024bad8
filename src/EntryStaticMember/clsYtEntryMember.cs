/*
 * Holds one public static string, F_ENTRY_STOCK, set to "ST".
 */
namespace GstBilling.EntryStaticMember
{
    class clsYtEntryMember
    {
        public static string F_ENTRY_STOCK = "ST";
    }
}
