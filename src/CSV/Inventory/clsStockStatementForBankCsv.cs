/*
 * Writes a sales and stock statement as line-tagged CSV in the same H/T/C/R layout. Callers set
 * BNAME_ID, the dates, optional COMPANY and dtData, then call genrateCsv. Header details are
 * loaded into the shared static clsBnameMemory, and BNAME_ID 0 replaces its N_NAME with a fixed
 * text.
 */
using GstBilling.MemoryTable;
using System;
using System.Data;

using System.Text;

namespace GstBilling.CSV.Inventory
{
    class clsStockStatementForBankCsv
    {
        internal int BNAME_ID;
        internal DateTime STDT,ENDDT;
        internal string COMPANY;
        internal DataTable dtData;
        internal StringBuilder genrateCsv() {
            return getDetails();
        }
        private StringBuilder AddColumns()
        {
            StringBuilder str = new StringBuilder();
            str.AppendLine("T,N0,C,C,N1,N1,N1,N1,N1,N1,N2,N1,N2,N2,N2,D5");
            str.AppendLine("C,S.NO,PRODUCT NAME,PACKING,OP-ST.,RECPT,F_RE,TOTAL,ISSUE,FREE_I,SALE RATE,CL_STOCK,RATE,AMOUNT,EXPIRY");
            return str;
        }

        private StringBuilder getHeader()
        {
            StringBuilder str = new StringBuilder();

            // For BNAME_ID 0, N_NAME is overwritten in shared memory and no address line follows.
            if (BNAME_ID != 0)
                clsBnameMemory.getDetailByBnameId(BNAME_ID);
            else
                clsBnameMemory.N_NAME = "Multiple Company";
            
            str.AppendLine("H," + clsBnameMemory.N_NAME);
            string Add;
            if (BNAME_ID != 0)
            {
                Add = clsBnameMemory.N_ADD + ", " + clsBnameMemory.N_CITY;
                str.AppendLine("H," + Add);
            }

            string strDate = "SALES & STOCK STATEMENT FOR THE PERIOD FROM " + STDT.ToString("dd/MM/yyyy") + " TO " + ENDDT.ToString("dd/MM/yyyy");

            str.AppendLine("H," + strDate);
            // The company line appears only when COMPANY is neither null nor empty.
            if (!string.IsNullOrEmpty(COMPANY))
                str.AppendLine("H,Name of Company :-" + COMPANY);

            return str;
        }

        private StringBuilder getDetails()
        {
            StringBuilder str1 = getHeader();

            StringBuilder str2 = AddColumns();

            StringBuilder str = new StringBuilder();
            str.Append(str1.ToString());
            str.Append(str2.ToString());

            DataRow rw;
            string strDesign="";
            for (int i = 0; i < dtData.Rows.Count; i++)
            {
                rw = dtData.Rows[i];
                // Each value is written with ToString, so DBNull cells come out empty. Expiry goes
                // through getExpStr.
                strDesign = rw["sl"].ToString() + "," + rw["pname"].ToString()
                    + "," + rw["pack"].ToString() + "," + rw["op"].ToString() + "," + rw["receipt"].ToString()
                    + "," + rw["freeRecipt"].ToString() + "," + rw["total"].ToString() + "," + rw["issue"].ToString() + ","
                    + rw["freeIssue"].ToString()+","+rw["saleRate"].ToString()+","+rw["close"].ToString()+","
                    +rw["rate"].ToString()+"," +rw["amt"].ToString() + ","+getExpStr(rw["exp"].ToString());

                str.AppendLine("R," + strDesign);
            }

            return str;
        }

       /// <summary>
       /// Text longer than 5 characters has commas turned into hyphens, for example "12,2025" to
       /// "12-2025". Shorter text gets a leading apostrophe, for example "03/26" to "'03/26", and
       /// an empty expiry becomes a lone apostrophe.
       /// </summary>
       private string getExpStr(string exp)
        {
            string strVal = "";
            try
            {
                if (exp.Length > 5)
                    strVal = exp.Replace(',','-');
                else
                    strVal = "'" + exp;
            }
            catch { }

            return strVal;
        }


    }
}
