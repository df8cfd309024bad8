namespace GstBilling.Calculations
{
    /// <summary>
    /// The margins shown on a purchase line: the stockist's margin between the rate bought at
    /// (St.Rate) and the trade rate sold at, and the trade margin between the trade rate with GST
    /// and the MRP, each as a percent of the higher rate.
    /// </summary>
    class clsPurchaseSTMargin
    {
        internal static decimal getSMarg(decimal trade, decimal stRate, decimal gst)
        {
            return (trade - stRate) * 100 / trade;
        }

        internal static decimal getTMarg(decimal mrp, decimal trade, decimal gst)
        {
            decimal tradeWithGst = trade + trade * gst * 0.01M;
            return (mrp - tradeWithGst) * 100 / mrp;
        }
    }
}
