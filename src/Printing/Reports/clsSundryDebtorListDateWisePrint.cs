/*
 * Builds a fixed-column text report of accounts and prints it, either as raw text to the default
 * printer or through a laser print document. Each row of dtData becomes one line showing opening,
 * debit, credit and balance. printToPrinter calls genratePrn, which runs getDetails. getDetails
 * counts the line breaks in the header, column heading and footer blocks, then writes the rows and
 * repeats the header and headings after each form feed when a page fills. BNAME_ID picks the firm
 * whose printer settings and name lines are used, and PAPER_SIZE picks the page command and page
 * length.
 */
using GstBilling.AppClass;
using GstBilling.MemoryTable;
using System;
using System.Data;
using System.Drawing.Printing;
using System.Text;

namespace GstBilling.Printing.Reports
{
    internal class clsSundryDebtorListDateWisePrint : clsDotMatrixCommand
    {
        /// <summary>
        /// Firm whose name, address and printer settings are used. Zero prints "Multiple Company"
        /// with no address line and takes printer settings from
        /// clsStaticMember.getFirmIdOfFirstPakaa().
        /// </summary>
        internal int BNAME_ID;
        /// <summary>
        /// 6 and 8 pick their own page command and line limit, and 12 the twelve-inch limit. Any
        /// other value uses the twelve-inch command and footer limit but never breaks pages in the
        /// body.
        /// </summary>
        internal int PAPER_SIZE;
        bool IS_LASER = false;
        internal string RPT_NARR;

        /// <summary>
        /// Each row must have the columns sl, particular, op, db, cr and bal, which are read as
        /// text.
        /// </summary>
        internal DataTable dtData;
        /// <summary>
        /// These totals are placed in the footer line exactly as given, with no formatting.
        /// </summary>
        internal string TOTAL_DEBIT;
        internal string TOTAL_CREDIT;
        internal string TOT_OPEING;
        internal string TOT_CLOSING;

        internal StringBuilder genratePrn()
        {
            return getDetails();
        }

