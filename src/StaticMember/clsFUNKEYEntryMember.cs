namespace GstBilling.StaticMember
{
    /// <summary>
    /// Function key entry codes; "CS" is also used as a group type code in the balance sheet
    /// members.
    /// </summary>
    class clsFUNKEYEntryMember
    {
        public static string F_ENTRY_CASHBOOK = "CS";
    }
}
