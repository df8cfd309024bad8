/*
 * Builds a plain-text sundry debtor and creditor balance list and sends it to a dot-matrix or
 * laser printer. getDetails drives the layout: it loads the firm's printer settings, then walks
 * the dtData rows, repeating the getHeader and AddColumns blocks on each page and adding form
 * feeds when the paper's line count is reached. getFooter adds the totals, which move to a fresh
 * page when too few lines remain. Callers set the internal fields before calling genratePrn or
 * printToPrinter, and the header and printer lookups write into shared static memory classes.
 */
using System;
using System.Linq;
using System.Text;
using GstBilling.MemoryTable;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Data;
using GstBilling.AppClass;
using GstBilling.DbClass;
using System.Text.RegularExpressions;

namespace GstBilling.Printing.Reports
{
    class clsSundryDebitorCreditorListPrint : clsDotMatrixCommand
    {
        #region Variables

        /// <summary>
        /// Firm whose name, address and printer settings are used; 0 means several firms, and
        /// printer settings then come from the first firm.
        /// </summary>
        internal int BNAME_ID;
        /// <summary>
        /// The values 6 and 8 pick those page commands and line counts; anything else uses the
        /// 12-inch values, though in getDetails only 12 triggers page breaks.
        /// </summary>
        internal int PAPER_SIZE;
        bool IS_LASER = false;
        internal string RPT_NARR;
        internal DataTable dtData;
        /// <summary>
        /// getFooter compares the totals as text with "0.00", so they must be formatted with
        /// exactly two decimals for the zero checks to match.
        /// </summary>
        internal string TOTAL_DEBIT;
        internal string TOTAL_CREDIT;
        #endregion

        internal StringBuilder genratePrn()
        {
            return getDetails();
        }

