/*
 * Supports a direct debit note entry screen built on a DataGridView. It defines the grid's named
 * columns, copies batch and tax details between an item detail panel and the hidden cells of a
 * row, prices each row, and fills a row from a stock product list. Stock is adjusted through the
 * shared PPT instance by setting F_RECSTO and F_BQNT13 and then calling updateStockR. The hidden
 * lqnt cell records the quantity already applied, so a later edit passes only the difference.
 * gridColumn must run first, since every other method reaches cells by the column names it
 * creates. Saved notes are deleted or cancelled by loading the DBT header, fetching its DPT lines
 * by bill, passing them to the bulk stock routine, and then removing or flagging the lines before
 * the header.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;

using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.Entry;
using GstBilling.Calculations;
using GstBilling.UserCustomControl;
using GstBilling.GridClass;


namespace GstBilling.Entry
{
    class clsDirectDebitNoteExtension
    {
        /// <summary>
        /// The three data objects are created once per instance and reused by every call, so
        /// property values set in one method stay in place until a later method overwrites them.
        /// </summary>
        PPT objPpt = new PPT();
        DPT objDpt = new DPT();
        DBT objDbt = new DBT();

        internal void gridColumn(DataGridView gridMain)
        {
            // GRID COLUMN

            gridMain.Columns.Add("pname", "Product Name");
            // Other methods reach cells by these names. DataGridView column lookups ignore case,
            // so spellings such as batno and pmsid elsewhere still match batNo and pmsId. Only
            // pname, pack, qnt, aqnt, pdeal, dis1, dis2 and mrp end up visible, because amt is
            // added here with a header but hidden further down.
            gridMain.Columns.Add("pack", "Packing");
            gridMain.Columns.Add("qnt", "Qty");
            gridMain.Columns.Add("aqnt", "Sent Qty");
            gridMain.Columns.Add("pdeal", "P-Deal");
            gridMain.Columns.Add("dis1", "Disc_1");
            gridMain.Columns.Add("dis2", "Disc_2");
            gridMain.Columns.Add("mrp", "M.R.P.");
            gridMain.Columns.Add("amt", "Amount");
            // hidden
            gridMain.Columns.Add("pmsId", "");
            // These columns hold per-row data the user does not type: batch, tax rates, rate, the
            // staged amounts from gridCalculation, the stock bookkeeping cells ostock, lqnt and
            // recsto, and ids copied from the product list.
            gridMain.Columns.Add("batNo", "");
            gridMain.Columns.Add("exp", "");
            gridMain.Columns.Add("nr", "");
            gridMain.Columns.Add("cgst", "");
            gridMain.Columns.Add("sgst", "");
            gridMain.Columns.Add("igst", "");
            gridMain.Columns.Add("stRate", "");
            gridMain.Columns.Add("trade", "");
            gridMain.Columns.Add("pureqnt", "Pure Qnt");
            gridMain.Columns.Add("amtAfterDeal", "amtAfterDeal");
            gridMain.Columns.Add("amtAfterDis1", "amtAfterDis1");
            gridMain.Columns.Add("amtCgst", "amtCgst");
            gridMain.Columns.Add("amtSgst", "amtSgst");
            gridMain.Columns.Add("amtIgst", "amtIgst");
            gridMain.Columns.Add("pptid", "");
            gridMain.Columns.Add("amsid", "");
            gridMain.Columns.Add("ostock", "");
            gridMain.Columns.Add("lqnt", "");
            gridMain.Columns.Add("recsto", "");
            gridMain.Columns.Add("invNo", "");
            gridMain.Columns.Add("invDt", "");
            gridMain.Columns.Add("ok", "");
            gridMain.Columns.Add("dptId", "");
            gridMain.Columns.Add("hsn", "");

            // GRID COLUMN WIDTH

            gridMain.Columns["pname"].Width = 290;
            gridMain.Columns["pack"].Width = 115;
            gridMain.Columns["qnt"].Width = 100;
            gridMain.Columns["aqnt"].Width = 110;
            gridMain.Columns["pdeal"].Width = 70;
            gridMain.Columns["dis1"].Width = 60;
            gridMain.Columns["dis2"].Width = 60;
            gridMain.Columns["mrp"].Width = 100;

            // GRID COLUMN VISIBLE

            gridMain.Columns["batNo"].Visible = false;
            gridMain.Columns["exp"].Visible = false;
            gridMain.Columns["nr"].Visible = false;
            gridMain.Columns["cgst"].Visible = false;
            gridMain.Columns["sgst"].Visible = false;
            gridMain.Columns["igst"].Visible = false;
            gridMain.Columns["stRate"].Visible = false;
            gridMain.Columns["trade"].Visible = false;
            gridMain.Columns["pmsId"].Visible = false;

            gridMain.Columns["batNo"].Visible = false;
            gridMain.Columns["exp"].Visible = false;
            gridMain.Columns["nr"].Visible = false;
            gridMain.Columns["cgst"].Visible = false;
            gridMain.Columns["sgst"].Visible = false;
            gridMain.Columns["igst"].Visible = false;
            gridMain.Columns["stRate"].Visible = false;
            gridMain.Columns["trade"].Visible = false;
            gridMain.Columns["pureqnt"].Visible = false;
            gridMain.Columns["amtAfterDeal"].Visible = false;
            gridMain.Columns["amtAfterDis1"].Visible = false;
            gridMain.Columns["amtCgst"].Visible = false;
            gridMain.Columns["amtSgst"].Visible = false;
            gridMain.Columns["amtIgst"].Visible = false;

            gridMain.Columns["pptid"].Visible = false;
            gridMain.Columns["amsid"].Visible = false;
            gridMain.Columns["ostock"].Visible = false;
            gridMain.Columns["lqnt"].Visible = false;
            gridMain.Columns["recsto"].Visible = false;
            gridMain.Columns["invNo"].Visible = false;
            gridMain.Columns["invDt"].Visible = false;
            gridMain.Columns["ok"].Visible = false;
            gridMain.Columns["dptId"].Visible = false;
            gridMain.Columns["amt"].Visible = false;

            gridMain.Columns["hsn"].Visible = false;

            // cells alignment
            gridMain.Columns["qnt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["aqnt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["dis1"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["dis2"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["amt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            // Users cannot add or delete rows through the grid itself, so rows come and go only
            // through the form's code.
            gridMain.AllowUserToAddRows = false;
            gridMain.AllowUserToDeleteRows = false;

            // GRID DESIGN

            if (clsStaticMember.IsBigFont)
            {
                clsGridDesign.GridDesign_Purchase_BigFont(gridMain, true);
            }
            else
            {
                clsGridDesign.GridDesign_Purchase(gridMain, true);
            }
            // This is set after the design call, so it is the final background whichever design
            // was applied.
            gridMain.BackgroundColor = System.Drawing.Color.FromArgb(247, 255, 240);
        }


        /// <summary>
        /// Writes the panel's batch, expiry, tax rates, replace/normal flag, rate and trade into
        /// the row's hidden cells, and getItemDetailFromGrid performs the reverse copy. A null row
        /// is ignored, and any exception is shown in full in a message box instead of reaching the
        /// caller.
        /// </summary>
        internal void setItemDetailToGrid(ucDebitNoteItemDetail pnlItemDetail, DataGridViewRow gr)
        {
            try
            {
                if (gr == null)
                {
                    return;
                }

                gr.Cells["batno"].Value = pnlItemDetail.BatchNo;
                gr.Cells["exp"].Value = pnlItemDetail.Expiry;
                gr.Cells["cgst"].Value = pnlItemDetail.Cgst;
                gr.Cells["sgst"].Value = pnlItemDetail.Sgst;
                gr.Cells["igst"].Value = pnlItemDetail.Igst;
                gr.Cells["nr"].Value = pnlItemDetail.ReplaceNoraml;
                gr.Cells["stRate"].Value = pnlItemDetail.StRate;
                gr.Cells["trade"].Value = pnlItemDetail.Trade;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// Clears the panel for a new item: a blank batch, expiry shown as "/", zero CGST and SGST,
        /// and flag "N". Igst, StRate and Trade keep their previous values.
        /// </summary>
        internal void resetItemDetail(ucDebitNoteItemDetail pnlItemDetail)
        {
            pnlItemDetail.BatchNo = "";
            pnlItemDetail.Expiry = "/";
            pnlItemDetail.Cgst = 0;
            pnlItemDetail.Sgst = 0;
            pnlItemDetail.ReplaceNoraml = "N";
        }

        /// <summary>
        /// Loads the panel from a row, using "" for text and 0 for numbers when a cell holds
        /// DBNull. Cells of these unbound columns start as null, and Convert.ToString and
        /// Convert.ToDecimal turn null into "" and 0, so both empty forms give the same defaults.
        /// nr alone is checked for null, and it defaults to "N".
        /// </summary>
        internal void getItemDetailFromGrid(ucDebitNoteItemDetail pnlItemDetail, DataGridViewRow gr)
        {
            if (gr == null)
            {
                return;
            }

            pnlItemDetail.BatchNo = gr.Cells["batNo"].Value == DBNull.Value ? "" : Convert.ToString(gr.Cells["batNo"].Value);
            pnlItemDetail.Expiry = gr.Cells["exp"].Value == DBNull.Value ? "" : Convert.ToString(gr.Cells["exp"].Value);
            pnlItemDetail.Cgst = gr.Cells["cgst"].Value == DBNull.Value ? 0 : Convert.ToDecimal(gr.Cells["cgst"].Value);
            pnlItemDetail.Sgst = gr.Cells["sgst"].Value == DBNull.Value ? 0 : Convert.ToDecimal(gr.Cells["sgst"].Value);
            pnlItemDetail.Igst = gr.Cells["igst"].Value == DBNull.Value ? 0 : Convert.ToDecimal(gr.Cells["igst"].Value);
            pnlItemDetail.ReplaceNoraml = gr.Cells["nr"].Value == null ? "N" : Convert.ToString(gr.Cells["nr"].Value);
            pnlItemDetail.StRate = gr.Cells["stRate"].Value == DBNull.Value ? 0 : Convert.ToDecimal(gr.Cells["stRate"].Value);
            pnlItemDetail.Trade = gr.Cells["trade"].Value == DBNull.Value ? 0 : Convert.ToDecimal(gr.Cells["trade"].Value);
        }


      
        ///////////////////////////////////////////Beginning of update StockOnNew Item/////////////////////////////////////
        internal void updateStock(DataGridView gridMain, DataGridViewCellValidatingEventArgs e)
        {
            // This runs during cell validation, so the typed text is read from FormattedValue
            // while the cell Value still holds the old entry. ostock is the stock copied from the
            // product list when the item was picked, lqnt is the quantity already passed to
            // updateStockR for this row, and recsto identifies the stock record.
            decimal newQnt = Convert.ToDecimal(e.FormattedValue.ToString());           //e.FormattedValue.ToString()  give you the new edit value inside the cell
            
            decimal oStock = Convert.ToDecimal(gridMain.CurrentRow.Cells["ostock"].Value);
            decimal lqnt = Convert.ToDecimal(gridMain.CurrentRow.Cells["lqnt"].Value);
            objPpt.F_RECSTO = Convert.ToInt32(gridMain.CurrentRow.Cells["recsto"].Value);
            // A quantity is accepted only when it is not above ostock. F_BQNT13 gets lqnt minus
            // newQnt, so only the change since the last accepted value is sent: with lqnt 2,
            // typing 5 sends -3 and typing 1 sends 1. lqnt then records the new value as a
            // positive number.
            if (newQnt<=oStock)
            {
                // add edited qut to stock
                decimal x = -lqnt + newQnt;
                objPpt.F_BQNT13 = -x;
                objPpt.updateStockR();
                gridMain.CurrentRow.Cells["lqnt"].Value = newQnt<0?newQnt*-1:newQnt;
            }
            else
            {
                // When the quantity is rejected, the cell is reopened for editing and e.Cancel
                // keeps focus in it, so no stock update is made and lqnt stays unchanged.
                MessageBox.Show("Low Stock.", "Direct Debit Note", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                gridMain.BeginEdit(true);
                e.Cancel = true;
            }
         
        }
        ///////////////////////////////////////////End of update StockOnNew Item /////////////////////////////////////



        private void updateStockOnItemOverrideQantity(DataGridView gridMain)
        {
            // Sends the row's lqnt against its current stock record before the row switches to
            // another record. Nothing is sent when recsto is 0, or when either qnt or lqnt is 0.
            // It must run while recsto still holds the old record id.
            objPpt.F_RECSTO = Convert.ToInt32(gridMain.CurrentRow.Cells["recsto"].Value);
            if (objPpt.F_RECSTO != 0)
            {
                decimal qnt = Convert.ToDecimal(gridMain.CurrentRow.Cells["qnt"].Value);
                decimal lqnt = Convert.ToDecimal(gridMain.CurrentRow.Cells["lqnt"].Value);
                if (qnt != 0 && lqnt != 0)
                {
                    objPpt.F_BQNT13 = lqnt;                                                    //lastqnt i.e. subtract qnt from previous qnt 
                    objPpt.updateStockR();
                }
            }
        }

        internal void revertStockOnReferesh(DataGridView gridMain)
        {
            // Sends each row's qnt to updateStockR against that row's stock record. Rows whose
            // recsto is null are skipped. The value used here is qnt, not lqnt.
            for (int i = 0; i < gridMain.Rows.Count; i++)
            {
                DataGridViewRow gr = gridMain.Rows[i];
                if (gr.Cells["recsto"].Value != null)
                {
                    decimal qnt = Convert.ToDecimal(gr.Cells["qnt"].Value);
                    objPpt.F_RECSTO = Convert.ToInt32(gr.Cells["recsto"].Value);
                    objPpt.F_BQNT13 = qnt;                                                    //lastqnt means subtract qnt from previous qnt 
                    objPpt.updateStockR();
                }
            }
        }

        //////beginning  gridCalc
        internal void gridCalculation(DataGridView grid, bool IsIgst)
        {
            // Prices the current row in stages and writes each stage to a hidden cell. The deal is
            // applied to the sent quantity (aqnt) to give pureqnt, a deal reduction then gives
            // amtAfterDeal, and two chained discounts give amtAfterDis1. CGST plus SGST, or IGST
            // alone when IsIgst is true, then gives amt, and ok is set to 1 at the end.
            DataGridViewRow gr = grid.CurrentRow;
            if (gr == null)
            {
                return;
            }
            decimal dis1 = 0;
            decimal dis2 = 0;
            decimal cgst = 0;
            decimal sgst = 0;
            decimal igst = 0;
            decimal stRate = 0;


            // Empty discount cells count as 0. stRate and the tax rates are converted directly,
            // and Convert.ToDecimal turns a null cell into 0.
            if (grid.CurrentRow.Cells["dis1"].Value != null)
            {
                dis1 = Convert.ToDecimal(grid.CurrentRow.Cells["dis1"].Value);
            }
            if (grid.CurrentRow.Cells["dis2"].Value != null)
            {
                dis2 = Convert.ToDecimal(grid.CurrentRow.Cells["dis2"].Value);
            }
            stRate = Convert.ToDecimal(grid.CurrentRow.Cells["stRate"].Value);
            cgst = Convert.ToDecimal(grid.CurrentRow.Cells["cgst"].Value);
            sgst = Convert.ToDecimal(grid.CurrentRow.Cells["sgst"].Value);
            igst = Convert.ToDecimal(grid.CurrentRow.Cells["igst"].Value);
            string pdeal = "";
            if (grid.CurrentRow.Cells["pdeal"].Value != null)
            {
                pdeal = grid.CurrentRow.Cells["pdeal"].Value.ToString();
            }

            decimal qnt = Convert.ToDecimal(grid.CurrentRow.Cells["aqnt"].Value);

            // A deal written as two numbers joined by +, such as 10+1, is passed with the sent
            // quantity to clsDealCalculation.pdealmethodforposstive, and the result becomes
            // pureqnt. If either side fails to parse, as with "10+", or if there is no +, pureqnt
            // is the sent quantity unchanged.
            if (pdeal.Contains("+"))
            {
                String[] spearator = { "+" };
                String[] strlist = pdeal.Split(spearator, StringSplitOptions.None);
                decimal x = 0;
                decimal y = 0;
                bool rl = decimal.TryParse(strlist[0], out x);
                bool rl1 = decimal.TryParse(strlist[1], out y);
                if (rl && rl1 == true)
                {
                    grid.CurrentRow.Cells["pureqnt"].Value = clsDealCalculation.pdealmethodforposstive(x, y, qnt);
                }
                else
                {
                    grid.CurrentRow.Cells["pureqnt"].Value = qnt;
                }

            }
            else
            {
                grid.CurrentRow.Cells["pureqnt"].Value = qnt;
            }

            decimal amtAfterDeal = 0;
            decimal pqnt = Convert.ToDecimal(grid.CurrentRow.Cells["pureqnt"].Value);


            // A deal ending in %, such as 10%, has its last character stripped and cuts that
            // percentage from pureqnt times stRate: pureqnt 4 at rate 25 gives 100, and less 10%
            // this is 90.00.
            if (pdeal.Contains("%"))
            {
                amtAfterDeal = pqnt * stRate;
                decimal per = decimal.Parse(pdeal.Remove(pdeal.Length - 1));
                decimal amtOfPer = amtAfterDeal * per * 0.01M;
                grid.CurrentRow.Cells["amtAfterDeal"].Value = (amtAfterDeal - amtOfPer).ToString("0.00");
            }
            else if (System.Text.RegularExpressions.Regex.IsMatch(pdeal, @"^\d+\.\d{0,2}$"))
            {
                // A deal written as digits with a point, such as 2.50 or 3., matches the pattern
                // and is taken as an amount off per unit: 4 units at 25 less 2.50 each gives 100 -
                // 10 = 90.00. A whole number such as 2 has no point, so it does not match and
                // falls through with no reduction.
                amtAfterDeal = pqnt * stRate;
                decimal dealQnt = Convert.ToDecimal(pdeal);
                decimal finalAmount = dealQnt * pqnt;
                grid.CurrentRow.Cells["amtAfterDeal"].Value = (amtAfterDeal - finalAmount).ToString("0.00");
            }
            else
            {
                // Any other deal text, including a + deal handled above, leaves the amount as
                // pureqnt times stRate.
                amtAfterDeal = pqnt * stRate;
                grid.CurrentRow.Cells["amtAfterDeal"].Value = amtAfterDeal.ToString("0.00");
            }



            // The amount is read back from the cell text, so every later stage starts from a value
            // already rounded to two decimals.
            decimal AfterDeal = Convert.ToDecimal(grid.CurrentRow.Cells["amtAfterDeal"].Value);
            decimal amtAfdis1 = 0;
            decimal amtOfDis1;

            // Discounts are chained, not added. For example, 90.00 with dis1 10 gives 81.00, and
            // dis2 5 then takes 5% of 81.00 to give 76.95.
            if (dis1 != 0)
            {
                amtOfDis1 = AfterDeal * dis1 * 0.01M;

                amtAfdis1 = AfterDeal - amtOfDis1;
            }
            else
            {
                amtAfdis1 = AfterDeal;
            }

            if (dis2 != 0)
            {
                amtAfdis1 = amtAfdis1 - amtAfdis1 * dis2 * 0.01M;

            }

            grid.CurrentRow.Cells["amtAfterDis1"].Value = amtAfdis1.ToString("0.00");

            decimal amtOfCgst = 0;
            decimal amtOfSgst = 0;
            decimal amtOfIgst = 0;

            // Tax is charged on the discounted amount. In the non-IGST case the IGST cell is
            // written as 0.00, and in the IGST case the CGST and SGST cells are written as 0.00.
            if (!IsIgst)
            {
                amtOfCgst = amtAfdis1 * cgst * 0.01M;
                amtOfSgst = amtAfdis1 * sgst * 0.01M;
            }
            else
            {
                amtOfIgst = amtAfdis1 * igst * 0.01M;
            }

            grid.CurrentRow.Cells["amtCgst"].Value = amtOfCgst.ToString("0.00");
            grid.CurrentRow.Cells["amtSgst"].Value = amtOfSgst.ToString("0.00");
            grid.CurrentRow.Cells["amtIgst"].Value = amtOfIgst.ToString("0.00");

            // The total uses the unrounded tax values, so it can differ by 0.01 from the sum of
            // the shown cells. For example, 76.95 at 6% CGST and 6% SGST gives 4.617 each, shown
            // as 4.62, while amt is 86.184, shown as 86.18.
            decimal amt = 0;

            if (!IsIgst)
            {
                amt = amtAfdis1 + amtOfCgst + amtOfSgst;
            }
            else
            {
                amt = amtAfdis1 + amtOfIgst;
            }

            grid.CurrentRow.Cells["amt"].Value = amt.ToString("0.00");
            grid.CurrentRow.Cells["ok"].Value = 1;
        }
        /// ////////end of gridCalc
        //////////end grid calcualtion code

        ///////////////////product List stock select Item/////////////////////////////////
        internal void productSelectedFromList(ucProductListStock ucProdLstStck, DataGridView gridMain)
        {
            // Copies the chosen line of the stock product list into the current grid row. Nothing
            // happens when the list's current row has no ID. The row's previous record id is read
            // first so that a change of stock record can be detected before recsto is overwritten.
            DataGridViewRow gr = gridMain.CurrentRow;
            if (ucProdLstStck.GridSaleItem.CurrentRow.Cells["ID"].Value != null)
            {
                int lastRecSto = gr.Cells["recsto"].Value == null ? 0 : Convert.ToInt32(gr.Cells["recsto"].Value);
                int newRecSto = Convert.ToInt32(ucProdLstStck.GridSaleItem.CurrentRow.Cells["F_RECSTO"].Value);

                gr.Cells["amsid"].Value = ucProdLstStck.GridSaleItem.CurrentRow.Cells["AMS_ID"].Value;
                gr.Cells["pmsid"].Value = ucProdLstStck.GridSaleItem.CurrentRow.Cells["PMS_ID"].Value;
                gr.Cells["pptid"].Value = ucProdLstStck.GridSaleItem.CurrentRow.Cells["ID"].Value;
                gr.Cells["pname"].Value = ucProdLstStck.GridSaleItem.CurrentRow.Cells["Product Name"].Value;
                gr.Cells["pack"].Value = ucProdLstStck.GridSaleItem.CurrentRow.Cells["Packing"].Value;
                gr.Cells["batNo"].Value = ucProdLstStck.GridSaleItem.CurrentRow.Cells["Batch"].Value;
                gr.Cells["mrp"].Value = ucProdLstStck.GridSaleItem.CurrentRow.Cells["M.R.P."].Value;
                gr.Cells["exp"].Value = ucProdLstStck.GridSaleItem.CurrentRow.Cells["Expiry"].Value;
                gr.Cells["invNo"].Value = ucProdLstStck.GridSaleItem.CurrentRow.Cells["Inv.No."].Value;
                gr.Cells["invDt"].Value = ucProdLstStck.GridSaleItem.CurrentRow.Cells["Inv.Date"].Value;
                gr.Cells["trade"].Value = ucProdLstStck.GridSaleItem.CurrentRow.Cells["Trade"].Value;

                // revert stock on change of row, qnt is restored in previous row and deduct form new row stock
                if (lastRecSto != newRecSto)
                {
                    // This must run before recsto is replaced below, because it sends lqnt against
                    // the old record. lqnt is then zeroed, so in updateStock the next accepted
                    // quantity is sent in full, as its negative, against the new record.
                    updateStockOnItemOverrideQantity(gridMain);
                    gr.Cells["lqnt"].Value = "0";
                }
                // to resolve error when user changes the stock
                if (gr.Cells["lqnt"].Value == null)
                {
                    gr.Cells["lqnt"].Value = "0";
                }
                // ostock takes the list's stock figure, which updateStock later uses as the upper
                // limit for the quantity.
                gr.Cells["ostock"].Value = ucProdLstStck.GridSaleItem.CurrentRow.Cells["Stock"].Value;
                gr.Cells["recsto"].Value = ucProdLstStck.GridSaleItem.CurrentRow.Cells["F_RECSTO"].Value;

                gr.Cells["cgst"].Value = ucProdLstStck.GridSaleItem.CurrentRow.Cells["CGST"].Value;
                gr.Cells["sgst"].Value = ucProdLstStck.GridSaleItem.CurrentRow.Cells["SGST"].Value;
                gr.Cells["igst"].Value = ucProdLstStck.GridSaleItem.CurrentRow.Cells["IGST"].Value;
                gr.Cells["stRate"].Value = ucProdLstStck.GridSaleItem.CurrentRow.Cells["St.Rate"].Value;
                gr.Cells["dis1"].Value = ucProdLstStck.GridSaleItem.CurrentRow.Cells["Discount"].Value;
                gr.Cells["dis2"].Value = ucProdLstStck.GridSaleItem.CurrentRow.Cells["Discount 2"].Value;
                gr.Cells["pdeal"].Value = ucProdLstStck.GridSaleItem.CurrentRow.Cells["Purchase-Deal"].Value;
                gr.Cells["hsn"].Value = ucProdLstStck.GridSaleItem.CurrentRow.Cells["HSN"].Value;

                // The list is hidden, any pending edit is committed, and editing reopens on the
                // qnt cell so the quantity can be typed next.
                ucProdLstStck.Hide();
                gridMain.EndEdit();
                gridMain.CurrentCell = gr.Cells["qnt"];
                gridMain.BeginEdit(false);
            }
        }

        ///////////////////////////////////End of ProductList Stock //////////////////////


        internal void setCurrentItemTotalAmount(ucPurchaseCurrentItemAmount pnlCtrl, DataGridViewRow gr, DataGridView grid)
        {
            try
            {
                // The amt column total from clsGridCalculation.ColumnValue is placed and shown on
                // the panel only when it is positive; otherwise the panel keeps its visibility.
                // The row labels show qnt times stRate, the amount after deal and discounts, and
                // the row's final amount. Errors are shown by message only.
                decimal netTotal = clsGridCalculation.ColumnValue(grid, "amt");
                if (netTotal > 0)
                {
                    clsGridCellFormating.setControlLocationBelowCell_Right(grid, pnlCtrl);
                    pnlCtrl.LblGrandTotal.Text = netTotal.ToString("0.00");
                    pnlCtrl.Show();
                    pnlCtrl.BringToFront();
                }

                if (gr.Cells["ok"] != null)
                {
                    pnlCtrl.LblQntRate.Text = (Convert.ToDecimal(gr.Cells["qnt"].Value) * Convert.ToDecimal(gr.Cells["stRate"].Value)).ToString("0.00");
                    pnlCtrl.LblAfterDealDiscount.Text = Convert.ToDecimal(gr.Cells["amtAfterDis1"].Value).ToString("0.00");
                    pnlCtrl.LblFinalAmt.Text = Convert.ToDecimal(gr.Cells["amt"].Value).ToString("0.00");
                }
                else
                {
                    pnlCtrl.LblQntRate.Text = "0.00";
                    pnlCtrl.LblAfterDealDiscount.Text = "0.00";
                    pnlCtrl.LblFinalAmt.Text = "0.00";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }


        internal decimal getQuantityTotal(DataGridView grid)
        {
            // Adds up qnt across all rows and skips empty cells. This totals the entered Qty
            // column, not the sent quantity (aqnt) used for pricing.
            decimal sum = 0;
            for (int i = 0; i < grid.Rows.Count; i++)
            {
                if (grid.Rows[i].Cells["qnt"].Value != null)
                {
                    sum += Convert.ToDecimal(grid.Rows[i].Cells["qnt"].Value);
                }
            }
            return sum;
        }
        internal decimal getItemCount(DataGridView grid)
        {
            // Counts rows whose qnt, converted to an integer, is above 0. Any conversion failure
            // is swallowed, and the count reached so far is returned.
            decimal count = 0;
            decimal qnt = 0;
            try
            {
                for (int i = 0; i < grid.Rows.Count; i++)
                {
                    if (grid.Rows[i].Cells["qnt"].Value != null)
                    {
                        qnt = Convert.ToInt32(grid.Rows[i].Cells["qnt"].Value);
                        if (qnt > 0)
                        {
                            count += 1;
                        }
                    }
                }
            }
            catch
            {

            }
            return count;
        }

        /// <summary>
        /// DELETE INVOICE
        /// </summary>
        /// <param name="DBT_ID"></param>
        internal void deleteInvoice(int DBT_ID)
        {
            //beDBT
            objDbt.ID = DBT_ID;
            // Loads the note's header by id. Its M_ID, BNAME_ID, BILL_NO, F_DATE and AMS_ID are
            // then copied to objDpt to select the note's lines.
            objDbt.GetDBTDetailByID();

            //beDpt get list of all DPT products for stock update
            objDpt.M_ID = objDbt.M_ID; ;
            objDpt.BNAME_ID = objDbt.BNAME_ID;
            objDpt.BILL_NO = objDbt.BILL_NO; ;
            objDpt.F_DATE = objDbt.F_DATE; ;
            objDpt.AMS_ID = objDbt.AMS_ID;
            DataTable dt = objDpt.SelectAllDPTByBillNo();
            // P_QNT is renamed to QNT before the table goes to
            // clsUpdateStockBulk.DeleteSelfBreakage, so that call receives the quantity under the
            // name QNT. This stock step happens before any line is removed.
            dt.Columns["P_QNT"].ColumnName = "QNT";
            clsUpdateStockBulk.DeleteSelfBreakage(dt);
            //delete dpt
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Lines are deleted one at a time by id, and the header is deleted only after all
                // of them.
                objDpt.ID = Convert.ToInt32(dt.Rows[i]["ID"]);
                objDpt.DeleteDPT();
            }

            //dbt
            objDbt.DeleteDBT();
        }
        internal void cancelInvoice(int DBT_ID)
        {
            //beDBT
            objDbt.ID = DBT_ID;
            // Follows the same steps as deleteInvoice up to the bulk stock call, but flags the
            // records as cancelled instead of deleting them.
            objDbt.GetDBTDetailByID();

            //beDpt get list of all DPT products for stock update
            objDpt.M_ID = objDbt.M_ID; ;
            objDpt.BNAME_ID = objDbt.BNAME_ID;
            objDpt.BILL_NO = objDbt.BILL_NO; ;
            objDpt.F_DATE = objDbt.F_DATE; ;
            objDpt.AMS_ID = objDbt.AMS_ID;
            DataTable dt = objDpt.SelectAllDPTByBillNo();

            dt.Columns["P_QNT"].ColumnName = "QNT";
            clsUpdateStockBulk.DeleteSelfBreakage(dt);
            //update dpt
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                objDpt.ID = Convert.ToInt32(dt.Rows[i]["ID"]);
                // Each line is fetched by id into objDpt before F_CANCEL is set and ModifyDPT is
                // called.
                objDpt.GetDPTDetailByID();
                objDpt.F_CANCEL = true;
                objDpt.ModifyDPT();
            }

        
            //dbt
            objDbt.F_CANCEL = true;
            // The header is flagged last, after every line.
            objDbt.ModifyDBT();
        }
    }
}
