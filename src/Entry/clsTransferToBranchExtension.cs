/*
 * Backs a branch-transfer entry form built on a DataGridView: it lays out the item grid, fills a
 * row from a chosen stock entry, prices each row, and splits the rows into one bill per sttype
 * value with GST bucket totals. Stock follows edits as they happen. Validating a quantity or free
 * cell posts the change through the shared PPT object, and picking a different stock record,
 * refreshing or cancelling reverses earlier postings. Hidden grid columns carry the state between
 * calls, notably recsto, lqnt and lfree. amtCalculation must run on a row before getGrandTotal,
 * getFinalTotal or the footer can read its amt and tax columns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using GstBilling.AppClass;
using GstBilling.GridClass;
using GstBilling.MemoryTable;
using GstBilling.DbClass;
using GstBilling.Calculations;
using System.Data;
using GstBilling.EntryStaticMember;
using GstBilling.UserCustomControl;


namespace GstBilling.Entry
{
    /// <summary>
    /// Holds no state of its own beyond the three data objects declared further down, which the
    /// stock and bill methods reuse by setting their fields before each call.
    /// </summary>
    class clsTransferToBranchExtension
    {
        /// <summary>
        /// Adds the item grid's columns by name, and the rest of this class reads and writes cells
        /// by these same names, so renaming one here breaks those lookups. Columns used only as
        /// working storage are hidden right after. Any exception is shown in a message box and is
        /// not passed to the caller.
        /// </summary>
        internal void mainGridColumn(DataGridView grd)
        {
            try
            {
                // nrf holds one character; the methods below upper-case it and check it for F, R
                // or N to choose pricing, stock path and sign in the grand total.
                grd.Columns.Add("nrf", "NF");
                grd.Columns.Add("pname", "Product Name");
                grd.Columns.Add("qnt", "Qty");
                grd.Columns.Add("deal", "S.Deal");
                grd.Columns.Add("pck", "Packing");
                grd.Columns.Add("saleRate", "Rate");
                grd.Columns.Add("dis1", "Dis-1%");
                grd.Columns.Add("dis2", "Dis-2%");
                grd.Columns.Add("cgst", "CGST");
                grd.Columns.Add("sgst", "SGST");


                grd.Columns.Add("mrp", "M.R.P.");
                grd.Columns.Add("batch", "Batch");
                grd.Columns.Add("amt", "Amount");                
                grd.Columns.Add("exp", "exp");

                // pureqnt receives the quantity after the deal is applied, and amtCalculation
                // prices that value rather than qnt.
                grd.Columns.Add("pureqnt", "pureqnt");
                grd.Columns.Add("pmsid", "pmsid");

                grd.Columns.Add("pptid", "pptid");
                // recsto names the stock record the row draws from; a null value marks a row not
                // yet filled from the product list, and the stock-revert methods skip such rows.
                grd.Columns.Add("recsto", "recsto");
                grd.Columns.Add("sttype", "sttype");


                grd.Columns.Add("purchaseRate", "PurchaseRate");
                grd.Columns.Add("Purchase-Deal", "Purchase-Deal");
                grd.Columns.Add("PurchaseDis1", "PurchaseDis1");
                grd.Columns.Add("PurchaseDis2", "PurchaseDis2");
                grd.Columns.Add("PPT_PUR_QNT", "PPT_PUR_QNT");
                grd.Columns.Add("PPT_F_QNT", "PPT_F_QNT");


                // The amtAfterDeal, amtAfterDis1, amtCgst and amtSgst columns hold
                // amtCalculation's intermediate results as two-decimal text; getFinalTotal later
                // sums them by tax rate.
                grd.Columns.Add("fillOk", "fillOk");
                grd.Columns.Add("amtAfterDeal", "amtAfterDeal");
                grd.Columns.Add("amtAfterDis1", "amtAfterDis1");
                grd.Columns.Add("amtCgst", "amtCgst");
                grd.Columns.Add("amtSgst", "amtSgst");

                grd.Columns.Add("hsn", "HSN");

                // The m-prefixed columns carry a loaded bill's sttype, number and id, which
                // genrateBillNo uses to reuse an existing bill number instead of issuing a new
                // one.
                grd.Columns.Add("msttype", "msttype");
                grd.Columns.Add("msptid", "msptid");
                grd.Columns.Add("mbillno", "mbillno");
                grd.Columns.Add("msbtid", "msbtid");

                // ostock is the stock shown when the item was picked, and lqnt and lfree are the
                // quantity and free amount last posted to stock, so each later edit posts only the
                // difference.
                grd.Columns.Add("ostock", "ostock");
                grd.Columns.Add("lqnt", "lqnt");//Last Quantity
                grd.Columns.Add("lfree", "");//Last Free
                grd.Columns.Add("mfd", "mfd");
                grd.Columns.Add("trade", "trade");
                grd.Columns.Add("PPT_F_BOX", "PPT_F_BOX");
                grd.Columns.Add("PPT_F_CASE", "PPT_F_CASE");

                #region grid hide columns
                grd.Columns["nrf"].Width = 40;
                grd.Columns["pname"].Width = 270;
                grd.Columns["qnt"].Width = 70;
                grd.Columns["deal"].Width = 70;
                grd.Columns["pck"].Width = 90;
                grd.Columns["dis1"].Width = 60;
                grd.Columns["dis2"].Width = 60;
                grd.Columns["cgst"].Width = 60;
                grd.Columns["sgst"].Width = 60;
                grd.Columns["mrp"].Visible = false;
                grd.Columns["dis1"].Visible = false;
                grd.Columns["dis2"].Visible = false;
                grd.Columns["batch"].Visible = false;
                grd.Columns["amt"].Visible = false;
                grd.Columns["exp"].Visible = false;
                grd.Columns["pureqnt"].Visible = false;
                grd.Columns["pptid"].Visible = false;
                grd.Columns["recsto"].Visible = false;
                grd.Columns["sttype"].Visible = false;
                grd.Columns["purchaseRate"].Visible = false;
                grd.Columns["fillOk"].Visible = false;
                grd.Columns["amtAfterDeal"].Visible = false;
                grd.Columns["amtAfterDis1"].Visible = false;
                grd.Columns["amtCgst"].Visible = false;
                grd.Columns["amtSgst"].Visible = false;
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

                grd.Columns["PPT_F_BOX"].Visible = false;
                grd.Columns["PPT_F_CASE"].Visible = false;
                #endregion grid hide columns
                #region S_NOD (No.of Discount)
                // S_NOD sets how many discount columns show: 1 shows dis1, 2 shows dis1 and dis2,
                // and null or any other value leaves both hidden as set above.
                if (clsBsetStaticMember.S_NOD.HasValue)
                {
                    if (clsBsetStaticMember.S_NOD == 1 && clsBsetStaticMember.S_NOD.HasValue)
                    {
                        grd.Columns["dis1"].Visible = true;
                    }
                    else if (clsBsetStaticMember.S_NOD == 2 && clsBsetStaticMember.S_NOD.HasValue)
                    {
                        grd.Columns["dis1"].Visible = true;
                        grd.Columns["dis2"].Visible = true;
                    }
                }
                #endregion
                #region Batch Number Visibility(S_BNTCIB)
                // The batch column is shown only when the S_BNTCIB setting is on.
                if (clsBsetStaticMember.S_BNTCIB)
                {
                    grd.Columns["batch"].Visible = true;
                }
                #endregion

                #region Alignment

                grd.Columns["qnt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                grd.Columns["dis1"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                grd.Columns["dis2"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                grd.Columns["saleRate"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                grd.Columns["cgst"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                grd.Columns["sgst"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                #endregion Alignment
                #region MaxInputLength
                ((DataGridViewTextBoxColumn)grd.Columns["nrf"]).MaxInputLength = 1;
                ((DataGridViewTextBoxColumn)grd.Columns["pname"]).MaxInputLength = 50;
                ((DataGridViewTextBoxColumn)grd.Columns["qnt"]).MaxInputLength = 6;
                ((DataGridViewTextBoxColumn)grd.Columns["deal"]).MaxInputLength = 10;
                ((DataGridViewTextBoxColumn)grd.Columns["pck"]).MaxInputLength = 10;
                ((DataGridViewTextBoxColumn)grd.Columns["saleRate"]).MaxInputLength = 8;
                ((DataGridViewTextBoxColumn)grd.Columns["dis1"]).MaxInputLength = 5;
                ((DataGridViewTextBoxColumn)grd.Columns["dis2"]).MaxInputLength = 5;
                ((DataGridViewTextBoxColumn)grd.Columns["batch"]).MaxInputLength = 16;
                ((DataGridViewTextBoxColumn)grd.Columns["cgst"]).MaxInputLength = 5;
                ((DataGridViewTextBoxColumn)grd.Columns["sgst"]).MaxInputLength = 5;
                #endregion MaxInputLength          
                
                // Packing is read-only because setItemDetailToGrid fills it from the chosen
                // product. The user cannot add or delete rows through the grid itself.
                grd.Columns["pck"].ReadOnly = true;
                grd.AllowUserToAddRows = false;
                grd.AllowUserToDeleteRows = false;
                clsGridDesign.GridDesign_Purchase(grd, true);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// Sets up the search-result grid. It expects columns named ID, Party Name/Address, Cancel,
        /// Date and No.of.Print to exist already. A missing one raises an exception, which is
        /// caught and shown in a message box. Sorting is turned off on every column so the rows
        /// keep the order they were loaded in.
        /// </summary>
        internal void questionMarkGrid(DataGridView grd)
        {
            try
            {
                grd.ReadOnly = true;
                grd.AllowUserToAddRows = false;
                grd.AllowUserToDeleteRows = false;
                grd.Columns["ID"].Visible = false;
                grd.Columns["Party Name/Address"].Width = 530;
                grd.Columns["Cancel"].Width = 70;
                grd.Columns["Date"].Width = 110;
                grd.Columns["No.of.Print"].Width = 80;
                clsGridDesign.GridDesign_Purchase(grd, true);
                #region Aligment Center
                clsGridDesign.GridColumnAutoAlign(grd);
                #endregion
                #region Sorting Mode
                grd.Columns.Cast<DataGridViewColumn>().ToList().ForEach(f => f.SortMode = DataGridViewColumnSortMode.NotSortable);
                #endregion Sorting Mode

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// Copies the product list's current row into the item grid's current row, then shows the
        /// stock panel under the cell. recSto is the record the row held before (0 when empty) and
        /// recStoOld is the one just picked. When they differ, the item has changed, so the rate is
        /// replaced and earlier stock postings are undone. When they match, the rate already in the
        /// row is kept.
        /// </summary>
        internal void setItemDetailToGrid(ucProductListStock ucProdLstStk, DataGridView grid, ucCurrentStockPnl pnlStock)
        {
            DataGridViewRow gr = grid.CurrentRow;
            if (gr == null) { return; }


            int recSto = gr.Cells["recsto"].Value == null ? 0 : Convert.ToInt32(gr.Cells["recsto"].Value);
            int recStoOld = Convert.ToInt32(ucProdLstStk.GridSaleItem.CurrentRow.Cells["F_RECSTO"].Value);

            gr.Cells["pname"].Value = ucProdLstStk.GridSaleItem.CurrentRow.Cells["Product Name"].Value;
            gr.Cells["pck"].Value = ucProdLstStk.GridSaleItem.CurrentRow.Cells["Packing"].Value;           

            // Free rows (nrf F) get no trade value, rate or GST, and their deal is blanked further
            // down; every other row takes these from the product.
            if (gr.Cells["nrf"].Value.ToString().ToUpper() != "F")
            {
                gr.Cells["trade"].Value = ucProdLstStk.GridSaleItem.CurrentRow.Cells["Trade"].Value;

                if (recSto != recStoOld) //Only set if value not preset(when quantity is overridden);
                {
                    gr.Cells["saleRate"].Value = ucProdLstStk.GridSaleItem.CurrentRow.Cells["Net.Rate"].Value;
                }

                decimal CGST = Convert.ToDecimal(ucProdLstStk.GridSaleItem.CurrentRow.Cells["CGST"].Value);
                decimal IGST = Convert.ToDecimal(ucProdLstStk.GridSaleItem.CurrentRow.Cells["IGST"].Value);
                // When the product has no CGST but does have IGST, half the IGST goes to each of
                // CGST and SGST. Example: IGST 12 gives 6 and 6. If both are 0, so are CGST and
                // SGST.
                if (CGST == 0)
                {
                    if (IGST != 0)
                    {
                        gr.Cells["cgst"].Value = IGST / 2;
                        gr.Cells["sgst"].Value = IGST / 2;
                    }
                    else
                    {
                        gr.Cells["cgst"].Value = 0;
                        gr.Cells["sgst"].Value = 0;
                    }
                }
                else
                {
                    // A non-zero CGST is copied to both CGST and SGST; for example CGST 9 sets 9
                    // and 9.
                    gr.Cells["cgst"].Value = CGST;
                    gr.Cells["sgst"].Value = CGST;
                }
            }
            else
            {
                gr.Cells["trade"].Value = 0;
                gr.Cells["saleRate"].Value = 0;
                gr.Cells["cgst"].Value = 0;
                gr.Cells["sgst"].Value = 0;
            }

            gr.Cells["mrp"].Value = ucProdLstStk.GridSaleItem.CurrentRow.Cells["M.R.P."].Value;
            gr.Cells["batch"].Value = ucProdLstStk.GridSaleItem.CurrentRow.Cells["Batch"].Value;
            gr.Cells["exp"].Value = ucProdLstStk.GridSaleItem.CurrentRow.Cells["Expiry"].Value;
            gr.Cells["pptid"].Value = ucProdLstStk.GridSaleItem.CurrentRow.Cells["ID"].Value;

            // The reversals must run before recsto is overwritten below, since both read the row's
            // recsto to know which stock record to give back to. lqnt and lfree then reset to 0,
            // so the next quantity or free edit posts its full value against the new record.
            if (recSto != recStoOld) //Only set if value not preset(when quantity is overridden);
            {
                updateStockOnItemOverrideQantity(grid);
                updateStockOnItemOverrideFeeDeal(grid);
                gr.Cells["lqnt"].Value = "0";
                gr.Cells["lfree"].Value = "0";
            }         

            gr.Cells["pmsid"].Value = ucProdLstStk.GridSaleItem.CurrentRow.Cells["PMS_ID"].Value;
            gr.Cells["recsto"].Value = ucProdLstStk.GridSaleItem.CurrentRow.Cells["F_RECSTO"].Value;
            gr.Cells["sttype"].Value = ucProdLstStk.GridSaleItem.CurrentRow.Cells["COMP"].Value;
            gr.Cells["purchaseRate"].Value = ucProdLstStk.GridSaleItem.CurrentRow.Cells["Net.Rate"].Value;
            gr.Cells["hsn"].Value = ucProdLstStk.GridSaleItem.CurrentRow.Cells["HSN"].Value;
            gr.Cells["fillOk"].Value = "1";
            gr.Cells["ostock"].Value = ucProdLstStk.GridSaleItem.CurrentRow.Cells["Stock"].Value;
            // A row seen for the first time gets lqnt 0, meaning nothing has been posted to stock
            // for it yet.
            if (gr.Cells["lqnt"].Value == null)
            {
                gr.Cells["lqnt"].Value = "0";
            }

            gr.Cells["PPT_F_QNT"].Value = ucProdLstStk.GridSaleItem.CurrentRow.Cells["Net.Rate"].Value;
            gr.Cells["purchaseRate"].Value = ucProdLstStk.GridSaleItem.CurrentRow.Cells["St.Rate"].Value;
            gr.Cells["Purchase-Deal"].Value = ucProdLstStk.GridSaleItem.CurrentRow.Cells["Purchase-Deal"].Value;
            gr.Cells["PurchaseDis1"].Value = ucProdLstStk.GridSaleItem.CurrentRow.Cells["Discount"].Value;
            gr.Cells["PurchaseDis2"].Value = ucProdLstStk.GridSaleItem.CurrentRow.Cells["Discount 2"].Value;
            gr.Cells["PPT_PUR_QNT"].Value = ucProdLstStk.GridSaleItem.CurrentRow.Cells["PUR_QNT"].Value;
            gr.Cells["mfd"].Value = ucProdLstStk.GridSaleItem.CurrentRow.Cells["Company"].Value;

            // A deal the user already entered is kept; only an empty deal takes the product's
            // Sale-Deal. Free rows always get an empty deal.
            if (gr.Cells["nrf"].Value.ToString().ToUpper() != "F")
            {
                if ((gr.Cells["deal"].Value == DBNull.Value || gr.Cells["deal"].Value == null))
                {
                    gr.Cells["deal"].Value = ucProdLstStk.GridSaleItem.CurrentRow.Cells["Sale-Deal"].Value;
                }
            }
            else
            {
                gr.Cells["deal"].Value = "";
            }
            gr.Cells["PPT_F_BOX"].Value = ucProdLstStk.GridSaleItem.CurrentRow.Cells["Box"].Value;
            gr.Cells["PPT_F_CASE"].Value = ucProdLstStk.GridSaleItem.CurrentRow.Cells["Case"].Value;
            // The panel shows ostock with one decimal, so 12 becomes 12.0, and is moved below the
            // current cell.
            pnlStock.LblStock.Text = Convert.ToDecimal(gr.Cells["ostock"].Value).ToString("0.0");
            clsGridCellFormating.setControlLocationBelowCell(grid, pnlStock);
            pnlStock.Show();
            pnlStock.BringToFront();
            pnlStock.Enable(true);
        }
        /// <summary>
        /// Looks up the top discount entry for AMS_ID and the current M_ID and, if its id is above
        /// 0, loads it into clsDisStaticMember. The discount goes into dis1 only when its scope
        /// matches. A global entry always applies, a company entry needs the row's mfd to equal
        /// F_MFD, and a product entry needs pmsid to equal PMS_ID. When nothing matches, dis1 keeps
        /// whatever it held.
        /// </summary>
        internal void setDiscountToGrid(DataGridView grd, Int32 AMS_ID)
        {
            DataGridViewRow gr = grd.CurrentRow;
            if (gr != null)
            {
                int disId = clsStaticMember.getDisIdTopOne(AMS_ID, clsStaticMember.M_ID);
                if (disId > 0)
                {
                    clsDisStaticMember.getDetailById(disId);
                    //For Global
                    if (clsDisStaticMember.ENTRY == clsDisEntryMember.ENTRY_GLOBALY)
                    {
                        gr.Cells["dis1"].Value = clsDisStaticMember.F_DISC;
                    }
                    //For Company
                    else if (clsDisStaticMember.ENTRY == clsDisEntryMember.ENTRY_COMPANY)
                    {
                        string MFD = gr.Cells["mfd"].Value as string;
                        if (MFD == clsDisStaticMember.F_MFD)
                        {
                            gr.Cells["dis1"].Value = clsDisStaticMember.F_DISC;
                        }
                    }
                    //For Product
                    else if (clsDisStaticMember.ENTRY == clsDisEntryMember.ENTRY_PRODUCT)
                    {
                        int pmsId = Convert.ToInt32(gr.Cells["pmsid"].Value);
                        if (pmsId == clsDisStaticMember.PMS_ID)
                        {
                            gr.Cells["dis1"].Value = clsDisStaticMember.F_DISC;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fills the footer panel from row gr and the whole grid. A row with recsto set shows its
        /// M.R.P., batch, expiry and amount; a row without one clears these.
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

                    //calculate Single qty amt
                    var Qty = gr.Cells["qnt"].Value == null ? 0m : Convert.ToDecimal(gr.Cells["qnt"].Value);
                    var Amount = gr.Cells["amt"].Value == null ? 0m : Convert.ToDecimal(gr.Cells["amt"].Value);
                    // The per-unit amount is updated only when quantity and amount are both
                    // positive, so a zero quantity never divides; amount 83.79 over quantity 5
                    // gives 16.758. Otherwise the panel keeps its previous value.
                    if (Qty > 0 && Amount > 0)
                    {
                        ucSaleFootPnl.SingleQtyAmt = Amount / Qty;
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
            // The grand total comes from getGrandTotal, which adds N rows and subtracts R rows.
            ucSaleFootPnl.GradTotal = getGrandTotal(grid);

        }
        /// <summary>
        /// Prices the current row in four stages, each written back to a hidden column: pure
        /// quantity after the deal, amount after the deal, amount after discounts, then CGST and
        /// SGST amounts with the total in amt. Empty discount cells count as 0.
        /// </summary>
        internal void amtCalculation(DataGridView grid)
        {
            DataGridViewRow gr = grid.CurrentRow;
            if (gr == null) { return; }
            decimal disc1 = 0, disc2 = 0, amtCgst = 0, amtSgst = 0, satrate = 0;

            disc1 = gr.Cells["dis1"].Value == null ? 0 : Convert.ToDecimal(gr.Cells["dis1"].Value);
            disc2 = gr.Cells["dis2"].Value == null ? 0 : Convert.ToDecimal(gr.Cells["dis2"].Value);
            satrate = Convert.ToDecimal(gr.Cells["saleRate"].Value);
            amtCgst = Convert.ToDecimal(gr.Cells["cgst"].Value);
            amtSgst = Convert.ToDecimal(gr.Cells["sgst"].Value);


            #region Pure quantity by deal
            string deal = gr.Cells["deal"].Value == null ? "" : gr.Cells["deal"].Value.ToString();
            decimal qnt = Convert.ToDecimal(gr.Cells["qnt"].Value);

            // A deal in the form bought+free, such as 10+1, turns qnt into pureqnt through
            // clsDealCalculation; a deal without +, or with a side that is not a number, leaves
            // pureqnt equal to qnt.
            if (deal.Contains("+"))
            {
                string[] dVal = deal.Split('+');
                decimal bValue = 0, fValue = 0;
                // Both sides must parse; 10+ splits into 10 and an empty string, fails the second
                // parse and falls back to qnt.
                bool isBValue = Decimal.TryParse(dVal[0], out bValue), isFValue = Decimal.TryParse(dVal[1], out fValue);
                if (isBValue && isFValue == true)
                {
                    gr.Cells["pureqnt"].Value = clsDealCalculation.pdealmethodforposstive(bValue, fValue, qnt);
                }
                else
                {
                    gr.Cells["pureqnt"].Value = qnt;
                }
            }
            else { gr.Cells["pureqnt"].Value = qnt; }
            #endregion Pure quantity by deal

            decimal netAmt = 0;
            decimal pqty = Convert.ToDecimal(gr.Cells["pureqnt"].Value);

            // A deal ending in % is a percentage off: pureqnt 5 at rate 20 with 10% gives 100 and
            // amtAfterDeal 90.00. The text before the % must form a number for decimal.Parse to
            // succeed.
            if (deal.Contains("%"))
            {
                netAmt = pqty * satrate;
                decimal dealAmt = decimal.Parse(deal.Remove(deal.Length - 1));//for example 10% Deal//90.5%
                decimal deald = netAmt * dealAmt * 0.01M;

                gr.Cells["amtAfterDeal"].Value = (netAmt - deald).ToString("0.00");
            }
            else if (Regex.IsMatch(deal, @"^\d+\.\d{0,2}$"))
            {
                netAmt = pqty * satrate;
                decimal dealA = Convert.ToDecimal(deal);
                decimal dealAmt = dealA * pqty;
                gr.Cells["amtAfterDeal"].Value = (netAmt - dealAmt).ToString("0.00");
            }
            else
            {
                netAmt = pqty * satrate;
                gr.Cells["amtAfterDeal"].Value = netAmt.ToString("0.00");
            }

            // The deal result is read back from its two-decimal text, so the discounts apply to
            // the rounded amount.
            decimal amtAterDeal = Convert.ToDecimal(gr.Cells["amtAfterDeal"].Value);
            decimal amtAfterDis = 0;
            // Discounts chain rather than add: dis1 10 then dis2 5 on 87.50 give 78.75 and then
            // 74.8125, stored as 74.81.
            if (disc1 != 0)
            {
                decimal amtAfterDis1 = amtAterDeal * disc1 * 0.01M;
                amtAfterDis = amtAterDeal - amtAfterDis1;
            }
            else
            {
                amtAfterDis = amtAterDeal;
            }

            if (disc2 != 0)
            {
                amtAfterDis -= amtAfterDis * disc2 * 0.01M;
            }

            gr.Cells["amtAfterDis1"].Value = amtAfterDis.ToString("0.00");

            decimal aftgst1 = 0;
            decimal aftgst2 = 0;



            // GST is taken on the unrounded discounted amount. 6% of 74.8125 is 4.48875, stored as
            // 4.49 for each of CGST and SGST. amt becomes 74.8125 plus both taxes, 83.79.
            aftgst1 = amtAfterDis * amtCgst * 0.01M;
            aftgst2 = amtAfterDis * amtSgst * 0.01M;
            gr.Cells["amtCgst"].Value = aftgst1.ToString("0.00");
            gr.Cells["amtSgst"].Value = aftgst2.ToString("0.00");

            decimal totAmt = 0;
            totAmt = amtAfterDis + aftgst1 + aftgst2;
            gr.Cells["amt"].Value = totAmt.ToString("0.00");
        }
        /// <summary>
        /// Sums amt over rows that have one. N rows add, R rows subtract, and rows with any other
        /// nrf, such as F, are left out. N 100 and R 30 give 70.
        /// </summary>
        internal decimal getGrandTotal(DataGridView grid)
        {

            decimal amt = 0;
            string chr = "";
            for (int i = 0; i < grid.Rows.Count; i++)
            {
                if (grid.Rows[i].Cells["amt"].Value != null)
                {
                    chr = grid.Rows[i].Cells["nrf"].Value.ToString().ToUpper();
                    if (chr == "N")
                    {
                        amt = amt + Convert.ToDecimal(grid.Rows[i].Cells["amt"].Value);
                    }
                    else if (chr == "R")
                    {
                        amt = amt - Convert.ToDecimal(grid.Rows[i].Cells["amt"].Value);
                    }
                }
            }
            return amt;
        }

        /// <summary>
        /// Drops bills whose Total is 0 from the list it was given and returns that same list. When
        /// IsSave is true, every zero-total bill goes. Otherwise only those with TBT_ID 0 go, so an
        /// existing bill stays even when its total falls to 0.
        /// </summary>
        internal List<clsTransferToBranchExtension.clsSaleBillGenrateMember> removeZeroTotal(List<clsSaleBillGenrateMember> objBillMemberLst, bool IsSave)
        {
            if (IsSave == true)
            {
                for (int i = 0; i < objBillMemberLst.Count; i++)
                {
                    if (objBillMemberLst[i].Total == 0)
                    {
                        objBillMemberLst.RemoveAt(i);
                        // Stepping i back after RemoveAt keeps the item that shifted into slot i
                        // from being skipped; with totals 0, 0, 5 both zeros are removed.
                        i--;
                    }
                }
            }
            else
            {
                for (int i = 0; i < objBillMemberLst.Count; i++)
                {
                    if (objBillMemberLst[i].TBT_ID == 0 && objBillMemberLst[i].Total == 0)
                    {
                        objBillMemberLst.RemoveAt(i);
                        i--;
                    }
                }
            }
            return objBillMemberLst;
        }

        /// <summary>
        /// Counts rows, other than the new-row placeholder, whose pmsid equals pmsId; rows with no
        /// pmsid are not counted.
        /// </summary>
        internal int getProductCountByPmsId(DataGridView grid, int pmsId)
        {
            return grid.Rows.Cast<DataGridViewRow>()
                .Where(x => !x.IsNewRow).Where(x => x.Cells["pmsid"].Value != null).Where(x => Convert.ToInt32(x.Cells["pmsid"].Value) == pmsId)
                .Count();
        }
        /// <summary>
        /// Returns each distinct non-null msttype text once, skipping the new-row placeholder.
        /// </summary>
        internal List<string> getDistinctSttypeList(DataGridView grid)
        {
            return grid.Rows.Cast<DataGridViewRow>()
               .Where(x => !x.IsNewRow).Where(x => x.Cells["msttype"].Value != null).Select(x => x.Cells["msttype"].Value.ToString()).Distinct()
               .ToList();
        }
        /// <summary>
        /// Builds an STTYPE, BILLNO and TBT_ID entry from the m-prefixed columns of each row that
        /// carries an msttype; an empty msbtid converts to 0. genrateBillNo passes the result to
        /// getBillNoModifyMode.
        /// </summary>
        internal List<clsTemp1> getDistinctList(DataGridView grid)
        {
            return grid.Rows.Cast<DataGridViewRow>()
               .Where(x => !x.IsNewRow).Where(x => x.Cells["msttype"].Value != null).Select(x => new clsTemp1
                {
                    STTYPE = x.Cells["msttype"].Value.ToString(),
                    BILLNO = x.Cells["mbillno"].Value.ToString(),
                    TBT_ID = Convert.ToInt32(x.Cells["msbtid"].Value),
                }).Distinct()
               .ToList();
        }

        /// <summary>
        /// Holds a row's loaded sttype, bill number and bill id.
        /// </summary>
        internal class clsTemp1
        {
            public String STTYPE;
            public String BILLNO;
            public Int32 TBT_ID;
        }

        /// <summary>
        /// Holds the bill number and bill id found for one sttype.
        /// </summary>
        internal class clsTemp2
        {
            public String BILLNO;
            public Int32 TBT_ID;
        }

        /// <summary>
        /// These data objects are shared by the methods below. Each caller sets fields such as
        /// F_RECSTO, F_QNT13 or TBT_ID, then calls a method that reads them, and fields set in one
        /// call stay set for the next.
        /// </summary>
        private PPT objPpt = new PPT();
        private TBT objTbt = new TBT();
        private TPT objTpt = new TPT();

        /// <summary>
        /// Groups the grid into one bill per distinct sttype, gives each a bill number, and passes
        /// the list to getFinalTotal for its totals. An sttype found among the rows' loaded msttype
        /// values reuses that bill's number and TBT_ID and is marked IsSave false. Any other sttype
        /// gets the next number and IsSave true.
        /// </summary>
        internal List<clsSaleBillGenrateMember> genrateBillNo(AMS objAmsL, DataGridView grid)
        {
            //Step 1 Get Unique sttype
            List<String> sttypeAll = grid.Rows.Cast<DataGridViewRow>()
                .Where(x => !x.IsNewRow).Where(x => x.Cells["sttype"].Value != null).Select(x => x.Cells["sttype"].Value.ToString()).Distinct()
                .ToList();

            var gridModifySttypeList = getDistinctList(grid);

            List<clsSaleBillGenrateMember> objBillMemberLst = new List<clsSaleBillGenrateMember>();
            String nextBillNo = "";
            #region Step 2 ....and Step 3
            for (int i = 0; i < sttypeAll.Count; i++)
            {
                String sttype = sttypeAll[i].ToString();
                var isExist = getBillNoModifyMode(sttype, gridModifySttypeList);
                if (isExist != null)
                {
                    objBillMemberLst.Add(new clsSaleBillGenrateMember
                    {
                        IsSave = false,
                        BNAME_ID = clsStaticMember.getFirmId(sttype),
                        F_STTYPE = sttype,
                        F_BILLNO = isExist[0].BILLNO,
                        TBT_ID = isExist[0].TBT_ID,
                    });
                }
                else //save mode
                {
                    // The serial prefix and the highest existing bill number are looked up by the
                    // firm for the first character of sttype. objTbt's BILL_NO, M_ID and BNAME_ID
                    // must be set before getMaxBillNo reads them.
                    String nextSearialChar = clsStaticMember.getBillSerialTransferToBranch(clsStaticMember.getFirmId(sttype[0].ToString()));
                    objTbt.BILL_NO = nextSearialChar;
                    objTbt.M_ID = clsStaticMember.M_ID;
                    objTbt.BNAME_ID = clsStaticMember.getFirmId(sttype[0].ToString());
                    nextBillNo = getNextBillNo(objTbt.getMaxBillNo(), nextSearialChar);
                    objBillMemberLst.Add(new clsSaleBillGenrateMember
                    {
                        IsSave = true,
                        BNAME_ID = clsStaticMember.getFirmId(sttype),
                        F_STTYPE = sttype,
                        F_BILLNO = nextBillNo,
                    });
                }
            }
            #endregion
            #region Step 4 OrderBy Desc of List
            // Bills come back ordered by F_STTYPE from highest to lowest.
            objBillMemberLst = objBillMemberLst.OrderByDescending(x => x.F_STTYPE).ToList();
            #endregion Step 4
            return getFinalTotal(objAmsL, grid, objBillMemberLst);

        }
        /// <summary>
        /// Returns a one-item list with the bill number and id of the first entry whose STTYPE
        /// equals sttype, or null when none matches; genrateBillNo treats null as a new bill.
        /// </summary>
        private List<clsTemp2> getBillNoModifyMode(String sttype, List<clsTemp1> gridModifySttypeList)
        {
            List<clsTemp2> templst = null;
            for (int i = 0; i < gridModifySttypeList.Count; i++)
            {
                if (gridModifySttypeList[i].STTYPE == sttype)
                {
                    templst = new List<clsTemp2>();
                    templst.Add(new clsTemp2
                    {
                        BILLNO = gridModifySttypeList[i].BILLNO,
                        TBT_ID = gridModifySttypeList[i].TBT_ID,
                    });
                    break;
                }
            }
            return templst;
        }
        /// <summary>
        /// Takes the first run of digits in BillNo, adds 1 and pads to five digits after the serial
        /// prefix: A00042 becomes A00043, and a null or empty BillNo starts at A00001. PadLeft
        /// never cuts, so past 99999 the number grows to six digits.
        /// </summary>
        private String getNextBillNo(String BillNo, String SearialChar)
        {
            if (String.IsNullOrEmpty(BillNo))
            {
                return SearialChar + "00001";
            }
            int BillNoI = Convert.ToInt32(Regex.Match(BillNo, @"\d+").Value);
            BillNoI = BillNoI + 1;
            return SearialChar + BillNoI.ToString().PadLeft(5, '0');
        }

        /// <summary>
        /// Runs while a quantity cell is validated. The new value comes from e.FormattedValue, and
        /// lqnt holds what was last posted, so only the difference reaches stock: last 3 and new 5
        /// send 2. The entered text must convert to a decimal.
        /// </summary>
        internal void updateStockQantity(DataGridView gridMain, DataGridViewCellValidatingEventArgs e, ucCurrentStockPnl pnlStock)
        {
            decimal tCellQnt = Convert.ToDecimal(e.FormattedValue.ToString());
            decimal tOldStock = Convert.ToDecimal(gridMain.CurrentRow.Cells["ostock"].Value);
            decimal tOldQnt = Convert.ToDecimal(gridMain.CurrentRow.Cells["lqnt"].Value);

            // A row with no nrf counts as N. Rows other than R check stock and post through
            // updateStockNF; R rows post through updateStockR with no stock check.
            string tNRF = gridMain.CurrentRow.Cells["nrf"].Value == null ? "N" : gridMain.CurrentRow.Cells["nrf"].Value.ToString().ToUpper();

            objPpt.F_RECSTO = Convert.ToInt32(gridMain.CurrentRow.Cells["recsto"].Value);

            //Normal Stock
            if (tNRF != "R")
            {
                // Setting quantity to 0 also sets deal to 0 and reruns the free posting with the
                // same validating value, so the free amount is 0 and the last free amount lfree is
                // posted back as a negative difference.
                if (tCellQnt == 0)
                {
                    gridMain.CurrentRow.Cells["deal"].Value = 0;
                    updateStockFreeDeal(gridMain, e, pnlStock);
                }
                // The new quantity is compared with ostock, the stock when the item was picked. If
                // it is larger, the edit is refused, the cell reopens for editing and e.Cancel
                // keeps focus on it.
                if (tCellQnt <= tOldStock)
                {
                    decimal lastQntEdit = -tOldQnt + tCellQnt;
                    objPpt.F_QNT13 = lastQntEdit;
                    objPpt.updateStockNF();
                    // lqnt stores the absolute value, so an entry of -2 is recorded as 2.
                    gridMain.CurrentRow.Cells["lqnt"].Value = tCellQnt < 0 ? tCellQnt * -1 : tCellQnt;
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
                objPpt.F_BQNT13 = tCellQnt - tOldQnt;
                objPpt.updateStockR();
                gridMain.CurrentRow.Cells["lqnt"].Value = tCellQnt < 0 ? tCellQnt * -1 : tCellQnt;
            }
        }
        /// <summary>
        /// Posts a change of the free quantity the same way, reading it as a whole number from
        /// e.FormattedValue; text that is not an integer, such as 1.5 or empty, counts as 0. The
        /// stock limit is ostock less the row's quantity, so with ostock 10 and qnt 7 up to 3 free
        /// is allowed.
        /// </summary>
        internal void updateStockFreeDeal(DataGridView gridMain, DataGridViewCellValidatingEventArgs e, ucCurrentStockPnl pnlStock)
        {
            String cellValue = e.FormattedValue.ToString();
            Int32 cell;
            bool isV = Int32.TryParse(cellValue, out cell);
            decimal tCellFree = 0;
            if (isV)
            {
                tCellFree = cell;
            }

            // EditedFormattedValue reads the quantity as shown in the cell, including a value
            // still being edited.
            decimal tOldStock = Convert.ToDecimal(gridMain.CurrentRow.Cells["ostock"].Value) - Convert.ToDecimal(gridMain.CurrentRow.Cells["qnt"].EditedFormattedValue);
            decimal tOldFree = Convert.ToDecimal(gridMain.CurrentRow.Cells["lfree"].Value);

            string tNRF = gridMain.CurrentRow.Cells["nrf"].Value == null ? "N" : gridMain.CurrentRow.Cells["nrf"].Value.ToString().ToUpper();

            objPpt.F_RECSTO = Convert.ToInt32(gridMain.CurrentRow.Cells["recsto"].Value);
            if (tNRF != "R")
            {
                if (tCellFree <= tOldStock)
                {
                    decimal lastQntFree = -tOldFree + tCellFree;
                    objPpt.F_QNT13 = lastQntFree;
                    objPpt.updateStockNF();
                    gridMain.CurrentRow.Cells["lfree"].Value = tCellFree < 0 ? tCellFree * -1 : tCellFree;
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
                objPpt.F_BQNT13 = tCellFree - tOldFree;
                objPpt.updateStockR();
                gridMain.CurrentRow.Cells["lfree"].Value = tCellFree < 0 ? tCellFree * -1 : tCellFree;
            }
        }


        /// <summary>
        /// Gives the row's earlier quantity back to the stock record in recsto before the row
        /// switches records. A recsto of 0 means nothing was posted, and it is skipped. Non-R rows
        /// post -lqnt; R rows post -qnt through updateStockR.
        /// </summary>
        private void updateStockOnItemOverrideQantity(DataGridView gridMain)
        {
            objPpt.F_RECSTO = Convert.ToInt32(gridMain.CurrentRow.Cells["recsto"].Value);

            if (objPpt.F_RECSTO != 0)
            {
                decimal tCellQnt = Convert.ToDecimal(gridMain.CurrentRow.Cells["qnt"].Value);

                decimal tOldQnt = Convert.ToDecimal(gridMain.CurrentRow.Cells["lqnt"].Value);

                string tNRF = gridMain.CurrentRow.Cells["nrf"].Value == null ? "N" : gridMain.CurrentRow.Cells["nrf"].Value.ToString().ToUpper();
                //Normal Stock
                if (tNRF != "R")
                {
                    decimal lastQntEdit = -tOldQnt;
                    objPpt.F_QNT13 = lastQntEdit;
                    objPpt.updateStockNF();
                }
                else
                {
                    objPpt.F_BQNT13 = -tCellQnt;
                    objPpt.updateStockR();
                }
            }
        }
        /// <summary>
        /// Does the same for the free amount. It is read from deal only when deal holds a whole
        /// number, so a deal like 10+1 or 10% posts nothing. Non-R rows post -lfree; R rows post
        /// the negative deal value.
        /// </summary>
        private void updateStockOnItemOverrideFeeDeal(DataGridView gridMain)
        {
            // The free quantity is read from deal.
            String value = gridMain.CurrentRow.Cells["deal"].Value == null ? "" : gridMain.CurrentRow.Cells["deal"].Value.ToString();
            Int32 val;
            bool isV = Int32.TryParse(value, out val);
            if (isV)
            {
                decimal tCellFree = val;

                decimal tOldFree = Convert.ToDecimal(gridMain.CurrentRow.Cells["lfree"].Value);

                string tNRF = gridMain.CurrentRow.Cells["nrf"].Value == null ? "N" : gridMain.CurrentRow.Cells["nrf"].Value.ToString().ToUpper();
                objPpt.F_RECSTO = Convert.ToInt32(gridMain.CurrentRow.Cells["recsto"].Value); 

                //Normal Stock
                if (tNRF != "R")
                {               
                    decimal lastQntFree = -tOldFree;
                    objPpt.F_QNT13 = lastQntFree;
                    objPpt.updateStockNF();
                }
                else
                {
                    objPpt.F_BQNT13 = -tCellFree;
                    objPpt.updateStockR();
                }
            }
        }

       

        /// <summary>
        /// Undoes every filled row's quantity posting: each row with recsto posts -qnt to its stock
        /// record, through updateStockNF or, for R rows, updateStockR.
        /// </summary>
        internal void revertStockOnReferesh(DataGridView gridMain)
        {
            for (int i = 0; i < gridMain.Rows.Count; i++)
            {
                DataGridViewRow gr = gridMain.Rows[i];
                if (gr.Cells["recsto"].Value != null)
                {
                    decimal QNT = Convert.ToDecimal(gr.Cells["qnt"].Value);
                    string tNRF = gr.Cells["nrf"].Value == null ? "N" : gr.Cells["nrf"].Value.ToString().ToUpper();
                    objPpt.F_RECSTO = Convert.ToInt32(gr.Cells["recsto"].Value);
                    if (tNRF != "R")
                    {
                        objPpt.F_QNT13 = -QNT;
                        objPpt.updateStockNF();
                    }
                    else
                    {
                        objPpt.F_BQNT13 = -QNT;
                        objPpt.updateStockR();
                    }
                }
            }
        }         
        /// <summary>
        /// Undoes the free postings the same way, only for rows whose deal is a whole number; a
        /// deal of 5 posts -5.
        /// </summary>
        internal void revertStockOnReferesh_FreeDeal(DataGridView gridMain)
        {
            for (int i = 0; i < gridMain.Rows.Count; i++)
            {
                DataGridViewRow gr = gridMain.Rows[i];
                if (gr.Cells["recsto"].Value != null)
                {   
                    String cellValue = gridMain.Rows[i].Cells["deal"].Value == null ? "" : gridMain.Rows[i].Cells["deal"].Value.ToString();
                    Int32 cell;
                    bool isV = Int32.TryParse(cellValue, out cell);
                    if (isV)
                    {
                        decimal FREE = cell;
                        string tNRF = gr.Cells["nrf"].Value == null ? "N" : gr.Cells["nrf"].Value.ToString().ToUpper();
                        objPpt.F_RECSTO = Convert.ToInt32(gr.Cells["recsto"].Value);
                        if (tNRF != "R")
                        {
                            objPpt.F_QNT13 = -FREE;
                            objPpt.updateStockNF();
                        }
                        else
                        {
                            objPpt.F_BQNT13 = -FREE;
                            objPpt.updateStockR();
                        }
                    }
                }
            }
        }     

        /// <summary>
        /// Undoes a saved bill's stock by reading its detail rows for TBT_ID and posting -S_QNT to
        /// each F_RECSTO through updateStockNF.
        /// </summary>
        internal void revertStockOnBillCancel(Int32 TBT_ID)
        {
            objTpt.TBT_ID = TBT_ID;
            DataTable dt = objTpt.getSqntRecstoByTbtId();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                objPpt.F_RECSTO = Convert.ToInt32(dt.Rows[i]["F_RECSTO"]);
                objPpt.F_QNT13 = -Convert.ToDecimal(dt.Rows[i]["S_QNT"]);
                objPpt.updateStockNF();
            }
        }
        /// <summary>
        /// Undoes a saved bill's free quantities. Only rows whose F_QNT parses as a whole number
        /// are posted, as -F_QNT; null or other values are skipped.
        /// </summary>
        internal void revertStockOnBillCancel_FreeDeal(Int32 TBT_ID)
        {
            objTpt.TBT_ID = TBT_ID;
            DataTable dt = objTpt.getFqntRecstoBySbtId();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                string value = dt.Rows[i]["F_QNT"] == DBNull.Value ? "" : dt.Rows[i]["F_QNT"].ToString();
                int val;
                bool isV = int.TryParse(value, out val);
                if (isV)
                {
                    objPpt.F_RECSTO = Convert.ToInt32(dt.Rows[i]["F_RECSTO"]);
                    objPpt.F_QNT13 = (decimal)(-val);
                    objPpt.updateStockNF();
                }
            }
        }
        /// <summary>
        /// Undoes one row's quantity posting with the same N and R split as revertStockOnReferesh;
        /// a row without recsto is left alone.
        /// </summary>
        internal void revertStockOnBelowCost(DataGridViewRow gr)
        {

            if (gr.Cells["recsto"].Value != null)
            {
                decimal QNT = Convert.ToDecimal(gr.Cells["qnt"].Value);
                string tNRF = gr.Cells["nrf"].Value == null ? "N" : gr.Cells["nrf"].Value.ToString().ToUpper();
                objPpt.F_RECSTO = Convert.ToInt32(gr.Cells["recsto"].Value);
                if (tNRF != "R")
                {
                    objPpt.F_QNT13 = -QNT;
                    objPpt.updateStockNF();
                }
                else
                {
                    objPpt.F_BQNT13 = -QNT;
                    objPpt.updateStockR();
                }
            }
        }    
        /// <summary>
        /// Undoes one row's free posting when its deal is a whole number.
        /// </summary>
        internal void revertStockOnBelowCost_FreeDeal(DataGridViewRow gr)
        {
            if (gr.Cells["recsto"].Value != null)
            {
                String cellValue = gr.Cells["deal"].Value == null ? "" : gr.Cells["deal"].Value.ToString();
                Int32 cell;
                bool isV = Int32.TryParse(cellValue, out cell);
                if (isV)
                {
                    decimal FREE = cell;
                    string tNRF = gr.Cells["nrf"].Value == null ? "N" : gr.Cells["nrf"].Value.ToString().ToUpper();
                    objPpt.F_RECSTO = Convert.ToInt32(gr.Cells["recsto"].Value);
                    if (tNRF != "R")
                    {
                        objPpt.F_QNT13 = -FREE;
                        objPpt.updateStockNF();
                    }
                    else
                    {
                        objPpt.F_BQNT13 = -FREE;
                        objPpt.updateStockR();
                    }
                }
            }
        }    

        internal void saveSpsInLocalXml(DataGridView grid)
        {
            DataTable dtsps = clsDataTableWork.GetDataTableFromGrid(grid);
            dtsps.TableName  = "SPS" ;
        }

        /// <summary>
        /// Returns the mfd of the first row whose quantity is above 0, or an empty string if that
        /// row has no mfd, so later rows are never checked. null means no row has a positive
        /// quantity, which lets a caller tell that case apart from a missing mfd.
        /// </summary>
        internal string getDistributionFirstComanyItem(DataGridView grd)
        {
            for (int i = 0; i < grd.Rows.Count; i++)
            {
                DataGridViewRow gr = grd.Rows[i];
                decimal QNT = gr.Cells["qnt"].Value == null ? 0 : Convert.ToDecimal(gr.Cells["qnt"].Value);
                if (QNT > 0)
                {
                    if (gr.Cells["mfd"].Value != null)
                    {
                        return gr.Cells["mfd"].Value.ToString();
                    }
                    else
                    {
                        return "";
                    }
                }

            }
            return null;
        }

        /// <summary>
        /// Resets the footer's item count, M.R.P., batch, expiry, current total and grand total.
        /// </summary>
        internal void clearFooterPanel(ucSaleFooterPnl pnlFooter)
        {
            pnlFooter.TotalItems = 0;
            pnlFooter.Mrp = 0;
            pnlFooter.Batch = "";
            pnlFooter.Expiry = "";
            pnlFooter.CurrentTotal = 0;
            pnlFooter.GradTotal = 0;
        }

        /// <summary>
        /// Deletes a saved bill and gives back its stock. Stock is reverted before the detail rows
        /// are deleted, because both revert methods read those rows, and the detail rows go before
        /// the header. With IsLastBillCheck, deletion happens only when the bill's number equals
        /// the highest number for its firm's serial prefix. Otherwise an error message is shown and
        /// nothing changes.
        /// </summary>
        internal void deleteBill(int TBT_ID, bool IsLastBillCheck)
        {
            objTbt.ID = TBT_ID;
            objTbt.GetTBTDetailByID();
            String nextSearialChar, OldBillNo;
            OldBillNo = objTbt.BILL_NO;
            // The serial prefix is found from the firm's sttype, and objTbt.BILL_NO is set to it
            // so getMaxBillNo looks up that series.
            nextSearialChar = clsStaticMember.getBillSerialTransferToBranch(clsStaticMember.getFirmSttype(objTbt.BNAME_ID));

            if (IsLastBillCheck)
            {
                objTbt.BILL_NO = nextSearialChar;
                if (OldBillNo == objTbt.getMaxBillNo())
                {
                    revertStockOnBillCancel(TBT_ID);
                    revertStockOnBillCancel_FreeDeal(TBT_ID);
                    objTpt.TBT_ID = objTbt.ID;
                    objTpt.DeleteTPT_By_TBT_id();
                    objTbt.DeleteTBT();
                }
                else
                {
                    MessageBox.Show("Only Last Bill Is Deletable.", "Delete Bill", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                revertStockOnBillCancel(TBT_ID);
                revertStockOnBillCancel_FreeDeal(TBT_ID);
                objTpt.TBT_ID = objTbt.ID;
                objTpt.DeleteTPT_By_TBT_id();
                objTbt.DeleteTBT();
            }

        }

        /// <summary>
        /// Fills each bill's tax buckets from the grid rows whose sttype equals the bill's
        /// F_STTYPE. A row's cgst rate picks its bucket. Rates 2.5, 6, 9 and 14 add amtAfterDis1 to
        /// TaxVal5, 12, 18 and 28, and amtCgst and amtSgst to the matching Cgst and Sgst totals.
        /// Any other rate, including 0, adds to exemputedSale. The list passed in is changed and
        /// returned.
        /// </summary>
        internal List<clsSaleBillGenrateMember> getFinalTotal(AMS objAmsL, DataGridView grid, List<clsSaleBillGenrateMember> objBillList)
        {
            #region Local Variable For Tax Calculation
            decimal exemputedSale = 0m;

            decimal TaxVal5 = 0m;
            decimal TaxVal12 = 0m;
            decimal TaxVal18 = 0m;
            decimal TaxVal28 = 0m;

            decimal Cgst2 = 0m;
            decimal Cgst6 = 0m;
            decimal Cgst9 = 0m;
            decimal Cgst14 = 0m;

            decimal Sgst2 = 0m;
            decimal Sgst6 = 0m;
            decimal Sgst9 = 0m;
            decimal Sgst14 = 0m;

            decimal Igst5 = 0m;
            decimal Igst12 = 0m;
            decimal Igst18 = 0m;
            decimal Igst28 = 0m;
            #endregion
            for (Int32 grdIndexForSameBtype = 0; grdIndexForSameBtype < objBillList.Count; grdIndexForSameBtype++)
            {
                String companyName = objBillList[grdIndexForSameBtype].F_STTYPE;
                int i;
                for (i = 0; i < grid.Rows.Count - 1; i++)
                {
                    if (grid.Rows[i].Cells["sttype"].Value != null)
                        if (grid.Rows[i].Cells["sttype"].Value.ToString() == companyName)
                        {

                            char a = Char.ToUpper(grid.Rows[i].Cells["nrf"].Value.ToString()[0]);

                            // A row with cgst 6, amtAfterDis1 74.81 and 4.49 in each of amtCgst
                            // and amtSgst adds those to TaxVal12, Cgst6 and Sgst6.
                            if (Convert.ToDecimal(grid.Rows[i].Cells["cgst"].Value) == 2.5M)
                            {
                                TaxVal5 = TaxVal5 + Convert.ToDecimal(grid.Rows[i].Cells["amtAfterDis1"].Value);
                                Cgst2 = Cgst2 + Convert.ToDecimal(grid.Rows[i].Cells["amtCgst"].Value);
                                Sgst2 = Sgst2 + Convert.ToDecimal(grid.Rows[i].Cells["amtSgst"].Value);
                            }
                            else
                            { if (Convert.ToDecimal(grid.Rows[i].Cells["cgst"].Value) == 6) { TaxVal12 = TaxVal12 + Convert.ToDecimal(grid.Rows[i].Cells["amtAfterDis1"].Value); Cgst6 = Cgst6 + Convert.ToDecimal(grid.Rows[i].Cells["amtCgst"].Value); Sgst6 = Sgst6 + Convert.ToDecimal(grid.Rows[i].Cells["amtSgst"].Value); } else { if (Convert.ToDecimal(grid.Rows[i].Cells["cgst"].Value) == 9) { TaxVal18 = TaxVal18 + Convert.ToDecimal(grid.Rows[i].Cells["amtAfterDis1"].Value); Cgst9 = Cgst9 + Convert.ToDecimal(grid.Rows[i].Cells["amtCgst"].Value); Sgst9 = Sgst9 + Convert.ToDecimal(grid.Rows[i].Cells["amtSgst"].Value); } else { if (Convert.ToDecimal(grid.Rows[i].Cells["cgst"].Value) == 14) { TaxVal28 = TaxVal28 + Convert.ToDecimal(grid.Rows[i].Cells["amtAfterDis1"].Value); Cgst14 = Cgst14 + Convert.ToDecimal(grid.Rows[i].Cells["amtCgst"].Value); Sgst14 = Sgst14 + Convert.ToDecimal(grid.Rows[i].Cells["amtSgst"].Value); } else { exemputedSale = exemputedSale + Convert.ToDecimal(grid.Rows[i].Cells["amtAfterDis1"].Value); } } } }
                        }
                }

                // Each bucket is rounded to two decimals before it is stored and summed;
                // exemputedSale is stored as summed.
                TaxVal5 = Math.Round(TaxVal5, 2);
                TaxVal12 = Math.Round(TaxVal12, 2);
                TaxVal18 = Math.Round(TaxVal18, 2);
                TaxVal28 = Math.Round(TaxVal28, 2);

                Cgst2 = Math.Round(Cgst2, 2);
                Cgst6 = Math.Round(Cgst6, 2);
                Cgst9 = Math.Round(Cgst9, 2);
                Cgst14 = Math.Round(Cgst14, 2);

                Sgst2 = Math.Round(Sgst2, 2);
                Sgst6 = Math.Round(Sgst6, 2);
                Sgst9 = Math.Round(Sgst9, 2);
                Sgst14 = Math.Round(Sgst14, 2);

                Igst5 = Math.Round(Igst5, 2);
                Igst12 = Math.Round(Igst12, 2);
                Igst18 = Math.Round(Igst18, 2);
                Igst28 = Math.Round(Igst28, 2);

                objBillList[grdIndexForSameBtype].ExemputedSale = exemputedSale;
                objBillList[grdIndexForSameBtype].TaxVal5 = TaxVal5;
                objBillList[grdIndexForSameBtype].TaxVal12 = TaxVal12;
                objBillList[grdIndexForSameBtype].TaxVal18 = TaxVal18;
                objBillList[grdIndexForSameBtype].TaxVal28 = TaxVal28;
                objBillList[grdIndexForSameBtype].Cgst2 = Cgst2;
                objBillList[grdIndexForSameBtype].Cgst6 = Cgst6;
                objBillList[grdIndexForSameBtype].Cgst9 = Cgst9;
                objBillList[grdIndexForSameBtype].Cgst14 = Cgst14;
                objBillList[grdIndexForSameBtype].Sgst2 = Sgst2;
                objBillList[grdIndexForSameBtype].Sgst6 = Sgst6;
                objBillList[grdIndexForSameBtype].Sgst9 = Sgst9;
                objBillList[grdIndexForSameBtype].Sgst14 = Sgst14;
                objBillList[grdIndexForSameBtype].Igst5 = Igst5;
                objBillList[grdIndexForSameBtype].Igst12 = Igst12;
                objBillList[grdIndexForSameBtype].Igst18 = Igst18;
                objBillList[grdIndexForSameBtype].Igst28 = Igst28;
                // Total is the sum of all bucket values; TaxVal12 74.81 with 4.49 CGST and 4.49
                // SGST gives 83.79.
                objBillList[grdIndexForSameBtype].Total =
                    exemputedSale +
                    TaxVal5 + TaxVal12 + TaxVal18 + TaxVal28 +
                    Cgst2 + Cgst6 + Cgst9 + Cgst14 +
                    Sgst2 + Sgst6 + Sgst9 + Sgst14 +
                    Igst5 + Igst12 + Igst18 + Igst28;

                // When objAmsL.IS_TCS is set, TCS_075 is 0.075% of the total and is added to it:
                // 1000.00 gives 0.75 and a total of 1000.75.
                if (objAmsL.IS_TCS)
                {
                    objBillList[grdIndexForSameBtype].TCS_075 = objBillList[grdIndexForSameBtype].Total * 0.01M * 0.075M;
                    objBillList[grdIndexForSameBtype].Total = objBillList[grdIndexForSameBtype].Total + objBillList[grdIndexForSameBtype].TCS_075;
                }

                // With S_ROOSB on, Total is rounded to a whole number and RoundOff keeps the
                // change: 1000.75 becomes 1001 with RoundOff 0.25. Math.Round without a mode
                // rounds halves to even, so 1000.50 becomes 1000 and 1001.50 becomes 1002.
                if (clsBsetStaticMember.S_ROOSB)
                {
                    decimal roundOf = Math.Round(objBillList[grdIndexForSameBtype].Total);
                    objBillList[grdIndexForSameBtype].RoundOff = roundOf - objBillList[grdIndexForSameBtype].Total;
                    objBillList[grdIndexForSameBtype].Total = roundOf;
                }

                // The running totals are declared outside the loop, so they are zeroed after each
                // bill; without this the next bill would include this one's rows.
                Cgst14 = Cgst9 = Cgst6 = Cgst2 = TaxVal28 = TaxVal18 = TaxVal12 = TaxVal5 = exemputedSale = 0;
                Igst28 = Igst18 = Igst12 = Igst5 = Sgst14 = Sgst9 = Sgst6 = Sgst2 = 0;
            }
            return objBillList;
        }
        /// <summary>
        /// One bill per sttype: IsSave true means a new bill with a fresh number, false an existing
        /// bill identified by TBT_ID. getFinalTotal sets the tax fields, Total, RoundOff and
        /// TCS_075, and removeZeroTotal reads Total and TBT_ID.
        /// </summary>
        public class clsSaleBillGenrateMember
        {
            public bool IsSave;
            public int BNAME_ID;
            public String F_STTYPE;
            public String F_BILLNO;
            public int TBT_ID;
            public decimal ExemputedSale;
            public decimal TaxVal5;
            public decimal TaxVal12;
            public decimal TaxVal18;
            public decimal TaxVal28;
            public decimal Cgst2;
            public decimal Cgst6;
            public decimal Cgst9;
            public decimal Cgst14;
            public decimal Sgst2;
            public decimal Sgst6;
            public decimal Sgst9;
            public decimal Sgst14;
            public decimal Igst5;
            public decimal Igst12;
            public decimal Igst18;
            public decimal Igst28;
            public decimal Total;
            public decimal RoundOff;
            public decimal TCS_075;
        }
    }
}
