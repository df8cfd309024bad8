/*
 * Writes a product's stock ledger for a period as report text. The caller sets BNAME_ID, STDT,
 * ENDDT, PRODUCT_NAME and dtData, then calls genrateCsv. The output has "H" header lines taken
 * from the static clsBnameMemory plus title, period and product lines, then the "T" type codes and
 * "C" captions for seven columns, then one "R" line per dtData row.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using GstBilling.MemoryTable;
using GstBilling.AppClass;

namespace GstBilling.CSV.Inventory
{
    class clsProductLedgerCsv
    {
        internal int BNAME_ID;
        internal DateTime STDT;
        internal DateTime ENDDT;
        internal string PRODUCT_NAME;


        internal DataTable dtData;

        internal StringBuilder genrateCsv()
        {
            return getDetails();
        }

        private StringBuilder AddColumns()
        {
            StringBuilder str = new StringBuilder();

            // After the markers there are seven type codes and seven captions; the three quantity
            // columns use one decimal place.
            str.AppendLine("T,D,C,C,C,N1,N1,N1");
            str.AppendLine("C,Date,Rec.No./Sale No.,Particular,Batch No.,Issue,Recive Qty.,Clo.Bal.Qty.");

            return str;
        }

        private StringBuilder getHeader()
        {
            StringBuilder str = new StringBuilder();
            if (BNAME_ID != 0)
            {
                clsBnameMemory.getDetailByBnameId(BNAME_ID);
            }
            else
            {
                // A BNAME_ID of 0 overwrites the static N_NAME and leaves out the address line.
                clsBnameMemory.N_NAME = "Multiple Company";

            }

            str.AppendLine("H," + clsBnameMemory.N_NAME);
            string strTemp;

            if (BNAME_ID != 0)
            {
                strTemp = clsBnameMemory.N_ADD + ", " + clsBnameMemory.N_CITY;

                str.AppendLine("H," + strTemp);
            }
            str.AppendLine("H,PRODUCT LEDGER");

           


            strTemp = "Period From : " + STDT.ToString("dd/MM/yyyy") + " To " + ENDDT.ToString("dd/MM/yyyy");

            str.AppendLine("H," + strTemp);

            // PRODUCT_NAME is written as given, so any comma in it ends up inside the header line.
            strTemp = "Name of Product :-" + PRODUCT_NAME;

            str.AppendLine("H," + strTemp);

            return str;
        }
        private StringBuilder getDetails()
        {
            StringBuilder str = getHeader();
            StringBuilder StrCol = AddColumns();
            StringBuilder StrFinal = new StringBuilder();
            StrFinal.Append(str.ToString());
            StrFinal.Append(StrCol.ToString());
            DataRow dr;

         
            
            
            string strTemp = "";

            for (int i = 0; i < dtData.Rows.Count; i++)
            {
                dr = dtData.Rows[i];

               

                // Only a non-empty date is passed through clsDate.getDateFormStr_British. An empty
                // date is written as an empty field, so the column count stays at seven.
                if (dr["date"].ToString() != "")
                {

                    // Commas are removed, not replaced, from the name, batch and quantity fields,
                    // so a quantity like "1,250.0" becomes "1250.0". The invoice number is written
                    // unchanged.
                    strTemp = clsDate.getDateFormStr_British(dr["date"].ToString()).ToString() + "," + dr["invNo"].ToString() +
                           "," + dr["pname"].ToString().Replace(",", "") + "," + dr["batch"].ToString().Replace(",", "") +
                           "," + dr["issueQnt"].ToString().Replace(",", "") + "," + dr["recQnt"].ToString().Replace(",", "") + "," + dr["closeQnt"].ToString().Replace(",", "");
                }
                else
                {
                    strTemp = dr["date"].ToString() + "," + dr["invNo"].ToString() +
                            "," + dr["pname"].ToString().Replace(",", "") + "," + dr["batch"].ToString().Replace(",", "") +
                            "," + dr["issueQnt"].ToString().Replace(",", "")
                            + "," + dr["recQnt"].ToString().Replace(",", "") + "," + dr["closeQnt"].ToString().Replace(",", "");
                }

                StrFinal.AppendLine("R," + strTemp);
            }

            return StrFinal;
        }

    }
}
