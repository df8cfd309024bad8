/*
 * Turns the rows of dtData into a paged cash realisation report and prints it through
 * RawPrinterHelper or a laserPrint document. genratePrn and printToPrinter both run getDetails. It
 * loads printer details for the firm and counts the lines taken by the header, column heading and
 * footer. It then writes rows, repeating header and heading whenever a page fills. Header text
 * comes from shared clsBnameMemory state, which is reloaded for each page.
 */
using System;
using System.Windows.Forms;
using GstBilling.MemoryTable;
using System.Data;
using GstBilling.AppClass;

namespace GstBilling.Printing.DayBook
{
    class
        clsCashRealisationRegisterPrint : clsDotMatrixCommand
    {
        /// <summary>
        /// BNAME_ID zero means several firms: the header shows "Multiple Company" with no address,
        /// and printer details come from getFirmIdOfFirstPakaa. PAPER_SIZE 6 and 8 select those
        /// limits, and any other value is laid out as 12.
        /// </summary>
        internal int BNAME_ID, PAPER_SIZE;
        bool IS_LASER;
        internal DateTime STDT, ENDDT;
        /// <summary>
        /// Needs ctrl, billNO, pname and amt columns; ctrl chooses how each row is laid out.
        /// </summary>
        internal DataTable dtData;
        internal string TOT_BALANCE;

        internal System.Text.StringBuilder genratePrn()
        {
            return getDetails();
        }
        /// <summary>
        /// The text is built first, and printer details are then reloaded so that F_PRINTER matches
        /// this firm. 'D' sends the text through removeUnicodeChar to the default printer that a
        /// new PrinterSettings names. Any other value prints a laserPrint document. Exceptions
        /// reach the caller.
        /// </summary>
        internal void printToPrinter()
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
        System.Text.StringBuilder AddColumns()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append(cpi12_on + bold_on);
            sb.AppendLine("─────────────────────────────────────────────────────────────────────────────────────────────────────────");
            sb.AppendLine("Bill No.   │        Party Name/Address                                                        │ Amount   ");
            sb.AppendLine("─────────────────────────────────────────────────────────────────────────────────────────────────────────");
            sb.Append(bold_off);
            return sb;
        }

        /// <summary>
        /// Runs once for measuring and again at the top of every page. With BNAME_ID zero it writes
        /// "Multiple Company" into the shared clsBnameMemory.N_NAME and leaves out the address
        /// line, which changes the line count.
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

            String report_title = "Cash Realisation Register From " + STDT.ToString("dd-MMM-yyyy") + " To " + ENDDT.ToString("dd-MMM-yyyy");
            sb.AppendLine(normal + cpi12_on + bold_on + clsStringFormating.PadBoth(report_title, 96));

            return sb;
        }

        /// <summary>
        /// The limit test runs before a row is written and the break is written after it, so the
        /// row that reaches the limit still lands on the current page. With no rows, no header is
        /// written and the output is only the footer and a form feed.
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
            // Each AppendLine adds one match of Environment.NewLine. For one firm the header has
            // four lines and the heading three, so total is 4 - 1 + 3 = 6 when the page string
            // holds no break of its own. Without the address line it is 5.
            int total = System.Text.RegularExpressions.Regex.Matches(Header.ToString(), System.Environment.NewLine).Count - 1 +
                        System.Text.RegularExpressions.Regex.Matches(Fields.ToString(), System.Environment.NewLine).Count;
            int footerCount = System.Text.RegularExpressions.Regex.Matches(Footer.ToString(), System.Environment.NewLine).Count;
            System.Text.StringBuilder text = new System.Text.StringBuilder();
            int line = 0;
            DataRow dr;
            String temp = "";
            bool addHeader = true;
            int pg = 0;
            String daywisePname = "",ctrl="";
            for (int i = 0; i < dtData.Rows.Count; i++)
            {
                temp = "";
                dr = dtData.Rows[i];
                if (addHeader)
                {
                    pg++;
                    text.Append(cpi12_off);
                    text.Append(getHeader().ToString());
                    text.Append(AddColumns().ToString());
                    addHeader = false;
                }

                //--- Paper 6, 8 or 12 Inch Code ---->
                if (PAPER_SIZE == 6)
                {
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
                    // Only exactly 12 is tested here. A PAPER_SIZE other than 6, 8 or 12 never
                    // breaks a page, even though the header and footer code treat it as 12.
                    if (line + 1 + total >= LinesIn12Inch)
                    {
                        addHeader = true;
                    }
                }
                // 'date' rows show billNO alone in bold. 'daytot' rows print pname and amt in
                // bold, passed with 'R'. Anything else, including the empty string a DBNull gives,
                // is a detail row.
                ctrl = dr["ctrl"].ToString();
                if (ctrl == "date")
                {
                    daywisePname = dr["billNO"].ToString();
                    text.AppendLine(bold_on + daywisePname + bold_off);
                    line += 1;
                }
                else if (ctrl == "daytot")
                {
                    // Eleven spaces plus one fill the bill column and its separator, so pname and
                    // amt fall in the same 82 and 9 character fields as on detail rows.
                    temp = "".PadLeft(11, ' ') + " " + clsStringFormating.removeIfMoreThanLength(dr["pname"].ToString(), 82, "R") + "│" + clsStringFormating.removeIfMoreThanLength(dr["amt"].ToString(), 9, "R");
                    text.AppendLine(bold_on + temp + bold_off);
                    line += 1;
                }
                else
                {
                    temp = clsStringFormating.removeIfMoreThanLength(dr["billNO"].ToString(), 11, "L") + "│" + clsStringFormating.removeIfMoreThanLength(dr["pname"].ToString(), 82, "L") + "│" + clsStringFormating.removeIfMoreThanLength(dr["amt"].ToString(), 9, "R");
                    text.AppendLine(temp);
                    line += 1;
                }
                // No break is written after the last row; the footer test below decides that. line
                // is reset so the next page counts its rows from zero.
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
            // When the last row filled the page, no line is left, and then the footer goes to a
            // fresh page.
            int linesBlank = no_of_lines - (line + total);
            // The footer takes three lines. With a limit of 50 and total 6, 40 rows leave 4 lines
            // and the footer fits; 42 rows leave 2, so a form feed comes first.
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
        /// Its three line breaks give footerCount. The total is right-aligned to 105 characters, so
        /// TOT_BALANCE "1500.00" makes a 20-character string with 85 leading spaces. PadLeft does
        /// not cut a longer string.
        /// </summary>
        System.Text.StringBuilder getFooter()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.AppendLine("─────────────────────────────────────────────────────────────────────────────────────────────────────────");
            String Balnace = ("Grand Total :" + TOT_BALANCE).PadLeft(105, ' ');
            sb.AppendLine(bold_on + Balnace + bold_off);
            sb.AppendLine("─────────────────────────────────────────────────────────────────────────────────────────────────────────");
            return sb;
        }
    }
}
