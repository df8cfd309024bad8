/*
 * Prints an account list with debit and credit columns from dtData, paginated by counting the line
 * breaks in the header, column band and footer. getDetails loads the firm's printer settings,
 * writes a header and column band before each page's first row, and adds a form feed when the page
 * fills. The footer with TOTAL_DEBIT and TOTAL_CREDIT goes on the last page if it fits, otherwise
 * after a form feed. printToPrinter then sends the text raw or through laserPrint, depending on
 * F_PRINTER.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.MemoryTable;

namespace GstBilling.Printing.Reports
{
    internal class clsSundryDebitorListPrint : clsDotMatrixCommand
    {
        /// <summary>
        /// Zero prints "Multiple Company" and takes printer settings from the firm id given by
        /// getFirmIdOfFirstPakaa.
        /// </summary>
        internal int BNAME_ID = 0;
        internal int PAPER_SIZE;
        private bool IS_LASER;
        internal string RPT_NARR;
        /// <summary>
        /// Rows need the columns sl, particular, db and cr.
        /// </summary>
        internal DataTable dtData;
        /// <summary>
        /// Both totals must be non-null; each is right-aligned in 15 characters, and a longer value
        /// widens the line.
        /// </summary>
        internal string TOTAL_DEBIT;
        internal string TOTAL_CREDIT;
       
        internal StringBuilder genratePrn()
        {
            return getDetails();
        }
       
        /// <summary>
        /// The text is built before the printer settings are reloaded. 'D' prints raw with Unicode
        /// characters removed, anything else goes to laserPrint, and exceptions end in a message
        /// box.
        /// </summary>
        internal void printToPrinter()
        {
            try
            {
                StringBuilder strPrint = genratePrn();
                if (BNAME_ID != 0) { clsPrinterStaticMember.getDetailByBnameId(BNAME_ID); }
                else { clsPrinterStaticMember.getDetailByBnameId(clsStaticMember.getFirmIdOfFirstPakaa()); }
                if (clsPrinterStaticMember.F_PRINTER == 'D')
                {
                    PrinterSettings ps = new PrinterSettings();
                    RawPrinterHelper.Print(ps.PrinterName, clsStringFormating.removeUnicodeChar(strPrint));
                }
                else
                {
                    PrintDocument p1 = new laserPrint().PrintToLaser(strPrint, false);
                    p1.Print();
                }

            }
            catch (Exception eX) { MessageBox.Show(eX.Message); }
        }

        private StringBuilder AddColumns()
        {
            StringBuilder strCol = new StringBuilder();

            //draw the number of columns with their length
            strCol.Append(cpi12_on);
            strCol.AppendLine("──────────────────────────────────────────────────────────────────────────────────────────");
            strCol.AppendLine(" Sl. Account Name                                                  Debit           Credit ");
            strCol.AppendLine("──────────────────────────────────────────────────────────────────────────────────────────");
            return strCol;
        }

        /// <summary>
        /// Reloads clsBnameMemory on each call. Yields three or four lines: the page-length
        /// command, the firm name, the address only when BNAME_ID is set, and RPT_NARR.
        /// </summary>
        private StringBuilder getHeader()
        {
            IS_LASER = clsPrinterStaticMember.F_PRINTER == 'D' ? false : true;
            StringBuilder s = new StringBuilder();

            if (PAPER_SIZE == 6)
            { s.AppendLine(page6); }
            else if (PAPER_SIZE == 8)
            { s.AppendLine(page8); }
            else
            { s.AppendLine(page12WithoutFeed); }

            if (BNAME_ID != 0)
            { clsBnameMemory.getDetailByBnameId(BNAME_ID); }
            else { clsBnameMemory.N_NAME = "Multiple Company"; }

            s.AppendLine(cpi12_on + bold_on + clsStringFormating.PadBoth(clsBnameMemory.N_NAME, 96));
            if (BNAME_ID != 0)
            {
                string strd = clsBnameMemory.N_ADD + ", " + clsBnameMemory.N_CITY;
                s.AppendLine(cpi12_on + clsStringFormating.PadBoth(strd, 96));
            }
            s.AppendLine(cpi12_on + bold_on + clsStringFormating.PadBoth(RPT_NARR, 96));
            
            return s;
        }

        private StringBuilder getDetails()
        {
            if (BNAME_ID != 0)
            { clsPrinterStaticMember.getDetailByBnameId(BNAME_ID); }
            else { clsPrinterStaticMember.getDetailByBnameId(clsStaticMember.getFirmIdOfFirstPakaa()); }

            IS_LASER = clsPrinterStaticMember.F_PRINTER == 'D' ? false : true;
            StringBuilder hd = getHeader();
            StringBuilder cl = AddColumns();
            StringBuilder ft = getFooter();
            // With a firm, hLines = 4 - 1 + 3 = 6; without one, 3 - 1 + 3 = 5. fLines is 3.
            int hLines = Regex.Matches(hd.ToString(), Environment.NewLine).Count - 1 + Regex.Matches(cl.ToString(), Environment.NewLine).Count;
            int fLines = Regex.Matches(ft.ToString(), Environment.NewLine).Count;

            StringBuilder strP = new StringBuilder();
            int l = 0;
            DataRow dr;
            string pLine = "";
            Boolean f = true;
            int x = 0;
            for (int i = 0; i < dtData.Rows.Count; i++)
            {
                // l is incremented before the check, so l + hLines already includes this row.
                // After a form feed l restarts at 0, and the next row makes it 1.
                l++;
                pLine = "";
                dr = dtData.Rows[i];

                if (f)
                {
                    x++;
                    strP.Append(cpi15_off);
                    strP.Append(getHeader().ToString());
                    strP.Append(AddColumns().ToString());
                    f = false;
                }

                if (PAPER_SIZE == 6)
                {
                    if (l + hLines >= LinesIn6Inch)
                    {
                        f = true;
                    }
                }
                else if (PAPER_SIZE == 8)
                {
                    if (l + hLines >= LinesIn8Inch)
                    {
                        f = true;
                    }
                }
                else if (PAPER_SIZE == 12)
                {
                    if (l + hLines >= LinesIn12Inch)
                    {
                        f = true;
                    }
                }
                // Widths 4+54+14+14 plus three spaces give at most 89 characters, matching the
                // footer's rules and total line.
                pLine = clsStringFormating.removeIfMoreThanLength(dr["sl"].ToString(), 4, "R") + " "
                        + clsStringFormating.removeIfMoreThanLength(dr["particular"].ToString(), 54, "L") + " "
                        + clsStringFormating.removeIfMoreThanLength(dr["db"].ToString(), 14, "R") + " "
                        + clsStringFormating.removeIfMoreThanLength(dr["cr"].ToString(), 14, "R");

                strP.AppendLine(pLine);
                // Skipped after the last row so the footer can still share that page.
                if (f && i < dtData.Rows.Count - 1)
                {
                    strP.AppendLine(formfeed);
                    l = 0;
                }
            }
            int FeedRemainingLines = 0;
            if (PAPER_SIZE == 6)
            { FeedRemainingLines = LinesIn6Inch; }
            else if (PAPER_SIZE == 8)
            { FeedRemainingLines = LinesIn8Inch; }
            else
            { FeedRemainingLines = LinesIn12Inch; }

            // Example: with hLines 6 and a 30-line page, l 20 leaves 4 lines, which covers fLines
            // 3. With l 22 only 2 remain, so a form feed comes first.
            int differLine = FeedRemainingLines - (l + hLines);
            if (differLine >= fLines)
            {
                strP.Append(ft.ToString());
            }
            else
            {
                strP.AppendLine(formfeed);
                strP.Append(ft.ToString());
            }

            strP.Append(formfeed);
            return strP;
        }

        private StringBuilder getFooter()
        {
            StringBuilder strFt = new StringBuilder();
            strFt.AppendLine("".PadLeft(89, '─'));
            // 59 + 15 + 15 = 89 characters when both totals fit.
            strFt.AppendLine("     TOTAL".PadRight(59, ' ')
                + TOTAL_DEBIT.PadLeft(15, ' ')
                + TOTAL_CREDIT.PadLeft(15, ' '));
            strFt.AppendLine("".PadLeft(89, '─'));

            return strFt;
        }
    }
}
