/*
 * Turns a prepared purchase TDS summary table into report text. The caller sets BNAME_ID, the
 * period dates and dtData, then calls genrateCsv. The output is built in order: "H" header lines,
 * a "T" line of column type codes, a "C" line of captions, and one "R" line per row of dtData. The
 * header reads the company name and address from the static clsBnameMemory. A BNAME_ID of 0
 * instead stores "Multiple Company" there and leaves out the address line.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using GstBilling.MemoryTable;
using GstBilling.AppClass;

namespace GstBilling.CSV.DayBook
{
    class clsPurchaseTdsSummaryCsv
    {
        internal int BNAME_ID;
        internal DateTime STDT;
        internal DateTime ENDDT;


        internal DataTable dtData;

        internal StringBuilder genrateCsv()
        {
            return getDetails();
        }

        private StringBuilder AddColumns()
        {
            StringBuilder str = new StringBuilder();

            // After the line marker there is one type code per column: seven codes for the seven
            // captions below. Each R line must carry the same number of fields.
            str.AppendLine("T,N0,C,C,N2,N2,N2,N2");
            str.AppendLine("C,Sl.,Party Name/Address,\tGSTIN,Total Invoice Amt.,Total Taxable Amt.,Total GST Amt.,Total TDS Amt.");

            return str;
        }

        private StringBuilder getHeader()
        {
            StringBuilder str = new StringBuilder();
            if (BNAME_ID != 0)
            {
                // The name, address and city written below are read from clsBnameMemory after this
                // load.
                clsBnameMemory.getDetailByBnameId(BNAME_ID);
            }
            else
            {
                // This assignment changes the static clsBnameMemory.N_NAME, so any later reader
                // sees "Multiple Company" until a company is loaded again.
                clsBnameMemory.N_NAME = "Multiple Company";

            }

            str.AppendLine("H," + clsBnameMemory.N_NAME);
            string strTemp;

            if (BNAME_ID != 0)
            {
                strTemp = clsBnameMemory.N_ADD + ", " + clsBnameMemory.N_CITY;

                str.AppendLine("H," + strTemp);
            }
            strTemp = "Purchase TDS Summary From  " + STDT.ToString("dd/MM/yyyy") + " To " + ENDDT.ToString("dd/MM/yyyy");

            str.AppendLine("H," + strTemp);

            return str;
        }
        private StringBuilder getDetails()
        {
            StringBuilder str = getHeader();
            StringBuilder StrCol = AddColumns();
            StringBuilder StrFinal = new StringBuilder();
            StrFinal.Append(str.ToString());
            StrFinal.Append(StrCol.ToString());
            DataRow dr;

         
            
            
            string strTemp = "";

            for (int i = 0; i < dtData.Rows.Count; i++)
            {
                dr = dtData.Rows[i];

                // Commas in the party name become spaces so it stays a single field. The other six
                // values are written exactly as the table holds them.
                strTemp = dr["sl"].ToString() + "," + dr["pname"].ToString().Replace(',', ' ') + "," + dr["gstin"].ToString()
                    + "," + dr["invAmt"].ToString() + "," + dr["taxableAmt"].ToString() + "," + dr["gstAmt"].ToString() + "," + dr["tdsAmt"].ToString();
                StrFinal.AppendLine("R," + strTemp);
            }

            return StrFinal;
        }

    }
}
