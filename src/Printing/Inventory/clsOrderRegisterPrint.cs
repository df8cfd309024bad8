/*
 * Builds an order register for the STDT to ENDDT period as one text buffer and prints it raw or
 * through laserPrint. getDetails loads printer settings and measures the header and column block,
 * then walks dtData. A row with an empty ordNo is an order-total block taking three printed lines,
 * and any other row is one order line. Before writing each row it checks whether the row still
 * fits the page; if not, it writes a form feed, a new header and the column block. getHeader
 * writes into the shared clsBnameMemory.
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
    /// Callers fill dtData with ordNo, date, pname, qnt, free and val columns and set PAPER_SIZE,
    /// BNAME_ID, STDT and ENDDT; COMPANY is optional.
    /// </summary>
    internal class clsOrderRegisterPrint : clsDotMatrixCommand
    {
        internal int BNAME_ID;
        internal int PAPER_SIZE;
        bool IS_LASER;
        /// <summary>
        /// Used only in the header's period line, formatted dd/MM/yyyy; dtData is not filtered by
        /// it here.
        /// </summary>
        internal DateTime STDT;
        internal DateTime ENDDT;
        internal string COMPANY;
        internal DataTable dtData;

        internal StringBuilder genratePrn()
        {
            return getDetails();
        }

        /// <summary>
        /// Any exception from building or printing is caught and its message shown in a MessageBox,
        /// so callers never receive it. The printer choice follows F_PRINTER as loaded after the
        /// text is built: 'D' goes raw to the default printer after removeUnicodeChar, and other
        /// values go through laserPrint.
        /// </summary>
        internal void printToPrinter()
        {
            try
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
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// Three line breaks that getDetails counts into headerRows; bold is switched off at the
        /// end.
        /// </summary>
        StringBuilder AddColumns()
        {
            StringBuilder strBil = new StringBuilder();
            strBil.Append(cpi12_on + bold_on);
            strBil.AppendLine("───────────────────────────────────────────────────────────────────────────────────────────────");
            strBil.AppendLine("Order No.│   Date   │           Product Name              │     Qty     │   Free   │   Value   ");
            strBil.AppendLine("───────────────────────────────────────────────────────────────────────────────────────────────");
            strBil.Append(bold_off);
            return strBil;
        }

        /// <summary>
        /// Adds a period line after the title, so the header has four to six line breaks: page
        /// string, name, optional address, title, period and optional company. The title line ends
        /// with bold_off.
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
            string strStmt = "Order Register";
            strBil.AppendLine(normal + cpi12_on + bold_on + clsStringFormating.PadBoth(strStmt, 96) + bold_off);
            string strdt = "Period From : " + STDT.ToString("dd/MM/yyyy") + " To " + ENDDT.ToString("dd/MM/yyyy");
            strBil.AppendLine(strdt);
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
            // With a non-zero BNAME_ID and no COMPANY the header has five line breaks, so
            // headerRows = 5 - 1 + 3 = 7.
            int headerRows = Regex.Matches(strHeader.ToString(), System.Environment.NewLine).Count - 1 + Regex.Matches(strColnms.ToString(), System.Environment.NewLine).Count;  //header Rows includes reset doc,header,columns.
            int footerRows = Regex.Matches(strFooter.ToString(), System.Environment.NewLine).Count;

            StringBuilder strDetails = new StringBuilder();
            int countLines = 0;
            DataRow dr;
            string str = "";
            // True at the start so the first row gets a header; count is still 0 then, so no form
            // feed goes before it.
            bool printFooter = true;

            int count = 0;
            for (int i = 0; i < dtData.Rows.Count; i++)
            {
                str = "";
                dr = dtData.Rows[i];
                // The check counts this row's lines too, so a row that would not fit on the
                // current page starts a new page.
                int rowLines = string.IsNullOrEmpty(dr["ordNo"].ToString()) ? 3 : 1;
                // The test is strict, so a row may end exactly on the limit. Example with
                // headerRows 7, a 60-line page and countLines 51: a detail row gives 59 and stays,
                // while a total row gives 61 and opens a new page. PAPER_SIZE values outside 6, 8
                // and 12 never break.
                if (PAPER_SIZE == 6)
                {
                    if (countLines + rowLines + headerRows > LinesIn6Inch)
                    {
                        printFooter = true;
                        countLines = 0;

                    }
                }
                else if (PAPER_SIZE == 8)
                {
                    if (countLines + rowLines + headerRows > LinesIn8Inch)
                    {
                        printFooter = true;
                        countLines = 0;

                    }
                }
                else if (PAPER_SIZE == 12)
                {
                    if (countLines + rowLines + headerRows > LinesIn12Inch)
                    {
                        printFooter = true;
                        countLines = 0;
                    }
                }
                // The form feed goes before the new header and only once count is above 0, so
                // pages after the first start with it and nothing follows the last row.
                if (printFooter)
                {
                    if (count > 0)
                    {
                        strDetails.AppendLine(formfeed);
                    }
                    count++;
                    strDetails.Append(cpi12_off);
                    strDetails.Append(getHeader().ToString());
                    strDetails.Append(AddColumns().ToString());
                    printFooter = false;
                }
                if (string.IsNullOrEmpty(dr["ordNo"].ToString()))
                {
                    // "Order Total  │" right-aligned to 59 characters puts its bar at position 59,
                    // under the bar after the product column. val right-aligned in the remaining
                    // 36 characters ends at position 95 like the order lines. The rules above and
                    // below make three lines, matching rowLines.
                    string totl = "Order Total  │".PadLeft(59, ' ') + dr["val"].ToString().PadLeft(36, ' ');
                    strDetails.AppendLine("───────────────────────────────────────────────────────────────────────────────────────────────");
                    strDetails.AppendLine(totl);
                    strDetails.AppendLine("───────────────────────────────────────────────────────────────────────────────────────────────");
                }
                else
                {
                    // Field widths 9, 10, 37, 13, 10 and 11 with a bar between each give 95
                    // characters, with bars at positions 10, 21, 59, 73 and 84.
                    str = clsStringFormating.removeIfMoreThanLength(dr["ordNo"].ToString(), 9, "R") +
               "│" + clsStringFormating.removeIfMoreThanLength(dr["date"].ToString(), 10, "L") +
               "│" + clsStringFormating.removeIfMoreThanLength(dr["pname"].ToString(), 37, "L") +
               "│" + clsStringFormating.removeIfMoreThanLength(dr["qnt"].ToString(), 13, "R") +
               "│" + clsStringFormating.removeIfMoreThanLength(dr["free"].ToString(), 10, "R") +
                "│" + clsStringFormating.removeIfMoreThanLength(dr["val"].ToString(), 11, "R");
                    strDetails.AppendLine(str);
                }
                // Added after the row is written, so countLines holds only the lines already on
                // the current page when the next row is checked.
                countLines += rowLines;
            }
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
            // countLines covers the last page only, since it is reset at each break. getFooter is
            // empty, so footerRows is 0 and the else branch runs only when availLines is negative.
            int availLines = totlLines - (countLines + headerRows);
            if (availLines >= footerRows)
            {
                strDetails.Append(strFooter.ToString());
            }
            else
            {
                strDetails.AppendLine(formfeed);
                strDetails.Append(strFooter.ToString());
            }
            // Ends with a form feed whichever branch ran.
            strDetails.Append(formfeed);
            return strDetails;
        }

        StringBuilder getFooter()
        {
            return new StringBuilder();
        }
    }
}
