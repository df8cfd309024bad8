/*
 * Builds a stock position report as tagged CSV text, in which the first field of each line marks
 * its kind: H for heading text, T for column type codes, C for column names and R for data rows.
 * genrateCsv returns the heading lines, then the two column lines, then one R line per row of
 * dtData. The caller must set BNAME_ID, STDT, COMPANY and dtData first, because getHeader reads
 * them and writes the shared clsBnameMemory fields.
 */
using GstBilling.MemoryTable;
using System;
using System.Data;
using System.Text;

namespace GstBilling.CSV.Inventory {
    class clsUptoDateStockPositionCsv {
        #region General
        internal int BNAME_ID;
        internal DateTime STDT;
        internal string COMPANY;
        /// <summary>
        /// Each row must have the columns sl, pname, pack, op, sale, brk and close, and any other
        /// columns are ignored.
        /// </summary>
        internal DataTable dtData;

        internal StringBuilder genrateCsv() {
            return getDetails();
        }
        #endregion

        StringBuilder AddColumns() {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("T,N0,C,C,N1,N1,N1,N1,N1");
            sb.AppendLine("C,S.NO,PRODUCT NAME,PACKING,OPENING,SALE,BREAKAGE,CLOSE");
            return sb;
        }

        StringBuilder getHeader() {
            StringBuilder sb = new StringBuilder();
            // A BNAME_ID of zero overwrites the shared N_NAME with "Multiple Company" and skips
            // the address line.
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
            // Formatting is day first, for example "AS ON 05/03/..." for the fifth of March.
            string TITLE = "UPTO DATE STOCK POSITION AS ON " + STDT.ToString("dd/MM/yyyy");
            sb.AppendLine("H," + TITLE);
            if (!string.IsNullOrEmpty(COMPANY)) {
                sb.AppendLine("H,Name of Company :-" + COMPANY);
            }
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
                // Product name and packing have commas turned into spaces, so each stays a single
                // field. The other values are written unquoted, exactly as ToString gives them.
                singleRow = dr["sl"].ToString() + "," + dr["pname"].ToString().Replace(",", " ") + "," + dr["pack"].ToString().Replace(",", " ") + "," + dr["op"].ToString() + "," + dr["sale"].ToString() + "," + dr["brk"].ToString() + "," + dr["close"].ToString();
                FullData.AppendLine("R," + singleRow);
            }
            return FullData;
        }
    }
}
