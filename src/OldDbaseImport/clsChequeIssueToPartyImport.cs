/*
 * Imports cheque payments from the legacy dBase PCH table for the year in
 * clsDbaseImportStaticMember.dBaseYear. For each imported row it finds the matching invoice record
 * in PIT, saves a PCH payment row, and updates the invoice's paid, discount and interest amounts.
 * It then writes FAT ledger rows for the supplier and the bank, plus optional discount, interest
 * and bank-charge rows. One pch, one pit and one fat object are reused for every row, and their
 * fields are overwritten before each save. Rows with no matching invoice write nothing.
 */
using System;
using System.Data;
using GstBilling.DbClass;
using GstBilling.AppClass;
using GstBilling.EntryStaticMember;

namespace GstBilling.OldDbaseImport
{
    class clsChequeIssueToPartyImport
    {
        internal void Import()
        {
            clsDbaseImportQueryClassDbase objQueryClass = new clsDbaseImportQueryClassDbase();
            // This query only checks that the year's table has any rows at all; if it is empty,
            // nothing is imported.
            if (objQueryClass.GetDataTableDbf("SELECT * FROM PCH" + clsDbaseImportStaticMember.dBaseYear).Rows.Count > 0)
            {
                // Rows whose F_BANK equals 'ACCASH' are left out, so only the remaining rows are
                // imported.
                DataTable pchTable = objQueryClass.GetDataTableDbf("SELECT F_DATE,INV_NO,F_PCODE,ENTRY,DBT_CDT,F_AMOUNT,F_CHQNO,F_BANK,F_DISC,F_INTE,F_BPL,F_REC_PIT,F_COMP,F_RECONC,F_REMARK,INV_DATE FROM PCH" + clsDbaseImportStaticMember.dBaseYear + " WHERE F_BANK<>'ACCASH'");

                AMS_OLD amsOld = new AMS_OLD();
                // The old party table is loaded once and then used to map both the row's party
                // code and its bank code to new ids.
                DataTable amsOldTable = amsOld.SelectAllAMS_OLD();

                if (pchTable.Rows.Count > 0)
                {
                    FAT fat = new FAT();
                    PIT pit = new PIT();
                    PCH pch = new PCH();

                    DataRow dr;
                    int pitId = 0;
                    int pchId = 0;
                    for (int i = 0; i < pchTable.Rows.Count; i++)
                    {
                        dr = pchTable.Rows[i];
                        pit.M_ID = clsStaticMember.M_ID;
                        // If F_COMP is not a string (for example DBNull), the `as` cast passes
                        // null to getSttypeOfSql.
                        pit.F_STTYPE = clsDbaseImportStaticMember.getSttypeOfSql(dr["F_COMP"] as string);
                        pit.INVOICE_NO = dr["INV_NO"].ToString();
                        pit.AMS_ID = clsDbaseImportGetPartyId.getPartyId(amsOldTable, dr["F_PCODE"].ToString());
                        // M_ID, F_STTYPE, INVOICE_NO, AMS_ID and F_CACR are all set on pit before
                        // getPitIdByPchDetails is called. A result of zero or less skips the row.
                        pit.F_CACR = 'R';
                        pitId = pit.getPitIdByPchDetails();
                        if (pitId > 0)
                        {

                            pit.ID = pitId;

                            // pit.INV_DATE is not assigned in this loop, so the invoice date used
                            // in the FAT rows below comes from whatever state this call leaves on
                            // pit.
                            pit.GetPITDetailByID();

                            pch.M_ID = clsStaticMember.M_ID;
                            // The firm id is chosen from the invoice's F_STTYPE.
                            pch.BNAME_ID = clsStaticMember.getFirmId(pit.F_STTYPE.ToString());
                            pch.F_DATE = Convert.ToDateTime(dr["F_DATE"]);
                            pch.PIT_ID = pitId;
                            pch.ENTRY = clsPchEntryMember.ENTRY;
                            pch.DBT_CDT = 'D';
                            pch.F_AMOUNT = Convert.ToDecimal(dr["F_AMOUNT"]);
                            pch.F_CHQNO = dr["F_CHQNO"].ToString();
                            pch.BANK_ID = clsDbaseImportGetPartyId.getPartyId(amsOldTable, dr["F_BANK"].ToString());
                            pch.F_DISC = Convert.ToDecimal(dr["F_DISC"]);
                            pch.F_INTE = Convert.ToDecimal(dr["F_INTE"]);
                            pch.F_BPL = Convert.ToDecimal(dr["F_BPL"]);
                            // The returned PCH id is kept so that every FAT row written for this
                            // payment can point back to it through F_CONTROL.
                            pchId = pch.SavePCH();



                            // The paid amount, discount and interest are each copied from pch and
                            // then written to the invoice by its own Modify call.
                            pit.F_PDAMT = pch.F_AMOUNT;
                            pit.ModifyPitPaidAmt();

                            pit.F_DISC = pch.F_DISC;
                            pit.ModifyPitDiscountAmt();

                            pit.F_INT = pch.F_INTE;
                            pit.ModifyPitIntAmt();



                            //-------------------------FAT PART-----------------------

                            fat.F_DATE = pch.F_DATE;
                            fat.V_NO = pit.AMS_ID;
                            fat.ENTRY = clsFatStaticMember.CHEQUE_ISSUE_TO_SUPPLIER_PAID_AMT;
                            fat.F_COMP = pit.F_STTYPE;
                            fat.F_BDATE = pit.INV_DATE;
                            fat.F_BILLNO = pit.INVOICE_NO;
                            fat.F_CONTROL = pchId;

                            //------------------Amount Dr To The Supplier----------------------

                            fat.DBT_CDT = 'D';
                            fat.A_CODE = pit.AMS_ID;
                            fat.PARTICULAR = "To Cheq." + pch.F_CHQNO + " Ag.Inv." + pit.INVOICE_NO;
                            // The supplier entry is negative and also includes discount. For
                            // example, amount 1000, interest 50 and discount 20 give -(1000+50)-20
                            // = -1070.
                            fat.AMOUNT = -(pch.F_AMOUNT + pch.F_INTE) - pch.F_DISC;
                            fat.SaveFAT();

                            //-----------------------Amount credit to bank--------------------------
                            fat.DBT_CDT = 'C';
                            fat.A_CODE = pch.BANK_ID;
                            fat.PARTICULAR = "By Cheque No." + pch.F_CHQNO;
                            // The bank entry is reduced by both discount and bank charges. With
                            // the same figures and F_BPL 10: 1000+50-(20+10) = 1020.
                            fat.AMOUNT = pch.F_AMOUNT + pch.F_INTE - (pch.F_DISC + pch.F_BPL);
                            fat.SaveFAT();


                            //---------------------------Discount-----------------------------
                            if (pch.F_DISC > 0)
                            {

                                // A positive discount writes a pair of entries: +discount to the
                                // purchase-discount account and -discount to the supplier.
                                fat.DBT_CDT = 'C';
                                fat.A_CODE = GstBilling.EntryStaticMember.clsAmsStaticMember.Purchase_Discount_Ac;
                                fat.PARTICULAR = "By Discount Allowed on Invoice No. " + pit.INVOICE_NO + " Dated:" + pit.INV_DATE.ToString("dd/MM/yyyy");
                                fat.AMOUNT = pch.F_DISC;
                                fat.SaveFAT();

                                fat.DBT_CDT = 'D';
                                fat.A_CODE = pit.AMS_ID;
                                fat.PARTICULAR = "To Discount Allowed on Invoice No. " + pit.INVOICE_NO + " Dated:" + pit.INV_DATE.ToString("dd/MM/yyyy");
                                fat.AMOUNT = -(pch.F_DISC);
                                fat.SaveFAT();
                            }


                            //-------------------------Interest---------------------------------

                            if (pch.F_INTE > 0)
                            {
                                // A positive interest writes a pair of entries: +interest to the
                                // supplier and -interest to the bank-interest account.
                                fat.DBT_CDT = 'C';
                                fat.A_CODE = pit.AMS_ID;
                                fat.PARTICULAR = "By Interest Charged on Inv. No. " + pit.INVOICE_NO + " Dated:" + pit.INV_DATE.ToString("dd/MM/yyyy");
                                fat.AMOUNT = pch.F_INTE;
                                fat.SaveFAT();

                                fat.DBT_CDT = 'D';
                                fat.A_CODE = GstBilling.EntryStaticMember.clsAmsStaticMember.Bank_Interest_Ac;
                                fat.PARTICULAR = "To Interest Charged on Inv. No. " + pit.INVOICE_NO + " Dated:" + pit.INV_DATE.ToString("dd/MM/yyyy");
                                fat.AMOUNT = -(pch.F_INTE);
                                fat.SaveFAT();
                            }

                            //-------------------------Bank Postage---------------------------
                            if (pch.F_BPL > 0)
                            {
                                // A positive bank charge writes a single positive debit to the
                                // bank-charges account, reusing the cheque number in its text.
                                fat.DBT_CDT = 'D';
                                fat.A_CODE = GstBilling.EntryStaticMember.clsAmsStaticMember.Bank_Charges_Ac;
                                fat.PARTICULAR = "To Cheque No. " + pch.F_CHQNO;
                                fat.AMOUNT = pch.F_BPL;
                                fat.SaveFAT();
                            }
                        }
                    }
                }
            }
        }
    }
}
