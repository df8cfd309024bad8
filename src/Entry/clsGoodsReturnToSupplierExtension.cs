/*
 * Supports the screen for returning goods to a supplier. gridColumn builds the grid's visible
 * columns and its hidden working columns. showFooterDetail and clearFooterDetail fill or reset the
 * footer panel from the hidden values of the current row. amtCalculation recomputes one row's
 * money values: it applies the purchase deal, then the discount, then GST, and writes each stage
 * into its own column. The column names created here are the keys the other two methods read and
 * write, so renaming one means changing it everywhere.
 */
using GstBilling.AppClass;
using GstBilling.Calculations;
using GstBilling.GridClass;
using GstBilling.UcDisplay;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace GstBilling.Entry
{
    class clsGoodsReturnToSupplierExtension
    {
        /// <summary>
        /// Of the visible columns, only the "chk" checkbox and the "qnt" return quantity are left
        /// editable. The others are set read-only further down.
        /// </summary>
        internal void gridColumn(DataGridView gridMain)
        {
            clsGridAddColumn.CheckBoxColumnInsert(gridMain, 0, "chk", false);
            gridMain.Columns.Add("pname", "Product Name");
            gridMain.Columns.Add("batNo", "Batch");
            gridMain.Columns.Add("mrp", "M.R.P.");
            gridMain.Columns.Add("exp", "Expiry");
            gridMain.Columns.Add("invNo", "Invoice No.");
            gridMain.Columns.Add("qnt", "Return Qty");
            gridMain.Columns.Add("typ", "Type");
            gridMain.Columns.Add("rate", "Rate");
            gridMain.Columns.Add("pack", "Packing");
            gridMain.Columns.Add("pdeal", "PurDeal");
            gridMain.Columns.Add("invDt", "Inv.Date");
            gridMain.Columns.Add("trade", "Trade");
            gridMain.Columns.Add("stRate", "St.Rate");
            gridMain.Columns.Add("amt", "Amount");
            gridMain.Columns.Add("pRate", "pRate");
            gridMain.Columns.Add("pptAmsId", "pptAmsId");
            gridMain.Columns.Add("sptAmsId", "sptAmsId");
            gridMain.Columns.Add("rptId", "rptid");
            gridMain.Columns.Add("purDeal", "purDeal");
            gridMain.Columns.Add("purDisc", "purDisc");
            gridMain.Columns.Add("finalAmt", "finalAmt");
            // These blank-header columns are hidden and hold the intermediate and final results
            // that amtCalculation writes.
            gridMain.Columns.Add("pureQnt", "");
            gridMain.Columns.Add("cgst", "");
            gridMain.Columns.Add("sgst", "");
            gridMain.Columns.Add("igst", "");
            gridMain.Columns.Add("amtAfterDeal", "");
            gridMain.Columns.Add("amtAfterDis1", "");
            gridMain.Columns.Add("amtCgst", "");
            gridMain.Columns.Add("amtSgst", "");
            gridMain.Columns.Add("amtIgst", "");
            gridMain.Columns["chk"].Width = 40;
            gridMain.Columns["batNo"].Width = 110;
            gridMain.Columns["pname"].Width = 215;
            gridMain.Columns["mrp"].Width = 80;
            gridMain.Columns["exp"].Width = 60;
            gridMain.Columns["invNo"].Width = 125;
            gridMain.Columns["qnt"].Width = 120;
            gridMain.Columns["typ"].Width = 50;
            gridMain.Columns["rate"].Width = 80;
            gridMain.Columns["trade"].Visible = false;
            gridMain.Columns["pdeal"].Visible = false;
            gridMain.Columns["pack"].Visible = false;
            gridMain.Columns["invDt"].Visible = false;
            gridMain.Columns["stRate"].Visible = false;
            gridMain.Columns["pRate"].Visible = false;
            gridMain.Columns["sptAmsId"].Visible = false;
            gridMain.Columns["pptAmsId"].Visible = false;
            gridMain.Columns["rptId"].Visible = false;
            gridMain.Columns["purDeal"].Visible = false;
            gridMain.Columns["purDisc"].Visible = false;
            gridMain.Columns["finalAmt"].Visible = false;
            gridMain.Columns["pureQnt"].Visible = false;
            gridMain.Columns["cgst"].Visible = false;
            gridMain.Columns["sgst"].Visible = false;
            gridMain.Columns["igst"].Visible = false;
            gridMain.Columns["amtAfterDeal"].Visible = false;
            gridMain.Columns["amtAfterDis1"].Visible = false;
            gridMain.Columns["amtCgst"].Visible = false;
            gridMain.Columns["amtSgst"].Visible = false;
            gridMain.Columns["amtIgst"].Visible = false;
            gridMain.Columns["pname"].ReadOnly = true;
            gridMain.Columns["batNo"].ReadOnly = true;
            gridMain.Columns["mrp"].ReadOnly = true;
            gridMain.Columns["exp"].ReadOnly = true;
            gridMain.Columns["invNo"].ReadOnly = true;
            gridMain.Columns["typ"].ReadOnly = true;
            gridMain.Columns["rate"].ReadOnly = true;
            gridMain.Columns["amt"].ReadOnly = true;
            gridMain.Columns["mrp"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["qnt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["rate"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["amt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // Users cannot add or delete rows here, so every row in this grid is created by code.
            gridMain.AllowUserToAddRows = false;
            gridMain.AllowUserToDeleteRows = false;
            GridClass.clsGridDesign.GridDesign_Purchase(gridMain, false);
        }
        internal void showFooterDetail(DataGridView gridMain,ucGdrToSupplierFooterPnl pnlFooter)
        {
            // The method returns early unless the grid has focus, and then it reads only the
            // current row. DBNull cells are shown as empty text.
            if (gridMain.Focused == false) return;
            DataGridViewRow gr = gridMain.CurrentRow;
            pnlFooter.PurchaseDeal = gr.Cells["pdeal"].Value == DBNull.Value ? "" : Convert.ToString(gr.Cells["pdeal"].Value);
            pnlFooter.InvDt = gr.Cells["invDt"].Value == DBNull.Value ? "" : Convert.ToString(gr.Cells["invDt"].Value);
            pnlFooter.StRate = gr.Cells["stRate"].Value == DBNull.Value ? "" : Convert.ToString(gr.Cells["stRate"].Value);
            pnlFooter.Packing = gr.Cells["pack"].Value == DBNull.Value ? "" : Convert.ToString(gr.Cells["pack"].Value);
            // Only the first character of "typ" is passed to getTxt. A DBNull "pptAmsId" is passed
            // to getPartyNameAdr as 0.
            pnlFooter.PurchaseFrom = clsTxtOfBreakage.getTxt((gr.Cells["typ"].Value.ToString())[0])+" of "+ clsStaticMember.getPartyNameAdr(gr.Cells["pptAmsId"].Value == DBNull.Value ? 0 : Convert.ToInt32(gr.Cells["pptAmsId"].Value));
            // When there is a returning party in "sptAmsId", its name is shown in black. When
            // there is none, the label turns red and says the product is the shop's own breakage.
            if (gr.Cells["sptAmsId"].Value != DBNull.Value)
            {
                pnlFooter.LblReturnFrom.ForeColor = System.Drawing.Color.Black;
                pnlFooter.ReturnFrom = clsStaticMember.getPartyNameAdr(Convert.ToInt32(gr.Cells["sptAmsId"].Value));
            }
            else
            {
                pnlFooter.LblReturnFrom.ForeColor = System.Drawing.Color.Red;
                pnlFooter.ReturnFrom = "This Product Is of Self Breakage";
            }
        }
        internal void clearFooterDetail(ucGdrToSupplierFooterPnl pnlFooter)
        {
            // Every field goes back to "...", and the colour is set back to black, which undoes
            // the red that showFooterDetail may have set.
            pnlFooter.PurchaseDeal = "...";
            pnlFooter.InvDt = "...";
            pnlFooter.StRate = "...";
            pnlFooter.Packing = "...";
            pnlFooter.PurchaseFrom = "...";
            pnlFooter.LblReturnFrom.ForeColor = System.Drawing.Color.Black;
            pnlFooter.ReturnFrom = "...";
        }
        internal void amtCalculation(DataGridViewRow gr, bool IsIgst)
        {
            // A null row is ignored. Otherwise the rate, quantity, purDeal, purDisc and GST
            // percentages are read from this row's cells.
            if (gr == null) return;
            Decimal Disc = 0;
            Decimal CGST = 0;
            Decimal SGST = 0;
            Decimal IGST = 0;
            Decimal Rate = 0;
            Disc = gr.Cells["purDisc"].Value == null ? 0 : Convert.ToDecimal(gr.Cells["purDisc"].Value);
            Rate = Convert.ToDecimal(gr.Cells["rate"].Value);
            CGST = Convert.ToDecimal(gr.Cells["cgst"].Value);
            SGST = Convert.ToDecimal(gr.Cells["sgst"].Value);
            IGST = Convert.ToDecimal(gr.Cells["igst"].Value);
            string pDeal = gr.Cells["purDeal"].Value == null ? "" : gr.Cells["purDeal"].Value.ToString();
            Decimal qnt = Convert.ToDecimal(gr.Cells["qnt"].Value);
            string[] strp;
            // A deal of the form "a+b" reduces the quantity to the paid part; for example, "10+1"
            // with qnt 11 gives pureQnt 10. If either side fails to parse, for example "10+", the
            // full qnt is used.
            if (pDeal.Contains("+"))
            {
                 strp = pDeal.Split('+');
                Decimal left, right;
                gr.Cells["pureQnt"].Value = decimal.TryParse(strp[0], out left) && decimal.TryParse(strp[1], out right) ? clsDealCalculation.pdealmethodforposstive(left, right, qnt) : qnt;
            }
            else
            {
                gr.Cells["pureQnt"].Value = qnt;
            }

            Decimal grossAmt = 0, subPercentAmt;
            Decimal pDealper;
            Decimal less;
            Decimal puredQnt = Convert.ToDecimal(gr.Cells["pureQnt"].Value);
            // For a percentage deal such as "5%", the percentage comes off the gross amount. With
            // pureQnt 10 and rate 20, the gross is 200, 10 is taken off, and the result is
            // "190.00".
            if (pDeal.Contains("%") && decimal.TryParse(pDeal.Remove(pDeal.Length - 1), out pDealper))
            {
                grossAmt = puredQnt * Rate;
                subPercentAmt = (grossAmt * pDealper) * 0.01M;
                gr.Cells["amtAfterDeal"].Value = (grossAmt - subPercentAmt).ToString("0.00");
            }
            else if (System.Text.RegularExpressions.Regex.IsMatch(pDeal, @"^\d+\.\d{0,2}$"))
            {
                grossAmt = puredQnt * Rate;
                less = Convert.ToDecimal(pDeal);
                Decimal amtNet = less * puredQnt;
                gr.Cells["amtAfterDeal"].Value = (grossAmt - amtNet).ToString("0.00");
            }
            else
            {
                // In this branch nothing is taken off. This includes "a+b" deals, whose effect is
                // already in pureQnt.
                grossAmt = puredQnt * Rate;
                gr.Cells["amtAfterDeal"].Value = grossAmt.ToString("0.00");
            }
            // Reading the value back from its "0.00" string means the discount and GST below are
            // applied to the amount rounded to two decimals.
            Decimal amtAfterDeal = Convert.ToDecimal(gr.Cells["amtAfterDeal"].Value);
            Decimal amtAfterDis1 = 0;
            Decimal subAmtDis;
            // The discount is a percentage of the amount after the deal. For example, 190 with
            // purDisc 10 gives 171.
            if (Disc != 0)
            {
                subAmtDis = amtAfterDeal * Disc * 0.01M;
                amtAfterDis1 = amtAfterDeal - subAmtDis;
            }
            else
            {
                amtAfterDis1 = amtAfterDeal;
            }
            // The taxable value goes to both "amt", which is visible, and "amtAfterDis1", which is
            // hidden.
            gr.Cells["amt"].Value = amtAfterDis1.ToString("0.00");
            gr.Cells["amtAfterDis1"].Value= amtAfterDis1.ToString("0.00");
            Decimal amtCgst = 0;
            Decimal amtSgst = 0;
            Decimal amtIgst = 0;
            // IsIgst chooses between CGST plus SGST and IGST alone. The tax amounts of the branch
            // not taken stay 0 and are stored as "0.00".
            if (!IsIgst)
            {
                amtCgst = amtAfterDis1 * CGST * 0.01M;
                amtSgst = amtAfterDis1 * SGST * 0.01M;
            }
            else
            {
                amtIgst = amtAfterDis1 * IGST * 0.01M;
            }
            gr.Cells["amtCgst"].Value = amtCgst.ToString("0.00");
            gr.Cells["amtSgst"].Value = amtSgst.ToString("0.00");
            gr.Cells["amtIgst"].Value = amtIgst.ToString("0.00");
            Decimal finalAmt = 0;
            // The total adds the unrounded tax amounts, not their rounded strings. For example,
            // 171 with CGST 6 and SGST 6 gives 10.26 twice, so the final amount is 191.52.
            if (!IsIgst)
            {
                finalAmt = amtAfterDis1 + amtCgst + amtSgst;
            }
            else
            {
                finalAmt = amtAfterDis1 + amtIgst;
            }
            gr.Cells["finalAmt"].Value = finalAmt.ToString("0.00");
        }
    }
}
