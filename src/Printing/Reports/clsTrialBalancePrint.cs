/*
 * Builds a trial balance listing as printer text, one line per account with serial, name, debit
 * and credit, followed by a total line from TOTAL_DEBIT and TOTAL_CREDIT. getDetails counts each
 * row before testing the line limit, and writes the form feed after the row. A page therefore ends
 * with the row that fills it, not before it. printToPrinter loads the printer details, picks raw
 * dot-matrix or laser output, and shows any exception in a message box.
 */
using GstBilling.AppClass;
using GstBilling.MemoryTable;
using System;
using System.Data;
using System.Drawing.Printing;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace GstBilling.Printing.Reports
{
    class clsTrialBalancePrint : clsDotMatrixCommand
    {
        #region Variable
        internal Int32 BNAME_ID = 0;
        internal int PAPER_SIZE;
        Boolean IS_LASER = false;
        /// <summary>
        /// The report title, centred with PadBoth on the last heading line.
        /// </summary>
        internal string RPT_NARR;
        internal DataTable dtData;
        /// <summary>
        /// TOTAL_DEBIT and TOTAL_CREDIT go straight into the footer. A null value throws in
        /// getFooter, and printToPrinter turns that into a message box.
        /// </summary>
        internal string TOTAL_DEBIT;
        internal string TOTAL_CREDIT;
        #endregion

        internal StringBuilder genratePrn()
        {
            StringBuilder strBuild = getDetails();

            return strBuild;
        }
        internal void printToPrinter()
        {

            try
            {
                StringBuilder strBuild_ = genratePrn();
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
                    PrinterSettings ps = new PrinterSettings();
                    RawPrinterHelper.Print(ps.PrinterName, clsStringFormating.removeUnicodeChar(strBuild_));
                }
                else
                {
                    laserPrint clsLazerPrint = new laserPrint();
                    PrintDocument pd = clsLazerPrint.PrintToLaser(strBuild_, false);
                    pd.Print();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Three 12-cpi lines, not bold, which count toward headerLines.
        /// </summary>
        private StringBuilder AddColumns()
        {
            StringBuilder strBuild_ = new StringBuilder();
            strBuild_.Append(cpi12_on);
            strBuild_.AppendLine(@"──────────────────────────────────────────────────────────────────────────────────────────");
            strBuild_.AppendLine(@" Sl. Account Name                                                  Debit           Credit ");
            strBuild_.AppendLine(@"──────────────────────────────────────────────────────────────────────────────────────────");

            return strBuild_;
        }

        private StringBuilder getHeader()
        {
            IS_LASER = clsPrinterStaticMember.F_PRINTER != 'D';

            StringBuilder strBuild_ = new StringBuilder();

            if (PAPER_SIZE == 6)
            {
                strBuild_.AppendLine(page6);
            }
            else if (PAPER_SIZE == 8)
            {
                strBuild_.AppendLine(page8);
            }
            else
            {
                strBuild_.AppendLine(page12WithoutFeed);
            }

            if (BNAME_ID != 0)
            {
                clsBnameMemory.getDetailByBnameId(BNAME_ID);
            }
            else
            {
                clsBnameMemory.N_NAME = "Multiple Company";
            }



            strBuild_.AppendLine(cpi12_on + bold_on + clsStringFormating.PadBoth(clsBnameMemory.N_NAME, 96));

            if (BNAME_ID != 0)
            {
                String Names_ = clsBnameMemory.N_ADD + ", " + clsBnameMemory.N_CITY;
                strBuild_.AppendLine(cpi12_on + clsStringFormating.PadBoth(Names_, 96));
            }

            strBuild_.AppendLine(cpi12_on + bold_on + clsStringFormating.PadBoth(RPT_NARR, 96));

            return strBuild_;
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

            StringBuilder strBuild_Header = getHeader();
            StringBuilder strBuild_Columns = AddColumns();
            StringBuilder strBuild_Footer = getFooter();



            // Example: with a firm set, the header has four newlines and the columns three, so
            // headerLines = 4 - 1 + 3 = 6, provided the page string adds no newlines of its own.
            int headerLines = Regex.Matches(strBuild_Header.ToString(), Environment.NewLine).Count - 1 + Regex.Matches(strBuild_Columns.ToString(), Environment.NewLine).Count;
            int footerLines = Regex.Matches(strBuild_Footer.ToString(), Environment.NewLine).Count;

            StringBuilder sbDetails = new StringBuilder();
            int counter = 0;
            DataRow dr;
            String writeline = "";
            bool isNewPage = true;
            int PageNo = 0;

            for (int i = 0; i < dtData.Rows.Count; i++)
            {
                // counter is raised first, so it already includes the row about to be written.
                counter++;
                writeline = "";
                dr = dtData.Rows[i];

                if (isNewPage)
                {
                    PageNo++;
                    // No form feed is added here, because the previous page's form feed was
                    // written after its last row.
                    sbDetails.Append(cpi15_off);
                    sbDetails.Append(getHeader().ToString());
                    sbDetails.Append(AddColumns().ToString());
                    isNewPage = false;
                }

                // Example: with headerLines 6 and a limit of 30, the 24th row gives 24 + 6 >= 30.
                // It is still written on this page and then followed by a form feed, so each page
                // holds 24 rows. Paper sizes other than 6, 8 or 12 never break.
                if (PAPER_SIZE == 6)
                {
                    if (counter + headerLines >= LinesIn6Inch)
                    {
                        isNewPage = true;
                    }
                }
                else if (PAPER_SIZE == 8)
                {
                    if (counter + headerLines >= LinesIn8Inch)
                    {
                        isNewPage = true;
                    }
                }
                else if (PAPER_SIZE == 12)
                {
                    if (counter + headerLines >= LinesIn12Inch)
                    {
                        isNewPage = true;
                    }
                }

                // 4 + 54 + 14 + 14 characters with three spaces make 89, the width of the footer
                // rules.
                writeline = clsStringFormating.removeIfMoreThanLength(dr["sl"].ToString(), 4, "R") + " "
                            + clsStringFormating.removeIfMoreThanLength(dr["particular"].ToString(), 54, "L") + " "
                            + clsStringFormating.removeIfMoreThanLength(dr["db"].ToString(), 14, "R") + " "
                            + clsStringFormating.removeIfMoreThanLength(dr["cr"].ToString(), 14, "R");

                sbDetails.AppendLine(writeline);

                // The last row gets no form feed even if it fills the page. counter then stays at
                // the limit, so the footer test below fails and adds its own form feed before the
                // footer.
                if (isNewPage && i < dtData.Rows.Count - 1)
                {
                    sbDetails.AppendLine(formfeed);
                    counter = 0;
                }
            }

            int TotalLines = 0;

            if (PAPER_SIZE == 6)
            {
                TotalLines = LinesIn6Inch;
            }
            else if (PAPER_SIZE == 8)
            {
                TotalLines = LinesIn8Inch;
            }
            else
            {
                TotalLines = LinesIn12Inch;
            }

            // Example: with a limit of 30 and headerLines 6, 20 rows on the last page leave 4
            // lines, enough for the 3-line footer. 22 rows leave only 2, so the footer moves to a
            // new page, with no heading.
            int columnLines = TotalLines - (counter + headerLines);

            if (columnLines >= footerLines)
            {
                sbDetails.Append(strBuild_Footer.ToString());
            }
            else
            {
                sbDetails.AppendLine(formfeed);
                sbDetails.Append(strBuild_Footer.ToString());
            }

            // Final form feed. An empty dtData produces no heading, only the footer and form
            // feeds.
            sbDetails.Append(formfeed);

            return sbDetails;
        }
        private StringBuilder getFooter()
        {
            StringBuilder strBuild_ = new StringBuilder();

            strBuild_.AppendLine("".PadLeft(89, '─'));
            // "     TOTAL" padded to 59 spans the 4-character serial, a space and the 54-character
            // name. Each total padded to 15 covers a space plus the 14-character amount slot, so
            // the totals line up under Debit and Credit.
            strBuild_.AppendLine("     TOTAL".PadRight(59, ' ') + TOTAL_DEBIT.PadLeft(15, ' ') + TOTAL_CREDIT.PadLeft(15, ' '));
            strBuild_.AppendLine("".PadLeft(89, '─'));

            return strBuild_;
        }
    }
}
