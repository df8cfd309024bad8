using GstBilling.EntryStaticMember;

namespace GstBilling.OldDbaseImport
{
    /// <summary>
    /// What the dBase import works on: the folder of the old .dbf files, the year suffix of their
    /// table names (SBT + year), whether the old data is a retail shop's, and the progress text
    /// the import screen shows.
    /// </summary>
    class clsDbaseImportStaticMember
    {
        internal static string dbfPath;
        internal static string dBaseYear;
        internal static bool IsRetail;
        internal static string StatusStrOfImport;

        /// <summary>
        /// The old program's company number (1, 2, 3, as its opening balance columns OP, CP, AP)
        /// as this program's firm type: 2 the estimate, 3 the second pakka firm, any other the
        /// first pakka firm.
        /// </summary>
        internal static char getSttypeOfSql(string dbaseComp)
        {
            switch ((dbaseComp ?? "").Trim())
            {
                case "2":
                    return clsBnameEntryMember.F_STTYPE_ESTIMATE;
                case "3":
                    return clsBnameEntryMember.F_STTYPE_PAKKA_2;
            }
            return clsBnameEntryMember.F_STTYPE_PAKKA_1;
        }
    }
}
