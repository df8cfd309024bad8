namespace GstBilling.EntryStaticMember
{
    /// <summary>
    /// Counts of entry screens now open. Each screen raises its count when built and lowers it
    /// when closed; the main window will not close while a sale screen is open.
    /// </summary>
    class clsMdiStatic
    {
        internal static int SALE_OPEN_CNT = 0;
        internal static int SELF_BREAKAGE_OPEN_CNT = 0;
        internal static int DIRECT_DEBIT_NOTE_OPEN_CNT = 0;
    }
}
