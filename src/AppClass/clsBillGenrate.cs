/*
 * Computes the next bill number from the previous one: take its number, add one, zero-pad to five
 * digits and put the given series characters in front. If there is no previous number, the result
 * is the series characters followed by "00001".
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace GstBilling.AppClass
{
    class clsBillGenrate
    {
        internal static String getNextBillNo(string BillNo,string SearialChar)
        {
            if (String.IsNullOrEmpty(BillNo)) return SearialChar+"00001";
            // This takes the first run of digits, so "A00042" gives 42 and the result is series +
            // "00043". The method below instead drops only the first character.
            int billNo = Convert.ToInt32(Regex.Match(BillNo, @"\d+").Value);
            billNo = billNo + 1;
            return SearialChar + billNo.ToString().PadLeft(5,'0');
        }
        internal static String getNextBillNo_StartinCharInt(string BillNo, string SearialChar)
        {
            if (String.IsNullOrEmpty(BillNo)) return SearialChar+"00001";
            int billNo = Convert.ToInt32(BillNo.Remove(0,1));
            billNo = billNo + 1;
            return SearialChar + billNo.ToString().PadLeft(5, '0');
        }
    }
}
