/*
 * Turns a free-text packing description into a whole-number unit count, falling back to 1.
 * getUnitFromPacking picks the part of the text that holds the count, and getSecondPartPck reads
 * its digits.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using GstBilling.AppClass;

namespace GstBilling.OldDbaseImport
{
    class clsProductPacking
    {
        /// <summary>
        /// The checks are case-sensitive and run in order. "250GM" gives 1 and "10*15" gives 15.
        /// "10 x 10" gives 10, because the space check comes before x and the text before the space
        /// is used. "10'S" gives 10.
        /// </summary>
        internal static int getUnitFromPacking(string packing)
        { 
            if (string.IsNullOrEmpty(packing)) { return 1; }
            if (packing.Contains("GM")) { return 1; }
            if (packing.Contains("ML")) { return 1; }
            if (packing.Contains("PI")) { return 1; }
            if (packing.Contains("KG")) { return 1; }
            if (packing.Contains("PH")) { return 1; }
            if (packing.Contains("*")) { return getSecondPartPck(packing.Split('*')[1].ToString());}
            if (packing.Contains(" ")) { return getSecondPartPck(packing.Split(' ')[0].ToString()); }
            if (packing.Contains("x")) { return getSecondPartPck(packing.Split('x')[1].ToString());}
            if (packing.Contains("X")) { return getSecondPartPck(packing.Split('X')[1].ToString()); }
            if (packing.Contains("'")){ return getSecondPartPck(packing.Split('\'')[0].ToString());}
            return getSecondPartPck(packing);
        }
        /// <summary>
        /// Joins every digit, so "1.5" reads as 15. Text with no digits gives 1, and more digits
        /// than an int can hold makes int.Parse throw.
        /// </summary>
        private static int getSecondPartPck(string a)
        {
            int unit = 1;
            string pck = string.Empty;
            for (int i = 0; i < a.Length; i++)
            {
                if (char.IsDigit(a[i]))
                {
                    pck = pck + a[i];
                }
            }
            if (pck.Length > 0)
            {
                unit = int.Parse(pck);
            }
            return unit;
        }
    }
}
