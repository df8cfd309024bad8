using System;
using GstBilling.AppClass;
using GstBilling.EntryStaticMember;
using GstBilling.DbClass;
using GstBilling.ErrorReporting;
using System.Windows.Forms;

namespace GstBilling.Retail
{
    public partial class fmRetailSale : Form, IMessageFilter
    {
        /// <summary>
        /// Writes one sales bill row per entry in objFinalTotalList (one, or two when the sale is
        /// split into a bill and an estimate). It then tells pnlRemark which saved row is the bill
        /// and which is the estimate.
        /// </summary>
        private void sbtMemberValGet()
        {
            for (int i = 0; i < objFinalTotalList.Count; i++)
            {
                clsSaleBillGenrateMember billgenMem = objFinalTotalList[i];
                // An entry that already has an SBT_ID is being edited. The stored row is loaded
                // first, so any field not assigned below keeps its saved value instead of a value
                // left over from a previous pass. A new entry (SBT_ID 0) starts from whatever
                // objSbt already holds.
                if (billgenMem.SBT_ID != 0)
                {
                    objSbt.ID = billgenMem.SBT_ID;
                    objSbt.GetSBTDetailByID();
                }

                objSbt.M_ID = clsStaticMember.M_ID;
                objSbt.BNAME_ID = billgenMem.BNAME_ID;
                objSbt.F_DATE = dtInvDate.Value.Date;
                objSbt.BILL_NO = billgenMem.F_BILLNO;
                // When no party account is picked (ID 0), the column gets null rather than 0.
                objSbt.AMS_ID = objAms.ID == 0 ? (int?)null : objAms.ID;
                // Only the first character of the invoice type value is stored. The ledger code
                // below treats "R" as credit and anything else as cash.
                objSbt.CASH_CRDT = cmbInvType.SelectedValue.ToString()[0];
                objSbt.BIL_TOT_AM = billgenMem.Total;
                objSbt.F_PDAMT = 0;
                // A party with no GSTIN is marked '1' and a party with one is marked '0'. This
                // depends only on the account, not on the items.
                if (String.IsNullOrEmpty(objAms.A_GSTIN))
                {
                    objSbt.BIL_TAXABL = '1';
                }
                else
                {
                    objSbt.BIL_TAXABL = '0';
                }
                objSbt.F_CANCEL = false;
                // F_STTYPE must have at least one character, or this index throws.
                objSbt.F_COMP = billgenMem.F_STTYPE[0];
                objSbt.F_TNETP = billgenMem.Profit;
                objSbt.F_BILLTYPE = F_BILLTYPE;
                objSbt.F_SPAMT = billgenMem.SpecialDiscAmt;
                objSbt.F_ROUND = billgenMem.RoundOff;
                objSbt.F_DUEDT = objAms.A_DUEDT;
                // The zero-rated amount is stored the same way whether the sale is IGST or
                // CGST/SGST.
                objSbt.F_SGSTAM0 = billgenMem.ExemputedSale;

                // Only one tax scheme is filled and every column of the other is forced to 0. When
                // an edited bill switches between intra-state and inter-state, its old split must
                // not survive in the row. TaxVal* is the taxable value per rate slab and goes to
                // F_TCSG* or F_IGSTAM* depending on the scheme.
                if (!IsIgst)
                {
                    objSbt.F_CGST5 = billgenMem.Cgst2;
                    objSbt.F_CGST12 = billgenMem.Cgst6;
                    objSbt.F_CGST18 = billgenMem.Cgst9;
                    objSbt.F_CGST28 = billgenMem.Cgst14;

                    objSbt.F_SGST5 = billgenMem.Sgst2;
                    objSbt.F_SGST12 = billgenMem.Sgst6;
                    objSbt.F_SGST18 = billgenMem.Sgst9;
                    objSbt.F_SGST28 = billgenMem.Sgst14;

                    objSbt.F_TCSG5 = billgenMem.TaxVal5;
                    objSbt.F_TCSG12 = billgenMem.TaxVal12;
                    objSbt.F_TCSG18 = billgenMem.TaxVal18;
                    objSbt.F_TCSG28 = billgenMem.TaxVal28;
                    objSbt.F_IGSTAM5 = 0;
                    objSbt.F_IGST5 = 0;
                    objSbt.F_IGSTAM12 = 0;
                    objSbt.F_IGST12 = 0;
                    objSbt.F_IGSTAM18 = 0;
                    objSbt.F_IGST18 = 0;
                    objSbt.F_IGSTAM28 = 0;
                    objSbt.F_IGST28 = 0;
                }
                else
                {
                    objSbt.F_IGSTAM5 = billgenMem.TaxVal5;
                    objSbt.F_IGST5 = billgenMem.Igst5;
                    objSbt.F_IGSTAM12 = billgenMem.TaxVal12;
                    objSbt.F_IGST12 = billgenMem.Igst12;
                    objSbt.F_IGSTAM18 = billgenMem.TaxVal18;
                    objSbt.F_IGST18 = billgenMem.Igst18;
                    objSbt.F_IGSTAM28 = billgenMem.TaxVal28;
                    objSbt.F_IGST28 = billgenMem.Igst28;

                    objSbt.F_CGST5 = 0;
                    objSbt.F_CGST12 = 0;
                    objSbt.F_CGST18 = 0;
                    objSbt.F_CGST28 = 0;

                    objSbt.F_SGST5 = 0;
                    objSbt.F_SGST12 = 0;
                    objSbt.F_SGST18 = 0;
                    objSbt.F_SGST28 = 0;

                    objSbt.F_TCSG5 = 0;
                    objSbt.F_TCSG12 = 0;
                    objSbt.F_TCSG18 = 0;
                    objSbt.F_TCSG28 = 0;
                }
                objSbt.F_TIME = DateTime.Now;
                // The patient is assigned only when one is chosen. With ID 0, F_NAME1 keeps
                // whatever objSbt already carries: the loaded row on edit, or the earlier pass of
                // this loop.
                if (objPaitent.ID != 0)
                {
                    objSbt.F_NAME1 = objPaitent.ID;
                }
                objSbt.F_DOCT = objDoc.ID;
                objSbt.F_PCODE2 = objAcc.ID;
                objSbt.F_DIVISION = "";
                objSbt.PETNT_NAME = txtMobile.Text;


                // On first save the new key is written back into the entry.
                // memberSbtExt_SaveDefault, the change log and the pnlRemark block below all read
                // SBT_ID from it.
                if (billgenMem.IsSave == true)
                {
                    billgenMem.SBT_ID = objSbt.SaveSBT();
                    memberSbtExt_SaveDefault(billgenMem.SBT_ID);
                    clsDbChangesLog.sbtModify(billgenMem.SBT_ID, "Save");
                }
                else
                {
                    // On modify, ID is set again explicitly, because objSbt is shared across loop
                    // passes.
                    objSbt.ID = billgenMem.SBT_ID;
                    objSbt.ModifySBT();
                    memberSbtExt_SaveDefault(billgenMem.SBT_ID);
                    clsDbChangesLog.sbtModify(objSbt.ID, "Modify");
                }
            }

            // Clear every pnlRemark flag and ID first, so a value from the previous bill cannot
            // leak into this one.
            pnlRemark.IsBill = false;
            pnlRemark.IsEstimate = false;
            pnlRemark.IsBillAndEstimate = false;
            pnlRemark.SBT_ID_F = 0;
            pnlRemark.SBT_ID_C = 0;
            pnlRemark.CACR = cmbInvType.SelectedValue.ToString()[0];

            if (billFormat == clsSaleStaticMember.BILL_FORMAT_BILL_ONLY)
            {
                pnlRemark.SBT_ID_F = objFinalTotalList[0].SBT_ID;
                pnlRemark.IsBill = true;
                // The panel gets the amount before rounding. For example, Total 1000.00 with
                // RoundOff 0.40 gives 999.60.
                pnlRemark.AMT_WITHOUT_ROUND_F = objFinalTotalList[0].Total - objFinalTotalList[0].RoundOff;
            }
            else if (billFormat == clsSaleStaticMember.BILL_FORMAT_CHALLAN_ONLY)
            {
                pnlRemark.SBT_ID_C = objFinalTotalList[0].SBT_ID;
                pnlRemark.IsEstimate = true;
                pnlRemark.AMT_WITHOUT_ROUND_C = objFinalTotalList[0].Total - objFinalTotalList[0].RoundOff;
            }
            else
            {
                // In the combined format the list holds one or two entries. The second branch
                // reads index 1, so it needs at least two. Each entry goes to the bill slot (F) or
                // the estimate slot (C) according to its F_STTYPE, not by its position.
                if (objFinalTotalList.Count == 1)
                {
                    if (objFinalTotalList[0].F_STTYPE[0] == clsBnameEntryMember.F_STTYPE_PAKKA_1)
                    {
                        pnlRemark.SBT_ID_F = objFinalTotalList[0].SBT_ID;
                        pnlRemark.IsBill = true;
                        pnlRemark.AMT_WITHOUT_ROUND_F = objFinalTotalList[0].Total - objFinalTotalList[0].RoundOff;
                    }
                    else
                    {
                        pnlRemark.SBT_ID_C = objFinalTotalList[0].SBT_ID;
                        pnlRemark.IsEstimate = true;
                        pnlRemark.AMT_WITHOUT_ROUND_C = objFinalTotalList[0].Total - objFinalTotalList[0].RoundOff;
                    }
                }
                else
                {
                    pnlRemark.IsBillAndEstimate = true;
                    if (objFinalTotalList[0].F_STTYPE[0] == clsBnameEntryMember.F_STTYPE_PAKKA_1)
                    {
                        pnlRemark.SBT_ID_F = objFinalTotalList[0].SBT_ID;
                        pnlRemark.AMT_WITHOUT_ROUND_F = objFinalTotalList[0].Total - objFinalTotalList[0].RoundOff;
                    }
                    else
                    {
                        pnlRemark.SBT_ID_C = objFinalTotalList[0].SBT_ID;
                        pnlRemark.AMT_WITHOUT_ROUND_C = objFinalTotalList[0].Total - objFinalTotalList[0].RoundOff;
                    }
                    // If both entries have the same type, this second assignment overwrites the
                    // first one's ID and amount.
                    if (objFinalTotalList[1].F_STTYPE[0] == clsBnameEntryMember.F_STTYPE_PAKKA_1)
                    {
                        pnlRemark.SBT_ID_F = objFinalTotalList[1].SBT_ID;
                        pnlRemark.AMT_WITHOUT_ROUND_F = objFinalTotalList[1].Total - objFinalTotalList[1].RoundOff;
                    }
                    else
                    {
                        pnlRemark.SBT_ID_C = objFinalTotalList[1].SBT_ID;
                        pnlRemark.AMT_WITHOUT_ROUND_C = objFinalTotalList[1].Total - objFinalTotalList[1].RoundOff;
                    }
                }
            }

        }


