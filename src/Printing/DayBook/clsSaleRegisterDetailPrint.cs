/*
 * Builds and prints a GST sale register for a date range as dot-matrix text. IsLocal chooses
 * between an intra-state layout with CGST and SGST columns and an inter-state layout with IGST
 * columns. The caller fills the fields first: firm id, paper size, dates, dtData with bill rows
 * and date-marker rows, and the preformatted totals used by the footer. getDetails assembles the
 * header, column titles, bill rows and footer, inserting form feeds by counting lines against the
 * page lengths of the base class. printToPrinter sends the result raw to the default printer or
 * through laser printing, depending on the firm's printer setting.
 */
using GstBilling.AppClass;
using GstBilling.MemoryTable;
using System;
using System.Text;
using System.Text.RegularExpressions;

namespace GstBilling.Printing.DayBook
{
    /// <summary>
    /// Printer control strings and page line counts such as cpi15_on, formfeed and LinesIn12Inch
    /// come from clsDotMatrixCommand.
    /// </summary>
    internal class clsSaleRegisterDetailPrint : clsDotMatrixCommand        
    {

        /// <summary>
        /// This firm's name and address head the report and its printer setting is used. When it is
        /// 0, the header reads "Multiple Company" and the printer setting of the firm from
        /// getFirmIdOfFirstPakaa is used.
        /// </summary>
        internal int BNAME_ID = 0;
        /// <summary>
        /// A value of 6 or 8 picks that page size. Every other value uses the 12-inch page command
        /// and line count, but the row loop only tests for page breaks when the value is 6, 8 or
        /// 12.
        /// </summary>
        internal int PAPER_SIZE = 12;
        bool IS_LASER;

        internal DateTime STDT;
        internal DateTime ENDDT;
        internal string COMPANY;
        /// <summary>
        /// A row with a non-empty "date" column is not printed; it sets the date shown on the bill
        /// rows after it. Other rows print only when "okSum" is neither empty nor "0", and they
        /// must carry the bill, party, amount, sale and tax columns that getDetails reads for the
        /// chosen layout.
        /// </summary>
        internal System.Data.DataTable dtData;

        /// <summary>
        /// True selects the three-line intra-state layout and false the two-line inter-state one,
        /// for the header, column titles, rows and footer alike.
        /// </summary>
        internal bool IsLocal = false;

        /// <summary>
        /// These are preformatted inter-state totals for getFooter. They must be non-null when
        /// IsLocal is false, because PadLeft is called on them.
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
        /// These are the intra-state totals. They must be non-null when IsLocal is true.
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

        /// <summary>
        /// Returns the complete report text without printing it; printToPrinter prints this same
        /// text.
        /// </summary>
        internal StringBuilder genratePrn()
        {
            StringBuilder sb = getDetails();

            return sb;
        }

        internal void printToPrinter()
        {
            // The text is built first, then the firm's printer setting is looked up again, with
            // the same firm choice that getDetails makes.
            StringBuilder sb = genratePrn();
            if (BNAME_ID != 0)
            {
                clsPrinterStaticMember.getDetailByBnameId(BNAME_ID);
            }
            else
            {
                clsPrinterStaticMember.getDetailByBnameId(clsStaticMember.getFirmIdOfFirstPakaa());
            }

            // A value of 'D' sends the text as raw data with Unicode characters removed. Any other
            // value renders the text through laser printing.
            if (clsPrinterStaticMember.F_PRINTER == 'D')
            {
                // A new PrinterSettings instance names the system default printer.
                System.Drawing.Printing.PrinterSettings p = new System.Drawing.Printing.PrinterSettings();

                RawPrinterHelper.Print(p.PrinterName, clsStringFormating.removeUnicodeChar(sb));
            }
            else
            {
                System.Drawing.Printing.PrintDocument pd = new laserPrint().PrintToLaser(sb, false);
                pd.Print();
            }
        }

