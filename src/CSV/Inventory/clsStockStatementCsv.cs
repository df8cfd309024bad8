/*
 * Builds a tagged CSV stock statement: H header lines, a T row of per-column type codes, a C
 * caption row, then one R line for each row of dtData, with no footer line. The caller sets
 * BNAME_ID, STDT, ENDDT, the optional COMPANY and Special, and dtData, then calls genrateCsv.
 * genrateCsv joins getHeader, AddColumns and the row loop in that order.
 */
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.MemoryTable;
using System;
using System.Data;
using System.Linq;
using System.Text;
namespace GstBilling.CSV.Inventory
{
    class clsStockStatementCsv
    {
        internal int BNAME_ID;
        internal DateTime STDT;
        internal DateTime ENDDT;
        internal string COMPANY;
        internal DataTable dtData;
        /// <summary>
        /// Special is placed straight before "FOR THE PERIOD", so a non-empty value needs its own
        /// trailing space: "" gives "STATEMENT FOR", while "(A) " gives "STATEMENT (A) FOR".
        /// </summary>
        internal string Special = "";
        internal StringBuilder genrateCsv()
        {
            return getDetails();
        }
        private StringBuilder AddColumns()
        {
            StringBuilder colStr = new StringBuilder();
            colStr.AppendLine("T,N0,C,C,N1,N1,N1,N1,N1,N1,N1,N2,N2,N2,D5");
            colStr.AppendLine("C,S.NO,PRODUCT NAME,PACKING,OP-ST.,RECPT,F_RE,TOTAL,ISSUE,FREE_I,CL_STOCK,RATE,AMOUNT,EXPIRY");
            return colStr;
        }
        private StringBuilder getHeader()
        {
            StringBuilder rows = new StringBuilder();
            // A non-zero BNAME_ID loads that company into the shared static clsBnameMemory. Zero
            // overwrites its N_NAME with "Multiple Company" and skips the address line.
            if(BNAME_ID != 0)
            {
                clsBnameMemory.getDetailByBnameId(BNAME_ID);
            }
            else
            {
                clsBnameMemory.N_NAME = "Multiple Company";
            }
            rows.AppendLine("H," + clsBnameMemory.N_NAME);
            if(BNAME_ID != 0)
            {
                string cmpAdd = clsBnameMemory.N_ADD + ", " + clsBnameMemory.N_CITY;
                rows.AppendLine("H," + cmpAdd);
            }
            string Heading = "SALES & STOCK STATEMENT " + Special + "FOR THE PERIOD FROM " + STDT.ToString("dd/MM/yyyy") + " TO " + ENDDT.ToString("dd/MM/yyyy");
            rows.AppendLine("H," + Heading);
            if (!string.IsNullOrEmpty(COMPANY))
            {
                rows.AppendLine("H,Name of Company :-" + COMPANY);
            }

            return rows;
        }
        private StringBuilder getDetails()
        {
            StringBuilder genrateHedaer = getHeader();
            StringBuilder colcsvStr = AddColumns();

            StringBuilder csvStr = new StringBuilder();
            csvStr.Append(genrateHedaer.ToString());
            csvStr.Append(colcsvStr.ToString());
            
            DataRow row;
            string csvRow = "";
            for (int i = 0; i < dtData.Rows.Count; i++)
            {
                row = dtData.Rows[i];
                // Values are written as the table holds them, in caption order. Only exp is passed
                // through clsStringFormating.getExpStr first.
                csvRow = row["sl"].ToString() + "," + row["pname"].ToString() + "," + row["pack"].ToString() + "," + row["op"].ToString() + "," + row["receipt"].ToString() + "," + row["freeRecipt"].ToString() + "," + row["total"].ToString() + "," + row["issue"].ToString() + "," + row["freeIssue"].ToString() + "," + row["close"].ToString() + "," + row["rate"].ToString() + "," + row["amt"].ToString() + "," + clsStringFormating.getExpStr(row["exp"].ToString());
                csvStr.AppendLine("R," + csvRow);
            }
            return csvStr;
        }

    }
}
