/*
 * Builds a party-and-product sales report for a date range as text with dot-matrix control codes,
 * then sends it to a raw printer or through the laser path. Callers set the internal fields first
 * and then call printToPrinter, or genratePrn to get the text alone. getDetails loads printer
 * details for the firm and pages through dtData, repeating the header and column heading on each
 * page, then places the grand total on the last page or a fresh one. Firm and printer details pass
 * through shared static members (clsPrinterStaticMember, clsBnameMemory) that this code fills
 * before reading.
 */
using GstBilling.AppClass;
using GstBilling.MemoryTable;using System;
using System.Data;
using System.Drawing.Printing;

using System.Text;

using System.Text.RegularExpressions;

namespace GstBilling.Printing.DayBook
{
    class clsPartyProductWiseSaleWithValuePrint : clsDotMatrixCommand
    {
        /// <summary>
        /// Zero means no single firm: printer details then come from getFirmIdOfFirstPakaa, and the
        /// header shows "Multiple Company" with no address line.
        /// </summary>
        internal int BNAME_ID;
        /// <summary>
        /// 6 and 8 pick their own page command and line limit, and any other value falls back to
        /// the 12-inch ones; the row loop breaks pages only for 6, 8 and 12.
        /// </summary>
        internal int PAPER_SIZE;
        bool IS_LASER;

        internal DateTime STDT;
        internal DateTime ENDDT;
        internal string COMPANY;
        /// <summary>
        /// A row whose amt is empty is a party heading, and a row with sl set is a detail line; the
        /// column names are read as literal strings.
        /// </summary>
        internal System.Data.DataTable dtData;
        /// <summary>
        /// Printed as given in the footer; it is not summed from dtData.
        /// </summary>
        internal decimal TOTAL;

        internal StringBuilder genratePrn()
        {
            return this.getDetails();
        }

        /// <summary>
        /// genratePrn has already loaded the printer details, and the lookup is repeated here
        /// before F_PRINTER is read. 'D' selects raw output and any other value the laser path.
        /// </summary>
        internal void printToPrinter()
        {
            StringBuilder stringBuilder = genratePrn();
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
                // A new PrinterSettings names the system default printer, so raw output goes
                // there.
                var printerSettings = new PrinterSettings();
                RawPrinterHelper.Print(printerSettings.PrinterName, clsStringFormating.removeUnicodeChar(stringBuilder));
            }
            else
            {
                laserPrint laserPrint = new laserPrint();
                PrintDocument doc = laserPrint.PrintToLaser(stringBuilder, false);
                doc.Print();
            }
        }
        /// <summary>
        /// cpi15 stays on after this block so the rows print condensed; getDetails turns it off
        /// before the next page's header.
        /// </summary>
        StringBuilder AddColumns()
        {
            StringBuilder sbColumns = new StringBuilder();
            sbColumns.Append(clsDotMatrixCommand.cpi15_on + clsDotMatrixCommand.bold_on);
            sbColumns.AppendLine("──────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────");
            sbColumns.AppendLine("Sl.No.   Party Name                                    Bill No. Date       Qty.   Deal      Amount  Batch No.       Expdt ");
            sbColumns.AppendLine("──────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────");
            sbColumns.Append(clsDotMatrixCommand.bold_off);

            return sbColumns;
        }
        StringBuilder getHeader()
        {
            // Reads F_PRINTER, so the printer details must already be loaded, as getDetails does.
            IS_LASER = (clsPrinterStaticMember.F_PRINTER == 'D' ? false : true);

            StringBuilder sbHeader = new StringBuilder();
           
            if (PAPER_SIZE == 6)
            {
                sbHeader.AppendLine(clsDotMatrixCommand.page6);
            }
            else if (PAPER_SIZE == 8)
            {
                sbHeader.AppendLine(clsDotMatrixCommand.page8);
            }
            else
            {
                sbHeader.AppendLine(clsDotMatrixCommand.page12WithoutFeed);
            }

            //-------------------------------------Get Name--------------------
            if (BNAME_ID != 0)
            {
                // Fills the static name, address and city read below.
                clsBnameMemory.getDetailByBnameId(BNAME_ID);
            }
            else
            {
                // Writes the shared name field, and the address block below is skipped, so this
                // header is one line shorter.
                clsBnameMemory.N_NAME = "Multiple Company";
            }

            // Padded on both sides to 96 characters, the cpi12 line width.
            sbHeader.AppendLine(clsDotMatrixCommand.normal + clsDotMatrixCommand.cpi12_on + clsDotMatrixCommand.bold_on
            + clsStringFormating.PadBoth(clsBnameMemory.N_NAME, 96));//96=cpi12
            //-------------------------------Get Address------------------------
            string strAddress = "";

            if (BNAME_ID != 0)
            {
                strAddress = clsBnameMemory.N_ADD + ", " + clsBnameMemory.N_CITY;

                sbHeader.AppendLine(clsDotMatrixCommand.normal  + clsDotMatrixCommand.cpi12_on + clsStringFormating.PadBoth(strAddress, 96));
            }

            //-------------------------------Get HeaderTitle------------------------
            string strTitle = "Party+Product Wise  Sales from " + STDT.ToString("dd/MM/yyyy") + " TO " + ENDDT.ToString("dd/MM/yyyy");
            sbHeader.AppendLine(clsDotMatrixCommand.normal + clsDotMatrixCommand.cpi12_on + clsDotMatrixCommand.bold_on + clsStringFormating.PadBoth(strTitle, 96));

            //-------------------------------Get Company------------------------
            if (!string.IsNullOrEmpty(COMPANY))
            {
                // Present only when COMPANY is set, so the header's line count depends on it.
                sbHeader.AppendLine(clsDotMatrixCommand.normal + "Name of Company :-" + COMPANY);
            }
            return sbHeader;
        }
        StringBuilder getDetails()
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



