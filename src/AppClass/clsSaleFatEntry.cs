/*
 * Posts the ledger rows for one sale bill. addBySbtId loads the bill header into an SBT, copies
 * its totals and per-rate amounts into a clsSaleBillGenrateMember, then reuses one FAT object for
 * every row. Before each SaveFAT call it changes the account code, side and amount. Fields set
 * once, such as date, voucher number, entry kind and bill number, carry into every later row.
 * Credit bills get a party debit row for the bill total, and every bill gets credit rows for
 * exempt sales, for each nonzero rate's taxable value and tax, and for any round-off.
 */
using System;
using GstBilling.EntryStaticMember;
using GstBilling.DbClass;
namespace GstBilling.AppClass
{
    class clsSaleFatEntry
    {
        /// <summary>
        /// Returns nothing and writes each row as soon as it is built, so a failure partway leaves
        /// the earlier rows saved by SaveFAT in place.
        /// </summary>
        internal static void addBySbtId(int SBT_ID)
        {
            FAT fat = new FAT();
            clsSaleBillGenrateMember csbg = new clsSaleBillGenrateMember();
            SBT sbt = new SBT();
            // ID has to be set before GetSBTDetailByID, which fills the fields read below.
            sbt.ID = SBT_ID;
            sbt.GetSBTDetailByID();
            csbg.BNAME_ID = sbt.BNAME_ID;
            csbg.F_STTYPE = Convert.ToString(sbt.F_COMP);
            csbg.F_BILLNO = sbt.BILL_NO;
            csbg.SBT_ID = SBT_ID;
            csbg.ExemputedSale = sbt.F_SGSTAM0;
            // Three bill types count as IGST. Any other type takes the CGST/SGST path, both here
            // and when posting.
            bool isIgstBill = sbt.F_BILLTYPE == clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_IGST || sbt.F_BILLTYPE == clsSbtEntryMember.F_BILLTYPE_DISTRIBUTION_IGST || sbt.F_BILLTYPE == clsSbtEntryMember.F_BILLTYPE_RETAIL_SALE_IGST;
            if (isIgstBill)
            {
                csbg.TaxVal5 = sbt.F_IGSTAM5;
                csbg.TaxVal12 = sbt.F_IGSTAM12;
                csbg.TaxVal18 = sbt.F_IGSTAM18;
                csbg.TaxVal28 = sbt.F_IGSTAM28;
                csbg.Igst5 = (sbt.F_IGST5);
                csbg.Igst12 = (sbt.F_IGST12);
                csbg.Igst18 = (sbt.F_IGST18);
                csbg.Igst28 = (sbt.F_IGST28);
            }
            else
            {
                // On this path F_TCSG* supplies the taxable values and the tax is split into CGST
                // and SGST halves. The Igst fields stay unset.
                csbg.TaxVal5 = sbt.F_TCSG5;
                csbg.TaxVal12 = sbt.F_TCSG12;
                csbg.TaxVal18 = sbt.F_TCSG18;
                csbg.TaxVal28 = sbt.F_TCSG28;
                csbg.Cgst2 = (sbt.F_CGST5);
                csbg.Cgst6 = (sbt.F_CGST12);
                csbg.Cgst9 = (sbt.F_CGST18);
                csbg.Cgst14 = (sbt.F_CGST28);
                csbg.Sgst2 = (sbt.F_SGST5);
                csbg.Sgst6 = (sbt.F_SGST12);
                csbg.Sgst9 = (sbt.F_SGST18);
                csbg.Sgst14 = (sbt.F_SGST28);
            }
            csbg.Total = sbt.BIL_TOT_AM;
            csbg.RoundOff = sbt.F_ROUND;
            // Date, voucher number, entry kind, company, bill date and bill number are assigned
            // only here. Every row saved below inherits them.
            fat.F_DATE = sbt.F_DATE;
            // The voucher number is the party account id, the same value used as A_CODE for the
            // party row.
            fat.V_NO = sbt.AMS_ID;
            // Only 'R' marks a credit bill. Any other value, not just one specific cash code, is
            // handled as cash.
            if (sbt.CASH_CRDT == 'R')
            {
                fat.PARTICULAR = "To Credit Sale Bill No. " + csbg.F_BILLNO;
                fat.ENTRY = clsFatStaticMember.CREDIT_SALE;
            }
            else
            {
                fat.PARTICULAR = "To Cash Sale Bill No. " + csbg.F_BILLNO;
                fat.ENTRY = clsFatStaticMember.CASH_SALE;
            }
            // Takes the first character of the string that was built from sbt.F_COMP.
            fat.F_COMP = csbg.F_STTYPE[0];
            fat.F_BDATE = sbt.F_DATE;
            fat.F_BILLNO = csbg.F_BILLNO;
            fat.A_CODE = sbt.AMS_ID;
            // Only credit bills post a party row. A cash bill writes only the credit-side rows
            // that follow.
            if (sbt.CASH_CRDT == 'R')
            {
                fat.DBT_CDT = 'D';
                // The debit side is stored as a negative amount. For example, a bill total of 1180
                // is saved as -1180 with 'D'.
                fat.AMOUNT = -(Convert.ToDecimal(csbg.Total));
                fat.SaveFAT();
            }

            // From here on every row uses the "By ..." text, because PARTICULAR is not set again
            // until the round-off row.
            if (sbt.CASH_CRDT == 'R')
            {
                fat.PARTICULAR = "By Credit Sale Bill No. " + csbg.F_BILLNO;
            }
            else
            {
                fat.PARTICULAR = "By Cash Sale Bill No. " + csbg.F_BILLNO;
            }
            // Exempt sales get their own credit row, but only when the amount is nonzero.
            if (csbg.ExemputedSale!=0)
            {
                fat.A_CODE = clsAmsStaticMember.GST_0_Percent_SALE_Ac;
                fat.DBT_CDT = 'C';
                fat.AMOUNT = csbg.ExemputedSale;
                fat.SaveFAT();
            }
            // IGST bill types post one tax row per rate. All other bill types post separate CGST
            // and SGST rows. isIgstBill also chose which fields were loaded above.
            if (isIgstBill)
            {
                // Each rate block runs only when its taxable value is nonzero. It then posts the
                // sale row and the tax row, even if the tax amount itself is zero.
                if (csbg.TaxVal5 != 0)
                {
                    fat.A_CODE = clsAmsStaticMember.IGST_5Percent_SALE_Ac;
                    fat.DBT_CDT = 'C';
                    fat.AMOUNT = csbg.TaxVal5;
                    fat.SaveFAT();
                    fat.A_CODE = clsAmsStaticMember.IGST_5Percent__Ac;
                    fat.DBT_CDT = 'C';
                    fat.AMOUNT = csbg.Igst5;
                    fat.SaveFAT();
                }
                if (csbg.TaxVal12 != 0)
                {
                    fat.A_CODE = clsAmsStaticMember.IGST_12Percent_SALE_Ac;
                    fat.DBT_CDT = 'C';
                    fat.AMOUNT = csbg.TaxVal12;
                    fat.SaveFAT();
                    fat.A_CODE = clsAmsStaticMember.IGST_12Percent_Ac;
                    fat.DBT_CDT = 'C';
                    fat.AMOUNT = csbg.Igst12;
                    fat.SaveFAT();
                }
                if (csbg.TaxVal18 != 0)
                {
                    fat.A_CODE = clsAmsStaticMember.IGST_18Percent_SALE_Ac;
                    fat.DBT_CDT = 'C';
                    fat.AMOUNT = csbg.TaxVal18;
                    fat.SaveFAT();
                    fat.A_CODE = clsAmsStaticMember.IGST_18Percent_Ac;
                    fat.DBT_CDT = 'C';
                    fat.AMOUNT = csbg.Igst18;
                    fat.SaveFAT();
                }

                if (csbg.TaxVal28 != 0)
                {
                    fat.A_CODE = clsAmsStaticMember.IGST_28Percent_SALE_Ac;
                    fat.DBT_CDT = 'C';
                    fat.AMOUNT = csbg.TaxVal28;
                    fat.SaveFAT();
                    fat.A_CODE = clsAmsStaticMember.IGST_28Percent_Ac;
                    fat.DBT_CDT = 'C';
                    fat.AMOUNT = csbg.Igst28;
                    fat.SaveFAT();
                }
            }
            else
            {
                // Each nonzero rate gives three credit rows. For example, TaxVal18 of 1000 with
                // Cgst9 90 and Sgst9 90 saves 1000, 90 and 90 to the three 18% accounts.
                if (csbg.TaxVal5 != 0)
                {
                    fat.A_CODE = clsAmsStaticMember.CGST_SGST_5Percent_SALE_Ac;
                    fat.DBT_CDT = 'C';
                    fat.AMOUNT = csbg.TaxVal5;
                    fat.SaveFAT();
                    fat.A_CODE = clsAmsStaticMember.CGST_2Point5Percent_5Percent_Ac;
                    fat.DBT_CDT = 'C';
                    fat.AMOUNT = csbg.Cgst2;
                    fat.SaveFAT();
                    fat.A_CODE = clsAmsStaticMember.SGST_2Point5Percent_5Percent_Ac;
                    fat.DBT_CDT = 'C';
                    fat.AMOUNT = csbg.Sgst2;
                    fat.SaveFAT();
                }
                if (csbg.TaxVal12 != 0)
                {
                    fat.A_CODE = clsAmsStaticMember.CGST_SGST_12Percent_SALE_Ac;
                    fat.DBT_CDT = 'C';
                    fat.AMOUNT = csbg.TaxVal12;
                    fat.SaveFAT();
                    fat.A_CODE = clsAmsStaticMember.CGST_6Percent_12Percent_Ac;
                    fat.DBT_CDT = 'C';
                    fat.AMOUNT = csbg.Cgst6;
                    fat.SaveFAT();
                    fat.A_CODE = clsAmsStaticMember.SGST_6Percent_12Percent_Ac;
                    fat.DBT_CDT = 'C';
                    fat.AMOUNT = csbg.Sgst6;
                    fat.SaveFAT();
                }

                if (csbg.TaxVal18 != 0)
                {
                    fat.A_CODE = clsAmsStaticMember.CGST_SGST_18Percent_SALE_Ac;
                    fat.DBT_CDT = 'C';
                    fat.AMOUNT = csbg.TaxVal18;
                    fat.SaveFAT();
                    fat.A_CODE = clsAmsStaticMember.CGST_9Percent_18Percent_Ac;
                    fat.DBT_CDT = 'C';
                    fat.AMOUNT = csbg.Cgst9;
                    fat.SaveFAT();
                    fat.A_CODE = clsAmsStaticMember.SGST_9Percent_18Percent_Ac;
                    fat.DBT_CDT = 'C';
                    fat.AMOUNT = csbg.Sgst9;
                    fat.SaveFAT();
                }
                if (csbg.TaxVal28 != 0)
                {

                    fat.A_CODE = clsAmsStaticMember.CGST_SGST_28Percent_SALE_Ac;
                    fat.DBT_CDT = 'C';
                    fat.AMOUNT = csbg.TaxVal28;
                    fat.SaveFAT();
                    fat.A_CODE = clsAmsStaticMember.CGST_14Percent_28Percent_Ac;
                    fat.DBT_CDT = 'C';
                    fat.AMOUNT = csbg.Cgst14;
                    fat.SaveFAT();
                    fat.A_CODE = clsAmsStaticMember.SGST_14Percent_28Percent_Ac;
                    fat.DBT_CDT = 'C';
                    fat.AMOUNT = csbg.Sgst14;
                    fat.SaveFAT();
                }
            }
          
            // RoundOff is converted here only for the zero and sign tests. The row itself is saved
            // with csbg.RoundOff as it stands.
            decimal round = System.Convert.ToDecimal(csbg.RoundOff);
            if (round != 0)
            {
                // The text is "By" on credit bills and "To" on cash bills, so it switches the
                // earlier "By ..." particular for this row alone.
                if (sbt.CASH_CRDT == 'R')
                {
                    fat.PARTICULAR = "By Rounding Off Bill No. " + csbg.F_BILLNO;
                }
                else
                {
                    fat.PARTICULAR = "To Rounding Off Bill No. " + csbg.F_BILLNO;
                }
                fat.A_CODE = clsAmsStaticMember.Rounding_Off_Ac;
                // The side follows the sign. A positive round-off is credited, and a zero one has
                // already been skipped above.
                if (round > 0)
                {
                    fat.DBT_CDT = 'C';
                }
                else
                {
                    fat.DBT_CDT = 'D';
                }
                // Unlike the party debit, this amount keeps its sign. A round-off of -0.40 is
                // saved as -0.40 with 'D', and 0.40 as 0.40 with 'C'.
                fat.AMOUNT = csbg.RoundOff;
                fat.SaveFAT();
            }
        }
    }
}
