namespace GstBilling.EntryExupStaticMember
{
    /// <summary>
    /// Codes stored in the purchase/stock table (PPT): F_NORMAL (how the stock came in),
    /// F_CHALAN (stock rows made by a correction or a return) and F_EXUP (local or IGST).
    /// </summary>
    class clsPptEntryMember
    {
        internal static char F_NORMAL_NORMAL = 'N';
        internal static char F_NORMAL_GODOWN = 'G';
        internal static char F_NORMAL_REPLACEMENT = 'R';
        internal static char F_NORMAL_UNSALEBLE_FRESH_GOODS_RET = 'F';

        internal static string F_CHALAN_STOCK_CORRECT = "STK_CORR";
        internal static string F_CHALAN_RETURN = "RETURN";

        internal static char F_EXUP_LOCAL = 'U';
        internal static char F_EXUP_IGST = 'E';
    }
}