            // These three blocks are built here only to count lines; each page calls getHeader and
            // AddColumns again.
            StringBuilder sbPrn = getHeader();
            StringBuilder sbColumns = AddColumns();           // used in every page at top 
            StringBuilder sbFooter = getFooter();             // used in every page at BOTTOM
            // The first newline, after the page command, is not counted. Example: firm set and
            // COMPANY set give 5 newlines, so 4 header lines; with 3 column lines headerTotalLines
            // is 7.
            int headerLines = Regex.Matches(sbPrn.ToString(), Environment.NewLine).Count - 1;                  //lines in header 
            int coulmnLines = Regex.Matches(sbColumns.ToString(), Environment.NewLine).Count;            //lines in columns adds 
            int headerTotalLines = headerLines + coulmnLines;
            // The footer has two lines, the total and a rule.
            int footerTotalLines = Regex.Matches(sbFooter.ToString(), Environment.NewLine).Count;

            StringBuilder sbAll = new StringBuilder();

            int linesAdd = 0;       //for adding lines     
            DataRow dr;
            string strRow = "";     //for making a line in row
            bool isNewPage = true;  // for printing header at top
            int PageCount = 0;
            for (int i = 0; i < dtData.Rows.Count; i++)
            {
                // Counts every row on the current page, party headings included.
                linesAdd++;
                strRow = "";
                dr = dtData.Rows[i];
                // Header and columns start each page; cpi15 is turned off first because the
                // previous page's column block left it on.
                if (isNewPage)
                {
                    PageCount++;
                    sbAll.Append(clsDotMatrixCommand.cpi15_off);
                    sbAll.Append(getHeader().ToString());
                    sbAll.Append(AddColumns().ToString());
                    isNewPage = false;
                }

                //------- check for new page for header start------------

                //--------------------6inch--------------------
                if (PAPER_SIZE == 6)
                {
                    // Example with a limit of 30 and headerTotalLines 7: the 23rd row sets
                    // isNewPage, still prints here, gets a form feed, and the count restarts so
                    // the next row counts as 1.
                    if (linesAdd + headerTotalLines >= clsDotMatrixCommand.LinesIn6Inch)
                    {
                        isNewPage = true;
                        linesAdd = 0;
                    }
                }
                //--------------------8inch--------------------
                else if (PAPER_SIZE == 8)
                {
                    if (linesAdd + headerTotalLines >= clsDotMatrixCommand.LinesIn8Inch)
                    {
                        isNewPage = true;
                        linesAdd = 0;
                    }
                }
                //--------------------12inch--------------------
                else if (PAPER_SIZE == 12)
                {
                    if (linesAdd + headerTotalLines >= clsDotMatrixCommand.LinesIn12Inch)
                    {
                        isNewPage = true;
                        linesAdd = 0;
                    }
                }
                //------- check for new page for header end------------
                if (string.IsNullOrEmpty(dr["amt"].ToString()))
                {
                    sbAll.AppendLine(clsDotMatrixCommand.bold_on + "Party Name :-> " + clsStringFormating.removeIfMoreThanLength(dr["pname"].ToString(), 70, "L") + clsDotMatrixCommand.bold_off);
                }
                else if (!string.IsNullOrEmpty(dr["sl"].ToString()) || string.IsNullOrEmpty(dr["amt"].ToString()))
                {
                    // Widths 5, 40, 9, 6, 10, 6, 7, 9, 16 and 5 with single spaces match the
                    // heading text; sl, qnt and amt use "R", the rest "L".
                    strRow = clsStringFormating.removeIfMoreThanLength(dr["sl"].ToString(), 5, "R") + " "
                        + clsStringFormating.removeIfMoreThanLength(dr["pname"].ToString(), 40, "L") + " "
                        + clsStringFormating.removeIfMoreThanLength(dr["pck"].ToString(), 9, "L") + " "

                        + clsStringFormating.removeIfMoreThanLength(dr["billNo"].ToString(), 6, "L") + " "
                        + clsStringFormating.removeIfMoreThanLength(dr["date"].ToString(), 10, "L") + " "
                        + clsStringFormating.removeIfMoreThanLength(dr["qnt"].ToString(), 6, "R") + " "
                        + clsStringFormating.removeIfMoreThanLength(dr["free"].ToString(), 7, "L") + " "
                        + clsStringFormating.removeIfMoreThanLength(dr["amt"].ToString(), 9, "R") + " "
                        + clsStringFormating.removeIfMoreThanLength(dr["bat"].ToString(), 16, "L") + " "
                        + clsStringFormating.removeIfMoreThanLength(dr["exp"].ToString(), 5, "L");

                    sbAll.AppendLine(strRow);
                }
                // A form feed follows the row that filled the page, the last row too, so the total
                // then starts a new page.
                if (isNewPage)
                {
                    sbAll.AppendLine(clsDotMatrixCommand.formfeed);

                }
            }
            // The rule and footer go on the current page if the space left can hold the footer.
            strRow = "───────────────────────────────────────────────────────────────────────────────────────────────";
            int LinesInPrinter = 0;
            if (PAPER_SIZE == 6)
            {
                LinesInPrinter = clsDotMatrixCommand.LinesIn6Inch;
            }
            else if (PAPER_SIZE == 8)
            {
                LinesInPrinter = clsDotMatrixCommand.LinesIn8Inch;
            }
            else
            {
                LinesInPrinter = clsDotMatrixCommand.LinesIn12Inch;
            }

