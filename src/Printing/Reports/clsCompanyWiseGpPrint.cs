/*
 * Turns the rows of dtData and three preformatted totals into a text report of company-wise gross
 * profit, with printer control codes from the base class, and sends it to a printer.
 * printToPrinter builds the text through genratePrn and getDetails, then sends it raw to the
 * default printer when the printer type is 'D' and through a laser print document otherwise.
 * getDetails looks up printer details for BNAME_ID, or for the first firm when it is 0, and counts
 * the lines that the header, column titles and footer take. It then writes the rows, repeating the
 * header and column titles on each page, and places the footer on the current page or after a form
 * feed. Company and printer data pass through static MemoryTable members that the lookup calls
 * fill and later code reads. Callers set dtData, PAPER_SIZE and the totals before printing.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Data;

namespace GstBilling.Printing.Reports
{
    class clsCompanyWiseGpPrint : clsDotMatrixCommand
    {
        /// <summary>
        /// BNAME_ID 0 means no single company: the header reads "Multiple Company" and printer
        /// details come from the first firm. PAPER_SIZE 6, 8 or 12 chooses the page command and the
        /// page height.
        /// </summary>
        internal int BNAME_ID, PAPER_SIZE;
        bool IS_LASER = false;

        /// <summary>
        /// Rows must have columns "mfd", "value", "profit" and "percent"; each row becomes one line
        /// of the report.
        /// </summary>
        internal DataTable dtData;
        /// <summary>
        /// The three lbl strings are printed as they are on the footer's totals line.
        /// </summary>
        internal string lblTotalValue;
        internal string lblTotalProfit;
        internal string lblTotalProfit_Percent;

        internal StringBuilder genratePrn()
        {
            return getDetails();
        }
        /// <summary>
        /// Any exception is caught and its message shown, so a failed print never reaches the
        /// caller.
        /// </summary>
        internal void printToPrinter()
        {
            try
            {
                StringBuilder prn = genratePrn();
                if (BNAME_ID != 0)
                {
                    MemoryTable.clsPrinterStaticMember.getDetailByBnameId(BNAME_ID);
                }
                else
                {
                    MemoryTable.clsPrinterStaticMember.getDetailByBnameId(AppClass.clsStaticMember.getFirmIdOfFirstPakaa());
                }
                // Printer type 'D' sends raw text to the name of the default printer, which a new
                // PrinterSettings supplies; any other type prints through the laser path.
                if (MemoryTable.clsPrinterStaticMember.F_PRINTER == 'D')
                {
                    PrinterSettings setting = new PrinterSettings();
                    RawPrinterHelper.Print(setting.PrinterName, AppClass.clsStringFormating.removeUnicodeChar(prn));
                }
                else
                {
                    laserPrint lsp = new laserPrint();
                    PrintDocument doc = lsp.PrintToLaser(prn, false);
                    doc.Print();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Starts with the cpi12_on code, then three lines: a 65-character rule, the column titles
        /// and another rule.
        /// </summary>
        StringBuilder AddColumns()
        {
            StringBuilder prn = new StringBuilder();
            prn.Append(clsDotMatrixCommand.cpi12_on);
            prn.AppendLine(new string(Convert.ToChar("─"), 65));
            prn.AppendLine(" Company Name                   Value         Profit            %");
            prn.AppendLine(new string(Convert.ToChar("─"), 65));
            return prn;
        }

        StringBuilder getHeader()
        {
            IS_LASER = MemoryTable.clsPrinterStaticMember.F_PRINTER == 'D' ? false : true;
            StringBuilder prn = new StringBuilder();
            // Any paper size other than 6 or 8 uses the 12-inch command without a feed.
            if (PAPER_SIZE == 6)
            {
                prn.AppendLine(clsDotMatrixCommand.page6);
            }
            else if (PAPER_SIZE == 8)
            {
                prn.AppendLine(clsDotMatrixCommand.page8);
            }
            else
            {
                prn.AppendLine(clsDotMatrixCommand.page12WithoutFeed);
            }

            if (BNAME_ID != 0)
            {

                MemoryTable.clsBnameMemory.getDetailByBnameId(BNAME_ID);
            }
            else
            {
                // Writes into shared static state, so later readers of N_NAME see this text until
                // the next lookup.
                MemoryTable.clsBnameMemory.N_NAME = "Multiple Company" ;
            }
            prn.AppendLine(clsDotMatrixCommand.cpi12_on + clsDotMatrixCommand.bold_on+AppClass.clsStringFormating.PadBoth(MemoryTable.clsBnameMemory.N_NAME, 96) + clsDotMatrixCommand.bold_off + clsDotMatrixCommand.cpi12_off);
            // The address line is only printed for a single company.
            if (BNAME_ID != 0)
            {
                string address = MemoryTable.clsBnameMemory.N_ADD + ", " + MemoryTable.clsBnameMemory.N_CITY;
                prn.AppendLine(clsDotMatrixCommand.cpi12_on + AppClass.clsStringFormating.PadBoth(address, 96));
            }
            prn.AppendLine(clsDotMatrixCommand.cpi12_on + clsDotMatrixCommand.bold_on + AppClass.clsStringFormating.PadBoth("Company Wise GP", 96) + clsDotMatrixCommand.bold_off + clsDotMatrixCommand.cpi12_off);
            return prn;
        }

        StringBuilder getDetails()
        {
            if (BNAME_ID != 0)
            {
                MemoryTable.clsPrinterStaticMember.getDetailByBnameId(BNAME_ID);
            }
            else
            {
                MemoryTable.clsPrinterStaticMember.getDetailByBnameId(GstBilling.AppClass.clsStaticMember.getFirmIdOfFirstPakaa());
            }
            IS_LASER = MemoryTable.clsPrinterStaticMember.F_PRINTER == 'D' ? false : true;
            StringBuilder headerPrn = getHeader();
            StringBuilder detailPrn = AddColumns();
            StringBuilder footerPrn = getFooter();
            // Counts newlines: header newlines minus one plus the three in the column block. If
            // the page command holds no line break, a single-company header has 4, giving 3 + 3 =
            // 6.
            int headerLines = System.Text.RegularExpressions.Regex.Matches(headerPrn.ToString(), System.Environment.NewLine).Count - 1 + System.Text.RegularExpressions.Regex.Matches(detailPrn.ToString(), System.Environment.NewLine).Count;
            // The footer has three AppendLine calls, so this is 3.
            int footerLines = System.Text.RegularExpressions.Regex.Matches(footerPrn.ToString(), System.Environment.NewLine).Count;
            StringBuilder prn = new StringBuilder();
            int lines = 0;
            DataRow dr;
            string line = "";
            Boolean newPage = true;
            int page = 0;
            for (int i = 0; i < dtData.Rows.Count; i++)
            {

                lines = lines + 1;
                line = "";
                dr = dtData.Rows[i];

                // getHeader runs again at each page start, so it repeats its company lookup or
                // name write every page.
                if (newPage)
                {
                    page = page + 1;
                    prn.Append(clsDotMatrixCommand.cpi15_off);
                    prn.Append(getHeader().ToString());
                    prn.Append(AddColumns().ToString());
                    newPage = false;
                }
                // Once rows plus header reach the page height, the next row starts a new page and
                // the count resets at the form feed; sizes other than 6, 8 or 12 never break.
                if (PAPER_SIZE == 6)
                {
                    if ((lines + headerLines >= clsDotMatrixCommand.LinesIn6Inch))
                    {
                        newPage = true;
                    }
                }
                else if (PAPER_SIZE == 8)
                {
                    if ((lines + headerLines >= clsDotMatrixCommand.LinesIn8Inch))
                    {
                        newPage = true;
                    }
                }

                else if (PAPER_SIZE == 12)
                {
                    if ((lines + headerLines >= clsDotMatrixCommand.LinesIn12Inch))
                    {
                        newPage = true;
                    }
                }
                // The widths passed are 20, 15, 14 and 12, each after one space, adding up to 65,
                // the same as the rules.
                line = " " + AppClass.clsStringFormating.removeIfMoreThanLength(dr["mfd"].ToString(), 20, "L") +
                    " " + AppClass.clsStringFormating.removeIfMoreThanLength(dr["value"].ToString(), 15, "R") +
                    " " + AppClass.clsStringFormating.removeIfMoreThanLength(dr["profit"].ToString(), 14, "R") +
                    " " + AppClass.clsStringFormating.removeIfMoreThanLength(dr["percent"].ToString(), 12, "R");

                prn.AppendLine(line);
                // The form feed is skipped after the last row, so the footer can still share the
                // final page.
                if ((newPage) && (i < dtData.Rows.Count - 1))
                {
                    prn.AppendLine(clsDotMatrixCommand.formfeed);
                    lines = 0;
                }
            }
            // Unlike the loop, any size other than 6 or 8 counts as 12 inches here.
            int PAPER_LINE = 0;
            if (PAPER_SIZE == 6)
            {
                PAPER_LINE = clsDotMatrixCommand.LinesIn6Inch;
            }
            else if (PAPER_SIZE == 8)
            {
                PAPER_LINE = clsDotMatrixCommand.LinesIn8Inch;
            }
            else
            {
                PAPER_LINE = clsDotMatrixCommand.LinesIn12Inch;

            }
            // Example: for a 36-line page with a 6-line header and 28 rows on it, 2 lines are
            // left, fewer than the 3 footer lines, so the footer goes to a new page.
            int linesLeft = PAPER_LINE - (lines + headerLines);
            if (linesLeft >= footerLines)
            {
                prn.Append(footerPrn.ToString());
            }
            else
            {
                // A footer moved to a new page gets no repeated header.
                prn.AppendLine(clsDotMatrixCommand.formfeed);
                prn.Append(footerPrn.ToString());
            }
            // Ejects the final page after the footer.
            prn.Append(clsDotMatrixCommand.formfeed);
            return prn;
        }

        /// <summary>
        /// The totals line starts with 21 spaces and then fields of 16, 15 and 13, also adding up
        /// to 65.
        /// </summary>
        StringBuilder getFooter()
        {
            StringBuilder prn = new StringBuilder();
            prn.AppendLine(new string(Convert.ToChar("─"), 65));

            prn.AppendLine(clsDotMatrixCommand.bold_on + "                     " + AppClass.clsStringFormating.removeIfMoreThanLength(lblTotalValue, 16, "R") +
                      AppClass.clsStringFormating.removeIfMoreThanLength(lblTotalProfit, 15, "R") +
                      AppClass.clsStringFormating.removeIfMoreThanLength(lblTotalProfit_Percent, 13, "R") + clsDotMatrixCommand.bold_off);
            prn.AppendLine(new string(Convert.ToChar("─"), 65));
            return prn;
        }
    }
}
