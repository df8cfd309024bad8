/*
 * Renders a ledger account's transactions over a date range as fixed-width printer text and sends
 * it to the configured printer. The caller fills the internal fields first, above all dtData with
 * date, particular, db, cr and bal columns, and the three total strings. getDetails builds each
 * page from getHeader and AddColumns, writes one line per row, inserts carry lines at page breaks
 * and ends with getFooter. It sizes those blocks by counting their line breaks and compares the
 * counts with the page length that PAPER_SIZE selects. printToPrinter then sends the text raw or
 * through a laser PrintDocument, depending on the printer type loaded from clsPrinterStaticMember.
 */
using System;
using GstBilling.MemoryTable;
using System.Data;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.DbClass;
using System.Text;
using System.Drawing.Printing;

namespace GstBilling.Printing.Reports
{
    /// <summary>
    /// The control strings used below (cpi15_on, bold_on, formfeed, page6 and the rest) and the
    /// LinesIn6Inch, LinesIn8Inch and LinesIn12Inch page lengths come from clsDotMatrixCommand.
    /// </summary>
    class clsLedgerBookDetailPrint : clsDotMatrixCommand
    {
        #region "varaiable"
        /// <summary>
        /// Zero means several firms: getHeader prints "Multiple Company" and leaves out the address
        /// line, which makes the header one line shorter.
        /// </summary>
        internal int BNAME_ID;
        /// <summary>
        /// 6 and 8 select the matching page command and line count. Any other value prints
        /// page12WithoutFeed and uses LinesIn12Inch for the footer check, while the per-row break
        /// check tests only 6, 8 and 12.
        /// </summary>
        internal int PAPER_SIZE;
        bool IS_LASER;
        internal DateTime STDT;
        internal DateTime ENDDT;
        internal string PARTY_NAME;
        /// <summary>
        /// Read by index in getDetails. Each row needs date, particular, db, cr and bal, and the
        /// bal of the row before a break is carried to the next page.
        /// </summary>
        internal DataTable dtData;
        /// <summary>
        /// The totals are printed as given, right-aligned in getFooter, and must not be null
        /// because PadLeft is called on them.
        /// </summary>
        internal string TOTAL_DEBIT;
        internal string TOTAL_CREDIT;
        internal string BALANCE;
        #endregion

        #region genratePrn()
        /// <summary>
        /// Returns the finished report text without printing it; printToPrinter builds its output
        /// through this method.
        /// </summary>
        internal StringBuilder genratePrn()
        {
            StringBuilder pStr = getDetails();

            return pStr;
        }
        #endregion

