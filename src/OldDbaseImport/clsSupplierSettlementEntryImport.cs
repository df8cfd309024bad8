/*
 * Imports supplier-settlement memo lines from the dBase FAT table of the configured year into FAT,
 * mapping both A_CODE and V_NO through the old party table. Null dates become DateTime.Now, and
 * null text fields become an empty string or a space. Debit amounts are stored as negative values.
 * Rows whose account maps to 0 are not saved.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using GstBilling.AppClass;
using GstBilling.DbClass;

namespace GstBilling.OldDbaseImport
{
    class clsSupplierSettlementEntryImport
    {

        internal void Import()
        {
            AMS_OLD objams = new AMS_OLD();
            DataTable dtOldParty = objams.SelectAllAMS_OLD();

            clsDbaseImportQueryClassDbase objCalss = new clsDbaseImportQueryClassDbase();
            DataTable dt = objCalss.GetDataTableDbf("SELECT [DATE], V_NO, A_CODE, [ENTRY], PARTICULAR, DBT_CDT, AMOUNT, F_COMP, F_BDATE, F_BILLNO, F_CONTROL, F_RECONC FROM FAT" + clsDbaseImportStaticMember.dBaseYear + " WHERE [ENTRY]='" + clsFatStaticMember.SUPPLIER_SETTLMENT_MEMO + "'");
            
            if (dt.Rows.Count > 0)
            {
                FAT objFat = new FAT();
               
                foreach (DataRow dr in dt.Rows)
                {
                    objFat.F_DATE = dr["DATE"] == DBNull.Value ? DateTime.Now : Convert.ToDateTime(dr["DATE"]);
                    objFat.A_CODE = clsDbaseImportGetPartyId.getPartyId(dtOldParty, dr["A_CODE"].ToString());
                    // V_NO is resolved as a party code. When it is null, the account code is used
                    // instead, so V_NO then equals A_CODE.
                    if (dr["V_NO"] != DBNull.Value)
                    {
                        objFat.V_NO = clsDbaseImportGetPartyId.getPartyId(dtOldParty, dr["V_NO"].ToString());
                    }
                    else
                    {
                        objFat.V_NO = clsDbaseImportGetPartyId.getPartyId(dtOldParty, dr["A_CODE"].ToString());
                    }
                    objFat.ENTRY = dr["ENTRY"] == DBNull.Value ? "" : Convert.ToString(dr["ENTRY"]);
                    objFat.PARTICULAR = dr["PARTICULAR"] == DBNull.Value ? "" : Convert.ToString(dr["PARTICULAR"]);
                    objFat.DBT_CDT = dr["DBT_CDT"] == DBNull.Value ? ' ' : Convert.ToChar(dr["DBT_CDT"]);
                    // Example: AMOUNT 250 with DBT_CDT 'D' is saved as -250. A null side becomes a
                    // space, and in that case the amount stays positive.
                    objFat.AMOUNT = dr["AMOUNT"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["AMOUNT"]);
                    if (objFat.DBT_CDT == 'D')
                    {
                        objFat.AMOUNT = objFat.AMOUNT * (-1);
                    }
                    objFat.F_COMP = clsDbaseImportStaticMember.getSttypeOfSql(dr["F_COMP"] as string);
                    objFat.F_BDATE = dr["F_BDATE"] == DBNull.Value ? DateTime.Now : Convert.ToDateTime(dr["F_BDATE"]);
                    objFat.F_RECONC = dr["F_RECONC"] == DBNull.Value ? ' ' : Convert.ToChar(dr["F_RECONC"]);


                    // getPartyId returning 0 means the old code had no match, so the line is
                    // dropped, even though the fields above were already filled.
                    if (objFat.A_CODE != 0)
                    {
                        objFat.SaveFAT();
                    }

                }
            }



        }

    }
}
