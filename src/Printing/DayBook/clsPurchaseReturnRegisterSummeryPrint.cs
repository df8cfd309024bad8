/*
 * Builds and prints a date-wise purchase return register summary in one of two layouts. The
 * intra-state layout shows CGST/SGST columns on two lines per date; the inter-state layout shows
 * IGST columns on one line per date. Callers set the date range, dtData, IsLocal, PAPER_SIZE,
 * BNAME_ID and every footer total string, then call printToPrinter or genratePrn. getDetails loads
 * printer settings and measures the header, column and footer line counts. It then writes the
 * rows, repeating the header and adding form feeds when the next row would overflow a page, and
 * ends with the totals footer.
 */
using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Data;
using GstBilling.AppClass;
using GstBilling.MemoryTable;
using CrystalDecisions.Shared;

namespace GstBilling.Printing.DayBook
{
    /// <summary>
    /// Escape strings such as cpi12_on, bold_on, normal, page6 and formfeed, and the page limits
    /// LinesIn6Inch, LinesIn8Inch and LinesIn12Inch, come from the base class clsDotMatrixCommand.
    /// </summary>
    class clsPurchaseReturnRegisterSummeryPrint: clsDotMatrixCommand
    {
        #region Data members...

        /// <summary>
        /// Zero means no single firm: the header shows "Multiple Company" with no address line, and
        /// printer settings come from the firm returned by clsStaticMember.getFirmIdOfFirstPakaa().
        /// </summary>
        internal int BNAME_ID = 0;
        /// <summary>
        /// 6 and 8 select the matching page command and line limit. Any other value gets
        /// page12WithoutFeed in the header and LinesIn12Inch when placing the footer.
        /// </summary>
        internal int PAPER_SIZE = 0;

        /// <summary>
        /// Set to true for any printer type other than 'D' each time getDetails or getHeader runs.
        /// </summary>
        bool IS_LASER = false;
        
        /// <summary>
        /// STDT and ENDDT only appear in the report title, formatted dd/MM/yyyy; they do not filter
        /// dtData.
        /// </summary>
        internal DateTime STDT;
        internal DateTime ENDDT;
        /// <summary>
        /// Must be set before printing, and each row must hold the column names read in getDetails
        /// for the chosen layout; a missing name makes the DataRow indexer throw ArgumentException.
        /// </summary>
        internal DataTable dtData;
        /// <summary>
        /// Chooses the layout everywhere: title text, column headings, character pitch, lines per
        /// record and which footer totals are printed.
        /// </summary>
        internal bool IsLocal;

        #region Total footer parameters IGST...

        /// <summary>
        /// Printed right-aligned to 12 characters by getFooter. Each must be non-null when IsLocal
        /// is false, or PadLeft throws NullReferenceException; longer values print in full and push
        /// the following text right.
        /// </summary>
        internal string lblIgstSale0, lblIgstSale5, lblIgstSale12, lblIgstSale18, lblIgstSale28;         

        internal string lblIgst5, lblIgst12, lblIgst18, lblIgst28;         
        
        internal string lblIgstTotalTaxVal, lblTotalIgst, lblIgstGrandTotal;
        
        internal string lblIgstRoundOff; 

        #endregion

        #region Total footer parameters Local...

        /// <summary>
        /// Read only when IsLocal is true, under the same non-null and 12-character padding rules
        /// as the IGST totals.
        /// </summary>
        internal string lblLocalSale0, lblLocalSale5, lblLocalSale12, lblLocalSale18, lblLocalSale28;         
        
        internal string lblCgst2, lblCgst6, lblCgst9, lblCgst14;
        
        internal string lblSgst2, lblSgst6, lblSgst9, lblSgst14;
        
        internal string lblLocalTotal, lblCgstTotal, lblSgstTotal, lblLocalGrandTotal;
        
        internal string lblLocalRoundOff;

        #endregion

        #endregion

        #region Generate Prn...

