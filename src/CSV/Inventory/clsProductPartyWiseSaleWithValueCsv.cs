/*
 * Builds a tagged CSV report of sales grouped by product and then by party, from a DataTable the
 * caller fills. Each output line starts with a tag: H for header lines, T for a row of per-column
 * type codes, C for column captions, R for data rows and F for the closing total. The caller sets
 * BNAME_ID, STDT, ENDDT, COMPANY, dtData and TOTAL, then calls genrateCsv, which joins getHeader,
 * AddColumns and the row loop in that order.
 */
using GstBilling.DbClass;
using GstBilling.MemoryTable;
using System;
using System.Data;
using System.Linq;
using System.Text;
namespace GstBilling.CSV.Inventory
{
    class clsProductPartyWiseSaleWithValueCsv
    {
        internal int BNAME_ID;
        internal DateTime STDT;
        internal DateTime ENDDT;
        internal string COMPANY;
        /// <summary>
        /// Rows come in groups: a product row with empty sl and qnt, then its sale rows. The loop
        /// depends on this order.
        /// </summary>
        internal DataTable dtData;
        internal string TOTAL;
        internal StringBuilder genrateCsv()
        {
            return getDetails();
        }
        private StringBuilder AddColumns()
        {
            StringBuilder colStr = new StringBuilder();
            colStr.AppendLine("T,C,C,C,C,D,N1,C,N2,C,N2,C");
            colStr.AppendLine("C,Product Name,Packing,Party Name,Bill No.,Date,Sale Qnt.,Deal,Amount,Batch No.,M.R.P.,Expiry");
            return colStr;
        }
        private StringBuilder getHeader()
        {
            StringBuilder rows = new StringBuilder();
            // A non-zero BNAME_ID loads that company into the static clsBnameMemory. Zero writes
            // "Multiple Company" into the same shared N_NAME, which later readers of
            // clsBnameMemory will also see.
            if (BNAME_ID != 0)
            {
                clsBnameMemory.getDetailByBnameId(BNAME_ID);
            }
            else
            {
                clsBnameMemory.N_NAME = "Multiple Company";
            }
            rows.AppendLine("H," + clsBnameMemory.N_NAME);
            if (BNAME_ID != 0)
            {
                string cmpAdd = clsBnameMemory.N_ADD + ", " + clsBnameMemory.N_CITY;
                rows.AppendLine("H," + cmpAdd);
            }
            rows.AppendLine("H,Product+Party Wise Sale With Value");
            string Heading = "Period From : " + STDT.ToString("dd/MM/yyyy") + " To " + ENDDT.ToString("dd/MM/yyyy");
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
            string pname="";
            string pack = "";
            // A row with empty sl and qnt only remembers its pname and pck as the current product,
            // with commas turned to spaces so they cannot split a field ("A,B" becomes "A B").
            // Other rows with an sl or a pname are printed under that product. A row with empty sl
            // and pname but a qnt is dropped.
            for (int i = 0; i < dtData.Rows.Count; i++)
            {
               
                    row = dtData.Rows[i];
                    if (string.IsNullOrEmpty(row["sl"].ToString()) && string.IsNullOrEmpty(row["qnt"].ToString())){
                        pname= row["pname"].ToString().Replace(",", " ").Trim();
                        pack= row["pck"].ToString().Replace(",", " ").Trim();
                    }
                    else if (!string.IsNullOrEmpty(row["sl"].ToString()) || !string.IsNullOrEmpty(row["pname"].ToString()))
                    {
                        // Field order follows the C caption row: this row's pname fills Party
                        // Name, and free fills the Deal column.
                        csvRow = pname + "," + pack + "," + row["pname"].ToString().Replace(",", " ").Trim() + "," + row["billNo"].ToString() + "," + row["date"].ToString() + "," + row["qnt"].ToString() + "," + row["free"].ToString() + "," + row["amt"].ToString() + "," + row["bat"].ToString() + "," + row["mrp"].ToString() + "," + row["exp"].ToString();
                        csvStr.AppendLine("R," + csvRow);
                    }
                
            }
            // TOTAL is written exactly as the caller supplied it.
            csvStr.AppendLine("F,Total--->" + TOTAL);
            return csvStr;
        }

    }
}
