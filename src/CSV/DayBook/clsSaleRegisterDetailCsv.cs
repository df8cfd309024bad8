/*
 * Builds a sale register as tagged CSV text from a prepared DataTable. It writes H lines with the
 * company name, address and title, then a T and a C line listing column types and names. An R line
 * follows for each bill, then a closing R line of totals. Callers set the fields first: company
 * id, date range, data table, IsLocal and the label strings holding precomputed totals. Then they
 * call genrateCsv. IsLocal picks either the CGST/SGST layout or the IGST layout, and the same flag
 * selects the row fields and total labels, so columns, rows and totals stay aligned.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using GstBilling.AppClass;
using GstBilling.MemoryTable;

namespace GstBilling.CSV.DayBook
{
    class clsSaleRegisterDetailCsv
    {
        /// <summary>
        /// Zero means several companies: the header then reads Multiple Company and the address
        /// line is left out.
        /// </summary>
        internal int BNAME_ID;
        internal DateTime STDT;
        internal DateTime ENDDT;
        internal DataTable dtData;
        /// <summary>
        /// Sum of billAmt over the bill rows written; getDetails adds to it without resetting it,
        /// so it keeps growing across repeated calls on one instance.
        /// </summary>
        decimal grandTotal;

        //calculation part
        internal bool IsLocal;
        /// <summary>
        /// These label strings are written into the total line exactly as given; only the sale, tax
        /// and round-off labels of the layout chosen by IsLocal are read.
        /// </summary>
        internal string lblIgstSale0;
        internal string lblIgstSale5;
        internal string lblIgstSale12;
        internal string lblIgstSale18;
        internal string lblIgstSale28;
        internal string lblIgst5;
        internal string lblIgst12;
        internal string lblIgst18;
        internal string lblIgst28;
        internal string lblIgstTotalTaxVal;
        internal string lblTotalIgst;
        internal string lblIgstGrandTotal;
        internal string lblIgstRoundOff;


        internal string lblLocalSale0;
        internal string lblLocalSale5;
        internal string lblLocalSale12;
        internal string lblLocalSale18;
        internal string lblLocalSale28;


        internal string lblCgst2;
        internal string lblCgst6;
        internal string lblCgst9;
        internal string lblCgst14;
        internal string lblSgst2;
        internal string lblSgst6;
        internal string lblSgst9;
        internal string lblSgst14;
        internal string lblLocalTotal;
        internal string lblCgstTotal;
        internal string lblSgstTotal;
        internal string lblLocalGrandTotal;
        internal string lblLocalRoundOff;
        //end calculation part




        internal StringBuilder genrateCsv()
        {
            return getDetails();
        }

        StringBuilder AddColumns()
        {
              StringBuilder sb = new StringBuilder();
              if (IsLocal)
              {
                  // Both lines begin with their tag and then list one entry per column: 21 here
                  // and 17 in the inter-state layout. Every R line below carries the same count.
                  sb.AppendLine("T,N0,C,D,C,N2,C,N2,N2,N2,N2,N2,N2,N2,N2,N2,N2,N2,N2,N2,N2,N2");
                  sb.AppendLine("C,SL_NO,BILL,DATE,PARTY_NAME,TOTAL,GSTIN,SALE_0,SALE_5,CGST_2.5,SGST_2.5,SALE_12,CGST_6,SGST_6,SALE_18,CGST_9,SGST_9,SALE_28,CGST_14,SGST_14,F_CESSAMT,ROUND");

              }
              else
              {
                  sb.AppendLine("T,N0,C,D,C,N2,C,N2,N2,N2,N2,N2,N2,N2,N2,N2,N2,N2");
                  sb.AppendLine("C,SL_NO,BILL,DATE,PARTY_NAME,TOTAL,GSTIN,SALE_0,SALE_5,IGST_5,SALE_12,IGST_12,SALE_18,IGST_18,SALE_28,IGST_28,F_CESSAMT,ROUND");
              }



            return sb;
        }




        StringBuilder getHeader()
        {
            StringBuilder sb = new StringBuilder();

            // Loads the company's details into the static clsBnameMemory. For id zero only N_NAME
            // is overwritten and any address fields keep older values, which is why the address
            // line is written only for a real id.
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





            string Title = "";
            // The period dates are written as dd/MM/yyyy whatever the current culture.
            if (IsLocal)
                Title = "Sale Register (Intra-State/Local) From " + STDT.ToString("dd/MM/yyyy") + " TO " + ENDDT.ToString("dd/MM/yyyy");
            else
                Title = "Sale Register (Inter-State/Igst) From " + STDT.ToString("dd/MM/yyyy") + " TO " + ENDDT.ToString("dd/MM/yyyy");

            sb.AppendLine("H," + Title);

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
            string Almost="";

            int Sno = 0;
            string OldDate = "";

            // A row with a date starts a date group and is not written itself. Later rows without
            // a date are bills of that date, written only when okSum is neither "0" nor empty.
            // Example: rows (date D), (bill A, okSum 1), (bill B, okSum 0) give one R line, serial
            // 1, for bill A dated D.
            for (int i = 0; i < dtData.Rows.Count; i++)
            {
                dr = dtData.Rows[i];
                if (dr["date"].ToString() != "")
                {
                    OldDate = dr["date"].ToString();
                }
                else if (dr["okSum"].ToString() == "0" || dr["okSum"].ToString() == "")
                {
                    continue;
                }
                else
                {
                    // The serial counts only written bills, so skipped rows leave no gaps in the
                    // numbering.
                    Sno++;
                    
                    if (IsLocal)
                    {
                        // Commas in the party name become spaces because fields are joined with
                        // bare commas. OldDate is the last date row seen, reformatted by clsDate.
                        // The cess column is always written as 0.00.
                        Almost = Sno.ToString() + "," + dr["billNo"].ToString() + "," + clsDate.getDateFormStr_British(OldDate).ToString()
                            + "," + dr["pname"].ToString().Replace(',', ' ') + "," + dr["billAmt"].ToString() + "," + dr["gstno"].ToString() + ","
                            + dr["sale0"].ToString() + ","
                            + dr["sale5"].ToString() + ","
                            + dr["cgst2.5"].ToString() + ","
                            + dr["sgst2.5"].ToString() + ","
                            + dr["sale12"].ToString() + ","
                            + dr["cgst6"].ToString() + ","
                            + dr["sgst6"].ToString() + ","
                            + dr["sale18"].ToString() + ","
                            + dr["cgst9"].ToString() + ","
                            + dr["sgst9"].ToString() + ","
                            + dr["sale28"].ToString() + ","
                            + dr["cgst14"].ToString() + ","
                            + dr["sgst14"].ToString() + ","
                            + "0.00,"
                            + dr["roundOff"].ToString();
                    }
                    else
                    {
                        Almost = Sno.ToString() + "," + dr["billNo"].ToString() + "," + clsDate.getDateFormStr_British(OldDate).ToString()
                            + "," + dr["pname"].ToString().Replace(',', ' ') + "," + dr["billAmt"].ToString() + "," + dr["gstno"].ToString() + ","
                            + dr["sale0"].ToString() + ","
                            + dr["sale5"].ToString() + ","
                            + dr["igst5"].ToString() + ","
                            + dr["sale12"].ToString() + ","
                            + dr["igst12"].ToString() + ","
                            + dr["sale18"].ToString() + ","
                            + dr["igst18"].ToString() + ","
                            + dr["sale28"].ToString() + ","
                            + dr["igst28"].ToString() + ","
                            + "0.00,"
                            + dr["roundOff"].ToString();
                    }




                    // Convert.ToDecimal throws on DBNull or non-numeric text, which ends the whole
                    // export with an exception.
                    grandTotal += Convert.ToDecimal(dr["billAmt"]);

                    sb.AppendLine("R," + Almost);
                }
            }

            //total part

            if (IsLocal)
            {
                // The first three fields stay empty, Total takes the party-name column and the
                // summed bill amount the TOTAL column, GSTIN is left empty, and the labels follow
                // in the same order as the column names.
                sb.AppendLine("R,,,,Total," + grandTotal
                    + ",," + lblLocalSale0
                    + "," + lblLocalSale5
                    + ","+ lblCgst2 
                    + "," + lblSgst2
                    + "," + lblLocalSale12
                    + "," + lblCgst6
                    + "," + lblSgst6
                    + "," + lblLocalSale18
                    + "," + lblCgst9
                    + "," + lblSgst9
                    + "," + lblLocalSale28
                    + ","+ lblCgst14
                    + "," + lblSgst14
                    + ",0.00"
                    + "," + lblLocalRoundOff+
                    "");
            }
            else
            {
                sb.AppendLine("R,,,,Total," + grandTotal
                    + ",," + lblIgstSale0
                    + "," + lblIgstSale5
                    + "," + lblIgst5
                    + "," + lblIgstSale12
                    + "," + lblIgst12
                    + "," + lblIgstSale18
                    + "," + lblIgst18
                    + "," + lblIgstSale28
                    + "," + lblIgst28
                    + ",0.00"
                    + "," + lblIgstRoundOff +
                    "");
            }
            




            return sb;
        }

        
    }
}