        /// <summary>
        /// Returns the finished text without printing; printToPrinter calls this too, so it builds
        /// the report again.
        /// </summary>
        internal StringBuilder genratePrn()
        {
            return this.getDetails();
        }

        #endregion

        #region Print To Dot Matrix...

        /// <summary>
        /// Reloads printer settings with the same firm rule as getDetails, so the 'D' check below
        /// sees the printer type the text was built for.
        /// </summary>
        internal void printToPrinter()
        {
            StringBuilder sb = this.genratePrn();

            if (this.BNAME_ID != 0)
            {
                clsPrinterStaticMember.getDetailByBnameId(this.BNAME_ID);
            }
            else
            {
                clsPrinterStaticMember.getDetailByBnameId(clsStaticMember.getFirmIdOfFirstPakaa());
            }

            if (clsPrinterStaticMember.F_PRINTER == 'D')
            {
                // A new PrinterSettings names the system default printer, which receives the raw
                // text after it passes through clsStringFormating.removeUnicodeChar.
                System.Drawing.Printing.PrinterSettings oPS = new System.Drawing.Printing.PrinterSettings();
                RawPrinterHelper.Print(oPS.PrinterName, clsStringFormating.removeUnicodeChar(sb));
            }
            else
            {
                // Any printer type other than 'D' sends the same text through
                // laserPrint.PrintToLaser and prints the returned document.
                laserPrint lp = new laserPrint();
                System.Drawing.Printing.PrintDocument p = lp.PrintToLaser(sb, false);
                p.Print();
            }
        }

        #endregion

        #region Create Headers at top of every page...

        /// <summary>
        /// Local headings take two lines to match the two printed lines per record, and their "Cess
        /// Amt" slot stays blank in the rows. IGST headings fit on one line at the 15-cpi setting.
        /// This adds 4 line breaks for local and 3 for IGST, which getDetails counts. Bold is
        /// switched off at the end, but the pitch setting stays on.
        /// </summary>
        private StringBuilder AddColumns()
        {
            StringBuilder sb = new StringBuilder();
                      
            if (this.IsLocal == true)
            {
                sb.Append(cpi12_on + bold_on);
                sb.AppendLine("───────────────────────────────────────────────────────────────────────────────────────────────");
                sb.AppendLine("Date      │ Pur. 0% │  Pur. 5%│CGST 2.5%│SGST 2.5%│Pur. 12% │ CGST 6% │ SGST 6% │ Pur. 18%     ");
                sb.AppendLine("          │ CGST 9% │ SGST 9% │Pur. 28% │CGST 14% │SGST 14% │ Cess Amt│  Round  │  Total       ");
                sb.AppendLine("───────────────────────────────────────────────────────────────────────────────────────────────");
                //               1234567890123456789012345678901234567890123456789012345678901234567890123456789012345678901234567890

            }
            else
            {
                sb.Append(cpi15_on + bold_on);
                sb.AppendLine("───────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────");
                sb.AppendLine("Date      │ Pur. 0% │  Pur. 5%│ IGST  5%│Pur. 12% │ IGST 12%│ Pur. 18%│ IGST 18%│Pur. 28% │IGST 28% │   Round │    Total   ");
                sb.AppendLine("───────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────");
                //               1234567890123456789012345678901234567890123456789012345678901234567890123456789012345678901234567890123456789
                           

            }
            sb.Append(bold_off);

            return sb;
        }

