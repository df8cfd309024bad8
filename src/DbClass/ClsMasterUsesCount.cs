/*
 * Counts how often a party or product id is referenced across transaction tables. Each method
 * builds one SQL statement that adds up COUNT subqueries and passes it to
 * clsQueryClass.ExecuteScalerInt, which returns the single integer. The methods are static and
 * keep no state, and the id is written into the SQL text as a quoted literal. Zero means none of
 * the listed table columns holds the id. Any positive result is a total of matching rows, not a
 * number of tables.
 */
namespace GstBilling.DbClass
{
    class clsMasterUsesCount
    {
        /// <summary>
        /// Each term counts one table column. Several tables are checked on two or three columns
        /// (DBN, FAT, FTA, PIT, RPT, SBT, SBTEXT), so a row that matches on two of them is counted
        /// twice. Example: a FAT row whose V_NO and A_CODE both equal 7 adds 2 to the total for id
        /// 7.
        /// </summary>
        internal static int getPartyCount(int AMS_ID)
        {
            return clsQueryClass.ExecuteScalerInt("SELECT (SELECT COUNT(AMS_ID) FROM ORD WHERE AMS_ID='" + AMS_ID + "') + (SELECT COUNT(F_BCODE) FROM CHQ WHERE F_BCODE='" + AMS_ID + "')"+
                            "+ (SELECT COUNT(AMS_ID) FROM DBT WHERE AMS_ID='" + AMS_ID + "')"+
                            "+ (SELECT COUNT(AMS_ID) FROM ORDTEMP WHERE AMS_ID='" + AMS_ID + "')"+
                            "+ (SELECT COUNT(AMS_ID) FROM DPT WHERE AMS_ID='" + AMS_ID + "')"+
                            "+ (SELECT COUNT(F_CRCODE) FROM DBN WHERE F_CRCODE='" + AMS_ID + "')"+
                            "+ (SELECT COUNT(F_DBCODE) FROM DBN WHERE F_DBCODE='" + AMS_ID + "')"+
                            "+ (SELECT COUNT(V_NO) FROM FAT WHERE V_NO='" + AMS_ID + "')"+
                            "+ (SELECT COUNT(A_CODE) FROM FAT WHERE A_CODE='" + AMS_ID + "')"+
                            "+ (SELECT COUNT(V_NO) FROM FTA WHERE V_NO='" + AMS_ID + "')"+
                            "+ (SELECT COUNT(A_CODE) FROM FTA WHERE A_CODE='" + AMS_ID + "')"+
                            "+ (SELECT COUNT(BANK_ID) FROM PCH WHERE BANK_ID='" + AMS_ID + "')"+
                            "+ (SELECT COUNT(AMS_ID) FROM PIT WHERE AMS_ID='" + AMS_ID + "')" +
                            "+ (SELECT COUNT(F_ACOF) FROM PIT WHERE F_ACOF='" + AMS_ID + "')" +
                            "+ (SELECT COUNT(AMS_ID) FROM PPT WHERE AMS_ID='" + AMS_ID + "')" +
                            "+ (SELECT COUNT(AMS_ID) FROM RBT WHERE AMS_ID='" + AMS_ID + "')" +
                            "+ (SELECT COUNT(AMS_ID) FROM RPT WHERE AMS_ID='" + AMS_ID + "')" +
                            "+ (SELECT COUNT(F_DBCODE) FROM RPT WHERE F_DBCODE='" + AMS_ID + "')" +
                            "+ (SELECT COUNT(AMS_ID) FROM SBT WHERE AMS_ID='" + AMS_ID + "')" +
                            "+ (SELECT COUNT(F_PCODE2) FROM SBT WHERE F_PCODE2='" + AMS_ID + "')" +
                            "+ (SELECT COUNT(AMS_ID3) FROM SBT WHERE AMS_ID3='" + AMS_ID + "')" +
                            "+ (SELECT COUNT(AMS_ID) FROM IMPORT WHERE AMS_ID='" + AMS_ID + "')" +
                            "+ (SELECT COUNT(AMS_ID) FROM DIS WHERE AMS_ID='" + AMS_ID + "')" +
                            "+ (SELECT COUNT(AMS_ID) FROM SPT WHERE AMS_ID='" + AMS_ID + "')" +
                            "+(SELECT COUNT(ID) FROM SBTEXT WHERE TRNSPORTER_ID='" + AMS_ID + "')"+
                            "+(SELECT COUNT(ID) FROM SBTEXT WHERE SHIP_TO_ID='" + AMS_ID + "')" +
                            "+(SELECT COUNT(ID) FROM CGB WHERE AMS_ID='" + AMS_ID + "')"+
                            " AS CNT");
        }

        /// <summary>
        /// Uses a single OR condition on V_NO and A_CODE, so a FAT row matching both counts once.
        /// The separate FAT terms in getPartyCount would count that row twice.
        /// </summary>
        internal static int getPartyCount_FAT(int AMS_ID)
        {
            return clsQueryClass.ExecuteScalerInt("SELECT COUNT(ID) FROM FAT WHERE (V_NO='" + AMS_ID + "' OR A_CODE='" + AMS_ID + "' )");
        }
        /// <summary>
        /// Uses the same summing pattern for a product id, over PMS_ID in ORD, PPT, SPT and IMPORT.
        /// Each matching row adds one.
        /// </summary>
        internal static int getProductCount(int PMS_ID)
        {
            return clsQueryClass.ExecuteScalerInt("SELECT (SELECT COUNT(PMS_ID) FROM ORD WHERE PMS_ID='" + PMS_ID + "')"+
                            "+(SELECT COUNT(PMS_ID) FROM PPT WHERE PMS_ID='" + PMS_ID + "') "+
                            "+ (SELECT COUNT(PMS_ID) FROM SPT WHERE PMS_ID='" + PMS_ID + "') "+
                            "+ (SELECT COUNT(PMS_ID) FROM IMPORT WHERE PMS_ID='" + PMS_ID + "') AS CNT");
        }
    }
}
