/*
 * Posts ledger rows for each generated sale bill, saves courier and dispatch details onto the bill
 * records, and handles form events for choosing the bill format, showing grid rows and looking up
 * an existing invoice number. fatMemberValSet walks objFinalTotalList and reuses the one shared
 * objFat object for every row. For each account it sets A_CODE, looks up any existing row, and
 * then saves, modifies or deletes that row so the ledger matches the bill's current amounts.
 * saveUpdateCourierDetail copies the courier panel into every bill through the shared objSbt, and
 * fillCourierDetailOnModify does the reverse from whatever objSbt last loaded. txtInvNo_Validating
 * loads a bill by number and only offers the existing-bill chooser once the bill format and bill
 * type both match.
 */
using GstBilling.AppClass;
using GstBilling.CustomControl;
using GstBilling.DbClass;
using GstBilling.EntryStaticMember;
using GstBilling.UserCustomControl;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GstBilling.Entry
{
    public partial class fmSale : Form, IMessageFilter
    {
        /// <summary>
        /// Writes the ledger entries for each bill in objFinalTotalList: one party debit for credit
        /// sales, then one credit per account that has a non-zero amount. Every account follows the
        /// same order of steps. It sets A_CODE, then calls getIdFromFatSaleBased, which fills
        /// objFat.ID. If ID is 0 and the amount is non-zero, it saves a new row; if ID is set, it
        /// modifies that row. When the amount is zero, it deletes any row that exists, so re-saving
        /// an edited bill leaves no stale lines behind.
        /// </summary>
        private void fatMemberValSet()
        {
            for (int i = 0; i < objFinalTotalList.Count; i++)
            {
                // Each list entry stands for one saved bill record: SBT_ID links its ledger rows,
                // and F_BILLNO goes into the narration.
                clsSaleBillGenrateMember objmember = objFinalTotalList[i];
                // These key fields are set once per bill and stay on objFat for every lookup
                // below. Only A_CODE, DBT_CDT, AMOUNT and PARTICULAR change after this point, so
                // the lookup key differs only by account.
                objFat.F_CONTROL = objmember.SBT_ID;
                objFat.REF_NO = clsFatStaticMember.REF_NO_SALE;
                objFat.F_DATE = dtInvDate.Value.Date;
                objFat.V_NO = objAms.ID;
                // The value "R" picks credit sale; every other invoice type is posted as cash
                // sale. The same test is repeated further down to choose the debit posting and the
                // narration prefix.
                if (cmbInvType.SelectedValue.ToString() == "R")
                {
                    objFat.PARTICULAR = "To Credit Sale Bill No. " + objmember.F_BILLNO;
                    objFat.ENTRY = clsFatStaticMember.CREDIT_SALE;
                }
                else
                {
                    objFat.PARTICULAR = "To Cash Sale Bill No. " + objmember.F_BILLNO;
                    objFat.ENTRY = clsFatStaticMember.CASH_SALE;
                }
                // Takes the first character of F_STTYPE. An empty F_STTYPE would throw here before
                // anything is posted for that bill.
                objFat.F_COMP = objmember.F_STTYPE[0];
                objFat.F_BDATE = dtInvDate.Value.Date;
                objFat.F_BILLNO = objmember.F_BILLNO;
                // The party's own account comes first, and it is the one that receives the debit
                // side of the bill.
                objFat.A_CODE = objAms.ID;

                // The lookup has to run after A_CODE and the key fields above are set, because it
                // decides whether the party row is saved as new or modified.
                objFat.getIdFromFatSaleBased();
                if (cmbInvType.SelectedValue.ToString() == "R")
                {
                    objFat.DBT_CDT = 'D';
                    // The party debit is stored as a negative total, while the credit lines below
                    // keep positive amounts. For example, a Total of 1180 is posted as AMOUNT
                    // -1180 with DBT_CDT 'D'.
                    objFat.AMOUNT = -objmember.Total;
                    if (objFat.ID == 0)
                        objFat.SaveFAT();
                    else
                        objFat.ModifyFAT();
                }
                else
                {
                    // Cash bills carry no party debit. If the bill was credit when last saved,
                    // this removes the party row left from that save.
                    if (objFat.ID != 0)
                        objFat.DeleteFAT();
                }

                // From here on, every credit line uses the "By" narration. It only changes again
                // for the round-off line.
                if (cmbInvType.SelectedValue.ToString() == "R")
                    objFat.PARTICULAR = "By Credit Sale Bill No. " + objmember.F_BILLNO;
                else
                    objFat.PARTICULAR = "By Cash Sale Bill No. " + objmember.F_BILLNO;
                //NON TAX ***************************************************************
                if (objmember.ExemputedSale != 0)
                {
                    // Exempt or non-taxable sale value goes to the 0 percent sale account as a
                    // credit.
                    objFat.A_CODE = clsAmsStaticMember.GST_0_Percent_SALE_Ac;
                    objFat.getIdFromFatSaleBased();
                    objFat.DBT_CDT = 'C';
                    objFat.AMOUNT = objmember.ExemputedSale;
                    if (objFat.ID == 0)
                        objFat.SaveFAT();
                    else
                        objFat.ModifyFAT();
                }
                else
                {
                    // With no exempt value, any 0 percent row kept from an earlier save of this
                    // bill is removed.
                    objFat.A_CODE = clsAmsStaticMember.GST_0_Percent_SALE_Ac;
                    objFat.getIdFromFatSaleBased();
                    if (objFat.ID != 0)
                        objFat.DeleteFAT();
                }
                //CGST SGST 5 ****************
                if (!IsIgst)
                {
                    // When IsIgst is false, each rate posts three credits: the taxable value to
                    // the rate's sale account, then the CGST half and the SGST half to their own
                    // accounts. For example, TaxVal5 1000 with Cgst2 25 and Sgst2 25 gives three
                    // credit rows of 1000, 25 and 25.
                    if (objmember.TaxVal5 != 0)
                    {
                        objFat.A_CODE = clsAmsStaticMember.CGST_SGST_5Percent_SALE_Ac;
                        objFat.getIdFromFatSaleBased();
                        objFat.DBT_CDT = 'C';
                        objFat.AMOUNT = objmember.TaxVal5;
                        if (objFat.ID == 0)
                            objFat.SaveFAT();
                        else
                            objFat.ModifyFAT();
                        // CGST half of the 5 percent tax; the amount is taken as already worked
                        // out on the bill member.
                        objFat.A_CODE = clsAmsStaticMember.CGST_2Point5Percent_5Percent_Ac;
                        objFat.getIdFromFatSaleBased();
                        objFat.DBT_CDT = 'C';
                        objFat.AMOUNT = objmember.Cgst2;
                        if (objFat.ID == 0)
                            objFat.SaveFAT();
                        else
                            objFat.ModifyFAT();
                        // SGST half of the 5 percent tax, posted the same way as the CGST half.
                        objFat.A_CODE = clsAmsStaticMember.SGST_2Point5Percent_5Percent_Ac;
                        objFat.getIdFromFatSaleBased();
                        objFat.DBT_CDT = 'C';
                        objFat.AMOUNT = objmember.Sgst2;
                        if (objFat.ID == 0)
                            objFat.SaveFAT();
                        else
                            objFat.ModifyFAT();
                    }
                    else
                    {
                        // With no 5 percent sale, all three 5 percent rows are looked up one by
                        // one and deleted if they exist.
                        objFat.A_CODE = clsAmsStaticMember.CGST_SGST_5Percent_SALE_Ac;
                        objFat.getIdFromFatSaleBased();
                        if (objFat.ID != 0)
                            objFat.DeleteFAT();
                        objFat.A_CODE = clsAmsStaticMember.CGST_2Point5Percent_5Percent_Ac;
                        objFat.getIdFromFatSaleBased();
                        if (objFat.ID != 0)
                            objFat.DeleteFAT();
                        objFat.A_CODE = clsAmsStaticMember.SGST_2Point5Percent_5Percent_Ac;
                        objFat.getIdFromFatSaleBased();
                        if (objFat.ID != 0)
                            objFat.DeleteFAT();
                    }
                    //CGST SGST 12 ***************
                    if (objmember.TaxVal12 != 0)
                    {
                        // Same three-row pattern for 12 percent: taxable value, then Cgst6 and
                        // Sgst6.
                        objFat.A_CODE = clsAmsStaticMember.CGST_SGST_12Percent_SALE_Ac;
                        objFat.getIdFromFatSaleBased();
                        objFat.DBT_CDT = 'C';
                        objFat.AMOUNT = objmember.TaxVal12;
                        if (objFat.ID == 0)
                            objFat.SaveFAT();
                        else
                            objFat.ModifyFAT();
                        objFat.A_CODE = clsAmsStaticMember.CGST_6Percent_12Percent_Ac;
                        objFat.getIdFromFatSaleBased();
                        objFat.DBT_CDT = 'C';
                        objFat.AMOUNT = objmember.Cgst6;
                        if (objFat.ID == 0)
                            objFat.SaveFAT();
                        else
                            objFat.ModifyFAT();
                        objFat.A_CODE = clsAmsStaticMember.SGST_6Percent_12Percent_Ac;
                        objFat.getIdFromFatSaleBased();
                        objFat.DBT_CDT = 'C';
                        objFat.AMOUNT = objmember.Sgst6;
                        if (objFat.ID == 0)
                            objFat.SaveFAT();
                        else
                            objFat.ModifyFAT();
                    }
                    else
                    {
                        // With no 12 percent sale, any existing 12 percent rows are deleted.
                        objFat.A_CODE = clsAmsStaticMember.CGST_SGST_12Percent_SALE_Ac;
                        objFat.getIdFromFatSaleBased();
                        if (objFat.ID != 0)
                            objFat.DeleteFAT();
                        objFat.A_CODE = clsAmsStaticMember.CGST_6Percent_12Percent_Ac;
                        objFat.getIdFromFatSaleBased();
                        if (objFat.ID != 0)
                            objFat.DeleteFAT();
                        objFat.A_CODE = clsAmsStaticMember.SGST_6Percent_12Percent_Ac;
                        objFat.getIdFromFatSaleBased();
                        if (objFat.ID != 0)
                            objFat.DeleteFAT();
                    }
                    //CGST SGST 18 **************
                    if (objmember.TaxVal18 != 0)
                    {
                        // Same three-row pattern for 18 percent: taxable value, then Cgst9 and
                        // Sgst9.
                        objFat.A_CODE = clsAmsStaticMember.CGST_SGST_18Percent_SALE_Ac;
                        objFat.getIdFromFatSaleBased();
                        objFat.DBT_CDT = 'C';
                        objFat.AMOUNT = objmember.TaxVal18;
                        if (objFat.ID == 0)
                            objFat.SaveFAT();
                        else
                            objFat.ModifyFAT();
                        objFat.A_CODE = clsAmsStaticMember.CGST_9Percent_18Percent_Ac;
                        objFat.getIdFromFatSaleBased();
                        objFat.DBT_CDT = 'C';
                        objFat.AMOUNT = objmember.Cgst9;
                        if (objFat.ID == 0)
                            objFat.SaveFAT();
                        else
                            objFat.ModifyFAT();
                        objFat.A_CODE = clsAmsStaticMember.SGST_9Percent_18Percent_Ac;
                        objFat.getIdFromFatSaleBased();
                        objFat.DBT_CDT = 'C';
                        objFat.AMOUNT = objmember.Sgst9;
                        if (objFat.ID == 0)
                            objFat.SaveFAT();
                        else
                            objFat.ModifyFAT();
                    }
                    else
                    {
                        // With no 18 percent sale, any existing 18 percent rows are deleted.
                        objFat.A_CODE = clsAmsStaticMember.CGST_SGST_18Percent_SALE_Ac;
                        objFat.getIdFromFatSaleBased();
                        if (objFat.ID != 0)
                            objFat.DeleteFAT();
                        objFat.A_CODE = clsAmsStaticMember.CGST_9Percent_18Percent_Ac;
                        objFat.getIdFromFatSaleBased();
                        if (objFat.ID != 0)
                            objFat.DeleteFAT();
                        objFat.A_CODE = clsAmsStaticMember.SGST_9Percent_18Percent_Ac;
                        objFat.getIdFromFatSaleBased();
                        if (objFat.ID != 0)
                            objFat.DeleteFAT();
                    }

                    //CGST SGST 28 ****************
                    if (objmember.TaxVal28 != 0)
                    {
                        // Same three-row pattern for 28 percent: taxable value, then Cgst14 and
                        // Sgst14.
                        objFat.A_CODE = clsAmsStaticMember.CGST_SGST_28Percent_SALE_Ac;
                        objFat.getIdFromFatSaleBased();
                        objFat.DBT_CDT = 'C';
                        objFat.AMOUNT = objmember.TaxVal28;
                        if (objFat.ID == 0)
                            objFat.SaveFAT();
                        else
                            objFat.ModifyFAT();
                        objFat.A_CODE = clsAmsStaticMember.CGST_14Percent_28Percent_Ac;
                        objFat.getIdFromFatSaleBased();
                        objFat.DBT_CDT = 'C';
                        objFat.AMOUNT = objmember.Cgst14;
                        if (objFat.ID == 0)
                            objFat.SaveFAT();
                        else
                            objFat.ModifyFAT();
                        objFat.A_CODE = clsAmsStaticMember.SGST_14Percent_28Percent_Ac;
                        objFat.getIdFromFatSaleBased();
                        objFat.DBT_CDT = 'C';
                        objFat.AMOUNT = objmember.Sgst14;
                        if (objFat.ID == 0)
                            objFat.SaveFAT();
                        else
                            objFat.ModifyFAT();
                    }
                    else
                    {
                        // With no 28 percent sale, any existing 28 percent rows are deleted.
                        objFat.A_CODE = clsAmsStaticMember.CGST_SGST_28Percent_SALE_Ac;
                        objFat.getIdFromFatSaleBased();
                        if (objFat.ID != 0)
                            objFat.DeleteFAT();
                        objFat.A_CODE = clsAmsStaticMember.CGST_14Percent_28Percent_Ac;
                        objFat.getIdFromFatSaleBased();
                        if (objFat.ID != 0)
                            objFat.DeleteFAT();
                        objFat.A_CODE = clsAmsStaticMember.SGST_14Percent_28Percent_Ac;
                        objFat.getIdFromFatSaleBased();
                        if (objFat.ID != 0)
                            objFat.DeleteFAT();
                    }
                }
                else
                {
                    //*IGST 5
                    if (objmember.TaxVal5 != 0)
                    {
                        // When IsIgst is true, each rate posts two credits: the taxable value to
                        // the IGST sale account and the whole tax to the IGST account. For
                        // example, TaxVal5 1000 with Igst5 50 gives credit rows of 1000 and 50.
                        objFat.A_CODE = clsAmsStaticMember.IGST_5Percent_SALE_Ac;
                        objFat.getIdFromFatSaleBased();
                        objFat.DBT_CDT = 'C';
                        objFat.AMOUNT = objmember.TaxVal5;
                        if (objFat.ID == 0)
                            objFat.SaveFAT();
                        else
                            objFat.ModifyFAT();
                        objFat.A_CODE = clsAmsStaticMember.IGST_5Percent__Ac;
                        objFat.getIdFromFatSaleBased();
                        objFat.DBT_CDT = 'C';
                        objFat.AMOUNT = objmember.Igst5;
                        if (objFat.ID == 0)
                            objFat.SaveFAT();
                        else
                            objFat.ModifyFAT();
                    }
                    else
                    {
                        // With no 5 percent value, both 5 percent IGST rows are deleted if
                        // present.
                        objFat.A_CODE = clsAmsStaticMember.IGST_5Percent_SALE_Ac;
                        objFat.getIdFromFatSaleBased();
                        if (objFat.ID != 0)
                            objFat.DeleteFAT();
                        objFat.A_CODE = clsAmsStaticMember.IGST_5Percent__Ac;
                        objFat.getIdFromFatSaleBased();
                        if (objFat.ID != 0)
                            objFat.DeleteFAT();
                    }
                    //*IGST 12
                    if (objmember.TaxVal12 != 0)
                    {
                        // Two-row IGST pattern for 12 percent, using Igst12 for the tax row.
                        objFat.A_CODE = clsAmsStaticMember.IGST_12Percent_SALE_Ac;
                        objFat.getIdFromFatSaleBased();
                        objFat.DBT_CDT = 'C';
                        objFat.AMOUNT = objmember.TaxVal12;
                        if (objFat.ID == 0)
                            objFat.SaveFAT();
                        else
                            objFat.ModifyFAT();
                        objFat.A_CODE = clsAmsStaticMember.IGST_12Percent_Ac;
                        objFat.getIdFromFatSaleBased();
                        objFat.DBT_CDT = 'C';
                        objFat.AMOUNT = objmember.Igst12;
                        if (objFat.ID == 0)
                            objFat.SaveFAT();
                        else
                            objFat.ModifyFAT();
                    }
                    else
                    {
                        // With no 12 percent value, the 12 percent IGST rows are deleted if
                        // present.
                        objFat.A_CODE = clsAmsStaticMember.IGST_12Percent_SALE_Ac;
                        objFat.getIdFromFatSaleBased();
                        if (objFat.ID != 0)
                            objFat.DeleteFAT();
                        objFat.A_CODE = clsAmsStaticMember.IGST_12Percent_Ac;
                        objFat.getIdFromFatSaleBased();
                        if (objFat.ID != 0)
                            objFat.DeleteFAT();
                    }
                    //*IGST 18
                    if (objmember.TaxVal18 != 0)
                    {
                        // Two-row IGST pattern for 18 percent, using Igst18 for the tax row.
                        objFat.A_CODE = clsAmsStaticMember.IGST_18Percent_SALE_Ac;
                        objFat.getIdFromFatSaleBased();
                        objFat.DBT_CDT = 'C';
                        objFat.AMOUNT = objmember.TaxVal18;
                        if (objFat.ID == 0)
                            objFat.SaveFAT();
                        else
                            objFat.ModifyFAT();
                        objFat.A_CODE = clsAmsStaticMember.IGST_18Percent_Ac;
                        objFat.getIdFromFatSaleBased();
                        objFat.DBT_CDT = 'C';
                        objFat.AMOUNT = objmember.Igst18;
                        if (objFat.ID == 0)
                            objFat.SaveFAT();
                        else
                            objFat.ModifyFAT();
                    }
                    else
                    {
                        // With no 18 percent value, the 18 percent IGST rows are deleted if
                        // present.
                        objFat.A_CODE = clsAmsStaticMember.IGST_18Percent_SALE_Ac;
                        objFat.getIdFromFatSaleBased();
                        if (objFat.ID != 0)
                            objFat.DeleteFAT();
                        objFat.A_CODE = clsAmsStaticMember.IGST_18Percent_Ac;
                        objFat.getIdFromFatSaleBased();
                        if (objFat.ID != 0)
                            objFat.DeleteFAT();
                    }
                    //*IGST 28
                    if (objmember.TaxVal28 != 0)
                    {
                        // Two-row IGST pattern for 28 percent, using Igst28 for the tax row.
                        objFat.A_CODE = clsAmsStaticMember.IGST_28Percent_SALE_Ac;
                        objFat.getIdFromFatSaleBased();
                        objFat.DBT_CDT = 'C';
                        objFat.AMOUNT = objmember.TaxVal28;
                        if (objFat.ID == 0)
                            objFat.SaveFAT();
                        else
                            objFat.ModifyFAT();
                        objFat.A_CODE = clsAmsStaticMember.IGST_28Percent_Ac;
                        objFat.getIdFromFatSaleBased();
                        objFat.DBT_CDT = 'C';
                        objFat.AMOUNT = objmember.Igst28;
                        if (objFat.ID == 0)
                            objFat.SaveFAT();
                        else
                            objFat.ModifyFAT();
                    }
                    else
                    {
                        // With no 28 percent value, the 28 percent IGST rows are deleted if
                        // present.
                        objFat.A_CODE = clsAmsStaticMember.IGST_28Percent_SALE_Ac;
                        objFat.getIdFromFatSaleBased();
                        if (objFat.ID != 0)
                            objFat.DeleteFAT();
                        objFat.A_CODE = clsAmsStaticMember.IGST_28Percent_Ac;
                        objFat.getIdFromFatSaleBased();
                        if (objFat.ID != 0)
                            objFat.DeleteFAT();
                    }
                }
                //TCS
                if (objmember.TCS_075 != 0)
                {
                    // TCS is posted the same way for intra-state and IGST bills, as a credit of
                    // TCS_075 to its own account.
                    objFat.A_CODE = clsAmsStaticMember.TCS_075Percent_Sale_Ac;
                    objFat.getIdFromFatSaleBased();
                    objFat.DBT_CDT = 'C';
                    objFat.AMOUNT = objmember.TCS_075;
                    if (objFat.ID == 0)
                        objFat.SaveFAT();
                    else
                        objFat.ModifyFAT();
                }
                else
                {
                    objFat.A_CODE = clsAmsStaticMember.TCS_075Percent_Sale_Ac;
                    objFat.getIdFromFatSaleBased();
                    if (objFat.ID != 0)
                        objFat.DeleteFAT();
                }
                // The second TCS amount, TCS_PNT1, goes to a separate account under the same save,
                // modify or delete rule.
                if (objmember.TCS_PNT1 != 0)
                {
                    objFat.A_CODE = clsAmsStaticMember.TCS_01Percent_Sale_Ac;
                    objFat.getIdFromFatSaleBased();
                    objFat.DBT_CDT = 'C';
                    objFat.AMOUNT = objmember.TCS_PNT1;
                    if (objFat.ID == 0)
                        objFat.SaveFAT();
                    else
                        objFat.ModifyFAT();
                }
                else
                {
                    objFat.A_CODE = clsAmsStaticMember.TCS_01Percent_Sale_Ac;
                    objFat.getIdFromFatSaleBased();
                    if (objFat.ID != 0)
                        objFat.DeleteFAT();
                }
                //CESS
                if (objmember.F_CESSAMT != 0)
                {
                    // Cess is credited once per bill as the single F_CESSAMT total, not split by
                    // rate.
                    objFat.A_CODE = clsAmsStaticMember.CESS_On_Sale_Ac;
                    objFat.getIdFromFatSaleBased();
                    objFat.DBT_CDT = 'C';
                    objFat.AMOUNT = objmember.F_CESSAMT;
                    if (objFat.ID == 0)
                        objFat.SaveFAT();
                    else
                        objFat.ModifyFAT();
                }
                else
                {
                    objFat.A_CODE = clsAmsStaticMember.CESS_On_Sale_Ac;
                    objFat.getIdFromFatSaleBased();
                    if (objFat.ID != 0)
                        objFat.DeleteFAT();
                }
                //Round Off
                decimal RoundOff = objmember.RoundOff;
                // Round-off is the only line whose side depends on sign. A positive value is a
                // credit and a negative one a debit, and the narration prefix is chosen by invoice
                // type.
                if (RoundOff != 0)
                {
                    if (cmbInvType.SelectedValue.ToString() == "R")
                        objFat.PARTICULAR = "By Rounding Off Bill No. " + objmember.F_BILLNO;
                    else
                        objFat.PARTICULAR = "To Rounding Off Bill No. " + objmember.F_BILLNO;
                    objFat.A_CODE = clsAmsStaticMember.Rounding_Off_Ac;
                    objFat.getIdFromFatSaleBased();
                    // AMOUNT keeps the signed value. For example, RoundOff 0.30 posts 'C' with
                    // 0.30, and RoundOff -0.40 posts 'D' with -0.40.
                    if (RoundOff > 0)
                        objFat.DBT_CDT = 'C';
                    else
                        objFat.DBT_CDT = 'D';
                    objFat.AMOUNT = objmember.RoundOff;
                    if (objFat.ID == 0)
                        objFat.SaveFAT();
                    else
                        objFat.ModifyFAT();
                }
                else
                {
                    // With a zero round-off, an existing round-off row is deleted so a re-saved
                    // bill does not keep an old adjustment.
                    objFat.A_CODE = clsAmsStaticMember.Rounding_Off_Ac;
                    objFat.getIdFromFatSaleBased();
                    if (objFat.ID != 0)
                        objFat.DeleteFAT();
                }
            }
        }
        /// <summary>
        /// Writes the same courier panel values onto every bill record in objFinalTotalList, one
        /// ModifySBT_Courier call per bill. Dates are cut to .Date so no time part is stored.
        /// </summary>
        private void saveUpdateCourierDetail()
        {
            for (int i = 0; i < objFinalTotalList.Count; i++)
            {
                clsSaleBillGenrateMember objmember = objFinalTotalList[i];
                objSbt.ID = objmember.SBT_ID;
                objSbt.F_ORDNO = pnlDistributionCourier.OrderNo;
                objSbt.F_ORDTHU = pnlDistributionCourier.OrderThru;
                objSbt.F_ORDDT = pnlDistributionCourier.OrderDate.Date;
                objSbt.F_CARRIER = pnlDistributionCourier.Carrier;
                objSbt.F_GRNO = pnlDistributionCourier.LrNo;
                objSbt.F_GRDT = pnlDistributionCourier.LrDate.Date;
                objSbt.F_PVTMARK = pnlDistributionCourier.PvtMark;
                objSbt.F_WEIGHT = pnlDistributionCourier.Weight;
                objSbt.F_FRAMT = pnlDistributionCourier.Frieght;
                objSbt.F_NOOFCASE = pnlDistributionCourier.Case;
                objSbt.F_REMARK = pnlDistributionCourier.Remark;

                objSbt.ModifySBT_Courier();
                // The courier fields on the shared objSbt are reset after each update, so a later
                // use of objSbt does not carry this bill's courier values.
                objSbt.F_ORDNO = "";
                objSbt.F_ORDTHU = "";
                objSbt.F_ORDDT = null;
                objSbt.F_CARRIER = "";
                objSbt.F_GRNO = "";
                objSbt.F_GRDT = null;
                objSbt.F_PVTMARK = "";
                objSbt.F_WEIGHT = 0;
                objSbt.F_FRAMT = 0;
                objSbt.F_NOOFCASE = 0;
                objSbt.F_REMARK = "";
            }
            // The panel is cleared only once, after every bill has been updated, because each pass
            // of the loop reads from it.
            pnlDistributionCourier.clearTxt();
        }
        /// <summary>
        /// Fills the courier panel only in modify mode (IsSave false). It reads objSbt as it
        /// stands, so objSbt must already hold the bill's details, for example from
        /// GetSBTDetailByID.
        /// </summary>
        private void fillCourierDetailOnModify()
        {
            if (!IsSave)
            {
                pnlDistributionCourier.OrderNo = objSbt.F_ORDNO;
                pnlDistributionCourier.OrderThru = objSbt.F_ORDTHU;
                // A null date leaves the panel's current date as it is, rather than setting it to
                // a default.
                if (objSbt.F_ORDDT.HasValue)
                    pnlDistributionCourier.OrderDate = objSbt.F_ORDDT.Value;
                pnlDistributionCourier.Carrier = objSbt.F_CARRIER;
                pnlDistributionCourier.LrNo = objSbt.F_GRNO;
                if (objSbt.F_GRDT.HasValue)
                    pnlDistributionCourier.LrDate = objSbt.F_GRDT.Value;
                pnlDistributionCourier.PvtMark = objSbt.F_PVTMARK;
                pnlDistributionCourier.Weight = objSbt.F_WEIGHT;
                pnlDistributionCourier.Frieght = objSbt.F_FRAMT;
                pnlDistributionCourier.Case = objSbt.F_NOOFCASE;
                pnlDistributionCourier.Remark = objSbt.F_REMARK;
            }
        }
        /// <summary>
        /// Stores the print count NOPR on the bill with id SBT_ID through the shared objSbt. This
        /// overwrites objSbt.ID.
        /// </summary>
        private void noOfPrintUpdate(int SBT_ID, int NOPR)
        {
            objSbt.ID = SBT_ID;
            objSbt.F_NOPR = NOPR;
            objSbt.updateNoOfPrint();
        }
        /// <summary>
        /// Re-checks stock for every grid row that has a recsto value; rows with no value are
        /// skipped. A row whose current stock is below zero turns pink, and the method returns
        /// false.
        /// </summary>
        private bool IsStockRecheckLanOK()
        {
            bool IsStckOk = true;
            {
                // The loop does not stop at the first shortage, so every short row gets
                // highlighted. Rows that were pink are not set back here.
                foreach (DataGridViewRow r in gridMain.Rows)
                {
                    if (r.Cells["recsto"].Value != null)
                    {
                        objPpt.F_RECSTO = Convert.ToInt32(r.Cells["recsto"].Value);
                        if (objPpt.getCurrentStcokByRecsto() < 0)
                        {
                            IsStckOk = false;
                            r.DefaultCellStyle.BackColor = Color.Pink;
                        }
                    }
                }
            }

            return IsStckOk;
        }

        private void cmbBillFormat_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The selected index is used directly as the bill format and compared with the
            // BILL_FORMAT constants.
            billFormat = cmbBillFormat.SelectedIndex;
        }

        /// <summary>
        /// The selection panel and the main entry sections are never visible together. Showing the
        /// panel hides the entry areas and focuses the format combo; hiding it shows them again and
        /// focuses the invoice date.
        /// </summary>
        private void pnlBillOrChallanSelection_VisibleChanged(object sender, EventArgs e)
        {
            if (pnlBillOrChallanSelection.Visible)
            {
                pnlHeadLastBill.Hide();
                pnlHead.Hide();
                gridMain.Hide();
                pnlFooter.Hide();
                ucSavePnl.Hide();

                cmbBillFormat.Focus();
            }
            else
            {
                pnlHeadLastBill.Show();
                pnlHead.Show();
                gridMain.Show();
                pnlFooter.Show();
                ucSavePnl.Show();

                dtInvDate.Focus();
            }
        }

        private void btnSave_Click_1(object sender, EventArgs e)
        {
            // No format may be left unselected. The panel stays open until one is chosen.
            if (cmbBillFormat.SelectedItem == null || cmbBillFormat.SelectedIndex < 0)
            {
                this.ShowMessage("Please Select Bill Format...");
                return;
            }

            billFormat = cmbBillFormat.SelectedIndex;
            // Hiding the panel fires pnlBillOrChallanSelection_VisibleChanged, which shows the
            // entry sections again before the last bill's details are displayed.
            pnlBillOrChallanSelection.Hide();
            dtInvDate.Focus();
            showLastBillDetail();
        }

        /// <summary>
        /// Shows the current row's item details in the footer and colours its nrf cell. Any
        /// exception raised while doing this is caught and ignored.
        /// </summary>
        private void gridMain_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                if (gridMain.CurrentRow != null)
                {
                    objSaleExt.getItemDetailToGrid(pnlFooter, gridMain.CurrentRow, gridMain, IsIgst, pnlShipWithGst);

                    // The colouring runs only for rows marked fillOk. An empty nrf is set to "N";
                    // "F" turns green and "R" turns pink, compared without regard to case.
                    if (gridMain.CurrentRow.Cells["fillOk"].Value != null)
                    {
                        if (gridMain.CurrentRow.Cells["nrf"].Value == null)
                            gridMain.CurrentRow.Cells["nrf"].Value = "N";
                        else if (gridMain.CurrentRow.Cells["nrf"].Value.ToString().ToUpper() == "F")
                            gridMain.CurrentRow.Cells["nrf"].Style.BackColor = Color.LightGreen;
                        else if (gridMain.CurrentRow.Cells["nrf"].Value.ToString().ToUpper() == "R")
                            gridMain.CurrentRow.Cells["nrf"].Style.BackColor = Color.LightPink;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// A "?" in the invoice number opens the date-wise modify panel. Separately, an invoice
        /// type that starts with 'C' shows the cash sale total labels and any other type hides
        /// them.
        /// </summary>
        private void cmbInvType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (txtInvNo.Text == "?")
            {
                pnlModifyPartyDateWise.Show();
                btnModifyDateWise.Focus();
            }
            if (cmbInvType.SelectedValue.ToString()[0] == 'C')
            {
                lblTotalCashSaleNarr.Show();
                lblTotalCashSale.Show();
            }
            else
            {
                lblTotalCashSaleNarr.Hide();
                lblTotalCashSale.Hide();
            }
        }

        /// <summary>
        /// Looks up a typed invoice number for the current M_ID; an ID above 0 means the bill
        /// exists. A blank or whitespace-only entry skips the lookup, but the untrimmed text is
        /// what gets searched. e.Cancel is never set, so a rejected bill only returns focus to the
        /// box.
        /// </summary>
        private void txtInvNo_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtInvNo.Text.Trim()))
            {
                objSbt.BILL_NO = txtInvNo.Text;
                objSbt.M_ID = clsStaticMember.M_ID;
                objSbt.getSbtIdByBillNo();
                if (objSbt.ID > 0)
                {
                    // The full bill details are loaded before the checks below, because those
                    // checks read F_COMP, F_BILLTYPE and F_CANCEL from it.
                    objSbt.GetSBTDetailByID();

                    // Bill-only format rejects estimate bills, and challan-only format rejects
                    // every other bill. Any other format index skips both checks.
                    if (billFormat == clsSaleStaticMember.BILL_FORMAT_BILL_ONLY)
                    {
                        if (objSbt.F_COMP == clsBnameEntryMember.F_STTYPE_ESTIMATE)
                        {
                            this.ShowMessage("Given Bill Exits In Challan Only.");
                            txtInvNo.Focus();
                            return;
                        }
                    }
                    else if (billFormat == clsSaleStaticMember.BILL_FORMAT_CHALLAN_ONLY)
                    {
                        if (objSbt.F_COMP != clsBnameEntryMember.F_STTYPE_ESTIMATE)
                        {
                            this.ShowMessage("Given Bill Exits In Bill Only.");
                            txtInvNo.Focus();
                            return;
                        }
                    }

                    // The bill must also belong to this form's F_BILLTYPE, so a bill made from
                    // another menu is not opened here.
                    if (F_BILLTYPE != objSbt.F_BILLTYPE)
                    {
                        this.ShowMessage("Unable To Open, Bill Created By Different Menu.");
                        txtInvNo.Focus();
                        return;
                    }

                    ucBillExitsBillNo.LblTitle.Text = "Invoice Already Exits Please Choose Any One";
                    ucBillExitsBillNo.Enable(true);
                    ucBillExitsBillNo.Show();
                    ucBillExitsBillNo.BringToFront();

                    // A cancelled bill shows the chooser with correct, cancel and delete turned
                    // off, leaving print as the only action.
                    if (objSbt.F_CANCEL)
                    {
                        ucBillExitsBillNo.LblTitle.Text = "Invoice Cancelled, Print Only..";
                        ucBillExitsBillNo.BtnCorrect.Enabled = false;
                        ucBillExitsBillNo.BtnCancel.Enabled = false;
                        ucBillExitsBillNo.BtnDelete.Enabled = false;
                        ucBillExitsBillNo.BtnPrint.Focus();
                    }
                    else
                        ucBillExitsBillNo.BtnCorrect.Focus();
                }
            }
        }
    }
}
