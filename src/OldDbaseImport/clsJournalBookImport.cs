/*
 * Imports journal-book lines from the dBase FAT table of the configured year into FAT, mapping
 * each old account code to a new party id through the AMS_OLD table. Rows with REF_NO "CR_DS" or
 * with no matching party are skipped. For each kept debit, the paid amount is written to a
 * matching credit purchase in PIT; for each kept credit, it is written to a matching sale in SBT.
 * The FAT line is then saved, with debits stored as negative amounts.
 */
using System;
using System.Data;
using GstBilling.AppClass;
using GstBilling.DbClass;

namespace GstBilling.OldDbaseImport
{
    class clsJournalBookImport
    {
        internal void Import()
        {

            clsDbaseImportQueryClassDbase objCalss = new clsDbaseImportQueryClassDbase();
            DataTable dt = objCalss.GetDataTableDbf("SELECT DATE, V_NO, A_CODE, ENTRY, PARTICULAR, DBT_CDT, AMOUNT, F_COMP, F_BDATE, F_BILLNO, F_CONTROL, REF_NO, F_RECONC FROM  FAT" + clsDbaseImportStaticMember.dBaseYear + " WHERE ENTRY='" + clsFatStaticMember.JOURNAL_BOOK + "' ");
           
            AMS_OLD objams = new AMS_OLD();
            DataTable dtOldParty = objams.SelectAllAMS_OLD();

            SBT objsbt = new SBT();
            PIT objpit = new PIT();

            if (dt.Rows.Count > 0)
            {
                // One FAT instance is reused for all rows. This method never assigns V_NO, so V_NO
                // keeps whatever the instance already holds.
                FAT objFat = new FAT();
                foreach (DataRow dr in dt.Rows)
                {
                    string refno = dr["REF_NO"] == DBNull.Value ? "" : dr["REF_NO"].ToString();
                    int partyid = clsDbaseImportGetPartyId.getPartyId(dtOldParty, dr["A_CODE"].ToString());
                    if (refno != "CR_DS" && partyid!=0 )
                    {
                        objFat.F_DATE = Convert.ToDateTime(dr["DATE"]);
                
                        objFat.A_CODE = partyid;
                        objFat.ENTRY =clsFatStaticMember.JOURNAL_BOOK;
                        objFat.PARTICULAR = dr["PARTICULAR"].ToString(); 

                        objFat.F_COMP = clsDbaseImportStaticMember.getSttypeOfSql(dr["F_COMP"] as string);
                        // Convert.ToChar needs DBT_CDT to hold a single character. 'D' makes the
                        // row a debit, and any other character is handled as a credit below.
                        objFat.DBT_CDT = Convert.ToChar(dr["DBT_CDT"]); 

                        decimal originalAmt = Convert.ToDecimal(dr["AMOUNT"]);
                        
                        objFat.AMOUNT = originalAmt;
          
                        if (!string.IsNullOrEmpty(dr["F_BILLNO"] as string)) 
                        {
                            objFat.F_BDATE = dr["F_BDATE"] == DBNull.Value ? (DateTime?) null : Convert.ToDateTime(dr["F_BDATE"]);
                            objFat.F_BILLNO = dr["F_BILLNO"].ToString();
                        }

                        // This block runs after the F_BILLNO block and decides the final values. A
                        // non-empty string V_NO becomes the bill number, together with F_BDATE;
                        // otherwise both are cleared. Because of the as string cast, a V_NO stored
                        // as a number or as DBNull also falls into the else branch.
                        if (!string.IsNullOrEmpty(dr["V_NO"] as string))
                        {
                            objFat.F_BDATE = dr["F_BDATE"] == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(dr["F_BDATE"]);
                            objFat.F_BILLNO = dr["V_NO"].ToString();
                        }
                        else
                        {
                            objFat.F_BDATE = (DateTime?)null;
                            objFat.F_BILLNO = null;
                        }

                        //transfer to PIT or SBT for  F_PDAMT

                        if (objFat.DBT_CDT == 'D')
                        {
                            // The FAT amount is negated for debits, but the paid amount written to
                            // PIT keeps the original positive value.
                            objFat.AMOUNT = -originalAmt;

                            objpit.M_ID =clsStaticMember.M_ID;
                            
                            // .Value throws if getSttypeOfSql returned null for F_COMP, and the
                            // credit branch relies on the same thing.
                            objpit.F_STTYPE = objFat.F_COMP.Value;
                            objpit.INVOICE_NO = objFat.F_BILLNO;
                            objpit.AMS_ID =partyid;
                            objpit.F_CACR = 'R';

                            // A returned id of 0 means no matching purchase was found, and in that
                            // case no paid amount is written; the SBT branch works the same way.
                            objpit.ID = objpit.getPitIdByPchDetails();
                            if (objpit.ID != 0)
                            {
                                objpit.F_PDAMT = originalAmt;
                                objpit.ModifyPitPaidAmt();
                            }

                        }
                        else
                        {
                            objsbt.AMS_ID = partyid;
                            objsbt.F_COMP = objFat.F_COMP.Value;
                            
                            objsbt.M_ID = clsStaticMember.M_ID;
                            objsbt.BILL_NO = objFat.F_BILLNO;

                            

                            objsbt.ID = objsbt.getSbtIdByRbt();
                            if (objsbt.ID != 0)
                            {
                                objsbt.F_PDAMT = originalAmt;
                                objsbt.ModifySbtPaidAmt();
                            }
                        }
                        
                        objFat.SaveFAT();
                    }
                }
            }

        }

    }
}
