/*
 * Lays out the sale-entry grid and keeps it working as items are entered. It fills a row from the
 * chosen stock item, prices the row, and keeps stock counts in step as quantities and free goods
 * change. It also splits the grid into one bill per sttype, with totals for each GST slab, and
 * deletes saved bills. The grid's own cells are the shared state: amtCalculation writes
 * amtAfterDis1, amtCgst, amtSgst, amtIgst, cessTot, amt and profit, and getGrandTotal,
 * getItemDetailToGrid and getFinalTotal read them back, so a row must be priced before totals are
 * taken. Every stock change goes through the one objPpt instance. Each call sets F_RECSTO and a
 * signed change in F_QNT13 (non-return rows) or F_BQNT13 (return rows) before calling
 * updateStockNF or updateStockR, and the lqnt and lfree cells remember what is already booked, so
 * later edits book only the difference.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.DbClass;
using System.IO;
using GstBilling.MemoryTable;
using GstBilling.EntryStaticMember;
using GstBilling.UserCustomControl;
using GstBilling.GridClass;
using GstBilling.Calculations;
using GstBilling.ErrorReporting;
using System.Text.RegularExpressions;
using GstBilling.PharmaRack;

namespace GstBilling.Entry
{
    /// <summary>
    /// Methods share the six data objects below and set their properties before each call. A
    /// property set by one method stays set for the next call unless it is written again.
    /// </summary>
    class clsSaleExtension
    {
        /// <summary>
        /// Used by every stock method: each sets F_RECSTO plus F_QNT13 or F_BQNT13 and then calls
        /// updateStockNF or updateStockR. setRatePaint also loads a record into it by ID.
        /// </summary>
        PPT objPpt = new PPT();
        /// <summary>
        /// genrateBillNo sets BIL_TAXABL, BILL_NO, M_ID and F_COMP on this object before its
        /// max-bill-number lookups. deleteBill loads the bill into it by ID and later deletes it.
        /// </summary>
        SBT objSbt = new SBT();
        /// <summary>
        /// SBT_ID is set on this object before reading the saved lines of a bill, or deleting them.
        /// </summary>
        SPT objSpt = new SPT();
        /// <summary>
        /// Used only by deleteBill, to find and remove the ledger rows of a deleted bill.
        /// </summary>
        FAT objFat = new FAT();
        /// <summary>
        /// Used only by deleteBill, to read any cash-bill-to-list amount for the bill's party.
        /// </summary>
        FTA objFta = new FTA();
        /// <summary>
        /// Used only by deleteBill, to see whether a credit note has been adjusted against the
        /// bill.
        /// </summary>
        RBT objRbt = new RBT();

        /// <summary>
        /// Adds every column by name, then sets widths, visibility, input limits and formats. The
        /// rest of the class reads cells by these names, so renaming a column means changing every
        /// lookup. setSpsToGrid restores saved rows by column position, so the order in which
        /// columns are added here must match the order the file was saved in.
        /// </summary>
        internal void mainGridColumn(DataGridView grd, bool IsIgst)
        {
            grd.Columns.Add("nrf", "NRF");
            grd.Columns.Add("code", "Code");
            grd.Columns.Add("pname", "Product Name");
            grd.Columns.Add("qnt", "Qty");
            // Only the on-screen order of rate, deal and packing changes; the names stay the same.
            // Because setSpsToGrid copies by position, this setting must be the same when rows are
            // saved and when they are restored.
            if (clsStaticMember.IS_SALE_COLUMN_ORDER_OLD)
            {
                grd.Columns.Add("saleRate", "Rate");
                grd.Columns.Add("deal", "S.Deal");
                grd.Columns.Add("pck", "Packing");
            }
            else
            {
                grd.Columns.Add("deal", "S.Deal");
                grd.Columns.Add("pck", "Packing");
                grd.Columns.Add("saleRate", "Rate");
            }
            grd.Columns.Add("dis1", "Dis.1%");
            grd.Columns.Add("dis2", "Dis.2%");
            grd.Columns.Add("cgst", "CGST");
            grd.Columns.Add("sgst", "SGST");
            grd.Columns.Add("igst", "IGST");
            grd.Columns.Add("mrp", "M.R.P.");
            grd.Columns.Add("CESS%", "CESS%");
            grd.Columns.Add("CES.UNIT.FACT.", "CES.UNIT.FACT.");
            // Paint mode relabels the batch column as Shade and, further down, makes it wider (160
            // instead of 120).
            if (clsStaticMember.APP_TYPE == clsAppSetEntryMember.APP_TYPE_PAINT)
            grd.Columns.Add("batch","Shade");
            else
                grd.Columns.Add("batch", "Batch");

            // From here on the columns are working storage: computed amounts, stock bookkeeping
            // (ostock, lqnt, lfree, recsto), purchase figures for profit, and the
            // msttype/mbillno/msbtid links to a bill being modified. Most are hidden further down.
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
            // The empty header does not matter, because the column is hidden below; cells are
            // still reached by the name lfree.
            grd.Columns.Add("lfree", "");
            grd.Columns.Add("mfd", "mfd");
            grd.Columns.Add("trade", "trade");
            grd.Columns.Add("IsBcValid", "IsBcValid");
            grd.Columns.Add("PPT_F_BOX", "PPT_F_BOX");
            grd.Columns.Add("PPT_F_CASE", "PPT_F_CASE");
            grd.Columns.Add("dvsn", "dvsn");
            grd.Columns.Add("rateNo", "rateNo");
            grd.Columns.Add("cessTot", "cessTot");
            grd.Columns.Add("cessPercentAmt", "cessPercentAmt");
            grd.Columns.Add("cessAmtAmt", "cessAmtAmt");
            grd.Columns.Add("discAmt", "discAmt");
            grd.Columns.Add("sptIdBillMake", "sptIdBillMake");



            // Widths are set only for the columns the user normally sees; hidden working columns
            // keep the default width.
            grd.Columns["code"].Width = 80;
            grd.Columns["nrf"].Width = 40;
            grd.Columns["pname"].Width = 260;
            grd.Columns["qnt"].Width = 70;
            grd.Columns["deal"].Width = 90;
            grd.Columns["pck"].Width = 90;
            grd.Columns["dis1"].Width = 60;
            grd.Columns["dis2"].Width = 60;
            grd.Columns["cgst"].Width = 60;
            grd.Columns["sgst"].Width = 60;
            grd.Columns["igst"].Width = 60;
            grd.Columns["CESS%"].Width = 70;
            grd.Columns["CES.UNIT.FACT."].Width = 90;
            grd.Columns["saleRate"].Width = 120;
            if (clsStaticMember.APP_TYPE == clsAppSetEntryMember.APP_TYPE_PAINT)
            grd.Columns["batch"].Width = 160;
            else
                grd.Columns["batch"].Width = 120;

            // The settings below hide NRF and Code on request. Their values are still filled and
            // read by the code even when the columns are hidden.
            if (clsStaticMember.IS_HIDE_NRF_IN_SALE)
            {
                grd.Columns["nrf"].Visible = false;
            }
            if (clsStaticMember.IS_PRODUCT_CODE_IN_SALE == false)
            {
                grd.Columns["code"].Visible = false;
            }
            // cessTot is hidden in every configuration. The CESS% and unit-factor entry columns
            // are shown only when cess is enabled.
            grd.Columns["cessTot"].Visible = false;
            if (clsStaticMember.IS_CESS_ENABLED == false)
            {
                grd.Columns["CESS%"].Visible = false;
                grd.Columns["CES.UNIT.FACT."].Visible = false;
            }

            // rateNo is always hidden; setRatePaint reads it to choose among three stored rates.
            grd.Columns["rateNo"].Visible = false;
            // With sale deals turned off, the deal column is hidden and its 50 pixels are given to
            // the product name. setItemDetailToGrid also blanks the deal cell in this mode.
            if (clsStaticMember.IS_SALE_DEAL == false)
            {
                grd.Columns["deal"].Visible = false;
                grd.Columns["pname"].Width = grd.Columns["pname"].Width + 50;
            }

            // When F_TURNOVER_PRV_YR is 1, all three GST columns are hidden. amtCalculation then
            // forces the rates to zero under the same flag, so rows carry no tax.
            if (clsPrinterStaticMember.F_TURNOVER_PRV_YR == 1)
            {
                grd.Columns["cgst"].Visible = false;
                grd.Columns["sgst"].Visible = false;
                grd.Columns["igst"].Visible = false;
            }
            else
            {
                // Otherwise the rate columns show only if IS_SALE_GSTRATE is set, and only the set
                // that applies: CGST and SGST for a local sale, IGST for an inter-state one.
                if (clsStaticMember.IS_SALE_GSTRATE)
                {
                    if (!IsIgst)
                    {
                        grd.Columns["cgst"].Visible = true;
                        grd.Columns["sgst"].Visible = true;
                        grd.Columns["igst"].Visible = false;
                    }
                    else
                    {
                        grd.Columns["cgst"].Visible = false;
                        grd.Columns["sgst"].Visible = false;
                        grd.Columns["igst"].Visible = true;
                    }
                }
                else
                {
                    grd.Columns["cgst"].Visible = false;
                    grd.Columns["sgst"].Visible = false;
                    grd.Columns["igst"].Visible = false;
                }
            }
            // Hides every working and optional column. Some are shown again just below by business
            // settings: dis1 and dis2 by S_NOD, batch by S_BNTCIB, and profit by S_SPWMB.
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
            grd.Columns["profit"].Visible = false;
            grd.Columns["fillOk"].Visible = false;
            grd.Columns["amtAfterDeal"].Visible = false;
            grd.Columns["amtAfterDis1"].Visible = false;
            grd.Columns["amtCgst"].Visible = false;
            grd.Columns["amtSgst"].Visible = false;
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
            grd.Columns["PPT_F_BOX"].Visible = false;
            grd.Columns["PPT_F_CASE"].Visible = false;
            grd.Columns["dvsn"].Visible = false;
            grd.Columns["cessPercentAmt"].Visible = false;
            grd.Columns["cessAmtAmt"].Visible = false;
            grd.Columns["discAmt"].Visible = false;
            grd.Columns["sptIdBillMake"].Visible = false;
            // S_NOD 1 shows Dis.1 only, and 2 shows both discounts; any other value leaves both
            // hidden. A hidden discount still counts: amtCalculation applies whatever value the
            // cell holds, such as one written by setDiscountToGrid.
            if (clsBsetStaticMember.S_NOD != null)
            {
                if (clsBsetStaticMember.S_NOD == 1 && clsBsetStaticMember.S_NOD != null)
                {
                    grd.Columns["dis1"].Visible = true;
                }
                else if (clsBsetStaticMember.S_NOD == 2 && clsBsetStaticMember.S_NOD != null)
                {
                    grd.Columns["dis1"].Visible = true;
                    grd.Columns["dis2"].Visible = true;
                }
            }

            if (clsBsetStaticMember.S_BNTCIB)
            {
                grd.Columns["batch"].Visible = true;
            }

            // Profit is shown read-only, because amtCalculation fills it; a typed value would be
            // overwritten on the next recalculation.
            if (clsBsetStaticMember.S_SPWMB)
            {
                grd.Columns["profit"].Visible = true;
                grd.Columns["profit"].ReadOnly = true;
            }

            // Number columns are right-aligned so their decimal places line up.
            grd.Columns["qnt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grd.Columns["dis1"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grd.Columns["dis2"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grd.Columns["saleRate"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grd.Columns["cgst"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grd.Columns["sgst"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grd.Columns["igst"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grd.Columns["CESS%"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grd.Columns["CES.UNIT.FACT."].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            (grd.Columns["nrf"] as DataGridViewTextBoxColumn).MaxInputLength = 1;
            (grd.Columns["pname"] as DataGridViewTextBoxColumn).MaxInputLength = 50;
            (grd.Columns["qnt"] as DataGridViewTextBoxColumn).MaxInputLength = 7;
            (grd.Columns["deal"] as DataGridViewTextBoxColumn).MaxInputLength = 10;
            (grd.Columns["pck"] as DataGridViewTextBoxColumn).MaxInputLength = 10;
            (grd.Columns["saleRate"] as DataGridViewTextBoxColumn).MaxInputLength = 9;
            (grd.Columns["dis1"] as DataGridViewTextBoxColumn).MaxInputLength = 6;
            (grd.Columns["dis2"] as DataGridViewTextBoxColumn).MaxInputLength = 6;
            (grd.Columns["batch"] as DataGridViewTextBoxColumn).MaxInputLength = 16;
            (grd.Columns["cgst"] as DataGridViewTextBoxColumn).MaxInputLength = 5;
            (grd.Columns["sgst"] as DataGridViewTextBoxColumn).MaxInputLength = 5;
            (grd.Columns["igst"] as DataGridViewTextBoxColumn).MaxInputLength = 5;
            (grd.Columns["CESS%"] as DataGridViewTextBoxColumn).MaxInputLength = 5;
            (grd.Columns["CES.UNIT.FACT."] as DataGridViewTextBoxColumn).MaxInputLength = 8;
            // Code and packing come from the item list in setItemDetailToGrid, so they are locked
            // against typing.
            grd.Columns["code"].ReadOnly = true;
            grd.Columns["pck"].ReadOnly = true;
            // PadLeft on an empty string gives that many zeros. For example, QNT_POINT 3 builds
            // the format 0.000, so a quantity of 2 shows as 2.000; the rate uses AMT_POINT the
            // same way.
            grd.Columns["qnt"].DefaultCellStyle.Format = "0." + "".PadLeft(clsStaticMember.QNT_POINT, '0');
            grd.Columns["saleRate"].DefaultCellStyle.Format = "0." + "".PadLeft(clsStaticMember.AMT_POINT, '0');
            // Tax and cess rates show one decimal place, so a CGST of 2.5 shows as 2.5 and 9 shows
            // as 9.0.
            grd.Columns["cgst"].DefaultCellStyle.Format = "0.0";
            grd.Columns["sgst"].DefaultCellStyle.Format = "0.0";
            grd.Columns["igst"].DefaultCellStyle.Format = "0.0";
            grd.Columns["CESS%"].DefaultCellStyle.Format = "0.0";
            grd.Columns["CES.UNIT.FACT."].DefaultCellStyle.Format = "0.0";
            // Rows are added and removed only by code, not by the grid's built-in new-row or
            // delete-key behaviour.
            grd.AllowUserToAddRows = false;
            grd.AllowUserToDeleteRows = false;
            // Sorting is turned off so rows stay in the order they were entered.
            // getDistributionFirstComanyItem and getDivisionItem take the first row with a
            // quantity, so row order decides their result.
            grd.Columns.Cast<DataGridViewColumn>().ToList().ForEach(f => f.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable);
            // Full-window mode comes first, then big font, then the normal design. All three use
            // the purchase grid designs.
            if (clsStaticMember.IS_FULL_WINDOW_MODE)
            {
                GridClass.clsGridDesign.GridDesign_Purchase_SuperBigFont(grd, true);
            }
            else if (clsStaticMember.IsBigFont)
            {
                GridClass.clsGridDesign.GridDesign_Purchase_BigFont(grd, true);
            }
            else
            {
                GridClass.clsGridDesign.GridDesign_Purchase(grd, true);
            }
        }

        /// <summary>
        /// Styles a lookup grid of bills that is already bound to data, so columns such as ID,
        /// AMS_ID, the per-slab tax columns, SHIP.*, Party Name/Address, Cancel, Date and
        /// No.of.Print must exist. A name missing from the bound data makes the column lookup
        /// return null, and setting a property on it throws.
        /// </summary>
        internal void questionMarkGrid(DataGridView grd, bool IsIgst)
        {
            grd.ReadOnly = true;
            grd.AllowUserToAddRows = false;
            grd.AllowUserToDeleteRows = false;
            grd.Columns["ID"].Visible = false;
            grd.Columns["AMS_ID"].Visible = false;
            // In normal mode only one tax family is hidden: IGST columns for a local sale,
            // CGST/SGST columns for an inter-state one. Under the previous-year turnover flag
            // every tax column is hidden.
            if (clsPrinterStaticMember.F_TURNOVER_PRV_YR != 1)
            {
                if (!IsIgst)
                {
                    grd.Columns["IGST AMT.5%"].Visible = false;
                    grd.Columns["IGST AMT.12%"].Visible = false;
                    grd.Columns["IGST AMT.18%"].Visible = false;
                    grd.Columns["IGST AMT.28%"].Visible = false;
                    grd.Columns["IGST 5%"].Visible = false;
                    grd.Columns["IGST 12%"].Visible = false;
                    grd.Columns["IGST 18%"].Visible = false;
                    grd.Columns["IGST 28%"].Visible = false;
                }
                else
                {
                    grd.Columns["CGST/SGST AMT.5%"].Visible = false;
                    grd.Columns["CGST/SGST AMT.12%"].Visible = false;
                    grd.Columns["CGST/SGST AMT.18%"].Visible = false;
                    grd.Columns["CGST/SGST AMT.28%"].Visible = false;
                    grd.Columns["CGST 5%"].Visible = false;
                    grd.Columns["CGST 12%"].Visible = false;
                    grd.Columns["CGST 18%"].Visible = false;
                    grd.Columns["CGST 28%"].Visible = false;
                    grd.Columns["SGST 5%"].Visible = false;
                    grd.Columns["SGST 12%"].Visible = false;
                    grd.Columns["SGST 18%"].Visible = false;
                    grd.Columns["SGST 28%"].Visible = false;
                }
            }
            else
            {
                grd.Columns["IGST AMT.5%"].Visible = false;
                grd.Columns["IGST AMT.12%"].Visible = false;
                grd.Columns["IGST AMT.18%"].Visible = false;
                grd.Columns["IGST AMT.28%"].Visible = false;
                grd.Columns["IGST 5%"].Visible = false;
                grd.Columns["IGST 12%"].Visible = false;
                grd.Columns["IGST 18%"].Visible = false;
                grd.Columns["IGST 28%"].Visible = false;
                grd.Columns["CGST/SGST AMT.5%"].Visible = false;
                grd.Columns["CGST/SGST AMT.12%"].Visible = false;
                grd.Columns["CGST/SGST AMT.18%"].Visible = false;
                grd.Columns["CGST/SGST AMT.28%"].Visible = false;
                grd.Columns["CGST 5%"].Visible = false;
                grd.Columns["CGST 12%"].Visible = false;
                grd.Columns["CGST 18%"].Visible = false;
                grd.Columns["CGST 28%"].Visible = false;
                grd.Columns["SGST 5%"].Visible = false;
                grd.Columns["SGST 12%"].Visible = false;
                grd.Columns["SGST 18%"].Visible = false;
                grd.Columns["SGST 28%"].Visible = false;
            }

            // With shipping GST off, all four shipping columns are hidden. Otherwise only the tax
            // columns that do not apply to the sale type are hidden, and SHIP.VAL stays visible.
            if (clsPrinterStaticMember.IS_SHIP_GST_SALE == "NO")
            {
                grd.Columns["SHIP.VAL"].Visible = false;
                grd.Columns["SHIP.CGST"].Visible = false;
                grd.Columns["SHIP.SGST"].Visible = false;
                grd.Columns["SHIP.IGST"].Visible = false;
            }
            else
            {
                if (IsIgst)
                {
                    grd.Columns["SHIP.CGST"].Visible = false;
                    grd.Columns["SHIP.SGST"].Visible = false;
                }
                else
                {
                    grd.Columns["SHIP.IGST"].Visible = false;
                }
            }



            grd.Columns["Party Name/Address"].Width = 520;
            grd.Columns["Cancel"].Width = 70;
            grd.Columns["Date"].Width = 120;
            grd.Columns["No.of.Print"].Width = 50;
            // Uses the same font-based design choice as mainGridColumn, so both grids match.
            if (clsStaticMember.IS_FULL_WINDOW_MODE)
            {
                GridClass.clsGridDesign.GridDesign_Purchase_SuperBigFont(grd, true);
            }
            else if (clsStaticMember.IsBigFont)
            {
                GridClass.clsGridDesign.GridDesign_Purchase_BigFont(grd, true);
            }
            else
            {
                GridClass.clsGridDesign.GridDesign_Purchase(grd, true);
            }
            (from DataGridViewColumn column in grd.Columns
             select column).ToList().ForEach(f => f.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable);
        }

        /// <summary>
        /// Selects the first row whose colName text starts with txtToScrool; the match is
        /// case-sensitive, and a search for 12 stops at 125 if that row comes before 12. With no
        /// match, index stays 0 (the top row) in ascending order, or moves to the last row in
        /// descending order. The target column and Bill No. must exist, and an empty grid makes the
        /// row lookup throw.
        /// </summary>
        internal void scrollToQuestionGrid(DataGridView gridQuestion, string txtToScrool, string colName)
        {
            int index = 0;
            bool IsFinded = false;
            foreach (DataGridViewRow gr in gridQuestion.Rows)
            {
                // A null cell in the search column throws here, so every row must hold a value in
                // that column.
                if (gr.Cells[colName].Value.ToString().StartsWith(txtToScrool))
                {
                    index = gr.Index;
                    IsFinded = true;
                    break;
                }
            }
            if (!IsFinded)
            {
                if (!clsStaticMember.IsSaleQuestoinMarkAscendingOrder)
                {
                    index = gridQuestion.Rows.Count - 1;
                }
            }
            // Clears any earlier selection, so only the chosen row stays highlighted. It then
            // scrolls that row to the top and puts the cursor on its Bill No. cell, ready for
            // keyboard use.
            gridQuestion.ClearSelection();
            gridQuestion.Rows[index].Selected = true;
            gridQuestion.FirstDisplayedScrollingRowIndex = index;
            gridQuestion.Focus();
            gridQuestion.CurrentCell = gridQuestion.Rows[index].Cells["Bill No."];
        }

        /// <summary>
        /// Works like scrollToQuestionGrid, but matches the party's AMS_ID as a number instead of a
        /// text prefix. Convert.ToInt32 turns a null cell into 0, so an ams_id of 0 would match
        /// such a row.
        /// </summary>
        internal void scrollToQuestionGrid_PartyWise(DataGridView gridQuestion, int ams_id)
        {
            int index = 0;
            bool IsFinded = false;
            foreach (DataGridViewRow gr in gridQuestion.Rows)
            {
                if (Convert.ToInt32(gr.Cells["AMS_ID"].Value) == ams_id)
                {
                    index = gr.Index;
                    IsFinded = true;
                    break;
                }
            }
            if (!IsFinded)
            {
                if (!clsStaticMember.IsSaleQuestoinMarkAscendingOrder)
                {
                    index = gridQuestion.Rows.Count - 1;
                }
            }
            gridQuestion.ClearSelection();
            gridQuestion.Rows[index].Selected = true;
            gridQuestion.FirstDisplayedScrollingRowIndex = index;
            gridQuestion.Focus();
            gridQuestion.CurrentCell = gridQuestion.Rows[index].Cells["Bill No."];
        }

        /// <summary>
        /// Copies the selected row of the item list (GridSaleItem) into the current sale row.
        /// Returns at once when there is no current sale row. The sale row's nrf cell must already
        /// hold a value, because it is read with ToString. The rate is chosen again only when the
        /// stock record (recsto) differs from the one the row held, so choosing the same batch
        /// again keeps a rate the user typed.
        /// </summary>
        internal void setItemDetailToGrid(bool IsDistribution, ucProductListStock ucProdLstStk, DataGridView grid,
            ucCurrentStockPnl pnlStock, bool IsIgst, AMS objAms)
        {
            DataGridViewRow gr = grid.CurrentRow;
            if (gr == null)
                return;
            Convert.ToInt32(ucProdLstStk.GridSaleItem.CurrentRow.Cells["PMS_ID"].Value);
            // A database null in DEF_SALE_OPT becomes a null int, which sends the rate choice
            // below to trade.
            int? sales_def_opt = ucProdLstStk.GridSaleItem.CurrentRow.Cells["DEF_SALE_OPT"].Value == DBNull.Value ? (int?)null : Convert.ToInt32(ucProdLstStk.GridSaleItem.CurrentRow.Cells["DEF_SALE_OPT"].Value);
            // A blank row has no recsto and counts as 0, so the first pick on a new row always
            // counts as a change unless the item's recsto is also 0.
            int row_recsto = (gr.Cells["recsto"].Value == null ? 0 : Convert.ToInt32(gr.Cells["recsto"].Value));
            int recsto = Convert.ToInt32(ucProdLstStk.GridSaleItem.CurrentRow.Cells["F_RECSTO"].Value);
            decimal trade = Convert.ToDecimal(ucProdLstStk.GridSaleItem.CurrentRow.Cells["Trade"].Value);
            decimal distributor = Convert.ToDecimal(ucProdLstStk.GridSaleItem.CurrentRow.Cells["Dist.Rate"].Value);
            gr.Cells["pname"].Value = ucProdLstStk.GridSaleItem.CurrentRow.Cells["Product Name"].Value;
            gr.Cells["pck"].Value = ucProdLstStk.GridSaleItem.CurrentRow.Cells["Packing"].Value;
            // Free rows (nrf F) get zero trade, rate and GST. Every other row gets a rate and tax
            // rates from the item.
            if (gr.Cells["nrf"].Value.ToString().ToUpper() != "F")
            {
                gr.Cells["trade"].Value = ucProdLstStk.GridSaleItem.CurrentRow.Cells["Trade"].Value;
                if (row_recsto != recsto)
                {
                    // Rate order: paint mode sets 0, to be set later by setRatePaint. A
                    // distribution sale, or a party flagged IS_DISTRB, gets the distributor rate,
                    // or trade when that rate is 0; for example, trade 80 with distributor 0 gives
                    // 80. Otherwise DEF_SALE_OPT picks the distributor rate (with no fallback to
                    // trade), MRP, or trade.
                    if (clsStaticMember.APP_TYPE == clsAppSetEntryMember.APP_TYPE_PAINT)
                    {
                        gr.Cells["saleRate"].Value = 0;
                    }
                    else if (IsDistribution)
                    {
                        gr.Cells["saleRate"].Value = distributor == 0 ? trade : distributor;
                    }
                    else if (objAms.IS_DISTRB)
                    {
                        gr.Cells["saleRate"].Value = distributor == 0 ? trade : distributor;
                    }
                    else
                    {
                        if (sales_def_opt != null && sales_def_opt == clsProductDefaultSaleRateStaticMemb.DISTRIBUTION_RATE)
                        {
                            gr.Cells["saleRate"].Value = distributor;
                        }
                        else if (sales_def_opt != null && sales_def_opt == clsProductDefaultSaleRateStaticMemb.MRP)
                        {
                            gr.Cells["saleRate"].Value = Convert.ToDecimal(ucProdLstStk.GridSaleItem.CurrentRow.Cells["M.R.P."].Value);
                        }
                        else
                        {
                            gr.Cells["saleRate"].Value = trade;
                        }
                    }
                }

                decimal cgst = Convert.ToDecimal(ucProdLstStk.GridSaleItem.CurrentRow.Cells["CGST"].Value);
                decimal igst = Convert.ToDecimal(ucProdLstStk.GridSaleItem.CurrentRow.Cells["IGST"].Value);
                // GST is stored once per product as a CGST or IGST rate, and the missing one is
                // worked out: IGST = 2 × CGST, and CGST = SGST = IGST / 2. When both are zero, the
                // local cells are set to zero.
                if (IsIgst)
                {
                    if (igst == 0)
                    {
                        // For example, a product stored with CGST 6 and IGST 0 gets IGST 12 on an
                        // inter-state sale.
                        gr.Cells["igst"].Value = cgst * 2;
                    }
                    else
                    {
                        gr.Cells["igst"].Value = igst;
                    }
                }
                else if (cgst == 0)
                {
                    // For example, IGST 18 with CGST 0 gives CGST 9 and SGST 9. Only the cells for
                    // the current sale type are written; the other set keeps its old value, and
                    // the totals read only the set for the mode.
                    gr.Cells["cgst"].Value = igst / 2;
                    gr.Cells["sgst"].Value = igst / 2;
                }
                else
                {
                    gr.Cells["cgst"].Value = cgst;
                    gr.Cells["sgst"].Value = cgst;
                }

            }
            else
            {
                gr.Cells["trade"].Value = 0;
                gr.Cells["saleRate"].Value = 0;
                gr.Cells["cgst"].Value = 0;
                gr.Cells["sgst"].Value = 0;
                gr.Cells["igst"].Value = 0;
            }
            gr.Cells["mrp"].Value = ucProdLstStk.GridSaleItem.CurrentRow.Cells["M.R.P."].Value;
            gr.Cells["batch"].Value = ucProdLstStk.GridSaleItem.CurrentRow.Cells["Batch"].Value;
            gr.Cells["exp"].Value = ucProdLstStk.GridSaleItem.CurrentRow.Cells["Expiry"].Value;
            gr.Cells["pptid"].Value = ucProdLstStk.GridSaleItem.CurrentRow.Cells["ID"].Value;

            // This runs before recsto is overwritten further down, so the two release calls still
            // see the old stock record, and the old deal, lqnt and lfree values. Resetting lqnt
            // and lfree to 0 afterwards makes the next quantity check book the full amount against
            // the new record. For example, with lqnt 5 the old record gets back 5, and the new
            // quantity is then booked in full.
            if (row_recsto != recsto)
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
            // An untouched row gets lqnt 0, so updateStockQantity reads a number and treats
            // nothing as already booked.
            if (gr.Cells["lqnt"].Value == null)
                gr.Cells["lqnt"].Value = "0";

            // PPT_F_QNT holds the item's Net.Rate. amtCalculation uses it as the unit cost when it
            // works out profit.
            gr.Cells["PPT_F_QNT"].Value = ucProdLstStk.GridSaleItem.CurrentRow.Cells["Net.Rate"].Value;
            gr.Cells["purchaseRate"].Value = ucProdLstStk.GridSaleItem.CurrentRow.Cells["St.Rate"].Value;
            gr.Cells["Purchase-Deal"].Value = ucProdLstStk.GridSaleItem.CurrentRow.Cells["Purchase-Deal"].Value;
            gr.Cells["PurchaseDis1"].Value = ucProdLstStk.GridSaleItem.CurrentRow.Cells["Discount"].Value;
            gr.Cells["PurchaseDis2"].Value = ucProdLstStk.GridSaleItem.CurrentRow.Cells["Discount 2"].Value;
            gr.Cells["PPT_PUR_QNT"].Value = ucProdLstStk.GridSaleItem.CurrentRow.Cells["PUR_QNT"].Value;
            gr.Cells["mfd"].Value = ucProdLstStk.GridSaleItem.CurrentRow.Cells["Company"].Value;
            // Free rows get an empty deal, and with sale deals turned off every row's deal is
            // blanked. The deal text drives both pricing in amtCalculation and the free-goods
            // stock booking.
            if (gr.Cells["nrf"].Value.ToString().ToUpper() != "F")
            {
                gr.Cells["deal"].Value = ucProdLstStk.GridSaleItem.CurrentRow.Cells["Sale-Deal"].Value;
            }
            else
            {
                gr.Cells["deal"].Value = "";
            }
            if (clsStaticMember.IS_SALE_DEAL == false)
            {
                gr.Cells["deal"].Value = "";
            }
            gr.Cells["PPT_F_BOX"].Value = ucProdLstStk.GridSaleItem.CurrentRow.Cells["Box"].Value;
            gr.Cells["PPT_F_CASE"].Value = ucProdLstStk.GridSaleItem.CurrentRow.Cells["Case"].Value;
            gr.Cells["dvsn"].Value = ucProdLstStk.GridSaleItem.CurrentRow.Cells["Division"].Value;
            // A null CESS%, cess unit factor or product code is stored as 0, so amtCalculation can
            // convert it without a null check.
            gr.Cells["CESS%"].Value = ucProdLstStk.GridSaleItem.CurrentRow.Cells["CESS%"].Value == null ? 0 : ucProdLstStk.GridSaleItem.CurrentRow.Cells["CESS%"].Value;
            gr.Cells["CES.UNIT.FACT."].Value = ucProdLstStk.GridSaleItem.CurrentRow.Cells["CES.UNIT.FACT."].Value == null ? 0 : ucProdLstStk.GridSaleItem.CurrentRow.Cells["CES.UNIT.FACT."].Value;
            gr.Cells["code"].Value = ucProdLstStk.GridSaleItem.CurrentRow.Cells["P_CODE"].Value == null ? 0 : ucProdLstStk.GridSaleItem.CurrentRow.Cells["P_CODE"].Value;
            // Shows the stock the item had when it was chosen, to one decimal place, in a panel
            // placed under the current cell.
            pnlStock.LblStock.Text = Convert.ToDecimal(gr.Cells["ostock"].Value).ToString("0.0");


            clsGridCellFormating.setControlLocationBelowCell(grid, pnlStock);
            pnlStock.Show();
            pnlStock.BringToFront();
            pnlStock.Enable(true);
        }

        /// <summary>
        /// Reloads the stock record from pptid on every call and sets the rate from rateNo: 1 gives
        /// F_TRADE, 2 gives F_CTRADE, 3 gives F_MRP. Any other rateNo, including an empty cell read
        /// as 0, leaves the rate unchanged.
        /// </summary>
        internal void setRatePaint(DataGridViewRow gr)
        {
            objPpt.ID = Convert.ToInt32(gr.Cells["pptid"].Value);
            objPpt.GetPPTDetailByID();
            int rateNo = Convert.ToInt32(gr.Cells["rateNo"].Value);

            if (rateNo == 1)
            {
                gr.Cells["saleRate"].Value = objPpt.F_TRADE;
            }
            else if (rateNo == 2)
            {
                gr.Cells["saleRate"].Value = objPpt.F_CTRADE;
            }
            else if (rateNo == 3)
            {
                gr.Cells["saleRate"].Value = objPpt.F_MRP;
            }
        }

        /// <summary>
        /// Applies the party's top discount record (looked up by AMS_ID and M_ID) to Dis.1 of the
        /// current row. The record is loaded into the static clsDisStaticMember, so its values stay
        /// set after this call.
        /// </summary>
        internal void setDiscountToGrid(DataGridView grd, int AMS_ID)
        {
            DataGridViewRow gr = grd.CurrentRow;
            if (gr != null)
            {
                int dis_rowid = clsStaticMember.getDisIdTopOne(AMS_ID, clsStaticMember.M_ID);
                // With no record (an id of 0 or less), Dis.1 is reset to 0. With a record whose
                // scope does not match this row, Dis.1 is left as it was.
                if (dis_rowid > 0)
                {
                    clsDisStaticMember.getDetailById(dis_rowid);
                    // The scope decides whether the discount applies: globally, only when the
                    // row's mfd equals the record's company, or only when the row's pmsid equals
                    // the record's product. For example, a company-scoped 5% for maker X leaves a
                    // row of maker Y unchanged.
                    if (clsDisStaticMember.ENTRY == clsDisEntryMember.ENTRY_GLOBALY)
                    {
                        gr.Cells["dis1"].Value = clsDisStaticMember.F_DISC;
                    }
                    else if (clsDisStaticMember.ENTRY == clsDisEntryMember.ENTRY_COMPANY)
                    {
                        string mfd = gr.Cells["mfd"].Value as string;
                        if (mfd == clsDisStaticMember.F_MFD)
                        {
                            gr.Cells["dis1"].Value = clsDisStaticMember.F_DISC;
                        }
                    }
                    else if (clsDisStaticMember.ENTRY == clsDisEntryMember.ENTRY_PRODUCT)
                    {
                        int pms_id = Convert.ToInt32(gr.Cells["pmsid"].Value);
                        if (pms_id == clsDisStaticMember.PMS_ID)
                        {
                            gr.Cells["dis1"].Value = clsDisStaticMember.F_DISC;
                        }
                    }
                }
                else
                {
                    gr.Cells["dis1"].Value = 0;
                }
            }
        }

        /// <summary>
        /// Fills the footer from one row and from the whole grid. A row with no recsto has never
        /// been filled from the item list, so its figures are cleared. A null gr leaves the row
        /// figures as they were, but the item count and grand total are still refreshed.
        /// </summary>
        internal void getItemDetailToGrid(ucSaleFooterPnl ucSaleFootPnl, DataGridViewRow gr, DataGridView grid,
            bool IsIgst, ucSaleShipWithGst pnlShipWithGst)
        {
            if (gr != null)
            {
                if (gr.Cells["recsto"].Value != null)
                {
                    ucSaleFootPnl.Mrp = Convert.ToDecimal(gr.Cells["mrp"].Value);
                    ucSaleFootPnl.Batch = gr.Cells["batch"].Value.ToString();
                    ucSaleFootPnl.Expiry = gr.Cells["exp"].Value.ToString();
                    ucSaleFootPnl.CurrentTotal = Convert.ToDecimal(gr.Cells["amt"].Value);
                    // The price for one unit is shown only when both quantity and amount are
                    // positive. For example, amount 236 over quantity 2 shows 118; otherwise the
                    // earlier value stays on the footer.
                    decimal qnt = gr.Cells["qnt"].Value == null ? 0 : Convert.ToDecimal(gr.Cells["qnt"].Value);
                    decimal qntAmt = gr.Cells["amt"].Value == null ? 0 : Convert.ToDecimal(gr.Cells["amt"].Value);
                    if (qnt > 0 && qntAmt > 0)
                    {
                        ucSaleFootPnl.SingleQtyAmt = qntAmt / qnt;
                    }
                    // For a local sale the footer shows the full GST rate as CGST × 2, so a CGST
                    // of 9 shows as 18.
                    if (IsIgst)
                    {
                        ucSaleFootPnl.GstRate = gr.Cells["igst"].Value == null ? 0 : Convert.ToDecimal(gr.Cells["igst"].Value);
                    }
                    else
                    {
                        ucSaleFootPnl.GstRate = gr.Cells["cgst"].Value == null ? 0 : Convert.ToDecimal(gr.Cells["cgst"].Value) * 2;
                    }
                    ucSaleFootPnl.Profit = gr.Cells["profit"].Value == null ? "" : gr.Cells["profit"].Value.ToString();
                    // TotalProfit comes from clsGridCalculation.ColumnValue over the profit column
                    // of the whole grid, not just this row.
                    ucSaleFootPnl.TotalProfit = clsGridCalculation.ColumnValue(grid, "profit").ToString();
                }
                else
                {
                    ucSaleFootPnl.Mrp = 0;
                    ucSaleFootPnl.Batch = "";
                    ucSaleFootPnl.Expiry = "";
                    ucSaleFootPnl.CurrentTotal = 0;
                    ucSaleFootPnl.SingleQtyAmt = 0;
                    ucSaleFootPnl.GstRate = 0;
                    ucSaleFootPnl.Profit = "";
                }
            }
            // The item count is one less than the number of grid rows.
            ucSaleFootPnl.TotalItems = grid.Rows.Count - 1;

            // Shipping value is added before rounding. Math.Round on a decimal rounds halves to
            // the even number, so 100.5 becomes 100 and 101.5 becomes 102.
            ucSaleFootPnl.GradTotal = Math.Round(getGrandTotal(grid) + pnlShipWithGst.TOT_SHIP_VAL);
        }

        /// <summary>
        /// Prices one row in a fixed order. The deal sets the quantity charged and the money taken
        /// off the gross; Dis.1 and then Dis.2 are taken off in turn; in paint mode a per-box
        /// discount is subtracted; then GST and cess are added to give amt, and profit follows.
        /// Each result is written as text with two decimals, but the unrounded figures are carried
        /// into the next steps. Any error is logged and swallowed, so cells not yet reached keep
        /// their old values.
        /// </summary>
        internal void amtCalculation(DataGridViewRow gr, bool IsIgst)
        {
            try
            {
                if (gr == null)
                    return;
                decimal gridDis1 = 0, gridDis2 = 0,
                cgst = 0,
                sgst = 0,
                igst = 0,
                total = 0,
                amt = 0,
                amtafterDis1 = 0,
                cess = 0,
                cessUnit = 0,
                cessPercentAmt = 0,
                cessUnitAmt = 0;
                decimal cessTot = 0;
                decimal discAmt = 0;

                // Empty cess cells count as 0, so no cess is added.
                if (gr.Cells["CESS%"].Value != null)
                    cess = Convert.ToDecimal(gr.Cells["CESS%"].Value);
                if (gr.Cells["CES.UNIT.FACT."].Value != null)
                    cessUnit = Convert.ToDecimal(gr.Cells["CES.UNIT.FACT."].Value);

                gridDis1 = gr.Cells["dis1"].Value == null ? 0 : Convert.ToDecimal(gr.Cells["dis1"].Value);
                gridDis2 = gr.Cells["dis2"].Value == null ? 0 : Convert.ToDecimal(gr.Cells["dis2"].Value);
                decimal rate = Convert.ToDecimal(gr.Cells["saleRate"].Value);

                // Under the previous-year turnover flag the three rate cells are forced to 0, so
                // tax amounts and profit come out tax-free for this row.
                if (clsPrinterStaticMember.F_TURNOVER_PRV_YR != 1)
                {
                    cgst = Convert.ToDecimal(gr.Cells["cgst"].Value);
                    sgst = Convert.ToDecimal(gr.Cells["sgst"].Value);
                    igst = Convert.ToDecimal(gr.Cells["igst"].Value);
                }
                else
                {
                    gr.Cells["cgst"].Value = gr.Cells["sgst"].Value = gr.Cells["igst"].Value = 0;
                }

                string deal = gr.Cells["deal"].Value == null ? "" : gr.Cells["deal"].Value.ToString();
                decimal qnt = Convert.ToDecimal(gr.Cells["qnt"].Value);

                // A deal such as 10+2 is passed with the quantity to
                // clsDealCalculation.pdealmethodforposstive to find the quantity charged. A GIFT
                // deal, a deal with no plus sign, or parts that do not parse (such as 5+, whose
                // second part is empty) charge the full quantity. Only the first two parts of the
                // split are used.
                if (!deal.ToUpper().Contains("GIFT"))
                {
                    if (deal.Contains("+"))
                    {
                        string[] dealSpilt = deal.Split('+');
                        decimal x = 0, y = 0;
                        bool b1 = Decimal.TryParse(dealSpilt[0], out x);
                        bool b2 = Decimal.TryParse(dealSpilt[1], out y);
                        if (b1 == true && b2 == true)
                            gr.Cells["pureqnt"].Value = Calculations.clsDealCalculation.pdealmethodforposstive(x, y, qnt);
                        else
                            gr.Cells["pureqnt"].Value = qnt;
                    }
                    else
                        gr.Cells["pureqnt"].Value = qnt;
                }
                else
                    gr.Cells["pureqnt"].Value = qnt;

                decimal pureqnt = gr.Cells["pureqnt"].Value == null ? 0 : Convert.ToDecimal(gr.Cells["pureqnt"].Value);
                decimal pu = Convert.ToDecimal(gr.Cells["pureqnt"].Value);

                // A percentage deal comes off the gross. For example, 10 units at 50 with deal 5%
                // gives a gross of 500, minus 25, so amtAfterDeal is 475.00. Text before the %
                // sign that is not a number throws, and the error is caught and logged.
                if (deal.Contains("%"))
                {
                    amt = pu * rate;
                    decimal offerf = decimal.Parse(deal.Remove(deal.Length - 1));
                    decimal Hi = (amt * offerf) * 0.01m;
                    gr.Cells["amtAfterDeal"].Value = (amt - Hi).ToString("0.00");
                }
                else if (Regex.IsMatch(deal, @"^\d+\.\d{0,2}$"))
                {
                    if (clsStaticMember.APP_TYPE == clsAppSetEntryMember.APP_TYPE_PAINT)
                    {

                        decimal override_discount = Convert.ToDecimal(deal);
                        decimal tb_f_box = gr.Cells["PPT_F_BOX"].Value == null ? 0 : Convert.ToDecimal(gr.Cells["PPT_F_BOX"].Value);
                        discAmt = qnt * tb_f_box * override_discount;
                        gr.Cells["discAmt"].Value = discAmt.ToString("0.00");
                        amt = pu * rate;
                        gr.Cells["amtAfterDeal"].Value = amt.ToString("0.00");
                    }
                    else
                    {
                        amt = pu * rate;
                        decimal offerf = Convert.ToDecimal(deal);
                        decimal Hi = offerf * pu;
                        gr.Cells["amtAfterDeal"].Value = (amt - Hi).ToString("0.00");
                    }
                }
                else
                {
                    amt = pu * rate;
                    gr.Cells["amtAfterDeal"].Value = amt.ToString("0.00");
                }

                // amtd is read back from the text written above, so the discounts start from the
                // amount after the deal rounded to two decimals.
                decimal amtd = Convert.ToDecimal(gr.Cells["amtAfterDeal"].Value);
                decimal amtd1 = 0;
                // The discounts compound. For example, 475 with Dis.1 of 10 gives 427.5, and Dis.2
                // of 5 on that gives 406.125. The cell shows 406.13, but tax is worked on 406.125.
                if (gridDis1 != 0)
                {
                    decimal val1 = amtd * gridDis1 * 0.01m;
                    amtd1 = amtd - val1;
                }
                else
                    amtd1 = amtd;
                if (gridDis2 != 0)
                    amtd1 -= (amtd1 * gridDis2 * 0.01m);

                amtd1 -= discAmt;
                gr.Cells["amtAfterDis1"].Value = amtd1.ToString("0.00");

                decimal amtcs = 0;
                decimal amtsg = 0;
                decimal amtig = 0;
                // Only the tax set for the sale type is computed; the others are written as 0.00.
                // For example, 406.125 at CGST 6 gives 24.3675, shown as 24.37.
                if (!IsIgst)
                {
                    amtcs = amtd1 * cgst * 0.01m;
                    amtsg = amtd1 * sgst * 0.01m;
                }
                else
                {
                    amtig = amtd1 * igst * 0.01m;
                }
                gr.Cells["amtCgst"].Value = amtcs.ToString("0.00");
                gr.Cells["amtSgst"].Value = amtsg.ToString("0.00");
                gr.Cells["amtIgst"].Value = amtig.ToString("0.00");
                // Percentage cess is charged on the taxable amount; unit cess is quantity × factor
                // and uses the entered quantity, not the quantity charged. For example, 1% on
                // 406.125 plus 0.5 × 10 units gives cessTot 9.06.
                if (cess != 0)
                {
                    cessPercentAmt = amtd1 * cess * 0.01m;
                }
                if (cessUnit != 0)
                {
                    cessUnitAmt = qnt * cessUnit;
                }

                cessTot = cessPercentAmt + cessUnitAmt;
                if (!IsIgst)
                {
                    total = amtd1 + amtcs + amtsg + cessTot;
                }
                else
                {
                    total = amtd1 + amtig + cessTot;
                }
                gr.Cells["amt"].Value = total.ToString("0.00");
                gr.Cells["cessPercentAmt"].Value = cessPercentAmt.ToString("0.00");
                gr.Cells["cessAmtAmt"].Value = cessUnitAmt.ToString("0.00");
                gr.Cells["cessTot"].Value = cessTot.ToString("0.00");

                // Profit strips GST from both the unit cost (PPT_F_QNT) and the unit sale price
                // (total ÷ quantity), then multiplies the difference by the quantity. For example,
                // cost 80 and total 1120 for 10 units at 6+6: sale 112 → 100, cost 80 → 71.43,
                // profit ≈ 285.71. A quantity charged of 0 leaves profit at 0.00.
                decimal pr = 0;
                if (pureqnt != 0)
                {
                    decimal a1 = Convert.ToDecimal(gr.Cells["PPT_F_QNT"].Value);
                    a1 = (a1 * 100) / ((cgst + sgst + igst) + 100);
                    decimal a2 = (total / qnt);
                    a2 = (a2 * 100) / ((cgst + sgst + igst) + 100);
                    pr = (a2 - a1) * qnt;
                }
                gr.Cells["profit"].Value = pr.ToString("0.00");
            }
            catch (Exception ex)
            {
                // The error is only written to the local report, not thrown on, so the caller
                // carries on with whatever cells were already updated.
                clsErrorReportToLocal.Report("Sale Amt Cal----" + ex.ToString());
            }
        }

        /// <summary>
        /// Adds amt for N rows and subtracts it for R (return) rows; rows with any other nrf, such
        /// as free rows, are left out. For example, N 500 and R 120 give 380. Rows with no amt are
        /// skipped, but a row with an amt must have a non-null nrf.
        /// </summary>
        internal decimal getGrandTotal(DataGridView grid)
        {
            decimal gtotal = 0;
            string nrf1 = "";
            for (int i = 0; i < grid.Rows.Count; i++)
            {
                if (grid.Rows[i].Cells["amt"].Value != null)
                {
                    nrf1 = grid.Rows[i].Cells["nrf"].Value.ToString().ToUpper();
                    if (nrf1 == "N")
                    {
                        gtotal += Convert.ToDecimal(grid.Rows[i].Cells["amt"].Value);
                    }
                    else if (nrf1 == "R")
                    {
                        gtotal -= Convert.ToDecimal(grid.Rows[i].Cells["amt"].Value);
                    }
                }
            }
            return gtotal;
        }

        /// <summary>
        /// BILL_FORMAT_BILL_ONLY turns estimate rows into the convert-estimate type;
        /// BILL_FORMAT_CHALLAN_ONLY turns every typed row into an estimate. Other formats change
        /// nothing. Only the first character of sttype is compared, and rows with no sttype are
        /// skipped.
        /// </summary>
        internal void setBillFormat(int billFormat, DataGridView grid)
        {
            char sttype;
            for (int i = 0; i < grid.Rows.Count - 1; i++)
            {
                sttype = (grid.Rows[i].Cells["sttype"].Value == null ? ' ' : grid.Rows[i].Cells["sttype"].Value.ToString()[0]);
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
        /// Removes bills from the same list it was given and returns that list. On save every
        /// zero-total bill goes. On modify only zero-total bills with no SBT_ID go, so an already
        /// saved bill stays in the list even with a zero total.
        /// </summary>
        internal List<clsSaleBillGenrateMember> removeZeroTotal(List<clsSaleBillGenrateMember> objBillMemberLst, bool IsSave)
        {
            if (IsSave)
            {
                for (int i = 0; i < objBillMemberLst.Count; i++)
                {
                    if (objBillMemberLst[i].Total == 0)
                    {
                        // i-- makes the loop check the entry that just moved into this slot. For
                        // example, with totals [0, 0, 50], the second 0 moves to slot 0 and is
                        // removed too.
                        objBillMemberLst.RemoveAt(i);
                        i--;
                    }
                }
            }
            else
            {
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
        /// Counts the rows holding this product id, skipping the new row and rows with no product,
        /// so the caller can spot the same product entered twice.
        /// </summary>
        internal int getProductCountByPmsId(DataGridView grid, int pmsId)
        {
            var query = from DataGridViewRow x in grid.Rows
                        where !x.IsNewRow
                        where !(x.Cells["pmsid"].Value == null)
                        where Convert.ToInt32(x.Cells["pmsid"].Value) == pmsId
                        select x;
            return query.Count();
        }

        /// <summary>
        /// Lists the distinct firm types found in the msttype cells, which are set only on rows
        /// loaded from a saved bill.
        /// </summary>
        internal List<string> getDistinct_m_SttypeList(DataGridView grid)
        {
            var querySttype = (from DataGridViewRow x in grid.Rows
                               where !x.IsNewRow
                               where !(x.Cells["msttype"].Value == null)
                               select x.Cells["msttype"].Value.ToString()).Distinct().ToList();
            return querySttype;
        }

        /// <summary>
        /// Unlike the list genrateBillNo builds, this keeps only sttypes of rows with a positive
        /// quantity, so a type whose rows are all zero or negative is left out.
        /// </summary>
        internal List<string> getDistinct_SttypeList(DataGridView grid)
        {
            var querySttype = (from DataGridViewRow x in grid.Rows
                               where !x.IsNewRow
                               where !(x.Cells["sttype"].Value == null)
                               where !(x.Cells["qnt"].Value == null)
                               where Convert.ToDecimal(x.Cells["qnt"].Value) > 0
                               select x.Cells["sttype"].Value.ToString()).Distinct().ToList();
            return querySttype;
        }

        /// <summary>
        /// Links a saved row's sttype to the bill number and bill id it was loaded from;
        /// getBillNoModifyMode uses the first entry that matches.
        /// </summary>
        internal class clsTemp1
        {
            public string STTYPE;
            public string BILLNO;
            public int SBT_ID;
        }
        internal class clsTemp2
        {
            public string BILLNO;
            public int SBT_ID;
        }

        /// <summary>
        /// Builds one entry per row that has msttype. Such rows must also hold mbillno, because it
        /// is read with ToString; a null msbtid becomes 0.
        /// </summary>
        internal List<clsTemp1> getDistinctList(DataGridView grid)
        {
            var querySttype = (from DataGridViewRow x in grid.Rows
                               where !x.IsNewRow
                               where !(x.Cells["msttype"].Value == null)
                               select new clsTemp1()
                               {
                                   STTYPE = x.Cells["msttype"].Value.ToString(),
                                   BILLNO = x.Cells["mbillno"].Value.ToString(),
                                   SBT_ID = Convert.ToInt32(x.Cells["msbtid"].Value)
                               }).Distinct().ToList();
            return querySttype;
        }

        /// <summary>
        /// For each distinct sttype in the grid, either reuses the number and SBT_ID of the bill
        /// that sttype was loaded from (IsSave false) or works out a new number (IsSave true). The
        /// list is then sorted by sttype, highest first, and passed to getFinalTotal, which fills
        /// in the totals.
        /// </summary>
        internal List<clsSaleBillGenrateMember> genrateBillNo(AMS objAmsL, DataGridView grid, char billType,
            bool IsIgst, DateTime F_DATE)
        {
            // Rows of any quantity count here, so an sttype whose rows all have quantity 0 still
            // gets a bill, and removeZeroTotal can drop it later.
            var querySttype = (from DataGridViewRow x in grid.Rows
                               where !x.IsNewRow
                               where !(x.Cells["sttype"].Value == null)
                               select x.Cells["sttype"].Value.ToString()).Distinct().ToList();
            var query = getDistinctList(grid);

            List<clsSaleBillGenrateMember> objBillMemberLst = new List<clsSaleBillGenrateMember>();
            string BillNo = "";
            for (int i = 0; i < querySttype.Count; i++)
            {
                string sttype = querySttype[i].ToString();
                var sampleListOfTemp2 = getBillNoModifyMode(sttype, query);
                // A null result means this sttype came from no saved bill, so it needs a new
                // number.
                if (sampleListOfTemp2 != null)
                {
                    objBillMemberLst.Add(new clsSaleBillGenrateMember()
                    {
                        IsSave = false,
                        BNAME_ID = clsStaticMember.getFirmId(sttype),
                        F_STTYPE = sttype,
                        F_BILLNO = sampleListOfTemp2[0].BILLNO,
                        SBT_ID = sampleListOfTemp2[0].SBT_ID
                    });
                }
                else
                {

                    string billNo;
                    // A party with a GSTIN gets the tax-invoice series; otherwise the sale-invoice
                    // series is used. Within each, billType C picks the cash prefix and any other
                    // value picks credit. BIL_TAXABL is set on objSbt before the max-number
                    // lookups further down.
                    if (!string.IsNullOrEmpty(objAmsL.A_GSTIN))
                    {
                        objSbt.BIL_TAXABL = clsSbtEntryMember.BIL_TAXABL_TAX_INV;
                        if (billType == 'C')
                        {
                            billNo = clsStaticMember.getCashTaxSerial(clsStaticMember.getFirmId(sttype));
                        }
                        else
                        {
                            billNo = clsStaticMember.getCreditTaxSerial(clsStaticMember.getFirmId(sttype));
                        }
                    }
                    else
                    {
                        objSbt.BIL_TAXABL = clsSbtEntryMember.BIL_TAXABL_SALE_INV;
                        if (billType == 'C')
                        {
                            billNo = clsStaticMember.getCashBillSerial(clsStaticMember.getFirmId(sttype));
                        }
                        else
                        {
                            billNo = clsStaticMember.getCreditBillSerial(clsStaticMember.getFirmId(sttype));
                        }
                    }


                    // When all four prefixes of the firm are equal, the firm uses one shared
                    // series, and its printer settings are loaded so the BIL_CNT check below
                    // refers to this firm. Otherwise clsPrinterStaticMember keeps whatever firm
                    // settings were loaded earlier.
                    bool IsSameBillSerial = false;
                    string cashTaxBillsltk = clsStaticMember.getCashTaxSerial(clsStaticMember.getFirmId(sttype));
                    string creditTaxBillsltk = clsStaticMember.getCreditTaxSerial(clsStaticMember.getFirmId(sttype));
                    string cashBillsltk = clsStaticMember.getCashBillSerial(clsStaticMember.getFirmId(sttype));
                    string creditBillsltk = clsStaticMember.getCreditBillSerial(clsStaticMember.getFirmId(sttype));
                    if (cashTaxBillsltk == creditTaxBillsltk && creditTaxBillsltk == cashBillsltk && cashBillsltk == creditBillsltk)
                    {
                        IsSameBillSerial = true;
                        clsPrinterStaticMember.getDetailByBnameId(clsStaticMember.getFirmId(sttype));
                    }
                    objSbt.BILL_NO = billNo;
                    objSbt.M_ID = clsStaticMember.M_ID;
                    objSbt.F_COMP = sttype[0];
                    // Builds a bracketed list of four quoted bill-type codes, in the form
                    // ('…','…','…','…'), which the max-number lookups use to choose which bills to
                    // consider.
                    string blTypeRecquire = "(" +
                        "'" + clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_LOCAL + "'," +
                        "'" + clsSbtEntryMember.F_BILLTYPE_DISTRIBUTION_LOCAL + "'," +
                        "'" + clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_IGST + "'," +
                        "'" + clsSbtEntryMember.F_BILLTYPE_DISTRIBUTION_IGST + "')";
                    // Division numbering takes the prefix from the division of the first row with
                    // a quantity. A shared series with BIL_CNT continues one count across bill
                    // types. Otherwise the highest number in this prefix is used. getNextBillNo
                    // then adds one.
                    if (clsPrinterStaticMember.IS_DIVW_BSRL == "YES")
                    {
                        billNo = clsStaticMember.getSerialByDivision(getDivisionItem(grid));
                        objSbt.BILL_NO = billNo;
                        BillNo = getNextBillNo(objSbt.getMaxBillNoDistContinue(blTypeRecquire), billNo);
                    }
                    else if (IsSameBillSerial == true && clsPrinterStaticMember.BIL_CNT == "YES")
                    {
                        BillNo = getNextBillNo(objSbt.getMaxBillNoDistContinue(blTypeRecquire), billNo);
                    }
                    else
                    {
                        BillNo = getNextBillNo(objSbt.getMaxBillNo(blTypeRecquire), billNo);
                    }
                    objBillMemberLst.Add(new clsSaleBillGenrateMember()
                    {
                        IsSave = true,
                        BNAME_ID = clsStaticMember.getFirmId(sttype),
                        F_STTYPE = sttype,
                        F_BILLNO = BillNo
                    });
                }
            }
            // Sorted by F_STTYPE from highest to lowest, so the bills always come out in the same
            // order whatever the order of the rows.
            objBillMemberLst = objBillMemberLst.OrderByDescending(x => x.F_STTYPE).ToList();
            return getFinalTotal(objAmsL, grid, objBillMemberLst, IsIgst, F_DATE);
        }

        /// <summary>
        /// Returns a one-item list holding the bill number and id of the first entry whose STTYPE
        /// matches, or null when none matches. genrateBillNo takes null to mean a new bill.
        /// </summary>
        private List<clsTemp2> getBillNoModifyMode(string sttype, List<clsTemp1> gridModifySttypeList)
        {
            List<clsTemp2> query = null;
            for (int i = 0; i < gridModifySttypeList.Count; i++)
            {
                if (gridModifySttypeList[i].STTYPE == sttype)
                {
                    query = new List<clsTemp2>();
                    query.Add(new clsTemp2()
                    {
                        BILLNO = gridModifySttypeList[i].BILLNO,
                        SBT_ID = gridModifySttypeList[i].SBT_ID
                    });
                    break;
                }
            }

            return query;
        }

        /// <summary>
        /// An empty last number starts the series at prefix + 00001. Otherwise the first run of
        /// digits in the last number is read, one is added, and it is padded to five digits: a last
        /// number of SB00041 with prefix SB gives SB00042. PadLeft does not cut longer numbers, so
        /// 99999 is followed by a six-digit 100000.
        /// </summary>
        private string getNextBillNo(string BillNo, string SearialChar)
        {

            if (string.IsNullOrEmpty(BillNo))
            {
                return SearialChar + "00001";
            }
            else
            {
                int runningSerialNoAfterSlash = Convert.ToInt32(Regex.Match(BillNo, @"\d+").Value);
                runningSerialNoAfterSlash = runningSerialNoAfterSlash + 1;
                return SearialChar + runningSerialNoAfterSlash.ToString().PadLeft(5, '0');

            }
        }

        /// <summary>
        /// Runs while a quantity cell is being checked. It books only the difference between the
        /// new quantity and lqnt, what is already booked for this row. For example, lqnt 5 and a
        /// new quantity of 8 books 3 more, and a new quantity of 2 gives 3 back. Cancelling the
        /// event keeps the cell in edit mode and books nothing.
        /// </summary>
        internal void updateStockQantity(DataGridView gridMain, DataGridViewCellValidatingEventArgs e, ucCurrentStockPnl pnlStock)
        {
            decimal enteredQnt = Convert.ToDecimal(e.FormattedValue.ToString());
            decimal oldStock = Convert.ToDecimal(gridMain.CurrentRow.Cells["ostock"].Value);
            decimal qnt_m_recsto = Convert.ToDecimal(gridMain.CurrentRow.Cells["lqnt"].Value);
            string nrf_type = gridMain.CurrentRow.Cells["nrf"].Value == null ? "N" : gridMain.CurrentRow.Cells["nrf"].Value.ToString().ToUpper();

            objPpt.F_RECSTO = Convert.ToInt32(gridMain.CurrentRow.Cells["recsto"].Value);

            if (nrf_type != "R")
            {
                // A zero quantity also clears the deal. It calls updateStockFreeDeal with the same
                // event, whose text is the quantity 0, so the free booking is also brought back to
                // zero.
                if (enteredQnt == 0)
                {
                    gridMain.CurrentRow.Cells["deal"].Value = 0;
                    updateStockFreeDeal(gridMain, e, pnlStock);
                }
                // The check compares the whole new quantity, not the difference, with ostock, the
                // stock the item had when it was chosen. When minus stock is not allowed, the user
                // is warned and the edit is refused.
                if (enteredQnt > oldStock)
                {
                    if (!clsStaticMember.IS_MINUS_STK)
                    {
                        MessageBox.Show("Low Stock.", "Sale", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        gridMain.BeginEdit(true);
                        e.Cancel = true;
                        return;
                    }
                    // With minus stock allowed the user may go on below stock, and the change is
                    // booked as usual.
                    DialogResult dr = MessageBox.Show("Low Stock, Want To Continue?", "Sale", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    // The default button is No, so pressing Enter at the prompt refuses the edit
                    // and books nothing.
                    if (dr == DialogResult.No)
                    {
                        gridMain.BeginEdit(true);
                        e.Cancel = true;
                        return;
                    }
                }
                decimal @qnt = -qnt_m_recsto + enteredQnt;
                objPpt.F_QNT13 = @qnt;
                objPpt.updateStockNF();
                // lqnt keeps the size of the quantity without its sign, so an entry of −3 is
                // stored as 3 and the next change is measured from 3.
                gridMain.CurrentRow.Cells["lqnt"].Value = (enteredQnt < 0 ? enteredQnt * -1 : enteredQnt);
            }
            else
            {
                decimal @qnt = -qnt_m_recsto + enteredQnt;
                objPpt.F_BQNT13 = @qnt;
                objPpt.updateStockR();
                gridMain.CurrentRow.Cells["lqnt"].Value = (enteredQnt < 0 ? enteredQnt * -1 : enteredQnt);
            }
        }

        /// <summary>
        /// Books the change in free goods, read from the edited text. Only a whole number counts,
        /// so 1+1 or 2.5 counts as 0 free. Stock left for free goods is ostock minus the quantity
        /// being typed; for example, stock 10 with quantity 8 allows up to 2 free, so 3 free is
        /// refused.
        /// </summary>
        internal void updateStockFreeDeal(DataGridView gridMain, DataGridViewCellValidatingEventArgs e, ucCurrentStockPnl pnlStock)
        {
            string feeEnteredTypeCast = e.FormattedValue.ToString();
            int number;
            bool result = Int32.TryParse(feeEnteredTypeCast, out number);
            decimal enteredFree = 0;
            if (result == true)
            {
                enteredFree = number;
            }
            decimal oldStock = Convert.ToDecimal(gridMain.CurrentRow.Cells["ostock"].Value) -
                (gridMain.CurrentRow.Cells["qnt"].EditedFormattedValue == "" ? 0 : Convert.ToDecimal(gridMain.CurrentRow.Cells["qnt"].EditedFormattedValue));
            decimal qnt_m_recsto = Convert.ToDecimal(gridMain.CurrentRow.Cells["lfree"].Value);
            string nrf_type = gridMain.CurrentRow.Cells["nrf"].Value == null ? "N" : gridMain.CurrentRow.Cells["nrf"].Value.ToString().ToUpper();
            objPpt.F_RECSTO = Convert.ToInt32(gridMain.CurrentRow.Cells["recsto"].Value);

            if (nrf_type != "R")
            {
                // Unlike the quantity check, there is no option to go below stock for free goods.
                if (enteredFree <= oldStock)
                {
                    decimal @qnt = -qnt_m_recsto + enteredFree;
                    objPpt.F_QNT13 = @qnt;
                    objPpt.updateStockNF();
                    gridMain.CurrentRow.Cells["lfree"].Value = (enteredFree < 0 ? enteredFree * -1 : enteredFree);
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
                // For returns the change from lfree is booked into replacement stock.
                decimal @qnt = -qnt_m_recsto + enteredFree;
                objPpt.F_BQNT13 = @qnt;
                objPpt.updateStockR();
                gridMain.CurrentRow.Cells["lfree"].Value = (enteredFree < 0 ? enteredFree * -1 : enteredFree);
            }
        }

        /// <summary>
        /// When an item is replaced on a row, the stock booked for the old item is put back before
        /// the new one is filled. For issues and returns alike this uses lqnt.
        /// </summary>
        private void updateStockOnItemOverrideQantity(DataGridView gridMain)
        {
            objPpt.F_RECSTO = Convert.ToInt32(gridMain.CurrentRow.Cells["recsto"].Value);

            // A recsto of 0 means the row was never filled, so nothing was booked and nothing is
            // put back. Otherwise the whole of lqnt is returned; for example, lqnt 6 books −6 to
            // the old record.
            if (objPpt.F_RECSTO != 0)
            {
                decimal enteredQnt = Convert.ToDecimal(gridMain.CurrentRow.Cells["qnt"].Value);
                decimal qnt_m_recsto = Convert.ToDecimal(gridMain.CurrentRow.Cells["lqnt"].Value);
                string nrf_type = gridMain.CurrentRow.Cells["nrf"].Value == null ? "N" : gridMain.CurrentRow.Cells["nrf"].Value.ToString().ToUpper();

                if (nrf_type != "R")
                {
                    decimal @qnt = -qnt_m_recsto;
                    objPpt.F_QNT13 = @qnt;
                    objPpt.updateStockNF();
                }
                else
                {
                    decimal @qnt = -qnt_m_recsto;
                    objPpt.F_BQNT13 = @qnt;
                    objPpt.updateStockR();
                }
            }
        }

        /// <summary>
        /// Runs only when the old deal text is a whole number, like the free booking in
        /// updateStockFreeDeal. The amount put back is lfree, not the deal text; for example, lfree
        /// 2 books −2 to the old record.
        /// </summary>
        private void updateStockOnItemOverrideFeeDeal(DataGridView gridMain)
        {
            string feeEnteredTypeCast = gridMain.CurrentRow.Cells["deal"].Value == null ? "" : gridMain.CurrentRow.Cells["deal"].Value.ToString();
            int number;
            bool result = Int32.TryParse(feeEnteredTypeCast, out number);
            if (result == true)
            {
                decimal enteredFree = number;
                decimal qnt_m_recsto = Convert.ToDecimal(gridMain.CurrentRow.Cells["lfree"].Value);
                string nrf_type = gridMain.CurrentRow.Cells["nrf"].Value == null ? "N" : gridMain.CurrentRow.Cells["nrf"].Value.ToString().ToUpper();
                objPpt.F_RECSTO = Convert.ToInt32(gridMain.CurrentRow.Cells["recsto"].Value);
                if (nrf_type != "R")
                {
                    decimal @qnt = -qnt_m_recsto;
                    objPpt.F_QNT13 = @qnt;
                    objPpt.updateStockNF();
                }
                else
                {
                    decimal @qnt = -qnt_m_recsto;
                    objPpt.F_BQNT13 = @qnt;
                    objPpt.updateStockR();
                }
            }
        }

        /// <summary>
        /// Gives back stock for every filled row by negating its quantity cell rather than lqnt.
        /// Return rows go through updateStockR, all others through updateStockNF. An empty quantity
        /// converts to 0 and books nothing.
        /// </summary>
        internal void revertStockOnReferesh(DataGridView gridMain)
        {
            DataGridViewRow gr;
            for (int i = 0; i < gridMain.Rows.Count; i++)
            {
                gr = gridMain.Rows[i];
                if (gr.Cells["recsto"].Value != null)
                {
                    decimal @qnt = Convert.ToDecimal(gr.Cells["qnt"].Value);
                    string nrf_type = gr.Cells["nrf"].Value == null ? "N" : gr.Cells["nrf"].Value.ToString().ToUpper();
                    objPpt.F_RECSTO = Convert.ToInt32(gr.Cells["recsto"].Value);
                    if (nrf_type != "R")
                    {
                        objPpt.F_QNT13 = -@qnt;
                        objPpt.updateStockNF();
                    }
                    else
                    {
                        objPpt.F_BQNT13 = -@qnt;
                        objPpt.updateStockR();
                    }
                }
            }
        }

        /// <summary>
        /// Gives back the free goods of every filled row whose deal text is a whole number,
        /// negating that number. Deals like 1+1 or percentages book nothing here.
        /// </summary>
        internal void revertStockOnReferesh_FreeDeal(DataGridView gridMain)
        {
            DataGridViewRow gr;
            for (int i = 0; i < gridMain.Rows.Count; i++)
            {
                gr = gridMain.Rows[i];
                if (gr.Cells["recsto"].Value != null)
                {
                    string feeEnteredTypeCast = gr.Cells["deal"].Value == null ? "" : gr.Cells["deal"].Value.ToString();
                    int number;
                    bool result = Int32.TryParse(feeEnteredTypeCast, out number);
                    if (result == true)
                    {
                        decimal enteredFree = number;
                        string nrf_type = gr.Cells["nrf"].Value == null ? "N" : gr.Cells["nrf"].Value.ToString().ToUpper();
                        objPpt.F_RECSTO = Convert.ToInt32(gr.Cells["recsto"].Value);
                        if (nrf_type != "R")
                        {
                            objPpt.F_QNT13 = -enteredFree;
                            objPpt.updateStockNF();
                        }
                        else
                        {
                            objPpt.F_BQNT13 = -enteredFree;
                            objPpt.updateStockR();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reverses a saved bill's stock line by line from the database. Lines whose F_WHATTODO
        /// starts with the replacement code come back through updateStockR, and every other line
        /// through updateStockNF. The lines must still exist, so this runs before they are deleted.
        /// </summary>
        internal void revertStockOnBillCancel(int SBT_ID)
        {
            objSpt.SBT_ID = SBT_ID;
            DataTable dt2 = objSpt.getSqntRecstoBySbtId();
            for (int i = 0; i < dt2.Rows.Count; i++)
            {

                objPpt.F_RECSTO = Convert.ToInt32(dt2.Rows[i]["F_RECSTO"]);


                if (dt2.Rows[i]["F_WHATTODO"].ToString()[0] == clsSptEntryMember.F_WHATTODO_REPLACEMENT)
                {
                    objPpt.F_BQNT13 = -Convert.ToDecimal(dt2.Rows[i]["S_QNT"]);
                    objPpt.updateStockR();
                }
                else
                {
                    objPpt.F_QNT13 = -Convert.ToDecimal(dt2.Rows[i]["S_QNT"]);
                    objPpt.updateStockNF();
                }
            }
        }

        /// <summary>
        /// Reverses the saved free quantities of a bill. Only whole-number F_QNT values count, and
        /// every line goes back through updateStockNF, whatever its F_WHATTODO.
        /// </summary>
        internal void revertStockOnBillCancel_FreeDeal(int SBT_ID)
        {
            objSpt.SBT_ID = SBT_ID;
            DataTable dt2 = objSpt.getFqntRecstoBySbtId();
            for (int i = 0; i < dt2.Rows.Count; i++)
            {
                string feeEnteredTypeCast = dt2.Rows[i]["F_QNT"] == DBNull.Value ? "" : dt2.Rows[i]["F_QNT"].ToString();
                int number;
                bool result = Int32.TryParse(feeEnteredTypeCast, out number);
                if (result == true)
                {
                    objPpt.F_RECSTO = Convert.ToInt32(dt2.Rows[i]["F_RECSTO"]);
                    objPpt.F_QNT13 = -number;
                    objPpt.updateStockNF();
                }
            }
        }

        /// <summary>
        /// Gives back the stock of one row, using the same rules as revertStockOnReferesh.
        /// </summary>
        internal void revertStockOnBelowCost(DataGridViewRow gr)
        {
            if (gr.Cells["recsto"].Value != null)
            {
                decimal @qnt = Convert.ToDecimal(gr.Cells["qnt"].Value);
                string nrf_type = gr.Cells["nrf"].Value == null ? "N" : gr.Cells["nrf"].Value.ToString().ToUpper();
                objPpt.F_RECSTO = Convert.ToInt32(gr.Cells["recsto"].Value);
                if (nrf_type != "R")
                {
                    objPpt.F_QNT13 = -@qnt;
                    objPpt.updateStockNF();
                }
                else
                {
                    objPpt.F_BQNT13 = -@qnt;
                    objPpt.updateStockR();
                }
            }
        }

        /// <summary>
        /// Gives back the free goods of one row, using the same rules as
        /// revertStockOnReferesh_FreeDeal.
        /// </summary>
        internal void revertStockOnBelowCost_FreeDeal(DataGridViewRow gr)
        {
            if (gr.Cells["recsto"].Value != null)
            {
                string feeEnteredTypeCast = gr.Cells["deal"].Value == null ? "" : gr.Cells["deal"].Value.ToString();
                int number;
                bool result = Int32.TryParse(feeEnteredTypeCast, out number);
                if (result == true)
                {
                    decimal enteredFree = number;
                    string nrf_type = gr.Cells["nrf"].Value == null ? "N" : gr.Cells["nrf"].Value.ToString().ToUpper();
                    objPpt.F_RECSTO = Convert.ToInt32(gr.Cells["recsto"].Value);
                    if (nrf_type != "R")
                    {
                        objPpt.F_QNT13 = -enteredFree;
                        objPpt.updateStockNF();
                    }
                    else
                    {
                        objPpt.F_BQNT13 = -enteredFree;
                        objPpt.updateStockR();
                    }
                }
            }
        }

        /// <summary>
        /// Saves the whole grid, hidden columns included, as a DataTable named SPS in an XML file,
        /// replacing any earlier file. setSpsToGrid reads it back.
        /// </summary>
        internal void saveSpsInLocalXml(DataGridView grid, string spsFile)
        {
            DataTable dt = AppClass.clsDataTableWork.GetDataTableFromGrid(grid);
            dt.TableName = "SPS";
            dt.WriteXml(spsFile);
        }

        /// <summary>
        /// Does nothing when the file is missing. Otherwise it restores each saved row that has
        /// both a recsto and a product name, and locks the row. It then passes the whole table to
        /// clsUpdateStockBulk.SpsStockUpdateLess and deletes the file, so the restore happens only
        /// once.
        /// </summary>
        internal void setSpsToGrid(DataGridView gridMain, string spsFile)
        {
            if (!File.Exists(spsFile))
                return;
            DataSet ds = new DataSet();
            ds.ReadXml(spsFile);
            DataTable dt = ds.Tables[0];
            DataRow dr;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dr = dt.Rows[i];
                if (dr["recsto"].ToString() == "")
                    continue;
                if (dr["pname"].ToString() == "")
                    continue;
                gridMain.Rows.Add();
                DataGridViewRow gr = gridMain.Rows[gridMain.Rows.Count - 1];
                for (int j = 0; j < dt.Columns.Count; j++)
                {
                    // Values are copied by column position, so the grid needs at least as many
                    // columns, in the same order. Every empty value, text ones included, becomes
                    // 0, so an empty batch shows as 0.
                    gr.Cells[j].Value = dr[j].ToString() == "" ? 0 : dr[j];
                }
                gr.ReadOnly = true;
            }
            clsUpdateStockBulk.SpsStockUpdateLess(dt);
            File.Delete(spsFile);
        }

        /// <summary>
        /// Returns the company of the first row with a positive quantity, or an empty string if
        /// that row has no company. Returns null when no row has a positive quantity.
        /// </summary>
        internal string getDistributionFirstComanyItem(DataGridView grd)
        {
            foreach (var gr in grd.Rows.Cast<DataGridViewRow>())
            {
                decimal qnt = gr.Cells["qnt"].Value == null ? 0 : Convert.ToDecimal(gr.Cells["qnt"].Value);
                if (qnt > 0)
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
        /// Works like getDistributionFirstComanyItem, but reads the division; genrateBillNo uses it
        /// for division-wise bill numbers.
        /// </summary>
        internal string getDivisionItem(DataGridView grd)
        {
            foreach (var gr in grd.Rows.Cast<DataGridViewRow>())
            {
                decimal qnt = gr.Cells["qnt"].Value == null ? 0 : Convert.ToDecimal(gr.Cells["qnt"].Value);
                if (qnt > 0)
                {
                    if (gr.Cells["dvsn"].Value != null)
                    {
                        return gr.Cells["dvsn"].Value.ToString();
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
        /// Resets the footer between bills. SingleQtyAmt, GstRate and TotalProfit are not touched
        /// here.
        /// </summary>
        internal void clearFooterPanel(ucSaleFooterPnl pnlFooter)
        {
            pnlFooter.TotalItems = 0;
            pnlFooter.Mrp = 0;
            pnlFooter.Batch = "";
            pnlFooter.Expiry = "";
            pnlFooter.CurrentTotal = 0;
            pnlFooter.GradTotal = 0;
            pnlFooter.Profit = "";
        }

        /// <summary>
        /// Deletes a saved bill after three checks, each of which shows a message and stops: no
        /// credit note is adjusted on it, the party has no cash-bill-to-list amount for it, and the
        /// paid amount after add/less is zero. With IsLastBillCheck, only the latest number of its
        /// series may be deleted.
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
            decimal bill_total = objFta.getBillAmtOfParty();
            // Estimate bills take their add/less ledger entry from the rounding-off account; other
            // bills take it from AMS_ID3.
            bool IsNoInvoice = true;
            if(objSbt.F_COMP == clsBnameEntryMember.F_STTYPE_ESTIMATE)
            {
                IsNoInvoice = false;
            }
            objRbt.F_ADJBILL = objSbt.ID;
            DataTable dtRbt = objRbt.getRbt_BySbtId();
            if (dtRbt.Rows.Count == 0)
            {
                if (bill_total == 0)
                {

                    // The paid amount is checked only when an add/less amount is present;
                    // otherwise this stays 0 and the check passes. For example, paid 100 with
                    // add/less 100 marked D gives 200 and blocks the delete, while any other mark
                    // gives 0.
                    decimal F_PDAMT_CALCULATED = 0;
                    if (objSbt.ADD_LESS != 0 && objSbt.DBTCDT_ADDLESS != null)
                    {
                        if (objSbt.DBTCDT_ADDLESS == 'D')
                        {
                            F_PDAMT_CALCULATED = objSbt.F_PDAMT + objSbt.ADD_LESS;
                        }
                        else
                        {
                            F_PDAMT_CALCULATED = objSbt.F_PDAMT - objSbt.ADD_LESS;
                        }
                    }

                    if (F_PDAMT_CALCULATED == 0)
                    {
                        // Picks the prefix of the bill's own series the same way genrateBillNo
                        // does, by taxable type and then cash or credit.
                        char F_COMP = objSbt.CASH_CRDT;
                        string billNo = objSbt.BILL_NO;
                        string billNoCompair;
                        if (objSbt.BIL_TAXABL == clsSbtEntryMember.BIL_TAXABL_TAX_INV)
                        {
                            if (F_COMP == 'C')
                            {
                                billNoCompair = clsStaticMember.getCashTaxSerial(objSbt.BNAME_ID);
                            }
                            else
                            {
                                billNoCompair = clsStaticMember.getCreditTaxSerial(objSbt.BNAME_ID);
                            }
                        }
                        else
                        {
                            if (F_COMP == 'C')
                            {
                                billNoCompair = clsStaticMember.getCashBillSerial(objSbt.BNAME_ID);
                            }
                            else
                            {
                                billNoCompair = clsStaticMember.getCreditBillSerial(objSbt.BNAME_ID);
                            }
                        }

                        if (IsLastBillCheck)
                        {
                            bool IsSameBillSerial = false;
                            string cashTaxBillsltk = clsStaticMember.getCashTaxSerial(objSbt.BNAME_ID);
                            string creditTaxBillsltk = clsStaticMember.getCreditTaxSerial(objSbt.BNAME_ID);
                            string cashBillsltk = clsStaticMember.getCashBillSerial(objSbt.BNAME_ID);
                            string creditBillsltk = clsStaticMember.getCreditBillSerial(objSbt.BNAME_ID);
                            if (cashTaxBillsltk == creditTaxBillsltk && creditTaxBillsltk == cashBillsltk && cashBillsltk == creditBillsltk)
                            {
                                IsSameBillSerial = true;
                            }
                            clsPrinterStaticMember.getDetailByBnameId(objSbt.BNAME_ID);

                            // The highest number is looked up with this bill's prefix, or with its
                            // division when division numbering is on. Deletion goes ahead only if
                            // that number equals this bill's number. For example, a latest number
                            // of X00042 refuses a delete of X00041.
                            objSbt.BILL_NO = billNoCompair;
                            string blTypeRecquire = "(" +
                                    "'" + clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_LOCAL + "'," +
                                    "'" + clsSbtEntryMember.F_BILLTYPE_DISTRIBUTION_LOCAL + "'," +
                                    "'" + clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_IGST + "'," +
                                    "'" + clsSbtEntryMember.F_BILLTYPE_DISTRIBUTION_IGST + "')";
                            string BillNo = "";
                            if (clsPrinterStaticMember.IS_DIVW_BSRL == "YES")
                            {
                                objSbt.BILL_NO = objSbt.F_DIVISION;
                                BillNo = objSbt.getMaxBillNoDistContinue(blTypeRecquire);
                            }
                            else if (IsSameBillSerial == true && clsPrinterStaticMember.BIL_CNT == "YES")
                            {
                                BillNo = objSbt.getMaxBillNoDistContinue(blTypeRecquire);
                            }
                            else
                            {
                                BillNo = objSbt.getMaxBillNo(blTypeRecquire);
                            }
                            if (billNo == BillNo)
                            {

                                // Logs first, then gives back stock while the bill's lines can
                                // still be read. Only then are the lines, rack entries and the
                                // bill itself deleted, and finally the ledger rows.
                                clsDbChangesLog.sbtModify(SBT_ID, "Delete");
                                clsDbChangesLog.sptModifySbtId(SBT_ID, "Delete");
                                revertStockOnBillCancel(SBT_ID);
                                revertStockOnBillCancel_FreeDeal(SBT_ID);
                                objSpt.SBT_ID = objSbt.ID;
                                objSpt.DeleteSptBySbtId();
                                clsBillDeleteRack.onBillDelete(objSbt.ID);
                                objSbt.DeleteSBT();
                                objFat.M_ID = objSbt.M_ID;
                                objFat.F_DATE = objSbt.F_DATE.Date;
                                objFat.V_NO = objSbt.AMS_ID;
                                // A credit bill (R) removes the credit-sale ledger entry, and any
                                // other bill removes the cash-sale entry. Both are matched by
                                // date, party, firm type and bill number.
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
                                objFat.F_BILLNO = billNo;
                                objFat.DeleteFat_Purchase();
                                // Add/less entries are looked up and removed only if found. A
                                // credit bill has two journal entries, one for the party and one
                                // for the second account. A cash bill has one settlement-memo
                                // entry for the second account.
                                if (objSbt.ADD_LESS != 0)
                                {
                                    if (objSbt.CASH_CRDT == 'R')
                                    {
                                        objFat.F_DATE = objSbt.F_DATE;
                                        objFat.V_NO = objSbt.AMS_ID;
                                        objFat.ENTRY = clsFatStaticMember.JOURNAL_BOOK;
                                        objFat.F_COMP = objSbt.F_COMP;
                                        objFat.F_BDATE = objSbt.F_DATE;
                                        objFat.F_BILLNO = billNo;
                                        objFat.REF_NO = clsFatStaticMember.REF_NO_SALE_ADD_LESS;
                                        objFat.A_CODE = objSbt.AMS_ID;
                                        objFat.getIdFromFatSaleAddLessBased();
                                        if (objFat.ID != 0)
                                        {
                                            objFat.DeleteFAT();
                                        }

                                        if (IsNoInvoice)
                                        {
                                            objFat.A_CODE = objSbt.AMS_ID3;
                                        }
                                        else
                                        {
                                            objFat.A_CODE = clsAmsStaticMember.Rounding_Off_Ac;
                                        }
                                        objFat.getIdFromFatSaleAddLessBased();
                                        if (objFat.ID != 0)
                                        {
                                            objFat.DeleteFAT();
                                        }
                                    }
                                    else
                                    {
                                        objFat.F_DATE = objSbt.F_DATE;
                                        objFat.V_NO = objSbt.AMS_ID;
                                        objFat.ENTRY = clsFatStaticMember.PARTY_SETTLMENT_MEMO;
                                        objFat.F_COMP = objSbt.F_COMP;
                                        objFat.F_BDATE = objSbt.F_DATE;
                                        objFat.F_BILLNO = billNo;
                                        objFat.REF_NO = clsFatStaticMember.REF_NO_SALE_ADD_LESS;
                                        if (IsNoInvoice)
                                        {
                                            objFat.A_CODE = objSbt.AMS_ID3;
                                        }
                                        else
                                        {
                                            objFat.A_CODE = clsAmsStaticMember.Rounding_Off_Ac;
                                        }
                                        objFat.getIdFromFatSaleAddLessBased();
                                        if (objFat.ID != 0)
                                        {
                                            objFat.DeleteFAT();
                                        }
                                    }
                                }
                            }
                            else
                            {
                                MessageBox.Show("Only Last Bill Is Deletable.", "Delete Bill", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            }
                        }
                        else
                        {
                            // Without the last-bill check, the same deletion steps run straight
                            // away. objSbt.BILL_NO is not overwritten in this branch, so it still
                            // equals billNo.
                            clsDbChangesLog.sbtModify(SBT_ID, "Delete");
                            clsDbChangesLog.sptModifySbtId(SBT_ID, "Delete");
                            revertStockOnBillCancel(SBT_ID);
                            revertStockOnBillCancel_FreeDeal(SBT_ID);
                            objSpt.SBT_ID = objSbt.ID;
                            objSpt.DeleteSptBySbtId();
                            clsBillDeleteRack.onBillDelete(objSbt.ID);
                            objSbt.DeleteSBT();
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
                            objFat.F_BILLNO = billNo;
                            objFat.DeleteFat_Purchase();
                            if (objSbt.ADD_LESS != 0)
                            {
                                if (objSbt.CASH_CRDT == 'R')
                                {
                                    objFat.F_DATE = objSbt.F_DATE;
                                    objFat.V_NO = objSbt.AMS_ID;
                                    objFat.ENTRY = clsFatStaticMember.JOURNAL_BOOK;
                                    objFat.F_COMP = objSbt.F_COMP;
                                    objFat.F_BDATE = objSbt.F_DATE;
                                    objFat.F_BILLNO = objSbt.BILL_NO;
                                    objFat.REF_NO = clsFatStaticMember.REF_NO_SALE_ADD_LESS;
                                    objFat.A_CODE = objSbt.AMS_ID;
                                    objFat.getIdFromFatSaleAddLessBased();
                                    if (objFat.ID != 0)
                                    {
                                        objFat.DeleteFAT();
                                    }
                                    if (IsNoInvoice)
                                    {
                                        objFat.A_CODE = objSbt.AMS_ID3;
                                    }
                                    else
                                    {
                                        objFat.A_CODE = clsAmsStaticMember.Rounding_Off_Ac;
                                    }
                                    objFat.getIdFromFatSaleAddLessBased();
                                    if (objFat.ID != 0)
                                    {
                                        objFat.DeleteFAT();
                                    }
                                }
                                else
                                {
                                    objFat.F_DATE = objSbt.F_DATE;
                                    objFat.V_NO = objSbt.AMS_ID;
                                    objFat.ENTRY = clsFatStaticMember.PARTY_SETTLMENT_MEMO;
                                    objFat.F_COMP = objSbt.F_COMP;
                                    objFat.F_BDATE = objSbt.F_DATE;
                                    objFat.F_BILLNO = objSbt.BILL_NO;
                                    objFat.REF_NO = clsFatStaticMember.REF_NO_SALE_ADD_LESS;
                                    if (IsNoInvoice)
                                    {
                                        objFat.A_CODE = objSbt.AMS_ID3;
                                    }
                                    else
                                    {
                                        objFat.A_CODE = clsAmsStaticMember.Rounding_Off_Ac;
                                    }
                                    objFat.getIdFromFatSaleAddLessBased();
                                    if (objFat.ID != 0)
                                    {
                                        objFat.DeleteFAT();
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("Transaction Exits, Unable To Delete.", "Delete Bill", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                }
                else
                {
                    MessageBox.Show("Cash Bill To List Transaction Exits. Unable To Delete.", "Delete Bill", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
            else
            {
                MessageBox.Show("Credit Note No." + dtRbt.Rows[0]["F_CRNOTE"].ToString() + " Adjusted On This Bill, Unable To Delete.", "Delete Bill", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Sums the quantity of rows whose nrf matches _NRF. nrf is upper-cased before the
        /// comparison, so _NRF must be upper case, and an empty nrf counts as N. On error the sum
        /// so far is returned and the error is logged.
        /// </summary>
        internal decimal getTotalQntCount(DataGridView grd, string _NRF)
        {
            decimal totqnt = 0;
            try
            {
                foreach (var gr in grd.Rows.Cast<DataGridViewRow>())
                {
                    string nrf_type = gr.Cells["nrf"].Value == null ? "N" : gr.Cells["nrf"].Value.ToString().ToUpper();
                    if (nrf_type == _NRF)
                    {
                        totqnt += gr.Cells["qnt"].Value == null ? 0 : Convert.ToDecimal(gr.Cells["qnt"].Value);
                    }
                }
            }
            catch (Exception ex)
            {
                clsErrorReportToLocal.Report(ex.ToString());
            }
            return totqnt;
        }

        /// <summary>
        /// Fills in each bill's slab totals from the grid rows that share its sttype, using the
        /// amounts amtCalculation stored. Return rows (R) subtract; all other rows add, and only
        /// they count toward profit. The running totals are reset at the end of each bill, so bills
        /// do not mix. Errors are logged and thrown again.
        /// </summary>
        internal List<clsSaleBillGenrateMember> getFinalTotal(AMS objAmsL, DataGridView grid, List<clsSaleBillGenrateMember> objBillList, bool IsIgst,
            DateTime F_DATE)
        {
            try
            {
                decimal
                    exampt = 0,
                    tax5 = 0,
                    tax12 = 0,
                    tax18 = 0,
                    tax28 = 0,
                    cgst2 = 0,
                    cgst6 = 0,
                    cgst9 = 0,
                    cgst14 = 0,
                    sgst2 = 0,
                    sgst6 = 0,
                    sgst9 = 0,
                    sgst14 = 0,
                    igst5 = 0,
                    igst12 = 0,
                    igst18 = 0,
                    igst28 = 0,
                    profit = 0,
                    cessTotal = 0;
                char nrf;

                for (int i = 0; i < objBillList.Count; i++)
                {
                    string sttype = objBillList[i].F_STTYPE;
                    // The row loop stops before the last grid row, like setBillFormat.
                    for (int j = 0; j < grid.Rows.Count - 1; j++)
                    {
                        if (grid.Rows[j].Cells["sttype"].Value != null)
                        {
                            if (grid.Rows[j].Cells["sttype"].Value.ToString() == sttype)
                            {
                                nrf = Char.ToUpper(grid.Rows[j].Cells["nrf"].Value.ToString()[0]);
                                if (nrf != 'R')
                                {
                                    profit += Convert.ToDecimal(grid.Rows[j].Cells["profit"].Value);
                                    cessTotal += Convert.ToDecimal(grid.Rows[j].Cells["cessTot"].Value);
                                }
                                else
                                {
                                    cessTotal -= Convert.ToDecimal(grid.Rows[j].Cells["cessTot"].Value);
                                }

                                // Local rows are sorted into slabs by CGST 2.5, 6, 9 or 14;
                                // inter-state rows by IGST 5, 12, 18 or 28. Any other rate, 0 or
                                // 1.5 for example, counts as exempt, and its tax cells are left
                                // out of the bill total.
                                if (IsIgst == false)
                                {
                                    if (Convert.ToDecimal(grid.Rows[j].Cells["cgst"].Value) == 2.5m)
                                    {
                                        if (nrf != 'R')
                                        {
                                            tax5 += Convert.ToDecimal(grid.Rows[j].Cells["amtAfterDis1"].Value);
                                            cgst2 += Convert.ToDecimal(grid.Rows[j].Cells["amtCgst"].Value);
                                            sgst2 += Convert.ToDecimal(grid.Rows[j].Cells["amtSgst"].Value);
                                        }
                                        else
                                        {
                                            tax5 -= Convert.ToDecimal(grid.Rows[j].Cells["amtAfterDis1"].Value);
                                            cgst2 -= Convert.ToDecimal(grid.Rows[j].Cells["amtCgst"].Value);
                                            sgst2 -= Convert.ToDecimal(grid.Rows[j].Cells["amtSgst"].Value);
                                        }
                                    }
                                    else if (Convert.ToDecimal(grid.Rows[j].Cells["cgst"].Value) == 6)
                                    {
                                        if (nrf != 'R')
                                        {
                                            tax12 += Convert.ToDecimal(grid.Rows[j].Cells["amtAfterDis1"].Value);
                                            cgst6 += Convert.ToDecimal(grid.Rows[j].Cells["amtCgst"].Value);
                                            sgst6 += Convert.ToDecimal(grid.Rows[j].Cells["amtSgst"].Value);
                                        }
                                        else
                                        {
                                            tax12 -= Convert.ToDecimal(grid.Rows[j].Cells["amtAfterDis1"].Value);
                                            cgst6 -= Convert.ToDecimal(grid.Rows[j].Cells["amtCgst"].Value);
                                            sgst6 -= Convert.ToDecimal(grid.Rows[j].Cells["amtSgst"].Value);
                                        }
                                    }
                                    else if (Convert.ToDecimal(grid.Rows[j].Cells["cgst"].Value) == 9)
                                    {
                                        if (nrf != 'R')
                                        {
                                            tax18 += Convert.ToDecimal(grid.Rows[j].Cells["amtAfterDis1"].Value);
                                            cgst9 += Convert.ToDecimal(grid.Rows[j].Cells["amtCgst"].Value);
                                            sgst9 += Convert.ToDecimal(grid.Rows[j].Cells["amtSgst"].Value);
                                        }
                                        else
                                        {
                                            tax18 -= Convert.ToDecimal(grid.Rows[j].Cells["amtAfterDis1"].Value);
                                            cgst9 -= Convert.ToDecimal(grid.Rows[j].Cells["amtCgst"].Value);
                                            sgst9 -= Convert.ToDecimal(grid.Rows[j].Cells["amtSgst"].Value);
                                        }
                                    }
                                    else if (Convert.ToDecimal(grid.Rows[j].Cells["cgst"].Value) == 14)
                                    {
                                        if (nrf != 'R')
                                        {
                                            tax28 += Convert.ToDecimal(grid.Rows[j].Cells["amtAfterDis1"].Value);
                                            cgst14 += Convert.ToDecimal(grid.Rows[j].Cells["amtCgst"].Value);
                                            sgst14 += Convert.ToDecimal(grid.Rows[j].Cells["amtSgst"].Value);
                                        }
                                        else
                                        {
                                            tax28 -= Convert.ToDecimal(grid.Rows[j].Cells["amtAfterDis1"].Value);
                                            cgst14 -= Convert.ToDecimal(grid.Rows[j].Cells["amtCgst"].Value);
                                            sgst14 -= Convert.ToDecimal(grid.Rows[j].Cells["amtSgst"].Value);
                                        }
                                    }
                                    else
                                    {
                                        if (nrf != 'R')
                                        {
                                            exampt += Convert.ToDecimal(grid.Rows[j].Cells["amtAfterDis1"].Value);
                                        }
                                        else
                                        {
                                            exampt -= Convert.ToDecimal(grid.Rows[j].Cells["amtAfterDis1"].Value);
                                        }
                                    }
                                }
                                else
                                {
                                    if (Convert.ToDecimal(grid.Rows[j].Cells["igst"].Value) == 5)
                                    {
                                        if (nrf != 'R')
                                        {
                                            tax5 += Convert.ToDecimal(grid.Rows[j].Cells["amtAfterDis1"].Value);
                                            igst5 += Convert.ToDecimal(grid.Rows[j].Cells["amtIgst"].Value);
                                        }
                                        else
                                        {
                                            tax5 -= Convert.ToDecimal(grid.Rows[j].Cells["amtAfterDis1"].Value);
                                            igst5 -= Convert.ToDecimal(grid.Rows[j].Cells["amtIgst"].Value);
                                        }
                                    }
                                    else if (Convert.ToDecimal(grid.Rows[j].Cells["igst"].Value) == 12)
                                    {
                                        if (nrf != 'R')
                                        {
                                            tax12 += Convert.ToDecimal(grid.Rows[j].Cells["amtAfterDis1"].Value);
                                            igst12 += Convert.ToDecimal(grid.Rows[j].Cells["amtIgst"].Value);
                                        }
                                        else
                                        {
                                            tax12 -= Convert.ToDecimal(grid.Rows[j].Cells["amtAfterDis1"].Value);
                                            igst12 -= Convert.ToDecimal(grid.Rows[j].Cells["amtIgst"].Value);
                                        }
                                    }
                                    else if (Convert.ToDecimal(grid.Rows[j].Cells["igst"].Value) == 18)
                                    {
                                        if (nrf != 'R')
                                        {
                                            tax18 += Convert.ToDecimal(grid.Rows[j].Cells["amtAfterDis1"].Value);
                                            igst18 += Convert.ToDecimal(grid.Rows[j].Cells["amtIgst"].Value);
                                        }
                                        else
                                        {
                                            tax18 -= Convert.ToDecimal(grid.Rows[j].Cells["amtAfterDis1"].Value);
                                            igst18 -= Convert.ToDecimal(grid.Rows[j].Cells["amtIgst"].Value);
                                        }
                                    }
                                    else if (Convert.ToDecimal(grid.Rows[j].Cells["igst"].Value) == 28)
                                    {
                                        if (nrf != 'R')
                                        {
                                            tax28 += Convert.ToDecimal(grid.Rows[j].Cells["amtAfterDis1"].Value);
                                            igst28 += Convert.ToDecimal(grid.Rows[j].Cells["amtIgst"].Value);
                                        }
                                        else
                                        {
                                            tax28 -= Convert.ToDecimal(grid.Rows[j].Cells["amtAfterDis1"].Value);
                                            igst28 -= Convert.ToDecimal(grid.Rows[j].Cells["amtIgst"].Value);
                                        }
                                    }
                                    else
                                    {
                                        if (nrf != 'R')
                                        {
                                            exampt += Convert.ToDecimal(grid.Rows[j].Cells["amtAfterDis1"].Value);
                                        }
                                        else
                                        {
                                            exampt -= Convert.ToDecimal(grid.Rows[j].Cells["amtAfterDis1"].Value);
                                        }
                                    }
                                }

                            }
                        }
                    }
                    // Slab and tax totals are rounded to two places, with halves going to the even
                    // digit, so 10.125 becomes 10.12. The exempt amount and profit are not
                    // rounded.
                    tax5 = Math.Round(tax5, 2);
                    tax12 = Math.Round(tax12, 2);
                    tax18 = Math.Round(tax18, 2);
                    tax28 = Math.Round(tax28, 2);
                    cgst2 = Math.Round(cgst2, 2);
                    cgst6 = Math.Round(cgst6, 2);
                    cgst9 = Math.Round(cgst9, 2);
                    cgst14 = Math.Round(cgst14, 2);
                    sgst2 = Math.Round(sgst2, 2);
                    sgst6 = Math.Round(sgst6, 2);
                    sgst9 = Math.Round(sgst9, 2);
                    sgst14 = Math.Round(sgst14, 2);
                    igst5 = Math.Round(igst5, 2);
                    igst12 = Math.Round(igst12, 2);
                    igst18 = Math.Round(igst18, 2);
                    igst28 = Math.Round(igst28, 2);
                    cessTotal = Math.Round(cessTotal, 2);

                    objBillList[i].ExemputedSale = exampt;
                    objBillList[i].TaxVal5 = tax5;
                    objBillList[i].TaxVal12 = tax12;
                    objBillList[i].TaxVal18 = tax18;
                    objBillList[i].TaxVal28 = tax28;
                    objBillList[i].Cgst2 = cgst2;
                    objBillList[i].Cgst6 = cgst6;
                    objBillList[i].Cgst9 = cgst9;
                    objBillList[i].Cgst14 = cgst14;
                    objBillList[i].Sgst2 = sgst2;
                    objBillList[i].Sgst6 = sgst6;
                    objBillList[i].Sgst9 = sgst9;
                    objBillList[i].Sgst14 = sgst14;
                    objBillList[i].Igst5 = igst5;
                    objBillList[i].Igst12 = igst12;
                    objBillList[i].Igst18 = igst18;
                    objBillList[i].Igst28 = igst28;
                    // The bill total is the taxable amount of every slab, plus all tax amounts,
                    // plus cess.
                    objBillList[i].Total = exampt + tax5 + tax12 + tax18 + tax28 + cgst2 + cgst6 + cgst9 + cgst14 + sgst2 + sgst6 + sgst9 + sgst14 + igst5 + igst12 + igst18 + igst28 + cessTotal;
                    objBillList[i].Profit = profit;
                    objBillList[i].F_CESSAMT = cessTotal;
                    // TCS is added only when the bill date falls in the TCS window and the party
                    // is marked IS_TCS. When STDT is on or after the window start the rate is
                    // 0.1%, otherwise 0.075%. For example, a total of 100000 adds 100 or 75.
                    if (F_DATE >= clsStaticMember.TCS_DATE_ST && F_DATE <= clsStaticMember.TCS_DATE_END && objAmsL.IS_TCS)
                    {
                        if (clsStaticMember.STDT >= clsStaticMember.TCS_DATE_ST)
                        {
                            objBillList[i].TCS_075 = 0m;
                            objBillList[i].TCS_PNT1 = objBillList[i].Total * 0.01m * 0.1m;
                        }
                        else
                        {
                            objBillList[i].TCS_PNT1 = 0;
                            objBillList[i].TCS_075 = objBillList[i].Total * 0.01m * 0.075m;
                        }
                        objBillList[i].Total = objBillList[i].Total + objBillList[i].TCS_075 + objBillList[i].TCS_PNT1;
                    }

                    // With S_ROOSB on, the total is rounded to a whole number and RoundOff keeps
                    // the difference. For example, 1234.56 becomes 1235 with RoundOff 0.44, and
                    // 1234.50 becomes 1234 with RoundOff −0.50.
                    if (clsBsetStaticMember.S_ROOSB)
                    {
                        decimal total_new1 = Math.Round(objBillList[i].Total);
                        objBillList[i].RoundOff = total_new1 - objBillList[i].Total;
                        objBillList[i].Total = total_new1;
                    }
                    // Resets every running total so the next bill starts from zero.
                    decimal zeroDec = 0;
                    cgst14 = cgst9 = cgst6 = cgst2 =
                    sgst14 = sgst9 = sgst6 = sgst2 =
                    igst28 = igst18 = igst12 = igst5 =
                    tax28 = tax18 = tax12 = tax5 =
                    exampt = zeroDec;

                    profit = cessTotal = zeroDec;


                }
            }
            catch (Exception ex)
            {
                clsErrorReportToLocal.Report("Sale getFinalTotal----" + ex.ToString());
                // Unlike amtCalculation, this throws the error on to the caller after logging it.
                throw;
            }
            return objBillList;
        }

    }
}
