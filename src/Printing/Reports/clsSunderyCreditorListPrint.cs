/*
 * Builds a text report of accounts with debit and credit columns, ready for a printer. getDetails
 * first loads the printer settings of the firm. It writes the header and the column titles at the
 * top of every page, then one line per dtData row. A form feed follows when the page line count is
 * reached for PAPER_SIZE, and the totals footer goes last. printToPrinter sends the same text raw
 * to the default printer when F_PRINTER is 'D', or through laserPrint otherwise. The caller sets
 * BNAME_ID, PAPER_SIZE, RPT_NARR, dtData and both totals first.
 */
using System;
using System.Linq;
using System.Text;
using GstBilling.AppClass;
using GstBilling.MemoryTable;
using System.Data;
using vs = GstBilling.MemoryTable.clsPrinterStaticMember;

namespace GstBilling.Printing.Reports
{
    class clsSunderyCreditorListPrint : clsDotMatrixCommand
    {
        //  PRINTER_TYPE 'D' = DOT MATRIX,'L' = LASER PRINTER
        //INPUT PASS
        internal int BNAME_ID;
        /// <summary>
        /// 6 and 8 select those page commands and line limits. Only 6, 8 and 12 paginate rows; any
        /// other value uses the 12 command and the 12 line count for the footer check.
        /// </summary>
        internal int PAPER_SIZE;
        /// <summary>
        /// Set to true whenever the loaded printer type is anything other than 'D'.
        /// </summary>
        bool IS_LASER;
        internal string RPT_NARR;
        /// <summary>
        /// Each row must have the columns sl, particular, db and cr. Each row becomes one detail
        /// line.
        /// </summary>
        internal DataTable dtData;
        /// <summary>
        /// Printed as given, right-aligned in 15 characters in the footer. Both totals are used
        /// with PadLeft, so they must not be null.
        /// </summary>
        internal string TOTAL_DEBIT;
        internal string TOTAL_CREDIT;

