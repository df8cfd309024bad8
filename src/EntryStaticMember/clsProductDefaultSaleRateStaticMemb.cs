/*
 * Holds three static integer codes, 1 to 3, for default sale-rate kinds.
 */
namespace GstBilling.EntryStaticMember
{
    class clsProductDefaultSaleRateStaticMemb
    {
        internal static int TRADE = 1;
        internal static int DISTRIBUTION_RATE = 2;
        internal static int MRP = 3;
    }
}
