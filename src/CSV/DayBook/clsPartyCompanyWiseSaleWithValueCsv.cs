/*
 * Builds a CSV text of party-wise sale amounts for a date range. genrateCsv calls getDetails,
 * which joins getHeader's H lines, the T and C lines from AddColumns, one R line per dtData row
 * and a final total line. The caller sets dtData, the dates, COMPANY and TOTAL first, because only
 * getDetails reads them.
 */
using GstBilling.AppClass;
using GstBilling.MemoryTable;
using System;
using System.Data;
using System.Linq;
using System.Text;

namespace GstBilling.CSV.DayBook
{
    class clsPartyCompanyWiseSaleWithValueCsv
    {
        internal int BNAME_ID;
        internal DateTime STDT;
        internal DateTime ENDDT;
        internal string COMPANY;
        internal DataTable dtData;
        /// <summary>
        /// Written as the last row exactly as set and not summed from dtData; for example 1500
        /// prints as 1500.00.
        /// </summary>
        internal decimal TOTAL;

        internal StringBuilder genrateCsv()
        {
            return getDetails();
        }


        private StringBuilder AddColumns()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("T,N0,C,N2");
            sb.AppendLine("C,S.NO,NAME  & ADDRESS,AMOUNT");
            return sb;
        }

        private StringBuilder getHeader()
        {
            StringBuilder sbRow = new StringBuilder();
            // A nonzero id loads the company into the static clsBnameMemory fields read below.
            // Zero overwrites the shared N_NAME and leaves out the address line.
            if (BNAME_ID != 0)
            {
                clsBnameMemory.getDetailByBnameId(BNAME_ID);
            }
            else
            {
                clsBnameMemory.N_NAME = "Multiple Company";
            }
            sbRow.AppendLine("H," + clsBnameMemory.N_NAME);
            if (BNAME_ID != 0)
            {
                string add = clsBnameMemory.N_ADD + ", " + clsBnameMemory.N_CITY;
                sbRow.AppendLine("H," + add);
            }
            string head = "Party/Company - Wise Sales from " + STDT.ToString("dd/MM/yyyy") + " To " + ENDDT.ToString("dd/MM/yyyy");
            sbRow.AppendLine("H," + head);
            if (!string.IsNullOrEmpty(COMPANY))
            {
                sbRow.AppendLine("H,Name of Company :-" + this.COMPANY);
            }
            return sbRow;
        }


        private StringBuilder getDetails()
        {
            StringBuilder sbh = getHeader();
            StringBuilder sbc = AddColumns();
            StringBuilder sbr = new StringBuilder();
            sbr.Append(sbh.ToString());
            sbr.Append(sbc.ToString());
            DataRow dr;
            string row = "";
           
            for (int i = 0; i < dtData.Rows.Count; i++)
            {
                dr = dtData.Rows[i];
                // Commas in the party name become spaces so the name stays in one cell; sl and amt
                // are written unchanged.
                row = dr["sl"].ToString() + "," +
                dr["pname"].ToString().Replace(',', ' ') + "," +
                dr["amt"].ToString();
                sbr.AppendLine("R," + row);
            }
            // An empty S.NO cell and "Total" in the name column keep the total in line with the
            // three captions.
            sbr.AppendLine("R,,Total," + this.TOTAL.ToString("0.00"));
            return sbr;

        }

    }
}