        /// <summary>
        /// Column titles are written in condensed bold. Their widths must stay aligned with the
        /// cell widths that getDetails uses for each layout: five lines for the local layout and
        /// four for the inter-state one.
        /// </summary>
        private StringBuilder AddColumns()
        {
            StringBuilder sb = new StringBuilder();            
            sb.Append(cpi15_on + bold_on);
            if (IsLocal)
            {
                sb.AppendLine("──────────────────────────────────────────────────────────────────────────────────────────────────────");
                sb.AppendLine(" Bill │   Date   │   Patry Name & Address                           │ GSTIN              │ Bill Amount");
                sb.AppendLine("    Sale 0% │    Sale 5% │  CGST 2.5% │  SGST 2.5% │   Sale 12% │   CGST  6% │    SGST 6%│            ");
                sb.AppendLine("    Sale 18%│    CGST 9% │    SGST 9% │   Sale 28% │   CGST 14% │   SGST 14% │    Cess   │ Round Off. ");
                sb.AppendLine("───────────────────────────────────────────────────────────────────────────────────────────────────────");
            }
            else
            {
                sb.AppendLine("──────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────");
                sb.AppendLine(" Bill │   Date   │   Patry Name & Address                           │ GSTIN              │ Bill Amount                    ");

                sb.AppendLine("Sale 0% │    Sale 5% │    IGST 5% │ Sale 12%   │  IGST  12% │  Sale 18%  │  IGST 18% │  Sale 28%   │   IGST 28% │Round Off");
                sb.AppendLine("──────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────");
            }
            sb.Append(bold_off);
            return sb;
        }

        /// <summary>
        /// This method runs once in getDetails to measure the header and again at the top of each
        /// page. Each call reloads clsBnameMemory, so BNAME_ID must not change in between. When
        /// BNAME_ID is 0, the call overwrites the shared clsBnameMemory.N_NAME with "Multiple
        /// Company".
        /// </summary>
        private StringBuilder getHeader()
        {
            IS_LASER = clsPrinterStaticMember.F_PRINTER == 'D' ? false : true;
            StringBuilder sb = new StringBuilder();
            if (PAPER_SIZE == 6)
                sb.AppendLine(page6);
            else if (PAPER_SIZE == 8)
                sb.AppendLine(page8);
            else
                sb.AppendLine(page12WithoutFeed);

            if (BNAME_ID != 0)
                clsBnameMemory.getDetailByBnameId(BNAME_ID);
            else
                clsBnameMemory.N_NAME = "Multiple Company";

            // The firm name and the title are centred across 96 characters at 12 cpi. The address
            // line is added only for a single firm, which changes the header height.
            sb.AppendLine(normal + cpi12_on + bold_on + clsStringFormating.PadBoth(clsBnameMemory.N_NAME, 96)); ;
            if (BNAME_ID != 0)
            {
                string A = clsBnameMemory.N_ADD + ", " + clsBnameMemory.N_CITY;
                sb.AppendLine(normal + cpi12_on + clsStringFormating.PadBoth(A, 96));
            }

            string str = "";

            if (IsLocal)

                str = "Sale Register (Intra-State/Local) From " + STDT.ToString("dd/MM/yyyy") + " TO " + ENDDT.ToString("dd/MM/yyyy");
            else
                str = "Sale Register (Inter-State/Igst) From " + STDT.ToString("dd/MM/yyyy") + " TO " + ENDDT.ToString("dd/MM/yyyy");
            sb.AppendLine(normal + cpi12_on + bold_on + clsStringFormating.PadBoth(str, 96)); ;

            // This optional line also adds one to the header height that getDetails measures.
            if (!string.IsNullOrEmpty(COMPANY))
            {
                sb.AppendLine(normal + "Name of Company :-" + COMPANY);
            }
          
            return sb;
        }

