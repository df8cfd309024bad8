namespace GstBilling.EntryStaticMember
{
    /// <summary>
    /// Bill type stored in TBT.F_BILLTYPE and TPT.F_BILLTYPE for a transfer to branch.
    /// </summary>
    class clsTbtEntryMember
    {
        internal static char F_BILLTYPE = 'T';
    }
}
