/*
 * Copies cash realisation entries from the dBase FAT table of the year in
 * clsDbaseImportStaticMember.dBaseYear into the new ledger. Paid-amount rows and credit-side
 * discount rows with REF_NO 'CR_DS' are read separately and combined, so one loop handles both.
 * For each row, the old party code is mapped through the AMS_OLD table and the sale bill is found.
 * The row's amount is then added to that bill's paid amount, and ledger rows are written against
 * the bill: one credit for a payment, or a party credit plus a sales-discount debit for a
 * discount.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.EntryStaticMember;

namespace GstBilling.OldDbaseImport
{
    class clsCashRealisationImport
    {
        internal void Import()
        {
            clsDbaseImportQueryClassDbase objClass = new clsDbaseImportQueryClassDbase();
            //
            DataTable dtCashRealiz = objClass.GetDataTableDbf("SELECT DATE, V_NO, A_CODE, ENTRY, PARTICULAR, DBT_CDT, " +
                                        "AMOUNT, F_COMP, F_BDATE, F_BILLNO, F_CONTROL, REF_NO, F_RECONC FROM " +
                                        " FAT" + clsDbaseImportStaticMember.dBaseYear + " WHERE ENTRY='" + clsFatStaticMember.CASH_REALISATION_PAID_AMT + "' ");
            //dtCashRealiz used only for fetching paed amount
            DataTable dt7 = objClass.GetDataTableDbf("SELECT DATE, V_NO, A_CODE, ENTRY, PARTICULAR, DBT_CDT, " +
                        "AMOUNT, F_COMP, F_BDATE, F_BILLNO, F_CONTROL, REF_NO, F_RECONC FROM " +
                        " FAT" + clsDbaseImportStaticMember.dBaseYear + " WHERE ENTRY='" + clsFatStaticMember.CASH_REALISATION_DISCOUNT_AMT + "' " +
                        "AND REF_NO='CR_DS' AND DBT_CDT='C'");
            // Both queries select the same thirteen columns, so the discount rows merge into the
            // paid-amount table without a schema clash.
            dtCashRealiz.Merge(dt7);
            //
            AMS_OLD objAms = new AMS_OLD();
            // Loaded once and passed to every getPartyId call below, which maps an old A_CODE to
            // the new party id.
            DataTable dtAmsOld = objAms.SelectAllAMS_OLD();
            //
            if (dtCashRealiz.Rows.Count > 0)
            {
                // objFat and objSbt are reused for every row, so a field not assigned in a pass
                // keeps its value from the previous row.
                FAT objFat = new FAT();
                SBT objSbt = new SBT();
                DataRow drCashRealization;
                int sbtId = 0;
                for (int i = 0; i < dtCashRealiz.Rows.Count; i++)
                {
                    drCashRealization = dtCashRealiz.Rows[i];
                    //
                    objSbt.F_DATE = Convert.ToDateTime(drCashRealization["F_BDATE"]);
                    // The bill is identified by bill date, mapped party, converted company type,
                    // cash/credit flag 'R', M_ID and V_NO as the bill number. All of these must be
                    // set before getSbtIdByFatDetails is called.
                    objSbt.AMS_ID = clsDbaseImportGetPartyId.getPartyId(dtAmsOld, drCashRealization["A_CODE"].ToString());
                    // The 'as string' cast passes null to getSttypeOfSql when F_COMP is not a
                    // string.
                    objSbt.F_COMP = clsDbaseImportStaticMember.getSttypeOfSql(drCashRealization["F_COMP"] as string);
                    objSbt.CASH_CRDT = 'R';
                    objSbt.M_ID = clsStaticMember.M_ID;
                    objSbt.BILL_NO = drCashRealization["V_NO"].ToString();

                    // The bill id found here becomes F_CONTROL on the ledger rows and the ID used
                    // for the paid-amount update.
                    sbtId = objSbt.getSbtIdByFatDetails();
                    objFat.F_DATE = Convert.ToDateTime(drCashRealization["DATE"]);
                    objFat.F_BDATE = Convert.ToDateTime(drCashRealization["F_BDATE"]);
                    objFat.F_BILLNO = drCashRealization["V_NO"].ToString();
                    // The ledger row's V_NO gets the mapped party id, the same value that A_CODE
                    // gets below.
                    objFat.V_NO = clsDbaseImportGetPartyId.getPartyId(dtAmsOld, drCashRealization["A_CODE"].ToString());
                    objFat.F_CONTROL = sbtId;
                    objFat.F_COMP = objSbt.F_COMP;
                    objFat.M_ID = clsStaticMember.M_ID;
                    //
                    objSbt.ID = sbtId;
                    objSbt.F_PDAMT = Convert.ToDecimal(drCashRealization["AMOUNT"]);
                    // This row's amount is added to the bill's paid amount, for both paid and
                    // discount entries.
                    objSbt.ModifySbtPaidAmt();
                    //

                    if (drCashRealization["ENTRY"].ToString() == clsFatStaticMember.CASH_REALISATION_PAID_AMT)
                    {
                        // A payment posts a single credit ledger row for the full amount against
                        // the party.
                        objFat.ENTRY = clsFatStaticMember.CASH_REALISATION_PAID_AMT;
                        objFat.A_CODE = clsDbaseImportGetPartyId.getPartyId(dtAmsOld, drCashRealization["A_CODE"].ToString());
                        objFat.DBT_CDT = 'C';
                        objFat.PARTICULAR = "By Cash Against Bill No. " + drCashRealization["V_NO"].ToString();
                        objFat.AMOUNT = Convert.ToDecimal(drCashRealization["AMOUNT"]);
                        objFat.SaveFAT();
                    }
                    else
                    {
                        // A discount posts two rows that offset each other. For a discount of 50,
                        // the party is credited +50 and clsAmsStaticMember.Sales_Discount_Ac gets
                        // a debit row of -50.
                        objFat.A_CODE = clsDbaseImportGetPartyId.getPartyId(dtAmsOld, drCashRealization["A_CODE"].ToString());

                        objFat.ENTRY = clsFatStaticMember.CASH_REALISATION_DISCOUNT_AMT;
                        objFat.DBT_CDT = 'C';
                        objFat.PARTICULAR = "Discount Allowed on Invoice No. " + drCashRealization["V_NO"].ToString();
                        objFat.AMOUNT = Convert.ToDecimal(drCashRealization["AMOUNT"]);
                        objFat.REF_NO = "CR_DS";
                        objFat.SaveFAT();

                        // Only A_CODE, DBT_CDT and AMOUNT differ from the first discount row. The
                        // other fields are reused as set, so both rows carry REF_NO 'CR_DS'.
                        objFat.A_CODE = clsAmsStaticMember.Sales_Discount_Ac;
                        objFat.ENTRY = clsFatStaticMember.CASH_REALISATION_DISCOUNT_AMT;
                        objFat.DBT_CDT = 'D';
                        objFat.PARTICULAR = "Discount Allowed on Invoice No. " + drCashRealization["V_NO"].ToString();
                        objFat.AMOUNT = -1 * Convert.ToDecimal(drCashRealization["AMOUNT"]);
                        objFat.REF_NO = "CR_DS";
                        objFat.SaveFAT();
                    }
                }
            }
        }
    }
}
