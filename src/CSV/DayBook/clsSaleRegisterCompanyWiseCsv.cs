/*
 * Builds a line-tagged text report of sales for a date range. Header lines start with "H", a "T"
 * and a "C" line give each column a type code and a caption, each sale row starts with "R", and a
 * final row carries the totals. The caller sets BNAME_ID, STDT, ENDDT, dtData and the three total
 * strings, then calls genrateCsv. getHeader reads company details through the shared static
 * clsBnameMemory fields.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.MemoryTable;
using System.Data;

namespace GstBilling.CSV.DayBook
{
    class clsSaleRegisterCompanyWiseCsv
    {
        /// <summary>
        /// Zero means no single company: the header gets a fixed name and no address line.
        /// </summary>
        internal int BNAME_ID;
        internal DateTime STDT, ENDDT;
        internal DataTable dtData;
        internal string lblTotalTaxable, lblTotalGst, lblTotal;

        internal StringBuilder genrateCsv()
        {
            return getDetails();
        }
        StringBuilder AddColumns()
        {
            StringBuilder csvBuilder = new StringBuilder();
            // The T line has seven codes after its tag, matching the seven captions on the next
            // line and the seven values in each R row.
            csvBuilder.AppendLine("T,D,C,C,C,N2,N2,N2");
            csvBuilder.AppendLine("C,DATE,BILL NO.,PARTY NAME/ADDRESS,GSTIN,TAXABLE AMOUNT,GST AMOUNT,TOTAL AMOUNT");
            return csvBuilder;
        }
        StringBuilder getHeader()
        {
            StringBuilder csvBuilder = new StringBuilder();
            // getDetailByBnameId fills shared static fields. On zero only N_NAME is overwritten,
            // so N_ADD and N_CITY still hold whatever an earlier call left there, and the address
            // line below is skipped for that reason.
            if (BNAME_ID != 0)
            { clsBnameMemory.getDetailByBnameId(BNAME_ID); }
            else
            { clsBnameMemory.N_NAME = "Multiple Company"; }
            csvBuilder.AppendLine("H," + clsBnameMemory.N_NAME);
            if (BNAME_ID != 0)
            {
                string headeradd = clsBnameMemory.N_ADD + ", " + clsBnameMemory.N_CITY;
                csvBuilder.AppendLine("H," + headeradd);
            }
            string headerStt = "Sale Register from " + STDT.ToString("dd/MM/yyyy") + " To " + ENDDT.ToString("dd/MM/yyyy");
            csvBuilder.AppendLine("H," + headerStt);
            return csvBuilder;
        }
        StringBuilder getDetails()
        {
            StringBuilder header = getHeader();
            StringBuilder columns = AddColumns();
            StringBuilder csvBuilder = new StringBuilder();
            csvBuilder.Append(header.ToString());
            csvBuilder.Append(columns.ToString());
            DataRow dr;
            string csvrow = "";
            string tempdt="";
            for (int i = 0; i < dtData.Rows.Count; i++)
            {
                dr = dtData.Rows[i];
                // A row with a non-empty date emits nothing itself. It only sets tempdt, which
                // every following dateless row uses until the next dated row. Dateless rows before
                // any dated row get an empty date string.
                if (dr["date"].ToString() != "")
                {
                    tempdt  =dr["date"].ToString();
                }
                else
                {
                    // A dateless row is written only when okSum is neither "0" nor empty. For
                    // example, a row with okSum "0" is dropped.
                    if(dr["okSum"].ToString()!="0" && dr["okSum"].ToString()!="")
                    {
                    csvrow = AppClass.clsDate.getDateFormStr_British(tempdt)
                        + "," +
                       dr["billNo"].ToString() +
                       "," +
                       dr["pname"].ToString().Replace(',', ' ') +
                        "," +
                       dr["gstno"].ToString() +
                       "," +
                       dr["taxableAmt"].ToString() +
                       "," +
                         dr["taxAmt"].ToString() +
                       "," +
                         dr["total"].ToString()
                       ;
                    csvBuilder.AppendLine("R,"+csvrow);
                    }
                }
            }
            // The three leading empty fields put "Total" in the GSTIN column, with the amounts
            // under their captions. The totals are the caller's strings and are not summed here.
            csvBuilder.AppendLine("R,,,,Total,"+lblTotalTaxable + "," + lblTotalGst + "," + lblTotal);
            return csvBuilder;

        }

        
    }
}
