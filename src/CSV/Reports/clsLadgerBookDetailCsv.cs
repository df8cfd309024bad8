/*
 * Builds a ledger CSV for one party over a date range. genrateCsv calls getDetails, which joins
 * getHeader's H lines, the T and C lines from AddColumns, one R line per dtData row and three F
 * lines holding the totals. The caller sets dtData, PARTY_NAME and the three total strings
 * beforehand. The totals are printed as given and are not computed here.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using GstBilling.AppClass;
using GstBilling.MemoryTable;

namespace GstBilling.CSV.Reports
{
    class clsLadgerBookDetailCsv
    {
        internal int BNAME_ID;
        internal DateTime STDT;
        internal DateTime ENDDT;
        internal string PARTY_NAME;
        internal DataTable dtData;
        internal string TOTAL_DEBIT;
        internal string TOTAL_CREDIT;
        internal string BALANCE;


        internal StringBuilder genrateCsv()
        {
            return getDetails();
        }


        private StringBuilder AddColumns()
        {
            StringBuilder sb = new StringBuilder();
            // Five type codes for the five captions. The padding spaces inside the captions are
            // part of the output.
            sb.AppendLine("T,D,C,N2,N2,N2");
            sb.AppendLine("C,Date  ,Particulars           ,  Debit  ,  Credit  ,  Balance  ");
            return sb;
        }

        private StringBuilder getHeader()
        {
            StringBuilder sbRow = new StringBuilder();
            // A nonzero id loads the company into the static clsBnameMemory fields. Zero
            // overwrites the shared N_NAME and omits the address line.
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
            sbRow.AppendLine("H,                LEDGER\t\t\t\t");
            sbRow.AppendLine("H,          Date- From " + STDT.ToString("dd/MM/yyyy") + " To " + ENDDT.ToString("dd/MM/yyyy"));
            sbRow.AppendLine("H," + PARTY_NAME);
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
                // A row with a date gets it converted by clsDate.getDateFormStr_British. A row
                // without one gets an empty date cell but still writes its particulars and
                // amounts. Either way the row has five cells, and commas in particulars become
                // spaces.
                if (dr["date"].ToString() != "")
                {
                    row = clsDate.getDateFormStr_British(dr["date"].ToString()).ToString() + "," +
                           dr["particular"].ToString().Replace(",", " ") + "," +
                           dr["db"].ToString() + "," +
                           dr["cr"].ToString() + "," +
                           dr["bal"].ToString();
                }
                else
                {
                    row =  "," +
                         dr["particular"].ToString().Replace(",", " ") + "," +
                         dr["db"].ToString() + "," +
                         dr["cr"].ToString() + "," +
                         dr["bal"].ToString();
                }
                sbr.AppendLine("R," + row);
            }
            // The footer strings are appended after the arrow with no comma, so each F line stays
            // a single cell.
            sbr.AppendLine("F,TOTAL DEBIT   --->" + TOTAL_DEBIT);
            sbr.AppendLine("F,TOTAL CREDIT  --->" + TOTAL_CREDIT);
            sbr.AppendLine("F,TOTAL BALANCE --->" + BALANCE);

            return sbr;

        }
    }
}
