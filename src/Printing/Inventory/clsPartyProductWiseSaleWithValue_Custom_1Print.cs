/*
 * Builds a party and product wise sales listing with amounts for the STDT to ENDDT period and
 * prints it raw or through laserPrint. getDetails walks dtData. A row with an empty amt prints as
 * a bold party heading, and a row with both amt and sl prints as a detail line. Every row adds one
 * to countLines, and when that count plus the header height reaches the page limit, a form feed
 * follows the row and the next row opens with a new header and column block. The run ends with a
 * rule and a Grand Total footer from TOTAL, moved to a new page when too few lines remain.
 */
using System;
using System.Drawing.Printing;
using System.Linq;
using System.Text;
using GstBilling.AppClass;
using GstBilling.MemoryTable;
using System.Windows.Forms;
using System.Data;
using System.Text.RegularExpressions;

namespace GstBilling.Printing.Inventory
{
    /// <summary>
    /// Callers set dtData (columns amt, sl, pname, pck, billNo, date, qnt, rate), TOTAL, STDT,
    /// ENDDT, PAPER_SIZE and BNAME_ID before printing; COMPANY is optional.
    /// </summary>
    internal class clsPartyProductWiseSaleWithValue_Custom_1Print : clsDotMatrixCommand
    {
        internal int BNAME_ID;
        internal int PAPER_SIZE;
        bool IS_LASER;
        internal DateTime STDT;
        internal DateTime ENDDT;
        internal string COMPANY;
        internal DataTable dtData;
        /// <summary>
        /// Printed as the grand total with two decimals; not computed from dtData here.
        /// </summary>
        internal decimal TOTAL;

        internal StringBuilder genratePrn()
        {
            return getDetails();
        }

        /// <summary>
        /// Builds the text first, then loads printer settings and reads F_PRINTER: 'D' sends the
        /// removeUnicodeChar result raw to the default printer, and other values go through
        /// laserPrint. Exceptions are not caught here.
        /// </summary>
        internal void printToPrinter()
        {
            StringBuilder strBil = genratePrn();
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
                PrinterSettings pS = new PrinterSettings();
                RawPrinterHelper.Print(pS.PrinterName, clsStringFormating.removeUnicodeChar(strBil));
            }
            else
            {
                laserPrint lp = new laserPrint();
                PrintDocument pD = lp.PrintToLaser(strBil, false);
                pD.Print();
            }
        }

        /// <summary>
        /// Uses cpi15_on, while getHeader's lines use cpi12_on; getDetails writes cpi15_off before
        /// each page's header. Its three line breaks count into headerRows.
        /// </summary>
        StringBuilder AddColumns()
        {
            StringBuilder strBil = new StringBuilder();
            strBil.Append(cpi15_on + bold_on);
            strBil.AppendLine("───────────────────────────────────────────────────────────────────────────────────────────────────────────");
            strBil.AppendLine("Sl.No.   Party Name                                Bill No.   Date          Qty.      Rate         Amount  ");
            strBil.AppendLine("───────────────────────────────────────────────────────────────────────────────────────────────────────────");
            strBil.Append(bold_off);
            return strBil;
        }

