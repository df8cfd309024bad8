/*
 * Writes a product-wise sale report as comma-separated text made of H header, T and C column, R
 * data and F footer lines. IS_QTY_ONLY picks one of two layouts, and every part follows it. The
 * first is three columns with a plain title; the second is six columns with value, profit and
 * percent, a GP title and three total lines. getDetails emits the header and column lines first,
 * then the rows, then the footers.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;

using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.ReportSource;
using CrystalDecisions.CrystalReports.Engine;

using GstBilling.MemoryTable;
using GstBilling.EntryExupStaticMember;
using GstBilling.AppClass;
using GstBilling.DbClass;

namespace GstBilling.CSV.Reports
{
    class clsProductWiseSaleWithGpCsv
    {
        internal bool IS_QTY_ONLY;
        internal string PARTY = "";
        internal string COMPANY = "";
        internal DateTime STDT;
        internal DateTime ENDDT;
        internal int BNAME_ID;
        internal DataTable dtData;

        internal string lblTotalValue;
        internal string lblTotalProfit;
        internal string lblTotalProfit_Percent;


        /// <summary>
        /// dtData must be set before this call, since getDetails loops over its rows.
        /// </summary>
        internal StringBuilder genrateCsv()
        {
            
            StringBuilder sb = getDetails();

            return sb;
        }

        private StringBuilder AddColumns()
        {
             
            StringBuilder sb = new StringBuilder();

            // The number of T codes must equal the number of C captions and of fields per row:
            // three in quantity-only mode, six otherwise.
            if(IS_QTY_ONLY)
            {
                sb.AppendLine("T,C,C,N1");
                sb.AppendLine("C,Product Name,Packing,Quantity");
            }
            else
            {
                sb.AppendLine("T,C,C,N1,N2,N2,N2");
                sb.AppendLine("C,Product Name,Packing,Quantity,Value,Profit,%");
            }
            
            return sb;
        }

        private StringBuilder getHeader()
        {
            StringBuilder sb = new StringBuilder();

            

            // Sets shared static clsBnameMemory fields; a BNAME_ID of zero overwrites N_NAME with
            // "Multiple Company" and skips the address.
            if (BNAME_ID != 0)
            {
                clsBnameMemory.getDetailByBnameId(BNAME_ID);
            }
            else
            {
                clsBnameMemory.N_NAME = "Multiple Company";
            }


            sb.AppendLine("H,"+clsBnameMemory.N_NAME);

            if (BNAME_ID != 0)
            {
                string address = clsBnameMemory.N_ADD + ", " + clsBnameMemory.N_CITY;
                sb.AppendLine("H,"+address);
            }

            

            if (IS_QTY_ONLY)
            {
                sb.AppendLine("H,                Product Wise Sale " + "\t\t\t");
            }
            else
            {
                sb.AppendLine("H,                Product Wise Sale With GP" + "\t\t\t");
            }
            
            
            sb.AppendLine("H,          Date- From " + STDT.ToString("dd/MM/yyyy") + " To " + ENDDT.ToString("dd/MM/yyyy"));

            // PARTY defaults to empty, so the party line appears only when it is set; its commas
            // are dropped to keep it one field.
            if (PARTY != "")
            {
                sb.AppendLine("H,Party Name-"+PARTY.Replace(",",""));
            }


            
            return sb;
        }

        private StringBuilder getDetails()
        {

            StringBuilder sbHeader = getHeader();
            StringBuilder sbcol = AddColumns();

            StringBuilder sb = new StringBuilder();
            sb.Append(sbHeader.ToString());
            sb.Append(sbcol.ToString());

            


            DataRow dr;
            string cont = "";


            for (int i = 0; i < dtData.Rows.Count; i++)
            {
                dr = dtData.Rows[i];

                if(IS_QTY_ONLY)
                {
                     // Product name and packing lose their commas, and numeric columns are written
                     // as the table holds them.
                     cont = "R," +

                         dr["pname"].ToString().Replace(",", "") + "," +
                         dr["packing"].ToString().Replace(",", "") + "," +

                        dr["qnt"].ToString();
                     
                }
                else
                {

                    cont = "R," +
                        
                        dr["pname"].ToString().Replace(",", "") + "," +
                        dr["packing"].ToString().Replace(",", "") + "," +

                        dr["qnt"].ToString() + "," +
                        dr["value"].ToString() + "," +
                        dr["profit"].ToString()+","+
                        dr["percent"].ToString();

                }


                sb.AppendLine(cont);
            }

            // Totals are written only in the full layout, which is the only one with value and
            // profit columns.
            if (!IS_QTY_ONLY)
            {

                sb.AppendLine("F,TOTAL VALUE   --->" + lblTotalValue);
                sb.AppendLine("F,TOTAL PROFIT  --->" + lblTotalProfit);
                sb.AppendLine("F,TOTAL % --->" + lblTotalProfit_Percent);
            
            }


            return sb;
        }
    }
}
