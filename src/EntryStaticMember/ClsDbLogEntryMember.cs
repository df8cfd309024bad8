/*
 * Holds three two-letter string codes as static fields.
 */
namespace GstBilling.EntryStaticMember
{
    class clsDbLogEntryMember
    {
        public clsDbLogEntryMember()
        {
        }
        internal static string DBLOG = "DB";
        internal static string RETAILIO = "RT";
        internal static string PHARMA_RACK = "RK";
    }
}
