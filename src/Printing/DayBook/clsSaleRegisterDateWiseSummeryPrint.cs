/*
 * Builds a paged text report of date-wise sales for a period and sends it to a printer. It has two
 * layouts: intra-state sales with the tax split into CGST and SGST, and inter-state sales with
 * IGST. A caller fills the fields and the DataTable, then calls printToPrinter, or calls
 * genratePrn to get the text alone. genratePrn goes through getDetails. That method loads printer
 * settings for the firm and renders the header, column headings and footer once to count their
 * lines. It then writes each data row, repeating header and headings at the start of every page
 * with a form feed when a page fills, and puts the totals footer last. Printer type and company
 * name are read from the static holders clsPrinterStaticMember and clsBnameMemory after they are
 * loaded for the firm.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using GstBilling.AppClass;
using GstBilling.MemoryTable;
using System.Drawing.Text;
using System.ComponentModel.Design;
using System.Security.AccessControl;
using System.Security.Policy;
using System.Drawing.Printing;
using System.Data;

namespace GstBilling.Printing.DayBook
{
    /// <summary>
    /// The caller sets the report's inputs as fields before rendering. The label fields hold total
    /// text that only the footer uses, and dtData must carry every column the row builders read by
    /// name.
    /// </summary>
    class clsSaleRegisterDateWiseSummeryPrint : clsDotMatrixCommand
    {
        /// <summary>
        /// A zero BNAME_ID means no single company: the header prints Multiple Company with no
        /// address, and printer settings come from the firm returned by
        /// clsStaticMember.getFirmIdOfFirstPakaa. PAPER_SIZE 6 or 8 picks those page commands, and
        /// any other value gets the 12-inch page command in the header.
        /// </summary>
        internal int BNAME_ID = 0, PAPER_SIZE = 0;
        bool IS_LASER;

        /// <summary>
        /// STDT and ENDDT appear only in the header title, formatted dd/MM/yyyy. COMPANY, when not
        /// null or empty, adds a Name of Company line to every page header.
        /// </summary>
        internal DateTime STDT, ENDDT;
        internal string COMPANY;
        /// <summary>
        /// Rows of dtData print in table order, with no sorting or date filtering here. IsLocal
        /// picks the two-line CGST/SGST layout when true and the one-line IGST layout when false.
        /// </summary>
        internal DataTable dtData;
        internal bool IsLocal;

        //igst
        internal string lblIgstSale0, lblIgstSale5, lblIgstSale12, lblIgstSale18, lblIgstSale28;
        /// <summary>
        /// The footer pads these with PadLeft(12) and never truncates, so a longer value pushes the
        /// rest of its line right. Any label read by the chosen layout must be non-null, because
        /// PadLeft on null throws NullReferenceException.
        /// </summary>
        internal string lblIgst5, lblIgst12, lblIgst18, lblIgst28;
        internal string lblIgstTotalTaxVal, lblTotalIgst;
        internal string lblIgstGrandTotal, lblIgstRoundOff;

        //local
        internal string lblLocalSale0, lblLocalSale5, lblLocalSale12, lblLocalSale18, lblLocalSale28;
        /// <summary>
        /// Only the local footer reads this group and only the IGST footer reads the other, so the
        /// group for the layout not chosen may stay null.
        /// </summary>
        internal string lblCgst2, lblCgst6, lblCgst9, lblCgst14, lblSgst2, lblSgst6, lblSgst9, lblSgst14;
        internal string lblLocalTotal, lblCgstTotal, lblSgstTotal;
        internal string lblLocalGrandTotal, lblLocalRoundOff;

        /// <summary>
        /// Returns the complete report text, including printer control strings and form feeds,
        /// without sending it anywhere.
        /// </summary>
        internal StringBuilder genratePrn()
        {
            return getDetails();
        }

        internal void printToPrinter()
        {
            StringBuilder strPrn = genratePrn();
            // The printer type read below comes from the settings loaded here for the report's
            // firm, or for the first firm when BNAME_ID is zero.
            if (BNAME_ID != 0)
                clsPrinterStaticMember.getDetailByBnameId(BNAME_ID);
            else
                clsPrinterStaticMember.getDetailByBnameId(clsStaticMember.getFirmIdOfFirstPakaa());

            // 'D' sends raw text to the printer named by a new PrinterSettings, which is the
            // system default printer. removeUnicodeChar is applied on this path only; the other
            // path hands the text, box-drawing characters included, to laserPrint.
            if (clsPrinterStaticMember.F_PRINTER == 'D')
            {
                System.Drawing.Printing.PrinterSettings PS = new PrinterSettings();
                RawPrinterHelper.Print(PS.PrinterName.ToString(), clsStringFormating.removeUnicodeChar(strPrn));
            }
            else
            {
                // Any other printer type renders the text through a PrintDocument built by
                // laserPrint and prints it at once.
                PrintDocument pd = new laserPrint().PrintToLaser(strPrn, false);
                pd.Print();
            }
        }


        /// <summary>
        /// Local headings take four lines at the 12-cpi setting and IGST headings take three lines
        /// at 15 cpi, the wider line holding twelve columns. The line count feeds LinesInHead in
        /// getDetails, so changing the number of heading lines changes where pages break.
        /// </summary>
        private StringBuilder AddColumns()
        {
            StringBuilder strcol = new StringBuilder();
            if (IsLocal)
            {
                strcol.Append(cpi12_on + bold_on);
                strcol.AppendLine("───────────────────────────────────────────────────────────────────────────────────────────────");
                // Each local data row prints as two lines, so the heading does too. The second
                // heading line names the columns of row2, including one blank cell.
                strcol.AppendLine("Date      │ Sale 0% │  Sale 5%│CGST 2.5%│SGST 2.5%│Sale 12% │ CGST 6% │ SGST 6% │ Sale 18%     ");
                strcol.AppendLine("          │ CGST 9% │ SGST 9% │Sale 28% │CGST 14% │SGST 14% │         │  Round  │  Total       ");
                strcol.AppendLine("───────────────────────────────────────────────────────────────────────────────────────────────");
            }
            else
            {
                strcol.Append(cpi15_on + bold_on);
                strcol.AppendLine("────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────");
                strcol.AppendLine("Date      │ Sale 0% │  Sale 5%│  IGST 5%│Sale 12% │IGST 12% │Sale 18% │IGST 18% │Sale 28% │IGST 28% │Round │ Bill Total ");
                strcol.AppendLine("────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────");
            }
            // bold_off ends the heading emphasis before the data rows follow.
            strcol.Append(bold_off);
            return strcol;
        }

        /// <summary>
        /// getDetails calls this once to measure it and again at the top of each page, so every
        /// page repeats the same header lines.
        /// </summary>
        private StringBuilder getHeader()
        {
            IS_LASER = clsPrinterStaticMember.F_PRINTER == 'D' ? false : true;
            StringBuilder strHeader = new StringBuilder();

            if (PAPER_SIZE == 6) strHeader.AppendLine(page6);
            else if (PAPER_SIZE == 8) strHeader.AppendLine(page8);
            else strHeader.AppendLine(page12WithoutFeed);

            // With no single company this writes Multiple Company into clsBnameMemory.N_NAME,
            // shared static state that later readers also see.
            if (BNAME_ID != 0)
                clsBnameMemory.getDetailByBnameId(BNAME_ID);
            else
                clsBnameMemory.N_NAME = "Multiple Company";

            strHeader.AppendLine(normal + cpi12_on + bold_on +
                clsStringFormating.PadBoth(clsBnameMemory.N_NAME, 96));

            // The address line is written only for a single company, so the header is one line
            // shorter when BNAME_ID is zero. LinesInHead picks this up because the header is
            // measured from its own text.
            if (BNAME_ID != 0)
            {
                string address = clsBnameMemory.N_ADD + ", " + clsBnameMemory.N_CITY;
                strHeader.AppendLine(normal + cpi12_on +
                    clsStringFormating.PadBoth(address, 96));
            }

            var title = "";
            if (IsLocal)
                title = "Date-Wise Sale Register Summary (Intra-State/Local) From " +
                         STDT.ToString("dd/MM/yyyy") + " TO " +
                         ENDDT.ToString("dd/MM/yyyy");
            else
                title = "Date-Wise Sale Register Summary (Inter-State/Igst) From " +
                         STDT.ToString("dd/MM/yyyy") + " TO " +
                         ENDDT.ToString("dd/MM/yyyy");

            strHeader.AppendLine(normal + cpi12_on + bold_on +
                clsStringFormating.PadBoth(title, 96));

            if (!string.IsNullOrEmpty(COMPANY))
                strHeader.AppendLine(normal + "Name of Company :-" + COMPANY);

            return strHeader;
        }


        private StringBuilder getDetails()
        {
            if (BNAME_ID != 0)
                clsPrinterStaticMember.getDetailByBnameId(BNAME_ID);
            else
                clsPrinterStaticMember.getDetailByBnameId(clsStaticMember.getFirmIdOfFirstPakaa());

            IS_LASER = clsPrinterStaticMember.F_PRINTER == 'D' ? false : true;


            // These three parts are rendered here only to count their lines. The header and
            // headings are rendered again for each page, and this footer text is the one appended
            // at the end.
            StringBuilder strHead = getHeader();
            StringBuilder strColumsHead = AddColumns();
            StringBuilder strFoot = getFooter();

            // LinesInHead counts CRLF breaks, taking one off the header count and adding all
            // heading lines. For a single company with COMPANY set in the local layout, the header
            // has five breaks and the headings four, giving 4 + 4 = 8, when the page command
            // itself holds no line break.
            int LinesInHead = Regex.Matches(strHead.ToString(), Environment.NewLine).Count - 1
                + Regex.Matches(strColumsHead.ToString(), Environment.NewLine).Count;

            // LinesInBack is 10 in both layouts: five rate lines, three rules, the total line and
            // the grand total line.
            int LinesInBack = Regex.Matches(strFoot.ToString(), Environment.NewLine).Count;

            StringBuilder strPrint = new StringBuilder();

            // CurrentLineIs counts only data lines on the current page, not the header, and is
            // reset to zero at each break.
            int CurrentLineIs = 0;
            DataRow dr;
            string row1 = "";
            string row2 = "";
            bool newPage = true;
            int pageCount = 0;


            // An empty table skips the loop entirely. No header or headings are written, and the
            // output holds only the footer part and form feeds.
            for (int i = 0; i < dtData.Rows.Count; i++)
            {
                // The counter advances before the row is written, so the break test below already
                // includes this row and adds room for one more.
                if (IsLocal)
                    CurrentLineIs = CurrentLineIs + 2;
                else
                    CurrentLineIs++;

                row1 = "";
                dr = dtData.Rows[i];

                // A page's header is written only when its first row arrives. A break pending
                // after the final row therefore never produces a page holding just a header.
                if (newPage)
                {
                    pageCount++;
                    if (IsLocal)
                        strPrint.Append(cpi12_off);
                    else
                        strPrint.Append(cpi15_off);

                    strPrint.Append(getHeader().ToString());       // Then print header
                    strPrint.Append(AddColumns().ToString());      // Then column headers
                    newPage = false;
                }


                // When one more row would not fit, the flag is set for the next row rather than
                // breaking now, so the current row still prints on this page. For example, with a
                // head of 10 lines and a 36-line page, the local counter reaches 26 on the
                // thirteenth row and that row is the last on the page. A paper size other than 6,
                // 8 or 12 never triggers a break here, yet the footer check below falls back to the
                // 12-inch length.
                if (PAPER_SIZE == 6)
                {
                    if ((CurrentLineIs + LinesInHead + (IsLocal ? 2 : 1)) > clsDotMatrixCommand.LinesIn6Inch)
                    {
                        newPage = true;
                        CurrentLineIs = 0;
                    }
                }
                else if (PAPER_SIZE == 8)
                {
                    if ((CurrentLineIs + LinesInHead + (IsLocal ? 2 : 1)) > clsDotMatrixCommand.LinesIn8Inch)
                    {
                        newPage = true;
                        CurrentLineIs = 0;
                    }
                }
                else if (PAPER_SIZE == 12)
                {
                    if ((CurrentLineIs + LinesInHead + (IsLocal ? 2 : 1)) > clsDotMatrixCommand.LinesIn12Inch)
                    {
                        newPage = true;
                        CurrentLineIs = 0;
                    }
                }

                if (IsLocal)
                {
                    // Local rows take two printed lines. The first holds the date, the 0, 5 and 12
                    // percent figures and the 18 percent sale. Widths 10 and 9 match the heading
                    // cells so the separators line up. A column name missing from dtData makes the
                    // DataRow indexer throw ArgumentException.
                    row1 =
                        clsStringFormating.removeIfMoreThanLength(dr["date"].ToString(), 10, "L") + "│" +
                        clsStringFormating.removeIfMoreThanLength(dr["sale0"].ToString(), 9, "R") + "│" +
                        clsStringFormating.removeIfMoreThanLength(dr["sale5"].ToString(), 9, "R") + "│" +
                        clsStringFormating.removeIfMoreThanLength(dr["cgst2.5"].ToString(), 9, "R") + "│" +
                        clsStringFormating.removeIfMoreThanLength(dr["sgst2.5"].ToString(), 9, "R") + "│" +
                        clsStringFormating.removeIfMoreThanLength(dr["sale12"].ToString(), 9, "R") + "│" +
                        clsStringFormating.removeIfMoreThanLength(dr["cgst6"].ToString(), 9, "R") + "│" +
                        clsStringFormating.removeIfMoreThanLength(dr["sgst6"].ToString(), 9, "R") + "│" +
                        clsStringFormating.removeIfMoreThanLength(dr["sale18"].ToString(), 10, "R");

                    // Ten leading spaces and a separator leave the date cell blank. The extra
                    // empty cell before roundOff matches the blank heading cell to the left of
                    // Round.
                    row2 =
                        "          │" +
                        clsStringFormating.removeIfMoreThanLength(dr["cgst9"].ToString(), 9, "R") + "│" +
                        clsStringFormating.removeIfMoreThanLength(dr["sgst9"].ToString(), 9, "R") + "│" +
                        clsStringFormating.removeIfMoreThanLength(dr["sale28"].ToString(), 9, "R") + "│" +
                        clsStringFormating.removeIfMoreThanLength(dr["cgst14"].ToString(), 9, "R") + "│" +
                        clsStringFormating.removeIfMoreThanLength(dr["sgst14"].ToString(), 9, "R") + "│         │" +
                        clsStringFormating.removeIfMoreThanLength(dr["roundOff"].ToString(), 9, "R") + "│" +
                        clsStringFormating.removeIfMoreThanLength(dr["billAmt"].ToString(), 10, "R");

                    strPrint.AppendLine(row1);
                    strPrint.AppendLine(row2);
                }
                else
                {
                    // The IGST row is one line of 120 characters: the 10-wide date, nine 9-wide
                    // amounts, a 6-wide round-off and a 12-wide bill total, each cell after the
                    // date preceded by a separator.
                    row1 =
                        clsStringFormating.removeIfMoreThanLength(dr["date"].ToString(), 10, "L") + "│" +
                        clsStringFormating.removeIfMoreThanLength(dr["sale0"].ToString(), 9, "R") + "│" +
                        clsStringFormating.removeIfMoreThanLength(dr["sale5"].ToString(), 9, "R") + "│" +
                        clsStringFormating.removeIfMoreThanLength(dr["igst5"].ToString(), 9, "R") + "│" +
                        clsStringFormating.removeIfMoreThanLength(dr["sale12"].ToString(), 9, "R") + "│" +
                        clsStringFormating.removeIfMoreThanLength(dr["igst12"].ToString(), 9, "R") + "│" +
                        clsStringFormating.removeIfMoreThanLength(dr["sale18"].ToString(), 9, "R") + "│" +
                        clsStringFormating.removeIfMoreThanLength(dr["igst18"].ToString(), 9, "R") + "│" +
                        clsStringFormating.removeIfMoreThanLength(dr["sale28"].ToString(), 9, "R") + "│" +
                        clsStringFormating.removeIfMoreThanLength(dr["igst28"].ToString(), 9, "R") + "│" +
                        clsStringFormating.removeIfMoreThanLength(dr["roundOff"].ToString(), 6, "R") + "│" +
                        clsStringFormating.removeIfMoreThanLength(dr["billAmt"].ToString(), 12, "R");

                    strPrint.AppendLine(row1);
                }

                // The form feed is written whenever a break is pending, so a break on the last row
                // also moves the footer to a fresh page.
                if (newPage)
                    strPrint.AppendLine(clsDotMatrixCommand.formfeed);
            }

            // The rule written above the footer is one line beyond the LinesInBack lines that the
            // space check allows for.
            string sep = "";
            if (IsLocal)
                sep = "───────────────────────────────────────────────────────────────────────────────────────────────";
            else
                sep = "────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────";

            int totalLinesPerpage = 0;
            if (PAPER_SIZE == 6) totalLinesPerpage = clsDotMatrixCommand.LinesIn6Inch;
            else if (PAPER_SIZE == 8) totalLinesPerpage = clsDotMatrixCommand.LinesIn8Inch;
            else totalLinesPerpage = clsDotMatrixCommand.LinesIn12Inch;

            // When the last row filled the page, the counter was reset to zero and a form feed
            // written, so the remaining space is that of a fresh page, although no header has been
            // written on it.
            int remainingespn = totalLinesPerpage - (CurrentLineIs + LinesInHead);
            // For example, with 72 lines per page, a head of 8 and 56 data lines, 8 lines remain,
            // fewer than the footer's 10, so a form feed moves the footer to the next page. With
            // 50 data lines, 14 remain and the footer follows the rows.
            if (remainingespn >= LinesInBack)
            {
                strPrint.AppendLine(sep);
                strPrint.Append(strFoot.ToString());
            }
            else
            {
                // The footer page gets no header or column headings, only the rule and the totals.
                strPrint.AppendLine(clsDotMatrixCommand.formfeed);
                strPrint.AppendLine(sep);
                strPrint.Append(strFoot.ToString());
            }

            // The report always ends with a form feed after the footer, whichever branch placed
            // it.
            strPrint.Append(clsDotMatrixCommand.formfeed);
            return strPrint;
        }


        /// <summary>
        /// Builds ten lines from the label strings in the layout picked by IsLocal. getDetails
        /// counts these lines before paging, so adding or removing a line here moves page breaks.
        /// </summary>
        private StringBuilder getFooter()
        {
            StringBuilder strTotal = new StringBuilder();

            if (IsLocal)
            {
                strTotal.AppendLine("Total Sale  0% :" + lblLocalSale0.PadLeft(12, ' '));
                // Each rate line puts the taxable sale beside its CGST and SGST halves, the two
                // halves adding up to the full rate, such as 2.5 + 2.5 for 5 percent.
                strTotal.AppendLine("Total Sale  5% :" + lblLocalSale5.PadLeft(12, ' ') +
                                    "   Total CGST 2.5% :" + lblCgst2.PadLeft(12, ' ') +
                                    "   Total SGST 2.5% :" + lblSgst2.PadLeft(12, ' '));

                strTotal.AppendLine("Total Sale 12% :" + lblLocalSale12.PadLeft(12, ' ') +
                                    "   Total CGST   6% :" + lblCgst6.PadLeft(12, ' ') +
                                    "   Total SGST   6% :" + lblSgst6.PadLeft(12, ' '));

                strTotal.AppendLine("Total Sale 18% :" + lblLocalSale18.PadLeft(12, ' ') +
                                    "   Total CGST   9% :" + lblCgst9.PadLeft(12, ' ') +
                                    "   Total SGST   9% :" + lblSgst9.PadLeft(12, ' '));

                strTotal.AppendLine("Total Sale 28% :" + lblLocalSale28.PadLeft(12, ' ') +
                                    "   Total CGST  14% :" + lblCgst14.PadLeft(12, ' ') +
                                    "   Total SGST  14% :" + lblSgst14.PadLeft(12, ' '));

                strTotal.AppendLine("───────────────────────────────────────────────────────────────────────────────────────────────");
                strTotal.AppendLine("        Total  :" + lblLocalTotal.PadLeft(12, ' ') +
                                    "        Total CGST :" + lblCgstTotal.PadLeft(12, ' ') +
                                    "        Total SGST :" + lblSgstTotal.PadLeft(12, ' '));
                strTotal.AppendLine("───────────────────────────────────────────────────────────────────────────────────────────────");
                // The grand total and round-off are printed as given by the caller; nothing is
                // summed here.
                strTotal.AppendLine("Grand Total    :" + lblLocalGrandTotal.PadLeft(12, ' ') +
                                    "         Round off :" + lblLocalRoundOff.PadLeft(12, ' '));
                strTotal.AppendLine("───────────────────────────────────────────────────────────────────────────────────────────────");
            }
            else
            {
                // The IGST footer has the same ten-line shape as the local one, with one tax
                // column per rate instead of two.
                strTotal.AppendLine("Total Sale  0% :" + lblIgstSale0.PadLeft(12, ' '));
                strTotal.AppendLine("Total Sale  5% :" + lblIgstSale5.PadLeft(12, ' ') +
                                    "   Total IGST   5% :" + lblIgst5.PadLeft(12, ' '));
                strTotal.AppendLine("Total Sale 12% :" + lblIgstSale12.PadLeft(12, ' ') +
                                    "   Total IGST  12% :" + lblIgst12.PadLeft(12, ' '));
                strTotal.AppendLine("Total Sale 18% :" + lblIgstSale18.PadLeft(12, ' ') +
                                    "   Total IGST  18% :" + lblIgst18.PadLeft(12, ' '));
                strTotal.AppendLine("Total Sale 28% :" + lblIgstSale28.PadLeft(12, ' ') +
                                    "   Total IGST  28% :" + lblIgst28.PadLeft(12, ' '));

                strTotal.AppendLine("───────────────────────────────────────────────────────────────────────────────────────────────");
                strTotal.AppendLine("        Total  :" + lblIgstTotalTaxVal.PadLeft(12, ' ') +
                                    "        Total IGST :" + lblTotalIgst.PadLeft(12, ' '));
                strTotal.AppendLine("───────────────────────────────────────────────────────────────────────────────────────────────");
                strTotal.AppendLine("Grand Total    :" + lblIgstGrandTotal.PadLeft(12, ' ') +
                                    "         Round off :" + lblIgstRoundOff.PadLeft(12, ' '));
                strTotal.AppendLine("───────────────────────────────────────────────────────────────────────────────────────────────");
            }

            return strTotal;
        }
    }
}
