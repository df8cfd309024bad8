/*
 * Turns each account's opening balance in the old dBase BMS table for the current dBase year into
 * one opening-balance ledger entry, saved through FTA.SaveFTA. Account codes are mapped to party
 * ids through the AMS_OLD table, which is loaded once up front. Entries are dated the day before
 * clsStaticMember.STDT, so they fall before the period start. Any exception stops the loop and is
 * shown in a message box.
 */
using GstBilling.AppClass;// this namespace need for: like perameter sending in queriess file ......etc..
using System;
using System.Data;
using System.Windows.Forms;
using GstBilling.DbClass;
using sttype= GstBilling.EntryStaticMember;
namespace GstBilling.OldDbaseImport
{
    class clsListOpeningBalanceImport
    {

        #region otherMethod

        internal void Import()
        {

            try
            {
                clsDbaseImportQueryClassDbase objDbaseImportQueryClassDbase = new clsDbaseImportQueryClassDbase();

                DataTable dtOpBal =objDbaseImportQueryClassDbase.GetDataTableDbf("SELECT B_CODE AS [CODE],LP_BAL_VAL AS [OPBAL] FROM BMS" + clsDbaseImportStaticMember.dBaseYear);

                AMS_OLD objAmsOld = new AMS_OLD();
                DataTable dtft_idct = objAmsOld.SelectAllAMS_OLD();

                if (dtOpBal.Rows.Count > 0)
                {
                    FTA objFta = new FTA();
                    DataRow dr;
                    Decimal opBal = 0;

                    for (int i = 0; i < dtOpBal.Rows.Count; i++)
                    {
                        dr = dtOpBal.Rows[i];

                        // A null balance counts as 0, so that row is skipped below.
                        opBal = (dr["OPBAL"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["OPBAL"]));
                        // These fields are set on the shared FTA object for every row, including
                        // rows that are later skipped.
                        objFta.M_ID = clsStaticMember.M_ID;
                        objFta.F_DATE = clsStaticMember.STDT.AddDays(-1);
                        objFta.A_CODE = clsDbaseImportGetPartyId.getPartyId(dtft_idct,dr["CODE"].ToString());
                        objFta.ENTRY = clsFatStaticMember.OPENING_BALANCE;
                        objFta.PARTICULAR = "";
                        // Only non-zero balances of accounts that got a non-zero party id are
                        // saved. A row failing either test writes nothing.
                        if ( opBal != 0 && objFta.A_CODE != 0)
                        {
                            objFta.F_COMP = sttype.clsBnameEntryMember.F_STTYPE_ESTIMATE; // f_comp  here most conveniently here which is only one kind of estimate
                            // The side comes from the sign, and the amount keeps that sign. A
                            // balance of 500 is saved as 'C' with 500, and -300 as 'D' with -300.
                            // This matches the negative debits written by the FTA import.
                            if (opBal > 0)
                            {
                                objFta.DBT_CDT = 'C';
                            }
                            else
                            {
                                objFta.DBT_CDT = 'D';
                            }

                            objFta.AMOUNT = opBal;

                            objFta.SaveFTA();
                        }
                       
                    }
                }

            }
            catch (Exception ex) { MessageBox.Show(ex.ToString()); }

        }

        #endregion

    }
}
