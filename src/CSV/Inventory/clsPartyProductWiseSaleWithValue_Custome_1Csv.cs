/*
 * Builds a line-based CSV report of sales per party and product from a prepared DataTable. The
 * output has header lines prefixed "H", a line of column codes, a line of column names, one "R"
 * line per product row and a closing "F" total line. The caller must set the fields before calling
 * genrateCsv.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using GstBilling.MemoryTable;

namespace GstBilling.CSV.Inventory
{
    class clsPartyProductWiseSaleWithValue_Custome_1Csv
    {
        internal int BNAME_ID;
        internal DateTime STDT, ENDDT;
        internal string COMPANY;
        internal DataTable dtData;
        internal string TOTAL;

        internal StringBuilder genrateCsv()
        {
            StringBuilder sb = new StringBuilder();
            sb = getDetails();
            return sb;
        }

        private StringBuilder AddColumns()
        {
            StringBuilder sb = new StringBuilder();
            // The first line gives one code per column, in the same order as the names on the next
            // line; the two lines must be kept aligned.
            sb.AppendLine("T,C,C,C,C,C,N2,N2,N2");
            sb.AppendLine("C,Party Name,Product Name,Packing,Bill No.,Date,Sale Qnt.,Deal,Amount");
            return sb;
        }

        private StringBuilder getHeader()
        {
            StringBuilder sb = new StringBuilder();
            // With a company id, clsBnameMemory is loaded with that company's details and supplies
            // the name and address. Otherwise its static N_NAME is overwritten with a fixed label,
            // which stays in that shared state afterwards.
            if (BNAME_ID != 0)
            { clsBnameMemory.getDetailByBnameId(BNAME_ID); }
            else
            { clsBnameMemory.N_NAME = "Multiple Company"; }



            sb.AppendLine("H," + clsBnameMemory.N_NAME);
            var add = "";
            if (BNAME_ID != 0)
            {
                add = clsBnameMemory.N_ADD + ", " + clsBnameMemory.N_CITY;
                sb.AppendLine("H," + add);
            }
            sb.AppendLine("H,Party+Product Wise Sale With Value");
            var t = "Period From : " + STDT.ToString("dd/MM/yyyy") + " To " + ENDDT.ToString("dd/MM/yyyy");
            sb.AppendLine("H," + t);
            if (!String.IsNullOrEmpty(COMPANY))
            {
                sb.AppendLine("H,Name of Company :-" + COMPANY);
            }
            return sb;

        }

        private StringBuilder getDetails()
        {
            var headerSB = getHeader();
            var columnNameSB = AddColumns();

            StringBuilder sb = new StringBuilder();
            sb.Append(headerSB.ToString());
            sb.Append(columnNameSB.ToString());

            DataRow dr;
            string row = "";
            string pTitle = "";
            for (int i = 0; i < dtData.Rows.Count; i++)
            {
                dr = dtData.Rows[i];
                // A row with both sl and qnt empty is a party title; its name is kept and put in
                // front of each following product row until the next title.
                if (string.IsNullOrEmpty(dr["sl"].ToString()) && string.IsNullOrEmpty(dr["qnt"].ToString()))//if party name
                {
                    pTitle = dr["pname"].ToString().Replace(",", " ").Trim();
                }
                else if (!string.IsNullOrEmpty(dr["sl"].ToString()) || !string.IsNullOrEmpty(dr["pname"].ToString()))
                {
                    // Commas in names and packing are replaced with spaces so they cannot split
                    // the field; the other values are written as they stand.
                    row = pTitle + "," + dr["pname"].ToString().Replace(",", " ").Trim()+ "," + dr["pck"].ToString().Replace(",", " ").Trim() + "," + dr["billNo"].ToString() + "," + dr["date"].ToString() +
                        "," + dr["qnt"].ToString() + "," + dr["rate"].ToString() + "," +
                       dr["amt"].ToString();
                    sb.AppendLine("R," + row);
                }
            }
            // TOTAL is written as the caller supplied it.
            sb.AppendLine("F,Total--->" + TOTAL);
            return sb;
        }
    }
}
