/*
 * Copies the products of an order picked in an order list into a sales grid, prices each line and
 * later marks the order as invoiced. fillItemToGrid reads the order number and account id from the
 * selected order and keeps them in fields. For each order line it fetches a matching stock row,
 * copies that row's values into a new read-only grid row, runs amtCalculation on it and posts the
 * quantity through stockWork. updateOrderStatus uses the kept order fields, so it has an effect
 * only after fillItemToGrid has run on the same instance. amtCalculation only reads and writes
 * cells, so any grid row that has the expected cells can use it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using GstBilling.Calculations;
using GstBilling.DbClass;

namespace GstBilling.Entry
{
    class clsSaleExtOrder
    {
        /// <summary>
        /// These helper objects live as long as this instance, so values set on them (such as
        /// F_STTYPE) carry over between rows and between calls.
        /// </summary>
        PPT objPpt = new PPT();
        EORDER objEord = new EORDER();
        AMS objAms = new AMS();
        /// <summary>
        /// Stays empty until an order is loaded; updateOrderStatus checks for the empty value and
        /// skips the update.
        /// </summary>
        string ORD_NO = "";
        int ORD_AMS_ID;
        internal void fillItemToGrid(DataGridView gridMain,UserCustomControl.ucOrderList pnlOrder,bool IsIgst)
        {
           
                // Needs a current row in the order list; the order number and account id kept here
                // are reused later by updateOrderStatus.
                this.ORD_NO = pnlOrder.GridOrd.CurrentRow.Cells["ordno"].Value.ToString();
                this.ORD_AMS_ID = Convert.ToInt32(pnlOrder.GridOrd.CurrentRow.Cells["amsId"].Value);
                objEord.ORD_NO = ORD_NO;
                objEord.AMS_ID = ORD_AMS_ID;
                DataTable dt = objEord.getProductListInOrd();
                // Set once before the loop, so every stock lookup below runs with type 'F'.
                objPpt.F_STTYPE = 'F';
           
          
            DataRow dr;
            DataGridViewRow gr;
            decimal qnt = 0;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                
                dr = dt.Rows[i];
                qnt =Convert.ToDecimal( dr["Quantity"]);
                objPpt.ORD_QNT = qnt ;
                objPpt.PMS_ID = Convert.ToInt32(dr["PMS_ID"]);
                // The lookup uses the ORD_QNT and PMS_ID values set just above; an order line with
                // no matching stock row adds nothing to the grid.
                DataTable dtPpt = objPpt.getTopRowByOrderQnt();
                if (dtPpt.Rows.Count > 0)
                {
                    dr = dtPpt.Rows[0];
                    gridMain.Rows.Add();
                    gr = gridMain.Rows[gridMain.Rows.Count - 1];
                    gr.Cells["nrf"].Value = "N";
                    gr.Cells["pname"].Value = dr["P_NAME"];
                    gr.Cells["pck"].Value = dr["P_PACKING"];
                    gr.Cells["qnt"].Value = qnt;
                    gr.Cells["trade"].Value = dr["F_TRADE"];
                    gr.Cells["saleRate"].Value = dr["F_TRADE"];
                    decimal cgstP = Convert.ToDecimal(dr["F_CGSTRATE"]);
                    decimal igstP = Convert.ToDecimal(dr["F_IGSTRATE"]);
                    // Tax split for example: in IGST mode with igstP 0 and cgstP 9, igst becomes
                    // 18; in local mode with cgstP 0 and igstP 18, cgst and sgst become 9 each; if
                    // both rates are 0, no tax cell is set and amtCalculation reads the empty
                    // cells as 0.
                    if (IsIgst)
                    {
                        if (igstP == 0)
                        {
                            gr.Cells["igst"].Value = cgstP * 2;
                        }
                        else
                        {
                            gr.Cells["igst"].Value = igstP;
                        }

                    }
                    else
                    {
                        if (cgstP == 0)
                        {
                            if (igstP != 0)
                                
                                if (igstP != 0)
                                {
                                    gr.Cells["cgst"].Value = igstP / 2;
                                    gr.Cells["sgst"].Value = igstP / 2;
                                }
                        }
                        else
                        {
                            gr.Cells["cgst"].Value = cgstP;
                            gr.Cells["sgst"].Value = cgstP;
                        }
                    }
                    gr.Cells["mrp"].Value = dr["F_MRP"];
                    gr.Cells["batch"].Value = dr["BAT_NO"];
                    gr.Cells["exp"].Value = dr["F_EXPDT"];
                    gr.Cells["pptid"].Value = dr["ID"];
                    gr.Cells["pmsid"].Value = dr["PMS_ID"];
                    gr.Cells["recsto"].Value = dr["F_RECSTO"];
                    gr.Cells["sttype"].Value = dr["F_STTYPE"];
                    gr.Cells["purchaseRate"].Value = dr["F_QNT"];
                    gr.Cells["hsn"].Value = dr["F_HSN"];
                    gr.Cells["fillOk"].Value = "1";
                    //stock calc
                    decimal OStock = Convert.ToDecimal(dr["P_QNT"]) - Convert.ToDecimal(dr["F_QNT13"]) + Convert.ToDecimal(dr["F_BQNT13"]);
                    gr.Cells["ostock"].Value = OStock;
                    gr.Cells["lqnt"].Value = qnt;
                    //end
                       gr.Cells["PPT_F_QNT"].Value = dr["F_QNT"];
                       gr.Cells["purchaseRate"].Value = dr["F_STRATE"];
                       gr.Cells["Purchase-Deal"].Value = dr["F_PDEAL"];
                       gr.Cells["PurchaseDis1"].Value = dr["F_DISC_BEF"];
                       gr.Cells["PurchaseDis2"].Value = dr["F_DISC_AFT"];
                       gr.Cells["PPT_PUR_QNT"].Value = dr["PUR_QNT"];
                       gr.Cells["mfd"].Value = dr["F_MFD"];
                       gr.Cells["deal"].Value = dr["F_SDEAL"];
                       gr.Cells["PPT_F_BOX"].Value = dr["F_BOX"];

                       // The row is locked before the calculation, so order lines cannot be edited
                       // in the grid; amtCalculation still writes its cells from code.
                       gr.ReadOnly = true;

                    //calculations

                       this.amtCalculation(gr,IsIgst);

                    //stock work

                       this.stockWork(Convert.ToInt32(dr["F_RECSTO"]), qnt);
                }

            }
            //add one blank row
            gridMain.Rows.Add();
            gridMain.Focus();
            // Focus goes to the nrf cell of the blank row just added at the end of the grid, so
            // entry can go on after the order lines.
            gridMain.CurrentCell = gridMain.Rows[gridMain.Rows.Count - 1].Cells["nrf"];
            
        }

        /// <summary>
        /// Works in a chain of cells: quantity after the deal goes into pureqnt, then the amount
        /// after the deal, then the amount after the two discounts, then each GST amount, the total
        /// in amt and the profit. Each step reads the cell written by the step before it.
        /// </summary>
        internal void amtCalculation(DataGridViewRow gr,bool IsIgst)
        {
            if (gr == null) return;

            //to remove error if null value is there

            decimal dis1 = 0;
            decimal dis2 = 0;

            // An empty discount cell counts as 0, so the matching discount step is skipped.
            dis1 = gr.Cells["dis1"].Value == null ? 0 : Convert.ToDecimal(gr.Cells["dis1"].Value);
            dis2 = gr.Cells["dis2"].Value == null ? 0 : Convert.ToDecimal(gr.Cells["dis2"].Value);
            decimal SaleRate = Convert.ToDecimal(gr.Cells["saleRate"].Value);
            decimal cgst = Convert.ToDecimal(gr.Cells["cgst"].Value);
            decimal sgst = Convert.ToDecimal(gr.Cells["sgst"].Value);
            decimal igst = Convert.ToDecimal(gr.Cells["igst"].Value);
                string deal ="";
                deal= gr.Cells["deal"].Value == null ? "" : gr.Cells["deal"].Value.ToString();

                decimal NetSaleQnt = Convert.ToDecimal(gr.Cells["qnt"].Value);
                //start deal cal
                if (deal.Contains("+"))
                {
                    // A deal such as "10+1" gives x 10 and y 1, which go with the quantity to
                    // pdealmethodforposstive. If either part is not an integer, as in "5+",
                    // pureqnt stays at the billed quantity.
                    string[] DealArr = deal.Split('+');

                    int x = 0;
                    int y = 0;

                    bool isx = int.TryParse(DealArr[0], out x);
                    bool isy = int.TryParse(DealArr[1], out y);
                    if (isx && isy != false)
                    {
                        gr.Cells["pureqnt"].Value = clsDealCalculation.pdealmethodforposstive(x, y, NetSaleQnt);
                    }
                    else
                    {
                        gr.Cells["pureqnt"].Value = NetSaleQnt;
                    }
                }
                else
                {
                    gr.Cells["pureqnt"].Value = NetSaleQnt;
                }
                decimal amtbeforedeal = 0;
                decimal pureqnt = Convert.ToDecimal(gr.Cells["pureqnt"].Value);


            decimal deal1;
            decimal dealamt1 = 0;
            if (deal.Contains('%'))
            {
                // Percentage deal, for example pureqnt 10, rate 50 and deal "5%": 500 less 5% of
                // 500 (25) gives 475. The number is read from the text with its last character
                // removed.
                amtbeforedeal = pureqnt * SaleRate;
                deal1 = decimal.Parse(deal.Remove(deal.Length - 1));
                dealamt1 = amtbeforedeal * deal1 * .01m;
                gr.Cells["amtAfterDeal"].Value = amtbeforedeal - dealamt1;
            }
            else if (System.Text.RegularExpressions.Regex.IsMatch(deal, "^\\d+\\.\\d{0,2}$"))
            {
                amtbeforedeal = pureqnt * SaleRate;
                deal1 = Convert.ToDecimal(deal);
                dealamt1 = deal1 * pureqnt;
                gr.Cells["amtAfterDeal"].Value = (amtbeforedeal - dealamt1).ToString("0.0000");
            }
            else
            {
                // Any other deal text, including "10+1" and plain whole numbers, takes no money
                // off; only the quantity may have changed above.
                amtbeforedeal = pureqnt * SaleRate;
                gr.Cells["amtAfterDeal"].Value = amtbeforedeal.ToString("0.0000");
            }

            //end
            decimal amtAfterDeal = Convert.ToDecimal(gr.Cells["amtAfterDeal"].Value);
            //calculation for claculation dis1 dis2
            decimal f_perT1 = 0;

            // The two discounts are applied one after the other, not added together: 1000 with
            // dis1 10 and dis2 5 becomes 900 and then 855.
            if (dis1 != 0)
            { 
                decimal f_TRAMT=amtAfterDeal;
                decimal f_DISC = 0;
                f_DISC = f_TRAMT * dis1 * .01m;
                f_perT1 = f_TRAMT - f_DISC;
            }
            else
            {
                f_perT1 = amtAfterDeal;
            }
            if (dis2 != 0)
            {
                f_perT1 = f_perT1 - (f_perT1 * dis2 * .01m);
            }

            gr.Cells["amtAfterDis1"].Value = f_perT1;
            //calculation for GST
            decimal F_CGSTAMT = 0;
            decimal F_SGSTAMT = 0;
            decimal F_IGSTAMT = 0;
            // Only the mode's own taxes are charged: 855 with cgst 9 and sgst 9 adds 76.95 twice,
            // giving an amt of 1008.90. In IGST mode at 18 it adds 153.90 instead.
            if (!IsIgst)
            {
                F_CGSTAMT = (f_perT1) * cgst * .01m;
                F_SGSTAMT = (f_perT1) * sgst * .01m;

            }
            else
            {
                F_IGSTAMT = (f_perT1) * igst * .01m;
            }
            gr.Cells["amtCgst"].Value = F_CGSTAMT;
            gr.Cells["amtSgst"].Value = F_SGSTAMT;
            gr.Cells["amtIgst"].Value = F_IGSTAMT;
            decimal amt = 0;
            if (!IsIgst)
            {
                 amt = f_perT1 + F_CGSTAMT + F_SGSTAMT;
            }
            else
            {
                 amt = f_perT1 + F_IGSTAMT;
            }
            gr.Cells["amt"].Value =amt.ToString("0.00");
            decimal CGST = 0;
            decimal PPTRATE = 0;


            //profit show

            if (NetSaleQnt != 0)
            {
                // Tax comes out of both the cost and the sale price per unit, using the sum of all
                // three rates. With 18% in total, a PPT_F_QNT of 94.40 becomes 80 and an amt of
                // 1180 over 10 units becomes 100 per unit, so the profit is (100 - 80) * 10 = 200.
                PPTRATE = Convert.ToDecimal(gr.Cells["PPT_F_QNT"].Value);
                CGST = (PPTRATE * 100) / (cgst + sgst + igst + 100);

                SaleRate = ((amt / NetSaleQnt) * 100) / (cgst + sgst + igst + 100);
                gr.Cells["profit"].Value = ((SaleRate - CGST) * NetSaleQnt).ToString("0.00");
            }
            else
            {
                // A quantity of zero takes this branch, which also keeps the division by
                // NetSaleQnt from running.
                gr.Cells["profit"].Value = "0.00";
            }

        }

        /// <summary>
        /// Marks the loaded order as "Invoiced" against the given sale bill id, using the order
        /// number and account id kept by fillItemToGrid.
        /// </summary>
        internal void updateOrderStatus(int SBT_ID)
        {
            if (ORD_NO != "")
            {
                objEord.SBT_ID = SBT_ID;
                objEord.STATUS = "Invoiced";
                objEord.ORD_NO = ORD_NO;
                objEord.AMS_ID = ORD_AMS_ID;
                objEord.updateStatus();
            }



        }
        //This is for NF type goods all are free either they came or going
        internal void stockWork(int F_RECSTO ,decimal QNT)
        {
            
            // Passes the stock record id and the quantity through F_RECSTO and F_QNT13 on the
            // shared PPT object, and then calls updateStockNF.
            objPpt.F_RECSTO = F_RECSTO;
            objPpt.F_QNT13 = QNT;
            objPpt.updateStockNF();

        }

    }
}
