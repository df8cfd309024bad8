namespace GstBilling.Inventory
{
    /// <summary>
    /// Inventory > Stock Statement > Stock Statement Special: the sales and stock statement of a
    /// period with the closing stock valued at the landing rate (with GST); printed through
    /// clsStockStatementPrint and exported through clsStockStatementCsv, titled SPECIAL. The screen
    /// is the Stock Statement's.
    /// </summary>
    public class fmStockStatementSpecial : fmStockStatement
    {
        public fmStockStatementSpecial()
        {
            Special = "SPECIAL ";
            pnlTitle.LblTitle.Text = "Stock Statement Special";
            this.Name = "fmStockStatementSpecial";
            this.Text = "Stock Statement Special";
        }

        internal override decimal closingRate(clsUptoDateStockPositionExt objClosing)
        {
            return objClosing.getLandingRate();
        }
    }
}