        /// <summary>
        /// Writes the page-length command, firm name, optional address line and title, all centred
        /// in 96 characters. It overwrites the shared clsBnameMemory fields as a side effect, and
        /// it runs once for measuring and again for every page.
        /// </summary>
        private StringBuilder getHeader()
        {
            IS_LASER = clsPrinterStaticMember.F_PRINTER == 'D' ? false : true;
            StringBuilder sb = new StringBuilder();

            if (this.PAPER_SIZE == 6)
            {
                sb.AppendLine(page6);
            }
            else if (this.PAPER_SIZE == 8)
            {
                sb.AppendLine(page8);
            }
            else
            {
                sb.AppendLine(page12WithoutFeed);
            }

            // The address line is added only for a real firm, so the header is one line shorter
            // when BNAME_ID is 0.
            if (this.BNAME_ID != 0)
            {
                clsBnameMemory.getDetailByBnameId(this.BNAME_ID);
            }
            else
            {
                clsBnameMemory.N_NAME = "Multiple Company";
            }

            sb.AppendLine(normal + cpi12_on + bold_on + clsStringFormating.PadBoth(clsBnameMemory.N_NAME, 96));
            if (this.BNAME_ID != 0)
            {
                string padBothItemNameValue = clsBnameMemory.N_ADD + ", " + clsBnameMemory.N_CITY;
                sb.AppendLine(normal + cpi12_on +clsStringFormating.PadBoth(padBothItemNameValue, 96));
            }

            string title = "";

            if (this.IsLocal == true)
                title = "Date-Wise Purchase Return Register Summary (Intra-State/Local) From " + this.STDT.ToString("dd/MM/yyyy") + " TO " + this.ENDDT.ToString("dd/MM/yyyy");
            else
                title = "Date-Wise Purchase Return Register Summary (Inter-State/Igst) From " + this.STDT.ToString("dd/MM/yyyy") + " TO " + this.ENDDT.ToString("dd/MM/yyyy");

            sb.AppendLine(normal + cpi12_on +bold_on +clsStringFormating.PadBoth(title, 96));
            return sb;
        }

        #endregion 
        
        #region Get Details...

