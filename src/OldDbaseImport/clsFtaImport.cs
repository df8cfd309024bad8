/*
 * Copies every row of the old dBase FTA table for the current dBase year into the new ledger
 * through FTA.SaveFTA. Old account codes are turned into party ids using the AMS_OLD table, which
 * is loaded once before the loop. A single FTA object is refilled and saved for each row, so every
 * field it needs must be set on each pass. Debits are stored as negative amounts.
 */
using System;
using GstBilling.AppClass;// this namespace need for: like perameter sending in queriess file ......etc..
using System.Data;
using System.Data.SqlClient;
using GstBilling.DbClass;

namespace GstBilling.OldDbaseImport
{
    internal class clsFtaImport
    {

        #region OtherMethod
        internal void Import()
        {
            clsDbaseImportQueryClassDbase objDbaseImportQueryClassDbase = new clsDbaseImportQueryClassDbase();

            // The table name is FTA followed by clsDbaseImportStaticMember.dBaseYear, so that year
            // must be set before Import is called.
            DataTable dtFTA = objDbaseImportQueryClassDbase.GetDataTableDbf("SELECT DATE, V_NO, A_CODE, ENTRY, PARTICULAR, DBT_CDT, AMOUNT, F_COMP, F_BDATE, F_CONTROL, F_RECONC FROM  FTA" + clsDbaseImportStaticMember.dBaseYear + " ");
             AMS_OLD objAmsOld = new AMS_OLD();
            DataTable dtft_idct = objAmsOld.SelectAllAMS_OLD();
            SBT objSbt = new SBT();
            if (dtFTA.Rows.Count > 0)
            {
                // Created once and reused, so every assignment below must overwrite the previous
                // row's value before SaveFTA runs.
                FTA objFta = new FTA();

                for (int i = 0; i < dtFTA.Rows.Count; i++)
                {
                    DataRow dr = dtFTA.Rows[i];

                    #region PropertyAssigned
                    
                    objFta.F_DATE = Convert.ToDateTime(dr["DATE"]);
                    objFta.A_CODE = clsDbaseImportGetPartyId.getPartyId(dtft_idct, dr["A_CODE"].ToString());
                    objFta.ENTRY = dr["ENTRY"].ToString();
                    objFta.PARTICULAR = dr["PARTICULAR"].ToString();
                    objFta.F_COMP =clsDbaseImportStaticMember.getSttypeOfSql(dr["F_COMP"] as String);

                    Decimal amount = Convert.ToDecimal(dr["AMOUNT"]);
                    // Convert.ToChar needs a one-character value here; anything else throws, and
                    // with no catch in this method the import ends at that row.
                    objFta.DBT_CDT = Convert.ToChar(dr["DBT_CDT"]);

                    // The sign follows the side. An AMOUNT of 250 marked 'D' is saved as -250,
                    // while 250 marked 'C' or any other letter stays 250.
                    if (objFta.DBT_CDT == 'D')
                    {
                        objFta.AMOUNT = -(amount);
                    }
                    else
                    {
                        objFta.AMOUNT = amount;
                    }


                    // this if section for matching's condition of unsettled amount, this section depend on voucher number in old dbase

                    if (!(string.IsNullOrEmpty(dr["V_NO"] as String)))
                    {
                        // A DBNull V_NO reads as null through the as-cast and takes the else
                        // branch. A missing F_BDATE becomes null here instead of making
                        // Convert.ToDateTime fail.
                        objFta.F_BDATE = (dr["F_BDATE"] != DBNull.Value ? Convert.ToDateTime(dr["F_BDATE"]) : (DateTime?)null);

                        objFta.F_BILLNO = dr["V_NO"].ToString();
                    }
                    else
                    {
                        // Both fields must be cleared, or the shared object would carry the last
                        // row's bill date and number into this row.
                        objFta.F_BDATE =   null;

                        objFta.F_BILLNO = null;
                    }
                    #endregion

                    objFta.SaveFTA();
                }
            }
        }

        #endregion

    }
}
