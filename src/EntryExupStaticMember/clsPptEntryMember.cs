namespace GstBilling.EntryExupStaticMember
{
    /// <summary>
    /// Codes stored in the PPT (purchased stock) table.
    /// </summary>
    class clsPptEntryMember
    {
        // F_EXUP: local (CGST and SGST) or interstate (IGST) purchase
        public static char F_EXUP_LOCAL = 'U';
        public static char F_EXUP_IGST = 'E';

        // F_NORMAL: kind of stock
        public static char F_NORMAL_NORMAL = 'N';
        public static char F_NORMAL_GODOWN = 'G';
        public static char F_NORMAL_REPLACEMENT = 'R';
        public static char F_NORMAL_UNSALEBLE_FRESH_GOODS_RET = 'F';

        // F_CHALAN: stock rows not made by a purchase invoice
        public static string F_CHALAN_STOCK_CORRECT = "STOCK CORRECTION";
        public static string F_CHALAN_RETURN = "RETURN";
    }
}
