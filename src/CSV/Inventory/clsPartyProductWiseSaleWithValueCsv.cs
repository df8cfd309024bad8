/*
 * Builds a party- and product-wise sale report as comma-separated text. The caller sets BNAME_ID,
 * the period, COMPANY, dtData and TOTAL, then calls genrateCsv. That call writes the "H" title
 * lines first, then a column-type row and a caption row, then one "R" row per detail line and a
 * final "F" total. getHeader reads and writes the shared static clsBnameMemory. Party-heading rows
 * in dtData are not written themselves; their name is carried into the first column of the detail
 * rows that follow them.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using GstBilling.MemoryTable;

namespace GstBilling.CSV.Inventory
{
    class clsPartyProductWiseSaleWithValueCsv
    {
        /// <summary>
        /// A value of 0 means the report covers several companies, so no single name or address can
        /// be looked up.
        /// </summary>
        internal int BNAME_ID = 0;   
        internal DateTime STDT = new DateTime();
        internal DateTime ENDDT = new DateTime();
        internal string COMPANY;
        internal DataTable dtData;
        internal string TOTAL;

        internal StringBuilder genrateCsv()
        {
            return getDetails();
        }

        private StringBuilder AddColumns()
        {
            StringBuilder sb = new StringBuilder();
            // This row has 11 entries, one for each caption below it and one for each field of
            // every R row (R plus 10 values).
            sb.AppendLine("T,C,C,C,C,C,N1,C,N2,C,C");
            sb.AppendLine("C,Party Name,Product Name,Packing,Bill No.,Date,Sale Qnt.,Deal,Amount,Batch No.,Expiry");
            return sb;
        }

        private StringBuilder getHeader()
        {
            StringBuilder sb = new StringBuilder();

            // This fills the static clsBnameMemory, or overwrites its N_NAME, so other readers of
            // that shared state see the change.
            if (BNAME_ID != 0)
                clsBnameMemory.getDetailByBnameId(BNAME_ID);
            else
                clsBnameMemory.N_NAME = "Multiple Company";
         

            sb.AppendLine("H," + clsBnameMemory.N_NAME);

            // The address line is written only for a single company, because the Multiple Company
            // case has no address loaded.
            if (BNAME_ID != 0)
            {
                string s2 = clsBnameMemory.N_ADD + ", " + clsBnameMemory.N_CITY;
                sb.AppendLine("H," + s2);
            }

            sb.AppendLine("H,Party+Product Wise Sale With Value");
            string s3 = "Period From : " + STDT.ToString("dd/MM/yyyy") + " To " + ENDDT.ToString("dd/MM/yyyy");
            sb.AppendLine("H," + s3);
            // The company line is added only when the caller supplied a non-empty COMPANY.
            if (!string.IsNullOrEmpty(COMPANY))
            {

                sb.AppendLine("H,Name of Company :-" + COMPANY);
            }

            return sb;
        }

        private StringBuilder getDetails()
        {
            StringBuilder sbh = getHeader();
            StringBuilder sbc = AddColumns();
            StringBuilder sb = new StringBuilder();
            sb.Append(sbh.ToString());
            sb.Append(sbc.ToString());

            DataRow dr;
            string str = "";
            string f = "";
            // dtData must already be set before this runs, or the loop throws because the table is
            // null.
            for (int i= 0; i < dtData.Rows.Count; i++)
            {

                dr = dtData.Rows[i]; 
                // A row with empty sl and qnt is a party heading. Its name is kept in f for the
                // rows after it. For example, "ABC, Ltd" becomes "ABC  Ltd".
                if (string.IsNullOrEmpty(dr["sl"].ToString()) &&
                    string.IsNullOrEmpty(dr["qnt"].ToString()))
                {
                    f = dr["pname"].ToString().Replace(",", " ").Trim();
                  
                }
                else if (!string.IsNullOrEmpty(dr["sl"].ToString()) ||
                         !string.IsNullOrEmpty(dr["pname"].ToString()))
                {

                    // Commas in the party, product and packing text are replaced by spaces so they
                    // do not shift columns. The "free" value goes under the Deal caption.
                    str = f + ","
                    + dr["pname"].ToString().Replace(",", " ").Trim() + ","
                    + dr["pck"].ToString().Replace(",", " ").Trim() + ","
                    + dr["billNo"].ToString() + ","
                    + dr["date"].ToString() + ","
                    + dr["qnt"].ToString() + ","
                    + dr["free"].ToString() + ","
                        + dr["amt"].ToString() + ","
                        + dr["bat"].ToString() + ","
                        + dr["exp"].ToString();
 
                    sb.AppendLine("R," + str);
                }
            }
            // TOTAL is appended as the caller formatted it.
            sb.AppendLine("F,Total--->" + TOTAL);
           
            return sb;
        }
    }
}
