/*
 * Turns purchase records read from PIT into double-entry FAT postings. The records are requested
 * with the receipt date set to clsStaticMember.STDT and the bill type set to inward services. For
 * each row with a nonzero F_ACOF account, the supplier name is looked up through AMS. One FAT
 * instance is then filled with the row's shared fields and saved several times, with only the
 * account, text, side and amount changing between saves. Credits are stored as positive amounts
 * and debits as negative ones. Tax postings split into CGST/SGST pairs or single IGST lines
 * depending on the first letter of F_EXUP, and the rounding adjustment is posted last. Nothing is
 * caught here, so an error on a row propagates after that row's earlier saves have run.
 */
using System;
using System.Data;
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.EntryStaticMember;

namespace GstBilling.OldDbaseImport
{
    class clsInwardFatImport
    {
        internal void Import()
        {
            // F_RECDT and F_BILLTYPE are assigned before SelectAllPIT_CreditNotePurchaseReturn
            // runs on the same instance, so keep that order when changing the query inputs.
            PIT objpit = new PIT();
            objpit.F_RECDT = clsStaticMember.STDT;
            objpit.F_BILLTYPE = clsPitEntryMember.F_BILLTYPE_INWARD_SERVICES;
            DataTable dt = objpit.SelectAllPIT_CreditNotePurchaseReturn();
            {
                DataRow dr;
                // One FAT and one AMS instance serve every row. Any FAT field not reassigned in a
                // later step keeps its value from the previous save, so each save depends on
                // everything set above it.
                FAT objFat = new FAT();
                AMS objams = new AMS();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dr = dt.Rows[i];
                    
                    string Invno= dr["INVOICE_NO"].ToString();
                    // AMS_ID is used both as the supplier account for the credit line and as the
                    // voucher number. Convert.ToInt32 throws if this column or F_ACOF is DBNull.
                    int claimAmsId = Convert.ToInt32(dr["AMS_ID"]);
                    int F_ACOF = Convert.ToInt32(dr["F_ACOF"]);

                    // A row whose F_ACOF is zero is skipped entirely. F_ACOF is the account that
                    // receives the taxable-value debit, and the row gets no postings of any kind
                    // without it.
                    if(F_ACOF!=0)
                    {
                    
                    DateTime rdt = Convert.ToDateTime(dr["F_RECDT"]);
                    DateTime adt = Convert.ToDateTime(dr["INV_DATE"]);

                    string f_cacr = dr["F_CACR"].ToString();
                    // Taking character 0 throws if F_STTYPE or F_EXUP is an empty string. An
                    // F_EXUP starting with 'E' sends the row to the IGST columns below; anything
                    // else uses CGST/SGST.
                    char F_COMP = dr["F_STTYPE"].ToString()[0];
                    bool is_eduty = dr["F_EXUP"].ToString()[0] == 'E'; 
                    

                    objams.ID = claimAmsId;
                    // GetAMSDetailByID fills A_NAME for the ID set just above, and the name is
                    // used only in the PARTICULAR text.
                    objams.GetAMSDetailByID();
                    string AMSNAME = objams.A_NAME;

                        // These fields are set once per row and are shared by every posting saved
                        // for that row.
                        objFat.F_DATE =rdt.Date;

                        objFat.V_NO = claimAmsId;

                        // An F_CACR of "R" selects the credit entry type. Any other value,
                        // including an empty one, is treated as cash.
                        if (f_cacr == "R")
                        {
                            objFat.ENTRY = clsFatStaticMember.INWARD_CREDIT;
                        }
                        else
                        {
                            objFat.ENTRY = clsFatStaticMember.INWARD_CASH;
                        }
                        objFat.F_COMP = F_COMP;
                        objFat.F_BDATE = adt.Date;
                        objFat.F_BILLNO = Invno;
                        objFat.GID = clsFatStaticMember.GID_INWARD_SERVICES;

                        objFat.A_CODE =claimAmsId;

                        
                        // Only credit bills get a supplier line, which credits the invoice total
                        // INV_TOT_AM to the supplier as a positive amount. Cash bills still post
                        // the debits below, with no supplier credit made here.
                        if (f_cacr == "R")
                        {
                            objFat.PARTICULAR = "By Credit Purchase Bill No. " + Invno + " of " + AMSNAME;
                            objFat.DBT_CDT = 'C';
                            objFat.AMOUNT = Convert.ToDecimal(dr["INV_TOT_AM"]);
                            objFat.SaveFAT();
                        }

                        // The debit to F_ACOF is the 0% taxable value plus the taxable values at
                        // 5, 12, 18 and 28%. These come from the IGST columns when is_eduty is set
                        // and from the F_TCSG columns otherwise. For example, F_TGST0 = 100 and
                        // F_TCSG18 = 500 with the other rates zero gives amt = 600, saved as -600
                        // on side 'D'. A zero sum posts nothing.
                        decimal amt = 0;
                        if (is_eduty)
                        {
                            amt = Convert.ToDecimal(dr["F_TGST0"]) + Convert.ToDecimal(dr["F_IGSTAM5"]) + Convert.ToDecimal(dr["F_IGSTAM12"]) + Convert.ToDecimal(dr["F_IGSTAM18"]) + Convert.ToDecimal(dr["F_IGSTAM28"]);
                            if (amt != 0)
                            {
                                // A_CODE switches from the supplier to F_ACOF here, and every
                                // later save on this row sets its own A_CODE.
                                objFat.A_CODE = F_ACOF;
                                objFat.PARTICULAR = "To Credit Purchase Bill No. " + Invno + " of " + AMSNAME;
                                objFat.DBT_CDT = 'D';
                                objFat.AMOUNT = -(amt);
                                objFat.SaveFAT();
                            }
                        }
                        else
                        {
                            amt = Convert.ToDecimal(dr["F_TGST0"]) + Convert.ToDecimal(dr["F_TCSG5"]) + Convert.ToDecimal(dr["F_TCSG12"]) + Convert.ToDecimal(dr["F_TCSG18"]) + Convert.ToDecimal(dr["F_TCSG28"]);
                            if (amt != 0)
                            {
                                objFat.A_CODE = F_ACOF;
                                objFat.PARTICULAR = "To Credit Purchase Bill No. " + Invno + " of " + AMSNAME;
                                objFat.DBT_CDT = 'D';
                                objFat.AMOUNT = -(amt);
                                objFat.SaveFAT();
                            }
                        }
                        
            
                        // For each rate whose taxable column is nonzero, two negated debits are
                        // saved: the CGST amount to that rate's CGST account and the SGST amount
                        // to its SGST account.
                        if (!is_eduty)
                        {
                            // The test reads the rate's taxable total F_TCSG5, while the amounts
                            // posted come from the separate F_CGST5 and F_SGST5 columns; the other
                            // rates follow the same pattern.
                            if (Convert.ToDecimal(dr["F_TCSG5"]) != 0)
                            {

                                objFat.A_CODE = clsAmsStaticMember.CGST_2Point5Percent_5Percent_Ac;
                                objFat.PARTICULAR = "To Credit Purchase Bill No. " + Invno + " of " + AMSNAME;
                                objFat.DBT_CDT = 'D';
                                objFat.AMOUNT = -Convert.ToDecimal(dr["F_CGST5"]);
                                objFat.SaveFAT();

                                objFat.A_CODE = clsAmsStaticMember.SGST_2Point5Percent_5Percent_Ac;
                                objFat.PARTICULAR = "To Credit Purchase Bill No. " + Invno + " of " + AMSNAME;
                                objFat.DBT_CDT = 'D';
                                objFat.AMOUNT = -Convert.ToDecimal(dr["F_SGST5"]);
                                objFat.SaveFAT();

                            }

                            if (Convert.ToDecimal(dr["F_TCSG12"]) != 0)
                            {

                                objFat.A_CODE = clsAmsStaticMember.CGST_6Percent_12Percent_Ac;
                                objFat.PARTICULAR = "To Credit Purchase Bill No. " + Invno + " of " + AMSNAME;
                                objFat.DBT_CDT = 'D';
                                objFat.AMOUNT = -Convert.ToDecimal(dr["F_CGST12"]);
                                objFat.SaveFAT();

                                objFat.A_CODE = clsAmsStaticMember.SGST_6Percent_12Percent_Ac;
                                objFat.PARTICULAR = "To Credit Purchase Bill No. " + Invno + " of " + AMSNAME;
                                objFat.DBT_CDT = 'D';
                                objFat.AMOUNT = -Convert.ToDecimal(dr["F_SGST12"]);
                                objFat.SaveFAT();

                            }

                            if (Convert.ToDecimal(dr["F_TCSG18"]) != 0)
                            {

                                objFat.A_CODE = clsAmsStaticMember.CGST_9Percent_18Percent_Ac;
                                objFat.PARTICULAR = "To Credit Purchase Bill No. " + Invno + " of " + AMSNAME;
                                objFat.DBT_CDT = 'D';
                                objFat.AMOUNT = -Convert.ToDecimal(dr["F_CGST18"]);
                                objFat.SaveFAT();

                                objFat.A_CODE = clsAmsStaticMember.SGST_9Percent_18Percent_Ac;
                                objFat.PARTICULAR = "To Credit Purchase Bill No. " + Invno + " of " + AMSNAME;
                                objFat.DBT_CDT = 'D';
                                objFat.AMOUNT = -Convert.ToDecimal(dr["F_SGST18"]);
                                objFat.SaveFAT();
                            }

                            if (Convert.ToDecimal(dr["F_TCSG28"]) != 0)
                            {

                                objFat.A_CODE = clsAmsStaticMember.CGST_14Percent_28Percent_Ac;
                                objFat.PARTICULAR = "To Credit Purchase Bill No. " + Invno + " of " + AMSNAME;
                                objFat.DBT_CDT = 'D';
                                objFat.AMOUNT = -Convert.ToDecimal(dr["F_CGST28"]);
                                objFat.SaveFAT();

                                objFat.A_CODE = clsAmsStaticMember.SGST_14Percent_28Percent_Ac;
                                objFat.PARTICULAR = "To Credit Purchase Bill No. " + Invno + " of " + AMSNAME;
                                objFat.DBT_CDT = 'D';
                                objFat.AMOUNT = -Convert.ToDecimal(dr["F_SGST28"]);
                                objFat.SaveFAT();

                            }

                        }
                        else
                        {
                            // IGST rows post one negated debit per rate. Each is gated on the
                            // F_IGSTAM taxable column for that rate and carries the F_IGST tax
                            // amount.
                            if (Convert.ToDecimal(dr["F_IGSTAM5"]) != 0)
                            {
                                objFat.A_CODE = clsAmsStaticMember.IGST_5Percent__Ac;
                                objFat.PARTICULAR = "To Credit Purchase Bill No. " + Invno + " of " + AMSNAME;
                                objFat.DBT_CDT = 'D';
                                objFat.AMOUNT = -Convert.ToDecimal(dr["F_IGST5"]);
                                objFat.SaveFAT();
                            }

                            if (Convert.ToDecimal(dr["F_IGSTAM12"]) != 0)
                            {
                                objFat.A_CODE = clsAmsStaticMember.IGST_12Percent_Ac;
                                objFat.PARTICULAR = "To Credit Purchase Bill No. " + Invno + " of " + AMSNAME;
                                objFat.DBT_CDT = 'D';
                                objFat.AMOUNT = -Convert.ToDecimal(dr["F_IGST12"]);
                                objFat.SaveFAT();
                            }

                            if (Convert.ToDecimal(dr["F_IGSTAM18"]) != 0)
                            {
                                objFat.A_CODE = clsAmsStaticMember.IGST_18Percent_Ac;
                                objFat.PARTICULAR = "To Credit Purchase Bill No. " + Invno + " of " + AMSNAME;
                                objFat.DBT_CDT = 'D';
                                objFat.AMOUNT = -Convert.ToDecimal(dr["F_IGST18"]);
                                objFat.SaveFAT();
                            }

                            if (Convert.ToDecimal(dr["F_IGSTAM28"]) != 0)
                            {
                                objFat.A_CODE = clsAmsStaticMember.IGST_28Percent_Ac;
                                objFat.PARTICULAR = "To Credit Purchase Bill No. " + Invno + " of " + AMSNAME;
                                objFat.DBT_CDT = 'D';
                                objFat.AMOUNT = -Convert.ToDecimal(dr["F_IGST28"]);
                                objFat.SaveFAT();
                            }
                        }


                        // INV_ADJ_AM is posted with its sign flipped, and the side follows its
                        // sign. For example, 0.40 is saved as 'D' with -0.40, and -0.30 as 'C'
                        // with 0.30, which matches the credit-positive, debit-negative convention
                        // used above.
                        decimal rofff = Convert.ToDecimal(dr["INV_ADJ_AM"]);

                        if (rofff != 0)
                        {
                            // The PARTICULAR prefix is chosen by bill type, not by the side of the
                            // rounding entry.
                            if (f_cacr == "R")
                            {
                                objFat.PARTICULAR = "By Rounding Off Bill No. " + Invno;
                            }
                            else
                            {
                                objFat.PARTICULAR = "To Rounding Off Bill No. " + Invno;
                            }
                            objFat.A_CODE = clsAmsStaticMember.Rounding_Off_Ac; 
                            
                            if (rofff > 0)
                            {
                                objFat.DBT_CDT = 'D';
                            }
                            else
                            {
                                objFat.DBT_CDT = 'C';
                            }

                            objFat.AMOUNT = -rofff;
                            objFat.SaveFAT();
                        }
          
                    
                    }
                }

            }

        }



    }
}
