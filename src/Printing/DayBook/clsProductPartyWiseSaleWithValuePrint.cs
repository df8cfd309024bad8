/*
 * Builds a dot-matrix text report of sales by product, with a bold product heading followed by the
 * party bills under it, and prints it. getDetails loads printer settings for the chosen firm and
 * measures the header, column and footer blocks in lines. It then writes the rows while counting
 * lines, so it can add form feeds and repeat the header and column titles on each page. Callers
 * set the fields, including dtData and TOTAL, before calling genratePrn or printToPrinter.
 */
using CrystalDecisions.CrystalReports.Engine;
using GstBilling.AppClass;
using GstBilling.MemoryTable;
using System;
using System.Data;
using System.Drawing.Printing;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace GstBilling.Printing.DayBook
{
    class clsProductPartyWiseSaleWithValuePrint : clsDotMatrixCommand
    {
        #region Global Variable
        /// <summary>
        /// Firm whose name, address and printer settings are used. A value of 0 prints "Multiple
        /// Company" with no address and takes printer settings from
        /// clsStaticMember.getFirmIdOfFirstPakaa.
        /// </summary>
        internal int BNAME_ID;
        /// <summary>
        /// 6, 8 or 12 selects the page-length command and the line limit per page. Any other value
        /// uses the 12-inch command and LinesIn12Inch for the footer, but never breaks pages in the
        /// row loop.
        /// </summary>
        internal int PAPER_SIZE;
        bool IS_LASER;
        internal DateTime STDT;
        internal DateTime ENDDT;
        internal string COMPANY;
        /// <summary>
        /// Rows are read by column name. An empty amt marks a product heading built from pname and
        /// pck. Otherwise sl, pname, billNo, date, qnt, free, amt, bat, mrp and exp fill one detail
        /// line.
        /// </summary>
        internal DataTable dtData;
        /// <summary>
        /// Printed once in the footer with two decimals; this class does not add it up from dtData.
        /// </summary>
        internal decimal TOTAL;
        #endregion

        #region Print using dot matrix Section
        internal StringBuilder genratePrn()
        {
            return getDetails();
        }
        /// <summary>
        /// Sends the text raw, with Unicode characters removed, to the default printer when the
        /// loaded firm's F_PRINTER is 'D'. Any other value prints through laserPrint.
        /// </summary>
        internal void printToPrinter()
        {
            StringBuilder sb = genratePrn();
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
                PrinterSettings localPrnSetting = new PrinterSettings();
                RawPrinterHelper.Print(localPrnSetting.PrinterName, clsStringFormating.removeUnicodeChar(sb));
            }
            else
            {
                laserPrint pd1 = new laserPrint();
                PrintDocument pd = pd1.PrintToLaser(sb, false);
                pd.Print();
            }
        }
        /// <summary>
        /// Column titles between two rules, in 15 cpi and bold. The 15 cpi setting stays on for the
        /// detail lines and is turned off before the next page header.
        /// </summary>
        private StringBuilder AddColumns()
        {
            StringBuilder sb1 = new StringBuilder();
            sb1.Append(cpi15_on + bold_on);
            sb1.AppendLine("──────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────");
            sb1.AppendLine("Sl.No.  Party Name                                Bill No. Date       Qty.   Deal     Amount  Batch No.      M.R.P.   Exp.");
            sb1.AppendLine("──────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────");
            sb1.Append(bold_off);
            return sb1;
        }

        /// <summary>
        /// Header for each page: the page-length command, the firm name centred in 96 columns, the
        /// address only for a single firm, the date-range title and, when COMPANY is set, a company
        /// line.
        /// </summary>
        private StringBuilder getHeader()
        {
            IS_LASER = clsPrinterStaticMember.F_PRINTER == 'D' ? false : true;
            StringBuilder sb = new StringBuilder();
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
            // Loads the firm into the shared static clsBnameMemory fields, or overwrites N_NAME
            // there in the multi-firm case.
            if (BNAME_ID != 0)
            {
                clsBnameMemory.getDetailByBnameId(BNAME_ID);
            }
            else
            {
                clsBnameMemory.N_NAME = "Multiple Company";
            }
            sb.AppendLine("" + normal + cpi12_on + bold_on + clsStringFormating.PadBoth(clsBnameMemory.N_NAME, 96));
            if (BNAME_ID != 0)
            {
                string addr = clsBnameMemory.N_ADD + ", " + clsBnameMemory.N_CITY;
                sb.AppendLine("" + normal + cpi12_on + clsStringFormating.PadBoth(addr, 96));
            }
            string header = "Product+Party-Wise  Sales from " + STDT.ToString("dd/MM/yyyy") + " TO " + ENDDT.ToString("dd/MM/yyyy");
            sb.AppendLine("" + normal + cpi12_on + bold_on + clsStringFormating.PadBoth(header, 96));
            if (!string.IsNullOrEmpty(COMPANY))
            {
                sb.AppendLine("" + normal + "Name of Company :-" + COMPANY);
            }
            return sb;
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
            IS_LASER = clsPrinterStaticMember.F_PRINTER == 'D' ? false : true;
            StringBuilder header = getHeader();
            StringBuilder columns = AddColumns();
            StringBuilder footer = getFooter();
            // Line counts come from counting line breaks. The header's count is reduced by one
            // before the column lines are added, and this single measurement is reused for every
            // page.
            int headerLine = Regex.Matches(header.ToString(), Environment.NewLine).Count - 1 + Regex.Matches(columns.ToString(), Environment.NewLine).Count;
            int footerLine = Regex.Matches(footer.ToString(), Environment.NewLine).Count;
            StringBuilder sb = new StringBuilder();
            int lineCountForEachPage = 0;
            DataRow dr;
            string lineData = "";
            bool reprintHeader = true;
            int pageNo = 0;
            for (int row = 0; row < dtData.Rows.Count; row++)
            {
                // The count rises before the page check, so the row about to be written is
                // included when testing whether the page is full.
                lineCountForEachPage++;
                lineData = "";
                dr = dtData.Rows[row];
                if (reprintHeader)
                {
                    pageNo++;
                    sb.Append(cpi15_off);
                    sb.Append(getHeader().ToString());
                    sb.Append(AddColumns().ToString());
                    reprintHeader = false;
                }
                // When the rows so far plus the header lines reach the page limit, the flag is set
                // and the count restarts. This row is still written, then a form feed follows and
                // the header repeats before the next row. For example, with headerLine 8 on a
                // 40-line page, the 32nd row reaches 40, so the page holds 32 rows.
                if (PAPER_SIZE == 6)
                {
                    if ((lineCountForEachPage + headerLine) >= LinesIn6Inch)
                    {
                        reprintHeader = true;
                        lineCountForEachPage = 0;
                    }
                }
                else if (PAPER_SIZE == 8)
                {
                    if ((lineCountForEachPage + headerLine) >= LinesIn8Inch)
                    {
                        reprintHeader = true;
                        lineCountForEachPage = 0;
                    }
                }
                else if (PAPER_SIZE == 12)
                {
                    if ((lineCountForEachPage + headerLine) >= LinesIn12Inch)
                    {
                        reprintHeader = true;
                        lineCountForEachPage = 0;
                    }
                }
                // A row with no amount prints as a bold product heading, with the name cut to 38
                // characters and the packing to 7.
                if (string.IsNullOrEmpty(dr["amt"].ToString()))
                {
                    sb.AppendLine(bold_on + "Product Name :-> " + clsStringFormating.removeIfMoreThanLength(dr["pname"].ToString(), 38, "L") + "  Packing :-> " + clsStringFormating.removeIfMoreThanLength(dr["pck"].ToString(), 7, "L") + bold_off);
                }
                else if (!string.IsNullOrEmpty(dr["sl"].ToString()) || string.IsNullOrEmpty(dr["amt"].ToString()))
                {
                    // Field widths follow the column titles. A row that has an amount but no
                    // serial number writes nothing, yet it still counts as a line.
                    lineData = clsStringFormating.removeIfMoreThanLength(dr["sl"].ToString(), 5, "R") + " " + clsStringFormating.removeIfMoreThanLength(dr["pname"].ToString(), 43, "L") + " " + clsStringFormating.removeIfMoreThanLength(dr["billNo"].ToString(), 6, "L") + " " + clsStringFormating.removeIfMoreThanLength(dr["date"].ToString(), 10, "L") + " " + clsStringFormating.removeIfMoreThanLength(dr["qnt"].ToString(), 6, "R") + " " + clsStringFormating.removeIfMoreThanLength(dr["free"].ToString(), 7, "L") + " " + clsStringFormating.removeIfMoreThanLength(dr["amt"].ToString(), 9, "R") + " " + clsStringFormating.removeIfMoreThanLength(dr["bat"].ToString(), 16, "L") + " " + clsStringFormating.removeIfMoreThanLength(dr["mrp"].ToString(), 7, "R") + " " + clsStringFormating.removeIfMoreThanLength(dr["exp"].ToString(), 5, "L");
                    sb.AppendLine(lineData);
                }
                if (reprintHeader)
                {
                    sb.AppendLine(formfeed);
                }
            }
            string lineAdd = "";
            lineAdd = "───────────────────────────────────────────────────────────────────────────────────────────────";
            int totalLine = 0;
            if (PAPER_SIZE == 6)
            {
                totalLine = LinesIn6Inch;
            }
            else if (PAPER_SIZE == 8)
            {
                totalLine = LinesIn8Inch;
            }
            else
            {
                totalLine = LinesIn12Inch;
            }
            // The footer stays on the current page when the lines left can hold it; otherwise a
            // form feed comes first. With no rows, no header is written, only the rule, footer and
            // feed. If the last row filled a page, its form feed has already run, so the footer
            // starts the next page without a header.
            int remaminingLine = totalLine - (lineCountForEachPage + headerLine);
            if (remaminingLine >= footerLine)
            {
                sb.AppendLine(lineAdd);
                sb.Append(footer.ToString());
            }
            else
            {
                sb.AppendLine(formfeed);
                sb.AppendLine(lineAdd);
                sb.Append(footer.ToString());
            }
            sb.Append(formfeed);
            return sb;
        }

        /// <summary>
        /// Grand total right-aligned to 77 characters in bold, followed by a rule. These two lines
        /// are what footerLine counts.
        /// </summary>
        private StringBuilder getFooter()
        {
            StringBuilder sb = new StringBuilder();
            string lineData = "Grand Total :" + TOTAL.ToString("0.00");
            sb.AppendLine(bold_on + lineData.PadLeft(77, ' ') + bold_off);
            sb.AppendLine("───────────────────────────────────────────────────────────────────────────────────────────────");
            return sb;
        }
        #endregion

    }
}
