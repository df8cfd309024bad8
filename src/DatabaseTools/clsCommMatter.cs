namespace GstBilling.DatabaseTools
{
    /// <summary>
    /// The debit and credit marks of a ledger row (FAT.DBT_CDT) that the DB tools write.
    /// </summary>
    class clsCommMatter
    {
        internal static char AccountDebit = 'D';
        internal static char AccountCredit = 'C';
    }
}
