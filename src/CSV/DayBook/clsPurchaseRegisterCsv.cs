/*
 * Builds a purchase register CSV in one of two layouts, chosen by IsLocal: a local one with
 * CGST/SGST columns, or an inter-state one with IGST columns. genrateCsv calls getDetails, which
 * puts together getHeader's H lines, the matching T and C lines from AddColumns, one R line per
 * bill, and a total row. Rows in dtData come in two kinds: date rows, which set the received date
 * for the bills after them, and bill rows. grandTotal is summed from the bills, but every other
 * total cell comes from the lbl strings, which the caller fills before calling.
 */
using GstBilling.AppClass;
using GstBilling.MemoryTable;
using System;
using System.Data;
using System.Linq;
using System.Text;

namespace GstBilling.CSV.DayBook
{
    class clsPurchaseRegisterCsv
    {
        internal int BNAME_ID;
        internal DateTime STDT;
        internal DateTime ENDDT;
        internal DataTable dtData;
        /// <summary>
        /// Running sum of billAmt over the emitted bill rows; it becomes the TOTAL cell of the
        /// closing row.
        /// </summary>
        private decimal grandTotal;
        /// <summary>
        /// True selects the 22-column CGST/SGST layout; false selects the 18-column IGST layout.
        /// The header, captions, rows and total row all branch on it.
        /// </summary>
        internal bool IsLocal;
        /// <summary>
        /// These inter-state strings are written as is into the total row when IsLocal is false; no
        /// formatting or parsing is applied.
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

        /// <summary>
        /// These local strings are written as is into the total row when IsLocal is true.
        /// </summary>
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

        internal StringBuilder genrateCsv()
        {
            return getDetails();
        }


        private StringBuilder AddColumns()
        {
            
            StringBuilder sb = new StringBuilder();
            if (IsLocal)
            {
                // Local layout: 22 type codes, one for each of the 22 captions on the next line.
                // Each R line built in getDetails also has 22 cells.
                sb.AppendLine("T,N0,C,D,D,C,N2,C,N2,N2,N2,N2,N2,N2,N2,N2,N2,N2,N2,N2,N2,N2,N2");
                sb.AppendLine("C,SL_NO,INVOICE_NO,INV_DATE,REC_DATE,PARTY_NAME,TOTAL,GSTIN,PUR_0,PUR_5,CGST_2.5,SGST_2.5,PUR_12,CGST_6,SGST_6,PUR_18,CGST_9,SGST_9,PUR_28,CGST_14,SGST_14,F_CESSAMT,ROUND");
            }
            else
            {
                // Inter-state layout: 18 type codes and 18 captions, matching the IGST rows and
                // the IGST total row.
                sb.AppendLine("T,N0,C,D,D,C,N2,C,N2,N2,N2,N2,N2,N2,N2,N2,N2,N2,N2");
                sb.AppendLine("C,SL_NO,INVOICE_NO,INV_DATE,REC_DATE,PARTY_NAME,TOTAL,GSTIN,PUR_0,PUR_5,IGST_5,PUR_12,IGST_12,PUR_18,IGST_18,PUR_28,IGST_28,F_CESSAMT,ROUND");
            }
            return sb;
        }

        private StringBuilder getHeader()
        {
            StringBuilder sbRow = new StringBuilder();
            // A nonzero id loads the company details into the static clsBnameMemory fields. Zero
            // overwrites the shared N_NAME with "Multiple Company" and drops the address line.
            if (BNAME_ID != 0)
            {
                clsBnameMemory.getDetailByBnameId(BNAME_ID);
            }
            else
            {
                clsBnameMemory.N_NAME = "Multiple Company";
            }
            sbRow.AppendLine("H," + clsBnameMemory.N_NAME);
            if (BNAME_ID != 0)
            {
                string add = clsBnameMemory.N_ADD + ", " + clsBnameMemory.N_CITY;
                sbRow.AppendLine("H," + add);
            }
            string head = "";
            if (IsLocal)
            {
                head = "Purchase Register (Intra-State/Local) From " + STDT.ToString("dd/MM/yyyy") + " TO " + ENDDT.ToString("dd/MM/yyyy");
            }
            else
            {
                head = "Purchase Register (Inter-State/Igst) From " + STDT.ToString("dd/MM/yyyy") + " TO " + ENDDT.ToString("dd/MM/yyyy");
            }
            sbRow.AppendLine("H," + head);
            return sbRow;
        }


