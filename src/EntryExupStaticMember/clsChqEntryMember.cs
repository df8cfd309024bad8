/*
 * Shared static codes "CH" and "RT" for cheque and RTGS entries.
 */
namespace GstBilling.EntryExupStaticMember
{
    class clsChqEntryMember
    {
        public static string CHEQUE_ENTRY="CH";
        public static string RTGS_ENTRY="RT";
    }
}
