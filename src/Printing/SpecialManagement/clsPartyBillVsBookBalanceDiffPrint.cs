/*
 * Builds the party bill-versus-book balance report as dot-matrix text and sends it to a printer.
 * getDetails walks dtData row by row, putting the header from getHeader and the column block from
 * AddColumns at the top of each page, and ends with the totals block from getFooter. The line
 * counts of those blocks decide where form feeds go. printToPrinter sends the text raw when
 * F_PRINTER is 'D', and otherwise renders it through laserPrint. dtData, RPT_NARR and the three
 * TOTAL strings must be set before either entry point is called.
 */
using System;
using System.Drawing.Printing;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Data;
using GstBilling.AppClass;
using GstBilling.MemoryTable;
namespace GstBilling.Printing.SpecialManagement
{
    class clsPartyBillVsBookBalanceDiffPrint : clsDotMatrixCommand
    {
        /// <summary>
        /// 0 means no single firm: the header reads Multiple Company with no address line, and
        /// printer settings come from clsStaticMember.getFirmIdOfFirstPakaa.
        /// </summary>
        internal int BNAME_ID = 0;
        /// <summary>
        /// 6, 8 or 12 picks the page length; any other value gets the page12WithoutFeed header and
        /// the 12-inch footer check, but no page breaks while rows are written.
        /// </summary>
        internal int PAPER_SIZE = 0;
        bool IS_LASER = false;
        internal string RPT_NARR;
        /// <summary>
        /// Rows must carry sl, particular, bill and book columns; each value is printed through
        /// ToString.
        /// </summary>
        internal DataTable dtData;
        internal string TOTAL_BILL;
        internal string TOTAL_BOOK;
        internal string TOTAL_DIFF;
        internal StringBuilder genratePrn()
        {
           return getDetails();
        }
        internal void printToPrinter()
        {
            try
            {
                StringBuilder sbPrint = genratePrn();
                // Printer details are loaded again for the same firm that genratePrn already used,
                // so F_PRINTER matches that firm when the output path is chosen below.
                if(BNAME_ID != 0)
                clsPrinterStaticMember.getDetailByBnameId(BNAME_ID);
                else
                clsPrinterStaticMember.getDetailByBnameId(clsStaticMember.getFirmIdOfFirstPakaa());
                if (clsPrinterStaticMember.F_PRINTER == 'D')
                {
                    PrinterSettings ps = new PrinterSettings();
                    // Raw output goes to the default printer named by a new PrinterSettings, after
                    // the text passes through clsStringFormating.removeUnicodeChar.
                    RawPrinterHelper.Print(ps.PrinterName, clsStringFormating.removeUnicodeChar(sbPrint));
                }
                else
                {
                    // Any other printer type renders the same command text in portrait through
                    // laserPrint's page handler.
                    PrintDocument pd = new laserPrint().PrintToLaser(sbPrint, false);
                    pd.Print();
                }
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message); }
        }
        
