/*
 * Builds the text of a batch-wise stock report as comma-separated lines, each tagged by its first
 * field. H marks header lines, a T row carries the per-column codes, a C row carries the captions,
 * and R marks one line per data row. Callers set BNAME_ID, COMPANY and dtData, then call
 * genrateCsv. It appends the header, the two column rows and the data rows in that order.
 */
using System;
using System.Data;
using System.Text;

namespace GstBilling.CSV.Inventory
{
    class clsBatchWiseStockPositionCsv
    {
        /// <summary>
        /// A BNAME_ID of 0 means no single company. The header then reads "Multiple Company" and
        /// leaves out the address line.
        /// </summary>
        internal int BNAME_ID = 0; internal DateTime STDT; internal string COMPANY;

        /// <summary>
        /// Must be assigned before genrateCsv, which reads its rows directly.
        /// </summary>
        internal DataTable dtData = null;
        internal StringBuilder genrateCsv()
        {
            return getDetails();
        }
        private StringBuilder AddColumns()
        {
            StringBuilder sb = new StringBuilder();

            // The codes line and the caption line each list eleven fields, matching the eleven
            // values written per data row.
            sb.AppendLine("T,C,C,N1,N1,N1,N1,C,N2,N2,D5");

            sb.AppendLine("C,Product Name,Packing,Purchase Qnt,Sale Qnt,Return Qnt,Stock,Batch No.,Trade,M.R.P.,Expiry");
            return sb;
        }
        private StringBuilder getHeader()
        {
            StringBuilder sb = new StringBuilder();

            if (BNAME_ID != 0)
            {
                GstBilling.MemoryTable.clsBnameMemory.getDetailByBnameId(BNAME_ID);
            }
            else
            {
                // This overwrites the shared static clsBnameMemory.N_NAME, so any later reader of
                // it sees this text until it is set again.
                GstBilling.MemoryTable.clsBnameMemory.N_NAME = "Multiple Company";
            }

            sb.AppendLine("H," + GstBilling.MemoryTable.clsBnameMemory.N_NAME);
            string strAddressAndCity;
            if (BNAME_ID != 0)
            {
                strAddressAndCity = GstBilling.MemoryTable.clsBnameMemory.N_ADD + ", " + GstBilling.MemoryTable.clsBnameMemory.N_CITY;
                sb.AppendLine("H," + strAddressAndCity);
            }


            string report_name = "Batch Wise Stock Position";
            sb.AppendLine("H," + report_name);
            // The company line is added only when COMPANY is neither null nor empty.
            if (!string.IsNullOrEmpty(COMPANY)) sb.AppendLine("H,Name of Company :-" + COMPANY);
            return sb;
        }
        private StringBuilder getDetails()
        {
            StringBuilder sbHeader = getHeader();
            StringBuilder sbColumns = AddColumns();


            StringBuilder sbDetails = new StringBuilder();
            sbDetails.Append(sbHeader.ToString());
            sbDetails.Append(sbColumns.ToString());

            DataRow dr;
            string sData = "";
            for (int i = 0; i < dtData.Rows.Count; i++)
            {
                dr = dtData.Rows[i];
                // Fields are joined with bare commas and no quoting, so every comma inside a value
                // becomes a field separator. The source column names must match dtData exactly,
                // including "Retrun Qnt".
                sData = dr["Product Name"].ToString() + "," +
                    dr["Packing"].ToString() + "," +
                    dr["Purchase Qnt"].ToString() + "," +
                    dr["Sale Qnt"].ToString() + "," +
                    dr["Retrun Qnt"].ToString() + "," +
                    dr["Stock"].ToString() + "," +
                    dr["Batch No."].ToString() + "," +
                    dr["Trade"].ToString() + "," +
                    dr["M.R.P."].ToString() + "," +
                    GstBilling.AppClass.clsStringFormating.getExpStr(dr["Expiry"].ToString());
                sbDetails.AppendLine("R," + sData);
            }
            return sbDetails;
        }
    }

}