            // Example: a limit of 30, header 7 and 20 rows leave 3, enough for the 2 footer lines.
            // After a row-driven form feed linesAdd is 0, so the total starts the fresh page with
            // no header.
            int LinesRemainEmpty = LinesInPrinter - (linesAdd + headerTotalLines);
            if (LinesRemainEmpty >= footerTotalLines)
            {
                sbAll.AppendLine(strRow);
                sbAll.Append(sbFooter.ToString());
            }
            else
            {
                // Not enough room, so the page is ejected and the rule and total open the next
                // one.
                sbAll.AppendLine(clsDotMatrixCommand.formfeed);
                sbAll.AppendLine(strRow);
                sbAll.Append(sbFooter.ToString());
            }
            // Ejects the last page.
            sbAll.Append(clsDotMatrixCommand.formfeed);
            return sbAll;
        }
        StringBuilder getFooter()
        {
            StringBuilder sbFooter = new StringBuilder();
            // Example: TOTAL 1234.5 gives "Grand Total :1234.50", 20 characters, which PadLeft
            // right-aligns with 57 spaces to column 77.
            string total = "Grand Total :" + TOTAL.ToString("0.00");
            sbFooter.AppendLine(clsDotMatrixCommand.bold_on + total.PadLeft(77, ' ') + clsDotMatrixCommand.bold_off);
            sbFooter.AppendLine("───────────────────────────────────────────────────────────────────────────────────────────────");
           return sbFooter;
        }
    }
}
