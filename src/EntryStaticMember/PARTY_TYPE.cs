/*
 * Enumerates eleven party selections, combining all, general, debtor and creditor groups with
 * local or IGST scope.
 */
namespace GstBilling.EntryStaticMember
{
    internal enum PARTY_TYPE
    {
        ALL_PARTY, ALL_GENRAL, ALL_DEBTOR,
        ALL_CREDTOR, DEBTOR_LOCAL, DEBTOR_IGST,
        CREDTOR_LOCAL, CREDTOR_IGST,
        ALL_DEBTOR_AND_CREDITOR_ALL,ALL_DEBTOR_AND_CREDITOR_LOCAL,ALL_DEBTOR_AND_CREDITOR_IGST
    }
}