        /// <summary>
        /// Creates the extension row for a bill only if none exists yet, so editing a bill never
        /// resets its saved transport or e-invoice details.
        /// </summary>
        private void memberSbtExt_SaveDefault(int SBT_ID)
        {
            objSbtExt.SBT_ID = SBT_ID;
            bool sbtExtVal = objSbtExt.IsSbtExits();
            if (sbtExtVal == false)
            {
                objSbtEway.AMS_ID = objAms.ID;
                // Looks up the party's most recent bill that has an extension row (0 when none).
                // Its e-way bill settings are copied as defaults for the new bill.
                int lastId = objSbtEway.getLastIdByPartyJoinSbtExt();
                if (lastId != 0)
                {
                    objSbtExt_Prv.SBT_ID = lastId;
                    objSbtExt_Prv.GetSBTEXTDetailBy_SBT_ID();
                    objSbtExt.EWB_SUB_TYPE = objSbtExt_Prv.EWB_SUB_TYPE;
                    objSbtExt.EWB_DOC_TYPE = objSbtExt_Prv.EWB_DOC_TYPE;
                    objSbtExt.EWB_TRNS_MODE = objSbtExt_Prv.EWB_TRNS_MODE;
                    objSbtExt.EWB_DISTANCE = objSbtExt_Prv.EWB_DISTANCE;
                    objSbtExt.EWB_TRNS_DOC_NO = objSbtExt_Prv.EWB_TRNS_DOC_NO;
                    objSbtExt.EWB_TRNS_DATE = objSbtExt_Prv.EWB_TRNS_DATE;
                    objSbtExt.EWB_TRNS_TXN_TYPE = objSbtExt_Prv.EWB_TRNS_TXN_TYPE;
                    objSbtExt.VEHICLE_NO = objSbtExt_Prv.VEHICLE_NO;
                    objSbtExt.EWB_VEHICLE_TYPE = objSbtExt_Prv.EWB_VEHICLE_TYPE;
                    objSbtExt.TRNSPORTER_ID = objSbtExt_Prv.TRNSPORTER_ID;
                }

                // Sets the key again just before saving, so the row is linked to this bill and not
                // to the one the defaults came from.
                objSbtExt.SBT_ID = SBT_ID;

                // Document-specific values always start blank or today, even when defaults were
                // copied.
                objSbtExt.ACK_NO = "";
                objSbtExt.ACK_DATE = DateTime.Now.Date;
                objSbtExt.IRN = "";
                objSbtExt.EWAY_NO = "";
                // VEHICLE_NO, EWB_TRNS_DATE and TRNSPORTER_ID are also copied above but are
                // overwritten here. Of the copied values, only sub type, doc type, mode, distance,
                // transport doc no and transaction type reach the saved row.
                objSbtExt.VEHICLE_NO = "";
                objSbtExt.GR_NO = "";

                objSbtExt.PO_NO = "";
                objSbtExt.PO_DT = DateTime.Now.Date;
                objSbtExt.EWB_TRNS_DATE = DateTime.Now.Date;
                objSbtExt.TRNSPORTER_ID = 0;
                objSbtExt.SHIP_TO_ID = 0;


                objSbtExt.SaveSBTEXT();
            }
        }

