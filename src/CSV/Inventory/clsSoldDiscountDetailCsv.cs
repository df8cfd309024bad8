/*
 * Writes a sold-discount report as tagged CSV text: H lines for the header, T and C lines for the
 * columns, R lines for the data and a closing F line of discount totals. The input table mixes
 * product heading rows, bill rows and per-product total rows. getDetails tells them apart by which
 * cells are empty and by the rate cell, and carries the last heading's text into the first field
 * of each bill row. Callers set the fields, including the preformatted DISC1, DISC2 and TOTAL
 * strings, before calling genrateCsv.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using GstBilling.AppClass;
using GstBilling.MemoryTable;

namespace GstBilling.CSV.Inventory
{
    class clsSoldDiscountDetailCsv
    {
        internal int BNAME_ID;
        internal DateTime STDT;
        internal DateTime ENDDT;
        internal string COMPANY;
        internal DataTable dtData;
        internal string DISC1;
        internal string DISC2;
        internal string TOTAL;


        internal StringBuilder genrateCsv()
        {
            return getDetails();
        }

        StringBuilder AddColumns()
        {
            StringBuilder sb = new StringBuilder();
            // Ten columns follow each leading tag, and bill rows write ten values in the same
            // order.
            sb.AppendLine("T,C,D,C,C,N1,N2,N2,N2,N2,N2");
            sb.AppendLine("C,Product Name,Date,Bill,Party Name & Address,Sale,Dis.1%,Dis.2%,Rate,Dis.Amt.1,Dis.Amt.2");
            
            return sb;
        }




        StringBuilder getHeader()
        {
            StringBuilder sb = new StringBuilder();

            // For id zero only N_NAME is overwritten in clsBnameMemory, so the address line is
            // written only for a real id.
            if (BNAME_ID != 0)
            {
                clsBnameMemory.getDetailByBnameId(BNAME_ID);
            }
            else
            {
                clsBnameMemory.N_NAME = "Multiple Company";
            }
            sb.AppendLine("H," + clsBnameMemory.N_NAME);

            string add;
            if (BNAME_ID != 0)
            {
                add = clsBnameMemory.N_ADD + ", " + clsBnameMemory.N_CITY;
                sb.AppendLine("H," + add);
            }

            sb.AppendLine("H,SOLD DISCOUNT DETAIL");
            string Title = "Period From : " + STDT.ToString("dd/MM/yyyy") + " To " + ENDDT.ToString("dd/MM/yyyy");
            sb.AppendLine("H," + Title);
            // The company line appears only when COMPANY is set and non-empty.
            if (!string.IsNullOrEmpty(COMPANY))
            {
                sb.AppendLine("H,Name of Company :-" + COMPANY);
            }
            return sb;
        }

        StringBuilder getDetails()
        {
            StringBuilder sbH = getHeader();
            StringBuilder sbC = AddColumns();
            StringBuilder sb = new StringBuilder();
            sb.Append(sbH.ToString());
            sb.Append(sbC.ToString());


            DataRow dr;
            string Almost = "";

            string temp = "";
            for (int i = 0; i < dtData.Rows.Count; i++)
            {
                dr = dtData.Rows[i];


                // A row with neither date nor bill number is a product heading. Nothing is written
                // for it; its name and sale text fill the first field of each later bill row until
                // the next heading.
                if (string.IsNullOrEmpty(dr["date"].ToString()) && string.IsNullOrEmpty(dr["billNo"].ToString()))
                {
                    string Header = dr["pname"] + "  " + dr["sale"];
                    temp = Header;
                }
                else
                {
                    // A rate cell of "Total" marks a product total row. It writes "Total :->" in
                    // the fourth field and the free cell's value in the eighth, leaving the others
                    // empty.
                    if (dr["rate"].ToString() == "Total")
                    {
                        string TotalDisrec = ",,,Total :->," + "," + "," + "," + dr["free"].ToString();
                        sb.AppendLine("R," + TotalDisrec);
                    }
                    else
                    {
                        // Only the party name has commas replaced with spaces and is trimmed;
                        // every other value is written as it is.
                        Almost = temp + "," + dr["date"].ToString() + "," + dr["billNo"].ToString() + "," + dr["pname"].ToString().Replace(",", " ").Trim() + "," + dr["sale"].ToString() + "," + dr["dis1"].ToString() + "," + dr["dis2"].ToString() + "," + dr["rate"].ToString() + "," + dr["disAmt1"].ToString() + "," + dr["disAmt2"].ToString();
                        sb.AppendLine("R," + Almost);
                    }

                }


            }
            // The three totals go into one footer line with no commas between them.
            sb.AppendLine("F," + "Total Disc-1 Amt.--->" + DISC1 + "   Total Disc-2 Amt.--->" + DISC2 + "Total Discount--->" + TOTAL + "");

            return sb;
        }



    }
}
