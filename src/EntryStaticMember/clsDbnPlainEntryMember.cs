/*
 * Holds the two-letter bill type code for credit notes.
 */
namespace GstBilling.EntryStaticMember
{
    class clsDbnPlainEntryMember
    {
        internal static string BILLTYPE_CREDIT_NOTE = "CN";
    }
}
