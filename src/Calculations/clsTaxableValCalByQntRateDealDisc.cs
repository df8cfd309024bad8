/*
 * Computes the taxable value of a sale line, and the value with GST added. getTaxableVal first
 * applies an "a+b" deal to the quantity, then prices it at saleRate, then takes off a deal
 * discount written either as a percent or as a per-unit amount, and finally takes off a counter
 * discount percent. Any exception inside it makes it return 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace GstBilling.Calculations
{
    class clsTaxableValCalByQntRateDealDisc
    {
        /// <summary>
        /// Applies the deal, then the counter discount; a deal whose numbers do not parse is
        /// left out, as text of no deal form is.
        /// </summary>
        internal static decimal getTaxableVal(decimal qnt, string deal, decimal discount, decimal saleRate)
        {
            try
            {
                decimal amt2 = 0;
                decimal qty = qnt;
                //Deal
                if (deal.Contains("+"))
                {
                    // Because the text contains "+", Split yields at least two parts, so index 1
                    // exists; if either part does not parse, qty stays at qnt.
                    String[] strlist = deal.Split('+');
                    decimal left, right;
                    if (decimal.TryParse(strlist[0], out left) && decimal.TryParse(strlist[1], out right))
                    {
                        qty = clsDealCalculation.pdealmethodforposstive(left, right, qnt);
                    }
                }
                decimal amt = 0;
                decimal per;
                // For "5%", per is 5: with qty 10 and rate 20, amt is 200, the deal discount is 10
                // and amt2 is 190.
                if (deal.Contains("%") && decimal.TryParse(deal.Remove(deal.Length - 1), out per))
                {
                    amt = qty * saleRate;
                    decimal disc4deal = amt * per * 0.01m;
                    amt2 = amt - disc4deal;
                }
               else  if (Regex.IsMatch(deal, @"^\d+\.\d{0,2}$"))
                {
                    amt = qty * saleRate;
                       decimal dis= Convert.ToDecimal(deal);
                       decimal disc4deal = dis * qty;
                       amt2 = amt - disc4deal;
                }
                else
                {
                    amt = qty * saleRate;
                    amt2 = amt;
                }

                //Discount
                decimal finalAmt = 0;

                // A discount of 2 on 190 takes off 3.8, giving 186.2.
                if (discount != 0)
                {
                    decimal counterDisc = amt2 * discount * 0.01m;
                    finalAmt = amt2 - counterDisc;
                }
                else
                {

                    finalAmt = amt2;
                }
                return finalAmt;
            }
            catch
            { 
            }

         
            // Reached only when the try block throws, for example on a null deal.
            return 0;
        }
        internal static decimal getFinalValAfterGst(decimal gstPercent, decimal amt)
        {
            // An amount of 100 at 18 percent gives 18 of GST and a return value of 118.
            decimal gst = amt * 0.01m * gstPercent;
            return gst+amt;
        }
    }
}