        /// <summary>
        /// Any exception, including one from building the text, is shown in a message box and not
        /// rethrown. For 'D' the text has unicode characters removed and goes raw to the default
        /// printer; otherwise it is printed as a laser PrintDocument.
        /// </summary>
        internal void printToPrinter()
        {
            try
            {
                StringBuilder generatedPrint = genratePrn();
                if (BNAME_ID != 0)
                    clsPrinterStaticMember.getDetailByBnameId(BNAME_ID);
                else
                    clsPrinterStaticMember.getDetailByBnameId(clsStaticMember.getFirmIdOfFirstPakaa());
                if (clsPrinterStaticMember.F_PRINTER == 'D')
                {
                    PrinterSettings ps = new PrinterSettings();
                    RawPrinterHelper.Print(ps.PrinterName, clsStringFormating.removeUnicodeChar(generatedPrint));
                }
                else
                {
                    PrintDocument pd = new laserPrint().PrintToLaser(generatedPrint,false);
                    pd.Print();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private StringBuilder AddColumns()
        {
            StringBuilder strHeader = new StringBuilder();
            strHeader.Append(cpi12_on);
            strHeader.AppendLine("──────────────────────────────────────────────────────────────────────────────────────────");
            strHeader.AppendLine(" Sl. Account Name                                                                 Balance ");
            strHeader.AppendLine("──────────────────────────────────────────────────────────────────────────────────────────");
            return strHeader;
        }

        private StringBuilder getHeader()
        {
            IS_LASER = MemoryTable.clsPrinterStaticMember.F_PRINTER == 'D' ? false : true;
        StringBuilder strHeader = new StringBuilder();

        if (PAPER_SIZE == 6)
            strHeader.AppendLine(clsDotMatrixCommand.page6);
        else if (PAPER_SIZE == 8)
            strHeader.AppendLine(clsDotMatrixCommand.page8);
        else
            strHeader.AppendLine(clsDotMatrixCommand.page12WithoutFeed);

        // With no firm, the shared clsBnameMemory.N_NAME is overwritten with "Multiple Company"
        // and no address line is added, so the header is one line shorter.
        if (BNAME_ID != 0)
            clsBnameMemory.getDetailByBnameId(BNAME_ID);
        else
            clsBnameMemory.N_NAME = "Multiple Company";
        strHeader.AppendLine(clsDotMatrixCommand.cpi12_on + clsDotMatrixCommand.bold_on + clsStringFormating.PadBoth(clsBnameMemory.N_NAME, 96));
        if (BNAME_ID != 0)
        {
            string Address = clsBnameMemory.N_ADD + ", " + clsBnameMemory.N_CITY;
            strHeader.AppendLine(clsDotMatrixCommand.cpi12_on + clsStringFormating.PadBoth(Address, 96));
        }
        strHeader.AppendLine(clsDotMatrixCommand.cpi12_on + clsDotMatrixCommand.bold_on + clsStringFormating.PadBoth(RPT_NARR, 96));
        return strHeader;
    }

        private StringBuilder getDetails()
        {   
            if (BNAME_ID != 0)
                clsPrinterStaticMember.getDetailByBnameId(BNAME_ID);
            else
                clsPrinterStaticMember.getDetailByBnameId(clsStaticMember.getFirmIdOfFirstPakaa());
            IS_LASER = MemoryTable.clsPrinterStaticMember.F_PRINTER == 'D' ? false : true;
            StringBuilder strHeader = getHeader();
            StringBuilder strColumns = AddColumns();
            StringBuilder strFooter = getFooter();

            // Reserved lines are found by counting line breaks, with one taken off the header
            // count. For example, a four-line firm header and three column lines give 3 + 3 = 6
            // lines per page.
            int totalUsedLine = Regex.Matches(strHeader.ToString(), Environment.NewLine).Count-1 + Regex.Matches(strColumns.ToString(), Environment.NewLine).Count;
            int footerLines = Regex.Matches(strFooter.ToString(), Environment.NewLine).Count;
            StringBuilder strPrint = new StringBuilder();
            int usedLines = 0;
            DataRow row;
            string line;
            bool isNewPage = true;
            int page = 0;
            for (int i = 0; i < dtData.Rows.Count; i++)
            {
                usedLines++;
                line = "";
                row = dtData.Rows[i];
                // The header is written on the first row of each page, so an empty dtData prints
                // no header, only the footer.
                if (isNewPage)
                {
                    page += 1;
                    strPrint.Append(clsDotMatrixCommand.cpi15_off);
                    strPrint.Append(getHeader().ToString());
                    strPrint.Append(AddColumns().ToString());
                    isNewPage = false;
                }
                // If LinesIn8Inch were 60 and 6 lines were reserved, the 54th row on a page would
                // set isNewPage.
                if (PAPER_SIZE == 6)
                {
                    if ((usedLines + totalUsedLine) >= clsDotMatrixCommand.LinesIn6Inch)
                    {
                        isNewPage = true;
                    }
                }
                else if (PAPER_SIZE == 8)
                {
                    if ((usedLines + totalUsedLine) >= clsDotMatrixCommand.LinesIn8Inch)
                    {
                        isNewPage = true;
                    }
                }
                else if (PAPER_SIZE == 12)
                {
                    if ((usedLines + totalUsedLine) >= clsDotMatrixCommand.LinesIn12Inch)
                    {
                        isNewPage = true;
                    }
                }

                // dtData must have "sl", "particular" and "bal" columns; each value is passed with
                // width 4, 68 or 15 and a side flag.
                line = clsStringFormating.removeIfMoreThanLength(row["sl"].ToString(), 4, "R") + " "
               + clsStringFormating.removeIfMoreThanLength(row["particular"].ToString(), 68, "L") + " "
               + clsStringFormating.removeIfMoreThanLength(row["bal"].ToString(), 15, "R");

                strPrint.AppendLine(line);
                // No form feed follows the last row, so the footer check decides whether the final
                // page continues.
                if (isNewPage && i < dtData.Rows.Count - 1)
                {
                    strPrint.AppendLine(clsDotMatrixCommand.formfeed);
                    usedLines = 0;
                }
            }
            int pageLines=0;
            if (PAPER_SIZE == 6)
            {
                pageLines = clsDotMatrixCommand.LinesIn6Inch;
            }
            else if (PAPER_SIZE == 8)
            {
                pageLines = clsDotMatrixCommand.LinesIn8Inch;
            }
            else
            {
                pageLines = clsDotMatrixCommand.LinesIn12Inch;
            }
            // usedLines counts the rows since the last form feed, so this gives the space left on
            // the last page; if the footer does not fit, it starts a new page.
            int remainingLines = (pageLines - (usedLines + totalUsedLine));
            if (remainingLines >= footerLines)
                strPrint.Append(strFooter.ToString());
            else
            {
                strPrint.AppendLine(clsDotMatrixCommand.formfeed);
                strPrint.Append(strFooter.ToString());
            }


            strPrint.Append(clsDotMatrixCommand.formfeed);

            return strPrint;
        }

        private StringBuilder getFooter()
        {
            StringBuilder strFooter = new StringBuilder();
            strFooter.AppendLine("".PadLeft(89, '─'));
            // When both totals are "0.00", only the two rule lines are printed.
            if (TOTAL_CREDIT != "0.00" && TOTAL_DEBIT != "0.00")
                strFooter.AppendLine("     TOTAL".PadRight(55, ' ') + TOTAL_DEBIT.PadLeft(15, ' ') + "DB" + TOTAL_CREDIT.PadLeft(15, ' ') + "CR");
            else if (TOTAL_CREDIT == "0.00" && TOTAL_DEBIT != "0.00")
                strFooter.AppendLine("     TOTAL".PadRight(70, ' ') + TOTAL_DEBIT.PadLeft(15, ' ') + "DB");
            else if (TOTAL_DEBIT == "0.00" && TOTAL_CREDIT != "0.00")
                strFooter.AppendLine("     TOTAL".PadRight(70, ' ') + TOTAL_CREDIT.PadLeft(15, ' ') + "CR");
            strFooter.AppendLine("".PadLeft(89, '─'));
            return strFooter;
        }

    }
}
