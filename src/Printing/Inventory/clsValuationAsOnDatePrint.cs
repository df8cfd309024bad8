/*
 * Builds and prints a stock valuation report as on a date from the rows in dtData, paginated for
 * 6, 8 or 12 inch paper. The caller fills the fields, footer totals included, then calls
 * printToPrinter or genratePrn. getDetails loads printer details, measures the header, column
 * heading and footer once, then writes rows page by page, repeating header and heading at each
 * page start and closing each full page with a rule and form feed. The footer with per-rate totals
 * follows the last row, on a fresh page if it does not fit. Output goes raw to the default printer
 * for dot-matrix type, otherwise through a laser PrintDocument.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Drawing.Printing;

using GstBilling.DbClass;
using GstBilling.MemoryTable;
using GstBilling.AppClass;

namespace GstBilling.Printing.Inventory
{
    class clsValuationAsOnDatePrint : clsDotMatrixCommand
    {
        /// <summary>
        /// A nonzero value picks the firm for printer details and the header; 0 uses the printer of
        /// the first pakka firm and prints "Multiple Company" with no address line.
        /// </summary>
        internal int BNAME_ID = 0;
        /// <summary>
        /// 6 and 8 select those page formats and line counts; any other value uses the 12-inch
        /// format.
        /// </summary>
        internal int PAPER_SIZE;
        private bool IS_LASER = false;
        internal DateTime STDT;
        internal string COMPANY;
        /// <summary>
        /// Must hold the columns sl, pname, pack, close, rate and value; rows print in table order.
        /// </summary>
        internal DataTable dtData;
        /// <summary>
        /// Preformatted totals for the footer; none may be null, since getFooter pads each one and
        /// would throw before any row is written.
        /// </summary>
        internal string lbl0Val;
        internal string lbl5Val;
        internal string lbl12Val;
        internal string lbl18Val;
        internal string lbl28Val;
        internal string lblGrandTota;

        internal StringBuilder genratePrn()
        {
            StringBuilder sb = getDetails();

            return sb;
        }

        /// <summary>
        /// Printer details are loaded again after generating, from the same firm choice getDetails
        /// used. Type 'D' sends the text, after removeUnicodeChar, raw to the default printer named
        /// by a new PrinterSettings; any other type renders it through laserPrint. Errors show only
        /// the exception message.
        /// </summary>
        internal void printToPrinter()
        {
            try
            {
                StringBuilder sb = genratePrn();

                if (BNAME_ID != 0)
                {
                    clsPrinterStaticMember.getDetailByBnameId(BNAME_ID);
                }
                else
                {
                    clsPrinterStaticMember.getDetailByBnameId(clsStaticMember.getFirmIdOfFirstPakaa());
                }

                if (clsPrinterStaticMember.F_PRINTER == 'D')
                {
                    // Create and initialize a PrinterSettings object to get access to the printer settings.
                    PrinterSettings printerSettings = new PrinterSettings();

                    RawPrinterHelper.Print(printerSettings.PrinterName, clsStringFormating.removeUnicodeChar(sb));
                }
                else
                {
                    laserPrint l = new laserPrint();
                    PrintDocument pd = l.PrintToLaser(sb, false);
                    pd.Print();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private StringBuilder AddColumns()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(cpi12_on + bold_on);
            sb.AppendLine("───────────────────────────────────────────────────────────────────────────────────");
            sb.AppendLine("Sl.   Product Name                       Packing         Cl-Stock            Value");
            sb.AppendLine("───────────────────────────────────────────────────────────────────────────────────");
            sb.Append(bold_off);

            return sb;
        }

        /// <summary>
        /// Each call reloads clsBnameMemory for BNAME_ID or sets its shared N_NAME to "Multiple
        /// Company", which any later reader of that member then sees.
        /// </summary>
        private StringBuilder getHeader()
        {
            IS_LASER = clsPrinterStaticMember.F_PRINTER != 'D';
            StringBuilder page = new StringBuilder();

            if (PAPER_SIZE == 6)
            {
                page.AppendLine(clsDotMatrixCommand.page6);
            }
            else if (PAPER_SIZE == 8)
            {
                page.AppendLine(clsDotMatrixCommand.page8);
            }
            else
            {
                page.AppendLine(clsDotMatrixCommand.page12WithoutFeed);
            }

            if (BNAME_ID != 0)
            {
                clsBnameMemory.getDetailByBnameId(BNAME_ID);
            }
            else
            {
                clsBnameMemory.N_NAME = "Multiple Company";
            }
            page.AppendLine(normal + cpi12_on + bold_on + clsStringFormating.PadBoth(clsBnameMemory.N_NAME, 96));

            string address = "";
            if (BNAME_ID != 0)
            {
                address = clsBnameMemory.N_ADD + ", " + clsBnameMemory.N_CITY;
                // The address line appears only for a single firm, so with BNAME_ID 0 the header
                // is one line shorter.
                page.AppendLine(normal + cpi12_on + clsStringFormating.PadBoth(address, 96));
            }


            string title = "UPTO DATE STOCK VALUATION AS ON " + STDT.ToString("dd/MM/yyyy");
            page.AppendLine(normal + cpi12_on + bold_on + clsStringFormating.PadBoth(title, 96));

            // Adds a header line when COMPANY is set; getDetails counts it because it measures
            // this same output.
            if (!string.IsNullOrEmpty(COMPANY))
            {
                page.AppendLine(normal + "Name of Company :-" + COMPANY);
            }

            return page;
        }

        private StringBuilder getDetails()
        {
            if (BNAME_ID != 0)
            {
                clsPrinterStaticMember.getDetailByBnameId(BNAME_ID);
            }
            else
            {
                clsPrinterStaticMember.getDetailByBnameId(clsStaticMember.getFirmIdOfFirstPakaa());
            }
            IS_LASER = clsPrinterStaticMember.F_PRINTER != 'D';

            StringBuilder header1 = getHeader();
            StringBuilder column = AddColumns();
            StringBuilder footer = getFooter();

            // One of the header's line breaks is left out of the count: a header with 4 line
            // breaks (page command, name, address, title) and the 3-line column heading give
            // headerLinePerPage 6.
            int headerLinePerPage = Regex.Matches(header1.ToString(), Environment.NewLine).Count - 1 +
                                    Regex.Matches(column.ToString(), Environment.NewLine).Count;

            // The footer always has 9 line breaks: three rules, five rate totals and the grand
            // total.
            int footerLinePerPage = Regex.Matches(footer.ToString(), Environment.NewLine).Count;

            StringBuilder finalPrintString = new StringBuilder();
            int linesPrinted = 0;
            DataRow dr;
            string printString = "";
            bool IsNewPage = true;
            int pages = 0;

            // linesPrinted is increased before the page check, so a page holds at most (page lines
            // - header lines - 1) rows, and the last line is kept for the closing rule.
            for (int i = 0; i < dtData.Rows.Count; i++)
            {
                linesPrinted += 1;
                printString = "";
                dr = dtData.Rows[i];

                // A page's header is written only when its first row arrives, so no empty page
                // starts after the last row.
                if (IsNewPage)
                {
                    pages += 1;
                    finalPrintString.Append(cpi12_off);
                    finalPrintString.Append(getHeader().ToString());
                    finalPrintString.Append(AddColumns().ToString());
                    IsNewPage = false;
                }

                // These checks only mark that the next row starts a page; the current row is still
                // written on this page. A PAPER_SIZE other than 6, 8 or 12 never sets a break.
                if (PAPER_SIZE == 6)
                {
                    if (linesPrinted + headerLinePerPage + 1 >= clsDotMatrixCommand.LinesIn6Inch)
                    {
                        IsNewPage = true;
                    }
                }
                else if (PAPER_SIZE == 8)
                {
                    if (linesPrinted + headerLinePerPage + 1 >= clsDotMatrixCommand.LinesIn8Inch)
                    {
                        IsNewPage = true;
                    }
                }
                else if (PAPER_SIZE == 12)
                {
                    if (linesPrinted + headerLinePerPage + 1 >= clsDotMatrixCommand.LinesIn12Inch)
                    {
                        IsNewPage = true;
                    }
                }


                // Rows whose rate holds "Grand Total" are not printed, as the footer prints
                // lblGrandTota; they still count in linesPrinted.
                if (dr["rate"].ToString().Contains("Grand Total") == false)
                {
                    // Rate subheading rows, blank except for a rate containing "%", print bold
                    // with the rate in a 23-wide slot where pack and closing stock usually go. All
                    // three layouts pass widths summing to 78, so with the four spaces they span
                    // the same width.
                    if (dr["sl"].ToString() == "" && dr["pname"].ToString() == "" && dr["pack"].ToString() == "" && dr["close"].ToString() == "" && dr["rate"].ToString().Contains("%"))
                    {
                        printString = clsStringFormating.removeIfMoreThanLength(dr["sl"].ToString(), 5, "R").ToString() + " " +
                                         clsStringFormating.removeIfMoreThanLength(dr["pname"].ToString(), 34, "L").ToString() + " " +
                                         clsStringFormating.removeIfMoreThanLength(dr["pack"].ToString(), 0, "L").ToString() + " " +
                                         clsStringFormating.removeIfMoreThanLength(dr["rate"].ToString(), 23, "R").ToString() + " " +
                                         clsStringFormating.removeIfMoreThanLength(dr["value"].ToString(), 16, "R").ToString();

                        finalPrintString.AppendLine(bold_on + printString + bold_off);
                    }
                    else if (dr["sl"].ToString() == "" && dr["pname"].ToString().Contains("UPTO DATE STOCK") && dr["pack"].ToString() == "" && dr["close"].ToString() == "" && dr["rate"].ToString() == "" && dr["value"].ToString() == "")
                    {
                        printString = clsStringFormating.removeIfMoreThanLength(dr["sl"].ToString(), 5, "R").ToString() + " " +
                                         clsStringFormating.removeIfMoreThanLength(dr["pname"].ToString(), 46, "L").ToString() + " " +
                                         clsStringFormating.removeIfMoreThanLength(dr["pack"].ToString(), 0, "L").ToString() + " " +
                                         clsStringFormating.removeIfMoreThanLength(dr["rate"].ToString(), 11, "R").ToString() + " " +
                                         clsStringFormating.removeIfMoreThanLength(dr["value"].ToString(), 16, "R").ToString();

                        finalPrintString.AppendLine(bold_on + printString + bold_off);
                    }
                    else
                    {
                        printString = clsStringFormating.removeIfMoreThanLength(dr["sl"].ToString(), 5, "R").ToString() + " " +
                                     clsStringFormating.removeIfMoreThanLength(dr["pname"].ToString(), 34, "L").ToString() + " " +
                                     clsStringFormating.removeIfMoreThanLength(dr["pack"].ToString(), 12, "L").ToString() + " " +
                                     clsStringFormating.removeIfMoreThanLength(dr["close"].ToString(), 11, "R").ToString() + " " +
                                     clsStringFormating.removeIfMoreThanLength(dr["value"].ToString(), 16, "R").ToString();
                        finalPrintString.AppendLine(printString);
                    }

                    // No rule or form feed after the last row, since the footer follows it.
                    // linesPrinted resets to 0 and becomes 1 with the next row.
                    if (IsNewPage && i < dtData.Rows.Count - 1)
                    {
                        finalPrintString.AppendLine("───────────────────────────────────────────────────────────────────────────────────");
                        finalPrintString.AppendLine(clsDotMatrixCommand.formfeed);
                        linesPrinted = 0;
                    }


                }
            }

            int totalLines = 0;
            if (PAPER_SIZE == 6)
            {
                totalLines = clsDotMatrixCommand.LinesIn6Inch;
            }
            else if (PAPER_SIZE == 8)
            {
                totalLines = clsDotMatrixCommand.LinesIn8Inch;
            }
            else
            {
                totalLines = clsDotMatrixCommand.LinesIn12Inch;
            }

            // The footer is placed by the lines used on the last page: with, say, 66 page lines,
            // headerLinePerPage 6 and linesPrinted 53, 7 lines remain, fewer than the 9 footer
            // lines, so a form feed comes first and the footer starts a new page without a header.
            int remainingLines = totalLines - (linesPrinted + headerLinePerPage);
            if (remainingLines >= footerLinePerPage)
            {
                finalPrintString.Append(footer.ToString());
            }
            else
            {
                finalPrintString.AppendLine(clsDotMatrixCommand.formfeed);
                finalPrintString.Append(footer.ToString());
            }

            // Every report ends with a form feed; an empty dtData gives only the footer, with no
            // header.
            finalPrintString.Append(clsDotMatrixCommand.formfeed);
            return finalPrintString;
        }

        private StringBuilder getFooter()
        {
            StringBuilder p1 = new StringBuilder();
            p1.AppendLine("───────────────────────────────────────────────────────────────────────────────────");

            p1.AppendLine("Total Value    0% :".PadLeft(65, ' ') + lbl0Val.PadLeft(17, ' '));
            p1.AppendLine("Total Value    5% :".PadLeft(65, ' ') + lbl5Val.PadLeft(17, ' '));
            p1.AppendLine("Total Value   12% :".PadLeft(65, ' ') + lbl12Val.PadLeft(17, ' '));
            p1.AppendLine("Total Value   18% :".PadLeft(65, ' ') + lbl18Val.PadLeft(17, ' '));
            p1.AppendLine("Total Value   28% :".PadLeft(65, ' ') + lbl28Val.PadLeft(17, ' '));

            p1.AppendLine("───────────────────────────────────────────────────────────────────────────────────");

            p1.AppendLine(clsDotMatrixCommand.bold_on + "Grand Total :".PadLeft(65, ' ') + lblGrandTota.PadLeft(17, ' ') + clsDotMatrixCommand.bold_off);

            p1.AppendLine("───────────────────────────────────────────────────────────────────────────────────");

            return p1;
        }
    }
}
