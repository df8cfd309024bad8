/*
 * Normalizes a retail bill number by zero-padding what follows its first character.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace GstBilling.OldDbaseImport
{
    class clsSaleBillNo
    {
        internal static string getRetailBillNoFormated(string billNo)
        {
            if (billNo.Contains(" "))
            {
                // Example: "A 12" becomes "A00012"; numbers without a space return unchanged.
                string df = billNo.Remove(0, 1).Trim().PadLeft(5, '0');
                return billNo[0] + df;
            }
            else
            {
                return billNo;
            }
        }
    }
}
