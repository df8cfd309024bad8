/*
 * Copies cash-book entries from the year's dBase FAT table into FAT records, and uses each entry's
 * debit/credit flag to update the paid amount on a matching purchase (PIT) or sales (SBT) record.
 * Party codes are translated through the AMS_OLD table, which is loaded once. One FAT, one SBT and
 * one PIT instance are reused for every row, so each field they rely on has to be set again on
 * every pass. Debit entries are stored with a negated amount, while the matched record receives
 * the positive amount.
 */
using System;
using GstBilling.DbClass;
using System.Data;
namespace GstBilling.OldDbaseImport
{
    class clsCashBookImport
    {
        internal void Import()
        {
            clsDbaseImportQueryClassDbase aClsDbaseImportQuery = new clsDbaseImportQueryClassDbase();
            // The table name is "FAT" plus dBaseYear, so a dBaseYear of 2324 reads FAT2324. Only
            // rows whose ENTRY equals the cash-book constant are taken.
            DataTable dtFatOld = aClsDbaseImportQuery.GetDataTableDbf("SELECT DATE, V_NO, A_CODE, ENTRY, PARTICULAR, DBT_CDT, AMOUNT, F_COMP, F_BDATE, F_BILLNO, F_CONTROL, REF_NO, F_RECONC FROM "
                + " FAT" + clsDbaseImportStaticMember.dBaseYear + " WHERE ENTRY='" + AppClass.clsFatStaticMember.CASH_BOOK + "'");
            AMS_OLD aAmsOld = new AMS_OLD();
            DataTable dtAmsOld = aAmsOld.SelectAllAMS_OLD();
            SBT aSbt = new SBT();
            PIT aPit = new PIT();
            if (dtFatOld.Rows.Count > 0)
            {
                FAT aFat = new FAT();

                foreach (DataRow dr in dtFatOld.Rows)
                {
                    aFat.F_DATE = Convert.ToDateTime(dr["DATE"]);
                    aFat.A_CODE = clsDbaseImportGetPartyId.getPartyId(dtAmsOld, dr["A_CODE"].ToString());
                    aFat.ENTRY = AppClass.clsFatStaticMember.CASH_BOOK;
                    aFat.PARTICULAR = dr["PARTICULAR"].ToString();
                    aFat.F_COMP = clsDbaseImportStaticMember.getSttypeOfSql(dr["F_COMP"] as string);
                    decimal dcAmount = Convert.ToDecimal(dr["AMOUNT"]);
                    aFat.DBT_CDT = Convert.ToChar(dr["DBT_CDT"]);
                    aFat.AMOUNT = dcAmount;
                    // The `as string` cast returns null for DBNull, so a missing F_BILLNO falls
                    // through to V_NO. If both are missing, the bill fields are cleared.
                    if (!string.IsNullOrEmpty(dr["F_BILLNO"] as string))
                    {
                        aFat.F_BDATE = dr["F_BDATE"] == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(dr["F_BDATE"]);
                        aFat.F_BILLNO = dr["F_BILLNO"].ToString();
                    }
                    else if (!string.IsNullOrEmpty(dr["V_NO"] as string))
                    {
                        aFat.F_BDATE = dr["F_BDATE"] == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(dr["F_BDATE"]);
                        aFat.F_BILLNO = dr["V_NO"].ToString();
                    }
                    else
                    {
                        // Both bill fields are cleared because aFat still holds the previous row's
                        // values.
                        aFat.F_BDATE = null;
                        aFat.F_BILLNO = null;
                    }

                    // For a debit row with AMOUNT 500, FAT stores -500 and the purchase record's
                    // paid amount is set to 500.
                    if (aFat.DBT_CDT == 'D' && aFat.DBT_CDT != null)
                    {
                        aFat.AMOUNT = (-1) * dcAmount;
                        aPit.M_ID = AppClass.clsStaticMember.M_ID;
                        aPit.F_STTYPE = Convert.ToChar(aFat.F_COMP);
                        aPit.INVOICE_NO = aFat.F_BILLNO;
                        aPit.AMS_ID = Convert.ToInt32(aFat.A_CODE);
                        aPit.F_CACR = 'R';
                        // The lookup matches on M_ID, type, invoice, party and F_CACR 'R'. A
                        // result of 0 means no match, and no update is made.
                        aPit.ID = aPit.getPitIdByPchDetails();
                        if (aPit.ID != 0)
                        {
                            aPit.F_PDAMT = dcAmount;
                            aPit.ModifyPitPaidAmt();
                        }
                    }
                    else
                    {
                        // Every row that is not 'D' updates the sales record instead.
                        aSbt.AMS_ID = aFat.A_CODE;
                        aSbt.F_COMP = Convert.ToChar(aFat.F_COMP);
                        aSbt.M_ID = AppClass.clsStaticMember.M_ID;
                        aSbt.BILL_NO = aFat.F_BILLNO;
                        aSbt.ID = aSbt.getSbtIdByRbt();
                        if (aSbt.ID != 0)
                        {
                            aSbt.F_PDAMT = dcAmount;
                            aSbt.ModifySbtPaidAmt();
                        }
                    }
                    // The FAT row is saved whether or not a PIT or SBT record matched.
                    aFat.SaveFAT();
                }
            }
        }
    }
}
