/*
 * Holds the single-character codes for bill types, the what-to-do kinds (normal, free,
 * replacement) and cash or credit, as static fields any class can read.
 */
namespace GstBilling.EntryStaticMember
{
    class clsSptEntryMember
    {
        internal static char F_BILLTYPE_WHOLE_SALE_LOCAL = 'N';
        internal static char F_BILLTYPE_WHOLE_SALE_IGST = 'E';
        internal static char F_BILLTYPE_RETAIL_SALE = 'R';
        internal static char F_BILLTYPE_OUTWARD_SERVICES_LOCAL = 'B';
        internal static char F_BILLTYPE_OUTWARD_SERVICES_IGST = 'C';
        /// <summary>
        /// The codes repeat across groups ('N' and 'R' are each used twice), so a character means
        /// something only when compared within its own group.
        /// </summary>
        internal static char F_WHATTODO_NORMAL = 'N';
        internal static char F_WHATTODO_FREE = 'F';
        internal static char F_WHATTODO_REPLACEMENT = 'R';
        internal static char CASH_CRDT_CASH = 'C';
        internal static char CASH_CRDT_CREDIT = 'R';
    }
}
