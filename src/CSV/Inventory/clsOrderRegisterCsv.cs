/*
 * Builds an order-register report as CSV text from the rows of dtData. The caller sets the period,
 * the optional BNAME_ID, COMPANY and the data table, then calls genrateCsv. Header lines start
 * with "H", the column-type and column-name lines start with "T" and "C", and each data or total
 * line starts with "R". Company name and address are read from the static members of
 * clsBnameMemory.
 */
using GstBilling.MemoryTable;
using System;
using System.Data;
using System.Text;
namespace GstBilling.CSV.Inventory
{
    class clsOrderRegisterCsv
    {
        internal int BNAME_ID;
        internal DateTime STDT;
        internal DateTime ENDDT;
        internal string COMPANY;
        internal string DIVISION;
        internal DataTable dtData;
        /// <summary>
        /// Before calling, dtData must be set and hold the columns ordNo, date, pname, qnt, free
        /// and val, or row access throws.
        /// </summary>
        internal StringBuilder genrateCsv()
        {
            return getDetails();
        }
        private StringBuilder AddColumns()
        {
            StringBuilder strBuilder = new StringBuilder();
            // The first entry is the line marker, and the other six align with the six report
            // columns named on the next line.
            strBuilder.AppendLine("T,N1,C,C,N1,C,N2");
            strBuilder.AppendLine("C,Order No.,Date,Product Name,Qty,Free,Value");
            return strBuilder;
        }
        private StringBuilder getHeader()
        {
            StringBuilder strBuilder = new StringBuilder();
            if (BNAME_ID != 0)
            {
                MemoryTable.clsBnameMemory.getDetailByBnameId(BNAME_ID);
            }
            else
            {
                // This writes to a static member, so the "Multiple Company" text stays in
                // clsBnameMemory after the report is built.
                clsBnameMemory.N_NAME = "Multiple Company";
            }
            strBuilder.AppendLine("H," + clsBnameMemory.N_NAME);
            string strAdd;
            if (BNAME_ID != 0)
            {
                strAdd = MemoryTable.clsBnameMemory.N_ADD + ", " + MemoryTable.clsBnameMemory.N_CITY;
                strBuilder.AppendLine("H," + strAdd);
            }
            strBuilder.AppendLine("H,Order Register");
            string strPeriod = "Period From : " + STDT.ToString("dd/MM/yyyy") + " To " + ENDDT.ToString("dd/MM/yyyy");
            strBuilder.AppendLine("H," + strPeriod);
            if (!string.IsNullOrEmpty(COMPANY))
            {
                strBuilder.AppendLine("H,Name of Company :-" + COMPANY);
            }
            return strBuilder;
        }
        private StringBuilder getDetails()
        {
            StringBuilder strTop = getHeader();
            StringBuilder strAllCols = AddColumns();
            StringBuilder strAdd = new StringBuilder();
            strAdd.Append(strTop.ToString());
            strAdd.Append(strAllCols.ToString());
            DataRow drw;
            string strLine = "";
            for (int i = 0; i < dtData.Rows.Count; i++)
            {
                drw = dtData.Rows[i];
                // A row with an empty ordNo becomes a total line, with "Total :->" in the product
                // column and only val filled in, under Value.
                if (string.IsNullOrEmpty(drw["ordNo"].ToString()))
                {
                    string strOrdNo = ",,Total :->,,," + drw["val"].ToString();
                    strAdd.AppendLine("R," + strOrdNo);
                }
                else
                {
                    // Commas in the product name become spaces so the row keeps six fields after
                    // the "R" marker.
                    strLine = drw["ordNo"].ToString() + ",'" + drw["date"].ToString() + "," + drw["pname"].ToString().Replace(",", " ").Trim() + "," + drw["qnt"].ToString() + "," + drw["free"].ToString() + "," + drw["val"].ToString();
                    strAdd.AppendLine("R," + strLine);
                }
            }
            return strAdd;
        }

    }
}
