/*
 * Fixed two-letter type codes for outstanding, party ledger and bill entries.
 */
namespace GstBilling.EntryStaticMember
{
    class clsMszStaticMember
    {
        internal static string TYP_OUTSTANDING_WA = "OA";
        internal static string TYP_PARTY_LEDGER_WA = "PL";
        internal static string TYP_BILL_WA = "BL";
    }
}