        /// <summary>
        /// Printer settings must load before the header is built, because getHeader reads
        /// F_PRINTER. The header, columns and footer are built once here only to count their lines;
        /// the footer text is also reused at the end.
        /// </summary>
        private StringBuilder getDetails()
        {
            if (this.BNAME_ID != 0)
            {
                clsPrinterStaticMember.getDetailByBnameId(this.BNAME_ID);
            }
            else
            {
                clsPrinterStaticMember.getDetailByBnameId(clsStaticMember.getFirmIdOfFirstPakaa());
            }
            IS_LASER = clsPrinterStaticMember.F_PRINTER == 'D' ? false : true;

            StringBuilder sbHeader = this.getHeader();
            StringBuilder sbColumns = this.AddColumns();
            StringBuilder sbFooter = this.getFooter();

            // Counts Environment.NewLine occurrences and subtracts one from the header count.
            // Example: if the page command holds no line break of its own, a firm header has 4
            // breaks, giving 3, plus 4 local column lines for 7 lines of overhead.
            int LineCountHeaderCols = Regex.Matches(sbHeader.ToString(), System.Environment.NewLine).Count - 1 + Regex.Matches(sbColumns.ToString(), System.Environment.NewLine).Count;

            // Both footer layouts have 10 lines: five rate rows, three rules, a total line and a
            // grand total line.
            int LineCountFooter = Regex.Matches(sbFooter.ToString(), System.Environment.NewLine).Count;

            StringBuilder sbDetail = new StringBuilder();
            int lastRow = 0;

            DataRow row;
            string strLine = "";
            string strLine1 = "";

            bool IsHeadderPrint = true;
            int pageCount = 0;

            // With no rows, no header is printed, and the output is just the rule, footer and
            // final form feed.
            for (int i = 0; i < this.dtData.Rows.Count; i++)
            {
                // The current record is counted before the page check, so the check asks whether
                // the next record would still fit after this one.
                if (IsLocal == true)
                    lastRow = lastRow + 2; //checkpoint... add 2 line per each bill...
                else
                    lastRow = lastRow + 1; //checkpoint... add 1 line per each bill...

                strLine = "";

                row = this.dtData.Rows[i];

                // True for the first row and after every page break. The pitch setting is turned
                // off first so each page starts from the header's own 12-cpi commands.
                if (IsHeadderPrint == true)
                {
                    pageCount = pageCount + 1;

                    if (IsLocal == true)
                        sbDetail.Append(cpi12_off);
                    else
                        sbDetail.Append(cpi15_off);

                    sbDetail.Append(this.getHeader().ToString());
                    sbDetail.Append(this.AddColumns().ToString());

                    IsHeadderPrint = false;
                }

                // A page is full once one more row would no longer fit below the detail lines and
                // header overhead. With 6 header lines, two-line local rows and a 40-line page, the
                // break comes after the 17th row (34 + 6 + 2 > 40). Any PAPER_SIZE other than 6, 8
                // or 12 never breaks a page here.
                if (this.PAPER_SIZE == 6)
                {
                    if (lastRow + LineCountHeaderCols + (IsLocal ? 2 : 1) > LinesIn6Inch)
                    {
                        IsHeadderPrint = true;
                        lastRow = 0;
                    }
                }
                else if (this.PAPER_SIZE == 8)
                {
                    if (lastRow + LineCountHeaderCols + (IsLocal ? 2 : 1) > LinesIn8Inch)
                    {
                        IsHeadderPrint = true;
                        lastRow = 0;
                    }
                }
                else if (this.PAPER_SIZE == 12)
                {
                    if (lastRow + LineCountHeaderCols + (IsLocal ? 2 : 1) > LinesIn12Inch)
                    {
                        IsHeadderPrint = true;
                        lastRow = 0;
                    }
                }

                if (IsLocal == true)
                {

                    // First local line: date, then the 0%, 5% and 12% columns and the 18% taxable
                    // amount. The widths (10, 9 each, 10) follow the segments of the first heading
                    // line.
                    strLine = clsStringFormating.removeIfMoreThanLength(row["date"].ToString(), 10, "L") + "│" +

                    clsStringFormating.removeIfMoreThanLength(row["sale0"].ToString(), 9, "R") + "│" +
                    clsStringFormating.removeIfMoreThanLength(row["sale5"].ToString(), 9, "R") + "│" +
                    clsStringFormating.removeIfMoreThanLength(row["cgst2.5"].ToString(), 9, "R") + "│" +
                    clsStringFormating.removeIfMoreThanLength(row["sgst2.5"].ToString(), 9, "R") + "│" +
                    clsStringFormating.removeIfMoreThanLength(row["sale12"].ToString(), 9, "R") + "│" +
                    clsStringFormating.removeIfMoreThanLength(row["cgst6"].ToString(), 9, "R") + "│" +
                    clsStringFormating.removeIfMoreThanLength(row["sgst6"].ToString(), 9, "R") + "│" +
                    clsStringFormating.removeIfMoreThanLength(row["sale18"].ToString(), 10, "R");

                    // Second local line: a blank 10-character date slot, the 9% taxes, the 28%
                    // purchase and taxes, a blank slot under "Cess Amt", then round off and bill
                    // amount.
                    strLine1 = "          │" +

                    clsStringFormating.removeIfMoreThanLength(row["cgst9"].ToString(), 9, "R") + "│" +
                    clsStringFormating.removeIfMoreThanLength(row["sgst9"].ToString(), 9, "R") + "│" +
                    clsStringFormating.removeIfMoreThanLength(row["sale28"].ToString(), 9, "R") + "│" +
                    clsStringFormating.removeIfMoreThanLength(row["cgst14"].ToString(), 9, "R") + "│" +
                    clsStringFormating.removeIfMoreThanLength(row["sgst14"].ToString(), 9, "R") + "│" +
                    "         │" +
                    clsStringFormating.removeIfMoreThanLength(row["roundOff"].ToString(), 9, "R") + "│" +
                    clsStringFormating.removeIfMoreThanLength(row["billAmt"].ToString(), 10, "R");


                    sbDetail.AppendLine(strLine);
                    sbDetail.AppendLine(strLine1);
                }
                else
                {
                    // IGST row on one line, giving round off a width of 6 and the bill amount a
                    // width of 12 at the end.
                    strLine = clsStringFormating.removeIfMoreThanLength(row["date"].ToString(), 10, "L") + "│" +

                      clsStringFormating.removeIfMoreThanLength(row["sale0"].ToString(), 9, "R") + "│" +
                      clsStringFormating.removeIfMoreThanLength(row["sale5"].ToString(), 9, "R") + "│" +
                      clsStringFormating.removeIfMoreThanLength(row["igst5"].ToString(), 9, "R") + "│" +
                      clsStringFormating.removeIfMoreThanLength(row["sale12"].ToString(), 9, "R") + "│" +
                      clsStringFormating.removeIfMoreThanLength(row["igst12"].ToString(), 9, "R") + "│" +
                      clsStringFormating.removeIfMoreThanLength(row["sale18"].ToString(), 9, "R") + "│" +
                      clsStringFormating.removeIfMoreThanLength(row["igst18"].ToString(), 9, "R") + "│" +
                      clsStringFormating.removeIfMoreThanLength(row["sale28"].ToString(), 9, "R") + "│" +
                      clsStringFormating.removeIfMoreThanLength(row["igst28"].ToString(), 9, "R") + "│" +
                      clsStringFormating.removeIfMoreThanLength(row["roundOff"].ToString(), 6, "R") + "│" +

                      clsStringFormating.removeIfMoreThanLength(row["billAmt"].ToString(), 12, "R");

                    sbDetail.AppendLine(strLine);
                }
                
                // A form feed follows whenever a break is pending, so a break on the last row also
                // moves the footer to a fresh page.
                if (IsHeadderPrint == true) //new page
                    sbDetail.AppendLine(formfeed);
             
            }    

            string strLine2 = "";
         
            // The closing rule above the footer matches the width of the chosen layout.
            if (IsLocal == true)
                strLine2 = "───────────────────────────────────────────────────────────────────────────────────────────────";
            else
                strLine2 = "────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────";

            // Total printable lines for the page size, which the space check below uses.
            int lineRemaining = 0;

            if (this.PAPER_SIZE == 6)
                lineRemaining = LinesIn6Inch;
            else if (this.PAPER_SIZE == 8)
                lineRemaining = LinesIn8Inch;
            else
                lineRemaining = LinesIn12Inch;

            // Lines still free on the last page. When a break was just triggered, a form feed was
            // written and lastRow is 0, and the header overhead is subtracted even though no new
            // header was printed; with 6 header lines on a 40-line page, 34 lines count as free.
            int lastLine = lineRemaining - (lastRow + LineCountHeaderCols);


            // Example: with a 40-line page, 7 lines of overhead and lastRow 20, 13 lines are free,
            // so the 10-line footer stays. With lastRow 24, only 9 are free, so a form feed comes
            // first and the footer starts a new page with no header.
            if (lastLine >= LineCountFooter)
            {
                sbDetail.AppendLine(strLine2);
                sbDetail.Append(sbFooter.ToString());
            }
            else
            {
                sbDetail.AppendLine(formfeed);
                sbDetail.AppendLine(strLine2);
                sbDetail.Append(sbFooter.ToString());
            }

            // The last form feed ejects the page that holds the footer.
            sbDetail.Append(formfeed);
           

            return sbDetail;
        }

