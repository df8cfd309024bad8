/*
 * Imports party settlement memo entries from the old dBase FAT table of the year set in
 * clsDbaseImportStaticMember.dBaseYear into FAT records. Import first loads the AMS_OLD table, so
 * each row's old A_CODE can be turned into a party id through clsDbaseImportGetPartyId. It then
 * fills one FAT object per dBase row and saves it. Debit amounts are stored as negative values,
 * and rows whose party cannot be resolved are not saved.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace GstBilling.OldDbaseImport
{
    class clsCreditNoteAdjestFromSaleImport
    {
        internal void Import()
        {
           
            DbClass.AMS_OLD dbAMS_OLD = new DbClass.AMS_OLD();
            DataTable dtAMS_OLD = dbAMS_OLD.SelectAllAMS_OLD();

            clsDbaseImportQueryClassDbase dbase = new clsDbaseImportQueryClassDbase();
            // The FAT table name gets the dBase year appended, and only rows whose ENTRY equals
            // the PARTY_SETTLMENT_MEMO constant are read.
            DataTable dtFAT = dbase.GetDataTableDbf("SELECT [DATE], V_NO, A_CODE, [ENTRY], PARTICULAR, DBT_CDT, AMOUNT, F_COMP, F_BDATE, F_BILLNO, F_CONTROL, F_RECONC FROM FAT" + clsDbaseImportStaticMember.dBaseYear + " WHERE [ENTRY]='" + AppClass.clsFatStaticMember.PARTY_SETTLMENT_MEMO + "'");
            if (dtFAT.Rows.Count > 0)
            {
                DbClass.FAT fatObj = new DbClass.FAT();

                // A single FAT object is reused for every row; each field below is reassigned
                // before SaveFAT is called.
                foreach (DataRow dr in dtFAT.Rows)
                {
                    fatObj.F_DATE = dr["DATE"] == DBNull.Value ? DateTime.Now : Convert.ToDateTime(dr["DATE"]);
                    fatObj.A_CODE = clsDbaseImportGetPartyId.getPartyId(dtAMS_OLD, dr["A_CODE"].ToString());
                    fatObj.ENTRY = dr["ENTRY"] == DBNull.Value ? "" : Convert.ToString(dr["ENTRY"]);
                    fatObj.PARTICULAR = dr["PARTICULAR"] == DBNull.Value ? "" : Convert.ToString(dr["PARTICULAR"]);
                    fatObj.DBT_CDT = dr["DBT_CDT"] == DBNull.Value ? ' ' : Convert.ToChar(dr["DBT_CDT"]);
                    fatObj.AMOUNT = dr["AMOUNT"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["AMOUNT"]);
                    // Debit rows are stored with a negative sign. For example, an AMOUNT of 250
                    // with DBT_CDT 'D' is saved as -250, and any other code keeps 250.
                    if (fatObj.DBT_CDT != null && fatObj.DBT_CDT == 'D')
                    {
                        fatObj.AMOUNT = fatObj.AMOUNT * -1;
                    }
                    fatObj.F_COMP = clsDbaseImportStaticMember.getSttypeOfSql(dr["F_COMP"] as string);
                    fatObj.F_BDATE = dr["F_BDATE"] == DBNull.Value ? DateTime.Now : Convert.ToDateTime(dr["F_BDATE"]);
                    // The bill number is taken from the V_NO column, not from the F_BILLNO column
                    // that the query also reads.
                    fatObj.F_BILLNO = dr["V_NO"] == DBNull.Value ? "" : Convert.ToString(dr["V_NO"]);
                    fatObj.F_RECONC = dr["F_RECONC"] == DBNull.Value ? ' ' : Convert.ToChar(dr["F_RECONC"]);

                    // Rows whose party code maps to null or 0 are skipped without saving.
                    if (fatObj.A_CODE != null && fatObj.A_CODE != 0)
                        fatObj.SaveFAT();
                }
            }


        }
    }
}
