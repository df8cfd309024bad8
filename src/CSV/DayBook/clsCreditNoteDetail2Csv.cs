/*
 * Builds a CSV-like credit note report in which every line starts with a tag. H lines carry the
 * firm name, the address and the title, a T line and a C line describe the columns, and one R line
 * follows for each row of dtData. The caller sets dtData, IsIgst and BNAME_ID, then calls
 * genrateCsv, which runs getHeader, then AddColumns, then the row loop, in that order. IsIgst
 * chooses between one IGST tax column and separate CGST and SGST columns. The header step reads
 * and writes the shared static fields of clsBnameMemory.
 */
using GstBilling.AppClass;
using GstBilling.MemoryTable;
using System.Data;
using System.Windows.Forms;
using System.Text;

namespace GstBilling.CSV.DayBook
{
    class clsCreditNoteDetail2Csv
    {
        /// <summary>
        /// Source rows must hold sl, pname, gstin, cn, cndt, billno, billdt, taxval and gstrate,
        /// plus either igst or cgst and sgst to match IsIgst.
        /// </summary>
        internal DataTable dtData;
        internal bool IsIgst;
        /// <summary>
        /// Zero means no single firm, so the header shows Multiple Company and has no address line.
        /// </summary>
        internal int BNAME_ID;
        internal StringBuilder genrateCsv()
        {
            StringBuilder sb = getDetails();

            return sb;
        }


        private StringBuilder AddColumns()
        {
            StringBuilder dtsb = new StringBuilder();
            // The T line, the C line and each R line must have the same number of entries: ten
            // columns with IGST, eleven with CGST and SGST.
            if (this.IsIgst)
            {
                dtsb.AppendLine("T,N0,C,C,N0,D,C,D,N2,N2,N2");
                dtsb.AppendLine("C,Sr.No.,PARTY NAME,GSTIN,CN NO.,CN DATE,BILL NO,BILL DATE,TAXABLE VALUE,GST RATE,IGST");
            }
            else
            {
                dtsb.AppendLine("T,N0,C,C,N0,D,C,D,N2,N2,N2,N2");
                dtsb.AppendLine("C,Sr.No.,PARTY NAME,GSTIN,CN NO.,CN DATE,BILL NO,BILL DATE,TAXABLE VALUE,GST RATE,CGST,SGST");
            }
         
            return dtsb;
        }


        private StringBuilder getHeader()
        {
            StringBuilder sb = new StringBuilder();

            // Loads the firm into clsBnameMemory's static fields. The else branch overwrites
            // N_NAME there, so other readers of clsBnameMemory see that value afterwards.
            if (BNAME_ID != 0)
                clsBnameMemory.getDetailByBnameId(BNAME_ID);
            else
            {
                clsBnameMemory.N_NAME = "Multiple Company";
            }

            sb.AppendLine("H," + clsBnameMemory.N_NAME);

            if (BNAME_ID != 0)
            {
                string m2 = clsBnameMemory.N_ADD + ", " + clsBnameMemory.N_CITY;
                sb.AppendLine("H," + m2);
            }

            string line3 = "CREDIT NOTE LIST";
            sb.AppendLine("H," + line3);

            return sb;
        }


        private StringBuilder getDetails()
        {
            StringBuilder sbHead = getHeader();

            StringBuilder dt = AddColumns();

            StringBuilder sb = new StringBuilder();

            sb.Append(sbHead.ToString() );

            sb.Append(dt.ToString() );

            DataRow dr;

            string rw = "";

            // An empty dtData gives a report with only the header and column lines.
            for (int j = 0; j < dtData.Rows.Count; j++)
            {
                dr = dtData.Rows[j];

                if (IsIgst)
                {
                    // Commas inside the party name become spaces so the name stays a single field.
                    // Both dates go through clsDate.getDateFormStr_British before they are
                    // written.
                    rw = dr["sl"].ToString() + "," + dr["pname"].ToString().Replace(',', ' ') + "," + dr["gstin"].ToString()
                                 + "," + dr["cn"].ToString() + "," + clsDate.getDateFormStr_British(dr["cndt"].ToString()).ToString()
                                 + "," + dr["billno"].ToString() + "," + clsDate.getDateFormStr_British(dr["billdt"].ToString()).ToString()
                                 + "," + dr["taxval"].ToString() + "," + dr["gstrate"].ToString() + "," + dr["igst"].ToString();
                }
                else
                {
                    rw = dr["sl"].ToString() + "," + dr["pname"].ToString().Replace(',', ' ') + "," + dr["gstin"].ToString()
                                   + "," + dr["cn"].ToString() + "," + clsDate.getDateFormStr_British(dr["cndt"].ToString()).ToString()
                                   + "," + dr["billno"].ToString() + "," + clsDate.getDateFormStr_British(dr["billdt"].ToString()).ToString()
                                   + "," + dr["taxval"].ToString() + "," + dr["gstrate"].ToString() + "," + dr["cgst"].ToString()
                                   + "," + dr["sgst"].ToString();

                }

                sb.AppendLine("R," + rw);
            }

            return sb;
        }
    }


}
