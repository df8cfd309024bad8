/*
 * Three static string codes, PP, CM and GB, marking entry kinds for product, company and global.
 */
namespace GstBilling.EntryStaticMember
{
    class clsDisEntryMember
    {
        public static string ENTRY_PRODUCT = "PP";
        public static string ENTRY_COMPANY = "CM";
        public static string ENTRY_GLOBALY = "GB";
    }
}
