/*
 * Builds an account list as tagged CSV text in the same H, T, C and R line format. It writes the
 * heading lines, then the type and column lines, then one R line for each row of dtData. BNAME_ID
 * and dtData must be set before genrateCsv is called, because getHeader reads and writes the
 * shared clsBnameMemory fields.
 */
using GstBilling.MemoryTable;
using System.Data;
using System.Text;

namespace GstBilling.CSV.List {
    class clsListOfAccount {

        #region General
        internal int BNAME_ID;
        /// <summary>
        /// Each row must have the columns sl, name, adr, city, dist, gstin and mob.
        /// </summary>
        internal DataTable dtData;

        internal StringBuilder genrateCsv() {
            return getDetails();
        }
        #endregion

        StringBuilder AddColumns() {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("T,N1,C,C,C,C,C,C");
            sb.AppendLine("C,SL.,Party Name,Address,City,District,GSTIN,Mobile");
            return sb;
        }

        StringBuilder getHeader() {
            StringBuilder sb = new StringBuilder();
            // When this is zero, N_NAME in the shared memory class is replaced with "Multiple
            // Company" and no address line is written.
            if (BNAME_ID != 0) {
                clsBnameMemory.getDetailByBnameId(BNAME_ID);
            } else {
                clsBnameMemory.N_NAME = "Multiple Company";
            }
            sb.AppendLine("H," + clsBnameMemory.N_NAME);
            if (BNAME_ID != 0) {
                string Addr = clsBnameMemory.N_ADD + ", " + clsBnameMemory.N_CITY;
                sb.AppendLine("H," + Addr);
            }
            string TITLE = "Account List";
            sb.AppendLine("H," + TITLE);
            return sb;
        }

        StringBuilder getDetails() {
            StringBuilder sb = getHeader();
            StringBuilder cl = AddColumns();
            StringBuilder FullData = new StringBuilder();
            FullData.Append(sb.ToString());
            FullData.Append(cl.ToString());
            DataRow dr; string singleRow = "";
            for (int n = 0; n < dtData.Rows.Count; n++) {
                dr = dtData.Rows[n];
                // Unlike the stock report, these values go in with no comma replacement, so a
                // comma inside an address adds an extra field to the line.
                singleRow = dr["sl"].ToString() + "," + dr["name"].ToString() + "," + dr["adr"].ToString() + "," + dr["city"].ToString() + "," + dr["dist"].ToString() + "," + dr["gstin"].ToString() + "," +dr["mob"].ToString();
                FullData.AppendLine("R," + singleRow);
            }
            return FullData;
        }
    }
}
