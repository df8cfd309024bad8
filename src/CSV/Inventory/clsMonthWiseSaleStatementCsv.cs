/*
 * Builds a line-tagged text report of sales per product by month from dtData: H lines for the
 * heading, a T line of column types, a C line of column titles, then one R line per data row.
 * Months run April to March, so each row reads the columns named "4" to "12", then "1" to "3",
 * then "tot". BNAME_ID, COMPANY, DIVISION and dtData must be set before genrateCsv is called.
 */
using System;
using System.Linq;
using System.Text;
using GstBilling.MemoryTable;
using System.Data;
using GstBilling.AppClass;

namespace GstBilling.CSV.Inventory
{
    class clsMonthWiseSaleStatementCsv
    {
        internal int BNAME_ID;
        internal string COMPANY;
        internal string DIVISION;
        

        internal DataTable dtData;

        internal StringBuilder genrateCsv()
        {
            return getDetails();
        }
        private StringBuilder AddColumns()
        {
            StringBuilder sb = new StringBuilder();
            // The first entry is the line tag; two C entries cover product and packing, and
            // thirteen N0 entries line up with the twelve months and Total.
            sb.AppendLine("T,C,C,N0,N0,N0,N0,N0,N0,N0,N0,N0,N0,N0,N0,N0");
            sb.AppendLine("C,Product Name,Packing,April,May,June,July,August,September,October,November,December,January,February,March,Total");
            return sb;
        }

        private StringBuilder getHeader()
        {
            StringBuilder sb = new StringBuilder();
            // A non-zero BNAME_ID loads that entry's details into clsBnameMemory's static fields;
            // zero sets a fixed name and skips the address line.
            if (BNAME_ID != 0)
                clsBnameMemory.getDetailByBnameId(BNAME_ID);
            else
                clsBnameMemory.N_NAME = "Multiple Company";

            sb.AppendLine("H," + clsBnameMemory.N_NAME);
            if (BNAME_ID != 0)
            {
                string address = clsBnameMemory.N_ADD + ", " + clsBnameMemory.N_CITY;
                sb.AppendLine("H," + address);
            }

            sb.AppendLine("H,MONTH-WISE SALE STATEMENT");
            if (!string.IsNullOrEmpty(COMPANY))
                sb.AppendLine("H,Name of Company :-" + COMPANY);
            if (!string.IsNullOrEmpty(DIVISION))
                sb.AppendLine("H,Name of Division :-" + DIVISION);
            return sb;
        }

        private StringBuilder getDetails()
        {
            StringBuilder sb_header = getHeader();
            StringBuilder sb_columns= AddColumns();
            StringBuilder sb_data = new StringBuilder();
            sb_data.Append(sb_header.ToString());
            sb_data.Append(sb_columns.ToString());

            DataRow dr;
            string strData = "";
            for (int i = 0; i < dtData.Rows.Count; i++)
            {
                dr = dtData.Rows[i];
                // Commas in name and packing become spaces because commas separate the fields;
                // month and total values are written as ToString gives them.
                strData = dr["pname"].ToString().Replace(",", " ").Trim() + "," +
                    dr["pck"].ToString().Replace(",", " ").Trim() + "," +
                     dr["4"].ToString() + "," + dr["5"].ToString()
                    + "," + dr["6"].ToString() + "," + dr["7"].ToString()
                    + "," + dr["8"].ToString() + "," + dr["9"].ToString()
                    + "," + dr["10"].ToString() + "," + dr["11"].ToString()
                    + "," + dr["12"].ToString() + "," + dr["1"].ToString()
                    + "," + dr["2"].ToString() + "," + dr["3"].ToString()
                    + "," + dr["tot"].ToString();
                
                // Each data line starts with the R tag so it aligns with the T and C lines.
                sb_data.AppendLine("R,"+strData);
            }
            return sb_data;
        }
    }
}
