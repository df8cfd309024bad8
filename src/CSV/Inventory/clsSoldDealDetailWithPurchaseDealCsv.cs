/*
 * Builds the text of a tagged CSV report of sold deals from fields the caller sets first. Header
 * lines start with H, the column-type line with T, the caption line with C, each data line with R,
 * and one closing F line carries TOTAL. The header reads the firm's name and address from the
 * static clsBnameMemory, and when there is no single firm it also writes to it.
 */
using System;
using System.Data;
using System.Text;

using GstBilling.MemoryTable;

namespace GstBilling.CSV.Inventory
{
    class clsSoldDealDetailWithPurchaseDealCsv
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
            sb.AppendLine("T,C,D,C,C,N1,C,C,N2,N2");
            sb.AppendLine("C,Product Name,Date,Bill,Party Name & Address,Sale,P.Deal,S.Deal,Rate,Free");
            return sb;
        }
        private StringBuilder getHeader()
        {
            StringBuilder sb = new StringBuilder();

            // A BNAME_ID of 0 stands for several firms, so the shared N_NAME is overwritten with
            // "Multiple Company" and no address line is added below.
            if (BNAME_ID != 0)
            {
                clsBnameMemory.getDetailByBnameId(BNAME_ID);
            }
            else
            {
                clsBnameMemory.N_NAME = "Multiple Company";
            }

            sb.AppendLine("H," + clsBnameMemory.N_NAME);

            if (BNAME_ID != 0)
            {
                string Add = clsBnameMemory.N_ADD + ", " + clsBnameMemory.N_CITY;
                sb.AppendLine("H," + Add);
            }

            sb.AppendLine("H,S O L D   D E A L   D E T A I L");
            string period = "Period From : " + STDT.ToString("dd/MM/yyyy") + " To " + ENDDT.ToString("dd/MM/yyyy");
            sb.AppendLine("H," + period);
            if (!string.IsNullOrEmpty(COMPANY))
            {
                sb.AppendLine("H,Name of Company :-" + COMPANY);
            }

            return sb;
        }
        private StringBuilder getDetails()
        {
            StringBuilder sbHeader = getHeader();
            StringBuilder sbColumns = AddColumns();

            StringBuilder sb = new StringBuilder();
            sb.Append(sbHeader.ToString());
            sb.Append(sbColumns.ToString());

            DataRow dr;
            string RText = "";
            string PName = "";

            for (int i = 0; i < dtData.Rows.Count; i++)
            {
                dr = dtData.Rows[i];
                if (string.IsNullOrEmpty(dr["free"].ToString()))
                {
                    // An empty free column marks a product heading. It writes no line and only
                    // sets the product text that later detail rows use; for example, pname "ABC"
                    // and sale "10" give "ABC  10".
                    PName = (dr["pname"].ToString()) + "  " + (dr["sale"].ToString());
                }
                else if (string.IsNullOrEmpty(dr["date"].ToString()) && !string.IsNullOrEmpty(dr["free"].ToString()))
                {
                    string TotalText = ",,,Total :->,,,,," + dr["free"].ToString();
                    sb.AppendLine("R," + TotalText);

                }

                else
                {

                    // On detail rows, pname holds the party name, and its commas become spaces so
                    // that it stays one CSV field. A detail row that comes before any heading gets
                    // an empty product name.
                    RText = PName+","+ (dr["date"].ToString()) + "," + (dr["billNo"].ToString()) + "," + (dr["pname"].ToString()).Replace(","," ").Trim() + "," + (dr["sale"].ToString()) + "," + (dr["pdeal"].ToString()) + "," + (dr["deal"].ToString()) + "," + (dr["rate"].ToString()) + "," + (dr["free"].ToString()) ;
                    sb.AppendLine("R," + RText);
                }


            }
            sb.AppendLine("F,Total--->" + TOTAL);

            return sb;
        }

    }
}
