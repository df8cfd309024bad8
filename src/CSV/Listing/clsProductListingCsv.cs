/*
 * Builds a line-tagged product listing: three "H" header lines, a "T"/"C" pair naming the columns,
 * then one "R" row for each row of dtData. IsOtherDetail switches both the column lines and the
 * row layout, between four fields and eight fields that include four rate columns, so both must
 * change together. The firm shown in the header is loaded into the shared static clsBnameMemory
 * fields.
 */
using System.Linq;
using System.Text;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.MemoryTable;
using System.Data;

namespace GstBilling.CSV.Listing
{
    class clsProductListingCsv
    {
        internal DataTable dtData;
        /// <summary>
        /// When true, each row also carries the St.Rate, Trade, D.Trade and M.R.P. values from the
        /// stRate, trade, dtrade and mrp columns.
        /// </summary>
        internal bool IsOtherDetail;

        internal StringBuilder genrateCsv()
        {
            return getDetails();
        }
        StringBuilder AddColumns()
        {
            StringBuilder csvBuilder = new StringBuilder();
            if (!IsOtherDetail)
            {
                csvBuilder.AppendLine("T,N0,C,C,C");
                csvBuilder.AppendLine("C,S.No.,Product Name,Pack.,Company");
            }
            else
            {
                csvBuilder.AppendLine("T,N0,C,C,C,N2,N2,N2,N2");
                csvBuilder.AppendLine("C,S.No.,Product Name,Packing,Company,St.Rate,Trade,D.Trade,M.R.P");
            }
            return csvBuilder;
        }
        StringBuilder getHeader()
        {
            StringBuilder csvBuilder = new StringBuilder();
            // This overwrites the shared static firm fields that other reports also read.
            clsBnameMemory.getDetailByBnameId(clsStaticMember.getFirmIdOfFirstPakaa());
            csvBuilder.AppendLine("H," + clsBnameMemory.N_NAME);
            string headeradd = clsBnameMemory.N_ADD + ", " + clsBnameMemory.N_CITY;
            csvBuilder.AppendLine("H," + headeradd);
           
            csvBuilder.AppendLine("H,PRODUCT LISTING");
            return csvBuilder;
        }
        StringBuilder getDetails()
        {
            StringBuilder header = getHeader();
            StringBuilder columns = AddColumns();
            StringBuilder csvBuilder = new StringBuilder();
            csvBuilder.Append(header.ToString());
            csvBuilder.Append(columns.ToString());
            DataRow dr;
            string csvrow = "";
            for (int i = 0; i < dtData.Rows.Count; i++)
            {
                dr = dtData.Rows[i];
                // Each branch must give exactly as many fields as the chosen T and C lines: four
                // or eight. Commas in text fields become spaces. Rates are written as they are.
                if (!IsOtherDetail)
                { csvrow = dr["sl"].ToString() + "," + dr["pname"].ToString().Replace(",", " ") + "," + dr["pck"].ToString().Replace(",", " ") + "," + dr["mfd"].ToString().Replace(",", " "); }
                else
                { csvrow = dr["sl"].ToString() + "," + dr["pname"].ToString().Replace(",", " ") + "," + dr["pck"].ToString().Replace(",", " ") + "," + dr["mfd"].ToString().Replace(",", " ") + "," + dr["stRate"].ToString() + "," + dr["trade"].ToString() + "," + dr["dtrade"].ToString() + "," + dr["mrp"].ToString(); }
                // No totals or footer follow the rows.
                csvBuilder.AppendLine("R," + csvrow);
            }
            return csvBuilder;
        }


    }
}
