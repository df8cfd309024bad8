/*
 * Saves a sale invoice from the form into header, line-item and extension records. sbtMemberValGet
 * writes one header per entry of objFinalTotalList whose Total is positive and stores the returned
 * id back into that entry's SBT_ID. sptMemberValSet then walks the same list and writes each
 * gridMain row under the header whose type matches the row's "sttype" cell, skipping entries whose
 * SBT_ID is 0. Headers therefore have to be saved before line items. The helper objects objSbt,
 * objSpt and objSbtExt are form fields reused for every record, so each save reassigns their
 * fields before calling the data layer.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CrystalDecisions.Shared;
using System.Data.SqlClient;
using System.ServiceProcess;
using GstBilling.AppClass;
using GstBilling.UserCustomControl;
using GstBilling.ErrorReporting;
using System.Management;
using Ionic.Zip;
using OpenQA.Selenium;
using OpenQA.Selenium.Firefox;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace GstBilling.Entry
{
    public partial class fmSale : Form, IMessageFilter
    {
        /// <summary>
        /// Writes the invoice's line items: for every header in objFinalTotalList, each qualifying
        /// grid row is copied into objSpt and then saved, modified or deleted, depending on its
        /// "msptid" cell and its quantity.
        /// </summary>
        private void sptMemberValSet()
        {
            // The other-server helper is created only when IsTalvoTor is set; it stays null
            // otherwise and is only used inside the same IsTalvoTor check further down.
            DbClass.clsSaleFromOtherServer objSaleFrmOtherServer = null;
            if (IsTalvoTor)
            {
                objSaleFrmOtherServer = new DbClass.clsSaleFromOtherServer();
            }

            int SPT_SERIAL;
            // A new invoice takes a fresh serial from objSpt, while an edit reuses the form's
            // existing SPT_SERIAL; either way every line of every header in this save shares one
            // serial.
            if (IsSave)
            {
                SPT_SERIAL = objSpt.getNextSerial();
            }
            else
            {
                SPT_SERIAL = this.SPT_SERIAL;
            }

            // here we have to take list as per total value
            for (int i = 0; i < objFinalTotalList.Count; i++)
            {
                // An SBT_ID of 0 means no header id was recorded for this group, so none of its
                // lines can be attached and the group is skipped.
                if (objFinalTotalList[i].SBT_ID == 0)
                {
                    continue;
                }
                int SBT_ID = objFinalTotalList[i].SBT_ID;
                string F_STTYPE = objFinalTotalList[i].F_STTYPE;
                Char nrf = ' ';
                // The loop stops at Rows.Count - 1, so the final grid row is never read.
                for (int j = 0; j < gridMain.Rows.Count - 1; j++)
                {
                    DataGridViewRow row = gridMain.Rows[j];
                    // A row needs both a type and a quantity, and is written only under the header
                    // whose F_STTYPE equals its "sttype" text; this match is what ties each line
                    // to a header.
                    if (row.Cells["sttype"].Value == null)
                    {
                        continue;
                    }
                    if (row.Cells["qnt"].Value == null)
                    {
                        continue;
                    }
                    if (row.Cells["sttype"].Value.ToString() != F_STTYPE)
                    {
                        continue;
                    }

                    if (IsTalvoTor)
                    {
                        // A row that came from a bill-make record flags that source record on the
                        // other server: true when the quantity is positive, false otherwise.
                        if (row.Cells["sptIdBillMake"].Value != null && row.Cells["sptIdBillMake"].Value != DBNull.Value &&
                        row.Cells["sptIdBillMake"].Value.ToString() != "")
                        {
                            if (Convert.ToDecimal(row.Cells["qnt"].Value) > 0)
                            {
                                objSaleFrmOtherServer.updateBilMakeSpt(Convert.ToInt32(row.Cells["sptIdBillMake"].Value), true);
                            }
                            else
                            {
                                objSaleFrmOtherServer.updateBilMakeSpt(Convert.ToInt32(row.Cells["sptIdBillMake"].Value), false);
                            }
                        }
                    }

                    // objSpt is one shared instance, so each field below is overwritten for every
                    // row before SaveSPT, ModifySPT or DeleteSPT is called.
                    objSpt.BILL_NO = objFinalTotalList[i].F_BILLNO;
                    objSpt.AMS_ID = objAms.ID;
                    objSpt.F_DATE = dtInvDate.Value.Date;
                    objSpt.SBT_ID = SBT_ID;
                    objSpt.PMS_ID = Convert.ToInt32(row.Cells["pmsid"].Value);
                    objSpt.BAT_NO = row.Cells["batch"].Value == null ? "" : row.Cells["batch"].Value.ToString();
                    objSpt.S_QNT = Convert.ToDecimal(row.Cells["qnt"].Value);
                    // F_QNT takes the cell's FormattedValue, the text as displayed, rather than
                    // its raw Value.
                    objSpt.F_QNT = row.Cells["deal"].FormattedValue == null ? "" : row.Cells["deal"].FormattedValue.ToString();
                    objSpt.AMOUNT = Convert.ToDecimal(row.Cells["amt"].Value);
                    objSpt.F_DISC = row.Cells["dis1"].Value == null ? 0 : Convert.ToDecimal(row.Cells["dis1"].Value);
                    objSpt.F_DISC2 = row.Cells["dis2"].Value == null ? 0 : Convert.ToDecimal(row.Cells["dis2"].Value);
                    objSpt.F_DISC3 = 0;// currently not in use.
                    objSpt.F_RATE = Convert.ToDecimal(row.Cells["saleRate"].Value);
                    objSpt.F_MRP = row.Cells["mrp"].Value == null ? 0 : Convert.ToDecimal(row.Cells["mrp"].Value);
                    objSpt.F_SERIAL = SPT_SERIAL;
                    // Only the first character of the type string is stored.
                    objSpt.F_STTYPE = F_STTYPE[0];
                    // The cash/credit flag is the first character of the invoice-type combo's
                    // selected value, the same as the header's CASH_CRDT.
                    objSpt.CASH_CRDT = cmbInvType.SelectedValue.ToString()[0];
                    objSpt.F_EXPDT = row.Cells["exp"].Value == null ? "" : row.Cells["exp"].Value.ToString();
                    objSpt.F_RECSTO = Convert.ToInt32(row.Cells["recsto"].Value);

                    // A null or empty cell becomes 'N'; otherwise the first character is
                    // upper-cased, so "free" gives 'F'. The switch then maps anything other than
                    // N, R or F to 'N', so "x" also gives 'N'.
                    nrf = (row.Cells["nrf"].Value == null || row.Cells["nrf"].Value.ToString() == "") ? 'N' : row.Cells["nrf"].Value.ToString().ToUpper()[0];
                    switch (nrf)
                    {
                        case 'N':
                        case 'R':
                        case 'F':
                            break;
                        default:
                            nrf = 'N';
                            break;
                    }

                    objSpt.F_WHATTODO = nrf;
                    objSpt.F_NETP = Convert.ToDecimal(row.Cells["profit"].Value);
                    objSpt.F_BILLTYPE = F_BILLTYPE;
                    objSpt.F_BOX = "B";
                    objSpt.F_PTR = row.Cells["trade"].Value == null ? 0 : Convert.ToDecimal(row.Cells["trade"].Value);
                    objSpt.F_HSN = row.Cells["hsn"].Value == null ? "" : row.Cells["hsn"].Value.ToString();
                    objSpt.F_CESSRATE = row.Cells["CESS%"].Value == null ? 0 : Convert.ToDecimal(row.Cells["CESS%"].Value);
                    objSpt.F_CESSAMT = row.Cells["CES.UNIT.FACT."].Value == null ? 0 : Convert.ToDecimal(row.Cells["CES.UNIT.FACT."].Value);
                    objSpt.F_TOTCESS = row.Cells["cessTot"].Value == null ? 0 : Convert.ToDecimal(row.Cells["cessTot"].Value);
                    objSpt.F_CESSPERCAMT = row.Cells["cessPercentAmt"].Value == null ? 0 : Convert.ToDecimal(row.Cells["cessPercentAmt"].Value);
                    objSpt.F_CESSAMTAMT = row.Cells["cessAmtAmt"].Value == null ? 0 : Convert.ToDecimal(row.Cells["cessAmtAmt"].Value);
                    objSpt.DIS_AMT = row.Cells["discAmt"].Value == null ? 0 : Convert.ToDecimal(row.Cells["discAmt"].Value);

                    // From version 4.5 allow both tax type 
                    if (MemoryTable.clsPrinterStaticMember.F_TURNOVER_PRV_YR != 1)
                    {
                        // When tax applies (F_TURNOVER_PRV_YR is not 1) and the sale is local,
                        // CGST and SGST come from the grid, and both take "amtAfterDis1" as their
                        // taxable base. IGST amounts stay 0, but the IGST rate is filled with
                        // twice the CGST rate, e.g. 9 gives 18.
                        if (IsIgst == false)
                        {
                            objSpt.F_IGSTRATE = 0;
                            objSpt.F_IGSTAMT = 0;
                            objSpt.F_IGST = 0;

                            objSpt.F_CGSTRATE = Convert.ToDecimal(row.Cells["cgst"].Value);
                            objSpt.F_CGSTAMT = Convert.ToDecimal(row.Cells["amtAfterDis1"].Value);
                            objSpt.F_CGST = Convert.ToDecimal(row.Cells["amtCgst"].Value);

                            objSpt.F_SGSTRATE = Convert.ToDecimal(row.Cells["sgst"].Value);
                            objSpt.F_SGSTAMT = Convert.ToDecimal(row.Cells["amtAfterDis1"].Value);
                            objSpt.F_SGST = Convert.ToDecimal(row.Cells["amtSgst"].Value);

                            if (objSpt.F_CGSTRATE != 0)
                            {
                                objSpt.F_IGSTRATE = objSpt.F_CGSTRATE * 2;
                            }

                        }
                        else
                        {
                            // For an IGST sale the CGST and SGST amounts are zeroed, and the IGST
                            // values come from the grid.
                            objSpt.F_CGSTRATE = 0;
                            objSpt.F_CGSTAMT = 0;
                            objSpt.F_CGST = 0;

                            objSpt.F_SGSTRATE = 0;
                            objSpt.F_SGSTAMT = 0;
                            objSpt.F_SGST = 0;

                            objSpt.F_IGSTRATE = Convert.ToDecimal(row.Cells["igst"].Value);
                            objSpt.F_IGSTAMT = Convert.ToDecimal(row.Cells["amtAfterDis1"].Value);
                            objSpt.F_IGST = Convert.ToDecimal(row.Cells["amtIgst"].Value);

                            // The IGST rate is split evenly into the CGST and SGST rate fields,
                            // e.g. 18 gives 9 and 9, while their amounts stay 0.
                            if (objSpt.F_IGSTRATE != 0)
                            {
                                objSpt.F_CGSTRATE = objSpt.F_IGSTRATE / 2;
                                objSpt.F_SGSTRATE = objSpt.F_IGSTRATE / 2;
                            }
                        }
                    }
                    else
                    {
                        // With F_TURNOVER_PRV_YR equal to 1, every rate and tax amount is 0, but
                        // the line still records its taxable base "amtAfterDis1": in the CGST and
                        // SGST base fields for a local sale, in the IGST base field otherwise.
                        if (IsIgst == false)
                        {
                            objSpt.F_IGSTRATE = 0;
                            objSpt.F_IGSTAMT = 0;
                            objSpt.F_IGST = 0;

                            objSpt.F_CGSTRATE = 0;
                            objSpt.F_CGSTAMT = Convert.ToDecimal(row.Cells["amtAfterDis1"].Value);
                            objSpt.F_CGST = 0;

                            objSpt.F_SGSTRATE = 0;
                            objSpt.F_SGSTAMT = Convert.ToDecimal(row.Cells["amtAfterDis1"].Value);
                            objSpt.F_SGST = 0;
                        }
                        else
                        {
                            objSpt.F_CGSTRATE = 0;
                            objSpt.F_CGSTAMT = 0;
                            objSpt.F_CGST = 0;

                            objSpt.F_SGSTRATE = 0;
                            objSpt.F_SGSTAMT = 0;
                            objSpt.F_SGST = 0;

                            objSpt.F_IGSTRATE = 0;
                            objSpt.F_IGSTAMT = Convert.ToDecimal(row.Cells["amtAfterDis1"].Value);
                            objSpt.F_IGST = 0;
                        }
                    }
                    // Every line written by this method is marked with IS_BILMK set to true.
                    objSpt.IS_BILMK = true;
                    // A null or "0" msptid marks a row not yet stored. It is inserted only when
                    // its quantity is positive, so a new row with zero or negative quantity is not
                    // written at all.
                    if (row.Cells["msptid"].Value == null || row.Cells["msptid"].Value.ToString() == "0")
                    {
                        if (Convert.ToDecimal(row.Cells["qnt"].Value) > 0)
                        {
                            // SaveSPT returns the new line id, which is what gets recorded in the
                            // change log.
                            int FIRST_SPT_ID = objSpt.SaveSPT();
                            clsDbChangesLog.sptModify(FIRST_SPT_ID, "Save");
                        }
                    }
                    else
                    {
                        // For an existing row the stored id is loaded first, so Modify and Delete
                        // act on that record.
                        objSpt.ID = Convert.ToInt32(row.Cells["msptid"].Value);
                        if (Convert.ToDecimal(row.Cells["qnt"].Value) > 0)
                        {
                            objSpt.ModifySPT();
                            clsDbChangesLog.sptModify(objSpt.ID, "Modify");
                        }
                        else
                        {
                            // A non-positive quantity on an existing line removes it; the log
                            // entry is written before DeleteSPT runs, while the id is still in
                            // objSpt.
                            clsDbChangesLog.sptModify(objSpt.ID, "Delete");
                            objSpt.DeleteSPT();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Writes or updates one header per bill group and rebuilds lstSbtId with the header ids
        /// saved in this call.
        /// </summary>
        private void sbtMemberValGet()
        {
            // An invalid date resets IsSaveInProccess and returns before lstSbtId is rebuilt or
            // any record is written.
            if (IsWrongDate() == true)
            {
                MessageBox.Show("Wrong Date Selected, Unable To Save...", "Sale", MessageBoxButtons.OK, MessageBoxIcon.Error);
                IsSaveInProccess = false;
                return;
            }
            lstSbtId = new List<int>();
            for (int i = 0; i < objFinalTotalList.Count; i++)
            {
                clsSaleBillGenrateMember objMem = objFinalTotalList[i];
                // Groups with a zero or negative Total get no header and no entry in lstSbtId, and
                // their SBT_ID is left unchanged.
                if (objMem.Total <= 0)
                {
                    continue;
                }

                objSbt.M_ID = AppClass.clsStaticMember.M_ID;
                objSbt.BNAME_ID = objMem.BNAME_ID;
                objSbt.F_DATE = dtInvDate.Value.Date;
                objSbt.BILL_NO = objMem.F_BILLNO;
                objSbt.AMS_ID = objAms.ID;
                objSbt.CASH_CRDT = cmbInvType.SelectedValue.ToString()[0];
                objSbt.BIL_TOT_AM = objMem.Total;
                // A party with no GSTIN gets the sale-invoice kind; any party with a GSTIN gets
                // the tax-invoice kind.
                if (string.IsNullOrEmpty(objAms.A_GSTIN))
                {
                    objSbt.BIL_TAXABL = AppClass.clsSbtEntryMember.BIL_TAXABL_SALE_INV;
                }
                else
                {
                    objSbt.BIL_TAXABL = AppClass.clsSbtEntryMember.BIL_TAXABL_TAX_INV;
                }
                objSbt.F_CANCEL = false;
                objSbt.F_COMP = objMem.F_STTYPE[0];
                objSbt.F_TNETP = objMem.Profit;
                objSbt.F_BILLTYPE = F_BILLTYPE;
                objSbt.F_SPAMT = objMem.SpecialDiscAmt;
                objSbt.F_ROUND = objMem.RoundOff;
                objSbt.F_DUEDT = objAms.A_DUEDT;

                // The exempted sale amount is kept in F_SGSTAM0.
                objSbt.F_SGSTAM0 = objMem.ExemputedSale; 

                // From version 4.5 allow both tax type 
                if (MemoryTable.clsPrinterStaticMember.F_TURNOVER_PRV_YR != 1)
                {
                    if (IsIgst == false)
                    {
                        // Values named for a half rate go into the field named for the full slab,
                        // e.g. Cgst9 and Sgst9 into F_CGST18 and F_SGST18, and each slab's taxable
                        // value into F_TCSGnn. The IGST fields are zeroed.
                        objSbt.F_CGST5 = objMem.Cgst2;
                        objSbt.F_CGST12 = objMem.Cgst6;
                        objSbt.F_CGST18 = objMem.Cgst9;
                        objSbt.F_CGST28 = objMem.Cgst14;

                        objSbt.F_SGST5 = objMem.Sgst2;
                        objSbt.F_SGST12 = objMem.Sgst6;
                        objSbt.F_SGST18 = objMem.Sgst9;
                        objSbt.F_SGST28 = objMem.Sgst14;
                        objSbt.F_TCSG5 = objMem.TaxVal5;
                        objSbt.F_TCSG12 = objMem.TaxVal12;
                        objSbt.F_TCSG18 = objMem.TaxVal18;
                        objSbt.F_TCSG28 = objMem.TaxVal28;

                        objSbt.F_IGSTAM5 = 0;
                        objSbt.F_IGST5 = 0;
                        objSbt.F_IGSTAM12 = 0;
                        objSbt.F_IGST12 = 0;
                        objSbt.F_IGSTAM18 = 0;
                        objSbt.F_IGST18 = 0;
                        objSbt.F_IGSTAM28 = 0;
                        objSbt.F_IGST28 = 0;
                    }
                    else if (IsIgst == true)
                    {
                        // For an IGST sale each slab's taxable value goes into F_IGSTAMnn and its
                        // tax into F_IGSTnn, while the CGST, SGST and F_TCSG fields are zeroed.
                        objSbt.F_IGSTAM5 = objMem.TaxVal5;
                        objSbt.F_IGST5 = objMem.Igst5;
                        objSbt.F_IGSTAM12 = objMem.TaxVal12;
                        objSbt.F_IGST12 = objMem.Igst12;
                        objSbt.F_IGSTAM18 = objMem.TaxVal18;
                        objSbt.F_IGST18 = objMem.Igst18;
                        objSbt.F_IGSTAM28 = objMem.TaxVal28;
                        objSbt.F_IGST28 = objMem.Igst28;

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
                }
                else
                {
                    // With F_TURNOVER_PRV_YR equal to 1, every slab field is zeroed, taxable
                    // values included. The line items still keep their taxable base.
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

                    objSbt.F_IGSTAM5 = 0;
                    objSbt.F_IGST5 = 0;
                    objSbt.F_IGSTAM12 = 0;
                    objSbt.F_IGST12 = 0;
                    objSbt.F_IGSTAM18 = 0;
                    objSbt.F_IGST18 = 0;
                    objSbt.F_IGSTAM28 = 0;
                    objSbt.F_IGST28 = 0;
                }
                // F_TIME is stamped with the current time on both save and modify.
                objSbt.F_TIME = DateTime.Now;
                objSbt.TCS1 = objMem.TCS_PNT1;
                objSbt.TCS75 = objMem.TCS_075;
                objSbt.F_PCODE2 = objSalesman.ID;

                // Company and division are derived from the whole grid, not from this group's
                // rows, so every header in the invoice gets the same values.
                string storeDistribution = objSaleExt.getDistributionFirstComanyItem(gridMain);
                objSbt.F_COMPANY = storeDistribution == null ? "" : storeDistribution;

                string storeDivision = objSaleExt.getDivisionItem(gridMain);
                objSbt.F_DIVISION = storeDivision == null ? "" : storeDivision;

                objSbt.F_CESSAMT = objMem.F_CESSAMT;

                // The shipping charge and its GST from pnlShipWithGst are copied onto every header
                // of the invoice.
                objSbt.SHIP_VAL = pnlShipWithGst.SHIP_VAL;
                objSbt.SHIP_GST_PERC = pnlShipWithGst.SHIP_GST_RATE;
                objSbt.SHIP_CGST = pnlShipWithGst.SHIP_CGST;
                objSbt.SHIP_SGST = pnlShipWithGst.SHIP_SGST;
                objSbt.SHIP_IGST = pnlShipWithGst.SHIP_IGST;

                // Order number save only when not a distribution sale
                if (IsDistributionSale == false)
                {
                    // For a distribution sale F_ORDNO and F_ORDTHU are not assigned, so objSbt
                    // keeps whatever it held before.
                    objSbt.F_ORDNO = ORD_NO;
                    objSbt.F_ORDTHU = "Online";
                }

                // A new header's id from SaveSBT is written back into objMem.SBT_ID;
                // sptMemberValSet relies on that id later. Order status is updated only on this
                // insert path, while the extension record is ensured on both paths.
                if (objMem.IsSave)
                {
                    objMem.SBT_ID = objSbt.SaveSBT();
                    memberSbtExt_SaveDefault(objMem.SBT_ID);

                    objExtOrder.updateOrderStatus(objMem.SBT_ID);
                    clsDbChangesLog.sbtModify(objMem.SBT_ID, "Save");
                }
                else
                {
                    objSbt.ID = objMem.SBT_ID;
                    objSbt.ModifySBT();
                    memberSbtExt_SaveDefault(objMem.SBT_ID);
                    clsDbChangesLog.sbtModify(objSbt.ID, "Modify");
                }

                // Estimate headers and bill headers are reported to pnlAddLessAmt separately, so
                // an invoice with both kinds sets both ids. A zero SBT_ID is never passed on.
                if (objMem.F_STTYPE[0] != EntryStaticMember.clsBnameEntryMember.F_STTYPE_ESTIMATE)
                {
                    if (objMem.SBT_ID != 0)
                    {

                        pnlAddLessAmt.IsBill = true;
                        pnlAddLessAmt.BILL_SBT_ID = objMem.SBT_ID;
                    }
                }
                else
                {
                    if (objMem.SBT_ID != 0)
                    {
                        pnlAddLessAmt.IsEstimate = true;
                        pnlAddLessAmt.ESTIMATE_SBT_ID = objMem.SBT_ID;
                    }
                }
                // CACR is reassigned on every pass with the same combo value.
                pnlAddLessAmt.CACR = cmbInvType.SelectedValue.ToString()[0];
                lstSbtId.Add(objMem.SBT_ID);
            }
        }
        /// <summary>
        /// Creates the header's extension record only if none exists yet, so calling it again for a
        /// modified header changes nothing.
        /// </summary>
        private void memberSbtExt_SaveDefault(int SBT_ID)
        {
            objSbtExt.SBT_ID = SBT_ID;
            Boolean IsAlreadyExitsInSBT = objSbtExt.IsSbtExits();
            if (!IsAlreadyExitsInSBT)
            {
                // Get Last Record Of AMS, Some Fields Were Saved From Last Sale Bill Into New Sale Bill
                objSbtEway.AMS_ID = objAms.ID;
                // The most recent earlier bill of the same party that has an extension record
                // supplies e-way and transport details. A result of 0 skips the copy.
                int LastSBTId = objSbtEway.getLastIdByPartyJoinSbtExt();
                if (LastSBTId != 0)
                {
                    objSbtExt_Prv.SBT_ID = LastSBTId;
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

                // VEHICLE_NO, EWB_TRNS_DATE and TRNSPORTER_ID, copied above, are overwritten here
                // with an empty string, today's date and 0. Of the ten copied fields, only the
                // other seven carry over into the new record.
                objSbtExt.SBT_ID = SBT_ID;
                objSbtExt.ACK_NO = "";
                objSbtExt.ACK_DATE = DateTime.Now.Date;
                objSbtExt.IRN = "";
                objSbtExt.EWAY_NO = "";
                objSbtExt.VEHICLE_NO = "";
                objSbtExt.GR_NO = "";
                objSbtExt.PO_NO = "";
                objSbtExt.PO_DT = DateTime.Now.Date;
                objSbtExt.EWB_TRNS_DATE = DateTime.Now.Date;
                objSbtExt.TRNSPORTER_ID = 0;
                objSbtExt.SHIP_TO_ID = 0;
                // The record is inserted with empty acknowledgement, IRN, e-way, GR and PO
                // numbers, and with today's date in the date fields.
                objSbtExt.SaveSBTEXT();
            }
        }
    }
}