        #region Data Transfers To Printer
        internal void printToPrinter()
        {
            try
            {
                StringBuilder strBuilder = genratePrn();

                // Printer details are loaded for the first firm before F_PRINTER is read;
                // getDetails has already loaded them the same way while building the text.
                clsPrinterStaticMember.getDetailByBnameId(clsStaticMember.getFirmIdOfFirstPakaa());

                if (clsPrinterStaticMember.F_PRINTER == 'D')
                {
                    // A newly created PrinterSettings names the system default printer, so raw
                    // output always goes there.
                    PrinterSettings settings = new PrinterSettings();
                    RawPrinterHelper.Print(settings.PrinterName, clsStringFormating.removeUnicodeChar(strBuilder));
                }
                else
                {
                    PrintDocument printDoc = new laserPrint().PrintToLaser(strBuilder, false);
                    printDoc.Print();
                }
            }
            catch (Exception ex)
            {
                // Any failure while building or printing is only shown in a message box and is not
                // rethrown, so the caller cannot tell that a print failed.
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region setColumns
        /// <summary>
        /// Returns five lines: a rule at 15 cpi, the account name at 12 cpi, another rule, the
        /// column headings and a closing rule. That count of five feeds i_Header.
        /// </summary>
        private StringBuilder AddColumns()
        {
            StringBuilder StrB = new StringBuilder();

            StrB.Append(cpi15_on);

            StrB.AppendLine("───────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────");
            StrB.Append(cpi15_off);
            StrB.AppendLine(cpi12_on + "A/C : " + PARTY_NAME + cpi12_off);
            StrB.Append(cpi15_on);
            StrB.AppendLine("───────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────");
            StrB.AppendLine("  Date      │ Particulars                                                    │         Debit │        Credit │          Balance");
            StrB.AppendLine("───────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────");
            return StrB;
        }
        #endregion

        #region HeaderDetailse
        private StringBuilder getHeader()
        {
            IS_LASER = (clsPrinterStaticMember.F_PRINTER == 'D' ? false : true);

            StringBuilder pStrB = new StringBuilder();

            if (this.PAPER_SIZE == 6)
            {
                pStrB.AppendLine(page6);
            }
            else if (this.PAPER_SIZE == 8)
            {
                pStrB.AppendLine(page8);
            }
            else
            {
                pStrB.AppendLine(page12WithoutFeed);
            }


            // This writes the shared clsBnameMemory fields, so after a zero BNAME_ID, N_NAME holds
            // "Multiple Company" for any later reader.
            if (this.BNAME_ID != 0)
            {
                clsBnameMemory.getDetailByBnameId(this.BNAME_ID);
            }
            else
            {
                clsBnameMemory.N_NAME = "Multiple Company";
            }


            pStrB.AppendLine(cpi12_on + bold_on + clsStringFormating.PadBoth(clsBnameMemory.N_NAME, 96));

            string addInfo;
            // The address line is added only for a single firm, so the header has five line breaks
            // for a firm and four for zero.
            if (BNAME_ID != 0)
            {
                addInfo = (clsBnameMemory.N_ADD + ", " + clsBnameMemory.N_CITY);

                pStrB.AppendLine(cpi12_on + clsStringFormating.PadBoth(addInfo, 96));
            }

            pStrB.AppendLine(cpi12_on + bold_on + clsStringFormating.PadBoth("LEDGER", 96));

            string dateInfo = "Date-" + "  From " + this.STDT.ToString("dd/MM/yyyy") + " TO " + this.ENDDT.ToString("dd/MM/yyyy");

            pStrB.AppendLine(cpi12_on + bold_on + clsStringFormating.PadBoth(dateInfo, 96));

            return pStrB;
        }
        #endregion

        #region getDetails
        private StringBuilder getDetails()
        {
            // Loaded before getHeader runs, since getHeader reads F_PRINTER.
            clsPrinterStaticMember.getDetailByBnameId(clsStaticMember.getFirmIdOfFirstPakaa());

            IS_LASER = (clsPrinterStaticMember.F_PRINTER == 'D' ? false : true);

            // These three blocks are built once only so they can be measured; each page gets fresh
            // copies from getHeader and AddColumns inside the loop.
            StringBuilder pStrB = getHeader();

            StringBuilder StrColumns = AddColumns();

            StringBuilder pFooter = getFooter();

            // Counting the AppendLine breaks, a single-firm header gives 5 − 1 = 4, plus 5 column
            // lines, so i_Header is 9. With BNAME_ID zero it is 3 + 5 = 8. i_Footer is 3, from
            // getFooter.
            int i_Header = (System.Text.RegularExpressions.Regex.Matches(pStrB.ToString(), Environment.NewLine).Count - 1) + System.Text.RegularExpressions.Regex.Matches(StrColumns.ToString(), Environment.NewLine).Count;
            int i_Footer = System.Text.RegularExpressions.Regex.Matches(pFooter.ToString(), Environment.NewLine).Count;

            StringBuilder StrReport = new StringBuilder();

            int i = 0;
            DataRow pRowPoReturn;

            string Row;

            bool IS_NEW_PAGE = true;

            // z counts the pages started, so only pages after the first open with a C/F line.
            int z = 0;
            for (int j = 0; j < dtData.Rows.Count; j++)
            {


                // i counts detail and C/F lines on the current page and is reset to 0 at each form
                // feed.
                i = i + 1;
                Row = "";
                pRowPoReturn = dtData.Rows[j];

                if (IS_NEW_PAGE)
                {
                    z = z + 1;
                    StrReport.Append(cpi15_off);
                    StrReport.Append(getHeader().ToString());
                    StrReport.Append(AddColumns().ToString());

                    if (z > 1)
                    {

                        // "TOTAL C/F  " is 11 characters and the balance is padded to 115, which
                        // gives 126, the width of a detail row, so the figure ends under the
                        // Balance column. The line takes a place on the page, so i grows by one.
                        StrReport.AppendLine("TOTAL C/F  " + dtData.Rows[j - 1]["bal"].ToString().PadLeft(115, ' '));
                        i = i + 1;
                    }

                    IS_NEW_PAGE = false;
                }

                // The break is decided before the current row is written. That row still goes on
                // this page, and the 3-line B/F block below follows it, so 3 lines are kept for it.
                if (this.PAPER_SIZE == 6)
                {
                    // Example: with i_Header 9, the row that brings i to LinesIn6Inch − 12 is the
                    // last one on the page.
                    if ((i + i_Header + 3) >= LinesIn6Inch)
                    {
                        IS_NEW_PAGE = true;
                    }
                }
                else if (this.PAPER_SIZE == 8)
                {
                    if ((i + i_Header + 3) >= LinesIn8Inch)
                    {
                        IS_NEW_PAGE = true;
                    }
                }
                else if (this.PAPER_SIZE == 12 && (i + i_Header + 3) >= LinesIn12Inch)
                {
                    IS_NEW_PAGE = true;
                }

                // Widths 12, 65, 14, 14 and 17 plus four separating spaces make 126 characters.
                // Debit therefore ends at column 92, credit at 107 and balance at 125, which are
                // the columns where getFooter places the totals.
                Row = clsStringFormating.removeIfMoreThanLength(pRowPoReturn["date"].ToString(), 12, "L") + " " +
                      clsStringFormating.removeIfMoreThanLength(pRowPoReturn["particular"].ToString(), 65, "L") + " " +
                      clsStringFormating.removeIfMoreThanLength(pRowPoReturn["db"].ToString(), 14, "R") + " " +
                      clsStringFormating.removeIfMoreThanLength(pRowPoReturn["cr"].ToString(), 14, "R") + " " +
                      clsStringFormating.removeIfMoreThanLength(pRowPoReturn["bal"].ToString(), 17, "R");

                StrReport.AppendLine(Row);


                // No B/F block or form feed follows the final row, so the last page runs straight
                // on to the footer. i restarts at 0 for the next page.
                if (IS_NEW_PAGE && j < dtData.Rows.Count - 1)
                {
                    StrReport.AppendLine("".PadLeft(127, '─'));
                    // A 12-character label plus 114 characters of padding gives the same
                    // 126-character width as the C/F line.
                    StrReport.AppendLine("TOTAL  B/F  " + pRowPoReturn["bal"].ToString().PadLeft(114, ' '));
                    StrReport.AppendLine("".PadLeft(127, '─'));
                    StrReport.AppendLine(formfeed);
                    i = 0;
                }
            }

            int pLines = 0;
            if (this.PAPER_SIZE == 6)
            {
                pLines = LinesIn6Inch;
            }
            else if (this.PAPER_SIZE == 8)
            {
                pLines = LinesIn8Inch;
            }
            else
            {
                pLines = LinesIn12Inch;
            }
            // x is the number of lines left on the last page. If the footer does not fit, a form
            // feed comes first and the footer prints on a fresh page. When dtData is empty, no
            // header is printed and x is pLines − i_Header. When the last row ended a page, i was
            // not reset, so x is the 3 lines kept for the B/F block.
            int x = pLines - (i + i_Header);

            // Example: if pLines were 66, with i 50 and i_Header 9, x is 7, enough for the 3
            // footer lines. With i 56, x is 1, and the footer goes alone onto a new page without a
            // header.
            if ((x) >= i_Footer)
            {
                StrReport.Append(pFooter.ToString());
            }
            else
            {
                StrReport.AppendLine(formfeed);
                StrReport.Append(pFooter.ToString());
            }

            // The last form feed ejects the final page.
            StrReport.Append(formfeed);


            return StrReport;
        }
        #endregion

        #region Footer
        /// <summary>
        /// Three lines: a bold rule, the totals and a closing rule that turns bold off. "Grand
        /// Total  " padded to 78 characters, followed by fields of width 15, 15 and 18, puts the
        /// right edges of the totals at columns 92, 107 and 125, matching the detail rows.
        /// </summary>
        private StringBuilder getFooter()
        {
            StringBuilder StrFooter = new StringBuilder();

            StrFooter.AppendLine(bold_on + "".PadLeft(127, '─'));
            StrFooter.AppendLine("Grand Total  ".PadRight(78, ' ') + this.TOTAL_DEBIT.PadLeft(15, ' ') + this.TOTAL_CREDIT.PadLeft(15, ' ') + this.BALANCE.PadLeft(18, ' '));
            StrFooter.AppendLine("".PadLeft(127, '─') + bold_off);
            return StrFooter;
        }
        #endregion
    }
}
