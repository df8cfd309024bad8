/*
 * Holds shared constants for debit-note entry: the local and IGST codes, a bill-kind code and page
 * sizes.
 */
namespace GstBilling.EntryExupStaticMember
{
    class clsDbtEntryMember
    {
        public static char F_EXUP_LOCAL = 'U';
        public static char F_EXUP_IGST = 'E';
        public static char F_BILLWHAT_DIRECT_DBNOTE = 'F';
        public static int PAGESIZE6 = 6, PAGESIZE8 = 8, PAGESIZE12 = 12;

    }
}
