/*
 * Scales a quantity by the paid share of a "left+right" deal. For example, left 10, right 1 and
 * quantity 11 give 10. If the share or the sum is zero, the quantity comes back unchanged.
 */
using System;


namespace GstBilling.Calculations
{
    class clsDealCalculation
    {
        internal static Decimal pdealmethodforposstive(Decimal leftQnt, Decimal rightQnt, Decimal Qnt)
        {
            Decimal sqrt = 0;
            Decimal n = leftQnt + rightQnt;
            if (n != 0) sqrt = leftQnt / n;
            if (sqrt != 0)
                return (Qnt * sqrt);
            else
                return (Qnt);
        }
    }
}
