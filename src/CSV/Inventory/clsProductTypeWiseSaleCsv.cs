/*
 * Builds a product-type-wise sale report as tagged CSV text: header lines marked H, a column-code
 * line marked T, a title line marked C, then one R line per row of dtData. The caller sets the
 * internal fields and calls genrateCsv, which runs getDetails; getDetails writes the getHeader and
 * AddColumns text first and then loops over the rows. Firm name and address come from the shared
 * static clsBnameMemory, which getHeader also writes to.
 */
using System.Data;
using System.Text;
using GstBilling.MemoryTable;
using System;
using GstBilling.AppClass;

namespace GstBilling.CSV.Inventory
{
    internal class clsProductTypeWiseSaleCsv
    {
        /// <summary>
        /// Zero means the report spans firms: the heading becomes Multiple Company and no address
        /// line is written.
        /// </summary>
        internal int BNAME_ID;
        internal DateTime STDT;
        internal DateTime ENDDT;
        internal string PD_TYPE;
        /// <summary>
        /// Must be set before genrateCsv and must carry the columns sl, billNo, date, partyName,
        /// docName, pname, pck, qnt, bat and exp.
        /// </summary>
        internal DataTable dtData;
        internal string TOTAL;

        internal StringBuilder genrateCsv()
        {
            return getDetails();
        }

        private StringBuilder AddColumns()
        {
            StringBuilder strTitle = new StringBuilder();
            // One code per column, ten in all, in the same order as the ten titles on the next
            // line.
            strTitle.AppendLine("T,N0,C,C,C,C,C,C,N1,C,C");
            strTitle.AppendLine("C,Sl.,Bill No.,Date,Party Name,Doctor Name,Product Name,Packing,Qty.,Batch,Expiry");
            return strTitle;
        }

        private StringBuilder getHeader()
        {
            StringBuilder strTitle = new StringBuilder();
            if (BNAME_ID != 0)
            {
                clsBnameMemory.getDetailByBnameId(BNAME_ID);
            }
            else
            {
                // This overwrites the shared N_NAME, so later readers of clsBnameMemory see this
                // text too.
                clsBnameMemory.N_NAME = "Multiple Company";
            }
            strTitle.AppendLine("H," + clsBnameMemory.N_NAME);
            string add;
            if (BNAME_ID != 0)
            {
                add = clsBnameMemory.N_ADD + ", " + clsBnameMemory.N_CITY;
                strTitle.AppendLine("H," + add);
            }
            strTitle.AppendLine("H,Product Type Wise Sale");
            string period = "Period From : " + STDT.ToString("dd/MM/yyyy") + " To "
                + ENDDT.ToString("dd/MM/yyyy");
            strTitle.AppendLine("H," + period);
            if (!string.IsNullOrEmpty(PD_TYPE))
            {
                strTitle.AppendLine("H,Drug Group :-" + PD_TYPE);
            }            
            return strTitle;
        }

        private StringBuilder getDetails()
        {
            StringBuilder strTitle = getHeader();
            StringBuilder strColTitles = AddColumns();
            StringBuilder strCsv = new StringBuilder();
            strCsv.Append(strTitle.ToString());
            strCsv.Append(strColTitles.ToString());
            string strLineInHead = "";
            DataRow dr;
            for (int i = 0; i < dtData.Rows.Count; i++)
            {
                dr = dtData.Rows[i];
                // Commas in party, doctor, product and packing text become spaces so they do not
                // add fields to the line.
                strLineInHead = dr["sl"].ToString() + "," + dr["billNo"].ToString() + ",'" +
                        dr["date"].ToString() + "," + dr["partyName"].ToString().Replace(",", " ").Trim() + "," + dr["docName"].ToString().Replace(",", " ").Trim() + "," +
                        dr["pname"].ToString().Replace(",", " ").Trim() + "," +
                        dr["pck"].ToString().Replace(",", " ").Trim() + "," +
                        dr["qnt"].ToString() + "," + dr["bat"].ToString() + "," +
                        dr["exp"].ToString();
                
                strCsv.AppendLine("R," + strLineInHead);
            }
            return strCsv;
        }
    }
}
