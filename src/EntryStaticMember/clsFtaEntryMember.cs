namespace GstBilling.EntryStaticMember
{
    /// <summary>
    /// Entry codes stored in FTA.ENTRY: a cash bill sent to the party list, and an amount
    /// written to the ledger.
    /// </summary>
    class clsFtaEntryMember
    {
        internal static string CASH_BILL_TO_LIST = "CL";
        internal static string WRITE_TO_LEDGER = "WL";
    }
}
