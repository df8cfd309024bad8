/*
 * Builds a sold deal detail report as comma-separated text in a StringBuilder. The output has "H"
 * header lines, a two-line column block, "R" detail and subtotal rows, and a closing "F" total
 * line. The caller must set BNAME_ID, STDT, ENDDT, COMPANY, dtData and TOTAL before calling
 * genrateCsv, which calls getDetails. getDetails in turn runs getHeader, then AddColumns, then
 * walks the rows. getHeader also writes into the shared clsBnameMemory values.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Data;

namespace GstBilling.CSV.Inventory
{
    class clsSoldDealDetailCsv
    {
        internal int BNAME_ID;
        internal DateTime STDT;
        internal DateTime ENDDT;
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
            // Emits a row of per-column codes and then the column titles, nine entries each, so
            // the row layout below must keep nine fields.
            sb.AppendLine("T,C,D,C,C,N1,C,N2,N2");
            sb.AppendLine("C,Product Name,Date,Bill,Party Name & Address,Sale,Deal,Rate,Free");
            return sb;
        }

        private StringBuilder getHeader()
        {
            StringBuilder sbHead = new StringBuilder();

            // A BNAME_ID of zero means no single company. In that case the shared
            // clsBnameMemory.N_NAME is overwritten with "Multiple Company" and the address line
            // below is skipped.
            if (BNAME_ID != 0)
            {
                GstBilling.MemoryTable.clsBnameMemory.getDetailByBnameId(BNAME_ID);
            }
            else
            {
                GstBilling.MemoryTable.clsBnameMemory.N_NAME = "Multiple Company";
            }
            sbHead.AppendLine("H," + MemoryTable.clsBnameMemory.N_NAME);
            string address;
            if (BNAME_ID != 0)
            {
                address = GstBilling.MemoryTable.clsBnameMemory.N_ADD + ", " + GstBilling.MemoryTable.clsBnameMemory.N_CITY;
                sbHead.AppendLine("H," + address);
            }
            sbHead.AppendLine("H,S O L D   D E A L   D E T A I L");
            string period = "Period From : " + STDT.ToString("dd/MM/yyyy") + " To " + ENDDT.ToString("dd/MM/yyyy");
            sbHead.AppendLine("H," + period);

            // The company line is written only when COMPANY has text; null or empty omits it.
            if (!string.IsNullOrEmpty(COMPANY))
            {
                sbHead.AppendLine("H,Name of Company :-" + COMPANY);
            }
            return sbHead;
        }

        private StringBuilder getDetails()
        {
            StringBuilder sbHeader = getHeader();
            StringBuilder sbColumns = AddColumns();
            StringBuilder sbFinalCsv = new StringBuilder();
            sbFinalCsv.Append(sbHeader.ToString());
            sbFinalCsv.Append(sbColumns.ToString());


            DataRow dr;
            string detailLine = "";
            string currentDate = "";
            for (int i = 0; i < dtData.Rows.Count; i++)
            {
                dr = dtData.Rows[i];
                // A row with an empty "free" value is a group heading. Its product name and sale
                // become the first column of each following detail row, although the variable is
                // named currentDate.
                if (string.IsNullOrEmpty(dr["free"].ToString()))
                {
                    currentDate = dr["pname"].ToString() + "  " + dr["sale"].ToString();
                }
                else
                {
                    // A row with no date but a free value is a subtotal. ",,,Total :->,,,," puts
                    // the label under the party column and the value under Free.
                    if (string.IsNullOrEmpty(dr["date"].ToString()) && !string.IsNullOrEmpty(dr["free"].ToString()))
                    {
                        string footFree;
                        footFree = ",,,Total :->,,,," + dr["free"].ToString();
                        sbFinalCsv.AppendLine("R," + footFree);
                    }
                    else
                    {
                        // Commas in the party name become spaces so the name stays one field; for
                        // example "Shop, Town" is written as "Shop  Town".
                        detailLine = currentDate + "," + dr["date"].ToString() + "," + dr["billNo"].ToString() + "," + dr["pname"].ToString().Replace(",", " ").Trim() + "," + dr["sale"].ToString() +
                       "," + dr["deal"].ToString() + "," + dr["rate"].ToString() + "," + dr["free"].ToString();
                        sbFinalCsv.AppendLine("R," + detailLine);
                    }
                }
            }
            sbFinalCsv.AppendLine("F,Total--->" + TOTAL);
            return sbFinalCsv;
        }
    }
}
