/*
 * Builds a text report of uncleared creditor bills from a prepared DataTable, laid out in
 * fixed-width columns with printer control codes from clsDotMatrixCommand, and sends it to either
 * a raw dot-matrix printer or a laser PrintDocument. getDetails drives the work: it loads printer
 * settings for the firm, measures the header, column and footer blocks, then walks dtData writing
 * a header at each page start, party lines, bill lines with a running cumulative balance, and bold
 * summary lines. Callers set dtData, PAPER_SIZE, ENDDT, TOT_BALANCE and BNAME_ID before calling
 * genratePrn or printToPrinter, since every block reads them.
 */
using GstBilling.AppClass;
using GstBilling.MemoryTable;
using System;
using System.Data;
using System.Drawing.Printing;
using System.Text;
using System.Text.RegularExpressions;

namespace GstBilling.Printing.DayBook
{
    class clsUncleardBillsOfCreditorlPrint : clsDotMatrixCommand
    {
        /// <summary>
        /// Zero means no single firm: printer settings come from the id returned by
        /// getFirmIdOfFirstPakaa, and the header prints "Multiple Company" with no address line.
        /// </summary>
        internal int BNAME_ID = 0;
        /// <summary>
        /// Only 6 and 8 select their own page code and page length; any other value gets the
        /// 12-inch ones in the header and footer-fit check.
        /// </summary>
        internal int PAPER_SIZE;
        /// <summary>
        /// Set to true whenever F_PRINTER is anything other than 'D'.
        /// </summary>
        private Boolean IS_LASER = false;
        internal DateTime STDT;
        internal DateTime ENDDT;
        internal DataTable dtData;
        /// <summary>
        /// Printed in the footer exactly as given; it is not computed from the rows, so it is
        /// separate from the cumulative column.
        /// </summary>
        internal string TOT_BALANCE;
        internal StringBuilder genratePrn()
        {
            StringBuilder strPrn = new StringBuilder();
            strPrn = getDetails();
            return strPrn;
        }
        /// <summary>
        /// The report is built first, and building it already loads the printer details; they are
        /// loaded again the same way here before F_PRINTER picks the output path.
        /// </summary>
        internal void printToPrinter()
        {
            StringBuilder strPrn = new StringBuilder();
            strPrn = genratePrn();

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
                // A new PrinterSettings refers to the default printer, so raw output goes there
                // after unicode characters are stripped from the text.
                PrinterSettings objPs = new PrinterSettings();
                RawPrinterHelper.Print(objPs.PrinterName, clsStringFormating.removeUnicodeChar(strPrn));
            }
            else
            {
                laserPrint lsrPri = new laserPrint();
                PrintDocument doc = lsrPri.PrintToLaser(strPrn, false);
                doc.Print();
            }
        }
        /// <summary>
        /// Three lines, each ending in a newline, so this block adds three to the header line
        /// count; bold_off is appended without a newline and is carried into the next text.
        /// </summary>
        private StringBuilder AddColumns()
        {
            StringBuilder strPrn = new StringBuilder();
            strPrn.Append(cpi12_on + bold_on);
            strPrn.AppendLine("──────────────────────────────────────────────────────────────────────────────────────────────────────────");
            strPrn.AppendLine("         Party Name/Address     │ Inv.No.  │ Inv.Date │ Rec.Date │Bill Amt.│Paid Amt.│ Balance │Cumulative");
            strPrn.AppendLine("──────────────────────────────────────────────────────────────────────────────────────────────────────────");
            strPrn.Append(bold_off);
            return strPrn;
        }
        /// <summary>
        /// Called once by getDetails to measure its height and again at the start of each page, so
        /// its line count must not vary between calls.
        /// </summary>
        private StringBuilder getHeader()
        {
            IS_LASER = (clsPrinterStaticMember.F_PRINTER=='D') ? false : true;
            StringBuilder strPrn = new StringBuilder();
            if (PAPER_SIZE == 6)
            {
                strPrn.AppendLine(page6);
            }
            else if (PAPER_SIZE == 8)
            {
                strPrn.AppendLine(page8);
            }
            else
            {
                strPrn.AppendLine(page12WithoutFeed);
            }
            if (BNAME_ID != 0)
            {
                // Loads N_NAME, N_ADD and N_CITY into clsBnameMemory for the lines below.
                clsBnameMemory.getDetailByBnameId(BNAME_ID);
            }
            else
            {
                clsBnameMemory.N_NAME = "Multiple Company";
            }

            strPrn.AppendLine(normal + cpi12_on + bold_on + clsStringFormating.PadBoth(clsBnameMemory.N_NAME, 96));
            string strTemp = "";
            if (BNAME_ID != 0)
            {
                strTemp = clsBnameMemory.N_ADD + ", " + clsBnameMemory.N_CITY;
                strPrn.AppendLine(normal + cpi12_on + clsStringFormating.PadBoth(strTemp, 96));
            }
            string etitle = "List of Uncleared Bills Of Creditors As On " + ENDDT.ToString("dd/MM/yyyy");
            strPrn.AppendLine(normal + cpi12_on + bold_on + clsStringFormating.PadBoth(etitle, 96));
            return strPrn;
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
            IS_LASER = (clsPrinterStaticMember.F_PRINTER == 'D') ? false : true;
            StringBuilder strHead = getHeader();
            StringBuilder strBlank = AddColumns();
            StringBuilder footerBlank = getFooter();

            // Counts newline sequences in the header text, less one. If the page code holds no
            // newline, a single-firm header has four, giving 3; adding the three column lines
            // makes LinesInHeader 6.
            int LinesInHeader = Regex.Matches(strHead.ToString(), Environment.NewLine).Count - 1;
            int LinesInHeader1 = Regex.Matches(strBlank.ToString(), Environment.NewLine).Count;

            int LinesInFooter = Regex.Matches(footerBlank.ToString(), Environment.NewLine).Count;
            LinesInHeader = LinesInHeader + LinesInHeader1;

            StringBuilder strPrn = new StringBuilder();
            int lineCnt = 0;
            DataRow dr;
            string line = "";
            Boolean NEW_PAGE = true;
            int pageNo = 0;
            string PARTY_NAME = "";
            // Accumulates across every party in the report and is never reset when a new party
            // heading appears.
            decimal CUMM = 0;
            for (int i = 0; i < dtData.Rows.Count; i++)
            {
                line = "";
                dr = dtData.Rows[i];
                if (NEW_PAGE)
                {
                    pageNo++;
                    // Turns condensed mode off before each header, which then switches it back on
                    // for its own lines.
                    strPrn.Append(cpi12_off);
                    strPrn.Append(getHeader().ToString());
                    strPrn.Append(AddColumns().ToString());
                    NEW_PAGE = false;
                    lineCnt = 0;
                }
                // The row count is checked with the current row included, before it is written,
                // so the row that fills the page still prints on it. The break is only flagged
                // here, and the header is written when the next row starts. A PAPER_SIZE other
                // than 6, 8 or 12 never breaks a page, while the header and footer paths treat
                // that value as 12.
                if (PAPER_SIZE == 6)
                {
                    // Example: with LinesInHeader 6 and a page of 30 lines, the row seen when
                    // lineCnt is 23 gives 23 + 1 + 6 = 30 and flags the break.
                    if ((lineCnt + 1 + LinesInHeader) >= LinesIn6Inch)
                    {
                        NEW_PAGE = true;
                    }
                }
                else if (PAPER_SIZE == 8)
                {
                    if ((lineCnt + 1 + LinesInHeader) >= LinesIn8Inch)
                    {
                        NEW_PAGE = true;
                    }
                }
                else if (PAPER_SIZE == 12)
                {
                    if ((lineCnt + 1 + LinesInHeader) >= LinesIn12Inch)
                    {
                        NEW_PAGE = true;
                    }
                }
                // Three row kinds: a non-empty pname is a party heading; a bill number plus bill
                // date is a bill line; anything else is a bold summary line.
                if (dr["pname"].ToString() != "")
                {
                    PARTY_NAME = dr["pname"].ToString();
                    strPrn.AppendLine(PARTY_NAME);
                    lineCnt++;
                }
                else if (dr["billNo"].ToString() != "" && dr["billDt"].ToString() != "")
                {
                    // Convert.ToDecimal throws on a DBNull or non-numeric balance, so bill rows
                    // need a value there.
                    CUMM += Convert.ToDecimal(dr["balance"]);
                    // The 33 spaces put the bill under the Party Name/Address column; the widths
                    // 10, 10, 10, 9, 9, 9, 10 match the column header, with text left-aligned and
                    // amounts right-aligned.
                    line = "".PadLeft(33, ' ')
                            + clsStringFormating.removeIfMoreThanLength(dr["billNo"].ToString(), 10, "L") + "│"
                            + clsStringFormating.removeIfMoreThanLength(dr["billDt"].ToString(), 10, "L") + "│"
                            + clsStringFormating.removeIfMoreThanLength(dr["recDt"].ToString(), 10, "L") + "│"
                            + clsStringFormating.removeIfMoreThanLength(dr["billAmt"].ToString(), 9, "R") + "│"
                            + clsStringFormating.removeIfMoreThanLength(dr["pdAmt"].ToString(), 9, "R") + "│"
                            + clsStringFormating.removeIfMoreThanLength(dr["balance"].ToString(), 9, "R") + "│"
                            + clsStringFormating.removeIfMoreThanLength(CUMM.ToString(), 10, "R");
                    strPrn.AppendLine(line);
                    lineCnt++;
                }
                else
                {
                    // The label is taken from billNo and right-aligned in 35 characters, and the
                    // blank fields carry the amounts over to the Bill, Paid and Balance columns;
                    // no cumulative value is shown.
                    line = clsStringFormating.removeIfMoreThanLength(dr["billNo"].ToString(), 35, "R") + " "
                            + "".PadLeft(10, ' ') + " "
                            + "".PadLeft(10, ' ') + " "
                            + "".PadLeft(7, ' ') + "│"
                            + clsStringFormating.removeIfMoreThanLength(dr["billAmt"].ToString(), 9, "R") + "│"
                            + clsStringFormating.removeIfMoreThanLength(dr["pdAmt"].ToString(), 9, "R") + "│"
                            + clsStringFormating.removeIfMoreThanLength(dr["balance"].ToString(), 9, "R");
                    strPrn.AppendLine(bold_on + line + bold_off);
                    lineCnt++;
                }
                if (NEW_PAGE)
                {
                    // No form feed after the last row, so the footer can still share the final
                    // page.
                    if (i < dtData.Rows.Count - 1)
                    {
                        strPrn.AppendLine(formfeed);
                    }
                }
            }
            int totLinesInPage = 0;
            if (PAPER_SIZE == 6)
            {
                totLinesInPage = LinesIn6Inch;
            }
            else if (PAPER_SIZE == 8)
            {
                totLinesInPage = LinesIn8Inch;
            }
            else
            {
                totLinesInPage = LinesIn12Inch;
            }
            // Only the last page's lineCnt counts here. Example: with 30 lines per page, 6 header
            // lines and 20 rows, 4 lines remain, enough for the three-line footer; with 22 rows
            // only 2 remain, so a form feed comes first.
            int remainingLines = totLinesInPage - (lineCnt + LinesInHeader);
            if (remainingLines >= LinesInFooter)
            {
                strPrn.Append(footerBlank.ToString());
            }
            else
            {
                strPrn.AppendLine(formfeed);
                strPrn.Append(footerBlank.ToString());
            }
            // Ejects the final page once the footer is written.
            strPrn.Append(formfeed);
            return strPrn;
        }
        private StringBuilder getFooter()
        {
            StringBuilder strPrn = new StringBuilder();
            strPrn.AppendLine("──────────────────────────────────────────────────────────────────────────────────────────────────────────");
            // PadLeft right-aligns the label and total within 95 characters; a longer string is
            // left unpadded.
            string stTemp = ("Total Balance :" + TOT_BALANCE).PadLeft(95, ' ');
            strPrn.AppendLine(bold_on + stTemp + bold_off);
            strPrn.AppendLine("──────────────────────────────────────────────────────────────────────────────────────────────────────────");
            return strPrn;
        }
    }
}
