/*
 * Shared code strings that tag the kind of note entry and the two F_EXUP flag values.
 */
namespace GstBilling.EntryStaticMember
{
    class clsDbnEntryMember
    {
        internal static string ENTRY_CREDIT_NOTE = "CN";
        internal static string ENTRY_CREDIT_NOTE_HSN = "HN";
        internal static string ENTRY_DEBIT_NOTE_DEBTOR = "DB";
        internal static string ENTRY_DEBIT_NOTE_CREDITOR = "CR";

        internal static string F_EXUP_LOCAL = "U";
        internal static string F_EXUP_IGST = "E";
    }
}
