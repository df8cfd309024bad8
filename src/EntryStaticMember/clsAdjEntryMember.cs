/*
 * Holds three internal static two-letter entry codes that other code reads as fields of
 * clsAdjEntryMember.
 */
using GstBilling.AppClass;
using GstBilling.MemoryTable;


namespace GstBilling.EntryStaticMember
{
    class clsAdjEntryMember
    {
        internal static string F_ENTRY_PLAIN_CN_HSN = "PH";
        internal static string F_ENTRY_JOURNAL_PIT = "JP";
        internal static string F_ENTRY_CREDIT_NOTE_PURCHASE_RET = "CP";
    }
}