        /// <summary>
        /// Printer settings are refreshed before the header is built, because getHeader reads
        /// clsPrinterStaticMember.F_PRINTER.
        /// </summary>
        private StringBuilder getDetails()
        {
            if (BNAME_ID != 0)
                clsPrinterStaticMember.getDetailByBnameId(BNAME_ID);
            else
                clsPrinterStaticMember.getDetailByBnameId(clsStaticMember.getFirmIdOfFirstPakaa());

            IS_LASER = clsPrinterStaticMember.F_PRINTER == 'D' ? false : true;

            // These copies are built only to measure line counts. The header and column titles are
            // rebuilt for each page inside the loop, while the footer is written once at the end.
            StringBuilder header = getHeader();
            StringBuilder colu = AddColumns();
            StringBuilder foot = getFooter();

            // Counts come from the CRLF pairs that the AppendLine calls add. Example: a single
            // firm with no COMPANY gives 4 header breaks, minus 1 makes 3, and the 5 intra-state
            // column lines raise hLine to 8. Both footers have 10 lines, so fLine is 10.
            int hLine = Regex.Matches(header.ToString(), Environment.NewLine).Count - 1;
            hLine = hLine + Regex.Matches(colu.ToString(), Environment.NewLine).Count;
            int fLine = Regex.Matches(foot.ToString(), Environment.NewLine).Count;

            StringBuilder sbStringBuilder = new StringBuilder();

            int linesUsed = 0;
            int pageNo = 0;


            #region Items 

            System.Data.DataRow row;
            string lineToPrint = "";
            string lineToPrint1 = "";
            string lineToPrint2 = "";
            string lblDate = "";
            bool isStartInNewPage = true;
            // linesUsed counts only the printed bill rows on the current page. Each row first adds
            // its height (3 local, 2 inter-state), and date-marker and skipped rows take that
            // height back off.
            for (int i = 0; i < dtData.Rows.Count; i++)
            {
                if(IsLocal)
                {
                    linesUsed += 3;
                }
                else
                {
                    linesUsed += 2;
                }
                lineToPrint = "";
                row = dtData.Rows[i];
                // A date row updates lblDate and prints nothing. The following bill rows reuse
                // that date until another date row appears.
                if (row["date"].ToString() != "")
                {
                    lblDate = row["date"].ToString();
                    if (IsLocal)
                    {
                        linesUsed -= 3;
                    }
                    else
                    {
                        linesUsed -= 2;
                    }
                }
                else if (row["okSum"].ToString() == "0" || row["okSum"].ToString() == "")
                {
                    if (IsLocal)
                    {
                        linesUsed -= 3;
                    }
                    else
                    {
                        linesUsed -= 2;
                    }
                    continue;
                }
                else
                {
                    // The header for a page is written by the first printable row, so a register
                    // with no printable rows has no header at all, only the footer.
                    if (isStartInNewPage == true)
                    {
                        pageNo++;
                        sbStringBuilder.Append(cpi15_off);
                        sbStringBuilder.Append(getHeader().ToString());
                        sbStringBuilder.Append(AddColumns().ToString());
                        isStartInNewPage = false;
                    }

                    #region check a Existance of Page

                    // The page is marked full before the current row is written, when one more row
                    // of the same size would not fit below it. This row still goes on the current
                    // page and the next one starts a fresh page after a form feed.
                    if (PAPER_SIZE == 6)
                    {
                        if (linesUsed + hLine + (IsLocal ? 3 : 2) > LinesIn6Inch)
                        {
                            isStartInNewPage = true;
                            linesUsed = 0;
                        }
                    }
                    else if (PAPER_SIZE == 8)
                    {
                        if (linesUsed + hLine + (IsLocal ? 3 : 2) > LinesIn8Inch)
                        {
                            isStartInNewPage = true;
                            linesUsed = 0;
                        }
                    }
                    else if (PAPER_SIZE == 12)
                    {
                        if (linesUsed + hLine + (IsLocal ? 3 : 2) > LinesIn12Inch)
                        {
                            isStartInNewPage = true;
                            linesUsed = 0;
                        }
                    }
                    #endregion

                    if (IsLocal)
                    {
                        // The first line of every bill holds the bill number, date, party, GSTIN
                        // and amount. The second and third lines carry the sale and tax values per
                        // rate, with an empty Cess cell before the round-off. Each cell gets a
                        // width and an alignment flag that must match the titles.
                        lineToPrint = clsStringFormating.removeIfMoreThanLength(row["billNo"].ToString(), 6,  "L") + "│" +clsStringFormating.removeIfMoreThanLength(lblDate, 10, "L")+ "│" + clsStringFormating.removeIfMoreThanLength(row["pname"].ToString(), 50, "L") + "│" + clsStringFormating.removeIfMoreThanLength(row["gstno"].ToString(), 20, "R") + "│" + clsStringFormating.removeIfMoreThanLength(row["billAmt"].ToString(), 12, "R");
                         
                        lineToPrint1 = clsStringFormating.removeIfMoreThanLength(row["sale0"].ToString(), 12, "R") + "│" + clsStringFormating.removeIfMoreThanLength(row["sale5"].ToString(), 12, "R") + "│" + clsStringFormating.removeIfMoreThanLength(row["cgst2.5"].ToString(), 12, "R") + "│" + clsStringFormating.removeIfMoreThanLength(row["sgst2.5"].ToString(), 12, "R") + "│" + clsStringFormating.removeIfMoreThanLength(row["sale12"].ToString(), 12, "R") + "│" + clsStringFormating.removeIfMoreThanLength(row["cgst6"].ToString(), 12, "R") + "│" + clsStringFormating.removeIfMoreThanLength(row["sgst6"].ToString(), 11, "R");
                        
                        lineToPrint2 = clsStringFormating.removeIfMoreThanLength(row["sale18"].ToString(), 12, "R") + "│" + clsStringFormating.removeIfMoreThanLength(row["cgst9"].ToString(), 12, "R") + "│" + clsStringFormating.removeIfMoreThanLength(row["sgst9"].ToString(), 12, "R") + "│" + clsStringFormating.removeIfMoreThanLength(row["sale28"].ToString(), 12, "R") + "│" + clsStringFormating.removeIfMoreThanLength(row["cgst14"].ToString(), 12, "R") + "│" + clsStringFormating.removeIfMoreThanLength(row["sgst14"].ToString(), 12, "R") + "│           │" + clsStringFormating.removeIfMoreThanLength(row["roundOff"].ToString(), 12, "R");

                        sbStringBuilder.AppendLine(lineToPrint);
                        sbStringBuilder.AppendLine(lineToPrint1);
                        sbStringBuilder.AppendLine(lineToPrint2);
                    }
                    else
                    {
                        // Inter-state bills take two lines. The second line uses uneven widths (8,
                        // 12, …, 11, 13, 12, 9) that follow the spacing of the inter-state title
                        // row in AddColumns.
                        lineToPrint = clsStringFormating.removeIfMoreThanLength(row["billNo"].ToString(),6 , "L")+"│"+ clsStringFormating.removeIfMoreThanLength(lblDate, 10, "L") + "│" + clsStringFormating.removeIfMoreThanLength(row["pname"].ToString(), 50, "L") + "│" + clsStringFormating.removeIfMoreThanLength(row["gstno"].ToString(), 20, "R") + "│" + clsStringFormating.removeIfMoreThanLength(row["billAmt"].ToString(), 12, "R");

                        lineToPrint1 = clsStringFormating.removeIfMoreThanLength(row["sale0"].ToString(), 8, "R") + "│" + clsStringFormating.removeIfMoreThanLength(row["sale5"].ToString(), 12, "R") + "│" + clsStringFormating.removeIfMoreThanLength(row["igst5"].ToString(), 12, "R") + "│" + clsStringFormating.removeIfMoreThanLength(row["sale12"].ToString(), 12, "R") + "│" + clsStringFormating.removeIfMoreThanLength(row["igst12"].ToString(), 12, "R") + "│" + clsStringFormating.removeIfMoreThanLength(row["sale18"].ToString(), 12, "R") + "│" + clsStringFormating.removeIfMoreThanLength(row["igst18"].ToString(), 11, "R") + "│" + clsStringFormating.removeIfMoreThanLength(row["sale28"].ToString(), 13, "R") + "│" + clsStringFormating.removeIfMoreThanLength(row["igst28"].ToString(), 12, "R") + "│" + clsStringFormating.removeIfMoreThanLength(row["roundOff"].ToString(), 9, "R");
                        
                        sbStringBuilder.AppendLine(lineToPrint);
                        sbStringBuilder.AppendLine(lineToPrint1);
                    }
                    // A form feed is written whenever a page break is pending, so a break on the
                    // last row also moves the footer to a fresh page.
                    if (isStartInNewPage == true)
                        sbStringBuilder.AppendLine(formfeed);
                    
                }
            }
            #endregion


            // The separator width depends on the layout.
            string line = "";
            if (IsLocal)
            {
                line = "───────────────────────────────────────────────────────────────────────────────────────────────";
            }
            else
            {
                line = "────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────";
            }
            // Values of PAPER_SIZE other than 6 and 8 fall through to the 12-inch line count here.
            int totalLines = 0;
            if (PAPER_SIZE == 6)
                totalLines = LinesIn6Inch;
            else if (PAPER_SIZE == 8)
                totalLines = LinesIn8Inch;
            else
                totalLines = LinesIn12Inch;

            // The footer stays on the last page only if its fLine lines fit below the rows.
            // Example: with hLine 8, linesUsed 30 and fLine 10, it fits when the page holds at
            // least 48 lines. Otherwise a form feed moves the footer to a new page, which gets no
            // header.
            int leftLines = totalLines - (linesUsed + hLine);
            if (leftLines >= fLine)
            {
                sbStringBuilder.AppendLine(line);
                sbStringBuilder.Append(foot.ToString());
            }
            else
            {
                sbStringBuilder.AppendLine(formfeed);
                sbStringBuilder.AppendLine(line);
                sbStringBuilder.Append(foot.ToString());
            }

            // A closing form feed ejects the last page.
            sbStringBuilder.Append(formfeed);
            return sbStringBuilder;
        }