        /// <summary>
        /// The title carries the period in dd/MM/yyyy. The lines are the page string, the name, an
        /// optional address, the title and an optional company line.
        /// </summary>
        StringBuilder getHeader()
        {
            IS_LASER = clsPrinterStaticMember.F_PRINTER == 'D' ? false : true;
            StringBuilder strBil = new StringBuilder();
            if (PAPER_SIZE == 6)
                strBil.AppendLine(page6);
            else if (PAPER_SIZE == 8)
                strBil.AppendLine(page8);
            else
                strBil.AppendLine(page12WithoutFeed);
            if (BNAME_ID != 0)
            {
                clsBnameMemory.getDetailByBnameId(BNAME_ID);
            }
            else
            {
                clsBnameMemory.N_NAME = "Multiple Company";
            }
            strBil.AppendLine(normal + cpi12_on + bold_on + clsStringFormating.PadBoth(clsBnameMemory.N_NAME, 96));
            if (BNAME_ID != 0)
            {
                string str = clsBnameMemory.N_ADD + ", " + clsBnameMemory.N_CITY;
                strBil.AppendLine(normal + cpi12_on + clsStringFormating.PadBoth(str, 96));
            }
            string strStmt = "Party+Product Wise  Sales from " + STDT.ToString("dd/MM/yyyy") + " TO " + ENDDT.ToString("dd/MM/yyyy");
            strBil.AppendLine(normal + cpi12_on + bold_on + clsStringFormating.PadBoth(strStmt, 96));
            if (!string.IsNullOrEmpty(COMPANY))
            {
                strBil.AppendLine(normal + "Name of Company :-" + COMPANY);
            }
            return strBil;
        }
        StringBuilder getDetails()
        {
            if (BNAME_ID != 0)
            {
                clsPrinterStaticMember.getDetailByBnameId(BNAME_ID);
            }
            else
                clsPrinterStaticMember.getDetailByBnameId(clsStaticMember.getFirmIdOfFirstPakaa());
            IS_LASER = clsPrinterStaticMember.F_PRINTER == 'D' ? false : true;
            StringBuilder strHeader = getHeader();
            StringBuilder strColnms = AddColumns();
            StringBuilder strFooter = getFooter();
            // Example: a non-zero BNAME_ID and no COMPANY give 4 - 1 + 3 = 6.
            int headerRows = Regex.Matches(strHeader.ToString(), System.Environment.NewLine).Count - 1 + Regex.Matches(strColnms.ToString(), System.Environment.NewLine).Count;  //header Rows includes reset doc,header,columns.
            // getFooter writes a total line and a rule, so footerRows is 2.
            int footerRows = Regex.Matches(strFooter.ToString(), System.Environment.NewLine).Count;

            StringBuilder strDetails = new StringBuilder();
            int countLines = 0;
            DataRow dr;
            string str = "";
            bool printFooter = true;

            int count = 0;
            for (int i = 0; i < dtData.Rows.Count; i++)
            {
                // Incremented for every dtData row, including rows that print nothing.
                countLines++;
                str = "";
                dr = dtData.Rows[i];
                if (printFooter)
                {
                    count++;
                    strDetails.Append(cpi15_off);
                    strDetails.Append(getHeader().ToString());
                    strDetails.Append(AddColumns().ToString());
                    printFooter = false;
                }
                // countLines is not reset at this check but only where the form feed is written. A
                // break set off by the last row therefore leaves countLines high for the footer
                // check.
                if (PAPER_SIZE == 6)
                {
                    if (countLines + headerRows >= LinesIn6Inch)
                    {
                        printFooter = true;

                    }
                }
                else if (PAPER_SIZE == 8)
                {
                    if (countLines + headerRows >= LinesIn8Inch)
                    {
                        printFooter = true;

                    }
                }
                else if (PAPER_SIZE == 12)
                {
                    if (countLines + headerRows >= LinesIn12Inch)
                    {
                        printFooter = true;
                    }
                }
                // An empty amt marks a party heading; the name is passed to removeIfMoreThanLength
                // with width 70 and written in bold.
                if (string.IsNullOrEmpty(dr["amt"].ToString()))
                {
                    strDetails.AppendLine(bold_on + "Party Name :-> " + clsStringFormating.removeIfMoreThanLength(dr["pname"].ToString(), 70, "L") + bold_off);
                }
                else if (!string.IsNullOrEmpty(dr["sl"].ToString()) || string.IsNullOrEmpty(dr["amt"].ToString()))
                {
                    // Eight fields with widths 5, 35, 9, 6, 10, 9, 10 and 12, joined by single
                    // spaces: 96 + 7 = 103 characters.
                    str = clsStringFormating.removeIfMoreThanLength(dr["sl"].ToString(), 5, "R") +
                         " " + clsStringFormating.removeIfMoreThanLength(dr["pname"].ToString(), 35, "L") +
                         " " + clsStringFormating.removeIfMoreThanLength(dr["pck"].ToString(), 9, "L") +
                         " " + clsStringFormating.removeIfMoreThanLength(dr["billNo"].ToString(), 6, "L") +
                          " " + clsStringFormating.removeIfMoreThanLength(dr["date"].ToString(), 10, "L") +
                          " " + clsStringFormating.removeIfMoreThanLength(dr["qnt"].ToString(), 9, "R") +
                          " " + clsStringFormating.removeIfMoreThanLength(dr["rate"].ToString(), 10, "R") +
                          " " + clsStringFormating.removeIfMoreThanLength(dr["amt"].ToString(), 12, "R");
                    strDetails.AppendLine(str);
                }
                // Skipped for the last row, and countLines then keeps its value. If that row
                // reached the limit, availLines below is at most 0, which is less than footerRows
                // 2, so the footer moves to a new page.
                if (printFooter && i < dtData.Rows.Count - 1)
                {
                    strDetails.AppendLine(formfeed);
                    countLines = 0;
                }
            }

            string strln = "";
            strln = "───────────────────────────────────────────────────────────────────────────────────────────────────────────";
            int totlLines = 0;
            if (PAPER_SIZE == 6)
            {
                totlLines = LinesIn6Inch;
            }
            else if (PAPER_SIZE == 8)
            {
                totlLines = LinesIn8Inch;
            }
            else
            {
                totlLines = LinesIn12Inch;
            }
            // countLines is reset at each form feed, so this is the space left on the last page.
            // If the separator and footer do not fit, they move to a new page.
            int availLines = totlLines - (countLines + headerRows);
            if (availLines >= footerRows)
            {
                strDetails.AppendLine(strln);
                strDetails.Append(strFooter.ToString());
            }
            else
            {
                strDetails.AppendLine(formfeed);
                strDetails.AppendLine(strln);
                strDetails.Append(strFooter.ToString());
            }
            // A final form feed closes the last page.
            strDetails.Append(formfeed);
            return strDetails;
        }

        /// <summary>
        /// Example: TOTAL 1234.5 gives "Grand Total :1234.50", right-aligned in 97 characters and
        /// bold, followed by a rule, for two line breaks in all.
        /// </summary>
        StringBuilder getFooter()
        {
            StringBuilder strBil = new StringBuilder();
            string str = "Grand Total :" + TOTAL.ToString("0.00");
            strBil.AppendLine(bold_on + str.PadLeft(97, ' ') + bold_off);
            strBil.AppendLine("───────────────────────────────────────────────────────────────────────────────────────────────────────────");
            return strBil;
        }
    }
}
