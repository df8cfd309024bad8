/*
 * Writes and removes the ledger (FAT) entries for a credit note described by an RBT record.
 * deleteFat fills a FAT object with the keys that identify the note (date, voucher number, entry
 * type, firm type, bill number and control id) and passes it to DeleteFat_CnPurchaseReturn.
 * fatSave fills one FAT object with those shared keys and reuses it for every posting, changing
 * only the account and amount between SaveFAT calls. Local notes are posted as CGST/SGST pairs for
 * each rate slab, and other notes as a single IGST row for each slab, all on the debit side with
 * negated amounts.
 */
using System;
using GstBilling.AppClass;
using GstBilling.EntryExupStaticMember;
using GstBilling.EntryStaticMember;

namespace GstBilling.DbClass.FatEntry
{
    internal class clsCreditNoteFat
    {
        /// <summary>
        /// This is used for delete query of FAT table for Credit Note.
        /// </summary>
        internal static void deleteFat(RBT objRbt)
        {
            // F_CRNOTE.Value and BNAME_ID.Value throw InvalidOperationException when they are
            // null, so both must be set before deletion.
            FAT objFat = new FAT()
            {
                F_DATE = new DateTime?(objRbt.F_DATE),
                V_NO = objRbt.AMS_ID,
                ENTRY = clsFatStaticMember.CREDIT_SALE,
                F_COMP = new char?(clsStaticMember.getFirmSttype(objRbt.BNAME_ID.Value)),
                F_BDATE = new DateTime?(objRbt.F_DATE),
                F_BILLNO = objRbt.F_CRNOTE.Value.ToString(),
                F_CONTROL = new int?(objRbt.ID)
            };
            objFat.DeleteFat_CnPurchaseReturn();
        }

