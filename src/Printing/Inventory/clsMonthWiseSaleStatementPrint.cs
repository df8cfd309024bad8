/*
 * Prints a product-by-month sales table from dtData: one line per row, with twelve monthly figures
 * from April to March and a total. genratePrn returns the text and printToPrinter prints it; both
 * go through getDetails. getDetails loads printer details, counts the lines the header and column
 * heading take, and repeats them on each new page. Rows and heading are written after cpi15_on,
 * while the firm header uses cpi12_on. getFooter is empty, so the report ends with the last row
 * and a form feed.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.MemoryTable;

namespace GstBilling.Printing.Inventory
{
    class
        clsMonthWiseSaleStatementPrint : clsDotMatrixCommand
    {
        /// <summary>
        /// Zero gives a "Multiple Company" heading with no address and takes printer details from
        /// getFirmIdOfFirstPakaa. Only PAPER_SIZE 6, 8 and 12 lead to page breaks.
        /// </summary>
        internal int BNAME_ID, PAPER_SIZE;
        bool IS_LASER;
        /// <summary>
        /// Each adds one header line when not null or empty, which also raises the count of heading
        /// lines per page.
        /// </summary>
        internal String COMPANY;
        internal String DIVISION;
        /// <summary>
        /// Needs pname, pck, tot and columns named "1" to "12", one for each month.
        /// </summary>
        internal DataTable dtData;
        internal System.Text.StringBuilder genratePrn()
        {
            return getDetails();
        }
        /// <summary>
        /// Any exception from building or printing is caught and its message shown in a MessageBox,
        /// so nothing prints and the method still returns normally. Printer details are reloaded
        /// after the text is built and before F_PRINTER is read.
        /// </summary>
        internal void printToPrinter()
        {
            try
            {
                System.Text.StringBuilder prn = genratePrn();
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
                    System.Drawing.Printing.PrinterSettings ps = new System.Drawing.Printing.PrinterSettings();
                    RawPrinterHelper.Print(ps.PrinterName, clsStringFormating.removeUnicodeChar(prn));
                }
                else
                {
                    laserPrint laserPrint = new laserPrint();
                    System.Drawing.Printing.PrintDocument pd = laserPrint.PrintToLaser(prn, false);
                    pd.Print();
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
        }

        /// <summary>
        /// Thirteen 8-character fields plus 25 and 6 give rows of 135 characters, wider than the 96
        /// the header centres in.
        /// </summary>
        System.Text.StringBuilder AddColumns()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append(cpi15_on + bold_on);
            sb.AppendLine("──────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────");
            sb.AppendLine("PRODUCT NAME              Pack.   April      May   June    July  August    Sept. Octob.  Novem.  Decem.    Jan.   Feb.  March    Total");
            sb.AppendLine("──────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────");
            sb.Append(bold_off);
            return sb;
        }

        /// <summary>
        /// Runs once for measuring and once per page. The company and division lines come last;
        /// with both set and a single firm, the header has six AppendLine calls.
        /// </summary>
        System.Text.StringBuilder getHeader()
        {
            IS_LASER = clsPrinterStaticMember.F_PRINTER == 'D' ? false : true;
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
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

            if (BNAME_ID != 0)
            {
                clsBnameMemory.getDetailByBnameId(BNAME_ID);
            }
            else
            {
                clsBnameMemory.N_NAME = "Multiple Company";
            }
            sb.AppendLine(normal + cpi12_on + bold_on + clsStringFormating.PadBoth(clsBnameMemory.N_NAME, 96));

            if (BNAME_ID != 0)
            {
                String Address1 = clsBnameMemory.N_ADD + ", " + clsBnameMemory.N_CITY;
                sb.AppendLine(normal + cpi12_on + clsStringFormating.PadBoth(Address1, 96));
            }

            String report_title = "Month-Wise Sale Statement";
            sb.AppendLine(normal + cpi12_on + bold_on + clsStringFormating.PadBoth(report_title, 96) + bold_off);

            if (!string.IsNullOrEmpty(COMPANY))
            {
                sb.AppendLine(normal + "Name of Company :-" + COMPANY);
            }
            if (!string.IsNullOrEmpty(DIVISION))
            {
                sb.AppendLine(normal + "Name of Division :-" + DIVISION);
            }
            return sb;
        }

        /// <summary>
        /// Uses the same measure, write and footer sequence, but every row has one layout and there
        /// is no ctrl column. cpi15_off is written before each header, and AddColumns writes
        /// cpi15_on again.
        /// </summary>
        System.Text.StringBuilder getDetails()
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
            System.Text.StringBuilder Header = getHeader();
            System.Text.StringBuilder Fields = AddColumns();
            System.Text.StringBuilder Footer = getFooter();
            // For one firm with COMPANY and DIVISION set, total is 6 - 1 + 3 = 8. With neither set
            // it is 4 - 1 + 3 = 6, and with BNAME_ID zero and neither set it is 5. Each case
            // assumes the page string adds no breaks.
            int total = System.Text.RegularExpressions.Regex.Matches(Header.ToString(), System.Environment.NewLine).Count - 1 +
                        System.Text.RegularExpressions.Regex.Matches(Fields.ToString(), System.Environment.NewLine).Count;
            int footerCount = System.Text.RegularExpressions.Regex.Matches(Footer.ToString(), System.Environment.NewLine).Count;
            System.Text.StringBuilder text = new System.Text.StringBuilder();
            int line = 0;
            DataRow dr;
            bool addHeader = true;
            int pg = 0;
            for (int i = 0; i < dtData.Rows.Count; i++)
            {
                dr = dtData.Rows[i];
                // True on the first row and after every break, so each page's header is built from
                // the shared state at that moment.
                if (addHeader)
                {
                    pg++;
                    text.Append(cpi15_off);
                    text.Append(getHeader().ToString());
                    text.Append(AddColumns().ToString());
                    addHeader = false;
                }

                //--- Paper 6, 8 or 12 Inch Code ---->
                if (PAPER_SIZE == 6)
                {
                    // For example, with total = 7 and a hypothetical limit of 40 lines, a break is
                    // flagged at the 33rd row, which fills the page.
                    if (line + 1 + total >= LinesIn6Inch)
                    {
                        addHeader = true;
                    }
                }
                else if (PAPER_SIZE == 8)
                {
                    if (line + 1 + total >= LinesIn8Inch)
                    {
                        addHeader = true;
                    }
                }
                else if ((PAPER_SIZE == 12))
                {
                    // Only exactly 12 is tested. Other PAPER_SIZE values never flag a break,
                    // although the header and footer code treat them as 12.
                    if (line + 1 + total >= LinesIn12Inch)
                    {
                        addHeader = true;
                    }
                }

                // Fields run together with no separators: product 25, pack 6, then month columns
                // "4" to "12" and "1" to "3", then tot, each 8. This order matches the April to
                // March heading. A DBNull value passes an empty string.
                text.AppendLine(
                    //Product
                    clsStringFormating.removeIfMoreThanLength(dr["pname"].ToString(), 25, "L") +
                    //Pack
                     clsStringFormating.removeIfMoreThanLength(dr["pck"].ToString(), 6, "L") +
                    //4
                     clsStringFormating.removeIfMoreThanLength(dr["4"].ToString(), 8, "R") +
                    //5
                     clsStringFormating.removeIfMoreThanLength(dr["5"].ToString(), 8, "R") +
                    //6
                     clsStringFormating.removeIfMoreThanLength(dr["6"].ToString(), 8, "R") +
                    //7
                     clsStringFormating.removeIfMoreThanLength(dr["7"].ToString(), 8, "R") +
                    //8
                     clsStringFormating.removeIfMoreThanLength(dr["8"].ToString(), 8, "R") +
                    //9
                     clsStringFormating.removeIfMoreThanLength(dr["9"].ToString(), 8, "R") +
                    //10
                     clsStringFormating.removeIfMoreThanLength(dr["10"].ToString(), 8, "R") +
                    //11
                     clsStringFormating.removeIfMoreThanLength(dr["11"].ToString(), 8, "R") +
                    //12
                     clsStringFormating.removeIfMoreThanLength(dr["12"].ToString(), 8, "R") +
                    //1
                     clsStringFormating.removeIfMoreThanLength(dr["1"].ToString(), 8, "R") +
                    //2
                     clsStringFormating.removeIfMoreThanLength(dr["2"].ToString(), 8, "R") +
                    //3
                     clsStringFormating.removeIfMoreThanLength(dr["3"].ToString(), 8, "R") +
                    //tot
                     clsStringFormating.removeIfMoreThanLength(dr["tot"].ToString(), 8, "R")
                    );
                line += 1;
                // No break after the last row; the closing form feed comes from the footer step.
                if (addHeader && i < (dtData.Rows.Count - 1))
                {
                    text.AppendLine(formfeed);
                    line = 0;
                }
            }
            int no_of_lines = 0;
            if (PAPER_SIZE == 6)
            {
                no_of_lines = LinesIn6Inch;
            }
            else if (PAPER_SIZE == 8)
            {
                no_of_lines = LinesIn8Inch;
            }
            else
            {
                no_of_lines = LinesIn12Inch;
            }
            // footerCount is 0, so even a full page, where line + total equals the limit, leaves 0
            // and takes the first branch with its empty footer. Only a negative value adds an
            // extra form feed. That happens when PAPER_SIZE is not 6, 8 or 12 and the rows run
            // past the 12 limit.
            int linesBlank = no_of_lines - (line + total);
            if (linesBlank >= footerCount)
            {
                text.Append(Footer.ToString());
            }
            else
            {
                text.AppendLine(formfeed);
                text.Append(Footer.ToString());
            }
            text.Append(formfeed);
            return text;
        }

        /// <summary>
        /// Empty, so footerCount is 0. Any line added here would be counted by footerCount and
        /// placed by the linesBlank test in getDetails.
        /// </summary>
        System.Text.StringBuilder getFooter()
        {
            return new System.Text.StringBuilder();
        }
    }
}
