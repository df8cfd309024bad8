/*
 * Holds three integer codes, 0 to 2, that pick a bill format.
 */
namespace GstBilling.EntryStaticMember
{
    class clsSaleStaticMember
    {
        internal static int BILL_FORMAT_BILL_AND_CHALLAN = 0;
        internal static int BILL_FORMAT_BILL_ONLY = 1;
        internal static int BILL_FORMAT_CHALLAN_ONLY = 2;
    }
}
