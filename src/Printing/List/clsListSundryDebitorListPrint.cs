/*
 * Builds a sundry debtor account list with debit and credit columns and a totals footer, then
 * prints it. printToPrinter calls genratePrn, which calls getDetails. getDetails always loads the
 * printer settings of clsStaticMember.getFirmIdOfFirstPakaa() and measures the header, column
 * heading and footer. It then writes rows from dtData, repeating the headings at each page start
 * and adding form feeds between pages. Callers set PAPER_SIZE, RPT_NARR, dtData and both totals
 * first.
 */
using GstBilling.AppClass;
using GstBilling.MemoryTable;
using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace GstBilling.Printing.List
{
    class clsListSundryDebitorListPrint : clsDotMatrixCommand
    {
        /// <summary>
        /// 6 and 8 each pick their own page command and line limit; other values use the 12-inch
        /// command, but rows only break pages when the value is exactly 12.
        /// </summary>
        internal int PAPER_SIZE;
        bool IS_LASER = false;
        /// <summary>
        /// Printed as a centred second header line under the firm name.
        /// </summary>
        internal string RPT_NARR;
        /// <summary>
        /// Must hold sl, particular, db and cr columns.
        /// </summary>
        internal DataTable dtData;
        /// <summary>
        /// Text placed as-is in the footer's debit column. Both totals must be non-null, because
        /// getFooter pads them even when dtData has no rows.
        /// </summary>
        internal string TOTAL_DEBIT;
        internal string TOTAL_CREDIT;
        internal StringBuilder genratePrn()
        {
            StringBuilder prnString = getDetails();

            return prnString;
        }

        /// <summary>
        /// F_PRINTER 'D' sends the raw text, with Unicode characters removed, to the default
        /// printer; any other code prints through laserPrint. Exceptions are shown in a message
        /// box.
        /// </summary>
        internal void printToPrinter()
        {
            try
            {
                StringBuilder prnString = genratePrn();

                clsPrinterStaticMember.getDetailByBnameId(clsStaticMember.getFirmIdOfFirstPakaa());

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

        private StringBuilder AddColumns()
        {
            StringBuilder prnHeader = new StringBuilder();

            prnHeader.Append(cpi12_on);
            prnHeader.AppendLine("──────────────────────────────────────────────────────────────────────────────────────────");
            prnHeader.AppendLine(" Sl. Account Name                                                  Debit           Credit ");
            prnHeader.AppendLine("──────────────────────────────────────────────────────────────────────────────────────────");
            return prnHeader;
        }
        /// <summary>
        /// The header always names "Multiple Company" and writes it into the shared
        /// clsBnameMemory.N_NAME. RPT_NARR follows on the next line, and both are centred in 96
        /// characters.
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

            clsBnameMemory.N_NAME = "Multiple Company";

            prnHeader.AppendLine(cpi12_on + bold_on + clsStringFormating.PadBoth(clsBnameMemory.N_NAME, 96));
            prnHeader.AppendLine(cpi12_on + bold_on + clsStringFormating.PadBoth(RPT_NARR, 96));
            return prnHeader;
        }

        private StringBuilder getDetails()
        {

            clsPrinterStaticMember.getDetailByBnameId(clsStaticMember.getFirmIdOfFirstPakaa());

            IS_LASER = (clsPrinterStaticMember.F_PRINTER == 'D' ? false : true);

            StringBuilder prnHeader = getHeader();
            StringBuilder colHeader = AddColumns();
            StringBuilder prnFooter = getFooter();

            // headerLines is the header's line breaks minus one plus the column heading's breaks.
            // The three AppendLine calls in getFooter make prnFooterCount 3.
            int headerLines = Regex.Matches(prnHeader.ToString(), Environment.NewLine).Count;
            int colHeaderLines = Regex.Matches(colHeader.ToString(), Environment.NewLine).Count;
            headerLines = headerLines - 1 + colHeaderLines;

            int prnFooterCount = Regex.Matches(prnFooter.ToString(), Environment.NewLine).Count;

            StringBuilder stb = new StringBuilder();
            int lines = 0;

            DataRow dr;
            string detail = "";
            bool isFirstIteration = true;
            int pageCnt = 0;

            for (int i = 0; i < dtData.Rows.Count; i++)
            {
                lines = lines + 1;
                detail = "";

                dr = dtData.Rows[i];
                if (isFirstIteration)
                {
                    pageCnt = pageCnt + 1;
                    stb.Append(cpi15_off);
                    stb.Append(getHeader().ToString());
                    stb.Append(AddColumns().ToString());
                    isFirstIteration = false;
                }

                // Once the rows counted plus headerLines reach the page limit, this row is still
                // written here, and the headings repeat before the next row.
                if (PAPER_SIZE == 6)
                {
                    if ((lines + headerLines >= LinesIn6Inch))
                    {
                        isFirstIteration = true; // :rint a new heading for new page
                    }
                }
                else if (PAPER_SIZE == 8)
                {
                    if ((lines + headerLines >= LinesIn8Inch))
                    {
                        isFirstIteration = true; // :rint a new heading for new page

                    }
                }
                else
                {
                    // Sizes other than 6, 8 and 12 never break pages.
                    if ((PAPER_SIZE == 12) && (lines + headerLines >= LinesIn12Inch))
                    {
                        isFirstIteration = true; // :rint a new heading for new page
                    }
                }

                // Widths 4, 54, 14 and 14 plus three spaces make 89 characters, the same width as
                // the footer rules.
                detail = clsStringFormating.removeIfMoreThanLength(dr["sl"].ToString(), 4, "R") + " " +
                        clsStringFormating.removeIfMoreThanLength(dr["particular"].ToString(), 54, "L") + " " +
                        clsStringFormating.removeIfMoreThanLength(dr["db"].ToString(), 14, "R") + " " +
                        clsStringFormating.removeIfMoreThanLength(dr["cr"].ToString(), 14, "R");
                stb.AppendLine(detail);

                // lines is reset only when a form feed is written. After a break on the last row,
                // lines keeps the full page count, remainingLine becomes 0, and the totals go to a
                // new page.
                if (isFirstIteration && i < dtData.Rows.Count - 1)
                {
                    stb.AppendLine(formfeed);
                    lines = 0;
                }
            }


            int TOTALROWS = 0;
            if (PAPER_SIZE == 6)
            {
                TOTALROWS = LinesIn6Inch;
            }
            else if (PAPER_SIZE == 8)
            {
                TOTALROWS = LinesIn8Inch;
            }
            else
            {
                TOTALROWS = LinesIn12Inch;
            }

            // If the totals need 3 lines and only 2 remain, a form feed prints them on a new page.
            int remainingLine = TOTALROWS - (lines + headerLines);
            if (remainingLine >= prnFooterCount)
            {
                stb.Append(prnFooter.ToString());
            }
            else
            {
                stb.AppendLine(formfeed);
                stb.Append(prnFooter.ToString());
            }
            // A final form feed ejects the last page.
            stb.Append(formfeed);
            return stb;
        }

        /// <summary>
        /// Writes a rule, a TOTAL line and a rule, each 89 characters wide. The label is padded to
        /// 59 and each total is right-aligned in 15; a total longer than 15 is not cut and widens
        /// the line.
        /// </summary>
        private StringBuilder getFooter()
        {
            StringBuilder prnFooter = new StringBuilder();



            prnFooter.AppendLine("".PadLeft(89, '─') + "");
            prnFooter.AppendLine("     TOTAL".PadRight(59, ' ') + TOTAL_DEBIT.PadLeft(15, ' ') + TOTAL_CREDIT.PadLeft(15, ' '));
            prnFooter.AppendLine("".PadLeft(89, '─') + "");

            return prnFooter;
        }
    }
}
