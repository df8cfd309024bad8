/*
 * Backs an opening-stock entry screen that reuses the purchase controls. The grid columns are set
 * up first, and every other method reads and writes cells by those column names. While a row is
 * edited, values move between the row and the item-detail and footer controls. gridCalculation
 * then turns quantity, purchase rate, deal, discounts and GST into the row's amount cells.
 * fillFinalTotalPanel groups those stored amounts by tax slab for the totals panel. The bool
 * IsIgst passed around chooses between the CGST+SGST path and the IGST path.
 */
using GstBilling.DbClass;
using GstBilling.GridClass;
using GstBilling.UserCustomControl;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GstBilling.Master
{
    /// <summary>
    /// Keeps no state. Every method works only on the grid, row or controls passed in.
    /// </summary>
    class clsOpeingStockExtension
    {
        public clsOpeingStockExtension()
        {

        }

        #region --------------Step 001 Grid setup--------------

        /// <summary>
        /// Rebuilds the grid from nothing. It adds the visible entry columns and a long tail of
        /// hidden columns, which the other methods use as per-row storage for item details, footer
        /// rates and intermediate amounts.
        /// </summary>
        internal void mainGridColumn(DataGridView grd)
        {
            #region ---Step 1 Clear--

            // A bound grid is unbound first, which drops its bound rows. An unbound grid has its
            // rows cleared directly. Either way the grid is left with no rows and no columns
            // before the columns are added.
            if (grd.DataSource != null)
            {
                grd.DataSource = null;
                grd.Columns.Clear();
            }
            else
            {
                grd.Rows.Clear();
                grd.Columns.Clear();
            }

            #endregion

            // Columns.Add(name, header) creates text box columns. That is why the later casts to
            // DataGridViewTextBoxColumn hold and MaxInputLength can cap typed input, for example 6
            // characters for quantity and 5 for each discount.
            grd.ReadOnly = false;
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
            grd.Columns.Add("cgst", "cgst");
            grd.Columns.Add("sgst", "sgst");
            grd.Columns.Add("igst", "Igst");
            grd.Columns.Add("mfg", "mfg");
            grd.Columns.Add("ormfg", "ormfg");
            grd.Columns.Add("lstmrp", "");
            grd.Columns.Add("lststrate", "");
            grd.Columns.Add("lsttrade", "");
            grd.Columns.Add("presstrate", "");
            grd.Columns.Add("prestrade", "");
            grd.Columns.Add("distRate", "distRate");
            grd.Columns.Add("nrf", "");
            grd.Columns.Add("stockLoc", "");
            grd.Columns.Add("fillOk", "");
            grd.Columns.Add("pureqnt", "");
            grd.Columns.Add("amtAfterDeal", "");
            grd.Columns.Add("amtAfterDis1", "");
            grd.Columns.Add("amtAfterDis2", "");
            grd.Columns.Add("amtAfterGst", "");
            grd.Columns.Add("amtCgst", "");
            grd.Columns.Add("amtSgst", "");
            grd.Columns.Add("amtIgst", "");
            grd.Columns.Add("recsto", "recsto");
            grd.Columns.Add("fqnt13", "fqnt13");
            grd.Columns.Add("fbqnt13", "fbqnt13");
            grd.Columns.Add("unitunit", "unitunit");
            grd.Columns.Add("unitbox", "");
            grd.Columns.Add("unitcase", "unitcase");
            grd.Columns.Add("dvsn", "dvsn");
            grd.Columns.Add("smarg", "smarg");
            grd.Columns.Add("tmarg", "tmarg");
            grd.Columns.Add("mfgdt", "mfgdt");

            // Only the entry columns get explicit widths. The rest keep the default width or are
            // hidden below.
            grd.Columns["pname"].Width = 280;
            grd.Columns["qnt"].Width = 80;
            grd.Columns["pdeal"].Width = 80;
            grd.Columns["sdeal"].Width = 80;
            grd.Columns["dis1"].Width = 80;
            grd.Columns["dis2"].Width = 80;

            // Hidden columns still hold values, so gridCalculation, fillFinalTotalPanel and
            // stockWork can read and write them while the user never sees them.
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
            grd.Columns["ormfg"].Visible = false;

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
            grd.Columns["dvsn"].Visible = false;

            grd.Columns["smarg"].Visible = false;
            grd.Columns["tmarg"].Visible = false;
            grd.Columns["mfgdt"].Visible = false;

            // Numeric columns are right-aligned so that figures line up.
            grd.Columns["qnt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grd.Columns["dis1"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grd.Columns["dis2"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grd.Columns["mrp"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grd.Columns["amt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            ((DataGridViewTextBoxColumn)grd.Columns["pname"]).MaxInputLength = 50;
            ((DataGridViewTextBoxColumn)grd.Columns["qnt"]).MaxInputLength = 6;
            ((DataGridViewTextBoxColumn)grd.Columns["pck"]).MaxInputLength = 10;
            ((DataGridViewTextBoxColumn)grd.Columns["pdeal"]).MaxInputLength = 10;
            ((DataGridViewTextBoxColumn)grd.Columns["sdeal"]).MaxInputLength = 10;
            ((DataGridViewTextBoxColumn)grd.Columns["dis1"]).MaxInputLength = 5;
            ((DataGridViewTextBoxColumn)grd.Columns["dis2"]).MaxInputLength = 5;


            // amt is written only by gridCalculation as the row total, so the user cannot type
            // into it.
            grd.Columns["amt"].ReadOnly = true;

            // Rows are added only by code. With no empty new-row placeholder, loops over
            // Rows.Count in fillFinalTotalPanel see only real item rows.
            grd.AllowUserToAddRows = false;
            grd.AllowUserToDeleteRows = false;
            grd.MultiSelect = false;
            // Final styling is delegated to the shared purchase grid design, with its flag set to
            // true.
            clsGridDesign.GridDesign_Purchase(grd, true);
        }

        #endregion


        #region --------------Step 002 setItemDetailToGrid--------------

        /// <summary>
        /// Copies the item-detail control's current fields into the row's hidden cells.
        /// getItemDetail_From_Grid can later restore them when the user returns to the row. Packing
        /// and the rate fields are not copied here.
        /// </summary>
        internal void setItemDetailToGrid(ucPurchaseItemDetail ucPurchaseItemDetail, DataGridViewRow gr)
        {
            gr.Cells["batno"].Value = ucPurchaseItemDetail.BatchNo;
            gr.Cells["expdt"].Value = ucPurchaseItemDetail.Expiry;
            gr.Cells["mfgdt"].Value = ucPurchaseItemDetail.MfgDT;
            gr.Cells["mfg"].Value = ucPurchaseItemDetail.Mfd;
            gr.Cells["ormfg"].Value = ucPurchaseItemDetail.OrMfd;
            gr.Cells["cgst"].Value = ucPurchaseItemDetail.Cgst;
            gr.Cells["sgst"].Value = ucPurchaseItemDetail.Sgst;
            gr.Cells["igst"].Value = ucPurchaseItemDetail.Igst;
            gr.Cells["stbal"].Value = ucPurchaseItemDetail.StockBalance;
            gr.Cells["unitbox"].Value = ucPurchaseItemDetail.UnitBox;
            gr.Cells["unitcase"].Value = ucPurchaseItemDetail.UnitCase;
            gr.Cells["unitunit"].Value = ucPurchaseItemDetail.UnitUnit;
            gr.Cells["nrf"].Value = ucPurchaseItemDetail.ReplaceNoraml;
            gr.Cells["stockLoc"].Value = ucPurchaseItemDetail.StockLocation;
            gr.Cells["hsn"].Value = ucPurchaseItemDetail.HSN;
            gr.Cells["dvsn"].Value = ucPurchaseItemDetail.Division;
        }

        /// <summary>
        /// Puts the item-detail control back to blank defaults before a new item is entered. Dates
        /// become "/", tax rates become 0, unit factors become 1, and the replace/normal flag
        /// becomes "N".
        /// </summary>
        internal void resetItemDetail(ucPurchaseItemDetail ucPurchaseItemDetail)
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
            ucPurchaseItemDetail.Division = "";
        }

        /// <summary>
        /// Reverse of setItemDetailToGrid. Every cell read here except dvsn is converted with
        /// ToString() directly, so those cells must already hold values, as after the row was
        /// filled. Numeric cells go through Convert.ToDecimal, which turns a null cell into 0.
        /// </summary>
        internal void getItemDetail_From_Grid(ucPurchaseItemDetail ucPurchaseItemDetail, DataGridViewRow gr)
        {
            ucPurchaseItemDetail.PACKING = gr.Cells["pck"].Value.ToString();
            ucPurchaseItemDetail.BatchNo = gr.Cells["batno"].Value.ToString();
            ucPurchaseItemDetail.Expiry = gr.Cells["expdt"].Value.ToString();
            ucPurchaseItemDetail.MfgDT = gr.Cells["mfgdt"].Value.ToString();
            ucPurchaseItemDetail.Mfd = gr.Cells["mfg"].Value.ToString();
            ucPurchaseItemDetail.OrMfd = gr.Cells["ormfg"].Value.ToString();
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
            // dvsn alone is null-checked, so a row without a division gives an empty string
            // instead of failing.
            ucPurchaseItemDetail.Division = gr.Cells["dvsn"].Value == null ? "" : gr.Cells["dvsn"].Value.ToString();

        }

        #endregion

        #region --------------Step 003 setItemFooterToGrid--------------

        /// <summary>
        /// Stores the footer's last and present rates and the distribution rate in hidden cells,
        /// where gridCalculation reads presstrate and prestrade. It then sets fillOk to 1 on the
        /// row.
        /// </summary>
        internal void setItemFooterToGrid(ucPurchaseFooterDetail ucFooter, DataGridViewRow gr, bool IsIgst)
        {
            gr.Cells["lstmrp"].Value = ucFooter.LastMrp;
            gr.Cells["lststrate"].Value = ucFooter.LastStRate;
            gr.Cells["lsttrade"].Value = ucFooter.LastTrade;
            gr.Cells["presstrate"].Value = ucFooter.PrestStRate;
            gr.Cells["prestrade"].Value = ucFooter.PrestTrade;
            gr.Cells["distRate"].Value = ucFooter.DistributionRate;
            gr.Cells["fillOk"].Value = 1;
        }

        /// <summary>
        /// Clears the footer for a new item. The text fields get "0.00" or empty strings, and the
        /// numeric rate fields get 0.
        /// </summary>
        internal void resetFooterDetail(ucPurchaseFooterDetail ucFooter)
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

        #endregion

        #region --------------Step 004 getItemFooter_From_Grid--------------

        /// <summary>
        /// Restores the footer from a row. The expiry and margin cells are null-checked because
        /// they are only written once the row has been filled or calculated.
        /// </summary>
        internal void getItemFooter_From_Grid(ucPurchaseFooterDetail ucFooter, DataGridViewRow gr, bool IsIgst)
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

            // The footer shows one combined GST figure. Under IGST it is the igst rate itself.
            // Otherwise it is cgst plus sgst, so 6 and 6 display as "12".
            if (IsIgst)
            {
                decimal CGst2 = gr.Cells["igst"].Value == null ? 0 : Convert.ToDecimal(gr.Cells["igst"].Value);
                ucFooter.Gst = CGst2.ToString();
            }
            else
            {
                decimal CGst2 = gr.Cells["cgst"].Value == null ? 0 : Convert.ToDecimal(gr.Cells["cgst"].Value);
                decimal SGst2 = gr.Cells["sgst"].Value == null ? 0 : Convert.ToDecimal(gr.Cells["sgst"].Value);

                ucFooter.Gst = (CGst2 + SGst2).ToString();
            }
        }

        #endregion

        #region --------------Step 005 gridCalculation--------------

        /// <summary>
        /// Computes one row's amounts in a fixed order: free-deal quantity, then deal deduction,
        /// then discount 1, discount 2, tax, total, and finally the margins. Each step's result
        /// goes into a hidden cell that the next step or fillFinalTotalPanel reads back. Worked
        /// example: qnt 10, presstrate 20, pdeal "10%", dis1 5, cgst 6, sgst 6 gives 200, then 180
        /// after the deal, then 171 after the discount, then 10.26 each for CGST and SGST, so amt
        /// is 191.52.
        /// </summary>
        internal void gridCalculation(DataGridViewRow gr, bool IsIgst)
        {
            decimal Dis1 = 0;
            decimal Dis2 = 0;
            decimal cgst = 0;
            decimal sgst = 0;
            decimal igst = 0;
            decimal pStRate = 0;

            // The calculation needs both a quantity and a present rate. Without either, the row's
            // amount cells are left as they were.
            if (gr.Cells["qnt"].Value == null) { return; }
            if (gr.Cells["presstrate"].Value == null) { return; }

            if (gr.Cells["dis1"].Value != null)
            {
                Dis1 = Convert.ToDecimal(gr.Cells["dis1"].Value);
            }
            if (gr.Cells["dis2"].Value != null)
            {
                Dis2 = Convert.ToDecimal(gr.Cells["dis2"].Value);
            }
            pStRate = Convert.ToDecimal(gr.Cells["presstrate"].Value);

            // Convert.ToDecimal turns null tax cells into 0, so a row with no tax rate stored gets
            // no tax.
            cgst = Convert.ToDecimal(gr.Cells["cgst"].Value);
            sgst = Convert.ToDecimal(gr.Cells["sgst"].Value);
            igst = Convert.ToDecimal(gr.Cells["igst"].Value);

            var pDeal = "";
            if (gr.Cells["pdeal"].Value != null)
            {
                pDeal = gr.Cells["pdeal"].Value.ToString();
            }
            decimal qntn = Convert.ToDecimal(gr.Cells["qnt"].Value);
            // A deal written as "a+b" is split at the plus sign. Its two parts and the typed
            // quantity go to the deal helper to work out pureqnt. Any other deal leaves pureqnt
            // equal to the typed quantity.
            if (pDeal.Contains("+"))
            {
                string[] spitArr = pDeal.Split('+');
                gr.Cells["pureqnt"].Value = Calculations.clsDealCalculation.pdealmethodforposstive(Convert.ToDecimal(spitArr[0]), Convert.ToDecimal(spitArr[1]), qntn);
            }
            else
            {
                gr.Cells["pureqnt"].Value = qntn;
            }

            decimal prtamt = 0;
            decimal pureqnt = Convert.ToDecimal(gr.Cells["pureqnt"].Value);

            // Deal forms are tried in this order: a percentage, then a per-unit amount, then no
            // deduction at all. pureqnt times the present rate is the base in all three branches.
            if (pDeal.Contains("%"))
            {
                prtamt = pureqnt * pStRate;
                // The last character, assumed to be the %, is removed before parsing, so "10%"
                // becomes 10. A base of 200 then loses 20, leaving 180.
                decimal val_perc = decimal.Parse(pDeal.Remove(pDeal.Length - 1));
                decimal lessAmt = prtamt * val_perc * (0.01m);
                gr.Cells["amtAfterDeal"].Value = prtamt - lessAmt;
            }
            else if (System.Text.RegularExpressions.Regex.IsMatch(pDeal, @"^\d+\.\d{0,2}$"))
            {
                // This branch handles text with digits, a dot and up to two decimals, such as
                // "0.50" or "2.". The amount times pureqnt is subtracted: with 10 units at 20,
                // "0.50" gives 200 - 5 = 195.0000. A bare integer like "2" has no dot, so it falls
                // to the no-deduction branch.
                prtamt = pureqnt * pStRate;
                decimal pdeal = Convert.ToDecimal(pDeal);
                decimal lessAmt = pdeal * pureqnt;
                gr.Cells["amtAfterDeal"].Value = (prtamt - lessAmt).ToString("0.0000");
            }
            else
            {
                prtamt = pureqnt * pStRate;
                gr.Cells["amtAfterDeal"].Value = prtamt.ToString("0.0000");
            }

            // The deal result is read back from the cell, because the three branches store it
            // either as a decimal or as a string.
            decimal amtAfterDeal = Convert.ToDecimal(gr.Cells["amtAfterDeal"].Value);
            decimal amtDis1 = 0;

            // Discounts compound rather than add. dis1 applies to the post-deal amount and dis2 to
            // what remains, so 5% then 2% on 180 gives 171 and then 167.58.
            if (Dis1 != 0)
            {
                decimal lessDis1 = amtAfterDeal * Dis1 * (0.01m);
                amtDis1 = amtAfterDeal - lessDis1;
            }
            else
            {
                amtDis1 = amtAfterDeal;
            }

            if (Dis2 != 0)
            {
                amtDis1 = amtDis1 - (amtDis1 * Dis2 * (0.01m));
            }

            gr.Cells["amtAfterDis1"].Value = amtDis1;

            decimal AmtCgst = 0;
            decimal AmtSgst = 0;
            decimal AmtIgst = 0;
            // Only one tax path is filled. The unused tax amounts stay 0 in their cells, so
            // fillFinalTotalPanel can sum all the cells without checking the mode again.
            if (!IsIgst)
            {
                AmtCgst = amtDis1 * cgst * (0.01m);
                AmtSgst = amtDis1 * sgst * (0.01m);
            }
            else
            {
                AmtIgst = amtDis1 * igst * (0.01m);
            }

            gr.Cells["amtCgst"].Value = AmtCgst;
            gr.Cells["amtSgst"].Value = AmtSgst;
            gr.Cells["amtIgst"].Value = AmtIgst;

            decimal amtTotal = 0;
            if (!IsIgst)
            {
                amtTotal = amtDis1 + AmtCgst + AmtSgst;
            }
            else
            {
                amtTotal = amtDis1 + AmtIgst;
            }
            // The total is stored as text rounded to two decimals, while the intermediate cells
            // keep full precision.
            gr.Cells["amt"].Value = amtTotal.ToString("0.00");

            // Margins are filled last, from the trade rate, present rate, MRP and igst rate. Any
            // conversion or calculation failure here is swallowed, so the amount cells above stay
            // valid even when the margin cells are not updated.
            try
            {
                decimal trad = Convert.ToDecimal(gr.Cells["prestrade"].Value);
                decimal mrp = Convert.ToDecimal(gr.Cells["mrp"].Value);
                gr.Cells["smarg"].Value = Calculations.clsPurchaseSTMargin.getSMarg(trad, pStRate, igst).ToString("0.00") + '%';
                gr.Cells["tmarg"].Value = Calculations.clsPurchaseSTMargin.getTMarg(mrp, trad, igst).ToString("0.00") + '%';
            }
            catch
            {

            }
        }

        #endregion

        #region --------------Step 006 fillFinalTotalPanel--------------

        /// <summary>
        /// Rebuilds the totals panel from the amounts that gridCalculation stored on every row.
        /// Each row's taxable value and tax go into one slab. Under CGST+SGST, a half-rate of 2.5,
        /// 6, 9 or 14 maps to the 5, 12, 18 or 28 slab. Under IGST, the rate 5, 12, 18 or 28 is
        /// matched directly.
        /// </summary>
        internal void fillFinalTotalPanel(ucPurchaseFinalTotal ucTotal, DataGridView grid, bool IsIgst)
        {
            decimal ExquitVal = 0;
            decimal cgstVal5 = 0;
            decimal cgstVal6 = 0;
            decimal cgstVal9 = 0;
            decimal cgstVal14 = 0;
            decimal cgst2 = 0;
            decimal cgst6 = 0;
            decimal cgst9 = 0;
            decimal cgst14 = 0;
            decimal sgst2 = 0;
            decimal sgst6 = 0;
            decimal sgst9 = 0;
            decimal sgst14 = 0;
            decimal igst5 = 0;
            decimal igst12 = 0;
            decimal igst18 = 0;
            decimal igst28 = 0;

            // Nothing is accumulated between calls. The loop sums every row again from zero, so it
            // must run after any row's amounts change.
            for (int i = 0; i < grid.Rows.Count; i++)
            {
                // The cgstValN variables hold the taxable value of a slab, not tax. For example,
                // cgstVal6 collects the 12% slab on both paths.
                if (!IsIgst)
                {
                    if (Convert.ToDecimal(grid.Rows[i].Cells["cgst"].Value) == (2.5m))
                    {
                        cgstVal5 = (cgstVal5 + Convert.ToDecimal(grid.Rows[i].Cells["amtAfterDis1"].Value));

                        cgst2 = (cgst2 + Convert.ToDecimal(grid.Rows[i].Cells["amtCgst"].Value));
                        sgst2 = (sgst2 + Convert.ToDecimal(grid.Rows[i].Cells["amtSgst"].Value));
                    }
                    else if (Convert.ToDecimal(grid.Rows[i].Cells["cgst"].Value) == 6)
                    {
                        cgstVal6 = (cgstVal6 + Convert.ToDecimal(grid.Rows[i].Cells["amtAfterDis1"].Value));

                        cgst6 = (cgst6 + Convert.ToDecimal(grid.Rows[i].Cells["amtCgst"].Value));
                        sgst6 = (sgst6 + Convert.ToDecimal(grid.Rows[i].Cells["amtSgst"].Value));
                    }
                    else if (Convert.ToDecimal(grid.Rows[i].Cells["cgst"].Value) == 9)
                    {
                        cgstVal9 = (cgstVal9 + Convert.ToDecimal(grid.Rows[i].Cells["amtAfterDis1"].Value));

                        cgst9 = (cgst9 + Convert.ToDecimal(grid.Rows[i].Cells["amtCgst"].Value));
                        sgst9 = (sgst9 + Convert.ToDecimal(grid.Rows[i].Cells["amtSgst"].Value));
                    }
                    else if (Convert.ToDecimal(grid.Rows[i].Cells["cgst"].Value) == 14)
                    {
                        cgstVal14 = (cgstVal14 + Convert.ToDecimal(grid.Rows[i].Cells["amtAfterDis1"].Value));

                        cgst14 = (cgst14 + Convert.ToDecimal(grid.Rows[i].Cells["amtCgst"].Value));
                        sgst14 = (sgst14 + Convert.ToDecimal(grid.Rows[i].Cells["amtSgst"].Value));
                    }
                    else
                    {
                        ExquitVal = ExquitVal + Convert.ToDecimal(grid.Rows[i].Cells["amtAfterDis1"].Value);
                    }


                }
                else
                {
                    // On the IGST path, the same taxable-value variables are reused for the slabs,
                    // and only the igst amounts are summed. This leaves the CGST and SGST totals
                    // at 0.
                    if (Convert.ToDecimal(grid.Rows[i].Cells["igst"].Value) == 5)
                    {
                        cgstVal5 = (cgstVal5 + Convert.ToDecimal(grid.Rows[i].Cells["amtAfterDis1"].Value));

                        igst5 = (igst5 + Convert.ToDecimal(grid.Rows[i].Cells["amtIgst"].Value));
                    }
                    else if (Convert.ToDecimal(grid.Rows[i].Cells["igst"].Value) == 12)
                    {
                        cgstVal6 = (cgstVal6 + Convert.ToDecimal(grid.Rows[i].Cells["amtAfterDis1"].Value));

                        igst12 = (igst12 + Convert.ToDecimal(grid.Rows[i].Cells["amtIgst"].Value));
                    }
                    else if (Convert.ToDecimal(grid.Rows[i].Cells["igst"].Value) == 18)
                    {
                        cgstVal9 = (cgstVal9 + Convert.ToDecimal(grid.Rows[i].Cells["amtAfterDis1"].Value));

                        igst18 = (igst18 + Convert.ToDecimal(grid.Rows[i].Cells["amtIgst"].Value));
                    }
                    else if (Convert.ToDecimal(grid.Rows[i].Cells["igst"].Value) == 28)
                    {
                        cgstVal14 = (cgstVal14 + Convert.ToDecimal(grid.Rows[i].Cells["amtAfterDis1"].Value));

                        igst28 = (igst28 + Convert.ToDecimal(grid.Rows[i].Cells["amtIgst"].Value));
                    }
                    else
                    {
                        ExquitVal = ExquitVal + Convert.ToDecimal(grid.Rows[i].Cells["amtAfterDis1"].Value);
                    }
                }
            }

            ucTotal.IsIgst = IsIgst;
            ucTotal.ExemputedPurchase = ExquitVal;
            ucTotal.TaxVal5 = cgstVal5;
            ucTotal.TaxVal12 = cgstVal6;
            ucTotal.TaxVal18 = cgstVal9;
            ucTotal.TaxVal28 = cgstVal14;

            ucTotal.Cgst2 = cgst2;
            ucTotal.Cgst6 = cgst6;
            ucTotal.Cgst9 = cgst9;
            ucTotal.Cgst14 = cgst14;

            ucTotal.Sgst2 = sgst2;
            ucTotal.Sgst6 = sgst6;
            ucTotal.Sgst9 = sgst9;
            ucTotal.Sgst14 = sgst14;

            ucTotal.Igst5 = igst5;
            ucTotal.Igst12 = igst12;
            ucTotal.Igst18 = igst18;
            ucTotal.Igst28 = igst28;
            // The grand total is every slab's taxable value plus every tax amount, with exempt
            // purchases included. A single row taxed at 6+6 with a taxable value of 171 gives 171
            // + 10.26 + 10.26 = 191.52.
            decimal total = ExquitVal + cgstVal5 + cgstVal6 + cgstVal9 + cgstVal14 + cgst2 + cgst6 + cgst9 + cgst14 + sgst2 + sgst6 + sgst9 + sgst14 + igst5 + igst12 + igst18 + igst28;

            ucTotal.Total = total;
        }

        /// <summary>
        /// Refills the totals panel from a saved bill. It writes all the cgst/sgst and igst tax
        /// fields, and takes the slab taxable values from the igst fields only when IsIgst is set.
        /// It also copies the panel's remark into the saved object.
        /// </summary>
        internal void fillFillFinalTotalFromDb(PIT objPit, ucPurchaseFinalTotal ucTotal, bool IsIgst)
        {

            // Assignments run in order, so TaxVal12 is replaced again below by F_TCSG12, or by
            // F_IGSTAM12 under IGST.
            ucTotal.TaxVal12 = objPit.INV_CAL_AM;
            ucTotal.Adjest = objPit.INV_ADJ_AM;
            ucTotal.Total = objPit.INV_TOT_AM;

            ucTotal.ExemputedPurchase = objPit.F_TGST0;

            ucTotal.TaxVal5 = objPit.F_TCSG5;
            ucTotal.Sgst2 = objPit.F_SGST5;
            ucTotal.Cgst2 = objPit.F_CGST5;

            ucTotal.TaxVal12 = objPit.F_TCSG12;
            ucTotal.Sgst6 = objPit.F_SGST12;
            ucTotal.Cgst6 = objPit.F_CGST12;

            ucTotal.TaxVal18 = objPit.F_TCSG18;
            ucTotal.Sgst9 = objPit.F_SGST18;
            ucTotal.Cgst9 = objPit.F_CGST18;

            ucTotal.TaxVal28 = objPit.F_TCSG28;
            ucTotal.Sgst14 = objPit.F_SGST28;
            ucTotal.Cgst14 = objPit.F_CGST28;

            // Under IGST, each slab's taxable value is overwritten with the IGST taxable amount.
            // The IGST tax fields themselves are copied in both modes.
            if (IsIgst) ucTotal.TaxVal5 = objPit.F_IGSTAM5;
            ucTotal.Igst5 = objPit.F_IGST5;
            if (IsIgst) ucTotal.TaxVal12 = objPit.F_IGSTAM12;
            ucTotal.Igst12 = objPit.F_IGST12;
            if (IsIgst) ucTotal.TaxVal18 = objPit.F_IGSTAM18;
            ucTotal.Igst18 = objPit.F_IGST18;
            if (IsIgst) ucTotal.TaxVal28 = objPit.F_IGSTAM28;
            ucTotal.Igst28 = objPit.F_IGST28;

            objPit.F_REMARK = ucTotal.Remark;

        }

        #endregion


        /// <summary>
        /// Validates a quantity edit on the current row. The entered quantity may not drop below
        /// the sum of the fqnt13 and fbqnt13 cells. For example, with 3 and 2 stored, 4 is refused
        /// and 5 is accepted.
        /// </summary>
        internal void stockWork(DataGridView gridMain, DataGridViewCellValidatingEventArgs e)
        {
            // The value being validated is read from e.FormattedValue rather than the cell,
            // because the cell keeps its old value until validation passes.
            decimal qnt = Convert.ToDecimal(e.FormattedValue.ToString());

            decimal fqnt13 = Convert.ToDecimal(gridMain.CurrentRow.Cells["fqnt13"].Value);
            decimal fbqnt13 = Convert.ToDecimal(gridMain.CurrentRow.Cells["fbqnt13"].Value);

            decimal tot13 = fqnt13 + fbqnt13;

            // Setting e.Cancel keeps focus in the cell after the message, and BeginEdit(true)
            // reopens it with its text selected so that the user can retype.
            if (qnt < tot13)
            {
                MessageBox.Show("Required Quantity :" + tot13.ToString("0.0"));
                gridMain.BeginEdit(true);
                e.Cancel = true;
            }
        }


    }
}
