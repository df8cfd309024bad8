/*
 * Runs the item grid of a purchase-entry screen. It defines the grid's columns, moves item, tax
 * and rate details between the grid's hidden cells and the detail and footer panels, prices each
 * row, and builds the tax-slab totals of the invoice. Each item row keeps its working state in
 * hidden cells: rates in cgst, sgst, igst and presstrate, and intermediate amounts in
 * amtAfterDeal, amtAfterDis1, amtCgst and the like. mainGridColumn must therefore create those
 * columns before any other method touches a row. gridCalculation fills the derived cells of one
 * row, and fillFinalTotalPanelOnSave and fillFinalTotalPanelOnModify then read those cells from
 * every row marked by fillOk to build the totals. setImportItemToGrid rebuilds the whole grid from
 * an imported table, looks up last-purchase or product-master data through the two shared data
 * objects, and runs gridCalculation on each row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using GstBilling.GridClass;
using GstBilling.Calculations;
using GstBilling.UserCustomControl;
using GstBilling.MemoryTable;
using System.Drawing;
using GstBilling.AppClass;
using GstBilling.DbClass;
using System.Text.RegularExpressions;

namespace GstBilling.Entry
{
    /// <summary>
    /// Has no state of its own apart from the two data objects below. Every method works on the
    /// grid, row or control passed in, so callers must hand in a grid built by mainGridColumn
    /// wherever cells are read by name.
    /// </summary>
    class clsPurchaseExtension
    {
        /// <summary>
        /// Shared by every row that setImportItemToGrid processes. PMS_ID is set, then the last
        /// purchased item id and its details are loaded into this same instance, so its properties
        /// hold the values for the most recently processed row.
        /// </summary>
        PPT objPpt = new PPT();
        /// <summary>
        /// Product-master fallback for setImportItemToGrid when a product has no earlier purchase.
        /// Its ID is overwritten and its details reloaded for each such row.
        /// </summary>
        PMS objPms = new PMS();

        /// <summary>
        /// Builds the item grid's full column set. Only the first few columns are for the user; the
        /// rest are hidden per-row storage that the other methods here read and write by name.
        /// Renaming or dropping any of them breaks those lookups, and it must run before any row is
        /// added.
        /// </summary>
        internal void mainGridColumn(DataGridView grd)
        {
            // The visible entry columns come first: product, quantity, packing, the two deals, the
            // two discounts, MRP and the computed amount.
            grd.Columns.Add("pname", "Product Name");
            grd.Columns.Add("qnt", "Qty");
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
            // Tax rates in percent. cgst and sgst apply when IsIgst is false and igst when it is
            // true; the total methods choose each row's slab from these rates.
            grd.Columns.Add("cgst", "cgst");
            grd.Columns.Add("sgst", "sgst");
            grd.Columns.Add("igst", "Igst");
            grd.Columns.Add("mfg", "mfg");
            grd.Columns.Add("ormfg", "ormfg");
            // Columns with empty headers are hidden working cells. lst* hold the last rates, pres*
            // hold the current rates used for pricing, nrf holds the flag copied from
            // ReplaceNoraml (compared with "N"), fillOk marks a finished row, and the amt* cells
            // hold gridCalculation's intermediate amounts.
            grd.Columns.Add("lstmrp", "");
            grd.Columns.Add("lststrate", "");
            grd.Columns.Add("lsttrade", "");
            grd.Columns.Add("presstrate", "");
            grd.Columns.Add("prestrade", "");
            grd.Columns.Add("unitbox", "");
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
            // stockWork adds fqnt13 and fbqnt13 to get the lowest quantity a row may be set to.
            // distRate receives the footer's DistributionRate.
            grd.Columns.Add("recsto", "recsto");
            grd.Columns.Add("fqnt13", "fqnt13");
            grd.Columns.Add("fbqnt13", "fbqnt13");
            grd.Columns.Add("distRate", "distRate");

            // Unit multipliers copied from the detail panels. They default to 1 when reset or when
            // the cell is null.
            grd.Columns.Add("unitunit", "unitunit");
            grd.Columns.Add("unitcase", "unitcase");
            grd.Columns.Add("dvsn", "dvsn");

            // smarg and tmarg hold gridCalculation's margin text with a trailing "%". orgPname
            // keeps a second copy of the imported name.
            grd.Columns.Add("smarg", "smarg");
            grd.Columns.Add("tmarg", "tmarg");
            grd.Columns.Add("mfgdt", "mfgdt");
            grd.Columns.Add("orgPname", "orgPname");

            // Cess inputs and result. cessRate is a percent of the discounted amount, cessAmt is a
            // fixed amount per entered unit, and cessTot is their sum for the row.
            grd.Columns.Add("cessRate", "cessRate");
            grd.Columns.Add("cessAmt", "cessAmt");
            grd.Columns.Add("cessTot", "cessTot");

            // Widths of the visible entry columns. pname takes the space freed by any hidden deal
            // column below.
            grd.Columns["pname"].Width = 280;           
            grd.Columns["qnt"].Width = 80;           
            grd.Columns["pdeal"].Width = 80;
            grd.Columns["sdeal"].Width = 80;
            grd.Columns["dis1"].Width = 75;
            grd.Columns["dis2"].Width = 75;
            grd.Columns["amt"].Width = 110;

            // Each hidden deal column gives 50 pixels to pname, so with both deal settings off
            // pname is 280 + 50 + 50 = 380 wide.
            if (!clsStaticMember.IS_PUR_PDEAL)
            {
                grd.Columns["pdeal"].Visible = false;
                grd.Columns["pname"].Width = grd.Columns["pname"].Width + 50;
            }
            if (!clsStaticMember.IS_PUR_SDEAL)
            {
                grd.Columns["sdeal"].Visible = false;
                grd.Columns["pname"].Width = grd.Columns["pname"].Width + 50;
            }


            // From batno onward the columns hold data only. The code and the detail and footer
            // panels fill them; the user does not type into them in the grid.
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
            grd.Columns["orgPname"].Visible = false;
            grd.Columns["cessRate"].Visible = false;
            grd.Columns["cessAmt"].Visible = false;
            grd.Columns["cessTot"].Visible = false;


            // Numeric entry columns are right-aligned.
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

            // Packing and Amount are filled by code (amt by gridCalculation), so the user cannot
            // type into them.
            grd.Columns["pck"].ReadOnly = true;
            grd.Columns["amt"].ReadOnly = true;

            // The quantity display format follows the configured number of decimals. For example,
            // QNT_POINT = 3 gives "0.000", so 12.5 shows as 12.500.
            grd.Columns["qnt"].DefaultCellStyle.Format = "0." + "".PadLeft(clsStaticMember.QNT_POINT, '0');

            ((DataGridViewTextBoxColumn)grd.Columns["qnt"]).MaxInputLength = 7;
            ((DataGridViewTextBoxColumn)grd.Columns["sdeal"]).MaxInputLength = 8;
            ((DataGridViewTextBoxColumn)grd.Columns["dis1"]).MaxInputLength = 6;
            ((DataGridViewTextBoxColumn)grd.Columns["dis2"]).MaxInputLength = 6;

            // Rows are added only by code, such as the blank row appended after an import, so the
            // grid shows no new-row placeholder of its own.
            grd.AllowUserToAddRows = false;
            grd.AllowUserToDeleteRows = false;

            grd.MultiSelect = false;
            // Font style follows the global display settings. Full-window mode takes precedence
            // over big font when both are set.
            if (clsStaticMember.IS_FULL_WINDOW_MODE)
                clsGridDesign.GridDesign_Purchase_SuperBigFont(grd, true);
            else if (clsStaticMember.IsBigFont)
                clsGridDesign.GridDesign_Purchase_BigFont(grd, true);
            else
                clsGridDesign.GridDesign_Purchase(grd, true);

            // Sorting is turned off on every column so rows stay in entry order. The code refers
            // to rows by position, for example the last row after Rows.Add.
            grd.Columns.Cast<DataGridViewColumn>().ToList().ForEach(f => f.SortMode = DataGridViewColumnSortMode.NotSortable);
        }

        /// <summary>
        /// Styles the invoice-list grid, whose ID, AMS_ID, INVOIC-NO, party, date, amount and
        /// SHIP.* columns must already exist. When ship GST is switched off for purchases, the
        /// shipping value and only the current mode's ship tax columns are hidden; the other mode's
        /// ship tax column keeps its visibility.
        /// </summary>
        internal void gridQuestionColumn(DataGridView gridQuestion,bool IsIgst)
        {
            if (clsPrinterStaticMember.IS_SHIP_GST_PURCHASE == "NO")
            {
                gridQuestion.Columns["SHIP.VAL"].Visible = false;
                if (IsIgst)
                {
                    gridQuestion.Columns["SHIP.IGST"].Visible = false;
                }
                else
                {
                    gridQuestion.Columns["SHIP.CGST"].Visible = false;
                    gridQuestion.Columns["SHIP.SGST"].Visible = false;
                }
            }
            // The key columns are hidden but kept, because scrollToQuestionGrid reads AMS_ID to
            // find a row.
            gridQuestion.Columns["ID"].Visible = false;
            gridQuestion.Columns["AMS_ID"].Visible = false;
            // Column widths are set only in big-font and normal modes. Full-window mode keeps the
            // widths its design routine gives.
            if (clsStaticMember.IS_FULL_WINDOW_MODE)
                clsGridDesign.GridDesign_Purchase_SuperBigFont(gridQuestion, true);
            else if (clsStaticMember.IsBigFont)
            {
                clsGridDesign.GridDesign_Purchase_BigFont(gridQuestion, true);
                gridQuestion.Columns["INVOIC-NO"].Width = 150;
                // The party column gets most of the width, and it is 20 pixels narrower in
                // big-font mode than in normal mode to leave room for the wider date columns.
                gridQuestion.Columns["PARTY NAME/ADDRESS"].Width = 470;
                gridQuestion.Columns["INV-DATE"].Width = 120;
                gridQuestion.Columns["REC-DATE"].Width = 120;
                gridQuestion.Columns["INV-AMOUNT"].Width = 120;
            }
            else
            {
                clsGridDesign.GridDesignReportWithoudBorder_LowFont(gridQuestion, true);
                gridQuestion.Columns["INVOIC-NO"].Width = 150;
                gridQuestion.Columns["PARTY NAME/ADDRESS"].Width = 490;
                gridQuestion.Columns["INV-DATE"].Width = 110;
                gridQuestion.Columns["REC-DATE"].Width = 110;
                gridQuestion.Columns["INV-AMOUNT"].Width = 120;
            }
            gridQuestion.AllowUserToAddRows = false;
            gridQuestion.AllowUserToDeleteRows = false;

            clsGridDesign.GridColumnAutoAlign(gridQuestion);
        }

        /// <summary>
        /// Selects and scrolls to the first row whose AMS_ID equals ams_id and makes that row's
        /// INVOIC-NO cell current. If no row matches, rowIndex stays 0 and the first row is
        /// selected instead. A null AMS_ID converts to 0, so an ams_id of 0 can match such a row.
        /// </summary>
        internal void scrollToQuestionGrid(DataGridView gridQuestion, int ams_id)
        {
            int rowIndex = 0;
            foreach (DataGridViewRow gr in gridQuestion.Rows)
            {
                if (Convert.ToInt32(gr.Cells["AMS_ID"].Value) == ams_id)
                {
                    rowIndex = gr.Index;
                    break;
                }
            }

            // The row-count check keeps Rows[0] from being indexed on an empty grid. In that case
            // nothing is selected or scrolled.
            if (gridQuestion.Rows.Count > 0)
            {
                // Clearing the selection first leaves the found row as the only selected one.
                gridQuestion.ClearSelection();
                gridQuestion.Rows[rowIndex].Selected = true;

                gridQuestion.FirstDisplayedScrollingRowIndex = rowIndex;
                gridQuestion.Focus();
                // CurrentCell is set after Focus so the keyboard position lands on the found
                // invoice's number.
                gridQuestion.CurrentCell = gridQuestion.Rows[rowIndex].Cells["INVOIC-NO"];
            }

        }

        /// <summary>
        /// Copies this item type's detail panel into the row's hidden cells. It has no expiry,
        /// manufacture date, division or cess values, so those cells keep whatever they held.
        /// </summary>
        internal void setItemDetailToGrid_Paint(ucPurchaseItemDetailPaint ucPurchaseItemDetail_Paint, DataGridViewRow gr)
        {
            gr.Cells["batno"].Value = ucPurchaseItemDetail_Paint.BatchNo;
            gr.Cells["mfg"].Value = ucPurchaseItemDetail_Paint.Mfd;
            gr.Cells["ormfg"].Value = ucPurchaseItemDetail_Paint.OrMfd;
            gr.Cells["cgst"].Value = ucPurchaseItemDetail_Paint.Cgst;
            gr.Cells["sgst"].Value = ucPurchaseItemDetail_Paint.Sgst;
            gr.Cells["igst"].Value = ucPurchaseItemDetail_Paint.Igst;
            gr.Cells["stbal"].Value = ucPurchaseItemDetail_Paint.StockBalance;
            gr.Cells["unitbox"].Value = ucPurchaseItemDetail_Paint.UnitBox;
            gr.Cells["unitcase"].Value = ucPurchaseItemDetail_Paint.UnitCase;
            gr.Cells["unitunit"].Value = ucPurchaseItemDetail_Paint.UnitUnit;
            gr.Cells["nrf"].Value = ucPurchaseItemDetail_Paint.ReplaceNoraml;
            gr.Cells["stockLoc"].Value = ucPurchaseItemDetail_Paint.StockLocation;
            gr.Cells["hsn"].Value = ucPurchaseItemDetail_Paint.HSN;

            // For any row whose flag is not "N", the purchase deal and both discounts are cleared,
            // so gridCalculation prices it at the full rate. Both final-total methods also leave
            // such rows out.
            if (gr.Cells["nrf"].Value.ToString() != "N")
            {
                gr.Cells["pdeal"].Value = "";
                gr.Cells["dis1"].Value = 0;
                gr.Cells["dis2"].Value = 0;
            }
        }

        /// <summary>
        /// Returns the panel to blank-item defaults: empty text, zero CGST and SGST, unit
        /// multipliers of 1, stock balance "0" and flag "N". These are the same fallbacks the
        /// matching get method uses for null cells.
        /// </summary>
        internal void resetItemDetail_Paint(ucPurchaseItemDetailPaint ucPurchaseItemDetail_Paint)
        {
            ucPurchaseItemDetail_Paint.PACKING = "";
            ucPurchaseItemDetail_Paint.BatchNo = "";
            ucPurchaseItemDetail_Paint.Mfd = "";
            ucPurchaseItemDetail_Paint.Cgst = 0;
            ucPurchaseItemDetail_Paint.Sgst = 0;
            ucPurchaseItemDetail_Paint.StockBalance = "0";
            ucPurchaseItemDetail_Paint.UnitBox = 1;
            ucPurchaseItemDetail_Paint.UnitCase = 1;
            ucPurchaseItemDetail_Paint.UnitUnit = 1;
            ucPurchaseItemDetail_Paint.ReplaceNoraml = "N";
            ucPurchaseItemDetail_Paint.StockLocation = "";
            ucPurchaseItemDetail_Paint.HSN = "";
        }

        /// <summary>
        /// Loads the panel from a row. Where a cell is null it uses the reset defaults: "" for
        /// text, 0 for rates, 1 for unit multipliers, "0" for stock balance and "N" for the flag.
        /// </summary>
        internal void getItemDetail_From_Grid_Paint(ucPurchaseItemDetailPaint ucPurchaseItemDetailPaint, DataGridViewRow gr)
        {
            ucPurchaseItemDetailPaint.PACKING = gr.Cells["pck"].Value == null ? "" : gr.Cells["pck"].Value.ToString();
            ucPurchaseItemDetailPaint.BatchNo = gr.Cells["batno"].Value.ToString();
            ucPurchaseItemDetailPaint.Mfd = gr.Cells["mfg"].Value == null ? "" : gr.Cells["mfg"].Value.ToString();
            ucPurchaseItemDetailPaint.OrMfd = gr.Cells["ormfg"].Value == null ? "" : gr.Cells["ormfg"].Value.ToString();
            ucPurchaseItemDetailPaint.Cgst = gr.Cells["cgst"].Value == null ? 0 : Convert.ToDecimal(gr.Cells["cgst"].Value);
            ucPurchaseItemDetailPaint.Sgst = gr.Cells["sgst"].Value == null ? 0 : Convert.ToDecimal(gr.Cells["sgst"].Value);
            ucPurchaseItemDetailPaint.Igst = gr.Cells["igst"].Value == null ? 0 : Convert.ToDecimal(gr.Cells["igst"].Value);
            ucPurchaseItemDetailPaint.StockBalance = gr.Cells["stbal"].Value == null ? "0" : gr.Cells["stbal"].Value.ToString();
            ucPurchaseItemDetailPaint.UnitBox = gr.Cells["unitbox"].Value == null ? 1 : Convert.ToDecimal(gr.Cells["unitbox"].Value);
            ucPurchaseItemDetailPaint.UnitCase = gr.Cells["unitcase"].Value == null ? 1 : Convert.ToDecimal(gr.Cells["unitcase"].Value);
            ucPurchaseItemDetailPaint.UnitUnit = gr.Cells["unitunit"].Value == null ? 1 : Convert.ToDecimal(gr.Cells["unitunit"].Value);
            ucPurchaseItemDetailPaint.ReplaceNoraml = gr.Cells["nrf"].Value == null ? "N" : gr.Cells["nrf"].Value.ToString();
            ucPurchaseItemDetailPaint.StockLocation = gr.Cells["nrf"].Value == null ? "" : gr.Cells["stockLoc"].Value.ToString();
            ucPurchaseItemDetailPaint.HSN = gr.Cells["hsn"].Value == null ? "" : gr.Cells["hsn"].Value.ToString();
        }

        /// <summary>
        /// Bag items have no batch, manufacturer or stock location, so those cells are blanked
        /// rather than copied. Taxes, units, flag and HSN come from the panel.
        /// </summary>
        internal void setItemDetailToGrid_Bags(ucPurchaseItemDetailBags ucPurchaseItemDetail_Bags, DataGridViewRow gr)
        {
            gr.Cells["batno"].Value = "";            
            gr.Cells["mfg"].Value = "";
            gr.Cells["ormfg"].Value = "";
            gr.Cells["cgst"].Value = ucPurchaseItemDetail_Bags.Cgst;
            gr.Cells["sgst"].Value = ucPurchaseItemDetail_Bags.Sgst;
            gr.Cells["igst"].Value = ucPurchaseItemDetail_Bags.Igst;
            gr.Cells["stbal"].Value = ucPurchaseItemDetail_Bags.StockBalance;
            gr.Cells["unitbox"].Value = ucPurchaseItemDetail_Bags.UnitBox;
            gr.Cells["unitcase"].Value = ucPurchaseItemDetail_Bags.UnitCase;
            gr.Cells["unitunit"].Value = ucPurchaseItemDetail_Bags.UnitUnit;
            gr.Cells["nrf"].Value = ucPurchaseItemDetail_Bags.ReplaceNoraml;
            gr.Cells["stockLoc"].Value = "";
            gr.Cells["hsn"].Value = ucPurchaseItemDetail_Bags.HSN;

            // Same flag rule as the other detail variants: a non-"N" row loses its deal and
            // discounts.
            if (gr.Cells["nrf"].Value.ToString() != "N")
            {
                gr.Cells["pdeal"].Value = "";
                gr.Cells["dis1"].Value = 0;
                gr.Cells["dis2"].Value = 0;
            }
        }

        /// <summary>
        /// Resets only the fields this panel has, with the same defaults as the other reset
        /// methods.
        /// </summary>
        internal void resetItemDetail_Bags(ucPurchaseItemDetailBags ucPurchaseItemDetail_Bags)
        {
            ucPurchaseItemDetail_Bags.PACKING = "";            
            ucPurchaseItemDetail_Bags.Cgst = 0;
            ucPurchaseItemDetail_Bags.Sgst = 0;
            ucPurchaseItemDetail_Bags.StockBalance = "0";
            ucPurchaseItemDetail_Bags.UnitBox = 1;
            ucPurchaseItemDetail_Bags.UnitCase = 1;
            ucPurchaseItemDetail_Bags.UnitUnit = 1;
            ucPurchaseItemDetail_Bags.ReplaceNoraml = "N";
            ucPurchaseItemDetail_Bags.HSN = "";         
        }

        /// <summary>
        /// Works like getItemDetail_From_Grid_Paint but without batch, manufacturer or location
        /// fields. Null cells give the same defaults.
        /// </summary>
        internal void getItemDetail_From_Grid_Bags(ucPurchaseItemDetailBags ucPurchaseItemDetail_Bags, DataGridViewRow gr)
        {
            ucPurchaseItemDetail_Bags.PACKING = gr.Cells["pck"].Value == null ? "" : gr.Cells["pck"].Value.ToString();            
            ucPurchaseItemDetail_Bags.Cgst = gr.Cells["cgst"].Value == null ? 0 : Convert.ToDecimal(gr.Cells["cgst"].Value);
            ucPurchaseItemDetail_Bags.Sgst = gr.Cells["sgst"].Value == null ? 0 : Convert.ToDecimal(gr.Cells["sgst"].Value);
            ucPurchaseItemDetail_Bags.Igst = gr.Cells["igst"].Value == null ? 0 : Convert.ToDecimal(gr.Cells["igst"].Value);
            ucPurchaseItemDetail_Bags.StockBalance = gr.Cells["stbal"].Value == null ? "0" : gr.Cells["stbal"].Value.ToString();
            ucPurchaseItemDetail_Bags.UnitBox = gr.Cells["unitbox"].Value == null ? 1 : Convert.ToDecimal(gr.Cells["unitbox"].Value);
            ucPurchaseItemDetail_Bags.UnitCase = gr.Cells["unitcase"].Value == null ? 1 : Convert.ToDecimal(gr.Cells["unitcase"].Value);
            ucPurchaseItemDetail_Bags.UnitUnit = gr.Cells["unitunit"].Value == null ? 1 : Convert.ToDecimal(gr.Cells["unitunit"].Value);
            ucPurchaseItemDetail_Bags.ReplaceNoraml = gr.Cells["nrf"].Value == null ? "N" : gr.Cells["nrf"].Value.ToString();
            ucPurchaseItemDetail_Bags.HSN = gr.Cells["hsn"].Value == null ? "" : gr.Cells["hsn"].Value.ToString();            
        }

        /// <summary>
        /// Full item variant. Besides the Paint fields it copies expiry, manufacture date and
        /// division. After the flag rule it stores the cess rate and fixed cess amount, which
        /// gridCalculation reads to build cessTot.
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

            if (gr.Cells["nrf"].Value.ToString() != "N")
            {
                gr.Cells["pdeal"].Value = "";
                gr.Cells["dis1"].Value = 0;
                gr.Cells["dis2"].Value = 0;
            }

            // Cess values are written after the deal and discount reset and do not depend on the
            // flag.
            gr.Cells["cessRate"].Value = ucPurchaseItemDetail.CessRate;
            gr.Cells["cessAmt"].Value = ucPurchaseItemDetail.CessAmt;
        }

        /// <summary>
        /// Expiry and MfgDT reset to "/" rather than to empty text. Cess values go to 0, so a new
        /// item adds no cess unless the panel sets one.
        /// </summary>
        internal void resetItemDetail(ucPurchaseItemDetail ucPurchaseItemDetail)
        {
            ucPurchaseItemDetail.PACKING = "";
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

            ucPurchaseItemDetail.CessRate = 0;
            ucPurchaseItemDetail.CessAmt = 0;
        }

        /// <summary>
        /// Reads the row back into the panel. Null tax or cess cells become 0, null division or HSN
        /// becomes empty, and unit multipliers fall back to 1.
        /// </summary>
        internal void getItemDetail_From_Grid(ucPurchaseItemDetail ucPurchaseItemDetail, DataGridViewRow gr)
        {
            ucPurchaseItemDetail.PACKING = gr.Cells["pck"].Value == null ? "" : gr.Cells["pck"].Value.ToString();
            ucPurchaseItemDetail.BatchNo = gr.Cells["batno"].Value.ToString();
            ucPurchaseItemDetail.Expiry = gr.Cells["expdt"].Value.ToString();
            ucPurchaseItemDetail.MfgDT = gr.Cells["mfgdt"].Value == null ? "" : gr.Cells["mfgdt"].Value.ToString();
            ucPurchaseItemDetail.Mfd = gr.Cells["mfg"].Value == null ? "" : gr.Cells["mfg"].Value.ToString();
            ucPurchaseItemDetail.OrMfd = gr.Cells["ormfg"].Value == null ? "" : gr.Cells["ormfg"].Value.ToString();
            ucPurchaseItemDetail.Cgst = gr.Cells["cgst"].Value == null ? 0 : Convert.ToDecimal(gr.Cells["cgst"].Value);
            ucPurchaseItemDetail.Sgst = gr.Cells["sgst"].Value == null ? 0 : Convert.ToDecimal(gr.Cells["sgst"].Value);
            ucPurchaseItemDetail.Igst = gr.Cells["igst"].Value == null ? 0 : Convert.ToDecimal(gr.Cells["igst"].Value);
            ucPurchaseItemDetail.StockBalance = gr.Cells["stbal"].Value == null ? "0" : gr.Cells["stbal"].Value.ToString();
            ucPurchaseItemDetail.UnitBox = gr.Cells["unitbox"].Value == null ? 1 : Convert.ToDecimal(gr.Cells["unitbox"].Value);
            ucPurchaseItemDetail.UnitCase = gr.Cells["unitcase"].Value == null ? 1 : Convert.ToDecimal(gr.Cells["unitcase"].Value);
            ucPurchaseItemDetail.UnitUnit = gr.Cells["unitunit"].Value == null ? 1 : Convert.ToDecimal(gr.Cells["unitunit"].Value);
            ucPurchaseItemDetail.ReplaceNoraml = gr.Cells["nrf"].Value == null ? "N" : gr.Cells["nrf"].Value.ToString();
            ucPurchaseItemDetail.StockLocation = gr.Cells["nrf"].Value == null ? "" : gr.Cells["stockLoc"].Value.ToString();
            ucPurchaseItemDetail.HSN = gr.Cells["hsn"].Value == null ? "" : gr.Cells["hsn"].Value.ToString();
            ucPurchaseItemDetail.Division = gr.Cells["dvsn"].Value == null ? "" : gr.Cells["dvsn"].Value.ToString();
            ucPurchaseItemDetail.CessRate = gr.Cells["cessRate"].Value == null ? 0 : Convert.ToDecimal(gr.Cells["cessRate"].Value);
            ucPurchaseItemDetail.CessAmt = gr.Cells["cessAmt"].Value == null ? 0 : Convert.ToDecimal(gr.Cells["cessAmt"].Value);
        }

        /// <summary>
        /// Stores the footer's last and current rates in hidden cells. Setting fillOk marks the row
        /// as complete, since both final-total methods count only rows whose fillOk is non-null.
        /// presstrate must be set before gridCalculation can price the row, because it returns
        /// early when that cell is null.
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
        /// The last-rate and margin fields reset to "0.00" text, while the current rates and
        /// distribution rate reset to numeric zero.
        /// </summary>
        internal void resetFooterDetail(ucPurchaseFooterDetail ucFooter)
        {
            ucFooter.LastMrp = "0.00";
            ucFooter.LastStRate = "0.00"; ;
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
        /// Fills the footer from a row. The three last-rate cells fall back to "0" when null. The
        /// current rates and distribution rate go through Convert.ToDecimal, which gives 0 for a
        /// null cell.
        /// </summary>
        internal void getItemFooter_From_Grid(ucPurchaseFooterDetail ucFooter, DataGridViewRow gr, bool IsIgst)
        {
            ucFooter.LastMrp = gr.Cells["lstmrp"].Value == null ? "0" : gr.Cells["lstmrp"].Value.ToString();
            ucFooter.LastStRate = gr.Cells["lststrate"].Value == null ? "0" : gr.Cells["lststrate"].Value.ToString();
            ucFooter.LastTrade = gr.Cells["lsttrade"].Value == null ? "0" : gr.Cells["lsttrade"].Value.ToString();
            ucFooter.PrestStRate = Convert.ToDecimal(gr.Cells["presstrate"].Value);
            ucFooter.PrestTrade = Convert.ToDecimal(gr.Cells["prestrade"].Value);
            ucFooter.DistributionRate = Convert.ToDecimal(gr.Cells["distRate"].Value);
            ucFooter.Expiry = gr.Cells["expdt"].Value == null ? "" : gr.Cells["expdt"].Value.ToString();
            ucFooter.SMarg = gr.Cells["smarg"].Value == null ? "" : gr.Cells["smarg"].Value.ToString();
            ucFooter.TMarg = gr.Cells["tmarg"].Value == null ? "" : gr.Cells["tmarg"].Value.ToString();
            // The footer shows one GST figure: the IGST rate in inter-state mode, otherwise CGST
            // plus SGST. For example, 9 + 9 gives "18".
            decimal gstTemp;
            if (IsIgst)
            {
                gstTemp = gr.Cells["igst"].Value == null ? 0 : Convert.ToDecimal(gr.Cells["igst"].Value);
                ucFooter.Gst = gstTemp.ToString();
            }
            else
            {
                decimal sgst = gr.Cells["sgst"].Value == null ? 0 : Convert.ToDecimal(gr.Cells["sgst"].Value);
                decimal cgst = gr.Cells["cgst"].Value == null ? 0 : Convert.ToDecimal(gr.Cells["cgst"].Value);
                gstTemp = sgst + cgst;
                ucFooter.Gst = gstTemp.ToString();
            }
        }

        /// <summary>
        /// Builds the invoice totals from scratch for a new bill. For each GST slab it sums the
        /// taxable amount (amtAfterDis1) and the tax amounts that gridCalculation stored in each
        /// row, then writes those sums and their grand total to the panel.
        /// </summary>
        internal void fillFinalTotalPanelOnSave(ucPurchaseFinalTotal ucTotal, DataGridView grid,bool IsIgst)
        {
            // Taxable value of rows whose rate matches no slab. It enters the total with no tax
            // added.
            decimal ExPur = 0;

            decimal Val5 = 0;
            decimal Val12 = 0;
            decimal Val18 = 0;
            decimal Val28 = 0;

            // CGST and SGST buckets are named by the half-rate of each slab: 2 (for 2.5), 6, 9 and
            // 14 belong to the 5, 12, 18 and 28 percent slabs.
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

            decimal ces = 0;

            for (int i = 0; i < grid.Rows.Count; i++)
            {
                DataGridViewRow gr = grid.Rows[i];
                // Rows with no fillOk value, and rows whose flag is not "N" (compared
                // case-insensitively), add nothing, not even cess.
                if (gr.Cells["fillOk"].Value != null)
                    if (gr.Cells["nrf"].Value.ToString().ToUpper() == "N")
                    {
                        // Cess is added for every counted row whatever its slab, including rows
                        // that fall into the exempt bucket.
                        ces = ces + Convert.ToDecimal(gr.Cells["cessTot"].Value);
                        if (IsIgst == false)
                        {
                            // Intra-state slabs are keyed by the CGST rate alone; SGST is not
                            // checked. A row whose CGST is any other value, including 0 or a null
                            // cell (which converts to 0), goes to ExPur.
                            if (Convert.ToDecimal(gr.Cells["cgst"].Value) == 2.5M) //GST=5%
                            {
                                Val5 = Val5 + Convert.ToDecimal(gr.Cells["amtAfterDis1"].Value);

                                cgst2 = cgst2 + Convert.ToDecimal(gr.Cells["amtCgst"].Value);
                                sgst2 = sgst2 + Convert.ToDecimal(gr.Cells["amtSgst"].Value);
                            }
                            else if (Convert.ToDecimal(gr.Cells["cgst"].Value) == 6) //GST=12%
                            {
                                Val12 = Val12 + Convert.ToDecimal(gr.Cells["amtAfterDis1"].Value);

                                cgst6 = cgst6 + Convert.ToDecimal(gr.Cells["amtCgst"].Value);
                                sgst6 = sgst6 + Convert.ToDecimal(gr.Cells["amtSgst"].Value);
                            }
                            else if (Convert.ToDecimal(gr.Cells["cgst"].Value) == 9) //GST=18%
                            {
                                Val18 = Val18 + Convert.ToDecimal(gr.Cells["amtAfterDis1"].Value);

                                cgst9 = cgst9 + Convert.ToDecimal(gr.Cells["amtCgst"].Value);
                                sgst9 = sgst9 + Convert.ToDecimal(gr.Cells["amtSgst"].Value);
                            }
                            else if (Convert.ToDecimal(gr.Cells["cgst"].Value) == 14) //GST=28%
                            {
                                Val28 = Val28 + Convert.ToDecimal(gr.Cells["amtAfterDis1"].Value);

                                cgst14 = cgst14 + Convert.ToDecimal(gr.Cells["amtCgst"].Value);
                                sgst14 = sgst14 + Convert.ToDecimal(gr.Cells["amtSgst"].Value);
                            }
                            else
                            {
                                ExPur = ExPur + Convert.ToDecimal(gr.Cells["amtAfterDis1"].Value);
                            }
                        }
                        else
                        {
                            // Inter-state slabs are keyed by the full IGST rate. For example, a
                            // row with igst 18, amtAfterDis1 1000 and amtIgst 180 adds 1000 to
                            // Val18 and 180 to igst18.
                            if (Convert.ToDecimal(gr.Cells["igst"].Value) == 5) //GST=5%
                            {
                                Val5 = Val5 + Convert.ToDecimal(gr.Cells["amtAfterDis1"].Value);
                                igst5 = igst5 + Convert.ToDecimal(gr.Cells["amtIgst"].Value);
                            }
                            else if (Convert.ToDecimal(gr.Cells["igst"].Value) == 12) //GST=12%
                            {
                                Val12 = Val12 + Convert.ToDecimal(gr.Cells["amtAfterDis1"].Value);
                                igst12 = igst12 + Convert.ToDecimal(gr.Cells["amtIgst"].Value);
                            }
                            else if (Convert.ToDecimal(gr.Cells["igst"].Value) == 18) //GST=18%
                            {
                                Val18 = Val18 + Convert.ToDecimal(gr.Cells["amtAfterDis1"].Value);
                                igst18 = igst18 + Convert.ToDecimal(gr.Cells["amtIgst"].Value);
                            }
                            else if (Convert.ToDecimal(gr.Cells["igst"].Value) == 28) //GST=28%
                            {
                                Val28 = Val28 + Convert.ToDecimal(gr.Cells["amtAfterDis1"].Value);
                                igst28 = igst28 + Convert.ToDecimal(gr.Cells["amtIgst"].Value);
                            }
                            else
                            {
                                ExPur = ExPur + Convert.ToDecimal(gr.Cells["amtAfterDis1"].Value);
                            }
                        }
                    }
            }
            ucTotal.IsIgst = IsIgst;
            ucTotal.ExemputedPurchase = ExPur;

            ucTotal.TaxVal5 = Val5;
            ucTotal.TaxVal12 = Val12;
            ucTotal.TaxVal18 = Val18;
            ucTotal.TaxVal28 = Val28;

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

            ucTotal.CESS = ces;

            // The grand total is the taxable values plus every tax bucket plus cess. In either
            // mode the other mode's buckets stay zero here, so nothing is counted twice. For
            // example, one 12% intra-state row with 300 taxable and 18 each of CGST and SGST gives
            // 300 + 18 + 18 = 336.
            decimal tot = ExPur +
                            Val5 + Val12 + Val18 + Val28 +
                            cgst2 + cgst6 + cgst9 + cgst14 +
                            sgst2 + sgst6 + sgst9 + sgst14 +
                            igst5 + igst12 + igst18 + igst28 + ces;

            ucTotal.Total = tot;
        }

        /// <summary>
        /// Used when a saved bill is reopened. It recomputes the same slab sums as
        /// fillFinalTotalPanelOnSave and compares each with the saved value in objPit; where they
        /// differ, it asks the user whether to keep the old figure. The grand total is then read
        /// from the panel, so it reflects each choice. Freight, TDS, TCS, expense, adjustment and
        /// shipping are copied from objPit unchanged.
        /// </summary>
        internal void fillFinalTotalPanelOnModify(ucPurchaseFinalTotal ucTotal, DataGridView grid, bool IsIgst, PIT objPit, Form fmMdi)
        {
            decimal ExPur = 0;

            decimal Val5 = 0;
            decimal Val12 = 0;
            decimal Val18 = 0;
            decimal Val28 = 0;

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

            decimal ces = 0;


            // Same filtering and bucketing as in fillFinalTotalPanelOnSave, so a change to the
            // slab rules has to be made in both loops.
            for (int i = 0; i < grid.Rows.Count; i++)
            {
                DataGridViewRow gr = grid.Rows[i];
                if (gr.Cells["fillOk"].Value != null)
                    if (gr.Cells["nrf"].Value.ToString().ToUpper() == "N")
                    {
                        ces = ces + Convert.ToDecimal(gr.Cells["cessTot"].Value);
                        if (IsIgst == false)
                        {
                            if (Convert.ToDecimal(gr.Cells["cgst"].Value) == 2.5M) //GST=5%
                            {
                                Val5 = Val5 + Convert.ToDecimal(gr.Cells["amtAfterDis1"].Value);

                                cgst2 = cgst2 + Convert.ToDecimal(gr.Cells["amtCgst"].Value);
                                sgst2 = sgst2 + Convert.ToDecimal(gr.Cells["amtSgst"].Value);
                            }
                            else if (Convert.ToDecimal(gr.Cells["cgst"].Value) == 6) //GST=12%
                            {
                                Val12 = Val12 + Convert.ToDecimal(gr.Cells["amtAfterDis1"].Value);

                                cgst6 = cgst6 + Convert.ToDecimal(gr.Cells["amtCgst"].Value);
                                sgst6 = sgst6 + Convert.ToDecimal(gr.Cells["amtSgst"].Value);
                            }
                            else if (Convert.ToDecimal(gr.Cells["cgst"].Value) == 9) //GST=18%
                            {
                                Val18 = Val18 + Convert.ToDecimal(gr.Cells["amtAfterDis1"].Value);

                                cgst9 = cgst9 + Convert.ToDecimal(gr.Cells["amtCgst"].Value);
                                sgst9 = sgst9 + Convert.ToDecimal(gr.Cells["amtSgst"].Value);
                            }
                            else if (Convert.ToDecimal(gr.Cells["cgst"].Value) == 14) //GST=28%
                            {
                                Val28 = Val28 + Convert.ToDecimal(gr.Cells["amtAfterDis1"].Value);

                                cgst14 = cgst14 + Convert.ToDecimal(gr.Cells["amtCgst"].Value);
                                sgst14 = sgst14 + Convert.ToDecimal(gr.Cells["amtSgst"].Value);
                            }
                            else
                            {
                                ExPur = ExPur + Convert.ToDecimal(gr.Cells["amtAfterDis1"].Value);
                            }
                        }
                        else
                        {
                            if (Convert.ToDecimal(gr.Cells["igst"].Value) == 5) //GST=5%
                            {
                                Val5 = Val5 + Convert.ToDecimal(gr.Cells["amtAfterDis1"].Value);
                                igst5 = igst5 + Convert.ToDecimal(gr.Cells["amtIgst"].Value);
                            }
                            else if (Convert.ToDecimal(gr.Cells["igst"].Value) == 12) //GST=12%
                            {
                                Val12 = Val12 + Convert.ToDecimal(gr.Cells["amtAfterDis1"].Value);
                                igst12 = igst12 + Convert.ToDecimal(gr.Cells["amtIgst"].Value);
                            }
                            else if (Convert.ToDecimal(gr.Cells["igst"].Value) == 18) //GST=18%
                            {
                                Val18 = Val18 + Convert.ToDecimal(gr.Cells["amtAfterDis1"].Value);
                                igst18 = igst18 + Convert.ToDecimal(gr.Cells["amtIgst"].Value);
                            }
                            else if (Convert.ToDecimal(gr.Cells["igst"].Value) == 28) //GST=28%
                            {
                                Val28 = Val28 + Convert.ToDecimal(gr.Cells["amtAfterDis1"].Value);
                                igst28 = igst28 + Convert.ToDecimal(gr.Cells["amtIgst"].Value);
                            }
                            else
                            {
                                ExPur = ExPur + Convert.ToDecimal(gr.Cells["amtAfterDis1"].Value);
                            }
                        }
                    }
            }
            // Cess is taken from the fresh sum with no comparison against a saved value.
            ucTotal.CESS = ces;

            ucTotal.IsIgst = IsIgst;

            // Each comparison is an exact decimal equality, so a difference of even 0.01 raises
            // the prompt.
            if (ExPur != objPit.F_TGST0)
            {
                // Yes keeps the saved figure and No takes the recomputed one. Button2 makes No the
                // default answer.
                DialogResult dlgRslt = MessageBox.Show("Old Exempted Purchase Amount : " + objPit.F_TGST0.ToString("0.00") + ", New Exempted Purchase Amount :" + ExPur.ToString("0.00") + ". Continue With Old One?", "Purchase", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                clsShortKeys.sendRighKey();
                if (dlgRslt == DialogResult.Yes)
                    ucTotal.ExemputedPurchase = objPit.F_TGST0;
                else
                    ucTotal.ExemputedPurchase = ExPur;
            }
            else
                ucTotal.ExemputedPurchase = ExPur;


            // Taxable values are checked against different saved fields in each mode: F_TCSG* for
            // intra-state bills and F_IGSTAM* for inter-state ones.
            if (IsIgst == false)
            {
                if (Val5 != objPit.F_TCSG5)
                {
                    DialogResult dlgRslt = MessageBox.Show("Old GST 5% Purchase Amount : " + objPit.F_TCSG5.ToString("0.00") + ", New GST 5% Purchase Amount :" + Val5.ToString("0.00") + ". Continue With Old One?", "Purchase", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    clsShortKeys.sendRighKey();
                    if (dlgRslt == DialogResult.Yes)
                        ucTotal.TaxVal5 = objPit.F_TCSG5;
                    else
                        ucTotal.TaxVal5 = Val5;
                }
                else
                    ucTotal.TaxVal5 = Val5;
                if (Val12 != objPit.F_TCSG12)
                {
                    DialogResult dlgRslt = MessageBox.Show("Old GST 12% Purchase Amount : " + objPit.F_TCSG12.ToString("0.00") + ", New GST 12% Purchase Amount :" + Val12.ToString("0.00") + ". Continue With Old One?", "Purchase", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    clsShortKeys.sendRighKey();
                    if (dlgRslt == DialogResult.Yes)
                        ucTotal.TaxVal12 = objPit.F_TCSG12;
                    else
                        ucTotal.TaxVal12 = Val12;
                }
                else
                    ucTotal.TaxVal12 = Val12;
                if (Val18 != objPit.F_TCSG18)
                {
                    DialogResult dlgRslt = MessageBox.Show("Old GST 18% Purchase Amount : " + objPit.F_TCSG18.ToString("0.00") + ", New GST 18% Purchase Amount :" + Val18.ToString("0.00") + ". Continue With Old One?", "Purchase", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    clsShortKeys.sendRighKey();
                    if (dlgRslt == DialogResult.Yes)
                        ucTotal.TaxVal18 = objPit.F_TCSG18;
                    else
                        ucTotal.TaxVal18 = Val18;
                }
                else
                    ucTotal.TaxVal18 = Val18;
                if (Val28 != objPit.F_TCSG28)
                {
                    DialogResult dlgRslt = MessageBox.Show("Old GST 28% Purchase Amount : " + objPit.F_TCSG28.ToString("0.00") + ", New GST 28% Purchase Amount :" + Val28.ToString("0.00") + ". Continue With Old One?", "Purchase", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    clsShortKeys.sendRighKey();
                    if (dlgRslt == DialogResult.Yes)
                        ucTotal.TaxVal28 = objPit.F_TCSG28;
                    else
                        ucTotal.TaxVal28 = Val28;
                }
                else
                    ucTotal.TaxVal28 = Val28;
            }
            else
            {
                if (Val5 != objPit.F_IGSTAM5)
                {
                    DialogResult dlgRslt = MessageBox.Show("Old IGST 5% Purchase Amount : " + objPit.F_IGSTAM5.ToString("0.00") + ", New IGST 5% Purchase Amount :" + Val5.ToString("0.00") + ". Continue With Old One?", "Purchase", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    clsShortKeys.sendRighKey();
                    if (dlgRslt == DialogResult.Yes)
                        ucTotal.TaxVal5 = objPit.F_IGSTAM5;
                    else
                        ucTotal.TaxVal5 = Val5;
                }
                else
                    ucTotal.TaxVal5 = Val5;
                if (Val12 != objPit.F_IGSTAM12)
                {
                    DialogResult dlgRslt = MessageBox.Show("Old IGST 12% Purchase Amount : " + objPit.F_IGSTAM12.ToString("0.00") + ", New IGST 12% Purchase Amount :" + Val12.ToString("0.00") + ". Continue With Old One?", "Purchase", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    clsShortKeys.sendRighKey();
                    if (dlgRslt == DialogResult.Yes)
                        ucTotal.TaxVal12 = objPit.F_IGSTAM12;
                    else
                        ucTotal.TaxVal12 = Val12;
                }
                else
                    ucTotal.TaxVal12 = Val12;
                if (Val18 != objPit.F_IGSTAM18)
                {
                    DialogResult dlgRslt = MessageBox.Show("Old IGST 18% Purchase Amount : " + objPit.F_IGSTAM18.ToString("0.00") + ", New IGST 18% Purchase Amount :" + Val18.ToString("0.00") + ". Continue With Old One?", "Purchase", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    clsShortKeys.sendRighKey();
                    if (dlgRslt == DialogResult.Yes)
                        ucTotal.TaxVal18 = objPit.F_IGSTAM18;
                    else
                        ucTotal.TaxVal18 = Val18;
                }
                else
                    ucTotal.TaxVal18 = Val18;
                if (Val28 != objPit.F_IGSTAM28)
                {
                    DialogResult dlgRslt = MessageBox.Show("Old IGST 28% Purchase Amount : " + objPit.F_IGSTAM28.ToString("0.00") + ", New IGST 28% Purchase Amount :" + Val28.ToString("0.00") + ". Continue With Old One?", "Purchase", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    clsShortKeys.sendRighKey();
                    if (dlgRslt == DialogResult.Yes)
                        ucTotal.TaxVal28 = objPit.F_IGSTAM28;
                    else
                        ucTotal.TaxVal28 = Val28;
                }
                else
                    ucTotal.TaxVal28 = Val28;
            }
            // Only the current mode's tax buckets are compared and assigned. The other set (IGST
            // in intra-state mode, CGST and SGST in inter-state mode) is not written here, so it
            // keeps the panel's existing values, which still enter the total below.
            if (IsIgst == false)
            {
                // Saved CGST and SGST fields are named by the full slab, so F_CGST5 holds the 2.5%
                // half of the 5% slab and is matched with cgst2.
                if (cgst2 != objPit.F_CGST5)
                {
                    DialogResult dlgRslt = MessageBox.Show("Old CGST 2.5% Purchase Amount : " + objPit.F_CGST5.ToString("0.00") + ", New CGST 2.5% Purchase Amount :" + cgst2.ToString("0.00") + ". Continue With Old One?", "Purchase", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    clsShortKeys.sendRighKey();
                    if (dlgRslt == DialogResult.Yes)
                        ucTotal.Cgst2 = objPit.F_CGST5;
                    else
                        ucTotal.Cgst2 = cgst2;
                }
                else
                    ucTotal.Cgst2 = cgst2;
                if (cgst6 != objPit.F_CGST12)
                {
                    DialogResult dlgRslt = MessageBox.Show("Old CGST 6% Purchase Amount : " + objPit.F_CGST12.ToString("0.00") + ", New CGST 6% Purchase Amount :" + cgst6.ToString("0.00") + ". Continue With Old One?", "Purchase", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    clsShortKeys.sendRighKey();
                    if (dlgRslt == DialogResult.Yes)
                        ucTotal.Cgst6 = objPit.F_CGST12;
                    else
                        ucTotal.Cgst6 = cgst6;
                }
                else
                    ucTotal.Cgst6 = cgst6;
                if (cgst9 != objPit.F_CGST18)
                {
                    DialogResult dlgRslt = MessageBox.Show("Old CGST 9% Purchase Amount : " + objPit.F_CGST18.ToString("0.00") + ", New CGST 9% Purchase Amount :" + cgst9.ToString("0.00") + ". Continue With Old One?", "Purchase", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    clsShortKeys.sendRighKey();
                    if (dlgRslt == DialogResult.Yes)
                        ucTotal.Cgst9 = objPit.F_CGST18;
                    else
                        ucTotal.Cgst9 = cgst9;
                }
                else
                    ucTotal.Cgst9 = cgst9;
                if (cgst14 != objPit.F_CGST28)
                {
                    DialogResult dlgRslt = MessageBox.Show("Old CGST 14% Purchase Amount : " + objPit.F_CGST28.ToString("0.00") + ", New CGST 14% Purchase Amount :" + cgst14.ToString("0.00") + ". Continue With Old One?", "Purchase", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    clsShortKeys.sendRighKey();
                    if (dlgRslt == DialogResult.Yes)
                        ucTotal.Cgst14 = objPit.F_CGST28;
                    else
                        ucTotal.Cgst14 = cgst14;
                }
                else
                    ucTotal.Cgst14 = cgst14;
                if (sgst2 != objPit.F_SGST5)
                {
                    DialogResult dlgRslt = MessageBox.Show("Old SGST 2.5% Purchase Amount : " + objPit.F_SGST5.ToString("0.00") + ", New SGST 2.5% Purchase Amount :" + sgst2.ToString("0.00") + ". Continue With Old One?", "Purchase", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    clsShortKeys.sendRighKey();
                    if (dlgRslt == DialogResult.Yes)
                        ucTotal.Sgst2 = objPit.F_SGST5;
                    else
                        ucTotal.Sgst2 = sgst2;
                }
                else
                    ucTotal.Sgst2 = sgst2;
                if (sgst6 != objPit.F_SGST12)
                {
                    DialogResult dlgRslt = MessageBox.Show("Old SGST 6% Purchase Amount : " + objPit.F_SGST12.ToString("0.00") + ", New SGST 6% Purchase Amount :" + sgst6.ToString("0.00") + ". Continue With Old One?", "Purchase", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    clsShortKeys.sendRighKey();
                    if (dlgRslt == DialogResult.Yes)
                        ucTotal.Sgst6 = objPit.F_SGST12;
                    else
                        ucTotal.Sgst6 = sgst6;
                }
                else
                    ucTotal.Sgst6 = sgst6;
                if (sgst9 != objPit.F_SGST18)
                {
                    DialogResult dlgRslt = MessageBox.Show("Old SGST 9% Purchase Amount : " + objPit.F_SGST18.ToString("0.00") + ", New SGST 9% Purchase Amount :" + sgst9.ToString("0.00") + ". Continue With Old One?", "Purchase", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    clsShortKeys.sendRighKey();
                    if (dlgRslt == DialogResult.Yes)
                        ucTotal.Sgst9 = objPit.F_SGST18;
                    else
                        ucTotal.Sgst9 = sgst9;
                }
                else
                    ucTotal.Sgst9 = sgst9;
                if (sgst14 != objPit.F_SGST28)
                {
                    DialogResult dlgRslt = MessageBox.Show("Old SGST 14% Purchase Amount : " + objPit.F_SGST28.ToString("0.00") + ", New SGST 14% Purchase Amount :" + sgst14.ToString("0.00") + ". Continue With Old One?", "Purchase", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    clsShortKeys.sendRighKey();
                    if (dlgRslt == DialogResult.Yes)
                        ucTotal.Sgst14 = objPit.F_SGST28;
                    else
                        ucTotal.Sgst14 = sgst14;
                }
                else
                    ucTotal.Sgst14 = sgst14;
            }
            else
            {
                if (igst5 != objPit.F_IGST5)
                {
                    DialogResult dlgRslt = MessageBox.Show("Old IGST 5% Purchase Amount : " + objPit.F_IGST5.ToString("0.00") + ", New IGST 5% Purchase Amount :" + igst5.ToString("0.00") + ". Continue With Old One?", "Purchase", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    clsShortKeys.sendRighKey();
                    if (dlgRslt == DialogResult.Yes)
                        ucTotal.Igst5 = objPit.F_IGST5;
                    else
                        ucTotal.Igst5 = igst5;
                }
                else
                    ucTotal.Igst5 = igst5;
                if (igst12 != objPit.F_IGST12)
                {
                    DialogResult dlgRslt = MessageBox.Show("Old IGST 12% Purchase Amount : " + objPit.F_IGST12.ToString("0.00") + ", New IGST 12% Purchase Amount :" + igst12.ToString("0.00") + ". Continue With Old One?", "Purchase", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    clsShortKeys.sendRighKey();
                    if (dlgRslt == DialogResult.Yes)
                        ucTotal.Igst12 = objPit.F_IGST12;
                    else
                        ucTotal.Igst12 = igst12;
                }
                else
                    ucTotal.Igst12 = igst12;
                if (igst18 != objPit.F_IGST18)
                {
                    DialogResult dlgRslt = MessageBox.Show("Old IGST 18% Purchase Amount : " + objPit.F_IGST18.ToString("0.00") + ", New IGST 18% Purchase Amount :" + igst18.ToString("0.00") + ". Continue With Old One?", "Purchase", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    clsShortKeys.sendRighKey();
                    if (dlgRslt == DialogResult.Yes)
                        ucTotal.Igst18 = objPit.F_IGST18;
                    else
                        ucTotal.Igst18 = igst18;
                }
                else
                    ucTotal.Igst18 = igst18;
                if (igst28 != objPit.F_IGST28)
                {
                    DialogResult dlgRslt = MessageBox.Show("Old IGST 28% Purchase Amount : " + objPit.F_IGST28.ToString("0.00") + ", New IGST 28% Purchase Amount :" + igst28.ToString("0.00") + ". Continue With Old One?", "Purchase", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    clsShortKeys.sendRighKey();
                    if (dlgRslt == DialogResult.Yes)
                        ucTotal.Igst28 = objPit.F_IGST28;
                    else
                        ucTotal.Igst28 = igst28;
                }
                else
                    ucTotal.Igst28 = igst28;
            }
            decimal tot = 0;
            

            // Summed from the panel properties rather than the local sums, so wherever the user
            // kept an old figure, that figure is what counts.
            tot = ucTotal.ExemputedPurchase +
                            ucTotal.TaxVal5 + ucTotal.TaxVal12 + ucTotal.TaxVal18 + ucTotal.TaxVal28 +
                            ucTotal.Cgst2 + ucTotal.Cgst6 + ucTotal.Cgst9 + ucTotal.Cgst14 +
                            ucTotal.Sgst2 + ucTotal.Sgst6 + ucTotal.Sgst9 + ucTotal.Sgst14 +
                            ucTotal.Igst5 + ucTotal.Igst12 + ucTotal.Igst18 + ucTotal.Igst28 +
                            ucTotal.CESS;

            ucTotal.Total = tot;

            // These charges are not derived from the grid, so they are restored straight from the
            // saved bill.
            ucTotal.Dicsount = objPit.TOT_DISC;
            ucTotal.Frieght = objPit.F_FREIGHT;
            ucTotal.TcsPoint1 = objPit.F_TCS;
            ucTotal.TcsPoint75 = objPit.F_TCS75;

            ucTotal.ExpenseVal = objPit.F_EXPENSE;
            ucTotal.ExpNarr = objPit.F_EXPNARR;
            ucTotal.Adjest = objPit.INV_ADJ_AM;
            ucTotal.TDS = objPit.F_TDS;

            ucTotal.SHIP_VAL = objPit.SHIP_VAL;
            ucTotal.SHIP_GST_RATE = objPit.SHIP_GST_PERC;
            ucTotal.SHIP_CGST = objPit.SHIP_CGST;
            ucTotal.SHIP_SGST = objPit.SHIP_SGST;
            ucTotal.SHIP_IGST = objPit.SHIP_IGST;
        }

        /// <summary>
        /// Prices one row and writes its intermediate and final amounts back into hidden cells. The
        /// steps run in this order: quantity after deal (pureqnt), gross = pureqnt × presstrate,
        /// deal deduction, discount 1 then discount 2, GST on the discounted amount, cess, the
        /// final amount, and finally the margins. The final-total methods depend on amtAfterDis1,
        /// the three tax cells and cessTot being filled here.
        /// </summary>
        internal void gridCalculation(DataGridViewRow gr, bool IsIgst)
        {
            decimal dis1 = 0;
            decimal dis2 = 0;

            decimal cgst = 0;
            decimal sgst = 0;
            decimal igst = 0;
            decimal presStRate = 0;

            decimal cessRate = 0;
            decimal cessAmt = 0;
            decimal gstWithOutCess = 0;
            decimal cessAmtProductWise = 0;
            decimal cessTotal = 0;

            // A row with no quantity or no current rate is left untouched and keeps any amounts it
            // already has.
            if (gr.Cells["qnt"].Value == null) return;
            if (gr.Cells["presstrate"].Value == null) return;

            if (gr.Cells["cessRate"].Value != null)
                cessRate = Convert.ToDecimal(gr.Cells["cessRate"].Value);
            if (gr.Cells["cessAmt"].Value != null)
                cessAmt = Convert.ToDecimal(gr.Cells["cessAmt"].Value);

            // An empty or unconvertible discount counts as 0 instead of stopping the calculation.
            // The same holds for dis2 below.
            try
            {
                if (gr.Cells["dis1"].Value != null)
                {
                    if (gr.Cells["dis1"].Value.ToString() != "")
                        dis1 = Convert.ToDecimal(gr.Cells["dis1"].Value);
                    else
                        dis1 = 0;
                }
            }
            catch
            { }
            try
            {
                if (gr.Cells["dis2"].Value != null)
                {
                    if (gr.Cells["dis2"].Value.ToString() != "")
                        dis2 = Convert.ToDecimal(gr.Cells["dis2"].Value);
                    else
                        dis2 = 0;
                }
            }
            catch
            { }
            presStRate = Convert.ToDecimal(gr.Cells["presstrate"].Value);

            // All three rates are read in both modes. Only the set that matches IsIgst is used for
            // tax, while igst is also passed to both margin functions.
            cgst = Convert.ToDecimal(gr.Cells["cgst"].Value);
            sgst = Convert.ToDecimal(gr.Cells["sgst"].Value);
            igst = Convert.ToDecimal(gr.Cells["igst"].Value);

            string dealStr = "";
            if (gr.Cells["pdeal"].Value != null)
                dealStr = gr.Cells["pdeal"].Value.ToString();

            decimal qnt = Convert.ToDecimal(gr.Cells["qnt"].Value);

            // A deal written as "a+b" replaces the quantity with the value clsDealCalculation
            // returns for (a, b, qnt). If either part fails to parse, or there is no "+", pureqnt
            // is the entered quantity. Only the first two parts of the split are read.
            if (dealStr.Contains("+"))
            {
                string[] arr = dealStr.Split('+');

                decimal f = 0;
                decimal l = 0;

                bool ok1 = decimal.TryParse(arr[0], out f);
                bool ok2 = decimal.TryParse(arr[1], out l);
                if (ok1 && ok2 != false)
                {
                    gr.Cells["pureqnt"].Value = clsDealCalculation.pdealmethodforposstive(f, l, qnt);
                }
                else
                    gr.Cells["pureqnt"].Value = qnt;
            }
            else
            {
                gr.Cells["pureqnt"].Value = qnt;

            }

            decimal amt = 0;
            decimal pureqnt = Convert.ToDecimal(gr.Cells["pureqnt"].Value);


            // Percent deal: the number before the final character is a percent off the gross. For
            // example, "10%" with pureqnt 12 and rate 50 gives a gross of 600, a deduction of 60
            // and amtAfterDeal 540.00. The last character is removed without checking it, so "%"
            // must end the string.
            if (dealStr.Contains("%"))
            {
                amt = pureqnt * presStRate;

                decimal pdeal = decimal.Parse(dealStr.Remove(dealStr.Length - 1));
                decimal pdealAmount = amt * pdeal * .01M;
                gr.Cells["amtAfterDeal"].Value = (amt - pdealAmount).ToString("0.00");
            }
            else if (Regex.IsMatch(dealStr, @"^\d+\.\d{0,2}$"))
            {
                // Fixed deal: a value with a decimal point and at most two decimals, such as
                // "1.50", is deducted per unit, so 12 units at rate 50 give 600 − 1.50 × 12 =
                // 582.00. A whole number such as "2" has no point, so it fails the pattern and
                // falls to the no-deal branch.
                amt = pureqnt * presStRate;
                decimal pdeal = Convert.ToDecimal(dealStr);
                decimal pdealAmount = pdeal * pureqnt;

                gr.Cells["amtAfterDeal"].Value = (amt - pdealAmount).ToString("0.00");
            }
            else
            {
                // Any other deal text, including an "a+b" deal already applied to the quantity,
                // leaves the gross unchanged.
                amt = pureqnt * presStRate;
                gr.Cells["amtAfterDeal"].Value = amt.ToString("0.00");
            }
            // Read back from the formatted cell, so from here on the amount is rounded to two
            // decimals.
            decimal amtAfterDeal = Convert.ToDecimal(gr.Cells["amtAfterDeal"].Value);


            decimal amtAfterDis1 = 0;

            // The discounts compound. Continuing from 540.00, dis1 5 gives 540 − 27 = 513, then
            // dis2 2 takes 2% of 513 and leaves 502.74.
            if (dis1 != 0)
            {
                decimal dis1Amount = amtAfterDeal * dis1 * .01M;
                amtAfterDis1 = amtAfterDeal - dis1Amount;
            }
            else
                amtAfterDis1 = amtAfterDeal;

            if (dis2 != 0)
            {
                amtAfterDis1 -= (amtAfterDis1 * dis2 * .01M);
            }

            // The cell holds two-decimal text, but the tax below is computed from the unrounded
            // local value.
            gr.Cells["amtAfterDis1"].Value = amtAfterDis1.ToString("0.00");

            //SGCST Calculation

            decimal cgstAmt = 0;
            decimal sgstAmt = 0;
            decimal igstAmt = 0;

            // Tax is applied per rate to the discounted amount. For example, 502.74 at CGST 6 and
            // SGST 6 gives 30.1644 each, stored as "30.16", and the unused mode's cell stores
            // "0.00".
            if (IsIgst == false)
            {
                cgstAmt = amtAfterDis1 * cgst * .01M;
                sgstAmt = amtAfterDis1 * sgst * .01M;
            }
            else
                igstAmt = amtAfterDis1 * igst * .01M;

            gr.Cells["amtCgst"].Value = cgstAmt.ToString("0.00");
            gr.Cells["amtSgst"].Value = sgstAmt.ToString("0.00");
            gr.Cells["amtIgst"].Value = igstAmt.ToString("0.00");


            //Cess Calculation
            if (cessRate != 0)
                gstWithOutCess = amtAfterDis1 * cessRate * .01M;
            // The fixed cess part multiplies the entered qnt, not pureqnt. For example, cessAmt
            // 1.5 with qnt 10 adds 15.
            if (cessAmt != 0)
                cessAmtProductWise = qnt * cessAmt;

            // The percent part and the fixed part add together. For example, a 2% cess on 502.74
            // with no fixed cess is 10.0548, stored as "10.05".
            cessTotal = gstWithOutCess + cessAmtProductWise;

            decimal finalAmt = 0;
            // The final amount uses the unrounded tax and cess. For example, 502.74 + 30.1644 +
            // 30.1644 = 563.0688, shown as "563.07", which can differ by 0.01 from the sum of the
            // rounded cells.
            if (IsIgst == false)
                finalAmt = amtAfterDis1 + cgstAmt + sgstAmt + cessTotal;
            else
                finalAmt = amtAfterDis1 + igstAmt + cessTotal;

            gr.Cells["cessTot"].Value = cessTotal.ToString("0.00");
            gr.Cells["amt"].Value = finalAmt.ToString("0.00");

            //S Marg & T Marg
            decimal tradeRate = 0;
            decimal mrpRate = 0;
            // Margins use prestrade and mrp. Any conversion or margin failure is swallowed and
            // leaves smarg and tmarg with their earlier text. Results get a "%" suffix, so these
            // cells hold display text, not numbers.
            try
            {
                tradeRate = Convert.ToDecimal(gr.Cells["prestrade"].Value);
                mrpRate = Convert.ToDecimal(gr.Cells["mrp"].Value);

                gr.Cells["smarg"].Value = clsPurchaseSTMargin.getSMarg(tradeRate, presStRate, igst).ToString("0.00") + "%";
                gr.Cells["tmarg"].Value = clsPurchaseSTMargin.getTMarg(mrpRate, tradeRate, igst).ToString("0.00") + "%";
            }
            catch
            {
            }

        }

        internal void percentConvert(DataGridViewRow gr)
        {
            if (gr.Cells["qnt"].Value == null) return;
            if (gr.Cells["presstrate"].Value == null) return;
            decimal presStRate = Convert.ToDecimal(gr.Cells["presstrate"].Value);
        }

        /// <summary>
        /// Shows the running-amount panel under the current cell. The grand total label gets
        /// ColumnValue's result for the amt column, and the panel is shown and brought forward only
        /// when that value is positive; otherwise its visibility is left as it was. Any exception
        /// is reported in a message box, and labels not yet written keep their old text.
        /// </summary>
        internal void setCurrentItemTotalAmount(ucPurchaseCurrentItemAmount pnlCtrl, DataGridViewRow gr, DataGridView grid)
        {
            try
            {
                decimal amt = clsGridCalculation.ColumnValue(grid, "amt");

                if (amt > 0)
                {
                    clsGridCellFormating.setControlLocationBelowCell_Right(grid, pnlCtrl);
                    pnlCtrl.LblGrandTotal.Text = amt.ToString("0.00");
                    pnlCtrl.Show();
                    pnlCtrl.BringToFront();
                }


                if (gr.Cells["fillOk"] != null)
                {
                    // The first label is qnt × presstrate, before deal and discounts, and it uses
                    // the entered qnt rather than pureqnt. The next two labels show the discounted
                    // amount and the final amount from the row.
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
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Cell-validating handler that checks a quantity against the row's fqnt13 + fbqnt13. For
        /// example, with 10 and 2 stored, entering 11 shows "Required Quantity :12.0", cancels
        /// validation and reopens the editor with its text selected; entering 12 or more passes.
        /// </summary>
        internal void stockWork(DataGridView gridMain, DataGridViewCellValidatingEventArgs e)
        {
            // Input that cannot be read as a number is rejected, and the cell stays in edit mode.
            decimal enterd;
            if (!decimal.TryParse(e.FormattedValue.ToString(), out enterd))
            {
                e.Cancel = true;
                return;
            }
            // Null cells convert to 0, so a row without these values accepts any number that is
            // not below 0.
            decimal fqnt = Convert.ToDecimal(gridMain.CurrentRow.Cells["fqnt13"].Value);
            decimal fbqnt = Convert.ToDecimal(gridMain.CurrentRow.Cells["fbqnt13"].Value);

            decimal tot = fqnt + fbqnt;
            if (enterd < tot)
            {
                MessageBox.Show("Required Quantity :" + tot.ToString("0.0"), "Purchase", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                gridMain.BeginEdit(true);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Zeroes every amount and clears every text field on the totals panel, including the
        /// charges that fillFinalTotalPanelOnModify copies from a saved bill. IsIgst is not
        /// changed.
        /// </summary>
        internal void resetFinalTotal(ucPurchaseFinalTotal pnlFinalTotal)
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
            pnlFinalTotal.Remark = "";
            pnlFinalTotal.Total = 0;
            pnlFinalTotal.TDS = 0;

            pnlFinalTotal.CESS = 0;
            pnlFinalTotal.SHIP_VAL = 0;
            pnlFinalTotal.SHIP_GST_RATE = 0;
            pnlFinalTotal.SHIP_CGST = 0;
            pnlFinalTotal.SHIP_SGST = 0;
            pnlFinalTotal.SHIP_IGST = 0;
        }

        /// <summary>
        /// Replaces the grid's rows with one row per imported DataRow. It converts the deal, rate
        /// and tax columns into the grid's form, fills last-purchase details from the database and
        /// prices each row with gridCalculation. Each row gets fillOk "1" and flag "N", so it
        /// counts in the final totals, and is set read-only. Any exception is shown in a message
        /// box, and rows already added stay in the grid.
        /// </summary>
        internal void setImportItemToGrid(DataGridView gridMain, DataTable dt, bool IsIgst, PURIMPITEM objPurImport, bool IsDealAsQnt, bool IsDealAsPercent, bool IsTradeEqualStrate)
        {
            try
            {
                // Existing rows are discarded first. With a null table, the grid ends up holding
                // only the blank row added at the end.
                gridMain.Rows.Clear();
                if (dt != null)
                {
                    DataGridViewRow gr;
                    string pck = "";
                    foreach (DataRow dr in dt.Rows)
                    {
                        gridMain.Rows.Add();
                        // The new row is taken as the last row, since this loop only appends.
                        gr = gridMain.Rows[gridMain.Rows.Count - 1];

                        pck = dr["pck"] == null ? "" : dr["pck"].ToString();
                        gr.Cells["pmsid"].Value = dr["pmsid"];
                        // A DBNull deal becomes empty text, which the final else branch stores as
                        // an empty pdeal.
                        string deal = dr["deal"] == DBNull.Value ? "" : dr["deal"].ToString().Trim();
                        if (deal != "")
                        {
                            // Free-quantity import, checked through objPurImport.IS_DEAL_QNT
                            // rather than the IsDealAsQnt parameter. For example, qnt 10 with deal
                            // 2 stores qnt "12" and pdeal "10+2", which gridCalculation later
                            // splits. A deal of 0 leaves pdeal unset, and both quantities are
                            // formatted with no decimals.
                            if (clsStringFormating.IsNumeric(deal) && objPurImport.IS_DEAL_QNT)
                            {
                                gr.Cells["qnt"].Value = (Convert.ToDecimal(dr["qnt"]) +  Convert.ToDecimal(deal)).ToString("0");
                                if (Convert.ToDecimal(deal) != 0)
                                    gr.Cells["pdeal"].Value = Convert.ToDecimal(dr["qnt"]).ToString("0") + "+" + Convert.ToDecimal(deal).ToString("0");
                            }
                            else if (IsDealAsPercent)
                            {
                                // Percent import: a positive numeric deal such as "5" becomes
                                // "5%", which gridCalculation treats as a percent off the gross. A
                                // zero, negative or non-numeric deal leaves pdeal empty, and qnt
                                // is kept as imported.
                                if (clsStringFormating.IsNumeric(deal) && Convert.ToDecimal(deal) > 0)
                                    gr.Cells["pdeal"].Value = deal + "%";
                                gr.Cells["qnt"].Value = dr["qnt"];
                            }
                            else
                            {
                                // Otherwise the deal text is copied as it is. gridCalculation acts
                                // on it only if it contains "+" or "%", or matches the decimal
                                // pattern.
                                gr.Cells["qnt"].Value = dr["qnt"];
                                gr.Cells["pdeal"].Value = deal;
                            }
                        }
                        else
                        {
                            gr.Cells["qnt"].Value = dr["qnt"];
                            gr.Cells["pdeal"].Value = deal;
                        }


                        gr.Cells["pname"].Value = dr["lpname"];
                        gr.Cells["orgPname"].Value = dr["lpname"];
                        gr.Cells["pck"].Value = dr["lpck"];
                        gr.Cells["batno"].Value = dr["batch"];
                        gr.Cells["expdt"].Value = dr["exp"];
                        gr.Cells["mrp"].Value = dr["mrp"];
                        // When trade should equal strate, both current-rate cells take the trade
                        // value, so the row is priced at trade. Otherwise presstrate comes from
                        // the strate column.
                        if (IsTradeEqualStrate)
                        {
                            gr.Cells["prestrade"].Value = dr["trade"];
                            gr.Cells["presstrate"].Value = dr["trade"];
                        }  
                        else
                        {
                            gr.Cells["prestrade"].Value = dr["trade"];
                            gr.Cells["presstrate"].Value = dr["strate"];
                        }                                
                        gr.Cells["dis1"].Value = dr["dis1"];
                        gr.Cells["dis2"].Value = dr["dis2"];
                        gr.Cells["nrf"].Value = "N";
                        gr.Cells["stockLoc"].Value = "";

                        decimal cgst = dr["cgstRate"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["cgstRate"]);
                        decimal sgst = dr["sgstRate"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["sgstRate"]);
                        decimal igst = dr["igstRate"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["igstRate"]);

                        // Both tax sets are filled whatever IsIgst is, so the row can be priced in
                        // either mode. IGST 18 gives CGST and SGST of 9 each, and with no IGST,
                        // CGST 6 and SGST 6 give IGST 12. When all three are zero or missing, the
                        // row stays at 0 and lands in the exempt bucket of the totals.
                        if (igst > 0)
                        {
                            gr.Cells["igst"].Value = igst;
                            gr.Cells["cgst"].Value = igst / 2;
                            gr.Cells["sgst"].Value = igst / 2;
                        }
                        else if (cgst + sgst > 0)
                        {
                            gr.Cells["igst"].Value = cgst * 2;
                            gr.Cells["cgst"].Value = cgst;
                            gr.Cells["sgst"].Value = sgst;
                        }
                        else
                        {
                            gr.Cells["igst"].Value = igst;
                            gr.Cells["cgst"].Value = cgst;
                            gr.Cells["sgst"].Value = sgst;
                        }


                        string hsn = "";
                        // HSN has all its whitespace removed, and a missing HSN becomes empty.
                        if (dr["hsn"] != null && dr["hsn"] != DBNull.Value)
                        {
                            hsn = clsStringFormating.RemoveWhitespace(dr["hsn"].ToString());
                        }
                        gr.Cells["hsn"].Value = hsn;

                        // This method sets fillOk itself, because the totals count only rows whose
                        // fillOk is non-null.
                        gr.Cells["fillOk"].Value = "1";
                        gr.Cells["stbal"].Value = "0";

                        gr.ReadOnly = true;
                        // Rows whose packing contains "*" or "BOX" are shaded light blue. The test
                        // uses the import's pck column, not the lpck shown in the Packing cell,
                        // and "BOX" is matched case-sensitively.
                        if (pck.Trim() != "")
                        {
                            if (pck.Trim().Contains("*") || pck.Trim().Contains("BOX"))
                            {
                                gr.DefaultCellStyle.BackColor = Color.LightBlue;
                            }
                        }

                        // A non-zero ID means the product was bought before. Manufacturer, last
                        // rates, S-Deal and unit multipliers then come from that purchase.
                        objPpt.PMS_ID = Convert.ToInt32(dr["pmsid"]);
                        objPpt.get_last_purchased_item_Id_by_ProductCode();
                        if (objPpt.ID != 0)
                        {
                            objPpt.getLastPurchasedItemDetailById();
                            gr.Cells["mfg"].Value = objPpt.F_MFD;
                            gr.Cells["ormfg"].Value = objPpt.F_ORMFD;
                            gr.Cells["lstmrp"].Value = objPpt.F_MRP;
                            gr.Cells["lststrate"].Value = objPpt.F_STRATE;
                            gr.Cells["lsttrade"].Value = objPpt.F_TRADE;
                            gr.Cells["sdeal"].Value = objPpt.F_SDEAL;
                            gr.Cells["unitbox"].Value = objPpt.F_BOX;
                            gr.Cells["unitcase"].Value = objPpt.F_CASE;
                            gr.Cells["unitunit"].Value = objPpt.F_UNIT;
                        }
                        else
                        {
                            // With no earlier purchase, only manufacturer, MRP and unit
                            // multipliers come from the product master. Last strate, last trade
                            // and S-Deal stay empty.
                            objPms.ID = Convert.ToInt32(dr["pmsid"]);
                            objPms.GetPMSDetailByID();

                            gr.Cells["mfg"].Value = objPms.F_MFD;
                            gr.Cells["ormfg"].Value = objPms.F_ORMFD;
                            gr.Cells["lstmrp"].Value = objPms.F_MRP;
                            gr.Cells["unitbox"].Value = objPms.F_PERBOX;
                            gr.Cells["unitcase"].Value = objPms.F_CASE;
                            gr.Cells["unitunit"].Value = objPms.F_PERUNIT;
                        }

                        // Each row is priced as soon as its cells are filled, and IsIgst picks the
                        // tax set that goes into amt.
                        gridCalculation(gridMain.Rows[gridMain.Rows.Count - 1], IsIgst);
                    }
                }
                gridMain.PerformLayout();
                gridMain.ReadOnly = false;
                // AllowUserToAddRows is off, so this explicit blank row is where the user types
                // the next item.
                gridMain.Rows.Add();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Counts the rows that already hold product pmsId, skipping the new-row placeholder and
        /// rows with no pmsid. For example, the same product entered on two rows gives 2.
        /// </summary>
        internal int getProductCountByPmsId(DataGridView grid, int pmsId)
        {
            return grid.Rows.Cast<DataGridViewRow>()
                    .Where(x => !x.IsNewRow)
                    .Where(x => !(x.Cells["pmsid"].Value == null))
                    .Where(x => Convert.ToInt32(x.Cells["pmsid"].Value) == pmsId)
                    .Count();
        }
    }
}
