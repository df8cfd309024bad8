/*
 * Builds an HSN-wise sale summary as CSV text in a StringBuilder. The output has two H lines (the
 * firm name, then a heading with the period), a T line and a C line that describe the columns, and
 * one R line for each row of dtData. FIRM_NAME, STDT, ENDDT and dtData must be set before
 * genrateCsv is called, because getDetails reads them directly.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;

namespace GstBilling.CSV.GstReports
{
    internal class clsHsnSaleSummaryCsv
    {

        internal String FIRM_NAME, COMPANY;
        internal DateTime STDT, ENDDT;
        internal System.Data.DataTable dtData;

        internal StringBuilder genrateCsv()
        {
            return getDetails();
        }

        private StringBuilder AddColumns()
        {
            StringBuilder csvData = new StringBuilder();
            // The T line gives one type code for each column and the C line gives the captions, in
            // the same order as the fields that getDetails writes on each R line.
            csvData.AppendLine("T,C,N2,N2,N2,N2,N2,N2,N2,N2");
            csvData.AppendLine("C,HSN,Total Quantity,Total Value,Rate,Taxable Value,Integrated Tax Amount,Central Tax Amount,State/UT Tax Amount,Cess Amount");
            return csvData;
        }

        private StringBuilder getHeader()
        {
            StringBuilder csvData = new StringBuilder();

            csvData.AppendLine("H," + FIRM_NAME);
            // The format string puts the day first, then the month, then a four-digit year. In a
            // .NET custom format, '/' is replaced by the current culture's date separator.
            String Heading = ("HSN SUMMARY OF SALE FROM " + STDT.ToString("dd/MM/yyyy") + " TO " + ENDDT.ToString("dd/MM/yyyy"));

            csvData.AppendLine("H," + Heading);
            return csvData;
        }

        private StringBuilder getDetails()
        {
            StringBuilder CsvData = new StringBuilder();

            StringBuilder csvHeader = getHeader();
            StringBuilder csvColumn = AddColumns();
            CsvData.Append(csvHeader.ToString());
            CsvData.Append(csvColumn.ToString());

            DataRow row;
            String dataRow = String.Empty;

            // Each row must have all nine named columns, because the DataRow string indexer throws
            // ArgumentException for an unknown name. A DBNull cell turns into an empty field,
            // since DBNull.ToString() returns an empty string. An empty table produces only the
            // header and column lines.
            for (int i = 0; i < dtData.Rows.Count; i++)
            {
                row = dtData.Rows[i];

                dataRow = row["HSN"].ToString() + "," +
                                            row["Total Quantity"].ToString() + "," +
                                            row["Total Value"].ToString() + "," + row["Rate"].ToString() + "," +
                                            row["Taxable Value"].ToString() + "," +
                                            row["Integrated Tax Amount"].ToString() + "," +
                                            row["Central Tax Amount"].ToString() + "," +
                                            row["State/UT Tax Amount"].ToString() + "," +
                                            row["Cess Amount"].ToString();

                CsvData.AppendLine("R," + dataRow);

            }

            return CsvData;
        }
    }
}