        #endregion
                
        #region Return Next Page Final Footer...

        /// <summary>
        /// Only the totals for the current layout are read, and they must be filled before
        /// getDetails runs, since that method builds the footer before any rows.
        /// </summary>
        private StringBuilder getFooter()
        {
            StringBuilder sbFooter = new StringBuilder();

            if (IsLocal == false)
            {
                sbFooter.AppendLine("Total Pur.  0% :" + this.lblIgstSale0.PadLeft(12, ' '));
                sbFooter.AppendLine("Total Pur.  5% :" + this.lblIgstSale5.PadLeft(12, ' ') + "   Total IGST   5% :" + this.lblIgst5.PadLeft(12, ' '));
                sbFooter.AppendLine("Total Pur. 12% :" + this.lblIgstSale12.PadLeft(12, ' ') + "   Total IGST  12% :" + this.lblIgst12.PadLeft(12, ' '));
                sbFooter.AppendLine("Total Pur. 18% :" + this.lblIgstSale18.PadLeft(12, ' ') + "   Total IGST  18% :" + this.lblIgst18.PadLeft(12, ' '));
                sbFooter.AppendLine("Total Pur. 28% :" + this.lblIgstSale28.PadLeft(12, ' ') + "   Total IGST  28% :" + this.lblIgst28.PadLeft(12, ' '));
                sbFooter.AppendLine("───────────────────────────────────────────────────────────────────────────────────────────────");
                sbFooter.AppendLine("        Total  :" + this.lblIgstTotalTaxVal.PadLeft(12, ' ') + "        Total IGST :" + this.lblTotalIgst.PadLeft(12, ' '));
                sbFooter.AppendLine("───────────────────────────────────────────────────────────────────────────────────────────────");
                // Round off is shown beside the grand total rather than in its own rate row.
                sbFooter.AppendLine("Grand Total    :" + this.lblIgstGrandTotal.PadLeft(12, ' ') + "         Round off :" + lblIgstRoundOff.PadLeft(12, ' '));
                sbFooter.AppendLine("───────────────────────────────────────────────────────────────────────────────────────────────");
            }
            else
            {
                sbFooter.AppendLine("Total Pur.  0% :" + this.lblLocalSale0.PadLeft(12, ' '));
                sbFooter.AppendLine("Total Pur.  5% :" + this.lblLocalSale5.PadLeft(12, ' ') +
                                                         "   Total CGST 2.5% :" + this.lblCgst2.PadLeft(12, ' ') +
                                                        "   Total SGST 2.5% :" + this.lblSgst2.PadLeft(12, ' '));
                sbFooter.AppendLine("Total Pur. 12% :" + this.lblLocalSale12.PadLeft(12, ' ') +
                                                        "   Total CGST   6% :" + this.lblCgst6.PadLeft(12, ' ') +
                                                        "   Total SGST   6% :" + this.lblSgst6.PadLeft(12, ' '));
                sbFooter.AppendLine("Total Pur. 18% :" + this.lblLocalSale18.PadLeft(12, ' ') +
                                                        "   Total CGST   9% :" + this.lblCgst9.PadLeft(12, ' ') +
                                                        "   Total SGST   9% :" + this.lblSgst9.PadLeft(12, ' '));
                sbFooter.AppendLine("Total Pur. 28% :" + this.lblLocalSale28.PadLeft(12, ' ') +
                                                        "   Total CGST  14% :" + this.lblCgst14.PadLeft(12, ' ') +
                                                        "   Total SGST  14% :" + this.lblSgst14.PadLeft(12, ' '));
                sbFooter.AppendLine("───────────────────────────────────────────────────────────────────────────────────────────────");
                sbFooter.AppendLine("        Total  :" + this.lblLocalTotal.PadLeft(12, ' ') +
                                                         "        Total CGST :" + this.lblCgstTotal.PadLeft(12, ' ') +
                                                          "        Total SGST :" + this.lblSgstTotal.PadLeft(12, ' '));
                sbFooter.AppendLine("───────────────────────────────────────────────────────────────────────────────────────────────");
                // The local grand total line keeps the same labels and padding as the IGST one, so
                // both footers stay 10 lines long.
                sbFooter.AppendLine("Grand Total    :" + this.lblLocalGrandTotal.PadLeft(12, ' ') + "         Round off :" + this.lblLocalRoundOff.PadLeft(12, ' '));
                sbFooter.AppendLine("───────────────────────────────────────────────────────────────────────────────────────────────");
            }          
                      
            return sbFooter;
        }
    
        #endregion
    }
}
