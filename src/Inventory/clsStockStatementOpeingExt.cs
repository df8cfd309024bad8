namespace GstBilling.Inventory
{
    /// <summary>
    /// The opening stock of one product (PMS_ID) for a stock statement: its stock on the day
    /// before the period, from the movement tables loaded up to that day.
    /// </summary>
    class clsStockStatementOpeingExt : clsValuationAsOnDateExt
    {
        /// <summary>
        /// The opening stock counted in units of the given size (1 for the quantity as it is
        /// kept).
        /// </summary>
        internal decimal getOpeingQnt(int unit)
        {
            return getOpeingQnt() * unit;
        }
    }
}
