/*
 * Exports four kinds of data to text files, each covering a date range. Each method follows the
 * same steps: query a DataTable for the range, write one header line from the statically imported
 * clsAppStaticMember, then append the table's CSV text. Only the date parts of the range bounds
 * are passed to the query, so the time of day on stdt and enddt has no effect.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using static GstBilling.BeltaNor.clsAppStaticMember;
using GstBilling.DataWork;

namespace GstBilling.BeltaNor
{
    class clsMakeTextFiles
    {
        /// <summary>
        /// Writes the party rows for the range to fileName, with custmerMasterHeader as the first
        /// line. File.WriteAllText replaces any existing file at that path rather than adding to
        /// it.
        /// </summary>
        internal void makePartyMaster(DateTime stdt, DateTime enddt, string fileName)
        {
            DataTable dt = clsPartyMaster.getPartyBetweenDate(stdt.Date, enddt.Date);
            StringBuilder strB = new StringBuilder();
            strB.AppendLine(custmerMasterHeader);
            strB.Append(AppClass.clsCsvWork.getCsvStr(dt));
            System.IO.File.WriteAllText(fileName, strB.ToString());
        }
        /// <summary>
        /// Same layout as makePartyMaster, using the product query and productMasterHeader.
        /// </summary>
        internal void makeProductMaster(DateTime stdt, DateTime enddt, string fileName)
        {
            DataTable dt = clsProductMaster.getProductBetweenDateFinal(stdt.Date, enddt.Date);
            StringBuilder strB = new StringBuilder();
            strB.AppendLine(productMasterHeader);
            strB.Append(AppClass.clsCsvWork.getCsvStr(dt));
            System.IO.File.WriteAllText(fileName, strB.ToString());
        }
        /// <summary>
        /// Same layout as makePartyMaster, using the sale transaction query and saleHeader.
        /// </summary>
        internal void makeSaleTransection(DateTime stdt, DateTime enddt, string fileName)
        {
            DataTable dt = clsSaleTransection.getSaleTranscBetweenDateFinal(stdt.Date, enddt.Date);
            StringBuilder strB = new StringBuilder();
            strB.AppendLine(saleHeader);
            strB.Append(AppClass.clsCsvWork.getCsvStr(dt));
            System.IO.File.WriteAllText(fileName, strB.ToString());
        }
        /// <summary>
        /// Same layout as makePartyMaster, using the price data query and priceHeader.
        /// </summary>
        internal void makePricData(DateTime stdt, DateTime enddt, string fileName)
        {
            DataTable dt = clsPriceData.getPriceDataBetweenDate(stdt.Date, enddt.Date);
            StringBuilder strB = new StringBuilder();
            strB.AppendLine(priceHeader);
            strB.Append(AppClass.clsCsvWork.getCsvStr(dt));
            System.IO.File.WriteAllText(fileName, strB.ToString());
        }
        internal void makeStockAndSale(DateTime stdt, DateTime enddt, string fileName)
        {

        }
    }
}
