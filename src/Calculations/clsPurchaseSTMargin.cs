namespace GstBilling.Calculations
{
    /// <summary>
    /// Margins shown on a purchase line, as a percentage of the selling price: the sale margin
    /// of the sale rate over the trade rate (both without GST), and the total margin of the MRP
    /// (which includes GST) over the trade rate with its GST added.
    /// </summary>
    class clsPurchaseSTMargin
    {
        internal static decimal getSMarg(decimal trade, decimal saleRate, decimal igst)
        {
            return (saleRate - trade) / saleRate * 100;
        }

        internal static decimal getTMarg(decimal mrp, decimal trade, decimal igst)
        {
            return (mrp - trade * (1 + igst / 100)) / mrp * 100;
        }
    }
}
