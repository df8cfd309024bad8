/*
 * Builds a sales and stock statement as text mixed with printer control codes from the base class,
 * then prints it. printToPrinter calls genratePrn, which calls getDetails. getDetails loads the
 * firm's printer settings and measures the header and column heading to size each page. It then
 * writes one line per row of dtData, repeating getHeader and AddColumns at each page start and
 * adding form feeds between pages. Callers set BNAME_ID, PAPER_SIZE, the dates, Special, COMPANY
 * and dtData before printing. The printer type and firm name come from shared static members, and
 * the header code also overwrites the firm name.
 */
using GstBilling.AppClass;
using GstBilling.MemoryTable;
using Microsoft.VisualBasic;
using System;
using System.Data;
using System.Drawing.Printing;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace GstBilling.Printing.Inventory
{
    class clsStockStatementPrint : clsDotMatrixCommand
    {
        /// <summary>
        /// Firm whose name, address and printer settings are used; 0 means a multi-firm statement,
        /// titled "Multiple Company" and printed with the settings of
        /// clsStaticMember.getFirmIdOfFirstPakaa().
        /// </summary>
        internal int BNAME_ID;
        /// <summary>
        /// 6 and 8 each pick their own page command and line limit; any other value uses the
        /// 12-inch page command, but rows only break pages when the value is exactly 12.
        /// </summary>
        internal int PAPER_SIZE;
        /// <summary>
        /// Set from the loaded printer type: true for any code other than 'D', and then each row is
        /// printed in bold.
        /// </summary>
        bool IS_LASER = false;
        internal DateTime STDT;
        internal DateTime ENDDT;
        /// <summary>
        /// Inserted into the title directly before "FOR THE PERIOD", so a non-empty value needs its
        /// own trailing space.
        /// </summary>
        internal string Special = "";
        internal string COMPANY;
        /// <summary>
        /// Must hold the columns read in getDetails (sl, pname, pack, op, receipt, freeRecipt,
        /// total, issue, freeIssue, close, rate, amt, exp); a missing column throws when the row is
        /// read.
        /// </summary>
        internal DataTable dtData;
        internal StringBuilder genratePrn()
        {
            StringBuilder prnString = getDetails();

            return prnString;
        }

        /// <summary>
        /// Builds the text first, then reloads the firm's printer settings so F_PRINTER picks the
        /// route. 'D' sends the raw text, with Unicode characters removed, to the default printer
        /// of a new PrinterSettings; any other code renders it through laserPrint. Any exception,
        /// including one raised while building the text, is shown in a message box instead of
        /// propagating.
        /// </summary>
        internal void printToPrinter()
        {
            try
            {
                StringBuilder prnString = genratePrn();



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
                    PrinterSettings pp = new PrinterSettings();
                    RawPrinterHelper.Print(pp.PrinterName, clsStringFormating.removeUnicodeChar(prnString));
                }
                else
                {
                    laserPrint pnt = new laserPrint();
                    PrintDocument doc = pnt.PrintToLaser(prnString, false);
                    doc.Print();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Turns on 15 cpi and bold for the column heading, then turns bold off; getDetails writes
        /// cpi15_off before each page header, so the header prints without 15 cpi.
        /// </summary>
        private StringBuilder AddColumns()
        {
            StringBuilder prnHeader = new StringBuilder();

            prnHeader.Append(cpi15_on + bold_on);
            prnHeader.AppendLine("────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────");
            prnHeader.AppendLine("S.NO   PRODUCT NAME                    PACKING     OP-ST.  RECPT   F_RE  TOTAL    ISSUE   FREE_I    CL_STOCK      RATE      AMOUNT  Exp.");
            prnHeader.AppendLine("────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────");
            prnHeader.Append(bold_off);
            return prnHeader;
        }
        /// <summary>
        /// Starts with the page-length command for PAPER_SIZE, then the firm name centred in 96
        /// characters. For BNAME_ID 0 it writes "Multiple Company" into clsBnameMemory.N_NAME,
        /// which changes that shared value for later readers.
        /// </summary>
        private StringBuilder getHeader()
        {
            IS_LASER = (clsPrinterStaticMember.F_PRINTER == 'D' ? false : true);
            StringBuilder prnHeader = new StringBuilder();


            if (PAPER_SIZE == 6)
            {
                prnHeader.AppendLine(page6);
            }
            else if (PAPER_SIZE == 8)
            {
                prnHeader.AppendLine(page8);
            }
            else
            {
                prnHeader.AppendLine(page12WithoutFeed);
            }

            if (BNAME_ID != 0)
            {
                clsBnameMemory.getDetailByBnameId(BNAME_ID);
            }
            else
            {
                clsBnameMemory.N_NAME = "Multiple Company";
            }

            prnHeader.AppendLine(normal + cpi12_on + bold_on + clsStringFormating.PadBoth(clsBnameMemory.N_NAME, 96));


            if (BNAME_ID != 0)
            {
                // The address line is printed only for a single firm, so a multi-firm header is
                // one line shorter.
                string compHeaderRowAdd = clsBnameMemory.N_ADD + ", " + clsBnameMemory.N_CITY;

                prnHeader.AppendLine(normal + cpi12_on + clsStringFormating.PadBoth(compHeaderRowAdd, 96));
            }

            string title = "SALES & STOCK STATEMENT " + Special + "FOR THE PERIOD FROM " + STDT.ToString("dd/MM/yyyy") + " TO " + ENDDT.ToString("dd/MM/yyyy");
            prnHeader.AppendLine(normal + cpi12_on + bold_on + clsStringFormating.PadBoth(title, 96));

            if (!string.IsNullOrEmpty(COMPANY))
            {
                prnHeader.AppendLine(normal + "Name of Company :-" + COMPANY);
            }

            return prnHeader;
        }

        /// <summary>
        /// The header and column heading built here are used only to count lines; fresh copies are
        /// appended at each page start.
        /// </summary>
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


            IS_LASER = (clsPrinterStaticMember.F_PRINTER == 'D' ? false : true);

            StringBuilder prnHeader = getHeader();
            StringBuilder colHeader = AddColumns();
            StringBuilder prnFooter = getFooter();
            // Counts the line breaks in both headings, less one. For example, 5 breaks in the
            // header and 3 in the column heading give 5 - 1 + 3 = 7 lines reserved per page. The
            // footer is empty, so prnFooterCount is 0.
            int headerLines = Regex.Matches(prnHeader.ToString(), Environment.NewLine).Count;
            int colHeaderLines = Regex.Matches(colHeader.ToString(), Environment.NewLine).Count;
            headerLines = headerLines - 1 + colHeaderLines;

            int prnFooterCount = Regex.Matches(prnFooter.ToString(), Environment.NewLine).Count;

            StringBuilder stb = new StringBuilder();
            int lines = 0;

            System.Data.DataRow dr;
            string detail = "";
            bool isFirstIteration = true;
            int pageCnt = 0;

            // With no rows the loop never runs, so no heading is printed and the output is only
            // the closing rule and a form feed.
            for (int i = 0; i <= dtData.Rows.Count - 1; i++)
            {
                lines = lines + 1;
                detail = "";
               
                dr = dtData.Rows[i];


                // isFirstIteration marks a page start: it is true for the first row and again
                // after each page break.
                if (isFirstIteration)
                {
                    pageCnt = pageCnt + 1;
                    stb.Append(cpi15_off);
                    stb.Append(getHeader().ToString());
                    stb.Append(AddColumns().ToString());
                    isFirstIteration = false;
                }

                // Once the rows counted plus headerLines reach the paper size's line limit, the
                // next row starts a new page. With headerLines 7, the break comes on the row where
                // lines reaches the limit minus 7, and lines is reset to 0 before that row is
                // written.
                if (PAPER_SIZE == 6)
                {
                    if ((lines + headerLines >= LinesIn6Inch))
                    {
                        isFirstIteration = true; // :rint a new heading for new page
                        lines = 0;  // reset line counter
                    }
                }
                else if (PAPER_SIZE == 8)
                {
                    if ((lines + headerLines >= LinesIn8Inch))
                    {
                        isFirstIteration = true; // :rint a new heading for new page
                        lines = 0;

                    }
                }
                else
                {
                    // Any size other than 6, 8 or 12 never breaks pages here.
                    if ((PAPER_SIZE == 12) && (lines + headerLines >= LinesIn12Inch))
                    {
                        isFirstIteration = true; // :rint a new heading for new page
                        lines = 0;  // reset line counter
                    }
                }

                // Each field is passed with a width and side flag and joined with single spaces.
                // The widths 5, 32, 10, 7, 7, 5, 8, 7, 8, 10, 10, 10 and 5 follow the column
                // heading order and total 124 characters plus 12 spaces.
                detail = clsStringFormating.removeIfMoreThanLength(dr["sl"].ToString(), 5, "R") + " " +
                         clsStringFormating.removeIfMoreThanLength(dr["pname"].ToString(), 32, "L") + " " +
                         clsStringFormating.removeIfMoreThanLength(dr["pack"].ToString(), 10, "L") + " " +
                         clsStringFormating.removeIfMoreThanLength(dr["op"].ToString(), 7, "R") + " " +
                         clsStringFormating.removeIfMoreThanLength(dr["receipt"].ToString(), 7, "R") + " " +
                        clsStringFormating.removeIfMoreThanLength(dr["freeRecipt"].ToString(), 5, "R") + " " +
                        clsStringFormating.removeIfMoreThanLength(dr["total"].ToString(), 8, "R") + " " +
                        clsStringFormating.removeIfMoreThanLength(dr["issue"].ToString(), 7, "R") + " " +
                        clsStringFormating.removeIfMoreThanLength(dr["freeIssue"].ToString(), 8, "R") + " " +
                        clsStringFormating.removeIfMoreThanLength(dr["close"].ToString(), 10, "R") + " " +
                        clsStringFormating.removeIfMoreThanLength(dr["rate"].ToString(), 10, "R") + " " +
                        clsStringFormating.removeIfMoreThanLength(dr["amt"].ToString(), 10, "R") + " " +
                        clsStringFormating.removeIfMoreThanLength(dr["exp"].ToString(), 5, "L");
                if (IS_LASER)
                {
                    stb.AppendLine(bold_on + detail + bold_off);
                }
                else
                {
                    stb.AppendLine(detail);
                }

                // A form feed follows the row at which a break was flagged, except after the last
                // row, so the closing section does not start on an extra blank page.
                if (isFirstIteration && i < dtData.Rows.Count - 1)
                {
                    stb.AppendLine(formfeed);
                }
            }

            string strline = "";
            strline = "────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────";

            // remainingLine is the number of lines left on the last page: the paper size's limit
            // minus the rows on that page and headerLines. Any size other than 6 or 8 uses the
            // 12-inch limit here.
            int remainingLine = 0;
            if (PAPER_SIZE == 6)
            {
                remainingLine = LinesIn6Inch;
            }
            else if (PAPER_SIZE == 8)
            {
                remainingLine = LinesIn8Inch;
            }
            else
            {
                remainingLine = LinesIn12Inch;
            }
            remainingLine = remainingLine - (lines + headerLines);

            // With an empty footer this test only checks that remainingLine is not negative;
            // otherwise a form feed moves the closing rule to a new page.
            if (remainingLine >= prnFooterCount)
            {
                stb.AppendLine(strline);
                stb.Append((prnFooter).ToString());
            }
            else
            {
                stb.AppendLine(formfeed);
                stb.AppendLine(strline);
                stb.Append((prnFooter).ToString());
            }
            // A final form feed ejects the last page.
            stb.Append(formfeed);

            return stb;
        }

        /// <summary>
        /// Returns an empty builder, so nothing follows the closing rule.
        /// </summary>
        private StringBuilder getFooter()
        {
            StringBuilder prnFooter = new StringBuilder();

            return prnFooter;
        }

    }
}
