/*
 * Holds one public, writable static type code string, "PI", for other code to read.
 */
namespace GstBilling.EntryStaticMember
{
    class clsPimpEntryMember
    {
        public static string TYP_PURCHASE_IMPORT = "PI";
    }
}
