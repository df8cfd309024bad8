/*
 * Builds a line-tagged trial balance. Header lines hold the company name, the address when
 * BNAME_ID is nonzero, and the narration NARR. A "T"/"C" pair defines four columns, each row of
 * dtData becomes an "R" line, and two "F" lines carry the debit and credit totals. The caller
 * supplies the totals as strings.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.MemoryTable;
using System.Data;

namespace GstBilling.CSV.Reports
{
    class clsTrialBalanceCsv
    {
        internal int BNAME_ID;
        internal DataTable dtData;
        internal string TOTAL_DEBIT ,TOTAL_CREDIT;
        /// <summary>
        /// With the empty default, the narration header line is still written, as just "H,".
        /// </summary>
        internal string NARR = "";

        internal StringBuilder genrateCsv()
        {
            return getDetails();
        }
        StringBuilder AddColumns()
        {
            StringBuilder csvBuilder = new StringBuilder();
            csvBuilder.AppendLine("T,N0,C,N2,N2");
            csvBuilder.AppendLine("C,SL.,Particular,Debit,Credit");
            return csvBuilder;
        }
        StringBuilder getHeader()
        {
            StringBuilder csvBuilder = new StringBuilder();
            // On zero, N_ADD and N_CITY keep values from an earlier lookup, which is why the
            // address line is skipped below.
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
            csvBuilder.AppendLine("H," + NARR);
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
            for (int i = 0; i < dtData.Rows.Count; i++)
            {
                dr = dtData.Rows[i];

                // Only the particular text has its commas replaced. The debit and credit values
                // are written as they are.
                csvrow = dr["sl"].ToString() + "," +
                        dr["particular"].ToString().Replace(',', ' ') + "," +
                        dr["db"].ToString() + "," +
                        dr["cr"].ToString();
              csvBuilder.AppendLine("R,"+csvrow);
            }
            // The total is joined straight to the arrow text with no comma, so each F line holds a
            // single field after its tag.
            csvBuilder.AppendLine("F,TOTAL DEBIT   --->" + TOTAL_DEBIT);
            csvBuilder.AppendLine("F,TOTAL CREDIT  --->" + TOTAL_CREDIT);
            return csvBuilder;

        }

        
    }
}
