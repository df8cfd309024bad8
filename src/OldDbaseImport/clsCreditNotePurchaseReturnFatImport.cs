/*
 * Turns purchase-return credit notes, read through PIT, into double-entry ledger rows written
 * through FAT. Import sets the record date to clsStaticMember.STDT and the bill type to purchase
 * return before the query, then walks the returned rows in order. For each note it posts one debit
 * to the party account, then credit rows per GST slab, and last a rounding row. It uses the IGST
 * slab columns when F_EXUP starts with 'E' and the CGST/SGST columns otherwise. One FAT instance
 * serves every save, so a field not reassigned before a SaveFAT keeps its value from the previous
 * save.
 */
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.EntryStaticMember;
using System;
using System.Data;

namespace GstBilling.OldDbaseImport
{
    class clsCreditNotePurchaseReturnFatImport
    {
        internal void Import()
        {
            PIT objPit = new PIT();
            DataTable dt = new DataTable();
            // Both properties are set before the select call, which takes no arguments, so they
            // are the only inputs this method hands it.
            objPit.F_RECDT = clsStaticMember.STDT;
            objPit.F_BILLTYPE = clsPitEntryMember.F_BILLTYPE_PURCHASE_RETRUN;
            dt = objPit.SelectAllPIT_CreditNotePurchaseReturn();
            // Created once outside the loop; F_DATE, V_NO, ENTRY, F_COMP, F_BDATE and F_BILLNO are
            // overwritten at the top of each row and then shared by every save for that note.
            FAT objFat = new FAT();
            DataRow dtrow;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dtrow = dt.Rows[i];
                String INVOICE_NO = dtrow["INVOICE_NO"].ToString();
                // AMS_ID serves as both the voucher number (V_NO) and the party account code
                // (A_CODE) of the debit row.
                int AMS_ID = Convert.ToInt32(dtrow["AMS_ID"]);
                DateTime F_RECDT = Convert.ToDateTime(dtrow["F_RECDT"]);
                DateTime INV_DATE = Convert.ToDateTime(dtrow["INV_DATE"]);
                // Only the first character is kept; an empty F_STTYPE makes the [0] index throw
                // IndexOutOfRangeException, which nothing here catches, so the import stops at
                // that row.
                char F_STTYPE = dtrow["F_STTYPE"].ToString()[0];
                // True when F_EXUP begins with 'E', which routes the note through the IGST branch;
                // any other first letter takes the CGST/SGST branch. An empty value throws as on
                // the line above.
                Boolean IS_US = dtrow["F_EXUP"].ToString()[0] == 'E';
                objFat.F_DATE = F_RECDT.Date;
                objFat.V_NO = AMS_ID;
                objFat.ENTRY = clsFatStaticMember.CREDIT_PURCHASE;
                objFat.F_COMP = F_STTYPE;
                objFat.F_BDATE = INV_DATE.Date;
                objFat.F_BILLNO = INVOICE_NO;
                // TOTAL VALUE TO PARITY ACCOUNT
                objFat.A_CODE = AMS_ID;
                objFat.PARTICULAR = "To Credit Note No. " + INVOICE_NO;
                objFat.DBT_CDT = 'D';
                // The total is saved negated under 'D': an INV_TOT_AM of 1050 becomes AMOUNT -1050
                // with DBT_CDT 'D', while the slab rows below keep positive amounts under 'C'.
                objFat.AMOUNT = -Convert.ToDecimal(dtrow["INV_TOT_AM"]);
                objFat.SaveFAT();
                //Other Account
                if (IS_US == false)
                {
                    // A slab is posted only when its total is non-zero, so a note with no
                    // zero-rated value gets no GST 0 row.
                    if (Convert.ToDecimal(dtrow["F_TGST0"]) != 0)
                    {
                        objFat.A_CODE = clsAmsStaticMember.GST_0_Percent_PURCHASE_Ac;
                        objFat.PARTICULAR = "By Credit Note No. " + INVOICE_NO;
                        objFat.DBT_CDT = 'C';
                        objFat.AMOUNT = Convert.ToDecimal(dtrow["F_TGST0"]);
                        objFat.SaveFAT();
                    }
                    if (Convert.ToDecimal(dtrow["F_TCSG5"]) != 0)
                    {
                        objFat.A_CODE = clsAmsStaticMember.CGST_SGST_5Percent_PURCHASE__Ac;
                        objFat.PARTICULAR = "By Credit Note No. " + INVOICE_NO;
                        objFat.DBT_CDT = 'C';
                        objFat.AMOUNT = Convert.ToDecimal(dtrow["F_TCSG5"]);
                        objFat.SaveFAT();

                        // The component rows reuse PARTICULAR and DBT_CDT from the slab row just
                        // saved; only A_CODE and AMOUNT change. They are saved even when F_CGST5
                        // or F_SGST5 is zero, as long as F_TCSG5 is non-zero.
                        objFat.A_CODE = clsAmsStaticMember.CGST_2Point5Percent_5Percent_Ac;
                        objFat.AMOUNT = Convert.ToDecimal(dtrow["F_CGST5"]);
                        objFat.SaveFAT();

                        objFat.A_CODE = clsAmsStaticMember.SGST_2Point5Percent_5Percent_Ac;
                        objFat.AMOUNT = Convert.ToDecimal(dtrow["F_SGST5"]);
                        objFat.SaveFAT();
                    }
                    // Same three-row pattern as the 5% slab: slab total to the purchase account,
                    // then the CGST and SGST parts, all as credits.
                    if (Convert.ToDecimal(dtrow["F_TCSG12"]) != 0)
                    {
                        objFat.A_CODE = clsAmsStaticMember.CGST_SGST_12Percent_PURCHASE_Ac;
                        objFat.PARTICULAR = "By Credit Note No. " + INVOICE_NO;
                        objFat.DBT_CDT = 'C';
                        objFat.AMOUNT = Convert.ToDecimal(dtrow["F_TCSG12"]);
                        objFat.SaveFAT();

                        objFat.A_CODE = clsAmsStaticMember.CGST_6Percent_12Percent_Ac;
                        objFat.AMOUNT = Convert.ToDecimal(dtrow["F_CGST12"]);
                        objFat.SaveFAT();

                        objFat.A_CODE = clsAmsStaticMember.SGST_6Percent_12Percent_Ac;
                        objFat.AMOUNT = Convert.ToDecimal(dtrow["F_SGST12"]);
                        objFat.SaveFAT();
                    }
                    if (Convert.ToDecimal(dtrow["F_TCSG18"]) != 0)
                    {
                        objFat.A_CODE = clsAmsStaticMember.CGST_SGST_18Percent_PURCHASE_Ac;
                        objFat.PARTICULAR = "By Credit Note No. " + INVOICE_NO;
                        objFat.DBT_CDT = 'C';
                        objFat.AMOUNT = Convert.ToDecimal(dtrow["F_TCSG18"]);
                        objFat.SaveFAT();

                        objFat.A_CODE = clsAmsStaticMember.CGST_9Percent_18Percent_Ac;
                        objFat.AMOUNT = Convert.ToDecimal(dtrow["F_CGST18"]);
                        objFat.SaveFAT();

                        objFat.A_CODE = clsAmsStaticMember.SGST_9Percent_18Percent_Ac;
                        objFat.AMOUNT = Convert.ToDecimal(dtrow["F_SGST18"]);
                        objFat.SaveFAT();
                    }
                    if (Convert.ToDecimal(dtrow["F_TCSG28"]) != 0)
                    {
                        objFat.A_CODE = clsAmsStaticMember.CGST_SGST_28Percent_PURCHASE_Ac;
                        objFat.PARTICULAR = "By Credit Note No. " + INVOICE_NO;
                        objFat.DBT_CDT = 'C';
                        objFat.AMOUNT = Convert.ToDecimal(dtrow["F_TCSG28"]);
                        objFat.SaveFAT();

                        objFat.A_CODE = clsAmsStaticMember.CGST_14Percent_28Percent_Ac;
                        objFat.AMOUNT = Convert.ToDecimal(dtrow["F_CGST28"]);
                        objFat.SaveFAT();

                        objFat.A_CODE = clsAmsStaticMember.SGST_14Percent_28Percent_Ac;
                        objFat.AMOUNT = Convert.ToDecimal(dtrow["F_SGST28"]);
                        objFat.SaveFAT();
                    }
                }
                else
                {
                    // This zero-rated block matches the one in the CGST/SGST branch, so it posts
                    // the same way whichever branch runs.
                    if (Convert.ToDecimal(dtrow["F_TGST0"]) != 0)
                    {
                        objFat.A_CODE = clsAmsStaticMember.GST_0_Percent_PURCHASE_Ac;
                        objFat.PARTICULAR = "By Credit Note No. " + INVOICE_NO;
                        objFat.DBT_CDT = 'C';
                        objFat.AMOUNT = Convert.ToDecimal(dtrow["F_TGST0"]);
                        objFat.SaveFAT();
                    }
                    // Two rows per IGST slab: F_IGSTAM5 to the purchase account, then F_IGST5 to
                    // the IGST account, the second reusing PARTICULAR and DBT_CDT from the first.
                    // The gate checks F_IGSTAM5 only.
                    if (Convert.ToDecimal(dtrow["F_IGSTAM5"]) != 0)
                    {
                        objFat.A_CODE = clsAmsStaticMember.IGST_5Percent_PURCHASE__Ac;
                        objFat.PARTICULAR = "By Credit Note No. " + INVOICE_NO;
                        objFat.DBT_CDT = 'C';
                        objFat.AMOUNT = Convert.ToDecimal(dtrow["F_IGSTAM5"]);
                        objFat.SaveFAT();

                        objFat.A_CODE = clsAmsStaticMember.IGST_5Percent__Ac;
                        objFat.AMOUNT = Convert.ToDecimal(dtrow["F_IGST5"]);
                        objFat.SaveFAT();
                    }
                    if (Convert.ToDecimal(dtrow["F_IGSTAM12"]) != 0)
                    {
                        objFat.A_CODE = clsAmsStaticMember.IGST_12Percent_PURCHASE_Ac;
                        objFat.PARTICULAR = "By Credit Note No. " + INVOICE_NO;
                        objFat.DBT_CDT = 'C';
                        objFat.AMOUNT = Convert.ToDecimal(dtrow["F_IGSTAM12"]);
                        objFat.SaveFAT();

                        objFat.A_CODE = clsAmsStaticMember.IGST_12Percent_Ac;
                        objFat.AMOUNT = Convert.ToDecimal(dtrow["F_IGST12"]);
                        objFat.SaveFAT();
                    }
                    if (Convert.ToDecimal(dtrow["F_IGSTAM18"]) != 0)
                    {
                        objFat.A_CODE = clsAmsStaticMember.IGST_18Percent_PURCHASE_Ac;
                        objFat.PARTICULAR = "By Credit Note No. " + INVOICE_NO;
                        objFat.DBT_CDT = 'C';
                        objFat.AMOUNT = Convert.ToDecimal(dtrow["F_IGSTAM18"]);
                        objFat.SaveFAT();

                        objFat.A_CODE = clsAmsStaticMember.IGST_18Percent_Ac;
                        objFat.AMOUNT = Convert.ToDecimal(dtrow["F_IGST18"]);
                        objFat.SaveFAT();
                    }
                    if (Convert.ToDecimal(dtrow["F_IGSTAM28"]) != 0)
                    {
                        objFat.A_CODE = clsAmsStaticMember.IGST_28Percent_PURCHASE_Ac;
                        objFat.PARTICULAR = "By Credit Note No. " + INVOICE_NO;
                        objFat.DBT_CDT = 'C';
                        objFat.AMOUNT = Convert.ToDecimal(dtrow["F_IGSTAM28"]);
                        objFat.SaveFAT();

                        objFat.A_CODE = clsAmsStaticMember.IGST_28Percent_Ac;
                        objFat.AMOUNT = Convert.ToDecimal(dtrow["F_IGST28"]);
                        objFat.SaveFAT();
                    }
                }
                // Round Off Value
                decimal ADJUST = Convert.ToDecimal(dtrow["INV_ADJ_AM"]);
                if (ADJUST != 0)
                {
                    objFat.PARTICULAR = "By Credit Note No. " + INVOICE_NO;
                    objFat.A_CODE = clsAmsStaticMember.Rounding_Off_Ac;
                    // Side and sign follow the adjustment: ADJUST 0.40 gives DBT_CDT 'D' with
                    // AMOUNT -0.40, and ADJUST -0.30 gives 'C' with AMOUNT 0.30, so the saved
                    // amount always has the opposite sign of ADJUST.
                    if (ADJUST > 0) { objFat.DBT_CDT = 'D'; } else { objFat.DBT_CDT = 'C'; }
                    objFat.AMOUNT = -ADJUST;
                    objFat.SaveFAT();
                }
            }
        }
    }
}