        /// <summary>
        /// Each total is right-aligned in 12 characters after its label. PadLeft does not cut
        /// longer values, so a total wider than 12 characters pushes the rest of the line to the
        /// right.
        /// </summary>
        private StringBuilder getFooter()
        {
            StringBuilder sbFooter = new StringBuilder();
            
            // The footer is printed at 12 cpi and switches that mode off at the end, whereas the
            // rows above are printed after the condensed mode set in AddColumns.
            sbFooter.Append(cpi12_on);
            if (IsLocal)
            {
                sbFooter.AppendLine("Total Sale  0% :" + lblLocalSale0.PadLeft(12, ' '));
                sbFooter.AppendLine("Total Sale  5% :" + lblLocalSale5.PadLeft(12, ' ') + "   Total CGST 2.5% :" + lblCgst2.PadLeft(12, ' ') + "   Total SGST 2.5% :" + lblSgst2.PadLeft(12, ' '));
                sbFooter.AppendLine("Total Sale 12% :" + lblLocalSale12.PadLeft(12, ' ') + "   Total CGST   6% :" + lblCgst6.PadLeft(12, ' ') + "   Total SGST   6% :" + lblSgst6.PadLeft(12, ' '));
                sbFooter.AppendLine("Total Sale 18% :" + lblLocalSale18.PadLeft(12, ' ') + "   Total CGST   9% :" + lblCgst9.PadLeft(12, ' ') + "   Total SGST   9% :" + lblSgst9.PadLeft(12, ' '));
                sbFooter.AppendLine("Total Sale 28% :" + lblLocalSale28.PadLeft(12, ' ') + "   Total CGST  14% :" + lblCgst14.PadLeft(12, ' ') + "   Total SGST  14% :" + lblSgst14.PadLeft(12, ' '));
                sbFooter.AppendLine("───────────────────────────────────────────────────────────────────────────────────────────────");
                sbFooter.AppendLine("        Total  :" + lblLocalTotal.PadLeft(12, ' ') + "        Total CGST :" + lblCgstTotal.PadLeft(12, ' ') + "        Total SGST :" + lblSgstTotal.PadLeft(12, ' '));
                sbFooter.AppendLine("───────────────────────────────────────────────────────────────────────────────────────────────");
                sbFooter.AppendLine("Grand Total    :" + lblLocalGrandTotal.PadLeft(12, ' ') + "         Round off :" + lblLocalRoundOff.PadLeft(12, ' '));
                sbFooter.AppendLine("───────────────────────────────────────────────────────────────────────────────────────────────");
            }
            else
            {
                sbFooter.AppendLine("Total Sale  0% :" + lblIgstSale0.PadLeft(12, ' '));
                sbFooter.AppendLine("Total Sale  5% :" + lblIgstSale5.PadLeft(12, ' ') + "   Total IGST   5% :" + lblIgst5.PadLeft(12, ' '));
                sbFooter.AppendLine("Total Sale 12% :" + lblIgstSale12.PadLeft(12, ' ') + "   Total IGST  12% :" + lblIgst12.PadLeft(12, ' '));
                sbFooter.AppendLine("Total Sale 18% :" + lblIgstSale18.PadLeft(12, ' ') + "   Total IGST  18% :" + lblIgst18.PadLeft(12, ' '));
                sbFooter.AppendLine("Total Sale 28% :" + lblIgstSale28.PadLeft(12, ' ') + "   Total IGST  28% :" + lblIgst28.PadLeft(12, ' '));
                sbFooter.AppendLine("──────────────────────────────────────────────────────────────────────");
                sbFooter.AppendLine("        Total  :" + lblIgstTotalTaxVal.PadLeft(12, ' ') + "        Total IGST :" + lblTotalIgst.PadLeft(12, ' '));
                sbFooter.AppendLine("──────────────────────────────────────────────────────────────────────");
                sbFooter.AppendLine("Grand Total    :" + lblIgstGrandTotal.PadLeft(12, ' ') + "         Round off :" + lblIgstRoundOff.PadLeft(12, ' '));
                sbFooter.AppendLine("──────────────────────────────────────────────────────────────────────");
            }
           
            sbFooter.Append(cpi12_off);
            return sbFooter;
        }
    }
}