        private StringBuilder AddColumns()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(cpi12_on); 
            sb.AppendLine("──────────────────────────────────────────────────────────────────────────────────────────");
            sb.AppendLine(" Sl. Account Name                                               Bill Bal.       Book Bal. ");
            sb.AppendLine("──────────────────────────────────────────────────────────────────────────────────────────");
            return sb;
        }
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
            // Name, address and narration are each centred in 96 columns, after a switch to 12
            // cpi.
            sb.AppendLine(cpi12_on + bold_on + clsStringFormating.PadBoth(clsBnameMemory.N_NAME, 96));
                if (BNAME_ID != 0)
                {
                    string sAddCity = clsBnameMemory.N_ADD + ", " + clsBnameMemory.N_CITY;
                    sb.AppendLine(cpi12_on + clsStringFormating.PadBoth(sAddCity, 96));
                }
            sb.AppendLine(cpi12_on + bold_on + clsStringFormating.PadBoth(RPT_NARR, 96));
            return sb;
        }
        private StringBuilder getDetails()
        {
            if (BNAME_ID != 0)
                clsPrinterStaticMember.getDetailByBnameId(BNAME_ID);
            else
                clsPrinterStaticMember.getDetailByBnameId(clsStaticMember.getFirmIdOfFirstPakaa());
            IS_LASER = clsPrinterStaticMember.F_PRINTER == 'D' ? false : true; 
            StringBuilder sbHeader = new StringBuilder();
            StringBuilder SbColumn = new StringBuilder();
            StringBuilder sbFooter = new StringBuilder();
            sbHeader = getHeader();
            SbColumn = AddColumns();
            sbFooter = getFooter();
            // Counts line breaks to find how many page lines the header and column block take,
            // with the header's count taken one lower; four header breaks and three column breaks
            // give 4 - 1 + 3 = 6.
            int iHeaderFooterLine = Regex.Matches(sbHeader.ToString(), Environment.NewLine).Count - 1 + Regex.Matches(SbColumn.ToString(), Environment.NewLine).Count;
            int iFooterLine = Regex.Matches(sbFooter.ToString(), Environment.NewLine).Count;
            StringBuilder sbPrint = new StringBuilder();
            int iLineCount = 0;
            DataRow dr;
            string line;
            bool IS_HEADER = true;
            int iHeaderCount = 0;
            // With zero rows no header is printed, only the footer and the closing form feed.
            for (int iCounter = 0; iCounter < dtData.Rows.Count; iCounter++)
            {
                iLineCount++;
                line = "";
                dr = dtData.Rows[iCounter];
                // IS_HEADER starts true and is set again at a page break, so the header and column
                // block come before the first row and before the first row after each form feed.
                if (IS_HEADER)
                {
                    iHeaderCount++;
                    sbPrint.Append(cpi15_off);
                    sbPrint.Append(getHeader().ToString());
                    sbPrint.Append(AddColumns().ToString());
                    IS_HEADER = false;
                }
                if (PAPER_SIZE == 6)
                {
                    // A break is flagged once header plus rows reach the page length; the row that
                    // reached it is still printed on the current page, and the counter resets at
                    // the form feed.
                    if (iLineCount + iHeaderFooterLine >= LinesIn6Inch)
                    {
                        IS_HEADER = true;
                    }
                }
                else if (PAPER_SIZE == 8)
                {
                    if (iLineCount + iHeaderFooterLine >= LinesIn8Inch)
                    {
                        IS_HEADER = true;
                    }
                }
                else if (PAPER_SIZE == 12 && iLineCount + iHeaderFooterLine >= LinesIn12Inch)
                {
                    IS_HEADER = true;
                }

                // Widths 4, 54, 14 and 14 plus three separating spaces make 89 columns, the width
                // of the footer's rules.
                line = clsStringFormating.removeIfMoreThanLength(dr["sl"].ToString(), 4, "R") + " " +
                    clsStringFormating.removeIfMoreThanLength(dr["particular"].ToString(), 54, "L") + " " +
                    clsStringFormating.removeIfMoreThanLength(dr["bill"].ToString(), 14, "R") + " " +
                    clsStringFormating.removeIfMoreThanLength(dr["book"].ToString(), 14, "R");

                sbPrint.AppendLine(line);
                // No form feed follows the last row, so the footer can share its page; iLineCount
                // restarts at zero for the next page's rows.
                if (IS_HEADER && iCounter < dtData.Rows.Count-1)
                {
                    sbPrint.AppendLine(formfeed);
                    iLineCount = 0;
                }
            }

            int iLinesInPaper = 0;
            if (PAPER_SIZE == 6)
                iLinesInPaper = LinesIn6Inch;
            else if (PAPER_SIZE == 8)
                iLinesInPaper = LinesIn8Inch;
            else
                iLinesInPaper = LinesIn12Inch;
            // Lines left on the current page; as an example, a 66-line page with 6 header lines
            // and 50 rows leaves 10, enough for a 3-line footer.
            int iLinesRemaing = iLinesInPaper - (iLineCount + iHeaderFooterLine);

            // When the footer would not fit below the last row it moves to a fresh page, with no
            // header above it.
            if (iLinesRemaing >= iFooterLine)
                sbPrint.Append(sbFooter.ToString());
            else
            {
                sbPrint.AppendLine(formfeed);
                sbPrint.Append(sbFooter.ToString());
            }
            // A closing form feed ejects the last page.
            sbPrint.Append(formfeed);
            return sbPrint;
        }
        private StringBuilder getFooter()
        {
            StringBuilder sbFooter = new StringBuilder();
            sbFooter.AppendLine("".PadLeft(89, '─'));
            // TOTAL_DIFF is left-aligned in 15 columns and the two balances right-aligned in 16
            // and 15; a null total throws here.
            sbFooter.AppendLine("  TOT. DIFF.:" + TOTAL_DIFF.PadRight(15, ' ') + " TOT. BILL BAL.:" + TOTAL_BILL.PadLeft(16, ' ') + " TOT. BOOK BAL.:" + TOTAL_BOOK.PadLeft(15, ' '));
            sbFooter.AppendLine("".PadLeft(89, '─'));
            return sbFooter;
        }



    }
}
