/*
 * Builds the comma-separated text of the Cheque Realisation Register from a caller-filled data
 * table plus the company id, date range and total set on the fields. genrateCsv runs getDetails,
 * which joins the header lines from getHeader, the type-code and caption lines from AddColumns,
 * one R line per data row and a closing F total line. getHeader reads, and for company id zero
 * overwrites, the shared MemoryTable.clsBnameMemory state.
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
    /// class to generate csv file for DayBook Cheque Realisation Register
    /// </summary>
    internal class clsChequeRealisationRegisterCsv
    {
        /// <summary>
        /// Zero selects the multiple-company header, which has no address line.
        /// </summary>
        internal int BNAME_ID;
        internal DateTime STDT;
        internal DateTime ENDDT;
        /// <summary>
        /// Must be set before genrateCsv; rows need ctrl, pname, chqNo, billNo, pdAmt and chqAmt
        /// columns.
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
            // Six type codes, one per caption on the next line, with the two amount columns last.
            columns.AppendLine("T,D,C,C,C,N2,N2");
            columns.AppendLine("C,Date,Party Name/Address,\tCheque No./Bank\t,Bill No.  ,Paid Amount,Cheque Amount");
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
                // Changes the shared company name, which stays changed for any later reader.
                MemoryTable.clsBnameMemory.N_NAME = "Multiple Company";
            }
            header.AppendLine("H," + MemoryTable.clsBnameMemory.N_NAME);
            string add;
            if (BNAME_ID != 0) // in case of multiple company, address is not shown
            {
                add = MemoryTable.clsBnameMemory.N_ADD + ", " + MemoryTable.clsBnameMemory.N_CITY;
                header.AppendLine("H," + add);
            }

            string dateStr = "Cheque Realisation Register From " + STDT.ToString("dd-MMM-yyyy") + " To " + ENDDT.ToString("dd-MMM-yyyy");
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
            string col2 = "";
            string ctrl = "";
            for (int i = 0; i < dtData.Rows.Count; i++)
            {
                dr = dtData.Rows[i];
                ctrl = dr["ctrl"].ToString();
                // For a "date" row the pname value alone is written as one cell, with commas
                // turned into spaces.
                if (ctrl == "date")
                {
                    col1 = dr["pname"].ToString();
                    csv.AppendLine("R," + col1.Replace(",", " "));
                }
                else
                {
                    // The leading comma leaves the Date cell empty, so party, cheque, bill number
                    // and both amounts line up under their captions, e.g. R,,Ram,123456
                    // SBI,B7,400,500; commas in pname and chqNo become spaces to keep them in one
                    // cell.
                    col2 = "," + dr["pname"].ToString().Replace(",", " ") + "," + dr["chqNo"].ToString().Replace(",", " ") + "," + dr["billNo"].ToString() + "," + dr["pdAmt"].ToString() + "," + dr["chqAmt"].ToString();
                    csv.AppendLine("R," + col2);
                }
            }
            // The total is joined to the label text in one cell, as given by the caller.
            csv.AppendLine("F,Total---->"  + TOT_BALANCE);
            return csv;
        }
    }
}