        /// <summary>
        /// Posts the ledger rows for each bill. Every account is handled the same way: look up this
        /// bill's existing row for the account, then modify it if found or save a new one; when the
        /// amount is zero, delete any existing row. Running this again after an edit updates rows
        /// in place and removes entries whose amounts have dropped to zero.
        /// </summary>
        private void fatMemberValSet()
        {
            for (int i = 0; i < objFinalTotalList.Count; i++)
            {
                clsSaleBillGenrateMember billgenMem = objFinalTotalList[i];
                // Date, bill number and company type are set before any lookup, and stay fixed for
                // all accounts of this bill.
                objFat.F_DATE = dtInvDate.Value.Date;
                objFat.V_NO = null;
                // "R" is the credit invoice type. Only credit sales get a party debit row. Cash
                // sales post only the credit side plus round-off.
                if (cmbInvType.SelectedValue.ToString() == "R")
                {
                    objFat.PARTICULAR = "To Credit Sale Bill No. " + billgenMem.F_BILLNO;
                    objFat.ENTRY = clsFatStaticMember.CREDIT_SALE;
                }
                else
                {
                    objFat.PARTICULAR = "To Cash Sale Bill No. " + billgenMem.F_BILLNO;
                    objFat.ENTRY = clsFatStaticMember.CASH_SALE;
                }

                objFat.F_COMP = billgenMem.F_STTYPE[0];
                objFat.F_BDATE = dtInvDate.Value.Date;
                objFat.F_BILLNO = billgenMem.F_BILLNO;

                if (cmbInvType.SelectedValue.ToString() == "R")
                {
                    objFat.A_CODE = objAms.ID;
                    // The lookup fills objFat.ID for the current A_CODE. That ID decides between
                    // SaveFAT and ModifyFAT, so it must run after each A_CODE change.
                    objFat.getIdFromFatSaleBasedRetail();
                    objFat.DBT_CDT = 'D';
                    // The party debit is stored as a negative total, for example -1000.00 for a
                    // 1000.00 bill. The credit rows below are stored positive.
                    objFat.AMOUNT = -billgenMem.Total;
                    if (objFat.ID == 0)
                    {
                        objFat.SaveFAT();
                    }
                    else
                    {
                        objFat.ModifyFAT();
                    }
                }

                // The narration changes from "To" to "By" for all the credit rows that follow.
                if (cmbInvType.SelectedValue.ToString() == "R")
                {
                    objFat.PARTICULAR = "By Credit Sale Bill No. " + billgenMem.F_BILLNO;
                }
                else
                {
                    objFat.PARTICULAR = "By Cash Sale Bill No. " + billgenMem.F_BILLNO;
                }
                if (billgenMem.ExemputedSale != 0)
                {
                    objFat.A_CODE = clsAmsStaticMember.GST_0_Percent_SALE_Ac;
                    objFat.getIdFromFatSaleBasedRetail();
                    objFat.DBT_CDT = 'C';
                    objFat.AMOUNT = billgenMem.ExemputedSale;
                    if (objFat.ID == 0)
                    {
                        objFat.SaveFAT();
                    }
                    else
                    {
                        objFat.ModifyFAT();
                    }
                }
                else
                {
                    // Zero exempt value: remove any exempt-sale row left from an earlier save of
                    // this bill.
                    objFat.A_CODE = clsAmsStaticMember.GST_0_Percent_SALE_Ac;
                    objFat.getIdFromFatSaleBasedRetail();
                    if (objFat.ID != 0)
                    {
                        objFat.DeleteFAT();
                    }
                }
                // The intra-state branch posts three credit rows per slab: taxable value, CGST and
                // SGST. The inter-state branch posts two: taxable value and IGST. Accounts of the
                // unused scheme are not deleted here.
                if (!IsIgst)
                {
                    // Slab presence is decided by the taxable value alone. With TaxVal5 non-zero,
                    // CGST and SGST rows are written even if their own amounts are 0.
                    if (billgenMem.TaxVal5 != 0)
                    {
                        objFat.A_CODE = clsAmsStaticMember.CGST_SGST_5Percent_SALE_Ac;
                        objFat.getIdFromFatSaleBasedRetail();
                        objFat.DBT_CDT = 'C';
                        objFat.AMOUNT = billgenMem.TaxVal5;
                        if (objFat.ID == 0)
                        {
                            objFat.SaveFAT();
                        }
                        else
                        {
                            objFat.ModifyFAT();
                        }

                        objFat.A_CODE = clsAmsStaticMember.CGST_2Point5Percent_5Percent_Ac;
                        objFat.getIdFromFatSaleBasedRetail();
                        objFat.DBT_CDT = 'C';
                        objFat.AMOUNT = billgenMem.Cgst2;
                        if (objFat.ID == 0)
                        {
                            objFat.SaveFAT();
                        }
                        else
                        {
                            objFat.ModifyFAT();
                        }

                        objFat.A_CODE = clsAmsStaticMember.SGST_2Point5Percent_5Percent_Ac;
                        objFat.getIdFromFatSaleBasedRetail();
                        objFat.DBT_CDT = 'C';
                        objFat.AMOUNT = billgenMem.Sgst2;
                        if (objFat.ID == 0)
                        {
                            objFat.SaveFAT();
                        }
                        else
                        {
                            objFat.ModifyFAT();
                        }
                    }
                    else
                    {
                        objFat.A_CODE = clsAmsStaticMember.CGST_SGST_5Percent_SALE_Ac;
                        objFat.getIdFromFatSaleBasedRetail();
                        if (objFat.ID != 0)
                        {
                            objFat.DeleteFAT();
                        }

                        objFat.A_CODE = clsAmsStaticMember.CGST_2Point5Percent_5Percent_Ac;
                        objFat.getIdFromFatSaleBasedRetail();
                        if (objFat.ID != 0)
                        {
                            objFat.DeleteFAT();
                        }

                        objFat.A_CODE = clsAmsStaticMember.SGST_2Point5Percent_5Percent_Ac;
                        objFat.getIdFromFatSaleBasedRetail();
                        if (objFat.ID != 0)
                        {
                            objFat.DeleteFAT();
                        }
                    }

                    if (billgenMem.TaxVal12 != 0)
                    {
                        objFat.A_CODE = clsAmsStaticMember.CGST_SGST_12Percent_SALE_Ac;
                        objFat.getIdFromFatSaleBasedRetail();
                        objFat.DBT_CDT = 'C';
                        objFat.AMOUNT = billgenMem.TaxVal12;
                        if (objFat.ID == 0)
                        {
                            objFat.SaveFAT();
                        }
                        else
                        {
                            objFat.ModifyFAT();
                        }

                        objFat.A_CODE = clsAmsStaticMember.CGST_6Percent_12Percent_Ac;
                        objFat.getIdFromFatSaleBasedRetail();
                        objFat.DBT_CDT = 'C';
                        objFat.AMOUNT = billgenMem.Cgst6;
                        if (objFat.ID == 0)
                        {
                            objFat.SaveFAT();
                        }
                        else
                        {
                            objFat.ModifyFAT();
                        }

                        objFat.A_CODE = clsAmsStaticMember.SGST_6Percent_12Percent_Ac;
                        objFat.getIdFromFatSaleBasedRetail();
                        objFat.DBT_CDT = 'C';
                        objFat.AMOUNT = billgenMem.Sgst6;
                        if (objFat.ID == 0)
                        {
                            objFat.SaveFAT();
                        }
                        else
                        {
                            objFat.ModifyFAT();
                        }
                    }
                    else
                    {
                        objFat.A_CODE = clsAmsStaticMember.CGST_SGST_12Percent_SALE_Ac;
                        objFat.getIdFromFatSaleBasedRetail();
                        if (objFat.ID != 0)
                        {
                            objFat.DeleteFAT();
                        }

                        objFat.A_CODE = clsAmsStaticMember.CGST_6Percent_12Percent_Ac;
                        objFat.getIdFromFatSaleBasedRetail();
                        if (objFat.ID != 0)
                        {
                            objFat.DeleteFAT();
                        }

                        objFat.A_CODE = clsAmsStaticMember.SGST_6Percent_12Percent_Ac;
                        objFat.getIdFromFatSaleBasedRetail();
                        if (objFat.ID != 0)
                        {
                            objFat.DeleteFAT();
                        }
                    }

                    if (billgenMem.TaxVal18 != 0)
                    {
                        objFat.A_CODE = clsAmsStaticMember.CGST_SGST_18Percent_SALE_Ac;
                        objFat.getIdFromFatSaleBasedRetail();
                        objFat.DBT_CDT = 'C';
                        objFat.AMOUNT = billgenMem.TaxVal18;
                        if (objFat.ID == 0)
                        {
                            objFat.SaveFAT();
                        }
                        else
                        {
                            objFat.ModifyFAT();
                        }

                        objFat.A_CODE = clsAmsStaticMember.CGST_9Percent_18Percent_Ac;
                        objFat.getIdFromFatSaleBasedRetail();
                        objFat.DBT_CDT = 'C';
                        objFat.AMOUNT = billgenMem.Cgst9;
                        if (objFat.ID == 0)
                        {
                            objFat.SaveFAT();
                        }
                        else
                        {
                            objFat.ModifyFAT();
                        }

                        objFat.A_CODE = clsAmsStaticMember.SGST_9Percent_18Percent_Ac;
                        objFat.getIdFromFatSaleBasedRetail();
                        objFat.DBT_CDT = 'C';
                        objFat.AMOUNT = billgenMem.Sgst9;
                        if (objFat.ID == 0)
                        {
                            objFat.SaveFAT();
                        }
                        else
                        {
                            objFat.ModifyFAT();
                        }
                    }
                    else
                    {
                        objFat.A_CODE = clsAmsStaticMember.CGST_SGST_18Percent_SALE_Ac;
                        objFat.getIdFromFatSaleBasedRetail();
                        if (objFat.ID != 0)
                        {
                            objFat.DeleteFAT();
                        }

                        objFat.A_CODE = clsAmsStaticMember.CGST_9Percent_18Percent_Ac;
                        objFat.getIdFromFatSaleBasedRetail();
                        if (objFat.ID != 0)
                        {
                            objFat.DeleteFAT();
                        }

                        objFat.A_CODE = clsAmsStaticMember.SGST_9Percent_18Percent_Ac;
                        objFat.getIdFromFatSaleBasedRetail();
                        if (objFat.ID != 0)
                        {
                            objFat.DeleteFAT();
                        }
                    }

                    if (billgenMem.TaxVal28 != 0)
                    {
                        objFat.A_CODE = clsAmsStaticMember.CGST_SGST_28Percent_SALE_Ac;
                        objFat.getIdFromFatSaleBasedRetail();
                        objFat.DBT_CDT = 'C';
                        objFat.AMOUNT = billgenMem.TaxVal28;
                        if (objFat.ID == 0)
                        {
                            objFat.SaveFAT();
                        }
                        else
                        {
                            objFat.ModifyFAT();
                        }

                        objFat.A_CODE = clsAmsStaticMember.CGST_14Percent_28Percent_Ac;
                        objFat.getIdFromFatSaleBasedRetail();
                        objFat.DBT_CDT = 'C';
                        objFat.AMOUNT = billgenMem.Cgst14;
                        if (objFat.ID == 0)
                        {
                            objFat.SaveFAT();
                        }
                        else
                        {
                            objFat.ModifyFAT();
                        }

                        objFat.A_CODE = clsAmsStaticMember.SGST_14Percent_28Percent_Ac;
                        objFat.getIdFromFatSaleBasedRetail();
                        objFat.DBT_CDT = 'C';
                        objFat.AMOUNT = billgenMem.Sgst14;
                        if (objFat.ID == 0)
                        {
                            objFat.SaveFAT();
                        }
                        else
                        {
                            objFat.ModifyFAT();
                        }
                    }
                    else
                    {
                        objFat.A_CODE = clsAmsStaticMember.CGST_SGST_28Percent_SALE_Ac;
                        objFat.getIdFromFatSaleBasedRetail();
                        if (objFat.ID != 0)
                        {
                            objFat.DeleteFAT();
                        }

                        objFat.A_CODE = clsAmsStaticMember.CGST_14Percent_28Percent_Ac;
                        objFat.getIdFromFatSaleBasedRetail();
                        if (objFat.ID != 0)
                        {
                            objFat.DeleteFAT();
                        }

                        objFat.A_CODE = clsAmsStaticMember.SGST_14Percent_28Percent_Ac;
                        objFat.getIdFromFatSaleBasedRetail();
                        if (objFat.ID != 0)
                        {
                            objFat.DeleteFAT();
                        }
                    }
                }
                else
                {
                    // IGST slabs use their own sale and tax accounts, posted with the same save,
                    // modify or delete rule as above.
                    if (billgenMem.TaxVal5 != 0)
                    {
                        objFat.A_CODE = clsAmsStaticMember.IGST_5Percent_SALE_Ac;
                        objFat.getIdFromFatSaleBasedRetail();
                        objFat.DBT_CDT = 'C';
                        objFat.AMOUNT = billgenMem.TaxVal5;
                        if (objFat.ID == 0)
                        {
                            objFat.SaveFAT();
                        }
                        else
                        {
                            objFat.ModifyFAT();
                        }

                        objFat.A_CODE = clsAmsStaticMember.IGST_5Percent__Ac;
                        objFat.getIdFromFatSaleBasedRetail();
                        objFat.DBT_CDT = 'C';
                        objFat.AMOUNT = billgenMem.Igst5;
                        if (objFat.ID == 0)
                        {
                            objFat.SaveFAT();
                        }
                        else
                        {
                            objFat.ModifyFAT();
                        }
                    }
                    else
                    {
                        objFat.A_CODE = clsAmsStaticMember.IGST_5Percent_SALE_Ac;
                        objFat.getIdFromFatSaleBasedRetail();
                        if (objFat.ID != 0)
                        {
                            objFat.DeleteFAT();
                        }

                        objFat.A_CODE = clsAmsStaticMember.IGST_5Percent__Ac;
                        objFat.getIdFromFatSaleBasedRetail();
                        if (objFat.ID != 0)
                        {
                            objFat.DeleteFAT();
                        }
                    }

                    if (billgenMem.TaxVal12 != 0)
                    {
                        objFat.A_CODE = clsAmsStaticMember.IGST_12Percent_SALE_Ac;
                        objFat.getIdFromFatSaleBasedRetail();
                        objFat.DBT_CDT = 'C';
                        objFat.AMOUNT = billgenMem.TaxVal12;
                        if (objFat.ID == 0)
                        {
                            objFat.SaveFAT();
                        }
                        else
                        {
                            objFat.ModifyFAT();
                        }

                        objFat.A_CODE = clsAmsStaticMember.IGST_12Percent_Ac;
                        objFat.getIdFromFatSaleBasedRetail();
                        objFat.DBT_CDT = 'C';
                        objFat.AMOUNT = billgenMem.Igst12;
                        if (objFat.ID == 0)
                        {
                            objFat.SaveFAT();
                        }
                        else
                        {
                            objFat.ModifyFAT();
                        }
                    }
                    else
                    {
                        objFat.A_CODE = clsAmsStaticMember.IGST_12Percent_SALE_Ac;
                        objFat.getIdFromFatSaleBasedRetail();
                        if (objFat.ID != 0)
                        {
                            objFat.DeleteFAT();
                        }

                        objFat.A_CODE = clsAmsStaticMember.IGST_12Percent_Ac;
                        objFat.getIdFromFatSaleBasedRetail();
                        if (objFat.ID != 0)
                        {
                            objFat.DeleteFAT();
                        }
                    }

                    if (billgenMem.TaxVal18 != 0)
                    {
                        objFat.A_CODE = clsAmsStaticMember.IGST_18Percent_SALE_Ac;
                        objFat.getIdFromFatSaleBasedRetail();
                        objFat.DBT_CDT = 'C';
                        objFat.AMOUNT = billgenMem.TaxVal18;
                        if (objFat.ID == 0)
                        {
                            objFat.SaveFAT();
                        }
                        else
                        {
                            objFat.ModifyFAT();
                        }

                        objFat.A_CODE = clsAmsStaticMember.IGST_18Percent_Ac;
                        objFat.getIdFromFatSaleBasedRetail();
                        objFat.DBT_CDT = 'C';
                        objFat.AMOUNT = billgenMem.Igst18;
                        if (objFat.ID == 0)
                        {
                            objFat.SaveFAT();
                        }
                        else
                        {
                            objFat.ModifyFAT();
                        }
                    }
                    else
                    {
                        objFat.A_CODE = clsAmsStaticMember.IGST_18Percent_SALE_Ac;
                        objFat.getIdFromFatSaleBasedRetail();
                        if (objFat.ID != 0)
                        {
                            objFat.DeleteFAT();
                        }

                        objFat.A_CODE = clsAmsStaticMember.IGST_18Percent_Ac;
                        objFat.getIdFromFatSaleBasedRetail();
                        if (objFat.ID != 0)
                        {
                            objFat.DeleteFAT();
                        }
                    }

                    if (billgenMem.TaxVal28 != 0)
                    {
                        objFat.A_CODE = clsAmsStaticMember.IGST_28Percent_SALE_Ac;
                        objFat.getIdFromFatSaleBasedRetail();
                        objFat.DBT_CDT = 'C';
                        objFat.AMOUNT = billgenMem.TaxVal28;
                        if (objFat.ID == 0)
                        {
                            objFat.SaveFAT();
                        }
                        else
                        {
                            objFat.ModifyFAT();
                        }

                        objFat.A_CODE = clsAmsStaticMember.IGST_28Percent_Ac;
                        objFat.getIdFromFatSaleBasedRetail();
                        objFat.DBT_CDT = 'C';
                        objFat.AMOUNT = billgenMem.Igst28;
                        if (objFat.ID == 0)
                        {
                            objFat.SaveFAT();
                        }
                        else
                        {
                            objFat.ModifyFAT();
                        }
                    }
                    else
                    {
                        objFat.A_CODE = clsAmsStaticMember.IGST_28Percent_SALE_Ac;
                        objFat.getIdFromFatSaleBasedRetail();
                        if (objFat.ID != 0)
                        {
                            objFat.DeleteFAT();
                        }

                        objFat.A_CODE = clsAmsStaticMember.IGST_28Percent_Ac;
                        objFat.getIdFromFatSaleBasedRetail();
                        if (objFat.ID != 0)
                        {
                            objFat.DeleteFAT();
                        }
                    }
                }

                //For RoundOff
                decimal roundOff = Convert.ToDecimal(billgenMem.RoundOff);
                if (roundOff != 0)
                {
                    // The narration depends on the invoice type, but the debit or credit side
                    // below depends only on the sign.
                    if (cmbInvType.SelectedValue.ToString() == "R")
                    {
                        objFat.PARTICULAR = "By Rounding Off Bill No. " + billgenMem.F_BILLNO;
                    }
                    else
                    {
                        objFat.PARTICULAR = "To Rounding Off Bill No. " + billgenMem.F_BILLNO;
                    }
                    objFat.A_CODE = clsAmsStaticMember.Rounding_Off_Ac;
                    objFat.getIdFromFatSaleBasedRetail();

                    // Positive round-off is posted as a credit and negative as a debit. AMOUNT
                    // keeps the sign as it is: RoundOff 0.40 posts 'C' 0.40, and -0.30 posts 'D'
                    // -0.30.
                    if (roundOff > 0)
                    {
                        objFat.DBT_CDT = 'C';
                    }
                    else
                    {
                        objFat.DBT_CDT = 'D';
                    }

                    objFat.AMOUNT = billgenMem.RoundOff;
                    if (objFat.ID == 0)
                    {
                        objFat.SaveFAT();
                    }
                    else
                    {
                        objFat.ModifyFAT();
                    }
                }
                else
                {
                    // No round-off: delete any earlier round-off row for this bill.
                    objFat.A_CODE = clsAmsStaticMember.Rounding_Off_Ac;
                    objFat.getIdFromFatSaleBasedRetail();
                    if (objFat.ID != 0)
                    {
                        objFat.DeleteFAT();
                    }
                }
            }

        }

        private void cmbBillFormat_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The raw index is stored and later compared with the clsSaleStaticMember BILL_FORMAT
            // constants, so the combo's item order must match those values.
            billFormat = cmbBillFormat.SelectedIndex;
        }

        /// <summary>
        /// While the bill or challan chooser is shown, the entry areas are hidden so focus stays on
        /// the format choice. Hiding the chooser restores the areas and returns focus to the
        /// invoice date.
        /// </summary>
        private void pnlBillOrChallanSelection_VisibleChanged(object sender, EventArgs e)
        {
            if (pnlBillOrChallanSelection.Visible)
            {
                pnlHeadLastBill.Hide();
                pnlHead.Hide();
                gridMain.Hide();
                pnlFooter.Hide();
                cmbBillFormat.Focus();
            }
            else
            {
                pnlHeadLastBill.Show();
                pnlHead.Show();
                gridMain.Show();
                pnlFooter.Show();
                dtInvDate.Focus();
            }
        }
    }
}