        private StringBuilder getDetails()
        {
            StringBuilder sbh = getHeader();
            StringBuilder sbc = AddColumns();
            StringBuilder sbr = new StringBuilder();
            sbr.Append(sbh.ToString());
            sbr.Append(sbc.ToString());
            DataRow dr;
            string row = "";
            // SR counts only the bill rows that are written, so serial numbers stay 1, 2, 3… even
            // when dtData has date rows and skipped rows between them.
            int SR = 0;
            // RDT carries the last date row's value forward. A bill that comes before any date row
            // gets the date converted from "".
            string RDT = "";
            for (int i = 0; i < dtData.Rows.Count; i++)
            {
                dr = dtData.Rows[i];
                // A non-empty date marks a date row, which only sets RDT. Otherwise the row is
                // written only when okSum is neither "0" nor empty. Example: a date row, then an
                // okSum "0" row, then two bills gives serials 1 and 2, both with that received
                // date.
                if (dr["date"].ToString() != "")
                {
                    RDT = dr["date"].ToString();
                }
                else if ((dr["okSum"].ToString() != "0") && (dr["okSum"].ToString() != ""))
                {
                    SR += 1;
                    if (IsLocal)
                    {
                        // Invoice and received dates go through clsDate.getDateFormStr_British.
                        // The cess cell is always the literal 0.00. Commas in the party name
                        // become spaces so the row keeps 22 cells.
                        row = SR.ToString() + "," +
                        dr["billNo"].ToString() + "," +
                          clsDate.getDateFormStr_British(dr["invdt"].ToString()).ToString() + "," +
                        clsDate.getDateFormStr_British(RDT).ToString() + "," +
                        dr["pname"].ToString().Replace(',', ' ') + "," +
                        dr["billAmt"].ToString() + "," +
                        dr["gstno"].ToString() + "," +
                        dr["sale0"].ToString() + "," +
                        dr["sale5"].ToString() + "," +
                        dr["cgst2.5"].ToString() + "," +
                        dr["sgst2.5"].ToString() + "," +
                        dr["sale12"].ToString() + "," +
                        dr["cgst6"].ToString() + "," +
                        dr["sgst6"].ToString() + "," +
                        dr["sale18"].ToString() + "," +
                        dr["cgst9"].ToString() + "," +
                        dr["sgst9"].ToString() + "," +
                        dr["sale28"].ToString() + "," +
                        dr["cgst14"].ToString() + "," +
                        dr["sgst14"].ToString() + "," +
                        "0.00," +
                        dr["roundOff"].ToString();
                    }
                    else
                    {
                        // Same field order as the local row, but each tax rate has one IGST cell,
                        // giving 18 cells in all.
                        row = SR.ToString() + "," +
                             dr["billNo"].ToString() + "," +
                               clsDate.getDateFormStr_British(dr["invdt"].ToString()).ToString() + "," +
                             clsDate.getDateFormStr_British(RDT).ToString() + "," +
                             dr["pname"].ToString().Replace(',', ' ') + "," +
                             dr["billAmt"].ToString() + "," +
                             dr["gstno"].ToString() + "," +
                             dr["sale0"].ToString() + "," +
                             dr["sale5"].ToString() + "," +
                             dr["igst5"].ToString() + "," +
                             dr["sale12"].ToString() + "," +
                             dr["igst12"].ToString() + "," +
                             dr["sale18"].ToString() + "," +
                             dr["igst18"].ToString() + "," +
                             dr["sale28"].ToString() + "," +
                             dr["igst28"].ToString() + "," +
                             "0.00," +
                             dr["roundOff"].ToString();
                    }
                    // billAmt must convert to decimal: a DBNull or non-numeric value makes
                    // Convert.ToDecimal throw, and the CSV is not returned. Example: 1180.00 plus
                    // 590.00 gives a TOTAL cell of 1770.00.
                    grandTotal += Convert.ToDecimal(dr["billAmt"]);
                    sbr.AppendLine("R," + row);
                }
            }
            if (IsLocal)
            {
                // Four empty cells and "Total" fill the first five columns, then grandTotal. The
                // ""+"," adds an empty GSTIN cell before the label totals, so the row keeps 22
                // cells.
                sbr.AppendLine("R,,,,,Total," +
                            grandTotal + "," +
                            (""+","+
                            this.lblLocalSale0) + "," +
                            (this.lblLocalSale5) + "," +
                            (this.lblCgst2) + "," +
                            (this.lblSgst2) + "," +
                            (this.lblLocalSale12) + "," +
                            (this.lblCgst6) + "," +
                            (this.lblSgst6) + "," +
                            (this.lblLocalSale18) + "," +
                            (this.lblCgst9) + "," +
                            (this.lblSgst9) + "," +
                            (this.lblLocalSale28) + "," +
                            (this.lblCgst14) + "," +
                            (this.lblSgst14)+","+
                            "0.00"+","+
                            this.lblLocalRoundOff);              
            }
            else
            {
                // Same shape as the local total: five leading cells, grandTotal, an empty GSTIN
                // cell, then the IGST label totals, the fixed cess cell and the round-off, 18
                // cells in all.
                sbr.AppendLine("R,,,,,Total," +
                            grandTotal + "," +
                            (""+","+
                            this.lblIgstSale0) + "," +
                            (this.lblIgstSale5) + "," +
                            (this.lblIgst5) + "," +
                            (this.lblIgstSale12) + "," +
                            (this.lblIgst12) + "," +
                            (this.lblIgstSale18) + "," +
                            (this.lblIgst18) + "," +
                            (this.lblIgstSale28) + "," +
                            (this.lblIgst28)+","+
                            "0.00"+","+
                            this.lblIgstRoundOff);    
            }
            return sbr;

        }

    }
}
