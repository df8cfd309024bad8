/*
 * Builds the credit-note item grid and recalculates each row's amounts. gridColumn clears the grid
 * and creates named columns, some of them hidden. gridCalculation reads the visible cells of one
 * row and writes its results into those hidden columns and into amt. gridColumn must run before
 * gridCalculation, because the calculation finds cells by these column names. The same IsIgst flag
 * should go to both, so the tax columns that are shown match the tax that is charged.
 */
using GstBilling.AppClass;
using GstBilling.Calculations;
using GstBilling.DbClass;
using GstBilling.GridClass;
using System;
using System.Windows.Forms;

namespace GstBilling.Entry
{
    class clsCreditNoteIssueExtension
    {
        internal void gridColumn(DataGridView gridMain, bool IsIgst)
        {
            // Clearing first means the grid can be rebuilt, for example when IsIgst changes,
            // without duplicate columns.
            gridMain.Columns.Clear();
            clsGridAddColumn.CheckBoxColumnInsert(gridMain, 0, "chk", false);
            gridMain.Columns.Add("pname", "Product Name");
            gridMain.Columns.Add("pack", "Packing");
            gridMain.Columns.Add("batNo", "Batch No.");
            gridMain.Columns.Add("mrp", "M.R.P.");
            gridMain.Columns.Add("exp", "Expiry");
            gridMain.Columns.Add("invNo", "Invoice No.");
            gridMain.Columns.Add("invDt", "Invoice Date");
            gridMain.Columns.Add("sqnt", "Sale Qty");
            gridMain.Columns.Add("free", "Free");
            gridMain.Columns.Add("typ", "Type");
            gridMain.Columns.Add("IsTaxRefund", "Tax Refund");
            gridMain.Columns.Add("rate", "Rate");
            gridMain.Columns.Add("cgst", "CGST");
            gridMain.Columns.Add("sgst", "SGST");
            gridMain.Columns.Add("igst", "IGST");
            gridMain.Columns.Add("disc", "Disc%");
            gridMain.Columns.Add("amt", "Amount");
            // The hidden columns below hold intermediate values that gridCalculation writes;
            // renaming any of them breaks that method.
            gridMain.Columns.Add("rptId", "rptId");
            gridMain.Columns.Add("pureqnt", "Pure Qnt");
            gridMain.Columns.Add("amtAfterDeal", "amtAfterDeal");
            gridMain.Columns.Add("amtAfterDis1", "amtAfterDis1");
            gridMain.Columns.Add("amtCgst", "amtCgst");
            gridMain.Columns.Add("amtSgst", "amtSgst");
            gridMain.Columns.Add("amtIgst", "amtIgst");
            gridMain.Columns["rptId"].Visible = false;
            gridMain.Columns["pureqnt"].Visible = false;
            gridMain.Columns["amtAfterDeal"].Visible = false;
            gridMain.Columns["amtAfterDis1"].Visible = false;
            gridMain.Columns["amtCgst"].Visible = false;
            gridMain.Columns["amtSgst"].Visible = false;
            gridMain.Columns["amtIgst"].Visible = false;
            gridMain.Columns["pureqnt"].Visible = false;
            // Only one tax scheme is shown: IGST alone, or CGST and SGST together.
            if (IsIgst)
            {
                gridMain.Columns["cgst"].Visible = false;
                gridMain.Columns["sgst"].Visible = false;
            }
            else
            {
                gridMain.Columns["igst"].Visible = false;
            }
            gridMain.Columns["chk"].Width = 40;
            gridMain.Columns["pname"].Width = 240;
            gridMain.Columns["pack"].Width = 80;
            gridMain.Columns["batNo"].Width = 110;
            gridMain.Columns["mrp"].Width = 80;
            gridMain.Columns["exp"].Width = 60;
            gridMain.Columns["invNo"].Width = 90;
            gridMain.Columns["invDt"].Width = 110;
            gridMain.Columns["sqnt"].Width = 100;
            gridMain.Columns["free"].Width = 80;
            gridMain.Columns["typ"].Width = 50;
            gridMain.Columns["IsTaxRefund"].Width = 90;
            gridMain.Columns["rate"].Width = 80;
            gridMain.Columns["cgst"].Width = 60;
            gridMain.Columns["sgst"].Width = 60;
            gridMain.Columns["igst"].Width = 60;
            gridMain.Columns["disc"].Width = 100;
            gridMain.Columns["amt"].Width = 100;
            gridMain.Columns["mrp"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["sqnt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["rate"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["cgst"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["sgst"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["igst"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["disc"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["amt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // Of the visible columns, only chk and invDt are left editable.
            gridMain.Columns["pname"].ReadOnly = true;
            gridMain.Columns["pack"].ReadOnly = true;
            gridMain.Columns["batNo"].ReadOnly = true;
            gridMain.Columns["mrp"].ReadOnly = true;
            gridMain.Columns["exp"].ReadOnly = true;
            gridMain.Columns["invNo"].ReadOnly = true;
            gridMain.Columns["sqnt"].ReadOnly = true;
            gridMain.Columns["free"].ReadOnly = true;
            gridMain.Columns["typ"].ReadOnly = true;
            gridMain.Columns["IsTaxRefund"].ReadOnly = true;
            gridMain.Columns["rate"].ReadOnly = true;
            gridMain.Columns["cgst"].ReadOnly = true;
            gridMain.Columns["sgst"].ReadOnly = true;
            gridMain.Columns["igst"].ReadOnly = true;
            gridMain.Columns["disc"].ReadOnly = true;
            gridMain.Columns["amt"].ReadOnly = true;
            if (clsStaticMember.IsBigFont)
            {
                clsGridDesign.GridDesign_Purchase_BigFont(gridMain, false);
            }
            else
            {
                clsGridDesign.GridDesign_Purchase(gridMain, false);
            }
            // Rows cannot be added or removed from the grid itself, only by code.
            gridMain.AllowUserToAddRows = false;
            gridMain.AllowUserToDeleteRows = false;
        }
        /// <summary>
        /// Computes one row in stages: the quantity after the deal, the amount after the deal, the
        /// amount after the discount, tax when the item is a tax refund, and the final amount. Each
        /// stage is stored in its own column.
        /// </summary>
        internal void gridCalculation(DataGridViewRow gr, bool IsIgst)
        {
            decimal disc = 0;
            decimal disc1 = 0;
            decimal cgst = 0;
            decimal sgst = 0;
            decimal igst = 0;
            decimal rate = 0;
            // An empty disc cell means no discount; rate, cgst, sgst and igst convert null to 0.
            if (gr.Cells["disc"].Value != null) disc = Convert.ToDecimal(gr.Cells["disc"].Value);
            rate = Convert.ToDecimal(gr.Cells["rate"].Value);
            cgst = Convert.ToDecimal(gr.Cells["cgst"].Value);
            sgst = Convert.ToDecimal(gr.Cells["sgst"].Value);
            igst = Convert.ToDecimal(gr.Cells["igst"].Value);

            string dealString = "";
            if (gr.Cells["free"].Value != null) dealString = gr.Cells["free"].Value.ToString();

            decimal qnt = Convert.ToDecimal(gr.Cells["sqnt"].Value);
            // A deal written as "a+b" passes both numbers and the sale quantity to
            // clsDealCalculation.pdealmethodforposstive to get pureqnt; any other deal text leaves
            // pureqnt equal to the sale quantity.
            if (dealString.Contains("+"))
            {
                string[] deals = dealString.Split('+');
                gr.Cells["pureqnt"].Value = clsDealCalculation.pdealmethodforposstive(Convert.ToDecimal(deals[0]), Convert.ToDecimal(deals[1]), qnt);
            }
            else
            {
                gr.Cells["pureqnt"].Value = qnt;
            }
            decimal amt1 = 0;
            decimal pureQnt = Convert.ToDecimal(gr.Cells["pureqnt"].Value);
            // A percent deal cuts the amount: pureQnt 10, rate 50 and "10%" give 500 - 50 =
            // 450.00.
            if (dealString.Contains("%"))
            {
                // Deal=10%
                amt1 = pureQnt * rate;
                decimal deal = decimal.Parse(dealString.Remove(dealString.Length - 1));
                decimal discAmount = amt1 * deal * .01M;
                gr.Cells["amtAfterDeal"].Value = (amt1 - discAmount).ToString("0.00");
            }
            else if (System.Text.RegularExpressions.Regex.IsMatch(dealString, @"^\d+\.\d{0,2}$"))
            {
                // decimal Type=9.50/9.5
                amt1 = pureQnt * rate;
                decimal freerate = Convert.ToDecimal(dealString);
                decimal freeamt = freerate * pureQnt;
                gr.Cells["amtAfterDeal"].Value = (amt1 - freeamt).ToString("0.00");
            }
            else
            {
                amt1 = pureQnt * rate;
                gr.Cells["amtAfterDeal"].Value = amt1.ToString("0.00");
            }
            // Later stages use the value read back from the cell, already rounded to two decimals.
            decimal amtAfterDeal = Convert.ToDecimal(gr.Cells["amtAfterDeal"].Value);
            decimal amtAfterDis2 = 0;
            decimal amtAfterDis1 = 0;
            decimal finalAmount = 0;
            // A disc of 5 on 450 removes 22.50 and leaves 427.50; amtAfterDis1 then holds that net
            // amount, not the discount.
            if (disc != 0)
            {
                amtAfterDis1 = amtAfterDeal * disc * .01M;
                amtAfterDis2 = amtAfterDeal - amtAfterDis1;
            }
            else
            {
                amtAfterDis2 = amtAfterDeal;
            }
            // disc1 starts at 0 and is not changed in this method.
            if (disc1 != 0)
            {
                amtAfterDis2 = amtAfterDis2 - ((amtAfterDis2 * disc1) * .01M);
            }
            gr.Cells["amtAfterDis1"].Value = amtAfterDis2.ToString("0.00");
            decimal amtCgst = 0;
            decimal amtSgst = 0;
            decimal amtIgst = 0;
            // The IsTaxRefund cell must hold a value, since ToString is called on it directly; any
            // value other than "Y" gives zero tax.
            string IsTaxRefund = gr.Cells["IsTaxRefund"].Value.ToString();
            if (IsTaxRefund == "Y")
            {
                if (!IsIgst)
                {
                    // With cgst 6 and sgst 6 on 427.50, each tax is 25.65.
                    amtCgst = amtAfterDis2 * cgst * .01M;
                    amtSgst = amtAfterDis2 * sgst * .01M;
                }
                else
                {
                    amtIgst = amtAfterDis2 * igst * .01M;
                }
            }
            gr.Cells["amtCgst"].Value = amtCgst.ToString("0.00");
            gr.Cells["amtSgst"].Value = amtSgst.ToString("0.00");
            gr.Cells["amtIgst"].Value = amtIgst.ToString("0.00");

            // The final amount adds the unrounded tax values; in the example 427.50 + 25.65 +
            // 25.65 gives 478.80.
            if (!IsIgst)
            {
                finalAmount = amtAfterDis2 + amtCgst + amtSgst;
            }
            else
            {
                finalAmount = amtAfterDis2 + amtIgst;
            }
            gr.Cells["amt"].Value = finalAmount.ToString("0.00");
        }
    }
}