        //----------------MAIN PRINT SECTION---------------
        internal StringBuilder genratePrn()
        {
            // Builds the report text only; printing happens in printToPrinter.
            return getDetails();
        }
        //----------------Print TO The Printer
        internal void printToPrinter()
        {
            try
            {
                StringBuilder strPrint = genratePrn();

                // Loads the firm's printer settings again so that F_PRINTER below reflects the
                // same firm that getDetails used.
                if (BNAME_ID != 0)
                    clsPrinterStaticMember.getDetailByBnameId(BNAME_ID);
                else
                    clsPrinterStaticMember.getDetailByBnameId(clsStaticMember.getFirmIdOfFirstPakaa());
                if (clsPrinterStaticMember.F_PRINTER == 'D') // dot matrix
                {
                    // A new PrinterSettings object carries the default printer's name, so raw
                    // output goes to the default printer.
                    System.Drawing.Printing.PrinterSettings s = new System.Drawing.Printing.PrinterSettings();
                    RawPrinterHelper.Print(s.PrinterName, clsStringFormating.removeUnicodeChar(strPrint));
                }
                else
                {
                    // The laser path prints the same text through a PrintDocument built by
                    // laserPrint.
                    System.Drawing.Printing.PrintDocument document = new laserPrint().PrintToLaser(strPrint, false);
                    document.Print();
                }
            }
            catch (Exception ex)
            {
                // Errors are only shown and are not rethrown, so the caller cannot tell whether
                // printing succeeded.
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }
        //------------------------------Add Columns In print---------------------------
        private StringBuilder AddColumns()
        {
            // Produces exactly three line breaks. getDetails counts them as part of HeaderLines.
            StringBuilder sb = new StringBuilder();
            //Add Columns
            sb.Append(cpi12_on);
            sb.AppendLine("──────────────────────────────────────────────────────────────────────────────────────────");
            sb.AppendLine(" Sl. Account Name                                                  Debit           Credit ");
            sb.AppendLine("──────────────────────────────────────────────────────────────────────────────────────────");
            return sb;
        }
        //------------------------------Get Header Details for Report---------------------------
        private StringBuilder getHeader()
        {
            IS_LASER = clsPrinterStaticMember.F_PRINTER == 'D' ? false : true;

            StringBuilder sb = new StringBuilder();
            // The first header line carries the page-length command for the paper size.
            if (PAPER_SIZE == 6)
            {
                sb.AppendLine(page6);
            }
            else if (PAPER_SIZE == 8)
            {
                sb.AppendLine(page8);
            }
            else
            {
                sb.AppendLine(page12WithoutFeed);
            }

            // clsBnameMemory is shared static state. With a firm id it is loaded from that firm.
            // With zero only its name is overwritten, and the address line below is skipped.
            if (BNAME_ID != 0)
                clsBnameMemory.getDetailByBnameId(BNAME_ID);
            else
                clsBnameMemory.N_NAME = "Multiple Company";
            // Title lines are centred in 96 characters.
            sb.AppendLine(cpi12_on + bold_on + clsStringFormating.PadBoth(clsBnameMemory.N_NAME, 96));
            if (BNAME_ID != 0)
            {
                string firmCityAdd = clsBnameMemory.N_ADD + ", " + clsBnameMemory.N_CITY;
                sb.AppendLine(cpi12_on + clsStringFormating.PadBoth(firmCityAdd, 96));
            }
            sb.AppendLine(cpi12_on + bold_on + clsStringFormating.PadBoth(RPT_NARR, 96));

            return sb;
        }

        //------------------------------Get Details---------------------------
        private StringBuilder getDetails()
        {
            if (BNAME_ID != 0)
                clsPrinterStaticMember.getDetailByBnameId(BNAME_ID);
            else
                clsPrinterStaticMember.getDetailByBnameId(clsStaticMember.getFirmIdOfFirstPakaa());

            IS_LASER = clsPrinterStaticMember.F_PRINTER == 'D' ? false : true;


            //*********************Header section************************
            StringBuilder strHeader = getHeader();
            //*******************Columns Section*************************
            StringBuilder strColumnSection = AddColumns();
            //***********************Footer section**********************
            StringBuilder strFooter = getFooter();

            // Counts the line breaks in the header, minus one, plus those in the column block. For
            // example, 4 header breaks and 3 column breaks give 3 + 3 = 6. This copy of the header
            // is used only for counting; each page rebuilds its own.
            int HeaderLines = System.Text.RegularExpressions.Regex.Matches(strHeader.ToString(), Environment.NewLine).Count - 1
                   + System.Text.RegularExpressions.Regex.Matches(strColumnSection.ToString(), Environment.NewLine).Count;

            // The footer has three lines, so FooterLines is 3.
            int FooterLines = System.Text.RegularExpressions.Regex.Matches(strFooter.ToString(), Environment.NewLine).Count;

            StringBuilder strPrint = new StringBuilder();
            int detailLines = 0;

            DataRow drPpt;

            string detailjoin = "";

            // True means the next row starts a page, so the header and columns are written before
            // the first row and after every page break.
            bool isPrintHeaderOnceOnly = true;

            int k = 0;
            for (int i = 0; i < dtData.Rows.Count; i++)
            {
                detailLines++;
                detailjoin = "";
                drPpt = dtData.Rows[i];

                if (isPrintHeaderOnceOnly)
                {
                    k++;
                    //********Header****************
                    strPrint.Append(cpi15_off);
                    strPrint.Append(getHeader().ToString());
                    strPrint.Append(AddColumns().ToString());
                    isPrintHeaderOnceOnly = false;
                }
                // When header and detail lines reach the page length, the current row still prints
                // on this page and the flag moves the next row to a new page. Paper sizes other
                // than 6, 8 and 12 never break.
                if (PAPER_SIZE == 6)
                {
                    if ((detailLines + HeaderLines) >= LinesIn6Inch)
                    {
                        isPrintHeaderOnceOnly = true;
                    }
                }
                else if (PAPER_SIZE == 8)
                {
                    if ((detailLines + HeaderLines) >= LinesIn8Inch)
                    {
                        isPrintHeaderOnceOnly = true;
                    }
                }
                else if (PAPER_SIZE == 12)
                {
                    if ((detailLines + HeaderLines) >= LinesIn12Inch)
                    {
                        isPrintHeaderOnceOnly = true;
                    }
                }
                // The widths 4, 54, 14 and 14 plus three single spaces add up to 89 characters,
                // the same as the footer rules.
                detailjoin = clsStringFormating.removeIfMoreThanLength(drPpt["sl"].ToString(), 4, "R") + " " +
                                clsStringFormating.removeIfMoreThanLength(drPpt["particular"].ToString(), 54, "L") + " " +
                               clsStringFormating.removeIfMoreThanLength(drPpt["db"].ToString(), 14, "R") + " " +
                              clsStringFormating.removeIfMoreThanLength(drPpt["cr"].ToString(), 14, "R");

                strPrint.AppendLine(detailjoin);
                // A form feed is written only when more rows follow. The last page then keeps its
                // count in detailLines for the footer check below.
                if (isPrintHeaderOnceOnly && i < dtData.Rows.Count - 1)
                {
                    strPrint.AppendLine(formfeed);
                    detailLines = 0;
                }
            }

            int totalLine = 0;
            if (PAPER_SIZE == 6)
            {
                totalLine = LinesIn6Inch;
            }
            else if (PAPER_SIZE == 8)
            {
                totalLine = LinesIn8Inch;
            }
            else //12
            {
                totalLine = LinesIn12Inch;
            }

            // Lines left on the last page. For example, a 40-line page with 30 detail lines and 6
            // header lines leaves 4, which fits the 3-line footer. With 32 detail lines only 2 are
            // left, so the footer moves to a new page after a form feed.
            int rest_line = totalLine - (detailLines + HeaderLines);

            if (rest_line >= FooterLines)
            {
                //Finally print footer
                strPrint.Append(strFooter.ToString());
            }
            else
            {
                strPrint.AppendLine(formfeed);
                strPrint.Append(strFooter.ToString());
            }

            // This final form feed ejects the last page.
            strPrint.Append(formfeed);

            return strPrint;
        }

        private StringBuilder getFooter()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("".PadLeft(89, '─'));
            // "     TOTAL" padded to 59, plus two 15-character amounts, makes 89 characters,
            // matching the rules above and below.
            sb.AppendLine("     TOTAL".PadRight(59, ' ') + TOTAL_DEBIT.PadLeft(15, ' ') + TOTAL_CREDIT.PadLeft(15, ' '));
            sb.AppendLine("".PadLeft(89, '─'));
            return sb;
        }
    }
}
