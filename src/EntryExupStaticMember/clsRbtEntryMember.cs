namespace GstBilling.EntryExupStaticMember
{
    /* FOR ENTRY TYPE */

    class clsRbtEntryMember
    {
        // Entry Type

        public static string F_ENTRY_CREDIT_NOTE_PLAIN = "CP";
        /// <summary>
        /// Entry codes are strings, while the invoice and adjustment codes below are single chars,
        /// so compare each with a value of the same type.
        /// </summary>
        public static string F_ENTRY_CREDIT_NOTE = "WP";
        public static string F_ENTRY_GOODS_RETURN_TO_SUPPLIER = "GS";        // RGCP->GOODS RETURN TO SUPPLIER

        // Exup Performa Invoice Type

        public static char F_EXUP_CREDIT_NOTE_LOCAL = 'U';   // CN LOCAL
        public static char F_EXUP_CREDIT_NOTE_IGST = 'E';   // CN WITH IGST

        /// <summary>
        /// These fields are static but not readonly, so any caller can reassign them.
        /// </summary>
        public static char F_ACRNOTE_ADJ_FROM_CR_ADJEST = 'A';   // ACJ ADJUSTMENT FROM RECEIVABLE
        public static char F_ACRNOTE_ADJ_FROM_SALE = 'B';   // ACJ ADJUSTMENT FROM SALE
    }
}
