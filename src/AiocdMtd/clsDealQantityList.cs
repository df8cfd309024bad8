/*
 * Sums the QNT column of a table into one total quantity and one deal quantity, returned as a
 * one-element list. getList splits the DEAL text of any row that holds a "+" into two parts.
 * pdealmethodforposstive then gives the share of QNT that belongs to the first part; that share
 * joins the total and the rest becomes the deal quantity. Rows without "+" add their whole QNT to
 * the total.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using GstBilling.AppClass;

namespace GstBilling.AiocdMtd
{
    class clsDealQantityList
    {
        internal static List<clsDeal_Qnatity> getList(DataTable dt)
        {
            List<clsDeal_Qnatity> lst = new List<clsDeal_Qnatity>();
            decimal qty = 0;
            decimal allMinusQuantity = 0;
            decimal postiveQuantity = 0;

            // An empty table still yields one element with both values zero, so the list holds
            // exactly one element on both paths.
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    string dealt = dt.Rows[i]["DEAL"].ToString();
                    bool containspos = dealt.Contains("+");
                    if (containspos)
                    {
                        // Only the first two parts are parsed, and an empty side such as in "5+"
                        // makes decimal.Parse throw.
                        string[] dealsplit = dealt.Split('+');
                        decimal beforeSignDeal = decimal.Parse(dealsplit[0].ToString());
                        decimal afterSignDeal = decimal.Parse(dealsplit[1].ToString());
                        decimal quantityDeal = decimal.Parse(dt.Rows[i]["QNT"].ToString());
                        // Example: DEAL "10+2" with QNT 24 gives 24 × 10 / 12 = 20 to the total
                        // and 4 to the deal quantity.
                        decimal extraQunatity = decimal.Parse(pdealmethodforposstive(beforeSignDeal, afterSignDeal, quantityDeal).ToString());
                        postiveQuantity += extraQunatity;
                        allMinusQuantity += (quantityDeal - extraQunatity);

                    }
                    else
                    {
                        qty += decimal.Parse(dt.Rows[i]["QNT"].ToString());

                    }

                }
                qty += postiveQuantity;
                lst.Add(new clsDeal_Qnatity { qnt = qty, dealQnt = allMinusQuantity });
            }
            else
            {
                lst.Add(new clsDeal_Qnatity { qnt = 0, dealQnt = 0 });
            }
            return lst;
        }
        private static object pdealmethodforposstive(decimal beforesigndeal, decimal aftersigndeal, decimal quantitydeal)
        {
            // A deal of 0+0 makes totalCal zero, and the decimal division then throws
            // DivideByZeroException.
            decimal totalCal = beforesigndeal + aftersigndeal;
            decimal calculateBeforeQuantity = beforesigndeal / totalCal;
            decimal multiply = quantitydeal * calculateBeforeQuantity;
            return multiply;

        }



    }
}
