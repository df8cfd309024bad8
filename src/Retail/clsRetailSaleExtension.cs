/*
 * Builds and drives the item grid of a retail sale entry. It creates the grid's columns, fills a
 * row from the stock item picked in a product list, and prices each row from a tax-inclusive rate,
 * taking off discounts and then the GST. It keeps stock in step with each quantity or deal edit
 * through the shared objPpt instance. For saving, genrateBillNo groups rows by sttype, reuses or
 * creates a bill number for each group, and passes the list to getFinalTotal, which fills per-slab
 * tax totals, profit and round-off. deleteBill and cancelBill load a saved bill through objSbt,
 * refuse when FTA reports a party amount, and revert stock from the bill's stored item rows before
 * removing or flagging it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using System.Windows.Forms.VisualStyles;
using System.Text.RegularExpressions;
using GstBilling.DbClass;
using GstBilling.GridClass;
using GstBilling.UserCustomControl;
using GstBilling.MemoryTable;
using GstBilling.AppClass;
using GstBilling.Calculations;
using GstBilling.EntryStaticMember;
using System.Data;
using GstBilling.ErrorReporting;

namespace GstBilling.Retail
{
    /// <summary>
    /// Holds one instance each of PPT, SBT, SPT, FAT and FTA and reuses them across calls. Each
    /// method sets the properties it needs on these objects just before calling their database
    /// methods. A property that a later call does not assign keeps the value left by an earlier
    /// call.
    /// </summary>
    class clsRetailSaleExtension
    {
        #region Declaration

        /// <summary>
        /// Shared by every stock-moving method here. Each one sets F_RECSTO and then F_QNT13 or
        /// F_BQNT13 right before calling updateStockNF or updateStockR.
        /// </summary>
        PPT objPpt = new PPT();
        /// <summary>
        /// Used in genrateBillNo, where BIL_TAXABL, BILL_NO, M_ID and F_COMP are set before
        /// getMaxBillNo is called. Also used to load, delete or cancel a saved bill by ID.
        /// </summary>
        SBT objSbt = new SBT();
        /// <summary>
        /// SBT_ID is set on it before it reads a bill's item rows for stock reversal and before
        /// those rows are deleted.
        /// </summary>
        SPT objSpt = new SPT();
        /// <summary>
        /// objFat gets the bill's account, date, entry kind, firm code and number before
        /// DeleteFat_Purchase. objFta is filled the same way to read the party amount that blocks
        /// deletion or cancellation.
        /// </summary>
        FAT objFat = new FAT();
        FTA objFta = new FTA();

        #endregion Declartion

        #region Main Grid Design

        /// <summary>
        /// Creates the item grid's columns in a fixed order. The other methods look columns up by
        /// these names, not by header text, so renaming one makes those lookups return null. The
        /// visible columns are what the user edits. The hidden ones carry per-row state: recsto is
        /// the key passed to objPpt for stock updates, lqnt and lfree are the quantities already
        /// posted to stock, and the rest hold tax splits and the saved bill data used in modify
        /// mode.
        /// </summary>
        internal void mainGridColumn(DataGridView grd, bool IsIgst)
        {
            // nrf is limited to one character. The methods here treat R as a return, F as a row
            // priced at zero in setItemDetailToGrid, and N as a sale that adds to totals.
            grd.Columns.Add("nrf", "NRF");
            grd.Columns.Add("pname", "Product Name");
            grd.Columns.Add("qnt", "Quantity");            
            grd.Columns.Add("deal", "S.Deal");
            grd.Columns.Add("pck", "Packing");            
            grd.Columns.Add("saleRate", "Rate");           
            grd.Columns.Add("dis1", "Dis-1%");
            grd.Columns.Add("dis2", "Dis-2%");
            grd.Columns.Add("GST%", "GST%");           
            grd.Columns.Add("mrp", "M.R.P.");           
            grd.Columns.Add("batch", "Batch");
            grd.Columns.Add("amt", "Amount");
            grd.Columns.Add("exp", "exp");
            grd.Columns.Add("pureqnt", "pureqnt");
            grd.Columns.Add("pmsid", "pmsid");
            grd.Columns.Add("pptid", "pptid");
            grd.Columns.Add("recsto", "recsto");
            grd.Columns.Add("sttype", "sttype");
            grd.Columns.Add("purchaseRate", "PurchaseRate");
            grd.Columns.Add("Purchase-Deal", "Purchase-Deal");
            grd.Columns.Add("PurchaseDis1", "PurchaseDis1");
            grd.Columns.Add("PurchaseDis2", "PurchaseDis2");
            grd.Columns.Add("PPT_PUR_QNT", "PPT_PUR_QNT");
            grd.Columns.Add("PPT_F_QNT", "PPT_F_QNT");
            grd.Columns.Add("profit", "Profit");
            grd.Columns.Add("fillOk", "fillOk");
            grd.Columns.Add("amtAfterDeal", "amtAfterDeal");
            grd.Columns.Add("amtAfterDis1", "amtAfterDis1");
            grd.Columns.Add("amtCgst", "amtCgst");
            grd.Columns.Add("amtSgst", "amtSgst");
            grd.Columns.Add("amtIgst", "amtIgst");           
            grd.Columns.Add("hsn", "HSN");
            grd.Columns.Add("msttype", "msttype");
            grd.Columns.Add("msptid", "msptid");
            grd.Columns.Add("mbillno", "mbillno");
            grd.Columns.Add("msbtid", "msbtid");
            grd.Columns.Add("ostock", "ostock");
            grd.Columns.Add("lqnt", "lqnt");
            grd.Columns.Add("lfree", "");
            grd.Columns.Add("mfd", "mfd");
            grd.Columns.Add("trade", "trade");
            grd.Columns.Add("IsBcValid", "IsBcValid");
            grd.Columns.Add("pptUnit", "UNIT");
            grd.Columns.Add("IS_BILMK", "IS_BILMK");

            grd.Columns["nrf"].Width = 40;
            grd.Columns["pname"].Width = 270;
            grd.Columns["qnt"].Width = 70;           
            grd.Columns["deal"].Width = 70;
            grd.Columns["pck"].Width = 90;            
            grd.Columns["dis1"].Width = 60;
            grd.Columns["dis2"].Width = 60;            
            grd.Columns["GST%"].Width = 60;
            grd.Columns["batch"].Width = 120;            
            // Hidden columns keep their values, so getFinalTotal, amtCalculation and the stock
            // methods can still read them by name.
            grd.Columns["deal"].Visible = false;            
            grd.Columns["dis2"].Visible = false;
            grd.Columns["amt"].Visible = false;
            grd.Columns["exp"].Visible = false;
            grd.Columns["pureqnt"].Visible = false;            
            grd.Columns["pptid"].Visible = false;
            grd.Columns["recsto"].Visible = false;
            grd.Columns["sttype"].Visible = false;
            grd.Columns["purchaseRate"].Visible = false;
            grd.Columns["profit"].Visible = false;
            grd.Columns["fillOk"].Visible = false;
            grd.Columns["amtAfterDeal"].Visible = false;
            grd.Columns["amtAfterDis1"].Visible = false;
            grd.Columns["amtCgst"].Visible = false;
            grd.Columns["amtSgst"].Visible = false;
            grd.Columns["amtIgst"].Visible = false;            
            grd.Columns["amtIgst"].Visible = false;          
            grd.Columns["hsn"].Visible = false;
            grd.Columns["pmsid"].Visible = false;
            grd.Columns["msttype"].Visible = false;
            grd.Columns["msptid"].Visible = false;
            grd.Columns["mbillno"].Visible = false;
            grd.Columns["msbtid"].Visible = false;
            grd.Columns["ostock"].Visible = false;
            grd.Columns["lqnt"].Visible = false;
            grd.Columns["lfree"].Visible = false;
            grd.Columns["PPT_F_QNT"].Visible = false;
            grd.Columns["purchaseRate"].Visible = false;
            grd.Columns["Purchase-Deal"].Visible = false;
            grd.Columns["PurchaseDis1"].Visible = false;
            grd.Columns["PurchaseDis2"].Visible = false;
            grd.Columns["PPT_PUR_QNT"].Visible = false;            
            grd.Columns["mfd"].Visible = false;
            grd.Columns["trade"].Visible = false;
            grd.Columns["IsBcValid"].Visible = false;
            grd.Columns["pptUnit"].Visible = false;
            grd.Columns["IS_BILMK"].Visible = false;
            
            grd.Columns["qnt"].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            grd.Columns["dis1"].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            grd.Columns["saleRate"].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            grd.Columns["GST%"].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            grd.Columns["mrp"].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;


            ((DataGridViewTextBoxColumn)grd.Columns["nrf"]).MaxInputLength = 1;
            ((DataGridViewTextBoxColumn)grd.Columns["pname"]).MaxInputLength = 50;
            ((DataGridViewTextBoxColumn)grd.Columns["qnt"]).MaxInputLength = 8;
            ((DataGridViewTextBoxColumn)grd.Columns["deal"]).MaxInputLength = 10;
            ((DataGridViewTextBoxColumn)grd.Columns["pck"]).MaxInputLength = 10;
            ((DataGridViewTextBoxColumn)grd.Columns["saleRate"]).MaxInputLength = 10;
            ((DataGridViewTextBoxColumn)grd.Columns["dis1"]).MaxInputLength = 5;
            ((DataGridViewTextBoxColumn)grd.Columns["dis2"]).MaxInputLength = 5;
            ((DataGridViewTextBoxColumn)grd.Columns["batch"]).MaxInputLength = 16;
            ((DataGridViewTextBoxColumn)grd.Columns["GST%"]).MaxInputLength = 5;
            ((DataGridViewTextBoxColumn)grd.Columns["mrp"]).MaxInputLength = 10;

            // Packing is copied from the selected stock item in setItemDetailToGrid rather than
            // typed by hand.
            grd.Columns["pck"].ReadOnly = true;

            // Rows are not added or removed through the grid's built-in new-row or Delete key
            // handling.
            grd.AllowUserToAddRows = false;
            grd.AllowUserToDeleteRows = false;

            clsGridDesign.GridDesign_Purchase(grd, true);
        }
        
        #endregion Main Grid Design

        #region Question Mark Grid Desing

        /// <summary>
        /// Styles a lookup grid whose columns come from its data source. It expects columns named
        /// Party Name/Address, Cancel, Date and ID, plus F_NAME1 and PETNT_NAME. If one is missing,
        /// the name indexer returns null and the property access on it throws.
        /// </summary>
        internal void questionMarkGrid(DataGridView grd, bool IsIgst, bool IsPartyWise)
        {            
            grd.ReadOnly = true;
            grd.AllowUserToAddRows = false;
            grd.AllowUserToDeleteRows = false;            
            grd.Columns["Party Name/Address"].Width = 400;
            grd.Columns["Cancel"].Width = 70;
            grd.Columns["Date"].Width = 110;
            
            grd.Columns["ID"].Visible = false;
            grd.Columns["F_NAME1"].Visible = false;
            grd.Columns["PETNT_NAME"].Visible = false;

            clsGridDesign.GridDesign_Purchase(grd, true);
            clsGridDesign.GridColumnAutoAlign(grd);
            // Sorting is turned off on every column, so the row order from the data source is both
            // the order scrollToQuestionGrid searches and the order the user sees.
            grd.Columns.Cast<DataGridViewColumn>().ToList().ForEach(f => { f.SortMode = DataGridViewColumnSortMode.NotSortable; });
        }
 
        /// <summary>
        /// Selects the first row whose Party Name/Address starts with the typed text. StartsWith
        /// here is case-sensitive, so typing "Ra" skips rows that begin with "ra". If no row
        /// matches, the selection and scroll position are left unchanged. A null cell in that
        /// column throws on ToString.
        /// </summary>
        internal void scrollToQuestionGrid(DataGridView gridQuestion, string txtToScrool)
        {
            int index;

            foreach (DataGridViewRow r in gridQuestion.Rows)
            {
                if (r.Cells["Party Name/Address"].Value.ToString().StartsWith(txtToScrool))
                {
                    index = r.Index;

                    gridQuestion.ClearSelection();
                    gridQuestion.Rows[index].Selected = true;
                    // FirstDisplayedScrollingRowIndex scrolls the match to the top of the view.
                    // The CurrentCell assignment then moves keyboard focus to the match's Bill No.
                    // cell, which must be in a visible column or the assignment throws.
                    gridQuestion.FirstDisplayedScrollingRowIndex = index;
                    gridQuestion.Focus();
                    gridQuestion.CurrentCell = gridQuestion.Rows[index].Cells["Bill No."];
                    break;
                }
            }
        }

        #endregion Question Mark Grid Desing

        #region Item Info Assign To Grid

        /// <summary>
        /// Copies the product list's selected row into the main grid's current row. The list's
        /// F_RECSTO identifies the stock entry. Comparing it with the row's previous recsto shows
        /// whether the user picked a different entry, and only then is the rate reset and the stock
        /// posted for the old entry given back. Returns at once if the main grid has no current
        /// row. The list grid must have a current row, or its reads throw.
        /// </summary>
        internal void setItemDetailToGrid(ucProductListStock ucProdLstStk, DataGridView grid, ucCurrentStockPnl pnlStock, bool IsIgst)
        {
            DataGridViewRow current = grid.CurrentRow;
            if (current == null) { return; }

            // A fresh row has no recsto yet, so oldRecSto is 0 and any real selection counts as a
            // change.
            int oldRecSto = current.Cells["recsto"].Value == null ? 0 : Convert.ToInt32(current.Cells["recsto"].Value);
            int newRecSto = Convert.ToInt32(ucProdLstStk.GridSaleItem.CurrentRow.Cells["F_RECSTO"].Value);

            decimal pptUnit = Convert.ToDecimal(ucProdLstStk.GridSaleItem.CurrentRow.Cells["F_UNIT"].Value);
            decimal mrp = Convert.ToDecimal(ucProdLstStk.GridSaleItem.CurrentRow.Cells["M.R.P."].Value);
            // A zero unit or MRP is replaced by 1 so the per-unit rate below never divides by
            // zero. Example: with unit 0 and MRP 45, the rate is 45.00 in either mode.
            pptUnit = pptUnit == 0 ? 1 : pptUnit;
            mrp = mrp == 0 ? 1 : mrp;

            current.Cells["pname"].Value = ucProdLstStk.GridSaleItem.CurrentRow.Cells["Product Name"].Value;
            current.Cells["pck"].Value = ucProdLstStk.GridSaleItem.CurrentRow.Cells["Packing"].Value;

            // nrf must already hold a value here, because ToString on a null cell throws. Rows
            // marked F, in either case, get trade, rate and GST% of 0 in the else branch below.
            if (current.Cells["nrf"].Value.ToString().ToUpper() != "F")
            {
                current.Cells["trade"].Value = ucProdLstStk.GridSaleItem.CurrentRow.Cells["Trade"].Value;

                // The rate is recomputed only when the stock entry changed, so a rate the user
                // edited survives reselecting the same entry. With IS_RET_IN_STRIP set to YES the
                // MRP is the rate. Otherwise the rate is MRP per unit, so MRP 120 with unit 10
                // gives 12.00.
                if (oldRecSto != newRecSto)
                {
                    if (clsStaticMember.IS_RET_IN_STRIP == "YES")
                    {
                        current.Cells["saleRate"].Value = mrp.ToString("0.00");
                    }
                    else
                    {
                        current.Cells["saleRate"].Value = (mrp / pptUnit).ToString("0.00");
                    }
                }

                decimal cgst = Convert.ToDecimal(ucProdLstStk.GridSaleItem.CurrentRow.Cells["CGST"].Value);
                decimal igst = Convert.ToDecimal(ucProdLstStk.GridSaleItem.CurrentRow.Cells["IGST"].Value);
                // For an inter-state sale, GST% is the IGST, falling back to twice the CGST when
                // IGST is 0. For a local sale it is twice the CGST. When CGST is 0 it falls back
                // to IGST, and if both are 0 GST% is 0.
                if (IsIgst == true)
                {
                    if (igst == 0)
                    {
                        current.Cells["GST%"].Value = (cgst * 2);
                    }
                    else
                    {
                        current.Cells["GST%"].Value = igst;
                    }
                }
                else if (cgst == 0)
                {
                    if (igst != 0)
                    {
                        current.Cells["GST%"].Value = igst;
                    }
                    else
                    {
                        current.Cells["GST%"].Value = 0;
                    }
                }
                else
                {
                    current.Cells["GST%"].Value = (cgst * 2);
                }
                
            }
            else
            {
                current.Cells["trade"].Value = 0;
                current.Cells["saleRate"].Value = 0;
                current.Cells["GST%"].Value = 0;
            }

            
            current.Cells["mrp"].Value = mrp;
            current.Cells["batch"].Value = ucProdLstStk.GridSaleItem.CurrentRow.Cells["Batch"].Value;
            current.Cells["exp"].Value = ucProdLstStk.GridSaleItem.CurrentRow.Cells["Expiry"].Value;
            current.Cells["pptid"].Value = ucProdLstStk.GridSaleItem.CurrentRow.Cells["ID"].Value;

            // These calls must run before recsto is overwritten below. Both helpers read the row's
            // current recsto, lqnt, deal and lfree, so the reversal is posted against the old
            // stock entry. Resetting lqnt and lfree to 0 afterwards makes the next quantity or
            // deal validation post its full value against the new entry.
            if (oldRecSto != newRecSto)
            {
                updateStockOnItemOverrideQantity(grid);
                updateStockOnItemOverrideFeeDeal(grid);
                current.Cells["lqnt"].Value = "0";
                current.Cells["lfree"].Value = "0";
                current.Cells["IS_BILMK"].Value = false;
            }

            current.Cells["pmsid"].Value = ucProdLstStk.GridSaleItem.CurrentRow.Cells["PMS_ID"].Value;
            current.Cells["recsto"].Value = ucProdLstStk.GridSaleItem.CurrentRow.Cells["F_RECSTO"].Value;
            current.Cells["sttype"].Value = ucProdLstStk.GridSaleItem.CurrentRow.Cells["COMP"].Value;
            current.Cells["purchaseRate"].Value = ucProdLstStk.GridSaleItem.CurrentRow.Cells["Net.Rate"].Value;
            current.Cells["hsn"].Value = ucProdLstStk.GridSaleItem.CurrentRow.Cells["HSN"].Value;
            current.Cells["fillOk"].Value = "1";
            current.Cells["ostock"].Value = ucProdLstStk.GridSaleItem.CurrentRow.Cells["Stock"].Value;
            if (current.Cells["lqnt"].Value == null) { current.Cells["lqnt"].Value = "0"; }
            // PPT_F_QNT holds the list's Net.Rate, which amtCalculation uses as the purchase rate
            // when working out profit. purchaseRate was assigned from Net.Rate above and is
            // reassigned from St.Rate on the next line, so the St.Rate value is the one kept.
            current.Cells["PPT_F_QNT"].Value = ucProdLstStk.GridSaleItem.CurrentRow.Cells["Net.Rate"].Value;
            current.Cells["purchaseRate"].Value = ucProdLstStk.GridSaleItem.CurrentRow.Cells["St.Rate"].Value;
            current.Cells["Purchase-Deal"].Value = ucProdLstStk.GridSaleItem.CurrentRow.Cells["Purchase-Deal"].Value;
            current.Cells["PurchaseDis1"].Value = ucProdLstStk.GridSaleItem.CurrentRow.Cells["Discount"].Value;
            current.Cells["PurchaseDis2"].Value = ucProdLstStk.GridSaleItem.CurrentRow.Cells["Discount 2"].Value;
            current.Cells["PPT_PUR_QNT"].Value = ucProdLstStk.GridSaleItem.CurrentRow.Cells["PUR_QNT"].Value;
            current.Cells["mfd"].Value = ucProdLstStk.GridSaleItem.CurrentRow.Cells["Company"].Value;
            current.Cells["pptUnit"].Value = pptUnit;
            // deal is cleared to an empty string. The deal helpers read that as not a whole number
            // and post nothing for it.
            current.Cells["deal"].Value = "";

            // Shows ostock to one decimal. setControlLocationBelowCell positions the panel under
            // the current cell before it is shown, brought to the front and enabled.
            pnlStock.LblStock.Text = Convert.ToDecimal(current.Cells["ostock"].Value).ToString("0.0");
            clsGridCellFormating.setControlLocationBelowCell(grid, pnlStock);
            pnlStock.Show();
            pnlStock.BringToFront();
            pnlStock.Enable(true);
        }

        #endregion Item Info Assign To Grid

        #region Item Info Assign To Grid

        /// <summary>
        /// Sets dis1 on the current row from the top discount scheme for account AMS_ID and the
        /// current M_ID. getDetailById loads that scheme into clsDisStaticMember's static fields,
        /// which the checks below read. A global scheme applies to any row, a company scheme only
        /// when the row's mfd equals F_MFD, and a product scheme only when pmsid equals PMS_ID.
        /// With no scheme (id 0 or less) or no match, dis1 keeps its current value.
        /// </summary>
        internal void setDiscountToGrid(DataGridView grd, int AMS_ID)
        {
            DataGridViewRow current = grd.CurrentRow;

            if (current != null)
            {
                int AMS_DIS_ID = clsStaticMember.getDisIdTopOne(AMS_ID, clsStaticMember.M_ID);
                if (AMS_DIS_ID > 0)
                {
                    clsDisStaticMember.getDetailById(AMS_DIS_ID);
                    if (clsDisStaticMember.ENTRY == clsDisEntryMember.ENTRY_GLOBALY)
                    {                                                  
                        current.Cells["dis1"].Value = clsDisStaticMember.F_DISC;
                    }
                    else if (clsDisStaticMember.ENTRY == clsDisEntryMember.ENTRY_COMPANY)
                    {
                        // The as cast yields null for a value that is not a string, and that null
                        // matches only a null F_MFD.
                        string mfd = current.Cells["mfd"].Value as string;                        
                        if (mfd == clsDisStaticMember.F_MFD)
                        {
                            current.Cells["dis1"].Value = clsDisStaticMember.F_DISC;
                        }
                    }
                    else if (clsDisStaticMember.ENTRY == clsDisEntryMember.ENTRY_PRODUCT)
                    {
                        // Convert.ToInt32 turns a null pmsid into 0.
                        int pmsId = Convert.ToInt32(current.Cells["pmsid"].Value);
                        if (pmsId == clsDisStaticMember.PMS_ID && clsDisStaticMember.PMS_ID != null)
                        {                            
                            current.Cells["dis1"].Value = clsDisStaticMember.F_DISC;
                        }
                    }
                }
            }
        }

        #endregion Item Info Assign To Grid

        #region Item Amout Calculation

        /// <summary>
        /// Refreshes the footer for row gr. For a row filled from stock it shows MRP, batch, expiry
        /// and the row amount, plus the per-unit amount amt / qnt; for example, amt 90 and qnt 4
        /// give 22.5. The per-unit value is written only when both numbers are positive; otherwise
        /// the footer keeps its previous value. A row without recsto clears these fields. The item
        /// count and grand total are refreshed even when gr is null.
        /// </summary>
        internal void getItemDetailToGrid(ucSaleFooterPnl ucSaleFootPnl, DataGridViewRow gr, DataGridView grid)
        {
            if (gr != null)
            {

                if (gr.Cells["recsto"].Value != null)
                {
                    ucSaleFootPnl.Mrp = Convert.ToDecimal(gr.Cells["mrp"].Value);
                    ucSaleFootPnl.Batch = gr.Cells["batch"].Value.ToString();
                    ucSaleFootPnl.Expiry = gr.Cells["exp"].Value.ToString();
                    ucSaleFootPnl.CurrentTotal = Convert.ToDecimal(gr.Cells["amt"].Value);

                    decimal qnt = gr.Cells["qnt"].Value == null ? 0 : Convert.ToDecimal(gr.Cells["qnt"].Value);
                    decimal amt = gr.Cells["amt"].Value == null ? 0 : Convert.ToDecimal(gr.Cells["amt"].Value);
                    if (qnt > 0 && amt > 0)
                    {
                        ucSaleFootPnl.SingleQtyAmt = amt / qnt;
                    }
                }
                else
                {
                    ucSaleFootPnl.Mrp = 0;
                    ucSaleFootPnl.Batch = "";
                    ucSaleFootPnl.Expiry = "";
                    ucSaleFootPnl.CurrentTotal = 0;
                    ucSaleFootPnl.SingleQtyAmt = 0;
                }
            }
            ucSaleFootPnl.TotalItems = grid.Rows.Count - 1;
            ucSaleFootPnl.GradTotal = getGrandTotal(grid);

            
        }

        /// <summary>
        /// Prices the current row. Rate times quantity is treated as tax-inclusive: discounts come
        /// off it first, then the GST is backed out. amt keeps the discounted inclusive figure and
        /// amtAfterDis1 the taxable part. Null dis1, dis2, rate, quantity or GST% cells count as 0,
        /// because Convert.ToDecimal(null) returns 0. getFinalTotal and getGrandTotal read only the
        /// cells written here, so they reflect the last run of this method.
        /// </summary>
        internal void amtCalculation(DataGridView grid, bool IsIgst)
        {            
            DataGridViewRow current = grid.CurrentRow;
            if (current == null) { return; }
            decimal dis1 = 0, dis2 = 0, Cgst = 0, Sgst = 0, igst= 0, saleRate = 0;

            if (current.Cells["dis1"].Value != null)
            {
                dis1 = Convert.ToDecimal(current.Cells["dis1"].Value);
            }
            if (current.Cells["dis2"].Value != null)
            {
                dis2 = Convert.ToDecimal(current.Cells["dis2"].Value);
            }
            saleRate = Convert.ToDecimal(current.Cells["saleRate"].Value);
            // GST% is split evenly into CGST and SGST, so 12 gives 6 and 6. igst keeps the full
            // rate.
            Cgst = Convert.ToDecimal(current.Cells["GST%"].Value) / 2;
            Sgst = Convert.ToDecimal(current.Cells["GST%"].Value) / 2;
            igst = Convert.ToDecimal(current.Cells["GST%"].Value);


            //------------Quantity Calculation            
            string dealExpression = "";
            decimal qnt = Convert.ToDecimal(current.Cells["qnt"].Value);

            string[] posValue1;
            if (dealExpression.Contains("+") == true)
            {
                posValue1 = dealExpression.Split('+');
                current.Cells["pureqnt"].Value = clsDealCalculation.pdealmethodforposstive(Convert.ToDecimal(posValue1[0]), Convert.ToDecimal(posValue1[1]), qnt);
            }
            else
            {
                current.Cells["pureqnt"].Value = qnt;
            }

            //--------------Amount Afetr Deal         
            decimal Amtfrdeal = 0;
            decimal pureqnt = Convert.ToDecimal(current.Cells["pureqnt"].Value);

            if (dealExpression.Contains("%") == true)
            {
                Amtfrdeal = pureqnt * saleRate;

                decimal dismain = decimal.Parse(dealExpression.Remove(dealExpression.Length - 1));
                decimal subtractamt = Amtfrdeal * (dismain / 100);
                current.Cells["amtAfterDeal"].Value = (Amtfrdeal - subtractamt).ToString("0.00");
            }
            else if (Regex.IsMatch(dealExpression, @"^\d+\.\d{0,2}$") == true)
            {
                Amtfrdeal = pureqnt * Convert.ToDecimal(saleRate);

                decimal dismain = Convert.ToDecimal(dealExpression);
                decimal subtractamt = dismain * pureqnt;

                current.Cells["amtAfterDeal"].Value = (Amtfrdeal - subtractamt).ToString("0.00");
            }
            else
            {
                Amtfrdeal = pureqnt * Convert.ToDecimal(saleRate);
                current.Cells["amtAfterDeal"].Value = Amtfrdeal.ToString("0.00");
            }
            // Reading the formatted cell back rounds the amount to two decimals before the
            // discounts are applied.
            decimal amtAfterDeal = Convert.ToDecimal(current.Cells["amtAfterDeal"].Value);
            //Amount After Discount 1
            decimal amtAfterDis = 0;
            decimal subStract;
            // Discounts compound: dis1 comes off the after-deal amount, then dis2 comes off what
            // remains. Example: 100.00 with dis1 10 and dis2 5 becomes 90.00, then 85.50.
            if (dis1 != 0)
            {               
                subStract = amtAfterDeal * dis1 * (1 / 100m);
                amtAfterDis = amtAfterDeal - subStract;
            }
            else
            {
                amtAfterDis = amtAfterDeal;
            }

            // Amount After Discount 2
            if (dis2 != 0)
            {
                dis2 = dis2 * (1 / 100m);
                amtAfterDis = amtAfterDis - (amtAfterDis * dis2);
            }

            //GST Calculation       

            decimal taxCgst = 0;
            decimal taxSgst = 0;
            decimal taxIgst = 0;
            decimal taxableAmt = 0;

            // Backs the tax out of the inclusive amount. Local example: 118.00 at GST% 18 gives
            // taxable 118 × 100 / 118 = 100.00, with CGST 9.00 and SGST 9.00. With IsIgst the same
            // amount gives taxable 100.00 and IGST 18.00. Whichever split is not used stays at 0.
            if (IsIgst == false)
            {
                taxableAmt = (amtAfterDis * 100) / (100 + Cgst + Sgst);
                taxCgst = taxableAmt * (1 / 100m) * Cgst;
                taxSgst = taxableAmt * (1 / 100m) * Sgst;
            }
            else
            {
                taxableAmt = (amtAfterDis * 100) / (100 + igst);
                taxIgst = taxableAmt * (1 / 100m) * igst;
            }
            // Stored as two-decimal strings. getFinalTotal sums these rounded values per tax slab.
            current.Cells["amtAfterDis1"].Value = taxableAmt.ToString("0.00");
            current.Cells["amtCgst"].Value = taxCgst.ToString("0.00");
            current.Cells["amtSgst"].Value = taxSgst.ToString("0.00");
            current.Cells["amtIgst"].Value = taxIgst.ToString("0.00");
            current.Cells["amt"].Value = amtAfterDis.ToString("0.00");

            //Purchase Rate Culculation
            if (qnt != 0)
            {
                // Profit divides by the quantity, so a zero quantity stores 0.00 instead.
                // PPT_F_QNT and the per-unit sale amount are divided by the same tax factor, and
                // their difference times the quantity is the row's profit.
                decimal purchaseRate = Convert.ToDecimal(current.Cells["PPT_F_QNT"].Value);
                purchaseRate = (purchaseRate * 100) / (Cgst + Sgst + igst + 100);
                decimal amt = amtAfterDis / qnt;
                amt = (amt * 100) / (Cgst + Sgst + igst + 100);
                current.Cells["profit"].Value = ((amt - purchaseRate) * qnt).ToString("0.00");
            }
            else
            {
                current.Cells["profit"].Value = "0.00";
            }
        }

        /// <summary>
        /// Net total of the grid: N rows add their amt, R rows subtract it, and any other nrf, such
        /// as F, adds nothing. Rows with a null amt are skipped. A non-null amt with a null nrf
        /// throws on ToString. Example: N 100, R 30 and F 0 give 70.
        /// </summary>
        internal decimal getGrandTotal(DataGridView grid)
        {
            decimal grandTotal = 0;

            for (int i = 0; i < grid.Rows.Count; i++)
            {
                if (grid.Rows[i].Cells["amt"].Value != null)
                {
                    if (grid.Rows[i].Cells["nrf"].Value.ToString().ToUpper() == "N")
                    {
                        grandTotal = grandTotal + Convert.ToDecimal(grid.Rows[i].Cells["amt"].Value);
                    }
                    else if (grid.Rows[i].Cells["nrf"].Value.ToString().ToUpper() == "R")
                    {
                        grandTotal = grandTotal - Convert.ToDecimal(grid.Rows[i].Cells["amt"].Value);
                    }
                }
            }

            return grandTotal;
        }

        internal decimal getQuantityTotal(DataGridView grid)
        {
            decimal totalQnt = 0;

            for (int i = 0; i < grid.Rows.Count; i++)
            {
                if (grid.Rows[i].Cells["amt"].Value != null)
                {
                    totalQnt = totalQnt + Convert.ToDecimal(grid.Rows[i].Cells["amt"].Value);
                }
            }

            return totalQnt;
        }
         
        #endregion Item Amout Calculation

        #region Save Sale Bill

        /// <summary>
        /// Rewrites each row's sttype for the chosen bill format, looking only at its first
        /// character. Bill-only turns estimate rows into F_STTYPE_CONVERT_ESTIMATE_TO_FIRST_COMPANY
        /// and leaves other rows alone. Challan-only turns every row that has a type into an
        /// estimate. Any other format changes nothing. genrateBillNo groups rows by this value, so
        /// when it runs afterwards these changes decide which bill each row falls into.
        /// </summary>
        internal void setBillFormat(int billFormat, DataGridView grid)
        {            
            for (int i = 0; i < grid.Rows.Count-1; i++)
            {
                char sttype = grid.Rows[i].Cells["sttype"].Value == null ? ' ' : grid.Rows[i].Cells["sttype"].Value.ToString()[0];                
                if (sttype != ' ')
                {                    
                    if (billFormat == clsSaleStaticMember.BILL_FORMAT_BILL_ONLY)
                    {                        
                        if (sttype == clsBnameEntryMember.F_STTYPE_ESTIMATE)
                        {                            
                            grid.Rows[i].Cells["sttype"].Value = clsBnameEntryMember.F_STTYPE_CONVERT_ESTIMATE_TO_FIRST_COMPANY;
                        }
                    }
                    else if (billFormat == clsSaleStaticMember.BILL_FORMAT_CHALLAN_ONLY)
                    {                        
                        grid.Rows[i].Cells["sttype"].Value = clsBnameEntryMember.F_STTYPE_ESTIMATE;
                    }
                }
            }            
        }

        /// <summary>
        /// Drops bills whose Total is 0 and returns the same list object. When saving, every zero
        /// bill goes. Otherwise only zero bills with SBT_ID 0 go, so a bill already stored keeps
        /// its entry even if its rows now total 0.
        /// </summary>
        internal List<clsSaleBillGenrateMember> removeZeroTotal(List<clsSaleBillGenrateMember> objBillMemberLst, bool IsSave)
        {
            if (IsSave == true)
            {// REMOVE ZERO IF NEW BILL
                for (int i = 0; i < objBillMemberLst.Count; i++)
                {
                    if (objBillMemberLst[i].Total == 0)
                    {
                        objBillMemberLst.RemoveAt(i);
                        // After RemoveAt, the next item shifts into index i, so i is stepped back
                        // to test that item too. Example: totals 0, 0, 5 lose both zeros and leave
                        // 5.
                        i--;
                    }
                }
            }
            else
            {// REMOVE ZERO IF NEW BILL WITH SBT_ID 0                
                for (int i = 0; i < objBillMemberLst.Count; i++)
                {                                        
                    if (objBillMemberLst[i].SBT_ID == 0 && objBillMemberLst[i].Total == 0)
                    {                        
                        objBillMemberLst.RemoveAt(i);
                        i--;
                    }                    
                }
            }
            return objBillMemberLst;
        }

        /// <summary>
        /// Counts rows, excluding the grid's new row, whose pmsid equals pmsId. Rows without a
        /// pmsid are filtered out before Convert.ToInt32, so they are not read as 0.
        /// </summary>
        internal int getProductCountByPmsId(DataGridView grid, int pmsId)
        {
            var rows = grid.Rows.Cast<DataGridViewRow>()
                .Where(x => x.IsNewRow == false).Where(x => x.Cells["pmsid"].Value != null).Where(x => Convert.ToInt32(x.Cells["pmsid"].Value) == pmsId);
            return rows.Count();
        }

        /// <summary>
        /// Distinct msttype values from the rows that have one, compared as text.
        /// </summary>
        internal List<string> getDistinct_m_SttypeList(DataGridView grid)
        {
            var rows = grid.Rows.Cast<DataGridViewRow>()
                .Where(x => x.IsNewRow == false).Where(x => x.Cells["msttype"].Value != null).Select(x => x.Cells["msttype"].Value.ToString()).Distinct();

            return rows.ToList();
        }

        /// <summary>
        /// Distinct sttype values, taken only from rows whose quantity is above 0. Rows with a
        /// null, zero or negative quantity are left out.
        /// </summary>
        internal List<string> getDistinct_SttypeList(DataGridView grid)
        {
            var rows = grid.Rows.Cast<DataGridViewRow>()
                .Where(x => x.IsNewRow == false).Where(x => x.Cells["sttype"].Value != null).Where(x => x.Cells["qnt"].Value != null).Where(x => Convert.ToDecimal(x.Cells["qnt"].Value) > 0).Select(x => x.Cells["sttype"].Value.ToString()).Distinct();

            return rows.ToList();
        }

        /// <summary>
        /// Builds one bill entry per distinct sttype in the grid. If a row carries that type in
        /// msttype, the saved bill number and SBT_ID from that row are reused and IsSave is false.
        /// Otherwise a new number is made and IsSave is true. The list then goes through
        /// getFinalTotal, which fills each entry's totals from the rows with the same sttype.
        /// </summary>
        internal List<clsSaleBillGenrateMember> genrateBillNo(string GSTIN, DataGridView grid, char billType, bool IsIgst)
        {
            List<string> sttypeList = grid.Rows.Cast<DataGridViewRow>()
                .Where(x => x.IsNewRow == false).Where(x => x.Cells["sttype"].Value != null).Select(x => x.Cells["sttype"].Value.ToString()).Distinct().ToList();

            // clsTemp1 does not override equality, so Distinct here compares references and keeps
            // one item per row. getBillNoModifyMode stops at the first item with the type, so the
            // repeats have no effect.
            List<clsTemp1> modifyModeDataList = grid.Rows.Cast<DataGridViewRow>()
               .Where(x => x.IsNewRow == false).Where(x => x.Cells["msttype"].Value != null).Select(x => new clsTemp1
               {
                   STTYPE     = x.Cells["msttype"].Value.ToString(),
                   BILLNO     = x.Cells["mbillno"].Value.ToString(),
                   SBT_ID     = Convert.ToInt32(x.Cells["msbtid"].Value),
               }).Distinct().ToList();

            List<clsSaleBillGenrateMember> objBillList = new List<clsSaleBillGenrateMember>();
            string billNo = "";
            for (int i = 0; i < sttypeList.Count; i++)
            {
                string sttype = sttypeList[i].ToString();

                List<clsTemp2> modifyBill = getBillNoModifyMode(sttype, modifyModeDataList);
                if (modifyBill != null)
                {
                    objBillList.Add(new clsSaleBillGenrateMember
                    {
                        IsSave = false,//mode save or modify      
                        BNAME_ID = clsStaticMember.getFirmId(sttype),
                        F_STTYPE = sttype,
                        F_BILLNO = modifyBill[0].BILLNO,
                        SBT_ID = modifyBill[0].SBT_ID,
                    });
                }
                else
                {                   
                   // A non-empty GSTIN selects the tax invoice series and an empty one the sale
                   // invoice series. billType 'C' picks the cash serial and any other character
                   // the credit serial, looked up for the firm of this sttype.
                   if (string.IsNullOrEmpty(GSTIN) == false)
                    {
                        objSbt.BIL_TAXABL = clsSbtEntryMember.BIL_TAXABL_TAX_INV;

                        if (billType == 'C')
                        {
                            billNo = clsStaticMember.getCashTaxSerial_Retail(clsStaticMember.getFirmId(sttype));
                        }
                        else
                        {
                            billNo = clsStaticMember.getCreditTaxSerial_Retail(clsStaticMember.getFirmId(sttype));
                        }
                    }                    
                    else
                    {
                        objSbt.BIL_TAXABL = clsSbtEntryMember.BIL_TAXABL_SALE_INV;

                        if (billType == 'C')                        
                        {
                            billNo = clsStaticMember.getCashBillSerial_Retail(clsStaticMember.getFirmId(sttype));
                        }
                        else
                        {
                            billNo = clsStaticMember.getCreditBillSerial_Retail(clsStaticMember.getFirmId(sttype));
                        }
                    }

                   // objSbt receives the serial prefix, M_ID and the first character of sttype
                   // before getMaxBillNo is called.
                   objSbt.BILL_NO = billNo;
                   objSbt.M_ID = clsStaticMember.M_ID;
                   objSbt.F_COMP = sttype[0];
                   // billType1 is a parenthesised, quoted list of the local and IGST retail sale
                   // bill types, passed to getMaxBillNo as text.
                   string billType1 = "('" + clsSbtEntryMember.F_BILLTYPE_RETAIL_SALE_LOCAL + "','" + clsSbtEntryMember.F_BILLTYPE_RETAIL_SALE_IGST + "')"; 
                    // The new number continues from the highest stored one for this prefix;
                    // getNextBillNo below shows the arithmetic.
                    billNo = getNextBillNo(objSbt.getMaxBillNo(billType1), billNo);

                    objBillList.Add(new clsSaleBillGenrateMember 
                    {
                        IsSave = true,
                        BNAME_ID = clsStaticMember.getFirmId(sttype),
                        F_STTYPE = sttype,
                        F_BILLNO = billNo,
                    });
                }
            }
           
            return getFinalTotal(grid, objBillList, IsIgst);            
        }

        /// <summary>
        /// Returns a one-item list with the bill number and SBT_ID from the first entry of that
        /// sttype, or null when no entry has it. A null result tells genrateBillNo to create a new
        /// number.
        /// </summary>
        private List<clsTemp2> getBillNoModifyMode(string sttype, List<clsTemp1> gridModifySttypeList)
        {
            List<clsTemp2> objTemp = null;
            for (int i = 0; i < gridModifySttypeList.Count; i++)
            {
                if (gridModifySttypeList[i].STTYPE == sttype)
                {
                    objTemp = new List<clsTemp2>();
                    objTemp.Add(new clsTemp2
                    {
                        BILLNO = gridModifySttypeList[i].BILLNO,
                        SBT_ID = gridModifySttypeList[i].SBT_ID,
                    });
                    break;
                }
            }
            return objTemp;
        }

        /// <summary>
        /// Modify-mode data for one row: the saved sttype, bill number and SBT_ID, read from
        /// msttype, mbillno and msbtid.
        /// </summary>
        private class clsTemp1
        {
            public string STTYPE;
            public string BILLNO;
            public int SBT_ID;               
        }
        
        private class clsTemp2
        {
            public string BILLNO;
            public int SBT_ID;
        }
        
        /// <summary>
        /// Takes the first run of digits in the highest stored bill number, adds 1, and pads the
        /// result to at least five digits after the serial prefix. Example: a max of "CA00042" with
        /// prefix "CA" gives "CA00043", and a number part of 99999 gives the prefix plus 100000. A
        /// null or empty max starts the series at 00001. A non-empty max with no digits gives an
        /// empty match, and Convert.ToInt32 on it throws.
        /// </summary>
        private string getNextBillNo(string BillNo, string SearialChar)
        {
            if (string.IsNullOrEmpty(BillNo))
            {
                return SearialChar + "00001";                
            }
            else
            {
                var result = System.Text.RegularExpressions.Regex.Match(BillNo, @"\d+");
                int integerRes = Convert.ToInt32(result.Value);
                integerRes += 1;
                return SearialChar + integerRes.ToString().PadLeft(5, '0');
            }
        }

        #endregion Save Sale Bill

        #region Update Quantity In Stock

        /// <summary>
        /// Runs while a quantity edit is validated; e carries the typed text. It posts only the
        /// change since the last post, which is the typed quantity minus lqnt. With IS_RET_IN_STRIP
        /// set to NO the change is divided by pptUnit, so unit 10, lqnt 5 and a new quantity of 12
        /// post 0.7; in strip mode 7 is posted. R rows go through F_BQNT13 and updateStockR with no
        /// stock check.
        /// </summary>
        internal void updateStockQantity(DataGridView gridMain, DataGridViewCellValidatingEventArgs e, ucCurrentStockPnl pnlStock)
        {
            decimal pptUnit = Convert.ToDecimal(gridMain.CurrentRow.Cells["pptUnit"].Value);
            if (pptUnit == 0) { pptUnit = 1; }
            // The typed text must parse as a decimal, or Convert.ToDecimal throws.
            decimal iQnt = Convert.ToDecimal(e.FormattedValue.ToString());//write qantity
            decimal oStock = Math.Round(Convert.ToDecimal(gridMain.CurrentRow.Cells["ostock"].Value));//old stock
            decimal oQnt = Convert.ToDecimal(gridMain.CurrentRow.Cells["lqnt"].Value);//old qnt
            // An empty nrf counts as N.
            string nrf = gridMain.CurrentRow.Cells["nrf"].Value == null ? "N" : gridMain.CurrentRow.Cells["nrf"].Value.ToString().ToUpper();
            objPpt.F_RECSTO = Convert.ToInt32(gridMain.CurrentRow.Cells["recsto"].Value);

            if (nrf != "R")
            {
                // A quantity of 0 also clears the deal and calls updateStockFreeDeal with the same
                // event args, whose value is 0. That gives back the free quantity held in lfree as
                // well.
                if (iQnt == 0) { gridMain.CurrentRow.Cells["deal"].Value = 0; updateStockFreeDeal(gridMain, e, pnlStock); }
                // The new quantity is checked against ostock rounded to a whole number. If it is
                // higher, a warning is shown, editing restarts and the edit is cancelled with
                // nothing posted.
                if (iQnt <= oStock)
                {
                    decimal finQnt = (-oQnt) + iQnt;
                    if (clsStaticMember.IS_RET_IN_STRIP == "NO")
                    {
                        objPpt.F_QNT13 = finQnt / pptUnit;
                    }
                    else
                    {
                        objPpt.F_QNT13 = finQnt;
                    }
                    objPpt.updateStockNF();
                    // lqnt stores the absolute value of what was typed, and the next edit
                    // subtracts it.
                    gridMain.CurrentRow.Cells["lqnt"].Value = iQnt < 0 ? iQnt * -1 : iQnt;//last qnt
                }
                else
                {
                    MessageBox.Show("Low Stock.", "Sale", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    gridMain.BeginEdit(true);
                    e.Cancel = true;
                }
            }
            else
            {
                if (clsStaticMember.IS_RET_IN_STRIP == "NO")
                {
                    objPpt.F_BQNT13 = (-oQnt + iQnt) / pptUnit;
                }
                else
                {
                    objPpt.F_BQNT13 = -oQnt + iQnt;
                }
                objPpt.updateStockR();
                gridMain.CurrentRow.Cells["lqnt"].Value = iQnt < 0 ? iQnt * -1 : iQnt;//last qnt
            }
        }
                
        /// <summary>
        /// Applies the same pattern to the free deal quantity, tracked in lfree. Text that is not a
        /// whole number counts as 0, so typing "2.5" or leaving the cell empty gives back the whole
        /// previous free quantity. The stock left for the deal is ostock minus the row's quantity,
        /// with no rounding: ostock 20 and qnt 18 allow a deal of up to 2.
        /// </summary>
        internal void updateStockFreeDeal(DataGridView gridMain, DataGridViewCellValidatingEventArgs e, ucCurrentStockPnl pnlStock)
        {             
            string inQnt1 = e.FormattedValue.ToString(); int inQnt; bool is_number = int.TryParse(inQnt1, out inQnt);
            decimal iQnt = 0; if (is_number == true) { iQnt = inQnt; } //write deal            
            decimal pptUnit = Convert.ToDecimal(gridMain.CurrentRow.Cells["pptUnit"].Value);
            if (pptUnit == 0) { pptUnit = 1; }
            decimal oStock = Convert.ToDecimal(gridMain.CurrentRow.Cells["ostock"].Value) - Convert.ToDecimal(gridMain.CurrentRow.Cells["qnt"].Value);
            decimal oQnt = Convert.ToDecimal(gridMain.CurrentRow.Cells["lfree"].Value);//old deal
            string nrf = gridMain.CurrentRow.Cells["nrf"].Value == null ? "N" : gridMain.CurrentRow.Cells["nrf"].Value.ToString().ToUpper();
            objPpt.F_RECSTO = Convert.ToInt32(gridMain.CurrentRow.Cells["recsto"].Value);

            if (nrf != "R")
            {
                if (iQnt <= oStock)
                {
                    decimal finQnt = (-oQnt) + iQnt;
                    if (clsStaticMember.IS_RET_IN_STRIP == "NO")
                    {
                        objPpt.F_QNT13 = finQnt / pptUnit;
                    }
                    else
                    {
                        objPpt.F_QNT13 = finQnt;
                    }
                    
                    objPpt.updateStockNF();
                    gridMain.CurrentRow.Cells["lfree"].Value = iQnt < 0 ? iQnt * -1 : iQnt;//last deal
                }
                else
                {
                    MessageBox.Show("Low Stock.", "Sale", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    gridMain.BeginEdit(true);
                    e.Cancel = true;
                }
            }
            else
            {
                if (clsStaticMember.IS_RET_IN_STRIP == "NO")
                {
                    objPpt.F_BQNT13 = (-oQnt + iQnt) / pptUnit;
                }
                else
                {
                    objPpt.F_BQNT13 = -oQnt + iQnt;
                }

                objPpt.updateStockR();
                gridMain.CurrentRow.Cells["lfree"].Value = iQnt < 0 ? iQnt * -1 : iQnt;//last deal
            }
        }

        /// <summary>
        /// Gives back the quantity already posted for the row's current stock entry by posting
        /// minus lqnt, divided by pptUnit when IS_RET_IN_STRIP is NO. A row with no recsto has
        /// nothing posted and is skipped, since Convert.ToInt32 of null is 0. Being private, it is
        /// called only from setItemDetailToGrid, before recsto changes.
        /// </summary>
        private void updateStockOnItemOverrideQantity(DataGridView gridMain)
        {
            objPpt.F_RECSTO = Convert.ToInt32(gridMain.CurrentRow.Cells["recsto"].Value);//P_RECSTO

            if (objPpt.F_RECSTO != 0)
            {
                decimal pptUnit = Convert.ToDecimal(gridMain.CurrentRow.Cells["pptUnit"].Value);
                if (pptUnit == 0) { pptUnit = 1; }
                decimal iQnt = Convert.ToDecimal(gridMain.CurrentRow.Cells["qnt"].Value);//QNT
                decimal oQnt = Convert.ToDecimal(gridMain.CurrentRow.Cells["lqnt"].Value);//LQNT 
                string nrf = gridMain.CurrentRow.Cells["nrf"].Value == null ? "N" : gridMain.CurrentRow.Cells["nrf"].Value.ToString().ToUpper();

                // R rows reverse through the return counter instead of the sale counter.
                if (nrf != "R")
                {
                    decimal finQnt = (-oQnt);
                    if (clsStaticMember.IS_RET_IN_STRIP == "NO")
                    {
                        objPpt.F_QNT13 = finQnt / pptUnit;
                    }
                    else
                    {
                        objPpt.F_QNT13 = finQnt;
                    }
                    objPpt.updateStockNF();//NF UPDATE CR                    
                }
                else
                {
                    if (clsStaticMember.IS_RET_IN_STRIP == "NO")
                    {
                        objPpt.F_BQNT13 = (-oQnt) / pptUnit;
                    }
                    else
                    {
                        objPpt.F_BQNT13 = -oQnt;
                    }
                    objPpt.updateStockR();
                }
            }            
        }

        /// <summary>
        /// Gives back the free quantity in lfree, but only when the deal cell holds a whole number.
        /// It follows the same sale or return split as the quantity helper above.
        /// </summary>
        private void updateStockOnItemOverrideFeeDeal(DataGridView gridMain)
        {
            decimal pptUnit = Convert.ToDecimal(gridMain.CurrentRow.Cells["pptUnit"].Value);
            if (pptUnit == 0) { pptUnit = 1; }
            string value1 = gridMain.CurrentRow.Cells["deal"].Value == null ? "" : gridMain.CurrentRow.Cells["deal"].Value.ToString();
            int qnt; bool is_number = int.TryParse(value1, out qnt);
            if (is_number == true)
            {
                decimal iQnt = qnt;//deal
                decimal oQnt = Convert.ToDecimal(gridMain.CurrentRow.Cells["lfree"].Value);//old deal (lfree)
                string nrf = gridMain.CurrentRow.Cells["nrf"].Value == null ? "N" : gridMain.CurrentRow.Cells["nrf"].Value.ToString().ToUpper();

                objPpt.F_RECSTO = Convert.ToInt32(gridMain.CurrentRow.Cells["recsto"].Value);//P_RECSTO

                if (nrf != "R")
                {
                    decimal finQnt = (-oQnt);
                    if (clsStaticMember.IS_RET_IN_STRIP == "NO")
                    {
                        objPpt.F_QNT13 = finQnt / pptUnit;
                    }
                    else
                    {
                        objPpt.F_QNT13 = finQnt;
                    }
                    
                    objPpt.updateStockNF();//NF UPDATE CR                    
                }
                else
                {
                    if (clsStaticMember.IS_RET_IN_STRIP == "NO")
                    {
                        objPpt.F_BQNT13 = (-oQnt) / pptUnit;
                    }
                    else
                    {
                        objPpt.F_BQNT13 = -oQnt;
                    }

                    objPpt.updateStockR();
                }
            }            
        }

        /// <summary>
        /// Undoes the stock effect of every filled row by posting minus the row's qnt, not lqnt. In
        /// unit mode the amount is divided by pptUnit, and nrf decides whether it goes to the sale
        /// or the return counter. Rows without recsto are skipped. Example: an N row with qnt 15
        /// and unit 10 posts -1.5 to F_QNT13.
        /// </summary>
        internal void revertStockOnReferesh(DataGridView gridMain)
        {
            for (int i = 0; i < gridMain.Rows.Count; i++)
            {
                DataGridViewRow current = gridMain.Rows[i];

                if (current.Cells["recsto"].Value != null)
                {
                    decimal pptUnit = Convert.ToDecimal(current.Cells["pptUnit"].Value);
                    if (pptUnit == 0) { pptUnit = 1; }
                    decimal iQnt = Convert.ToDecimal(current.Cells["qnt"].Value);//ReturnQnt                    
                    string nrf = current.Cells["nrf"].Value == null ? "N" : current.Cells["nrf"].Value.ToString().ToUpper();
                    objPpt.F_RECSTO = Convert.ToInt32(current.Cells["recsto"].Value);

                    if (nrf != "R")
                    {
                        if (clsStaticMember.IS_RET_IN_STRIP == "NO")
                        {
                            objPpt.F_QNT13 = -(iQnt / pptUnit);
                        }
                        else
                        {
                            objPpt.F_QNT13 = -iQnt;
                        }
                        objPpt.updateStockNF();
                    }
                    else
                    {
                        if (clsStaticMember.IS_RET_IN_STRIP == "NO")
                        {
                            objPpt.F_BQNT13 = -(iQnt / pptUnit);
                        }
                        else
                        {
                            objPpt.F_BQNT13 = -iQnt;
                        }
                        objPpt.updateStockR();
                    }
                }
            }
        }

        /// <summary>
        /// Does the same reversal for the free deal. Rows whose deal cell is not a whole number are
        /// skipped, and the amount posted is minus the deal quantity.
        /// </summary>
        internal void revertStockOnReferesh_FreeDeal(DataGridView gridMain)
        {
            for (int i = 0; i < gridMain.Rows.Count; i++)
            {
                DataGridViewRow current = gridMain.Rows[i];

                if (current.Cells["recsto"].Value != null)
                {
                    decimal pptUnit = Convert.ToDecimal(current.Cells["pptUnit"].Value);
                    if (pptUnit == 0) { pptUnit = 1; }

                    string value1 = current.Cells["deal"].Value == null ? "" : current.Cells["deal"].Value.ToString();
                    int qnt; bool is_number = int.TryParse(value1, out qnt);
                    if (is_number == true)
                    {
                        decimal iQnt = qnt;//ReturnQnt                    
                        string nrf = current.Cells["nrf"].Value == null ? "N" : current.Cells["nrf"].Value.ToString().ToUpper();
                        objPpt.F_RECSTO = Convert.ToInt32(current.Cells["recsto"].Value);

                        if (nrf != "R")
                        {
                            if (clsStaticMember.IS_RET_IN_STRIP == "NO")
                            {
                                objPpt.F_QNT13 = -(iQnt / pptUnit);
                            }
                            else
                            {
                                objPpt.F_QNT13 = -iQnt;
                            }                            
                            objPpt.updateStockNF();
                        }
                        else
                        {
                            if (clsStaticMember.IS_RET_IN_STRIP == "NO")
                            {
                                objPpt.F_BQNT13 = -(iQnt / pptUnit);
                            }
                            else
                            {
                                objPpt.F_BQNT13 = -iQnt;
                            }
                            objPpt.updateStockR();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reverses a saved bill's stock from its stored item rows. For each row read by SBT_ID,
        /// S_QNT is posted negative against F_RECSTO, divided by F_UNIT in unit mode. Every row
        /// goes to the sale counter through updateStockNF. It needs the item rows to still exist,
        /// which is why deleteBill calls it before DeleteSptBySbtId.
        /// </summary>
        internal void revertStockOnBillCancel(int SBT_ID)
        {
            objSpt.SBT_ID = SBT_ID;
            DataTable dtSpt = objSpt.getSqntRecstoUnitBySbtId();

            for (int i = 0; i < dtSpt.Rows.Count; i++)
            {
                objPpt.F_RECSTO = Convert.ToInt32(dtSpt.Rows[i]["F_RECSTO"]);

                if (clsStaticMember.IS_RET_IN_STRIP == "NO")
                {
                    objPpt.F_QNT13 = -(Convert.ToDecimal(dtSpt.Rows[i]["S_QNT"]) / Convert.ToDecimal(dtSpt.Rows[i]["F_UNIT"]));
                }
                else
                {
                    objPpt.F_QNT13 = -Convert.ToDecimal(dtSpt.Rows[i]["S_QNT"]);
                }
                objPpt.updateStockNF();
            }
        }

        /// <summary>
        /// Does the same for the free quantity column F_QNT. A DBNull value, or one that is not a
        /// whole number, skips the row. The int qnt divided by the decimal pptUnit gives a decimal,
        /// so 3 / 10 posts -0.3.
        /// </summary>
        internal void revertStockOnBillCancel_FreeDeal(int SBT_ID)
        {
            objSpt.SBT_ID = SBT_ID;
            DataTable dtSpt = objSpt.getFqntRecstoUnitBySbtId();

            for (int i = 0; i < dtSpt.Rows.Count; i++)
            {
                decimal pptUnit = Convert.ToDecimal(dtSpt.Rows[i]["F_UNIT"]);

                string value1 = dtSpt.Rows[i]["F_QNT"] == DBNull.Value ? "" : dtSpt.Rows[i]["F_QNT"].ToString();
                int qnt; bool is_number = int.TryParse(value1, out qnt);
                if (is_number == true)
                {                        
                    objPpt.F_RECSTO = Convert.ToInt32(dtSpt.Rows[i]["F_RECSTO"]);
                    if (clsStaticMember.IS_RET_IN_STRIP == "NO")
                    {
                        objPpt.F_QNT13 = -(qnt / pptUnit);
                    }
                    else
                    {
                        objPpt.F_QNT13 = -qnt;
                    }
                    objPpt.updateStockNF();
                }
            }            
        }

        #endregion Main Grid Qnt Update In Stock

        #region Constanc Change

        internal void saveSpsInLocalXml(DataGridView grid)
        {
            DataTable dtSps = clsDataTableWork.GetDataTableFromGrid(grid);
            dtSps.TableName = "SPS";            
        }

        internal void clearFooterPanel(ucSaleFooterPnl pnlFooter)
        {
            pnlFooter.TotalItems = 0;            
            pnlFooter.Mrp = 0;
            pnlFooter.Batch = "";
            pnlFooter.Expiry = "";
            pnlFooter.CurrentTotal = 0;
            pnlFooter.GradTotal = 0;
        }

        #endregion Constanc Change

        #region BillDestroy

        /// <summary>
        /// Deletes a saved bill together with its item rows, stock effect and account entry. It
        /// refuses with a message when FTA reports a cash-bill-to-list amount for the bill's
        /// account, or when F_PDAMT is non-zero. With IsLastBillCheck the bill must also be the
        /// highest-numbered one in its serial; otherwise the user is told that only the last bill
        /// can be deleted.
        /// </summary>
        internal void deleteBill(int SBT_ID, bool IsLastBillCheck)
        {
            objSbt.ID = SBT_ID;
            objSbt.GetSBTDetailByID();

            objFta.M_ID = objSbt.M_ID;
            objFta.A_CODE = objSbt.AMS_ID;
            objFta.ENTRY = clsFtaEntryMember.CASH_BILL_TO_LIST;
            objFta.F_COMP = objSbt.F_COMP;
            objFta.DBT_CDT = 'D';
            objFta.F_BILLNO = objSbt.BILL_NO;
            objFta.F_BDATE = objSbt.F_DATE;

            decimal cashBillTolistTransAmt = 0;
            
            // If the bill has no account, the FTA lookup is skipped and the amount stays 0.
            if (objSbt.AMS_ID != null)
            {
                cashBillTolistTransAmt = objFta.getBillAmtOfParty();
            }            

            if (cashBillTolistTransAmt == 0)
            {                
                if (objSbt.F_PDAMT == 0)
                {                   
                    char billType = objSbt.CASH_CRDT;
                    string searialChar;
                    string BillNo = objSbt.BILL_NO;
                   
                    // The serial prefix is chosen the same way genrateBillNo chooses it: tax or
                    // sale series from BIL_TAXABL, cash for 'C' and credit otherwise, for the firm
                    // of F_COMP.
                    if (objSbt.BIL_TAXABL == clsSbtEntryMember.BIL_TAXABL_TAX_INV)
                    {
                        if (billType == 'C')
                        {
                            searialChar = clsStaticMember.getCashTaxSerial_Retail(clsStaticMember.getFirmId(objSbt.F_COMP.ToString()));
                        }
                        else
                        {
                            searialChar = clsStaticMember.getCreditTaxSerial_Retail(clsStaticMember.getFirmId(objSbt.F_COMP.ToString()));
                        }
                    }
                    else
                    {
                        if (billType == 'C')
                        {
                            searialChar = clsStaticMember.getCashBillSerial_Retail(clsStaticMember.getFirmId(objSbt.F_COMP.ToString()));
                        }
                        else
                        {
                            searialChar = clsStaticMember.getCreditBillSerial_Retail(clsStaticMember.getFirmId(objSbt.F_COMP.ToString()));
                        }
                    }

                    if (IsLastBillCheck == true)//LAST BILL CANCEL
                    {
                        // objSbt.BILL_NO is replaced with the prefix before getMaxBillNo is
                        // called. The bill's own number stays in BillNo for the comparison and for
                        // the FAT entry below. Example: if CA00043 is the highest in the CA
                        // series, only CA00043 can be removed.
                        objSbt.BILL_NO = searialChar;
                        string billType1 = "('" + clsSbtEntryMember.F_BILLTYPE_RETAIL_SALE_LOCAL + "','" + clsSbtEntryMember.F_BILLTYPE_RETAIL_SALE_IGST + "')";
                        if (BillNo == (objSbt.getMaxBillNo(billType1)))
                        {
                            // The change log is written before any row is removed.
                            ErrorReporting.clsDbChangesLog.sbtModify(SBT_ID, "Delete");
                            ErrorReporting.clsDbChangesLog.sptModifySbtId(SBT_ID, "Delete");
                            // Stock is reverted before DeleteSptBySbtId because both revert
                            // methods read the bill's item rows by SBT_ID.
                            revertStockOnBillCancel(SBT_ID);
                            revertStockOnBillCancel_FreeDeal(SBT_ID);

                            objSpt.SBT_ID = objSbt.ID;
                            objSpt.DeleteSptBySbtId();
                            objSbt.DeleteSBT();
                            // Only bills with an account have a FAT entry to remove. CASH_CRDT 'R'
                            // selects the credit-sale entry kind and anything else the cash-sale
                            // kind. The entry is matched on date, account, firm code and the
                            // original bill number.
                            if (objSbt.AMS_ID != null)
                            {
                                objFat.M_ID = objSbt.M_ID;
                                objFat.F_DATE = objSbt.F_DATE.Date;
                                objFat.V_NO = objSbt.AMS_ID;

                                if (objSbt.CASH_CRDT == 'R')
                                {
                                    objFat.ENTRY = clsFatStaticMember.CREDIT_SALE;
                                }
                                else
                                {
                                    objFat.ENTRY = clsFatStaticMember.CASH_SALE;
                                }

                                objFat.F_COMP = objSbt.F_COMP;
                                objFat.F_BDATE = objSbt.F_DATE.Date;
                                objFat.F_BILLNO = BillNo;
                                objFat.DeleteFat_Purchase();
                            }

                        }
                        else
                        {
                            MessageBox.Show("Only Last Bill Is Deletable.", "Delete Bill", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                    else
                    {
                        // Without the last-bill check, the same steps run for any bill that passed
                        // both amount checks.
                        ErrorReporting.clsDbChangesLog.sbtModify(SBT_ID, "Delete");
                        ErrorReporting.clsDbChangesLog.sptModifySbtId(SBT_ID, "Delete");
                        revertStockOnBillCancel(SBT_ID);
                        revertStockOnBillCancel_FreeDeal(SBT_ID);

                        objSpt.SBT_ID = objSbt.ID;
                        objSpt.DeleteSptBySbtId();
                        objSbt.DeleteSBT();
                        if (objSbt.AMS_ID != null)
                        {
                            objFat.M_ID = objSbt.M_ID;
                            objFat.F_DATE = objSbt.F_DATE.Date;
                            objFat.V_NO = objSbt.AMS_ID;

                            if (objSbt.CASH_CRDT == 'R')
                            {
                                objFat.ENTRY = clsFatStaticMember.CREDIT_SALE;
                            }
                            else
                            {
                                objFat.ENTRY = clsFatStaticMember.CASH_SALE;
                            }

                            objFat.F_COMP = objSbt.F_COMP;
                            objFat.F_BDATE = objSbt.F_DATE.Date;
                            objFat.F_BILLNO = BillNo;
                            objFat.DeleteFat_Purchase();
                        }
                    }
                }
                else
                {
                    MessageBox.Show("Transaction Exits. Unable To Delete.", "Delete Bill", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show("Cash Bill To List Transaction Exits. Unable To Delete.", "Delete Bill", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }

        /// <summary>
        /// Marks a saved bill as cancelled instead of deleting it. Its item rows stay in place,
        /// stock is reverted from them, and the account entry is removed. A cash-bill-to-list
        /// amount reported by FTA blocks the cancel with a message.
        /// </summary>
        internal void cancelBill(int SBT_ID)
        {
            ErrorReporting.clsDbChangesLog.sbtModify(SBT_ID, "Cancel");

            objSbt.ID = SBT_ID;
            objSbt.GetSBTDetailByID();
            objFta.M_ID = objSbt.M_ID;
            objFta.A_CODE = objSbt.AMS_ID;
            objFta.ENTRY = clsFtaEntryMember.CASH_BILL_TO_LIST;
            objFta.F_COMP = objSbt.F_COMP;
            objFta.DBT_CDT = 'D';
            objFta.F_BILLNO = objSbt.BILL_NO;
            objFta.F_BDATE = objSbt.F_DATE;

            decimal cashBillTolistTransAmt = 0;
            if (objSbt.AMS_ID != null)
            {
                cashBillTolistTransAmt = objFta.getBillAmtOfParty();
            }

            if (cashBillTolistTransAmt == 0)
            {
                if (objSbt.F_PDAMT == 0)
                {
                    objSbt.F_CANCEL = true;
                    objSbt.CancelBill();
                    // The reversal uses objSbt.ID, which was set from SBT_ID above, and reads the
                    // bill's item rows, which this method does not delete.
                    revertStockOnBillCancel(objSbt.ID);
                    revertStockOnBillCancel_FreeDeal(objSbt.ID);

                    if (objSbt.AMS_ID != null)
                    {
                        objFat.M_ID = objSbt.M_ID;
                        objFat.F_DATE = objSbt.F_DATE.Date;
                        objFat.V_NO = objSbt.AMS_ID;

                        if (objSbt.CASH_CRDT == 'R')
                        {
                            objFat.ENTRY = clsFatStaticMember.CREDIT_SALE;
                        }
                        else
                        {
                            objFat.ENTRY = clsFatStaticMember.CASH_SALE;
                        }

                        objFat.F_COMP = objSbt.F_COMP;
                        objFat.F_BDATE = objSbt.F_DATE.Date;
                        objFat.F_BILLNO = objSbt.BILL_NO;
                        objFat.DeleteFat_Purchase();
                    }
                }
            }
            else
            {
                MessageBox.Show("Cash Bill To List Transaction Exits. Unable To Cancel.", "Cancel Bill", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion BillDestroy

        #region DisplayGrandTotalExemptedTax

        /// <summary>
        /// For each bill entry, walks the grid rows whose sttype equals the entry's F_STTYPE and
        /// fills its totals. These are the net Total (N adds amt, R subtracts it, other codes are
        /// ignored), profit from rows not marked R, and the taxable value and tax amounts per slab.
        /// Local sales bucket rows by half the GST% at 2.5, 6, 9 and 14, and IGST sales by GST% 5,
        /// 12, 18 and 28. Any other rate, including 0, goes into ExemputedSale.
        /// </summary>
        internal List<clsSaleBillGenrateMember> getFinalTotal(DataGridView grid, List<clsSaleBillGenrateMember> objBillList, bool IsIgst)
        {
            decimal exemptedSale = 0;
            decimal cgstTaxVal5 = 0, cgstTaxVal12 = 0, cgstTaxVal18 = 0, cgstTaxVal28 = 0;
            decimal tmpCgst2 = 0, tmpCgst6 = 0, tmpCgst9 = 0, tmpCgst14 = 0;
            decimal tmpSgst2 = 0, tmpSgst6 = 0, tmpSgst9 = 0, tmpSgst14 = 0;
            decimal tmpIgst5 = 0, tmpIgst12 = 0, tmpIgst18 = 0, tmpIgst28 = 0;
            decimal profit = 0;
            char nrf = ' ';
            decimal grandTotal = 0;
            for (int i = 0; i < objBillList.Count; i++)
            {
                string stTypeCurrent = objBillList[i].F_STTYPE;

                for (int j = 0; j < grid.Rows.Count-1; j++)
                {
                    if (grid.Rows[j].Cells["sttype"].Value != null)
                    {
                        if(grid.Rows[j].Cells["sttype"].Value.ToString() == stTypeCurrent)
                        {
                            // The first character of nrf, upper-cased, decides the sign, so n and
                            // N behave alike. A null or empty nrf throws here.
                            nrf = char.ToUpper(grid.Rows[j].Cells["nrf"].Value.ToString()[0]);

                                                        
                            if (nrf == 'N')
                            {
                                grandTotal = grandTotal + Convert.ToDecimal(grid.Rows[j].Cells["amt"].Value);
                            }
                            else if (nrf == 'R')
                            {
                                grandTotal = grandTotal - Convert.ToDecimal(grid.Rows[j].Cells["amt"].Value);
                            }

                            // Returns add nothing to profit, while in every tax bucket below an R
                            // row subtracts its values.
                            if (nrf != 'R')
                            {                                
                                profit = profit + Convert.ToDecimal(grid.Rows[j].Cells["profit"].Value);
                            }

                            if (IsIgst == false)
                            {
                                // The local 5% slab goes to TaxVal5, with Cgst2 and Sgst2 holding
                                // the two 2.5% halves. GST% 12 likewise goes to TaxVal12, Cgst6
                                // and Sgst6. The decimal comparison is exact, so 18.0 matches 9
                                // while 17.9 falls into the exempted total.
                                if (Convert.ToDecimal(grid.Rows[j].Cells["GST%"].Value) / 2 == 2.5m)
                                {
                                    if (nrf != 'R')
                                    {
                                        cgstTaxVal5 = cgstTaxVal5 + Convert.ToDecimal(grid.Rows[j].Cells["amtAfterDis1"].Value);
                                        tmpCgst2 = tmpCgst2 + Convert.ToDecimal(grid.Rows[j].Cells["amtCgst"].Value);
                                        tmpSgst2 = tmpSgst2 + Convert.ToDecimal(grid.Rows[j].Cells["amtSgst"].Value);
                                    }
                                    else
                                    {
                                        cgstTaxVal5 = cgstTaxVal5 - Convert.ToDecimal(grid.Rows[j].Cells["amtAfterDis1"].Value);
                                        tmpCgst2 = tmpCgst2 - Convert.ToDecimal(grid.Rows[j].Cells["amtCgst"].Value);
                                        tmpSgst2 = tmpSgst2 - Convert.ToDecimal(grid.Rows[j].Cells["amtSgst"].Value);
                                    }
                                }
                                else if (Convert.ToDecimal(grid.Rows[j].Cells["GST%"].Value) / 2 == 6)
                                {
                                    if (nrf != 'R')
                                    {
                                        cgstTaxVal12 = cgstTaxVal12 + Convert.ToDecimal(grid.Rows[j].Cells["amtAfterDis1"].Value);
                                        tmpCgst6 = tmpCgst6 + Convert.ToDecimal(grid.Rows[j].Cells["amtCgst"].Value);
                                        tmpSgst6 = tmpSgst6 + Convert.ToDecimal(grid.Rows[j].Cells["amtSgst"].Value);
                                    }
                                    else
                                    {
                                        cgstTaxVal12 = cgstTaxVal12 - Convert.ToDecimal(grid.Rows[j].Cells["amtAfterDis1"].Value);
                                        tmpCgst6 = tmpCgst6 - Convert.ToDecimal(grid.Rows[j].Cells["amtCgst"].Value);
                                        tmpSgst6 = tmpSgst6 - Convert.ToDecimal(grid.Rows[j].Cells["amtSgst"].Value);
                                    }
                                }
                                else if (Convert.ToDecimal(grid.Rows[j].Cells["GST%"].Value) / 2 == 9)
                                {
                                    if (nrf != 'R')
                                    {
                                        cgstTaxVal18 = cgstTaxVal18 + Convert.ToDecimal(grid.Rows[j].Cells["amtAfterDis1"].Value);
                                        tmpCgst9 = tmpCgst9 + Convert.ToDecimal(grid.Rows[j].Cells["amtCgst"].Value);
                                        tmpSgst9 = tmpSgst9 + Convert.ToDecimal(grid.Rows[j].Cells["amtSgst"].Value);

                                    }
                                    else
                                    {
                                        cgstTaxVal18 = cgstTaxVal18 - Convert.ToDecimal(grid.Rows[j].Cells["amtAfterDis1"].Value);
                                        tmpCgst9 = tmpCgst9 - Convert.ToDecimal(grid.Rows[j].Cells["amtCgst"].Value);
                                        tmpSgst9 = tmpSgst9 - Convert.ToDecimal(grid.Rows[j].Cells["amtSgst"].Value);
                                    }
                                }
                                else if (Convert.ToDecimal(grid.Rows[j].Cells["GST%"].Value) / 2 == 14)
                                {
                                    if (nrf != 'R')
                                    {
                                        cgstTaxVal28 = cgstTaxVal28 + Convert.ToDecimal(grid.Rows[j].Cells["amtAfterDis1"].Value);
                                        tmpCgst14 = tmpCgst14 + Convert.ToDecimal(grid.Rows[j].Cells["amtCgst"].Value);
                                        tmpSgst14 = tmpSgst14 + Convert.ToDecimal(grid.Rows[j].Cells["amtSgst"].Value);

                                    }
                                    else
                                    {
                                        cgstTaxVal28 = cgstTaxVal28 - Convert.ToDecimal(grid.Rows[j].Cells["amtAfterDis1"].Value);
                                        tmpCgst14 = tmpCgst14 - Convert.ToDecimal(grid.Rows[j].Cells["amtCgst"].Value);
                                        tmpSgst14 = tmpSgst14 - Convert.ToDecimal(grid.Rows[j].Cells["amtSgst"].Value);
                                    }
                                }
                                else
                                {
                                    if (nrf != 'R')
                                    {
                                        exemptedSale = exemptedSale + Convert.ToDecimal(grid.Rows[j].Cells["amtAfterDis1"].Value);

                                    }
                                    else
                                    {
                                        exemptedSale = exemptedSale - Convert.ToDecimal(grid.Rows[j].Cells["amtAfterDis1"].Value);
                                    }
                                }
                            }
                            else
                            {
                                // IGST slabs are matched on the full rate and share the TaxVal
                                // totals with the local slabs. CGST and SGST stay 0 in this
                                // branch.
                                if (Convert.ToDecimal(grid.Rows[j].Cells["GST%"].Value) == 5)
                                {
                                    if (nrf != 'R')
                                    {
                                        cgstTaxVal5 = cgstTaxVal5 + Convert.ToDecimal(grid.Rows[j].Cells["amtAfterDis1"].Value);
                                        tmpIgst5 = tmpIgst5 + Convert.ToDecimal(grid.Rows[j].Cells["amtIgst"].Value);
                                    }
                                    else
                                    {
                                        cgstTaxVal5 = cgstTaxVal5 - Convert.ToDecimal(grid.Rows[j].Cells["amtAfterDis1"].Value);
                                        tmpIgst5 = tmpIgst5 - Convert.ToDecimal(grid.Rows[j].Cells["amtIgst"].Value);
                                    }
                                }
                                else if (Convert.ToDecimal(grid.Rows[j].Cells["GST%"].Value) == 12)
                                {
                                    if (nrf != 'R')
                                    {
                                        cgstTaxVal12 = cgstTaxVal12 + Convert.ToDecimal(grid.Rows[j].Cells["amtAfterDis1"].Value);
                                        tmpIgst12 = tmpIgst12 + Convert.ToDecimal(grid.Rows[j].Cells["amtIgst"].Value);
                                    }
                                    else
                                    {
                                        cgstTaxVal12 = cgstTaxVal12 - Convert.ToDecimal(grid.Rows[j].Cells["amtAfterDis1"].Value);
                                        tmpIgst12 = tmpIgst12 - Convert.ToDecimal(grid.Rows[j].Cells["amtIgst"].Value);
                                    }
                                }
                                else if (Convert.ToDecimal(grid.Rows[j].Cells["GST%"].Value) == 18)
                                {
                                    if (nrf != 'R')
                                    {
                                        cgstTaxVal18 = cgstTaxVal18 + Convert.ToDecimal(grid.Rows[j].Cells["amtAfterDis1"].Value);
                                        tmpIgst18 = tmpIgst18 + Convert.ToDecimal(grid.Rows[j].Cells["amtIgst"].Value);

                                    }
                                    else
                                    {
                                        cgstTaxVal18 = cgstTaxVal18 - Convert.ToDecimal(grid.Rows[j].Cells["amtAfterDis1"].Value);
                                        tmpIgst18 = tmpIgst18 - Convert.ToDecimal(grid.Rows[j].Cells["amtIgst"].Value);
                                    }
                                }
                                else if (Convert.ToDecimal(grid.Rows[j].Cells["GST%"].Value) == 28)
                                {
                                    if (nrf != 'R')
                                    {
                                        cgstTaxVal28 = cgstTaxVal28 + Convert.ToDecimal(grid.Rows[j].Cells["amtAfterDis1"].Value);
                                        tmpIgst28 = tmpIgst28 + Convert.ToDecimal(grid.Rows[j].Cells["amtIgst"].Value);
                                    }
                                    else
                                    {
                                        cgstTaxVal28 = cgstTaxVal28 - Convert.ToDecimal(grid.Rows[j].Cells["amtAfterDis1"].Value);
                                        tmpIgst28 = tmpIgst28 - Convert.ToDecimal(grid.Rows[j].Cells["amtIgst"].Value);
                                    }
                                }
                                else
                                {
                                    if (nrf != 'R')
                                    {
                                        exemptedSale = exemptedSale + Convert.ToDecimal(grid.Rows[j].Cells["amtAfterDis1"].Value);

                                    }
                                    else
                                    {
                                        exemptedSale = exemptedSale - Convert.ToDecimal(grid.Rows[j].Cells["amtAfterDis1"].Value);
                                    }
                                }
                            }
                        }
                    }
                }

                // Slab totals are rounded to two decimals only after all of the bill's rows are
                // summed. ExemputedSale, Total and Profit are not rounded here.
                cgstTaxVal5 = Math.Round(cgstTaxVal5, 2); cgstTaxVal12 = Math.Round(cgstTaxVal12, 2); cgstTaxVal18 = Math.Round(cgstTaxVal18, 2); cgstTaxVal28 = Math.Round(cgstTaxVal28, 2);
                tmpCgst2 = Math.Round(tmpCgst2, 2); tmpCgst6 = Math.Round(tmpCgst6, 2); tmpCgst9 = Math.Round(tmpCgst9, 2); tmpCgst14 = Math.Round(tmpCgst14, 2);
                tmpSgst2 = Math.Round(tmpSgst2, 2); tmpSgst6 = Math.Round(tmpSgst6, 2); tmpSgst9 = Math.Round(tmpSgst9, 2); tmpSgst14 = Math.Round(tmpSgst14, 2);
                tmpIgst5 = Math.Round(tmpIgst5, 2); tmpIgst12 = Math.Round(tmpIgst12, 2); tmpIgst18 = Math.Round(tmpIgst18, 2); tmpIgst28 = Math.Round(tmpIgst28, 2);
             
                objBillList[i].ExemputedSale = exemptedSale;
                objBillList[i].TaxVal5 = cgstTaxVal5;
                objBillList[i].TaxVal12 = cgstTaxVal12;
                objBillList[i].TaxVal18 = cgstTaxVal18;
                objBillList[i].TaxVal28 = cgstTaxVal28;
                objBillList[i].Cgst2 = tmpCgst2;
                objBillList[i].Cgst6 = tmpCgst6;
                objBillList[i].Cgst9 = tmpCgst9;
                objBillList[i].Cgst14 = tmpCgst14;
                objBillList[i].Sgst2 = tmpSgst2;
                objBillList[i].Sgst6 = tmpSgst6;
                objBillList[i].Sgst9 = tmpSgst9;
                objBillList[i].Sgst14 = tmpSgst14;
                objBillList[i].Igst5 = tmpIgst5;
                objBillList[i].Igst12 = tmpIgst12;
                objBillList[i].Igst18 = tmpIgst18;
                objBillList[i].Igst28 = tmpIgst28;
                objBillList[i].Total = grandTotal;
                objBillList[i].Profit = profit;

                // With the S_ROOSB setting on, Total becomes the nearest whole amount and RoundOff
                // keeps the difference. Math.Round rounds half to even by default, so 1234.56
                // gives 1235 with RoundOff 0.44, and 1234.50 gives 1234 with RoundOff -0.50.
                if (clsBsetStaticMember.S_ROOSB == true)
                {
                    decimal roundOff = Math.Round(objBillList[i].Total);
                    objBillList[i].RoundOff = roundOff - objBillList[i].Total;
                    objBillList[i].Total = roundOff;
                }

                // Every running total is reset so the next bill entry starts from zero. Without
                // this, the second sttype's totals would include the first one's rows.
                tmpCgst14 = tmpSgst14 = tmpIgst28 =
                    tmpCgst9 = tmpSgst9 = tmpIgst18 =
                    tmpCgst6 = tmpSgst6 = tmpIgst12 =
                    tmpCgst2 = tmpSgst2 = tmpIgst5 =
                    cgstTaxVal28 = cgstTaxVal18 = cgstTaxVal12 = cgstTaxVal5 =
                    exemptedSale = 0;
                profit = 0;
                grandTotal = 0;
            }
            return objBillList;
        }

        #endregion DisplayGrandTotalExemptedTax
    }
}
