namespace GstBilling.StaticMember
{
    /// <summary>
    /// Selects which product rate is the default sale rate.
    /// </summary>
    class clsProductDefaultSaleRateStaticMemb
    {
        
        ////////////      ERP RATES SETTINGS           ////////////
        internal static int TRADE= 1;
        internal static int DISTRIBUTION_RATE=2;
        internal static int MRP=3;

    }
}
