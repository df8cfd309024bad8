/*
 * Prices the rows of a purchase-style item grid, moves per-item detail and footer values between
 * side panels and hidden grid cells, and totals the rows into GST rate slabs for a final-total
 * panel. Each row keeps its working state in hidden columns. setItemDetailToGrid,
 * setItemFooterToGrid and setImportItemToGrid fill those columns, gridCalculation reads them and
 * writes amtAfterDeal, amtAfterDis1, the tax amounts and amt, and the two fillFinalTotalPanel
 * methods sum those results. mainGridColumn has to run first, because every other method indexes
 * cells by the column names it creates. A row enters the totals only once fillOk holds a value and
 * nrf is "N".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GstBilling.DbClass;
using GstBilling.Calculations;
using System.Data;
using Microsoft.SqlServer.Management.Common;
using GstBilling.GridClass;
using System.Text.RegularExpressions;

namespace GstBilling.Entry
{
    /// <summary>
    /// Row data lives in grid cells rather than in this class, so one instance can serve every row
    /// of the form.
    /// </summary>
    class clsReceiptFromBranchExtension
    {
        DbClass.PPT objPpt = new DbClass.PPT();

        /// <summary>
        /// Builds the 46 columns of the item grid by name. Those names are the keys used by every
        /// other method here, so renaming a column means renaming it everywhere it is indexed. Only
        /// pname, qnt, pck, pdeal, sdeal, dis1, dis2, mrp and amt stay visible. The rest carry
        /// per-row working values such as tax rates, intermediate amounts, rates and stock figures.
        /// </summary>
        internal void mainGridColumn(System.Windows.Forms.DataGridView grd)
        {
            // Column order here is display order, so the entry fields come first. Some columns in
            // this group, such as batno and expdt, are hidden further down.
            grd.Columns.Add("pname", "Product Name");
            grd.Columns.Add("qnt", "Quantity");
            grd.Columns.Add("pck", "Packing");
            grd.Columns.Add("pdeal", "P-Deal");
            grd.Columns.Add("sdeal", "S-Deal");
            grd.Columns.Add("dis1", "Dis_1");
            grd.Columns.Add("dis2", "Dis_2");
            grd.Columns.Add("mrp", "M.R.P.");
            grd.Columns.Add("batno", "BatchNo");
            grd.Columns.Add("amt", "Amount");
            grd.Columns.Add("expdt", "ExpDt");
            grd.Columns.Add("trade", "Trade");
            grd.Columns.Add("strate", "Strate");
            grd.Columns.Add("hsn", "Hsn");
            grd.Columns.Add("pmsid", "PMS_ID");
            grd.Columns.Add("stbal", "StockBal");

            // Tax rates per row. cgst and sgst are the split rates used when IsIgst is false, and
            // igst is the single rate used when it is true.
            grd.Columns.Add("cgst", "cgst");
            grd.Columns.Add("sgst", "sgst");
            grd.Columns.Add("igst", "Igst");
            grd.Columns.Add("mfg", "mfg");

            // Last-known rates are copied in from the footer panel by setItemFooterToGrid and read
            // back by getItemFooter_From_Grid. Their headers are blank because these columns are
            // never shown.
            grd.Columns.Add("lstmrp", "");
            grd.Columns.Add("lststrate", "");
            grd.Columns.Add("lsttrade", "");

            // presstrate is the unit rate that gridCalculation multiplies by quantity, and
            // prestrade feeds the margin figures.
            grd.Columns.Add("presstrate", "");
            grd.Columns.Add("prestrade", "");

            grd.Columns.Add("unitbox", "");
            grd.Columns.Add("nrf", "");
            grd.Columns.Add("stockLoc", "");

            // fillOk stays null until the row is completed. Both fillFinalTotalPanel methods skip
            // any row whose fillOk is null.
            grd.Columns.Add("fillOk", "");

            // These cells receive the intermediate results of gridCalculation: pureqnt after the
            // quantity deal, amtAfterDeal after the price deal, amtAfterDis1 after both discounts,
            // and the per-mode tax amounts.
            grd.Columns.Add("pureqnt", "");
            grd.Columns.Add("amtAfterDeal", "");
            grd.Columns.Add("amtAfterDis1", "");
            grd.Columns.Add("amtAfterDis2", "");
            grd.Columns.Add("amtAfterGst", "");
            grd.Columns.Add("amtCgst", "");
            grd.Columns.Add("amtSgst", "");
            grd.Columns.Add("amtIgst", "");

            // fqnt13 and fbqnt13 are the two quantities that stockWork adds together to get the
            // lowest quantity it accepts.
            grd.Columns.Add("recsto", "recsto");
            grd.Columns.Add("fqnt13", "fqnt13");
            grd.Columns.Add("fbqnt13", "fbqnt13");
            grd.Columns.Add("distRate", "distRate");

            grd.Columns.Add("unitunit", "unitunit");
            grd.Columns.Add("unitcase", "unitcase");

            // smarg and tmarg receive percentage strings from gridCalculation, and mfgdt is filled
            // from the detail panel.
            grd.Columns.Add("smarg", "smarg");
            grd.Columns.Add("tmarg", "tmarg");
            grd.Columns.Add("mfgdt", "mfgdt");


            // Only the wider entry columns get explicit widths; the others keep the grid default.
            grd.Columns["pname"].Width = 280;
            grd.Columns["qnt"].Width = 80;
            grd.Columns["pdeal"].Width = 80;
            grd.Columns["sdeal"].Width = 80;
            grd.Columns["dis1"].Width = 80;
            grd.Columns["dis2"].Width = 80;

            // Everything from here to the alignment block is hidden, so the grid shows only the
            // entry fields while the hidden cells still travel with each row.
            grd.Columns["batno"].Visible = false;
            grd.Columns["expdt"].Visible = false;
            grd.Columns["trade"].Visible = false;
            grd.Columns["strate"].Visible = false;
            grd.Columns["hsn"].Visible = false;
            grd.Columns["pmsid"].Visible = false;
            grd.Columns["stbal"].Visible = false;

            grd.Columns["cgst"].Visible = false;
            grd.Columns["sgst"].Visible = false;
            grd.Columns["igst"].Visible = false;
            grd.Columns["mfg"].Visible = false;

            grd.Columns["lstmrp"].Visible = false;
            grd.Columns["lststrate"].Visible = false;
            grd.Columns["lsttrade"].Visible = false;

            grd.Columns["presstrate"].Visible = false;
            grd.Columns["prestrade"].Visible = false;

            grd.Columns["unitbox"].Visible = false;
            grd.Columns["nrf"].Visible = false;
            grd.Columns["stockLoc"].Visible = false;
            grd.Columns["fillOk"].Visible = false;
            grd.Columns["pureqnt"].Visible = false;
            grd.Columns["amtAfterDeal"].Visible = false;
            grd.Columns["amtAfterDis1"].Visible = false;
            grd.Columns["amtAfterDis2"].Visible = false;
            grd.Columns["amtAfterGst"].Visible = false;
            grd.Columns["amtCgst"].Visible = false;
            grd.Columns["amtSgst"].Visible = false;
            grd.Columns["amtIgst"].Visible = false;

            grd.Columns["recsto"].Visible = false;
            grd.Columns["fqnt13"].Visible = false;
            grd.Columns["fbqnt13"].Visible = false;
            grd.Columns["distRate"].Visible = false;

            grd.Columns["unitunit"].Visible = false;
            grd.Columns["unitcase"].Visible = false;

            grd.Columns["smarg"].Visible = false;
            grd.Columns["tmarg"].Visible = false;
            grd.Columns["mfgdt"].Visible = false;

            // Numeric columns are right-aligned so that their digits line up.
            grd.Columns["qnt"].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            grd.Columns["dis1"].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            grd.Columns["dis2"].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            grd.Columns["mrp"].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            grd.Columns["amt"].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;

            ((System.Windows.Forms.DataGridViewTextBoxColumn)grd.Columns["pname"]).MaxInputLength = 50;
            ((System.Windows.Forms.DataGridViewTextBoxColumn)grd.Columns["qnt"]).MaxInputLength = 6;
            ((System.Windows.Forms.DataGridViewTextBoxColumn)grd.Columns["pck"]).MaxInputLength = 10;
            ((System.Windows.Forms.DataGridViewTextBoxColumn)grd.Columns["pdeal"]).MaxInputLength = 10;
            ((System.Windows.Forms.DataGridViewTextBoxColumn)grd.Columns["sdeal"]).MaxInputLength = 10;
            ((System.Windows.Forms.DataGridViewTextBoxColumn)grd.Columns["dis1"]).MaxInputLength = 5;
            ((System.Windows.Forms.DataGridViewTextBoxColumn)grd.Columns["dis2"]).MaxInputLength = 5;

            // amt is produced by gridCalculation, so anything typed into it would be replaced on
            // the next recalculation. pck comes from product data.
            grd.Columns["pck"].ReadOnly = true;
            grd.Columns["amt"].ReadOnly = true;

            // Format "0" shows qnt without decimals. The MaxInputLength lines that follow repeat
            // the limits set above, except sdeal, whose later value of 8 is the one that stays.
            grd.Columns["qnt"].DefaultCellStyle.Format = "0";
            ((System.Windows.Forms.DataGridViewTextBoxColumn)grd.Columns["qnt"]).MaxInputLength = 6;
            ((System.Windows.Forms.DataGridViewTextBoxColumn)grd.Columns["sdeal"]).MaxInputLength = 8;
            ((System.Windows.Forms.DataGridViewTextBoxColumn)grd.Columns["dis1"]).MaxInputLength = 5;
            ((System.Windows.Forms.DataGridViewTextBoxColumn)grd.Columns["dis2"]).MaxInputLength = 5;

            // Rows can only be added by code, such as the trailing blank row that
            // setImportItemToGrid appends, and cannot be deleted from the keyboard. With
            // AllowUserToAddRows off there is no placeholder row, so row indexes match the rows
            // actually added.
            grd.AllowUserToAddRows = false;
            grd.AllowUserToDeleteRows = false;
            grd.MultiSelect = false;

            // The background colour is assigned after the shared design call, so it is the last
            // value set on the grid.
            GridClass.clsGridDesign.GridDesign_Purchase(grd, true);
            grd.BackgroundColor = System.Drawing.Color.FromArgb(255, 224, 192);
        }

        /// <summary>
        /// Styles a list grid whose columns come from its data source. It requires columns named
        /// ID, AMS_ID, INVOIC-NO, PARTY NAME/ADDRESS, INV-DATE, REC-DATE and INV-AMOUNT; a missing
        /// name makes the indexer return null and the property access throw.
        /// </summary>
        internal void gridQuestionColumn(System.Windows.Forms.DataGridView gridQuestion)
        {
            // ID and AMS_ID are hidden but stay in the rows, and scrollToQuestionGrid matches on
            // AMS_ID.
            gridQuestion.Columns["ID"].Visible = false;
            gridQuestion.Columns["AMS_ID"].Visible = false;

            GridClass.clsGridDesign.GridDesignReportWithoudBorder_LowFont(gridQuestion, true);

            gridQuestion.AllowUserToAddRows = false;
            gridQuestion.AllowUserToDeleteRows = false;

            clsGridDesign.GridColumnAutoAlign(gridQuestion);

            // These widths are set after the shared styling and alignment calls, so they are the
            // last values applied to these columns.
            gridQuestion.Columns["INVOIC-NO"].Width = 150;
            gridQuestion.Columns["PARTY NAME/ADDRESS"].Width = 490;
            gridQuestion.Columns["INV-DATE"].Width = 110;
            gridQuestion.Columns["REC-DATE"].Width = 110;
            gridQuestion.Columns["INV-AMOUNT"].Width = 120;
        }

        /// <summary>
        /// Finds the first row whose AMS_ID equals ams_id, selects it, scrolls it to the top and
        /// puts the current cell on its INVOIC-NO cell. If no row matches, selection and scroll
        /// position are left as they were.
        /// </summary>
        internal void scrollToQuestionGrid(System.Windows.Forms.DataGridView gridQuestion, int ams_id)
        {
            int selInd;
            foreach (System.Windows.Forms.DataGridViewRow gr in gridQuestion.Rows)
            {
                // Convert.ToInt32 turns a null cell into 0, so an ams_id of 0 also matches a row
                // whose AMS_ID is empty.
                if (Convert.ToInt32(gr.Cells["AMS_ID"].Value) == ams_id)
                {
                    selInd = gr.Index;
                    // Selection is cleared first so that the match ends up as the only selected
                    // row.
                    gridQuestion.ClearSelection();
                    gridQuestion.Rows[selInd].Selected = true;
                    gridQuestion.FirstDisplayedScrollingRowIndex = selInd;
                    gridQuestion.Focus();
                    // The current cell is placed on INVOIC-NO because a DataGridView refuses a
                    // hidden cell such as AMS_ID as its current cell.
                    gridQuestion.CurrentCell = gridQuestion.Rows[selInd].Cells["INVOIC-NO"];
                    // break stops at the first match, so duplicate AMS_ID values resolve to the
                    // upper row.
                    break;
                }
            }
        }

        /// <summary>
        /// Copies the item-detail panel into the row's hidden cells, so these values move with the
        /// row when the user switches rows. getItemDetail_From_Grid does the reverse copy.
        /// </summary>
        internal void setItemDetailToGrid(UserCustomControl.ucPurchaseItemDetail ucPurchaseItemDetail, System.Windows.Forms.DataGridViewRow gr)
        {
            gr.Cells["batno"].Value = ucPurchaseItemDetail.BatchNo;
            gr.Cells["expdt"].Value = ucPurchaseItemDetail.Expiry;
            gr.Cells["mfgdt"].Value = ucPurchaseItemDetail.MfgDT;
            gr.Cells["mfg"].Value = ucPurchaseItemDetail.Mfd;
            gr.Cells["cgst"].Value = ucPurchaseItemDetail.Cgst;
            gr.Cells["sgst"].Value = ucPurchaseItemDetail.Sgst;
            gr.Cells["igst"].Value = ucPurchaseItemDetail.Igst;
            gr.Cells["stbal"].Value = ucPurchaseItemDetail.StockBalance;
            gr.Cells["unitbox"].Value = ucPurchaseItemDetail.UnitBox;
            gr.Cells["unitcase"].Value = ucPurchaseItemDetail.UnitCase;
            gr.Cells["unitunit"].Value = ucPurchaseItemDetail.UnitUnit;

            // nrf controls both the reset below and whether the fillFinalTotalPanel methods count
            // the row.
            gr.Cells["nrf"].Value = ucPurchaseItemDetail.ReplaceNoraml;
            gr.Cells["stockLoc"].Value = ucPurchaseItemDetail.StockLocation;
            gr.Cells["hsn"].Value = ucPurchaseItemDetail.HSN;

            // Any nrf other than exactly "N" clears the purchase deal and zeroes both discounts.
            // gridCalculation then prices the row as quantity times presstrate plus tax only. The
            // comparison here is case-sensitive, while the totals compare after ToUpper.
            if (gr.Cells["nrf"].Value.ToString() != "N")
            {
                gr.Cells["pdeal"].Value = "";
                gr.Cells["dis1"].Value = 0;
                gr.Cells["dis2"].Value = 0;
            }

        }

        /// <summary>
        /// Puts the detail panel back to defaults for a fresh line: empty text, "/" for the two
        /// dates, zero cgst and sgst, a stock balance of "0", unit multipliers of 1 and nrf "N".
        /// Igst is not assigned here, so it keeps the panel's previous value.
        /// </summary>
        internal void resetItemDetail(UserCustomControl.ucPurchaseItemDetail ucPurchaseItemDetail)
        {
            ucPurchaseItemDetail.BatchNo = "";
            ucPurchaseItemDetail.Expiry = "/";
            ucPurchaseItemDetail.MfgDT = "/";
            ucPurchaseItemDetail.Mfd = "";
            ucPurchaseItemDetail.Cgst = 0;
            ucPurchaseItemDetail.Sgst = 0;
            ucPurchaseItemDetail.StockBalance = "0";
            ucPurchaseItemDetail.UnitBox = 1;
            ucPurchaseItemDetail.UnitCase = 1;
            ucPurchaseItemDetail.UnitUnit = 1;
            ucPurchaseItemDetail.ReplaceNoraml = "N";
            ucPurchaseItemDetail.StockLocation = "";
            ucPurchaseItemDetail.HSN = "";
        }

        /// <summary>
        /// Reloads the panel from the cells that setItemDetailToGrid writes. The text cells are
        /// read with ToString and so need a value. The numeric cells go through Convert.ToDecimal,
        /// which gives 0 for null.
        /// </summary>
        internal void getItemDetail_From_Grid(UserCustomControl.ucPurchaseItemDetail ucPurchaseItemDetail, System.Windows.Forms.DataGridViewRow gr)
        {
            ucPurchaseItemDetail.BatchNo = gr.Cells["batno"].Value.ToString();
            ucPurchaseItemDetail.Expiry = gr.Cells["expdt"].Value.ToString();
            ucPurchaseItemDetail.MfgDT = gr.Cells["mfgdt"].Value.ToString();
            ucPurchaseItemDetail.Mfd = gr.Cells["mfg"].Value.ToString();
            ucPurchaseItemDetail.Cgst = Convert.ToDecimal(gr.Cells["cgst"].Value);
            ucPurchaseItemDetail.Sgst = Convert.ToDecimal(gr.Cells["sgst"].Value);
            ucPurchaseItemDetail.Igst = Convert.ToDecimal(gr.Cells["igst"].Value);
            ucPurchaseItemDetail.StockBalance = gr.Cells["stbal"].Value.ToString();
            ucPurchaseItemDetail.UnitBox = Convert.ToDecimal(gr.Cells["unitbox"].Value);
            ucPurchaseItemDetail.UnitCase = Convert.ToDecimal(gr.Cells["unitcase"].Value);
            ucPurchaseItemDetail.UnitUnit = Convert.ToDecimal(gr.Cells["unitunit"].Value);

            ucPurchaseItemDetail.ReplaceNoraml = gr.Cells["nrf"].Value.ToString();
            ucPurchaseItemDetail.StockLocation = gr.Cells["stockLoc"].Value.ToString();
            ucPurchaseItemDetail.HSN = gr.Cells["hsn"].Value.ToString();
        }
        /// <summary>
        /// Copies the footer's last rates, present rates and distribution rate into hidden cells,
        /// then marks the row complete. Gst, expiry and the margins are not copied;
        /// getItemFooter_From_Grid rebuilds them from the tax-rate, expdt and margin cells.
        /// </summary>
        internal void setItemFooterToGrid(UserCustomControl.ucPurchaseFooterDetail ucFooter, System.Windows.Forms.DataGridViewRow gr, Boolean IsIgst)
        {
            gr.Cells["lstmrp"].Value = ucFooter.LastMrp;
            gr.Cells["lststrate"].Value = ucFooter.LastStRate;
            gr.Cells["lsttrade"].Value = ucFooter.LastTrade;

            gr.Cells["presstrate"].Value = ucFooter.PrestStRate;
            gr.Cells["prestrade"].Value = ucFooter.PrestTrade;
            gr.Cells["distRate"].Value = ucFooter.DistributionRate;
            // Here fillOk is the int 1, whereas setImportItemToGrid stores the string "1". The
            // totals test only for non-null, so either value marks the row as complete.
            gr.Cells["fillOk"].Value = 1;
        }

        /// <summary>
        /// Clears the footer for a new line. The last-rate texts and the margins become "0.00", the
        /// present rates and the distribution rate become 0, and Gst and Expiry become empty.
        /// </summary>
        internal void resetFooterDetail(UserCustomControl.ucPurchaseFooterDetail ucFooter)
        {
            ucFooter.LastMrp = "0.00";
            ucFooter.LastStRate = "0.00";
            ucFooter.LastTrade = "0.00";

            ucFooter.PrestStRate = 0;
            ucFooter.PrestTrade = 0;
            ucFooter.Gst = "";

            ucFooter.Expiry = "";

            ucFooter.SMarg = "0.00";
            ucFooter.TMarg = "0.00";

            ucFooter.DistributionRate = 0;
        }

        /// <summary>
        /// Reloads the footer from the row. The last-rate cells are read with ToString and need a
        /// value. The present rates and the distribution rate become 0 when null, and expiry and
        /// the margins fall back to an empty string.
        /// </summary>
        internal void getItemFooter_From_Grid(UserCustomControl.ucPurchaseFooterDetail ucFooter, System.Windows.Forms.DataGridViewRow gr, Boolean IsIgst)
        {
            ucFooter.LastMrp = gr.Cells["lstmrp"].Value.ToString();
            ucFooter.LastStRate = gr.Cells["lststrate"].Value.ToString();
            ucFooter.LastTrade = gr.Cells["lsttrade"].Value.ToString();

            ucFooter.PrestStRate = Convert.ToDecimal(gr.Cells["presstrate"].Value);
            ucFooter.PrestTrade = Convert.ToDecimal(gr.Cells["prestrade"].Value);
            ucFooter.DistributionRate = Convert.ToDecimal(gr.Cells["distRate"].Value);

            ucFooter.Expiry = gr.Cells["expdt"].Value == null ? "" : gr.Cells["expdt"].Value.ToString();

            ucFooter.SMarg = gr.Cells["smarg"].Value == null ? "" : gr.Cells["smarg"].Value.ToString();
            ucFooter.TMarg = gr.Cells["tmarg"].Value == null ? "" : gr.Cells["tmarg"].Value.ToString();

            // The Gst shown is the combined rate for the row's tax mode: the igst rate alone, or
            // cgst plus sgst. For example, cgst 6 and sgst 6 give "12". A null cell counts as 0.
            if (IsIgst)
            {
                decimal igst = gr.Cells["igst"].Value == null ? 0 : Convert.ToDecimal(gr.Cells["igst"].Value);
                ucFooter.Gst = igst.ToString();
            }
            else
            {
                decimal sgst = gr.Cells["sgst"].Value == null ? 0 : Convert.ToDecimal(gr.Cells["sgst"].Value);
                decimal cgst = gr.Cells["cgst"].Value == null ? 0 : Convert.ToDecimal(gr.Cells["cgst"].Value);
                ucFooter.Gst = (sgst + cgst).ToString();
            }
        }

        /// <summary>
        /// Totals the completed rows into GST slabs on the final-total panel. Each row lands in one
        /// slab chosen by its cgst rate (2.5, 6, 9 or 14) or, in IGST mode, by its igst rate (5,
        /// 12, 18 or 28). Any other rate goes to the exempted bucket with no tax.
        /// </summary>
        internal void fillFinalTotalPanelOnSave(UserCustomControl.ucPurchaseFinalTotal ucTotal,
            System.Windows.Forms.DataGridView grid, Boolean IsIgst)
        {
            // These are the taxable-value and tax accumulators per slab. In a single call only the
            // cgst/sgst set or the igst set can grow; the other set stays 0.
            decimal testExemputedPurchase = 0;
            decimal testTaxVal5 = 0;
            decimal testTaxVal12 = 0;
            decimal testTaxVal18 = 0;
            decimal testTaxVal28 = 0;
            decimal testCgst2 = 0;
            decimal testCgst6 = 0;
            decimal testCgst9 = 0;
            decimal testCgst14 = 0;
            decimal testSgst2 = 0;
            decimal testSgst6 = 0;
            decimal testSgst9 = 0;
            decimal testSgst14 = 0;
            decimal testIgst5 = 0;
            decimal testIgst12 = 0;
            decimal testIgst18 = 0;
            decimal testIgst28 = 0;
            foreach (System.Windows.Forms.DataGridViewRow gr in grid.Rows)
            {
                // A row counts only when fillOk holds a value and nrf is "N" in either case. The
                // blank entry row and rows with any other nrf are left out entirely.
                if (gr.Cells["fillOk"].Value != null && gr.Cells["nrf"].Value.ToString().ToUpper() == "N")
                {
                    if (!IsIgst)
                    {
                        // Decimal equality ignores trailing zeros, so a rate stored as 2.50 still
                        // falls into this slab.
                        if (Convert.ToDecimal(gr.Cells["cgst"].Value) == Convert.ToDecimal("2.5"))
                        {
                            // The taxable value is amtAfterDis1, which gridCalculation stores
                            // after both dis1 and dis2 have been applied. The tax comes from
                            // amtCgst and amtSgst, already rounded to two places.
                            testTaxVal5 += Convert.ToDecimal(gr.Cells["amtAfterDis1"].Value);
                            testCgst2 += Convert.ToDecimal(gr.Cells["amtCgst"].Value);
                            testSgst2 += Convert.ToDecimal(gr.Cells["amtSgst"].Value);
                        }
                        else if (Convert.ToDecimal(gr.Cells["cgst"].Value) == Convert.ToDecimal(6))
                        {
                            testTaxVal12 += Convert.ToDecimal(gr.Cells["amtAfterDis1"].Value);
                            testCgst6 += Convert.ToDecimal(gr.Cells["amtCgst"].Value);
                            testSgst6 += Convert.ToDecimal(gr.Cells["amtSgst"].Value);
                        }
                        else if (Convert.ToDecimal(gr.Cells["cgst"].Value) == Convert.ToDecimal(9))
                        {
                            testTaxVal18 += Convert.ToDecimal(gr.Cells["amtAfterDis1"].Value);
                            testCgst9 += Convert.ToDecimal(gr.Cells["amtCgst"].Value);
                            testSgst9 += Convert.ToDecimal(gr.Cells["amtSgst"].Value);
                        }
                        else if (Convert.ToDecimal(gr.Cells["cgst"].Value) == Convert.ToDecimal(14))
                        {
                            testTaxVal28 += Convert.ToDecimal(gr.Cells["amtAfterDis1"].Value);
                            testCgst14 += Convert.ToDecimal(gr.Cells["amtCgst"].Value);
                            testSgst14 += Convert.ToDecimal(gr.Cells["amtSgst"].Value);
                        }
                        else
                        {
                            // Rates outside the four slabs land here, including 0 and an empty
                            // cell (read as 0). They add their value but contribute no tax.
                            testExemputedPurchase += Convert.ToDecimal(gr.Cells["amtAfterDis1"].Value);

                        }
                    }
                    else
                    {
                        // IGST slabs use the full rate, so 5 here corresponds to the 2.5 cgst slab
                        // above and feeds the same TaxVal5 total.
                        if (Convert.ToDecimal(gr.Cells["igst"].Value) == Convert.ToDecimal(5))
                        {
                            testTaxVal5 += Convert.ToDecimal(gr.Cells["amtAfterDis1"].Value);
                            testIgst5 += Convert.ToDecimal(gr.Cells["amtIgst"].Value);
                        }
                        else if (Convert.ToDecimal(gr.Cells["igst"].Value) == Convert.ToDecimal(12))
                        {
                            testTaxVal12 += Convert.ToDecimal(gr.Cells["amtAfterDis1"].Value);
                            testIgst12 += Convert.ToDecimal(gr.Cells["amtIgst"].Value);
                        }
                        else if (Convert.ToDecimal(gr.Cells["igst"].Value) == Convert.ToDecimal(18))
                        {
                            testTaxVal18 += Convert.ToDecimal(gr.Cells["amtAfterDis1"].Value);
                            testIgst18 += Convert.ToDecimal(gr.Cells["amtIgst"].Value);
                        }
                        else if (Convert.ToDecimal(gr.Cells["igst"].Value) == Convert.ToDecimal(28))
                        {
                            testTaxVal28 += Convert.ToDecimal(gr.Cells["amtAfterDis1"].Value);
                            testIgst28 += Convert.ToDecimal(gr.Cells["amtIgst"].Value);
                        }
                        else
                        {
                            testExemputedPurchase += Convert.ToDecimal(gr.Cells["amtAfterDis1"].Value);
                        }
                    }
                }
            }

            ucTotal.IsIgst = IsIgst;

            // Values go to the panel exactly as summed; unlike the modify path, nothing is
            // compared with stored figures.
            ucTotal.ExemputedPurchase = testExemputedPurchase;
            ucTotal.TaxVal5 = testTaxVal5;
            ucTotal.TaxVal12 = testTaxVal12;
            ucTotal.TaxVal18 = testTaxVal18;
            ucTotal.TaxVal28 = testTaxVal28;
            ucTotal.Cgst2 = testCgst2;
            ucTotal.Cgst6 = testCgst6;
            ucTotal.Cgst9 = testCgst9;
            ucTotal.Cgst14 = testCgst14;
            ucTotal.Sgst2 = testSgst2;
            ucTotal.Sgst6 = testSgst6;
            ucTotal.Sgst9 = testSgst9;
            ucTotal.Sgst14 = testSgst14;
            ucTotal.Igst5 = testIgst5;
            ucTotal.Igst12 = testIgst12;
            ucTotal.Igst18 = testIgst18;
            ucTotal.Igst28 = testIgst28;

            // Total is the taxable value plus the tax across every slab. For example, one row at
            // cgst 6 with amtAfterDis1 100.00, amtCgst 6.00 and amtSgst 6.00, plus an exempted row
            // of 50.00, gives TaxVal12 100, Cgst6 6, Sgst6 6, ExemputedPurchase 50 and Total 162.
            decimal tst = testExemputedPurchase + testTaxVal5 + testTaxVal12 + testTaxVal18 + testTaxVal28 + testCgst2 + testCgst6 + testCgst9 + testCgst14 + testSgst2 + testSgst6 + testSgst9 + testSgst14 + testIgst5 + testIgst12 + testIgst18 + testIgst28;
            ucTotal.Total = tst;
        }

        /// <summary>
        /// Computes the same slab totals as fillFinalTotalPanelOnSave, then compares each
        /// recomputed figure with the stored one in objPit. For each figure that differs, a dialog
        /// asks whether to keep the old value; equal figures pass without a prompt. Discount,
        /// freight, TCS, expense, narration, adjustment, TDS and cess are then copied from objPit
        /// unchanged.
        /// </summary>
        internal void fillFinalTotalPanelOnModify(UserCustomControl.ucPurchaseFinalTotal ucTotal,
            System.Windows.Forms.DataGridView grid, Boolean IsIgst, DbClass.PIT objPit, System.Windows.Forms.Form fmMdi)
        {
            Boolean ans;
            decimal testExemputedPurchase = 0;
            decimal testTaxVal5 = 0;
            decimal testTaxVal12 = 0;
            decimal testTaxVal18 = 0;
            decimal testTaxVal28 = 0;
            decimal testCgst2 = 0;
            decimal testCgst6 = 0;
            decimal testCgst9 = 0;
            decimal testCgst14 = 0;
            decimal testSgst2 = 0;
            decimal testSgst6 = 0;
            decimal testSgst9 = 0;
            decimal testSgst14 = 0;
            decimal testIgst5 = 0;
            decimal testIgst12 = 0;
            decimal testIgst18 = 0;
            decimal testIgst28 = 0;
            // This loop matches fillFinalTotalPanelOnSave row for row. A change to the slab rules
            // there needs the same change here, or the dialogs will report differences between two
            // different rules.
            foreach (System.Windows.Forms.DataGridViewRow gr in grid.Rows)
            {
                if (gr.Cells["fillOk"].Value != null && gr.Cells["nrf"].Value.ToString().ToUpper() == "N")
                {
                    if (!IsIgst)
                    {
                        if (Convert.ToDecimal(gr.Cells["cgst"].Value) == Convert.ToDecimal("2.5"))
                        {
                            testTaxVal5 += Convert.ToDecimal(gr.Cells["amtAfterDis1"].Value);
                            testCgst2 += Convert.ToDecimal(gr.Cells["amtCgst"].Value);
                            testSgst2 += Convert.ToDecimal(gr.Cells["amtSgst"].Value);
                        }
                        else if (Convert.ToDecimal(gr.Cells["cgst"].Value) == Convert.ToDecimal(6))
                        {
                            testTaxVal12 += Convert.ToDecimal(gr.Cells["amtAfterDis1"].Value);
                            testCgst6 += Convert.ToDecimal(gr.Cells["amtCgst"].Value);
                            testSgst6 += Convert.ToDecimal(gr.Cells["amtSgst"].Value);
                        }
                        else if (Convert.ToDecimal(gr.Cells["cgst"].Value) == Convert.ToDecimal(9))
                        {
                            testTaxVal18 += Convert.ToDecimal(gr.Cells["amtAfterDis1"].Value);
                            testCgst9 += Convert.ToDecimal(gr.Cells["amtCgst"].Value);
                            testSgst9 += Convert.ToDecimal(gr.Cells["amtSgst"].Value);
                        }
                        else if (Convert.ToDecimal(gr.Cells["cgst"].Value) == Convert.ToDecimal(14))
                        {
                            testTaxVal28 += Convert.ToDecimal(gr.Cells["amtAfterDis1"].Value);
                            testCgst14 += Convert.ToDecimal(gr.Cells["amtCgst"].Value);
                            testSgst14 += Convert.ToDecimal(gr.Cells["amtSgst"].Value);
                        }
                        else
                        {
                            testExemputedPurchase += Convert.ToDecimal(gr.Cells["amtAfterDis1"].Value);

                        }
                    }
                    else
                    {
                        if (Convert.ToDecimal(gr.Cells["igst"].Value) == Convert.ToDecimal(5))
                        {
                            testTaxVal5 += Convert.ToDecimal(gr.Cells["amtAfterDis1"].Value);
                            testIgst5 += Convert.ToDecimal(gr.Cells["amtIgst"].Value);
                        }
                        else if (Convert.ToDecimal(gr.Cells["igst"].Value) == Convert.ToDecimal(12))
                        {
                            testTaxVal12 += Convert.ToDecimal(gr.Cells["amtAfterDis1"].Value);
                            testIgst12 += Convert.ToDecimal(gr.Cells["amtIgst"].Value);
                        }
                        else if (Convert.ToDecimal(gr.Cells["igst"].Value) == Convert.ToDecimal(18))
                        {
                            testTaxVal18 += Convert.ToDecimal(gr.Cells["amtAfterDis1"].Value);
                            testIgst18 += Convert.ToDecimal(gr.Cells["amtIgst"].Value);
                        }
                        else if (Convert.ToDecimal(gr.Cells["igst"].Value) == Convert.ToDecimal(28))
                        {
                            testTaxVal28 += Convert.ToDecimal(gr.Cells["amtAfterDis1"].Value);
                            testIgst28 += Convert.ToDecimal(gr.Cells["amtIgst"].Value);
                        }
                        else
                        {
                            testExemputedPurchase += Convert.ToDecimal(gr.Cells["amtAfterDis1"].Value);
                        }
                    }
                }
            }

            ucTotal.IsIgst = IsIgst;

            // The comparison is exact decimal equality, so a difference of 0.01 from rounding is
            // enough to raise the dialog.
            if (testExemputedPurchase != objPit.F_TGST0)
            {
                ans = fmConfirmDialogNoYes.ShowBox("Old Exempted Purchase Amount : " + objPit.F_TGST0.ToString("0.00")
                    + ", New Exempted Purchase Amount :" + testExemputedPurchase.ToString("0.00") + ". Continue With Old One?", fmMdi);
                // A true answer keeps the stored figure from objPit; any other answer uses the
                // recomputed one.
                if (ans == true)
                {
                    ucTotal.ExemputedPurchase = objPit.F_TGST0;
                }
                else
                {
                    ucTotal.ExemputedPurchase = testExemputedPurchase;
                }
            }
            else
            {
                ucTotal.ExemputedPurchase = testExemputedPurchase;
            }
            // Taxable values are checked against the F_TCSG fields in cgst/sgst mode and against
            // the F_IGSTAM fields in IGST mode. The slab values themselves are computed the same
            // way in both modes.
            if (!IsIgst)
            {
                if (testTaxVal5 != objPit.F_TCSG5)
                {
                    ans = fmConfirmDialogNoYes.ShowBox("Old GST 5% Purchase Amount : " + objPit.F_TCSG5.ToString("0.00")
                        + ", New GST 5% Purchase Amount :" + testTaxVal5.ToString("0.00") + ". Continue With Old One?", fmMdi); if (ans == true)
                    {
                        ucTotal.TaxVal5 = objPit.F_TCSG5;
                    }
                    else
                    {
                        ucTotal.TaxVal5 = testTaxVal5;
                    }
                }
                else
                {
                    ucTotal.TaxVal5 = testTaxVal5;
                }
                if (testTaxVal12 != objPit.F_TCSG12)
                {
                    ans = fmConfirmDialogNoYes.ShowBox("Old GST 12% Purchase Amount : " + objPit.F_TCSG12.ToString("0.00")
                        + ", New GST 12% Purchase Amount :" + testTaxVal12.ToString("0.00") + ". Continue With Old One?", fmMdi);
                    if (ans == true)
                    {
                        ucTotal.TaxVal12 = objPit.F_TCSG12;
                    }
                    else
                    {
                        ucTotal.TaxVal12 = testTaxVal12;
                    }
                }
                else
                {
                    ucTotal.TaxVal12 = testTaxVal12;
                }
                if (testTaxVal18 != objPit.F_TCSG18)
                {
                    ans = fmConfirmDialogNoYes.ShowBox("Old GST 18% Purchase Amount : " + objPit.F_TCSG18.ToString("0.00")
                        + ", New GST 18% Purchase Amount :" + testTaxVal18.ToString("0.00") + ". Continue With Old One?", fmMdi);
                    if (ans == true)
                    {
                        ucTotal.TaxVal18 = objPit.F_TCSG18;
                    }
                    else
                    {
                        ucTotal.TaxVal18 = testTaxVal18;
                    }
                }
                else
                {
                    ucTotal.TaxVal18 = testTaxVal18;
                }
                if (testTaxVal28 != objPit.F_TCSG28)
                {
                    ans = fmConfirmDialogNoYes.ShowBox("Old GST 28% Purchase Amount : " + objPit.F_TCSG28.ToString("0.00")
                        + ", New GST 28% Purchase Amount :" + testTaxVal28.ToString("0.00") + ". Continue With Old One?", fmMdi);
                    if (ans == true)
                    {
                        ucTotal.TaxVal28 = objPit.F_TCSG28;
                    }
                    else
                    {
                        ucTotal.TaxVal28 = testTaxVal28;
                    }
                }
                else
                {
                    ucTotal.TaxVal28 = testTaxVal28;
                }
            }
            else
            {
                // IGST mode compares the same TaxVal totals with F_IGSTAM5 through F_IGSTAM28.
                if (testTaxVal5 != objPit.F_IGSTAM5)
                {
                    ans = fmConfirmDialogNoYes.ShowBox("Old IGST 5% Purchase Amount : " + objPit.F_IGSTAM5.ToString("0.00")
                        + ", New IGST 5% Purchase Amount :" + testTaxVal5.ToString("0.00") + ". Continue With Old One?", fmMdi);
                    if (ans == true)
                    {
                        ucTotal.TaxVal5 = objPit.F_IGSTAM5;
                    }
                    else
                    {
                        ucTotal.TaxVal5 = testTaxVal5;
                    }
                }
                else
                {
                    ucTotal.TaxVal5 = testTaxVal5;
                }
                if (testTaxVal12 != objPit.F_IGSTAM12)
                {
                    ans = fmConfirmDialogNoYes.ShowBox("Old IGST 12% Purchase Amount : " + objPit.F_IGSTAM12.ToString("0.00")
                        + ", New IGST 12% Purchase Amount :" + testTaxVal12.ToString("0.00") + ". Continue With Old One?", fmMdi);
                    if (ans == true)
                    {
                        ucTotal.TaxVal12 = objPit.F_IGSTAM12;
                    }
                    else
                    {
                        ucTotal.TaxVal12 = testTaxVal12;
                    }
                }
                else
                {
                    ucTotal.TaxVal12 = testTaxVal12;
                }
                if (testTaxVal18 != objPit.F_IGSTAM18)
                {
                    ans = fmConfirmDialogNoYes.ShowBox("Old IGST 18% Purchase Amount : " + objPit.F_IGSTAM18.ToString("0.00")
                        + ", New IGST 18% Purchase Amount :" + testTaxVal18.ToString("0.00") + ". Continue With Old One?", fmMdi);
                    if (ans == true)
                    {
                        ucTotal.TaxVal18 = objPit.F_IGSTAM18;
                    }
                    else
                    {
                        ucTotal.TaxVal18 = testTaxVal18;
                    }
                }
                else
                {
                    ucTotal.TaxVal18 = testTaxVal18;
                }
                if (testTaxVal28 != objPit.F_IGSTAM28)
                {
                    ans = fmConfirmDialogNoYes.ShowBox("Old IGST 28% Purchase Amount : " + objPit.F_IGSTAM28.ToString("0.00")
                        + ", New IGST 28% Purchase Amount :" + testTaxVal28.ToString("0.00") + ". Continue With Old One?", fmMdi);
                    if (ans == true)
                    {
                        ucTotal.TaxVal28 = objPit.F_IGSTAM28;
                    }
                    else
                    {
                        ucTotal.TaxVal28 = testTaxVal28;
                    }
                }
                else
                {
                    ucTotal.TaxVal28 = testTaxVal28;
                }
            }

            // Stored cgst and sgst amounts are keyed by the combined slab rate. So Cgst2 is
            // matched with F_CGST5, Cgst6 with F_CGST12, and so on.
            if (!IsIgst)
            {
                if (testCgst2 != objPit.F_CGST5)
                {
                    ans = fmConfirmDialogNoYes.ShowBox("Old CGST 2.5% Purchase Amount : " + objPit.F_CGST5.ToString("0.00")
                        + ", New CGST 2.5% Purchase Amount :" + testCgst2.ToString("0.00") + ". Continue With Old One?", fmMdi);
                    if (ans == true)
                    {
                        ucTotal.Cgst2 = objPit.F_CGST5;
                    }
                    else
                    {
                        ucTotal.Cgst2 = testCgst2;
                    }
                }
                else
                {
                    ucTotal.Cgst2 = testCgst2;
                }
                if (testCgst6 != objPit.F_CGST12)
                {
                    ans = fmConfirmDialogNoYes.ShowBox("Old CGST 6% Purchase Amount : " + objPit.F_CGST12.ToString("0.00")
                        + ", New CGST 6% Purchase Amount :" + testCgst6.ToString("0.00") + ". Continue With Old One?", fmMdi);
                    if (ans == true)
                    {
                        ucTotal.Cgst6 = objPit.F_CGST12;
                    }
                    else
                    {
                        ucTotal.Cgst6 = testCgst6;
                    }
                }
                else
                {
                    ucTotal.Cgst6 = testCgst6;
                }
                if (testCgst9 != objPit.F_CGST18)
                {
                    ans = fmConfirmDialogNoYes.ShowBox("Old CGST 9% Purchase Amount : " + objPit.F_CGST18.ToString("0.00")
                        + ", New CGST 9% Purchase Amount :" + testCgst9.ToString("0.00") + ". Continue With Old One?", fmMdi);
                    if (ans == true)
                    {
                        ucTotal.Cgst9 = objPit.F_CGST18;
                    }
                    else
                    {
                        ucTotal.Cgst9 = testCgst9;
                    }
                }
                else
                {
                    ucTotal.Cgst9 = testCgst9;
                }
                if (testCgst14 != objPit.F_CGST28)
                {
                    ans = fmConfirmDialogNoYes.ShowBox("Old CGST 14% Purchase Amount : " + objPit.F_CGST28.ToString("0.00")
                        + ", New CGST 14% Purchase Amount :" + testCgst14.ToString("0.00") + ". Continue With Old One?", fmMdi);
                    if (ans == true)
                    {
                        ucTotal.Cgst14 = objPit.F_CGST28;
                    }
                    else
                    {
                        ucTotal.Cgst14 = testCgst14;
                    }
                }
                else
                {
                    ucTotal.Cgst14 = testCgst14;
                }

                // Sgst follows the same pattern. A record with differences in every figure raises
                // one dialog each, up to thirteen in cgst/sgst mode.
                if (testSgst2 != objPit.F_SGST5)
                {
                    ans = fmConfirmDialogNoYes.ShowBox("Old SGST 2.5% Purchase Amount : " + objPit.F_SGST5.ToString("0.00")
                        + ", New SGST 2.5% Purchase Amount :" + testSgst2.ToString("0.00") + ". Continue With Old One?", fmMdi);
                    if (ans == true)
                    {
                        ucTotal.Sgst2 = objPit.F_SGST5;
                    }
                    else
                    {
                        ucTotal.Sgst2 = testSgst2;
                    }
                }
                else
                {
                    ucTotal.Sgst2 = testSgst2;
                }
                if (testSgst6 != objPit.F_SGST12)
                {
                    ans = fmConfirmDialogNoYes.ShowBox("Old SGST 6% Purchase Amount : " + objPit.F_SGST12.ToString("0.00")
                        + ", New SGST 6% Purchase Amount :" + testSgst6.ToString("0.00") + ". Continue With Old One?", fmMdi);
                    if (ans == true)
                    {
                        ucTotal.Sgst6 = objPit.F_SGST12;
                    }
                    else
                    {
                        ucTotal.Sgst6 = testSgst6;
                    }
                }
                else
                {
                    ucTotal.Sgst6 = testSgst6;
                }
                if (testSgst9 != objPit.F_SGST18)
                {
                    ans = fmConfirmDialogNoYes.ShowBox("Old SGST 9% Purchase Amount : " + objPit.F_SGST18.ToString("0.00")
                        + ", New SGST 9% Purchase Amount :" + testSgst9.ToString("0.00") + ". Continue With Old One?", fmMdi);
                    if (ans == true)
                    {
                        ucTotal.Sgst9 = objPit.F_SGST18;
                    }
                    else
                    {
                        ucTotal.Sgst9 = testSgst9;
                    }
                }
                else
                {
                    ucTotal.Sgst9 = testSgst9;
                }
                if (testSgst14 != objPit.F_SGST28)
                {
                    ans = fmConfirmDialogNoYes.ShowBox("Old SGST 14% Purchase Amount : " + objPit.F_SGST28.ToString("0.00")
                        + ", New SGST 14% Purchase Amount :" + testSgst14.ToString("0.00") + ". Continue With Old One?", fmMdi);
                    if (ans == true)
                    {
                        ucTotal.Sgst14 = objPit.F_SGST28;
                    }
                    else
                    {
                        ucTotal.Sgst14 = testSgst14;
                    }
                }
                else
                {
                    ucTotal.Sgst14 = testSgst14;
                }
            }
            else
            {
                // IGST mode asks about the four igst amounts instead, for at most nine dialogs in
                // that mode.
                if (testIgst5 != objPit.F_IGST5)
                {
                    ans = fmConfirmDialogNoYes.ShowBox("Old IGST 5% Purchase Amount : " + objPit.F_IGST5.ToString("0.00")
                        + ", New IGST 5% Purchase Amount :" + testIgst5.ToString("0.00") + ". Continue With Old One?", fmMdi);
                    if (ans == true)
                    {
                        ucTotal.Igst5 = objPit.F_IGST5;
                    }
                    else
                    {
                        ucTotal.Igst5 = testIgst5;
                    }
                }
                else
                {
                    ucTotal.Igst5 = testIgst5;
                }
                if (testIgst12 != objPit.F_IGST12)
                {
                    ans = fmConfirmDialogNoYes.ShowBox("Old IGST 12% Purchase Amount : " + objPit.F_IGST12.ToString("0.00")
                        + ", New IGST 12% Purchase Amount :" + testIgst12.ToString("0.00") + ". Continue With Old One?", fmMdi);
                    if (ans == true)
                    {
                        ucTotal.Igst12 = objPit.F_IGST12;
                    }
                    else
                    {
                        ucTotal.Igst12 = testIgst12;
                    }
                }
                else
                {
                    ucTotal.Igst12 = testIgst12;
                }
                if (testIgst18 != objPit.F_IGST18)
                {
                    ans = fmConfirmDialogNoYes.ShowBox("Old IGST 18% Purchase Amount : " + objPit.F_IGST18.ToString("0.00")
                        + ", New IGST 18% Purchase Amount :" + testIgst18.ToString("0.00") + ". Continue With Old One?", fmMdi);
                    if (ans == true)
                    {
                        ucTotal.Igst18 = objPit.F_IGST18;
                    }
                    else
                    {
                        ucTotal.Igst18 = testIgst18;
                    }
                }
                else
                {
                    ucTotal.Igst18 = testIgst18;
                }
                if (testIgst28 != objPit.F_IGST28)
                {
                    ans = fmConfirmDialogNoYes.ShowBox("Old IGST 28% Purchase Amount : " + objPit.F_IGST28.ToString("0.00")
                        + ", New IGST 28% Purchase Amount :" + testIgst28.ToString("0.00") + ". Continue With Old One?", fmMdi);
                    if (ans == true)
                    {
                        ucTotal.Igst28 = objPit.F_IGST28;
                    }
                    else
                    {
                        ucTotal.Igst28 = testIgst28;
                    }
                }
                else
                {
                    ucTotal.Igst28 = testIgst28;
                }
            }
            // Total is summed from the panel after the choices, so it mixes kept and recomputed
            // figures as the user picked. The fields of the other tax mode are not written here
            // and enter the sum with whatever the panel held; calling resetFinalTotal beforehand
            // leaves them at 0.
            decimal tst = 0;
            tst = ucTotal.ExemputedPurchase + ucTotal.TaxVal5 + ucTotal.TaxVal12 + ucTotal.TaxVal18 + ucTotal.TaxVal28 + ucTotal.Cgst2 + ucTotal.Cgst6 + ucTotal.Cgst9 + ucTotal.Cgst14 + ucTotal.Sgst2 + ucTotal.Sgst6 + ucTotal.Sgst9 + ucTotal.Sgst14 + ucTotal.Igst5 + ucTotal.Igst12 + ucTotal.Igst18 + ucTotal.Igst28;
            ucTotal.Total = tst;
            // These figures do not come from the grid, so they are taken straight from the stored
            // record without a comparison.
            ucTotal.Dicsount = objPit.TOT_DISC;
            ucTotal.Frieght = objPit.F_FREIGHT;
            ucTotal.TcsPoint1 = objPit.F_TCS;
            ucTotal.TcsPoint75 = objPit.F_TCS75;
            ucTotal.ExpenseVal = objPit.F_EXPENSE;
            ucTotal.ExpNarr = objPit.F_EXPNARR;
            ucTotal.Adjest = objPit.INV_ADJ_AM;
            ucTotal.TDS = objPit.F_TDS;
            ucTotal.CESS = objPit.F_CESSAMT;
        }

        /// <summary>
        /// Prices one row from its cells. The quantity deal on qnt gives pureqnt; that times
        /// presstrate, less the price deal, gives amtAfterDeal; dis1 then dis2 give amtAfterDis1;
        /// tax on that gives the tax cells and amt. Example: pdeal "10%", qnt 10, presstrate 50,
        /// dis1 5, cgst and sgst 6 give 500, then 450, then 427.50, tax 25.65 each, amt 478.80.
        /// </summary>
        internal void gridCalculation(System.Windows.Forms.DataGridViewRow gr, Boolean IsIgst)
        {
            decimal dis1 = 0;
            decimal dis2 = 0;
            decimal cgst = 0;
            decimal sgst = 0;
            decimal igst = 0;
            decimal mrp = 0;

            // Without a quantity or a presstrate there is nothing to price, so the row's computed
            // cells are left as they were.
            if (gr.Cells["qnt"].Value == null)
            {
                return;
            }
            if (gr.Cells["presstrate"].Value == null)
            {
                return;
            }

            // Empty discount cells count as no discount.
            if (gr.Cells["dis1"].Value != null)
            {
                dis1 = Convert.ToDecimal(gr.Cells["dis1"].Value);
            }
            if (gr.Cells["dis2"].Value != null)
            {
                dis2 = Convert.ToDecimal(gr.Cells["dis2"].Value);
            }
            // The local named mrp holds presstrate, the unit rate used for pricing. The mrp column
            // is read separately further down, for tmarg.
            mrp = Convert.ToDecimal(gr.Cells["presstrate"].Value);

            // Null rate cells convert to 0, so a row with no rates ends up untaxed.
            cgst = Convert.ToDecimal(gr.Cells["cgst"].Value);
            sgst = Convert.ToDecimal(gr.Cells["sgst"].Value);
            igst = Convert.ToDecimal(gr.Cells["igst"].Value);

            String Pdis = "";
            if (gr.Cells["pdeal"].Value != null)
            {
                Pdis = gr.Cells["pdeal"].Value.ToString();
            }
            decimal qqn = Convert.ToDecimal(gr.Cells["qnt"].Value);


            // A pdeal of the form "a+b" is a quantity deal:
            // clsDealCalculation.pdealmethodforposstive receives a, b and qnt, and its result
            // becomes pureqnt. Any other pdeal leaves pureqnt equal to qnt. The text around the
            // "+" must parse as decimals, or Convert.ToDecimal throws.
            if (Pdis.Contains("+"))
            {
                String[] ss = Pdis.Split('+');
                gr.Cells["pureqnt"].Value = (clsDealCalculation.pdealmethodforposstive(Convert.ToDecimal(ss[0]), Convert.ToDecimal(ss[1]), qqn));
            }
            else
            {
                gr.Cells["pureqnt"].Value = (qqn);
            }


            // The local pureqnt is reused below for the gross amount, quantity times rate. pureAmt
            // holds the quantity read back from the pureqnt cell.
            decimal pureqnt = 0;

            decimal pureAmt = Convert.ToDecimal(gr.Cells["pureqnt"].Value);
            // A trailing "%" makes pdeal a percentage off the gross. For example, "10%" on 10 × 50
            // = 500 takes off 50, leaving 450. The number before the "%" must parse, or
            // decimal.Parse throws.
            if (Pdis.Contains("%"))
            {
                pureqnt = pureAmt * mrp;
                decimal dealPurc = decimal.Parse(Pdis.Remove(Pdis.Length - 1));
                decimal pdealPercent = pureqnt * dealPurc * Convert.ToDecimal(0.01);
                // This branch stores a decimal while the others store a "0.0000" string; the read
                // just after converts either form to decimal.
                gr.Cells["amtAfterDeal"].Value = pureqnt - pdealPercent;
            }
            else if (System.Text.RegularExpressions.Regex.IsMatch(Pdis, @"^\d+\.\d{0,2}$"))
            {
                // This branch is reached for text such as "2.5" or "3.": digits, a dot and up to
                // two decimals. The value is an amount off each unit, so 10 units at 50 with "2.5"
                // give 500 − 25 = 475.0000. A bare "3" without a dot does not match and falls
                // through to the no-deal branch.
                pureqnt = pureAmt * mrp;

                decimal dealPurc = Convert.ToDecimal(Pdis);
                decimal pdealPercent = dealPurc * pureAmt;
                gr.Cells["amtAfterDeal"].Value = (pureqnt - pdealPercent).ToString("0.0000");
            }
            else
            {
                // With no price deal, including "a+b" deals and an empty pdeal, amtAfterDeal is
                // simply quantity times rate.
                pureqnt = pureAmt * mrp;
                gr.Cells["amtAfterDeal"].Value = pureqnt.ToString("0.0000");
            }
            decimal pureamt = Convert.ToDecimal(gr.Cells["amtAfterDeal"].Value);

            decimal amtAftrdis1 = 0;

            // dis1 and dis2 apply one after the other, each on what remains. For example, 10 and 5
            // turn 1000 into 900 and then 855, not 850.
            if (dis1 != 0)
            {
                decimal dis1Amt = pureamt * dis1 * Convert.ToDecimal(0.01);
                amtAftrdis1 = pureamt - dis1Amt;
            }
            else
            {
                amtAftrdis1 = pureamt;
            }
            if (dis2 != 0)
            {
                amtAftrdis1 = amtAftrdis1 - (amtAftrdis1 * dis2 * Convert.ToDecimal(0.01));
            }
            // The cell is rounded to two places, but the tax below uses the unrounded amtAftrdis1.
            gr.Cells["amtAfterDis1"].Value = amtAftrdis1.ToString("0.00");

            decimal cgsttot = 0;
            decimal sgsttot = 0;
            decimal igsttot = 0;

            // Only the active tax mode is computed. The other mode's amount cells are written as
            // "0.00", so recalculating after switching IsIgst clears the old tax cells.
            if (!IsIgst)
            {
                cgsttot = amtAftrdis1 * cgst * Convert.ToDecimal(0.01);
                sgsttot = amtAftrdis1 * sgst * Convert.ToDecimal(0.01);
            }
            else
            {
                // In IGST mode the single rate applies to the whole value; for example, 427.50 at
                // 12 gives 51.30.
                igsttot = amtAftrdis1 * igst * Convert.ToDecimal(0.01);
            }
            gr.Cells["amtCgst"].Value = cgsttot.ToString("0.00");
            gr.Cells["amtSgst"].Value = sgsttot.ToString("0.00");
            gr.Cells["amtIgst"].Value = igsttot.ToString("0.00");

            // amt is the taxable value plus the active mode's tax, adding unrounded terms and
            // rounding once at the end.
            decimal amt = 0;
            if (!IsIgst)
            {
                amt = amtAftrdis1 + cgsttot + sgsttot;
            }
            else
            {
                amt = amtAftrdis1 + igsttot;
            }
            gr.Cells["amt"].Value = amt.ToString("0.00");

            // Margins are computed last, and any exception here is swallowed. A failing margin
            // leaves smarg and tmarg as they were without undoing the pricing above. getSMarg
            // receives the local mrp, which holds presstrate, while getTMarg receives the mrp
            // column.
            try
            {
                decimal trade = Convert.ToDecimal(gr.Cells["prestrade"].Value);
                decimal mrpr = Convert.ToDecimal(gr.Cells["mrp"].Value);

                gr.Cells["smarg"].Value = clsPurchaseSTMargin.getSMarg(trade, mrp, igst).ToString("0.00") + "%";
                gr.Cells["tmarg"].Value = clsPurchaseSTMargin.getTMarg(mrpr, trade, igst).ToString("0.00") + "%";
            }
            catch
            {
            }
        }

        /// <summary>
        /// Shows the current row's figures and the grid total in a floating panel. Only when
        /// ColumnValue returns more than 0 for the amt column is the panel moved under the current
        /// cell and shown; otherwise its position and visibility are left alone.
        /// </summary>
        internal void setCurrentItemTotalAmount(UserCustomControl.ucPurchaseCurrentItemAmount pnlCtrl, System.Windows.Forms.DataGridViewRow gr, System.Windows.Forms.DataGridView grid)
        {
            try
            {
                decimal grandTotal = GridClass.clsGridCalculation.ColumnValue(grid, "amt");
                if (grandTotal > 0)
                {
                    GridClass.clsGridCellFormating.setControlLocationBelowCell_Right(grid, pnlCtrl);
                    pnlCtrl.LblGrandTotal.Text = grandTotal.ToString("0.00");
                    pnlCtrl.Show();
                    pnlCtrl.BringToFront();
                }
                if (gr.Cells["fillOk"] != null)
                {
                    // The gross before deals and discounts appears beside amtAfterDis1 and amt, so
                    // the effect of deals, discounts and tax can be read off. For example, qnt 10
                    // at presstrate 50 shows 500.00.
                    pnlCtrl.LblQntRate.Text = (Convert.ToDecimal(gr.Cells["qnt"].Value) * Convert.ToDecimal(gr.Cells["presstrate"].Value)).ToString("0.00");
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
                // Any error, such as a cell holding non-numeric text, is shown as a message
                // instead of leaving this method.
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Cell validation for quantity. The new quantity may not fall below fqnt13 + fbqnt13. If
        /// it does, the message shows that sum and the edit is kept open. Text that is not numeric
        /// is rejected the same way, without a message.
        /// </summary>
        internal void stockWork(System.Windows.Forms.DataGridView gridMain, System.Windows.Forms.DataGridViewCellValidatingEventArgs e)
        {
            decimal qnt;
            if (!decimal.TryParse(e.FormattedValue.ToString(), out qnt))
            {
                e.Cancel = true;
                return;
            }

            // The bounds come from CurrentRow, the row being validated. Null fqnt13 or fbqnt13
            // read as 0, so such a row accepts any quantity of 0 or more.
            decimal tstk = Convert.ToDecimal(gridMain.CurrentRow.Cells["fqnt13"].Value);
            decimal bnostk = Convert.ToDecimal(gridMain.CurrentRow.Cells["fbqnt13"].Value);

            // Example: fqnt13 4 and fbqnt13 2 give 6, so entering 5 shows "Required Quantity
            // :6.0", while 6 or more passes.
            decimal checkqnt = tstk + bnostk;

            if (qnt < checkqnt)
            {
                System.Windows.Forms.MessageBox.Show("Required Quantity :" + checkqnt.ToString("0.0"), "Purchase",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                // BeginEdit(true) reopens editing with the text selected, so the user can type
                // over it.
                gridMain.BeginEdit(true);
                e.Cancel = true;

            }
        }

        /// <summary>
        /// Zeroes every figure in the final-total panel and clears the narration and remark.
        /// Calling it before fillFinalTotalPanelOnModify leaves the fields of the unused tax mode
        /// at 0.
        /// </summary>
        internal void resetFinalTotal(UserCustomControl.ucPurchaseFinalTotal pnlFinalTotal)
        {
            pnlFinalTotal.ExemputedPurchase = 0;
            pnlFinalTotal.TaxVal5 = 0;
            pnlFinalTotal.TaxVal12 = 0;
            pnlFinalTotal.TaxVal18 = 0;
            pnlFinalTotal.TaxVal28 = 0;
            pnlFinalTotal.Cgst2 = 0;
            pnlFinalTotal.Cgst6 = 0;
            pnlFinalTotal.Cgst9 = 0;
            pnlFinalTotal.Cgst14 = 0;
            pnlFinalTotal.Sgst2 = 0;
            pnlFinalTotal.Sgst6 = 0;
            pnlFinalTotal.Sgst9 = 0;
            pnlFinalTotal.Sgst14 = 0;
            pnlFinalTotal.Igst5 = 0;
            pnlFinalTotal.Igst12 = 0;
            pnlFinalTotal.Igst18 = 0;
            pnlFinalTotal.Igst28 = 0;
            pnlFinalTotal.TcsPoint1 = 0;
            pnlFinalTotal.TcsPoint75 = 0;
            pnlFinalTotal.ExpNarr = "";
            pnlFinalTotal.ExpenseVal = 0;
            pnlFinalTotal.Dicsount = 0;
            pnlFinalTotal.Frieght = 0;
            pnlFinalTotal.Adjest = 0;
            // Remark is cleared here, and neither fill method sets it.
            pnlFinalTotal.Remark = "";
            pnlFinalTotal.Total = 0;
            pnlFinalTotal.TDS = 0;
            pnlFinalTotal.CESS = 0;

        }
        /// <summary>
        /// Replaces the grid's contents with the rows of dt and prices each one. Every imported row
        /// gets fillOk "1" and nrf "N", so all of them count in the totals, and each row is made
        /// read-only. A blank row is appended at the end for further entry; with a null dt, only
        /// that blank row remains.
        /// </summary>
        internal void setImportItemToGrid(System.Windows.Forms.DataGridView gridMain, DataTable dt, bool IsIgst)
        {
            gridMain.Rows.Clear();

            if (dt != null)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Row i is the row just added. The grid was cleared and AllowUserToAddRows is
                    // off as mainGridColumn sets it, so no placeholder row shifts the indexes.
                    gridMain.Rows.Add();
                    DataRow dr = dt.Rows[i];
                    gridMain.Rows[i].Cells["pmsid"].Value = dr["pmsid"];
                    gridMain.Rows[i].Cells["qnt"].Value = dr["qnt"];
                    gridMain.Rows[i].Cells["pname"].Value = dr["lpname"];
                    gridMain.Rows[i].Cells["pck"].Value = dr["lpck"];
                    gridMain.Rows[i].Cells["batno"].Value = dr["batch"];
                    // amt starts from amtAfterDisc, but gridCalculation below overwrites it with
                    // the row's own computed value.
                    gridMain.Rows[i].Cells["amt"].Value = dr["amtAfterDisc"];
                    gridMain.Rows[i].Cells["expdt"].Value = dr["exp"];
                    gridMain.Rows[i].Cells["mrp"].Value = dr["mrp"];
                    gridMain.Rows[i].Cells["prestrade"].Value = dr["trade"];
                    gridMain.Rows[i].Cells["presstrate"].Value = dr["strate"];
                    // Only dis1 is imported. dis2 and pdeal stay empty, so gridCalculation applies
                    // no deal and a single discount.
                    gridMain.Rows[i].Cells["dis1"].Value = dr["dis1"];
                    gridMain.Rows[i].Cells["nrf"].Value = "N";
                    gridMain.Rows[i].Cells["stockLoc"].Value = "";
                    gridMain.Rows[i].Cells["mfg"].Value = dr["mfd"];
                    gridMain.Rows[i].Cells["unitbox"].Value = 1;
                    gridMain.Rows[i].Cells["cgst"].Value = dr["cgstRate"];
                    gridMain.Rows[i].Cells["sgst"].Value = dr["sgstRate"];
                    // igst is derived as twice cgstRate, so 9 gives 18 and the row can be priced
                    // in either mode.
                    gridMain.Rows[i].Cells["igst"].Value = Convert.ToDecimal(dr["cgstRate"]) * 2;
                    gridMain.Rows[i].Cells["hsn"].Value = dr["hsn"];
                    gridMain.Rows[i].Cells["fillOk"].Value = "1";
                    gridMain.Rows[i].Cells["stbal"].Value = "0";
                    // The last-rate cells get "0.00" so that getItemFooter_From_Grid can read them
                    // with ToString.
                    gridMain.Rows[i].Cells["lstmrp"].Value = "0.00";
                    gridMain.Rows[i].Cells["lststrate"].Value = "0.00";
                    gridMain.Rows[i].Cells["lsttrade"].Value = "0.00";

                    gridMain.Rows[i].ReadOnly = true;

                    // Pricing runs after every cell is filled, because gridCalculation reads qnt,
                    // presstrate, dis1 and the rate cells set just above.
                    this.gridCalculation(gridMain.Rows[i], IsIgst);

                }
            }
            gridMain.PerformLayout();
            // The grid is made editable and a blank row is added. That row has a null fillOk, so
            // it stays out of the totals until it is completed.
            gridMain.ReadOnly = false;
            gridMain.Rows.Add();
        }
    }
}