        /// <summary>
        /// This is used for insert query of FAT table for Credit Note.
        /// </summary>
        internal static void fatSave(RBT objRbt)
        {
            FAT objFat = new FAT();
            objFat.F_DATE = new DateTime?(objRbt.F_DATE);
            objFat.V_NO = objRbt.AMS_ID;
            objFat.ENTRY = clsFatStaticMember.CREDIT_NOTE_ADJSTMNT_ON_BILL;
            // getFirmSttype receives BNAME_ID.Value, so a null BNAME_ID throws here before
            // anything is saved.
            objFat.F_COMP = new char?(clsStaticMember.getFirmSttype(objRbt.BNAME_ID.Value));
            objFat.F_BDATE = new DateTime?(objRbt.F_DATE);
            objFat.F_BILLNO = objRbt.F_CRNOTE.Value.ToString();
            objFat.F_CONTROL = new int?(objRbt.ID);
            objFat.REF_NO = clsFatStaticMember.REF_NO_CREDIT_NOTE_SALE;
            char? fExup1 = objRbt.F_EXUP;
            int returnLocal = clsRbtEntryMember.F_EXUP_CREDIT_NOTE_LOCAL;
            // GetValueOrDefault turns a null F_EXUP into '\0', and the HasValue check keeps a null
            // from counting as local. A null F_EXUP therefore goes to the IGST branch.
            if ((int)fExup1.GetValueOrDefault() == returnLocal && fExup1.HasValue)
            {
                // A slab is posted only when its total F_TCSG5 is nonzero, and it then writes two
                // rows: CGST, then SGST. Amounts are negated, so an F_CGST5 of 50 is saved as -50
                // with DBT_CDT 'D'.
                if (objRbt.F_TCSG5 != Decimal.Zero)
                {
                    objFat.PARTICULAR = "To Credit Note No. " + objRbt.F_CRNOTE.Value.ToString();
                    objFat.DBT_CDT = new char?('D');
                    objFat.A_CODE = new int?(clsAmsStaticMember.CGST_2Point5Percent_5Percent_Ac);
                    objFat.AMOUNT = -objRbt.F_CGST5;
                    objFat.SaveFAT();
                    // PARTICULAR, DBT_CDT and the key fields carry over from the previous SaveFAT,
                    // so only the account and amount change for the SGST row.
                    objFat.A_CODE = new int?(clsAmsStaticMember.SGST_2Point5Percent_5Percent_Ac);
                    objFat.AMOUNT = -objRbt.F_SGST5;
                    objFat.SaveFAT();
                }
                // The 12% slab follows the same pattern, keyed on F_TCSG12 and posting F_CGST12
                // and F_SGST12.
                if (objRbt.F_TCSG12 != Decimal.Zero)
                {
                    objFat.PARTICULAR = "To Credit Note No. " + objRbt.F_CRNOTE.Value.ToString();
                    objFat.DBT_CDT = new char?('D');
                    objFat.A_CODE = new int?(clsAmsStaticMember.CGST_6Percent_12Percent_Ac);
                    objFat.AMOUNT = -objRbt.F_CGST12;
                    objFat.SaveFAT();
                    objFat.A_CODE = new int?(clsAmsStaticMember.SGST_6Percent_12Percent_Ac);
                    objFat.AMOUNT = -objRbt.F_SGST12;
                    objFat.SaveFAT();
                }
                // The 18% slab works the same way, using F_TCSG18, F_CGST18 and F_SGST18.
                if (objRbt.F_TCSG18 != Decimal.Zero)
                {
                    objFat.PARTICULAR = "To Credit Note No. " + objRbt.F_CRNOTE.Value.ToString();
                    objFat.DBT_CDT = new char?('D');
                    objFat.A_CODE = new int?(clsAmsStaticMember.CGST_9Percent_18Percent_Ac);
                    objFat.AMOUNT = -objRbt.F_CGST18;
                    objFat.SaveFAT();
                    objFat.A_CODE = new int?(clsAmsStaticMember.SGST_9Percent_18Percent_Ac);
                    objFat.AMOUNT = -objRbt.F_SGST18;
                    objFat.SaveFAT();
                }
                // The 28% slab works the same way, using F_TCSG28, F_CGST28 and F_SGST28.
                if (objRbt.F_TCSG28 != Decimal.Zero)
                {
                    objFat.PARTICULAR = "To Credit Note No. " + objRbt.F_CRNOTE.Value.ToString();
                    objFat.DBT_CDT = new char?('D');
                    objFat.A_CODE = new int?(clsAmsStaticMember.CGST_14Percent_28Percent_Ac);
                    objFat.AMOUNT = -objRbt.F_CGST28;
                    objFat.SaveFAT();
                    objFat.A_CODE = new int?(clsAmsStaticMember.SGST_14Percent_28Percent_Ac);
                    objFat.AMOUNT = -objRbt.F_SGST28;
                    objFat.SaveFAT();
                }
            }
            else
            {
                // In this branch each slab writes at most one IGST row. The row is written when
                // the F_IGSTAM total is nonzero, and its amount is the matching F_IGST field,
                // negated.
                if (objRbt.F_IGSTAM5 != Decimal.Zero)
                {
                    objFat.PARTICULAR = "To Credit Note No. " + objRbt.F_CRNOTE.Value.ToString();
                    objFat.DBT_CDT = new char?('D');
                    objFat.A_CODE = new int?(clsAmsStaticMember.IGST_5Percent__Ac);
                    objFat.AMOUNT = -objRbt.F_IGST5;
                    objFat.SaveFAT();
                }
                if (objRbt.F_IGSTAM12 != Decimal.Zero)
                {
                    objFat.PARTICULAR = "To Credit Note No. " + objRbt.F_CRNOTE.Value.ToString();
                    objFat.DBT_CDT = new char?('D');
                    objFat.A_CODE = new int?(clsAmsStaticMember.IGST_12Percent_Ac);
                    objFat.AMOUNT = -objRbt.F_IGST12;
                    objFat.SaveFAT();
                }
                if (objRbt.F_IGSTAM18 != Decimal.Zero)
                {
                    objFat.PARTICULAR = "To Credit Note No. " + objRbt.F_CRNOTE.Value.ToString();
                    objFat.DBT_CDT = new char?('D');
                    objFat.A_CODE = new int?(clsAmsStaticMember.IGST_18Percent_Ac);
                    objFat.AMOUNT = -objRbt.F_IGST18;
                    objFat.SaveFAT();
                }
                // Returning early when the 28% total is zero has the same effect as the if-blocks
                // above, because nothing follows this last slab.
                if (!(objRbt.F_IGSTAM28 != Decimal.Zero))
                    return;
                objFat.PARTICULAR = "To Credit Note No. " + objRbt.F_CRNOTE.Value.ToString();
                objFat.DBT_CDT = new char?('D');
                objFat.A_CODE = new int?(clsAmsStaticMember.IGST_28Percent_Ac);
                objFat.AMOUNT = -objRbt.F_IGST28;
                objFat.SaveFAT();
            }
        }
    }
}
