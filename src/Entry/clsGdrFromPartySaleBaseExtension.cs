/*
 * Drives a DataGridView whose rows refer to earlier sale (S.Bill) and purchase records. gridColumn
 * builds the columns once: a short visible set for entry, plus many hidden columns that carry
 * record keys, source tax rates and intermediate amounts. fillSptDetailToGrid and
 * fillPptDetailToGrid copy an SPT or PPT record into the grid's current row. gridCalculation then
 * derives pure quantity, deal, discount, tax and the final amount for a row from those cells. The
 * fill methods reuse the objSpt and objPpt fields, so each call replaces the record loaded before.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;


namespace GstBilling.Entry
{
    class clsGdrFromPartySaleBaseExtension
    {
        
        /// <summary>
        /// Reused by every fill call: ID is set, then the record is loaded into this object's
        /// fields.
        /// </summary>
        private GstBilling.DbClass.SPT objSpt = new GstBilling.DbClass.SPT();
        private GstBilling.DbClass.PPT objPpt = new GstBilling.DbClass.PPT();
        

        /// <summary>
        /// Must run on the grid before the other methods, because they address cells by these
        /// column names.
        /// </summary>
        internal void gridColumn(DataGridView gridMain)
        {

            // Insertion order sets display order. Only the columns left visible below are shown;
            // the rest hold values that the fill methods and gridCalculation read and write.
            gridMain.Columns.Add("pname", "Product Name");
            gridMain.Columns.Add("pack", "Packing");
            gridMain.Columns.Add("batNo", "Batch");
            gridMain.Columns.Add("mrp", "M.R.P.");
            gridMain.Columns.Add("exp", "Expiry");
            gridMain.Columns.Add("sptInvNo", "S.Bill No.");
            gridMain.Columns.Add("sptInvDt", "S.Bill Date");
            gridMain.Columns.Add("qnt", "Retrun Qty");
            gridMain.Columns.Add("free", "Free");
            gridMain.Columns.Add("sptDisc", "Disc");
            gridMain.Columns.Add("typ", "Type");
            gridMain.Columns.Add("IsRefund", "Tax Refund");
            gridMain.Columns.Add("rate", "Rate");
            gridMain.Columns.Add("saleAmsId", "saleAmsId");
            gridMain.Columns.Add("amt", "Amount");
            gridMain.Columns.Add("pmsId", "pmsId");
            gridMain.Columns.Add("sptCgst", "sptCgst");
            gridMain.Columns.Add("sptSgst", "sptSgst");
            gridMain.Columns.Add("sptIgst", "sptIgst");
            gridMain.Columns.Add("pptAmsId", "pptAmsId");
            gridMain.Columns.Add("pptInvNo", "Pur.Inv.No");
            gridMain.Columns.Add("pptInvDt", "Pur.Inv.Date");
            gridMain.Columns.Add("pptDisc", "pptDisc");
            gridMain.Columns.Add("pptRecsto", "pptRecsto");
            gridMain.Columns.Add("pptTrade", "pptTrade");
            gridMain.Columns.Add("pptCgst", "pptCgst");
            gridMain.Columns.Add("pptSgst", "pptSgst");
            gridMain.Columns.Add("pptIgst", "pptIgst");
            gridMain.Columns.Add("pptId", "pptId");
            gridMain.Columns.Add("pptDeal", "Pur.Deal");
            gridMain.Columns.Add("pptStRate", "Pur.St.Rate");
            gridMain.Columns.Add("pptSaveRecsto", "pptSaveRecsto");

            gridMain.Columns.Add("pureqnt", "Pure Qnt");
            gridMain.Columns.Add("amtAfterDeal", "amtAfterDeal");
            gridMain.Columns.Add("amtAfterDis1", "amtAfterDis1");
            gridMain.Columns.Add("amtCgst", "amtCgst");
            gridMain.Columns.Add("amtSgst", "amtSgst");
            gridMain.Columns.Add("amtIgst", "amtIgst");

            gridMain.Columns.Add("rptId", "rptId");
            gridMain.Columns.Add("F_CRNOTE", "F_CRNOTE");
            gridMain.Columns.Add("F_CRDATE", "F_CRDATE");
            gridMain.Columns.Add("orgStock", "orgStock");
            gridMain.Columns.Add("rptCancel", "rptCancel");

            gridMain.Columns.Add("isValid", "isValid");
            gridMain.Columns.Add("hsn", "hsn");

            // Widths are set only for visible columns; hidden ones keep the default.
            gridMain.Columns["pname"].Width = 220;
            gridMain.Columns["pack"].Width = 90;
            gridMain.Columns["batNo"].Width = 110;
            gridMain.Columns["mrp"].Width = 70;
            gridMain.Columns["exp"].Width = 70;
            gridMain.Columns["sptInvNo"].Width = 100;
            gridMain.Columns["sptInvDt"].Width = 110;
            gridMain.Columns["qnt"].Width = 90;
            gridMain.Columns["free"].Width = 70;
            gridMain.Columns["sptDisc"].Width = 60;
            gridMain.Columns["typ"].Width = 50;
            gridMain.Columns["IsRefund"].Width = 80;
            gridMain.Columns["rate"].Width = 90;
            gridMain.Columns["amt"].Width = 100;

            // Hidden columns hold keys, source tax rates and the intermediate amounts written by
            // gridCalculation.
            gridMain.Columns["saleAmsId"].Visible = false;

            gridMain.Columns["pmsId"].Visible = false;
            gridMain.Columns["sptCgst"].Visible = false;
            gridMain.Columns["sptSgst"].Visible = false;
            gridMain.Columns["sptIgst"].Visible = false;
            gridMain.Columns["pptInvNo"].Visible = false;
            gridMain.Columns["pptInvDt"].Visible = false;
            gridMain.Columns["pptDisc"].Visible = false;
            gridMain.Columns["pptRecsto"].Visible = false;
            gridMain.Columns["pptTrade"].Visible = false;
            gridMain.Columns["pptCgst"].Visible = false;
            gridMain.Columns["pptSgst"].Visible = false;
            gridMain.Columns["pptIgst"].Visible = false;


            gridMain.Columns["pptAmsId"].Visible = false;
            gridMain.Columns["pptDeal"].Visible = false;
            gridMain.Columns["pptStRate"].Visible = false;
            gridMain.Columns["rptId"].Visible = false;
            gridMain.Columns["pptSaveRecsto"].Visible = false;
            gridMain.Columns["pureqnt"].Visible = false;
            gridMain.Columns["amtAfterDeal"].Visible = false;
            gridMain.Columns["amtAfterDis1"].Visible = false;
            gridMain.Columns["amtCgst"].Visible = false;
            gridMain.Columns["amtSgst"].Visible = false;
            gridMain.Columns["amtIgst"].Visible = false;
            gridMain.Columns["pptId"].Visible = false;
            gridMain.Columns["F_CRNOTE"].Visible = false;
            gridMain.Columns["F_CRDATE"].Visible = false;
            gridMain.Columns["orgStock"].Visible = false;
            gridMain.Columns["rptCancel"].Visible = false;
            gridMain.Columns["isValid"].Visible = false;
            gridMain.Columns["hsn"].Visible = false;

            ((DataGridViewTextBoxColumn)gridMain.Columns["batNo"]).MaxInputLength = 32;
            ((DataGridViewTextBoxColumn)gridMain.Columns["mrp"]).MaxInputLength = 10;
            ((DataGridViewTextBoxColumn)gridMain.Columns["exp"]).MaxInputLength = 5;
            ((DataGridViewTextBoxColumn)gridMain.Columns["sptInvNo"]).MaxInputLength = 16;
            ((DataGridViewTextBoxColumn)gridMain.Columns["free"]).MaxInputLength = 8;
            ((DataGridViewTextBoxColumn)gridMain.Columns["qnt"]).MaxInputLength = 8;
            ((DataGridViewTextBoxColumn)gridMain.Columns["typ"]).MaxInputLength = 1;
            ((DataGridViewTextBoxColumn)gridMain.Columns["IsRefund"]).MaxInputLength = 1;


            // amt is produced by gridCalculation, so it and pack cannot be edited; the
            // MaxInputLength limits above cap typing in the editable cells.
            gridMain.Columns["pack"].ReadOnly = true;
            gridMain.Columns["amt"].ReadOnly = true;

            gridMain.Columns["mrp"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["qnt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["rate"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["amt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            // Shared styling is applied last, after all columns exist.
            GridClass.clsGridDesign.GridDesign_Purchase(gridMain, false);
                       

        }


        /// <summary>
        /// Loads the SPT record with SPT_ID and copies its batch, price, rate, free, discount, tax
        /// rates, bill number, date and HSN into the grid's current row. The grid must have a
        /// current row.
        /// </summary>
        internal void fillSptDetailToGrid(int SPT_ID, DataGridView gridMain)
        {
            objSpt.ID = SPT_ID;
            objSpt.GetSPTDetailByID();
            gridMain.CurrentRow.Cells["batNo"].Value = objSpt.BAT_NO;
            gridMain.CurrentRow.Cells["mrp"].Value = objSpt.F_MRP;
            gridMain.CurrentRow.Cells["exp"].Value = objSpt.F_EXPDT;
            gridMain.CurrentRow.Cells["rate"].Value = objSpt.F_RATE;
            // The free cell receives F_QNT, whose text gridCalculation later reads as the deal.
            gridMain.CurrentRow.Cells["free"].Value = objSpt.F_QNT;
            gridMain.CurrentRow.Cells["sptDisc"].Value = objSpt.F_DISC;
            gridMain.CurrentRow.Cells["sptCgst"].Value = objSpt.F_CGSTRATE;
            
            gridMain.CurrentRow.Cells["sptSgst"].Value = objSpt.F_SGSTRATE;
            gridMain.CurrentRow.Cells["sptIgst"].Value = objSpt.F_IGSTRATE;

            gridMain.CurrentRow.Cells["saleAmsId"].Value = objSpt.AMS_ID;
            gridMain.CurrentRow.Cells["sptInvNo"].Value = objSpt.BILL_NO;
            // The date is turned into text, passed through clsDate.getDateFormStr_American, and
            // the result is written as dd/MM/yyyy.
            gridMain.CurrentRow.Cells["sptInvDt"].Value = GstBilling.AppClass.clsDate.getDateFormStr_American(objSpt.F_DATE.Date.ToString()).ToString("dd/MM/yyyy");
            gridMain.CurrentRow.Cells["hsn"].Value = objSpt.F_HSN;

            

        }

        /// <summary>
        /// Always copies the PPT record into the hidden purchase columns of the current row. When
        /// IsPurchaseBased is true, it also overwrites the visible entry columns with purchase
        /// values, so calling it after fillSptDetailToGrid replaces the sale values.
        /// </summary>
        internal void fillPptDetailToGrid(int PPT_ID, DataGridView gridMain, bool IsPurchaseBased,int AMS_ID)
        {

            objPpt.ID = PPT_ID;
            objPpt.GetPPTDetailByID();
            gridMain.CurrentRow.Cells["pptInvNo"].Value = objPpt.INVOICE_NO;
            gridMain.CurrentRow.Cells["pptInvDt"].Value = objPpt.F_RECDT;
            gridMain.CurrentRow.Cells["pptDisc"].Value = objPpt.F_DISC_BEF;
            gridMain.CurrentRow.Cells["pptRecsto"].Value = objPpt.F_RECSTO;
            gridMain.CurrentRow.Cells["pptTrade"].Value = objPpt.F_TRADE;
            gridMain.CurrentRow.Cells["pptCgst"].Value = objPpt.F_CGSTRATE;
            gridMain.CurrentRow.Cells["pptSgst"].Value = objPpt.F_SGSTRATE;
            gridMain.CurrentRow.Cells["pptIgst"].Value = objPpt.F_IGSTRATE;
            gridMain.CurrentRow.Cells["pptAmsId"].Value = objPpt.AMS_ID;
            gridMain.CurrentRow.Cells["pptDeal"].Value = objPpt.F_PDEAL;
            gridMain.CurrentRow.Cells["pptStRate"].Value = objPpt.F_STRATE;
            gridMain.CurrentRow.Cells["pptId"].Value = objPpt.ID;

            

            if (IsPurchaseBased)
            {
                
                    gridMain.CurrentRow.Cells["batNo"].Value = objPpt.BAT_NO;
                    gridMain.CurrentRow.Cells["mrp"].Value = objPpt.F_MRP;
                    gridMain.CurrentRow.Cells["exp"].Value = objPpt.F_EXPDT;
                    // Purchase-based rows are priced at the trade rate, with the free deal cleared
                    // and zero discount. gridCalculation then yields quantity × trade rate before
                    // tax.
                    gridMain.CurrentRow.Cells["rate"].Value = objPpt.F_TRADE;
                    gridMain.CurrentRow.Cells["free"].Value = "";
                    gridMain.CurrentRow.Cells["sptDisc"].Value = 0;
                    gridMain.CurrentRow.Cells["sptCgst"].Value = objPpt.F_CGSTRATE;
                    gridMain.CurrentRow.Cells["sptSgst"].Value = objPpt.F_SGSTRATE;
                    gridMain.CurrentRow.Cells["sptIgst"].Value = objPpt.F_IGSTRATE;
                    // With no sale record behind the row, saleAmsId takes the AMS_ID passed in and
                    // the sale bill number is left blank.
                    gridMain.CurrentRow.Cells["saleAmsId"].Value = AMS_ID;
                    gridMain.CurrentRow.Cells["sptInvNo"].Value = "";
                    // Same date round trip as in fillSptDetailToGrid, using the purchase record's
                    // F_DATE.
                    gridMain.CurrentRow.Cells["sptInvDt"].Value = GstBilling.AppClass.clsDate.getDateFormStr_American(objPpt.F_DATE.ToString()).ToString("dd/MM/yyyy");
                    gridMain.CurrentRow.Cells["hsn"].Value = objPpt.F_HSN;
                
            }
        }


        /// <summary>
        /// Recomputes one row from its cells in fixed steps: pure quantity, amount after deal,
        /// amount after discount, tax, then total. Each step's result is written to its hidden cell
        /// and later steps read it back. IsIgst selects integrated tax instead of the central and
        /// state pair.
        /// </summary>
        internal void gridCalculation(DataGridViewRow gr, bool IsIgst)
        {
            

            decimal sptDis = 0;
            decimal sptCgstRate=0;
            decimal sptSgstRate=0;
            decimal sptIgstRate=0;
            decimal pptRate = 0;

           

            // A null discount cell means no discount. Convert.ToDecimal also turns null rate,
            // tax-rate and quantity cells into 0.
            if (gr.Cells["sptDisc"].Value != null)
            {
                sptDis = Convert.ToDecimal(gr.Cells["sptDisc"].Value);                
            }

            pptRate = Convert.ToDecimal(gr.Cells["rate"].Value);
            sptCgstRate = Convert.ToDecimal(gr.Cells["sptCgst"].Value);
            sptSgstRate = Convert.ToDecimal(gr.Cells["sptSgst"].Value);
            sptIgstRate = Convert.ToDecimal(gr.Cells["sptIgst"].Value);
            
            string sptFree = "";

            // The free text selects the deal form: 'a+b', a percentage ending in '%', a decimal
            // amount per unit, or anything else for no deal.
            if (gr.Cells["free"].Value != null)
            {
                sptFree = gr.Cells["free"].Value.ToString();
            }

            decimal sptQnt = Convert.ToDecimal(gr.Cells["qnt"].Value);


            #region Pure Qnt Calculation
            string[] strQ;
            // For an 'a+b' deal, the two numbers and the typed quantity go to
            // clsDealCalculation.pdealmethodforposstive, whose result becomes the pure quantity.
            // Without '+', the pure quantity is simply qnt.
            if (sptFree.Contains("+"))
            {
                strQ = sptFree.Split('+');
                gr.Cells["pureqnt"].Value = GstBilling.Calculations.clsDealCalculation.pdealmethodforposstive(Convert.ToDecimal(strQ[0]), Convert.ToDecimal(strQ[1]), sptQnt);
               
            }
            else
            {
                gr.Cells["pureqnt"].Value = sptQnt;
            }
            
            #endregion

            #region Amt Calculation

            decimal amtAfterDeal = 0;
            // Read back from the cell so that both branches above feed the same value.
            decimal qntAfterDeal = Convert.ToDecimal(gr.Cells["pureqnt"].Value);
            decimal amtAfterWithoutDeal, dealVal, withoutDealPer,  withoutDealAmt;

            if (sptFree.Contains("%"))
            {
                // Percentage deal: the last character is dropped and the rest parsed, so the sign
                // must end the text. Example: pure quantity 10, rate 50 and free '5%' give 500 −
                // 25 = 475.00.
                amtAfterDeal = qntAfterDeal * pptRate;
                withoutDealPer = decimal.Parse(sptFree.Remove(sptFree.Length - 1));
                dealVal = amtAfterDeal * withoutDealPer * .01M;
                gr.Cells["amtAfterDeal"].Value = ((amtAfterDeal) - (dealVal)).ToString("0.00");
            }
            else if (System.Text.RegularExpressions.Regex.IsMatch(sptFree, @"^\d+\.\d{0,2}$"))
            {

                // Amount deal per unit. The pattern needs a decimal point, so '2.50' or '2.' match
                // while '2' falls to the plain case. Example: 10 × 50 = 500, less 2.50 × 10 = 25,
                // gives 475.00.
                amtAfterDeal = (qntAfterDeal * pptRate);
                withoutDealAmt = Convert.ToDecimal(sptFree);
                amtAfterWithoutDeal = (withoutDealAmt * qntAfterDeal);

                gr.Cells["amtAfterDeal"].Value = (amtAfterDeal - amtAfterWithoutDeal).ToString("0.00");
            }
            else
            {
                // No deal value: the amount is pure quantity times rate.
                amtAfterDeal = qntAfterDeal * pptRate;
                gr.Cells["amtAfterDeal"].Value = amtAfterDeal.ToString("0.00");
            }

            #endregion

            // Reading the formatted text back rounds to two decimals before the discount is
            // applied.
            decimal amtAfterDis = Convert.ToDecimal(gr.Cells["amtAfterDeal"].Value);

            decimal amtAfterDis1 = 0;

            decimal dis = 0;

            // sptDis is a percentage. For example, 475.00 at 10 takes 47.50 off and leaves 427.50.
            if (sptDis != 0)
            {
                dis = amtAfterDis * sptDis * .01M;
                amtAfterDis1 = amtAfterDis - dis;
            }
            else
            {
                amtAfterDis1 = amtAfterDis;
            }

            gr.Cells["amtAfterDis1"].Value = amtAfterDis1.ToString("0.00");


            decimal amtCgst = 0;
            decimal amtSgst = 0;
            decimal amtIgst = 0;

            // Tax is charged only when IsRefund holds exactly 'Y' (case-sensitive). Any other
            // value, or an empty cell, leaves all three tax amounts at 0.
            if (gr.Cells["IsRefund"].Value != null)
            {
                if (gr.Cells["IsRefund"].Value.ToString() == "Y")
                {
                    // Example without IGST: 427.50 at 6% CGST and 6% SGST gives 25.65 each.
                    if (!IsIgst)
                    {
                        amtCgst = amtAfterDis1 * sptCgstRate * .01M;
                        amtSgst = amtAfterDis1 * sptSgstRate * .01M;
                    }
                    else
                    {
                        amtIgst = amtAfterDis1 * sptIgstRate * .01M;
                    }

                }
               
            }

            // Stored as two-decimal text, like the other computed cells.
            gr.Cells["amtCgst"].Value = amtCgst.ToString("0.00");
            gr.Cells["amtSgst"].Value = amtSgst.ToString("0.00");
            gr.Cells["amtIgst"].Value = amtIgst.ToString("0.00");

            decimal amt = 0;

            // The total adds the unrounded tax amounts to the discounted amount. Continuing the
            // example, 427.50 + 25.65 + 25.65 = 478.80.
            if (!IsIgst)
            {
                amt = amtAfterDis1 + amtCgst + amtSgst;
            }
            else
            {
                amt = amtAfterDis1 + amtIgst;
            }

            gr.Cells["amt"].Value = amt.ToString("0.00");

        }
    }
}
