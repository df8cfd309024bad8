/*
 * Builds the comma-separated text of the Cash Realisation Register from a caller-filled data
 * table, date range, company id and total. genrateCsv runs getDetails, which writes header lines,
 * then type-code and caption lines, then one R line per data row and a closing F total line.
 * Company details come through the shared MemoryTable.clsBnameMemory state, which getHeader may
 * overwrite.
 */
using GstBilling.DbClass;
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Windows.Forms;

namespace GstBilling.CSV.DayBook
{           
/// <summary>
/// class to generate csv file for Cash Realisation Register report
/// </summary>
    internal class clsCashRealisationRegisterCsv
    {
        /// <summary>
        /// Zero means several companies: the header then shows "Multiple Company" and leaves out
        /// the address line.
        /// </summary>
        internal int BNAME_ID;
        internal DateTime STDT;
        internal DateTime ENDDT;
        /// <summary>
        /// Must be set before genrateCsv; each row needs the ctrl, billNO, pname and amt columns.
        /// </summary>
        internal DataTable dtData;
        internal string TOT_BALANCE;
       
        internal StringBuilder genrateCsv()                                 //public method to generate csv file
        {
            return getDetails();
        }

        private StringBuilder AddColumns()                                  // function to add csv columns
        {
            StringBuilder columns = new StringBuilder();
            // One type code per caption on the next line: four codes for Date, Bill No., Party
            // Name/Address and Amount.
            columns.AppendLine("T,C,C,C,N2");
            columns.AppendLine("C,Date,Bill No.,Party Name/Address,Amount");
            return columns;
        }

        private StringBuilder getHeader()                                   // get header for csv file
        {
            StringBuilder header = new StringBuilder();
            if (BNAME_ID != 0)
            {
                MemoryTable.clsBnameMemory.getDetailByBnameId(BNAME_ID);
            }
            else
            {
                // Writes into the shared company memory, so anything read later from N_NAME sees
                // this text until another company is loaded.
                MemoryTable.clsBnameMemory.N_NAME = "Multiple Company";
            }
            header.AppendLine("H," + MemoryTable.clsBnameMemory.N_NAME);
            string add;
            if (BNAME_ID != 0) // in case of multiple company, address is not shown
            {
                add = MemoryTable.clsBnameMemory.N_ADD + ", " + MemoryTable.clsBnameMemory.N_CITY;
                header.AppendLine("H," + add);
            }

            string dateStr = "Cash Realisation Register From " + STDT.ToString("dd-MMM-yyyy") + " To " + ENDDT.ToString("dd-MMM-yyyy");
            header.AppendLine("H," + dateStr);
            return header;
        }

        private StringBuilder getDetails()                                  //get csv details
        {
            StringBuilder header = getHeader();
            StringBuilder columns = AddColumns();
            StringBuilder csv = new StringBuilder();
            csv.Append(header.ToString());
            csv.Append(columns.ToString());
            DataRow dr;
            String col1;
            string col2="";
            string ctrl = "";
            for (int i = 0; i < dtData.Rows.Count; i++)
            {
                dr = dtData.Rows[i];
                ctrl = dr["ctrl"].ToString();
                // A "date" row writes only its billNO value, prefixed with an apostrophe, as a
                // single cell.
                if (ctrl == "date")
                {
                    col1 = "'" + dr["billNO"].ToString();
                    csv.AppendLine("R," + col1.Replace(",", " "));
                }
                else
                {
                    // The leading comma leaves the Date cell empty, e.g. billNO B12, pname "Ram,
                    // Delhi", amt 500 gives R,,B12,Ram  Delhi,500; commas in the party name become
                    // spaces so it stays one cell.
                    col2 = "," + dr["billNO"].ToString() + "," + dr["pname"].ToString().Replace(",", " ") + "," + dr["amt"].ToString();
                    csv.AppendLine("R," + col2);
                }
            }
            // No comma follows the label, so TOT_BALANCE lands in the same cell, e.g.
            // F,Total---->1500.
            csv.AppendLine("F,Total---->"  + TOT_BALANCE);
            return csv;
        }
    }
}