        internal void printToPrinter()
        {
            try
            {
                StringBuilder sb = genratePrn();

                #region print
                if (BNAME_ID != 0)
                {
                    clsPrinterStaticMember.getDetailByBnameId(BNAME_ID);
                }
                else
                {
                    clsPrinterStaticMember.getDetailByBnameId(clsStaticMember.getFirmIdOfFirstPakaa());
                }

                // 'D' sends the text as raw output to the default printer after
                // clsStringFormating.removeUnicodeChar. Any other value renders it through
                // laserPrint.
                if (clsPrinterStaticMember.F_PRINTER == 'D')
                {
                    PrinterSettings p = new PrinterSettings();
                    RawPrinterHelper.Print(p.PrinterName, clsStringFormating.removeUnicodeChar(sb));
                }
                else
                {
                    PrintDocument pd1 = new laserPrint().PrintToLaser(sb, false);
                    pd1.Print();
                }
                #endregion
            }
            catch (System.Exception ex)
            {
                // A failure while building or printing is shown in a message box and is not
                // rethrown.
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        StringBuilder AddColumns()
        {
            StringBuilder p = new StringBuilder();
            p.Append(cpi12_on);
            p.AppendLine("──────────────────────────────────────────────────────────────────────────────────────────────────────────");
            p.AppendLine(" Sl. Account Name                                             Opeing      Debit     Credit     Balance    ");
            p.AppendLine("──────────────────────────────────────────────────────────────────────────────────────────────────────────");
            return p;
        }

        StringBuilder getHeader()
        {
            IS_LASER = clsPrinterStaticMember.F_PRINTER == 'D' ? false : true;

            StringBuilder p = new StringBuilder();

            // The first header line is the page setup command chosen by PAPER_SIZE.
            if (PAPER_SIZE == 6)
            {
                p.AppendLine(page6);
            }
            else if (PAPER_SIZE == 8)
            {
                p.AppendLine(page8);
            }
            else
            {
                p.AppendLine(page12WithoutFeed);
            }

           
            if (BNAME_ID != 0)
            {
                clsBnameMemory.getDetailByBnameId(BNAME_ID);
            }
            else
            {
                clsBnameMemory.N_NAME = "Multiple Company";
            }
            // The name and narration are centred in 96 characters, the same width as the footer
            // rules.
            p.AppendLine(cpi12_on + bold_on + clsStringFormating.PadBoth(clsBnameMemory.N_NAME, 96));
            if (BNAME_ID!=0)
            {
                string strNameAddress = clsBnameMemory.N_ADD + ", " + clsBnameMemory.N_CITY;
                p.AppendLine(cpi12_on + clsStringFormating.PadBoth(strNameAddress, 96));
            }
            

            p.AppendLine(cpi12_on + bold_on + clsStringFormating.PadBoth(RPT_NARR, 96));

            return p;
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
            IS_LASER = clsPrinterStaticMember.F_PRINTER == 'D' ? false : true;

            StringBuilder header = getHeader();
            StringBuilder columns = AddColumns();
            StringBuilder footer = getFooter();

            // Lines are counted as newline matches, and subtracting one leaves the page command
            // line out. With a firm, four header lines give 3, and the three heading lines bring
            // it to 6. With BNAME_ID zero there is no address line, so the result is 5.
            int headerLines = System.Text.RegularExpressions.Regex.Matches(header.ToString(), Environment.NewLine).Count - 1;
            headerLines = headerLines +
                System.Text.RegularExpressions.Regex.Matches(columns.ToString(), Environment.NewLine).Count;

            // The footer always has three lines.
            int footerLines = System.Text.RegularExpressions.Regex.Matches(footer.ToString(), Environment.NewLine).Count;

            #region body
            StringBuilder sb = new StringBuilder();



            int currRow = 0;
            System.Data.DataRow dr;
            string strLine = "";
            bool isPrint = true;
            int PageCount = 0;

            for (int i = 0; i < dtData.Rows.Count; i++)
            {
                currRow = currRow + 1;
                strLine = "";

                dr = dtData.Rows[i];

                // isPrint starts true, so the first row opens page one. It is set again when a
                // page fills, so the next row starts with a fresh header and headings.
                if (isPrint)
                {
                    PageCount++;
                    sb.Append(cpi15_off);
                    sb.Append(getHeader().ToString());
                    sb.Append(AddColumns().ToString());

                    isPrint = false;
                }

                if (PAPER_SIZE == 6)
                {
                    // The row that brings the count up to the page limit is still printed before
                    // the page closes. For example, with headerLines 6 the page closes after row
                    // LinesIn6Inch minus 6.
                    if ((currRow + headerLines) >= LinesIn6Inch)
                    {
                        isPrint = true;
                    }
                }
                else if (PAPER_SIZE == 8)
                {
                    if ((currRow + headerLines) >= LinesIn8Inch)
                    {
                        isPrint = true;
                    }
                }
                else if (PAPER_SIZE == 12)
                {
                    if ((currRow + headerLines) >= LinesIn12Inch)
                    {
                        isPrint = true;
                    }
                }


                #region print line
                // Each field is cut to its width and aligned left or right. The widths 4, 50, 12,
                // 11, 11 and 13, plus five single spaces, give a 106-character line.
                strLine =
                clsStringFormating.removeIfMoreThanLength(dr["sl"].ToString(), 4, "R")
                + " "
                + clsStringFormating.removeIfMoreThanLength(dr["particular"].ToString(), 50, "L")
                + " "
                + clsStringFormating.removeIfMoreThanLength(dr["op"].ToString(), 12, "R")
                + " "
                + clsStringFormating.removeIfMoreThanLength(dr["db"].ToString(), 11, "R")
                + " "
                + clsStringFormating.removeIfMoreThanLength(dr["cr"].ToString(), 11, "R")
                + " "
                + clsStringFormating.removeIfMoreThanLength(dr["bal"].ToString(), 13, "R");
                #endregion

                sb.AppendLine(strLine);

                // No form feed follows the last row, so the footer can stay on the same page.
                // currRow then keeps the count that the footer check uses.
                if (isPrint && i < dtData.Rows.Count - 1)
                {
                    sb.AppendLine(formfeed);
                    currRow = 0;
                }
            }
            #endregion

            #region foot
            int maxLines = 0;

            if (PAPER_SIZE == 6)
            {
                maxLines = LinesIn6Inch;
            }
            else if (PAPER_SIZE == 8)
            {
                maxLines = LinesIn8Inch;
            }
            else
            {
                maxLines = LinesIn12Inch;
            }
            // If the last row filled the page, remainingLines is negative and the footer moves to
            // a new page. With an empty dtData no header is written, currRow is 0 and only the
            // footer prints.
            int remainingLines = maxLines - (currRow + headerLines);
            if (remainingLines >= footerLines)
            {
                sb.Append(footer.ToString());
            }
            else
            {
                // The page that holds only the footer gets no header or column headings.
                sb.AppendLine(formfeed);
                sb.Append(footer.ToString());
            }

            // The final form feed ejects the last page.
            sb.Append(formfeed);
            #endregion

            return sb;
        }

        StringBuilder getFooter()
        {
            StringBuilder p = new StringBuilder();
            p.AppendLine(cpi12_on + "".PadLeft(96, '─'));
            p.AppendLine(bold_on +
                "Opeing : " + TOT_OPEING + "     Debit : " +
                TOTAL_DEBIT + "      Credit : " + TOTAL_CREDIT + "       Closing :" + TOT_CLOSING 
                + bold_off);
            // cpi12_off at the end of the closing rule resets the pitch that was set at the start
            // of the footer.
            p.AppendLine("".PadLeft(96, '─') + cpi12_off);
            return p;
        }
    }
}
