/*
 * Drives the self breakage entry grid. It builds the grid's columns, copies a product chosen from
 * a stock list into the current row, checks each typed quantity against that row's stock, moves
 * stock through a PPT object, and works out the row's amount after deal, discounts and GST. The
 * column names created in gridColumn are the keys every other method reads, so renaming one means
 * changing them all. Each row's hidden lqnt cell records the quantity already applied to stock.
 * The two updateStock methods keep it in step with each change, and revertStockOnReferesh undoes
 * it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GstBilling.GridClass;
using GstBilling.DbClass;
using GstBilling.UserCustomControl;
using GstBilling.AppClass;
using GstBilling.Calculations;
using System.Text.RegularExpressions;

namespace GstBilling.Entry
{
    class clsSelfBreakageExtension
    {
        /// <summary>
        /// Shared by every stock method: F_RECSTO and F_BQNT13 are set on it just before each
        /// updateStockR call, and they keep their values between calls.
        /// </summary>
        PPT objPpt = new PPT();
        RPT objRpt = new RPT();

        internal void gridColumn(DataGridView gridMain)
        {
            // Visible columns come first. The rest hold values copied from the product list for
            // the stock and amount methods, and they are hidden below.
            gridMain.Columns.Add("pname", "Product Name");
            gridMain.Columns.Add("pack", "Packing");
            gridMain.Columns.Add("batNo", "Batch");
            gridMain.Columns.Add("mrp", "M.R.P.");
            gridMain.Columns.Add("exp", "Expiry");
            gridMain.Columns.Add("invNo", "Invoic No.");
            gridMain.Columns.Add("invDt", "invDt");
            gridMain.Columns.Add("qnt", "Qty");
            gridMain.Columns.Add("f", "Type");
            gridMain.Columns.Add("trade", "Trade");
            gridMain.Columns.Add("amt", "Amount");
            gridMain.Columns.Add("pmsid", "pmsid");
            gridMain.Columns.Add("amsid", "amsid");
            gridMain.Columns.Add("pptid", "pptid");
            gridMain.Columns.Add("rptid", "rptid");
            gridMain.Columns.Add("ostock", "ostock");
            gridMain.Columns.Add("lqnt", "lqnt");
            gridMain.Columns.Add("recsto", "recsto");
            gridMain.Columns.Add("presstrate", "presstrate");
            gridMain.Columns.Add("dis1", "dis1");
            gridMain.Columns.Add("dis2", "dis2");
            gridMain.Columns.Add("pdeal", "pdeal");
            gridMain.Columns.Add("pureqnt", "pureqnt");
            gridMain.Columns.Add("amtAfterDeal", "amtAfterDeal");
            gridMain.Columns.Add("amtAfterDis1", "amtAfterDis1");
            gridMain.Columns.Add("cgst", "cgst");
            gridMain.Columns.Add("sgst", "sgst");
            gridMain.Columns.Add("igst", "igst");
            gridMain.Columns.Add("amtCgst", "amtCgst");
            gridMain.Columns.Add("amtSgst", "amtSgst");
            gridMain.Columns.Add("amtIgst", "amtIgst");
            gridMain.Columns.Add("hsn", "hsn");

            // Descriptive cells are read-only, leaving pname, qnt and f editable; just after the
            // hidden columns, qnt input is capped at five characters and f at one.
            gridMain.Columns["pack"].ReadOnly = true;
            gridMain.Columns["batNo"].ReadOnly = true;
            gridMain.Columns["mrp"].ReadOnly = true;
            gridMain.Columns["exp"].ReadOnly = true;
            gridMain.Columns["trade"].ReadOnly = true;
            gridMain.Columns["amt"].ReadOnly = true;
            gridMain.Columns["invNo"].ReadOnly = true;

            gridMain.Columns["pname"].Width = 230;
            gridMain.Columns["pack"].Width = 80;
            gridMain.Columns["batNo"].Width = 100;
            gridMain.Columns["mrp"].Width = 70;
            gridMain.Columns["exp"].Width = 70;
            gridMain.Columns["invNo"].Width = 120;
            gridMain.Columns["qnt"].Width = 70;
            gridMain.Columns["f"].Width = 50;
            gridMain.Columns["trade"].Width = 90;
            gridMain.Columns["amt"].Width = 100;

            gridMain.Columns["pmsid"].Visible = false;
            gridMain.Columns["amsid"].Visible = false;
            gridMain.Columns["pptid"].Visible = false;
            gridMain.Columns["rptid"].Visible = false;
            gridMain.Columns["ostock"].Visible = false;
            gridMain.Columns["lqnt"].Visible = false;
            gridMain.Columns["recsto"].Visible = false;
            gridMain.Columns["invDt"].Visible = false;
            gridMain.Columns["presstrate"].Visible = false;
            gridMain.Columns["dis1"].Visible = false;
            gridMain.Columns["dis2"].Visible = false;
            gridMain.Columns["pdeal"].Visible = false;
            gridMain.Columns["pureqnt"].Visible = false;
            gridMain.Columns["amtAfterDeal"].Visible = false;
            gridMain.Columns["amtAfterDis1"].Visible = false;
            gridMain.Columns["cgst"].Visible = false;
            gridMain.Columns["sgst"].Visible = false;
            gridMain.Columns["igst"].Visible = false;
            gridMain.Columns["amtCgst"].Visible = false;
            gridMain.Columns["amtSgst"].Visible = false;
            gridMain.Columns["amtIgst"].Visible = false;
            gridMain.Columns["hsn"].Visible = false;

            (gridMain.Columns["qnt"] as DataGridViewTextBoxColumn).MaxInputLength = 5;
            (gridMain.Columns["f"] as DataGridViewTextBoxColumn).MaxInputLength = 1;

            gridMain.Columns["mrp"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["qnt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["trade"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["amt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            // The shared purchase grid style is chosen by the global big-font setting.
            if (clsStaticMember.IsBigFont)
            {
                clsGridDesign.GridDesign_Purchase_BigFont(gridMain, false);
            }
            else
            {
                clsGridDesign.GridDesign_Purchase(gridMain, false);
            }

        }

        internal void hideProductListColumn(ucProductListStock ucProdLstStck)
        {
            try
            {
                // If a name is missing from the list grid, the lookup throws and the catch leaves
                // the columns after it as they were.
                ucProdLstStck.GridSaleItem.Columns["Net.Rate"].Visible = false;
                ucProdLstStck.GridSaleItem.Columns["Sale-Deal"].Visible = false;
                ucProdLstStck.GridSaleItem.Columns["Box"].Visible = false;
                ucProdLstStck.GridSaleItem.Columns["Rack"].Visible = false;
                ucProdLstStck.GridSaleItem.Columns["Phone Office"].Visible = false;
                ucProdLstStck.GridSaleItem.Columns["Inv.Date"].Visible = false;
                ucProdLstStck.GridSaleItem.Columns["CGST"].Visible = false;
                ucProdLstStck.GridSaleItem.Columns["SGST"].Visible = false;
                ucProdLstStck.GridSaleItem.Columns["IGST"].Visible = false;
                ucProdLstStck.GridSaleItem.Columns["Discount 2"].Visible = false;
            }
            catch { }
        }

        internal void productSelectedFromList(ucProductListStock ucProdLstStck, DataGridView gridMain, ucCurrentStockPnl pnlStock)
        {
            // Acts only when the list's current row has an ID, so a row without one selects
            // nothing.
            if (ucProdLstStck.GridSaleItem.CurrentRow.Cells["ID"].Value != null)
            {
                // Copies identifiers, display fields, stock, tax rates, rate, discounts, deal and
                // HSN into the current row's cells, which gridCalculation and the stock methods
                // read later.
                gridMain.CurrentRow.Cells["amsid"].Value = ucProdLstStck.GridSaleItem.CurrentRow.Cells["AMS_ID"].Value;
                gridMain.CurrentRow.Cells["pmsid"].Value = ucProdLstStck.GridSaleItem.CurrentRow.Cells["PMS_ID"].Value;
                gridMain.CurrentRow.Cells["pptid"].Value = ucProdLstStck.GridSaleItem.CurrentRow.Cells["ID"].Value;
                gridMain.CurrentRow.Cells["pname"].Value = ucProdLstStck.GridSaleItem.CurrentRow.Cells["Product Name"].Value;
                gridMain.CurrentRow.Cells["pack"].Value = ucProdLstStck.GridSaleItem.CurrentRow.Cells["Packing"].Value;
                gridMain.CurrentRow.Cells["batNo"].Value = ucProdLstStck.GridSaleItem.CurrentRow.Cells["Batch"].Value;
                gridMain.CurrentRow.Cells["mrp"].Value = ucProdLstStck.GridSaleItem.CurrentRow.Cells["M.R.P."].Value;
                gridMain.CurrentRow.Cells["exp"].Value = ucProdLstStck.GridSaleItem.CurrentRow.Cells["Expiry"].Value;
                gridMain.CurrentRow.Cells["invNo"].Value = ucProdLstStck.GridSaleItem.CurrentRow.Cells["Inv.No."].Value;
                gridMain.CurrentRow.Cells["invDt"].Value = ucProdLstStck.GridSaleItem.CurrentRow.Cells["Inv.Date"].Value;
                gridMain.CurrentRow.Cells["trade"].Value = ucProdLstStck.GridSaleItem.CurrentRow.Cells["Trade"].Value;
                gridMain.CurrentRow.Cells["ostock"].Value = ucProdLstStck.GridSaleItem.CurrentRow.Cells["Stock"].Value;
                gridMain.CurrentRow.Cells["recsto"].Value = ucProdLstStck.GridSaleItem.CurrentRow.Cells["F_RECSTO"].Value;
                // No stock has been applied for this row yet, so the quantity recorded against
                // stock starts at zero.
                gridMain.CurrentRow.Cells["lqnt"].Value = "0";
                gridMain.CurrentRow.Cells["cgst"].Value = ucProdLstStck.GridSaleItem.CurrentRow.Cells["CGST"].Value;
                gridMain.CurrentRow.Cells["sgst"].Value = ucProdLstStck.GridSaleItem.CurrentRow.Cells["SGST"].Value;
                gridMain.CurrentRow.Cells["igst"].Value = ucProdLstStck.GridSaleItem.CurrentRow.Cells["IGST"].Value;
                gridMain.CurrentRow.Cells["presstrate"].Value = ucProdLstStck.GridSaleItem.CurrentRow.Cells["St.Rate"].Value;
                gridMain.CurrentRow.Cells["dis1"].Value = ucProdLstStck.GridSaleItem.CurrentRow.Cells["Discount"].Value;
                gridMain.CurrentRow.Cells["dis2"].Value = ucProdLstStck.GridSaleItem.CurrentRow.Cells["Discount 2"].Value;
                gridMain.CurrentRow.Cells["pdeal"].Value = ucProdLstStck.GridSaleItem.CurrentRow.Cells["Purchase-Deal"].Value;
                gridMain.CurrentRow.Cells["hsn"].Value = ucProdLstStck.GridSaleItem.CurrentRow.Cells["HSN"].Value;

                ucProdLstStck.Hide();
                // Focus moves to the quantity cell, which is opened for editing so the user types
                // the quantity next.
                gridMain.CurrentCell = gridMain.CurrentRow.Cells["qnt"];
                gridMain.CurrentCell.ReadOnly = false;
                gridMain.BeginEdit(true);
                pnlStock.LblStock.Text = gridMain.CurrentRow.Cells["ostock"].Value.ToString();
                // The stock copied from the list is shown in a panel placed just below the active
                // cell.
                clsGridCellFormating.setControlLocationBelowCell(gridMain, pnlStock);
                pnlStock.Show();
                pnlStock.BringToFront();
                pnlStock.Enable(true);
            }
        }

        internal void updateStock(DataGridView gridMain, DataGridViewCellValidatingEventArgs e, ucCurrentStockPnl pnlStock)
        {
            // A blank or non-numeric entry keeps the user in the cell, as no quantity can be read
            // from it.
            decimal qnt;
            if (!decimal.TryParse(e.FormattedValue.ToString(), out qnt))
            {
                gridMain.BeginEdit(true);
                e.Cancel = true;
                return;
            }
            // ostock is the figure copied when the product was chosen, and nothing here lowers it.
            // Each new quantity is checked against that figure, not against what remains after
            // earlier edits.
            decimal ostock = Convert.ToDecimal(gridMain.CurrentRow.Cells["ostock"].Value);
            decimal lastQnt = Convert.ToDecimal(gridMain.CurrentRow.Cells["lqnt"].Value);

            if ((qnt <= ostock))
            {
                // Only the change since the last applied quantity is sent, negated. For example,
                // lqnt 3 and a new entry of 5 give qntDif 2 and F_BQNT13 -2. lqnt then becomes 5,
                // so entering 5 again sends 0.
                decimal qntDif = -lastQnt + qnt;
                objPpt.F_RECSTO = Convert.ToInt32(gridMain.CurrentRow.Cells["recsto"].Value);
                objPpt.F_BQNT13 = -qntDif;
                objPpt.updateStockR();
                gridMain.CurrentRow.Cells["lqnt"].Value = qnt;
            }
            else
            {
                // A quantity above ostock is refused and focus stays in the cell; lqnt and stock
                // are left as they were.
                MessageBox.Show("Low Stock...", "Self Breakage", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                gridMain.BeginEdit(true);
                e.Cancel = true;
            }
        }

        internal void updateStock_AutoFill(DataGridViewRow gr)
        {
            // Does the same stock step as updateStock for a row filled without typing. A null
            // quantity converts to 0, and a quantity above ostock is skipped without a message,
            // leaving lqnt unchanged.
            decimal qnt = Convert.ToDecimal(gr.Cells["qnt"].Value);
            decimal ostock = Convert.ToDecimal(gr.Cells["ostock"].Value);
            decimal lastQnt = Convert.ToDecimal(gr.Cells["lqnt"].Value);

            if (qnt <= ostock)
            {
                decimal qntDif = -lastQnt + qnt;
                objPpt.F_RECSTO = Convert.ToInt32(gr.Cells["recsto"].Value);
                objPpt.F_BQNT13 = -qntDif;
                objPpt.updateStockR();
                gr.Cells["lqnt"].Value = qnt;
            }
        }

        internal void revertStockOnReferesh(DataGridView gridMain)
        {
            // For each row, the F_BQNT13 values sent so far add up to minus its lqnt, so sending
            // +lqnt cancels them. For example, edits of 3 and then 5 sent -3 and -2, and this
            // sends 5.
            foreach (DataGridViewRow gr in gridMain.Rows)
            {
                // Rows without recsto, such as the grid's empty new row, never moved stock and are
                // skipped.
                if (gr.Cells["recsto"].Value != null)
                {
                    decimal qnt = Convert.ToDecimal(gr.Cells["lqnt"].Value);

                    objPpt.F_RECSTO = Convert.ToInt32(gr.Cells["recsto"].Value);

                    objPpt.F_BQNT13 = qnt;

                    objPpt.updateStockR();
                }
            }
        }
        /// <summary>
        /// Works in a fixed order: quantity after deal, amount after deal, two compounding
        /// discounts, then either CGST plus SGST or IGST alone as IsIgst selects. Each stage is
        /// written to its cell as text with two decimals.
        /// </summary>
        internal void gridCalculation(DataGridViewRow gr, bool IsIgst)
        {
            decimal dis1 = new decimal();
            decimal dis2 = new decimal();
            decimal cgst = new decimal();
            decimal sgst = new decimal();
            decimal igst = new decimal();
            decimal rate = new decimal();

            // An empty discount cell leaves that discount at zero, which skips its step below.
            if (gr.Cells["dis1"].Value != null)
            {
                dis1 = Convert.ToDecimal(gr.Cells["dis1"].Value);
            }

            if (gr.Cells["dis2"].Value != null)
            {
                dis2 = Convert.ToDecimal(gr.Cells["dis2"].Value);
            }

            // Null rate or tax cells convert to zero through Convert.ToDecimal.
            rate = Convert.ToDecimal(gr.Cells["presstrate"].Value);
            cgst = Convert.ToDecimal(gr.Cells["cgst"].Value);
            sgst = Convert.ToDecimal(gr.Cells["sgst"].Value);
            igst = Convert.ToDecimal(gr.Cells["igst"].Value);

            string pdeal = "";
            if (gr.Cells["pdeal"].Value != null)
            {
                pdeal = gr.Cells["pdeal"].Value.ToString();
            }

            decimal tbXQty = Convert.ToDecimal(gr.Cells["qnt"].Value);

            // A deal written as two numbers joined by '+' is passed with the typed quantity to
            // clsDealCalculation to set pureqnt. Any other deal leaves pureqnt equal to the typed
            // quantity.
            if (pdeal.Contains("+"))
            {
                string[] parts = pdeal.Split('+');
                gr.Cells["pureqnt"].Value = clsDealCalculation.pdealmethodforposstive(Convert.ToDecimal(parts[0]), Convert.ToDecimal(parts[1]), tbXQty);
            }
            else
            {
                gr.Cells["pureqnt"].Value = tbXQty;
            }

            decimal amtAfterDeal = 0;
            decimal amt = Convert.ToDecimal(gr.Cells["pureqnt"].Value);
            // A deal containing '%' has its last character dropped and the rest read as a
            // percentage taken off. For example, pureqnt 10 at rate 20 gives 200, and a 5% deal
            // leaves 200 - 10 = 190.00.
            if (pdeal.Contains("%"))
            {
                amtAfterDeal = amt * rate;
                decimal p = decimal.Parse(pdeal.Remove(pdeal.Length - 1));
                decimal t = amtAfterDeal * p * 0.01M;
                gr.Cells["amtAfterDeal"].Value = (amtAfterDeal - t).ToString("0.00");
            }
            else if (Regex.IsMatch(pdeal, @"^\d+\.\d{0,2}$"))
            {
                // A deal of digits with a point and up to two decimals, such as 1.50, is taken off
                // per unit: 10 units at 20 give 200 - 15 = 185.00. A whole number like 2, or a '+'
                // deal, does not match and falls through to the plain amount.
                amtAfterDeal = amt * rate;
                decimal a = Convert.ToDecimal(pdeal);
                decimal c = a * amt;
                gr.Cells["amtAfterDeal"].Value = (amtAfterDeal - c).ToString("0.00");
            }
            else
            {
                amtAfterDeal = amt * rate;
                gr.Cells["amtAfterDeal"].Value = amtAfterDeal.ToString("0.00");
            }

            // The amount is read back from its two-decimal text, so rounding at this stage carries
            // into the discounts.
            decimal amtBeforeDis = Convert.ToDecimal(gr.Cells["amtAfterDeal"].Value);
            decimal amtDis1 = 0;

            // The discounts compound. For example, 190.00 with dis1 10 gives 171.00, and dis2 5
            // then takes 5% of 171.00, leaving 162.45.
            if (dis1 != 0)
            {
                decimal disamt1 = amtBeforeDis * dis1 * 0.01M;
                amtDis1 = amtBeforeDis - disamt1;
            }
            else
            {
                amtDis1 = amtBeforeDis;
            }

            if (dis2 != 0)
            {
                amtDis1 = amtDis1 - amtDis1 * dis2 * 0.01M;
            }

            // Only the displayed text is rounded; the tax below uses amtDis1 at full precision.
            gr.Cells["amtAfterDis1"].Value = amtDis1.ToString("0.00");

            decimal cgstamt = 0;
            decimal sdgtamt = 0;
            decimal igstamt = 0;

            if (IsIgst == false)
            {
                // With CGST 6 and SGST 6, 162.45 gives 9.747 for each tax, shown as 9.75.
                cgstamt = amtDis1 * cgst * 0.01M;
                sdgtamt = amtDis1 * sgst * 0.01M;
            }
            else
            {
                igstamt = amtDis1 * igst * 0.01M;
            }

            gr.Cells["amtCgst"].Value = cgstamt.ToString("0.00");
            gr.Cells["amtSgst"].Value = sdgtamt.ToString("0.00");
            gr.Cells["amtIgst"].Value = igstamt.ToString("0.00");

            decimal amtAftergst = 0;

            if (IsIgst == false)
            {
                // The total uses the unrounded tax values, so it can differ from the sum of the
                // displayed parts. For example, 162.45 + 9.747 + 9.747 = 181.944, shown as 181.94,
                // while the displayed parts add up to 181.95.
                amtAftergst = amtDis1 + cgstamt + sdgtamt;
            }
            else
            {
                amtAftergst = amtDis1 + igstamt;
            }

            gr.Cells["amt"].Value = amtAftergst.ToString("0.00");

        }
    }
}
