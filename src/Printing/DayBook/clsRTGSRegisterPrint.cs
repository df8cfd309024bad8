/*
 * Produces the RTGS register as paged text from dtData and sends it to the firm's printer. Callers
 * set the fields and then call genratePrn for the text or printToPrinter to print it; both go
 * through getDetails. getDetails measures the fixed header, heading and footer blocks, then writes
 * each row with one of three layouts chosen by its ctrl value. It opens a new page with a fresh
 * header once rows plus heading lines reach the limit for PAPER_SIZE.
 */
using System;
using System.Windows.Forms;
using GstBilling.MemoryTable;
using System.Data;
using GstBilling.AppClass;

namespace GstBilling.Printing.DayBook
{
    class
        clsRtgsRegisterPrint : clsDotMatrixCommand
    {
        /// <summary>
        /// Zero gives a combined report: "Multiple Company" heading, no address line, and printer
        /// details from getFirmIdOfFirstPakaa.
        /// </summary>
        internal int BNAME_ID, PAPER_SIZE;
        bool IS_LASER;
        internal DateTime STDT, ENDDT;
        /// <summary>
        /// Needs ctrl, pname, chqNo, billNo, pdAmt and chqAmt columns.
        /// </summary>
        internal DataTable dtData;
        internal string TOT_BALANCE;

        internal System.Text.StringBuilder genratePrn()
        {
            return getDetails();
        }
        /// <summary>
        /// Printer details are loaded again after the text is built. F_PRINTER 'D' sends the text,
        /// passed through removeUnicodeChar, to the default printer via RawPrinterHelper; anything
        /// else prints a laserPrint document. Failures are not caught.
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
        /// <summary>
        /// Its three line breaks are part of total, so adding a heading line moves every page
        /// break.
        /// </summary>
        System.Text.StringBuilder AddColumns()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append(cpi12_on + bold_on);
            sb.AppendLine("─────────────────────────────────────────────────────────────────────────────────────────────────────────");
            sb.AppendLine("         Party Name/Address                              │    Ref.No.   │Bill No.│ Paid Amt. │RTGS Amount");
            sb.AppendLine("─────────────────────────────────────────────────────────────────────────────────────────────────────────");
            sb.Append(bold_off);
            return sb;
        }

        /// <summary>
        /// Called once to measure and again for every page. Any PAPER_SIZE except 6 or 8 gets
        /// page12WithoutFeed. The address and city line appears only when BNAME_ID is set, and the
        /// name and title are centred in 96 characters.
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

            String report_title = "RTGS Register From " + STDT.ToString("dd-MMM-yyyy") + " To " + ENDDT.ToString("dd-MMM-yyyy");
            sb.AppendLine(normal + cpi12_on + bold_on + clsStringFormating.PadBoth(report_title, 96));

            return sb;
        }

        /// <summary>
        /// Works in three stages: measure, write rows with page breaks, then place the footer. The
        /// limit test comes before a row is written and the break after it, so each page is filled
        /// exactly to the limit.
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
            // total is the header's line breaks minus one plus the heading's. For one firm that is
            // 4 - 1 + 3 = 6, assuming the page string adds no breaks; with BNAME_ID zero the
            // address is dropped and total is 5.
            int total = System.Text.RegularExpressions.Regex.Matches(Header.ToString(), System.Environment.NewLine).Count - 1 +
                        System.Text.RegularExpressions.Regex.Matches(Fields.ToString(), System.Environment.NewLine).Count;
            int footerCount = System.Text.RegularExpressions.Regex.Matches(Footer.ToString(), System.Environment.NewLine).Count;
            System.Text.StringBuilder text = new System.Text.StringBuilder();
            int line = 0;
            DataRow dr;
            String temp = "";
            bool addHeader = true;
            int pg = 0;
            String daywisePname = "", ctrl = "";
            for (int i = 0; i < dtData.Rows.Count; i++)
            {
                temp = "";
                dr = dtData.Rows[i];
                // Starts true so the first row opens page one. It is set again by the limit test
                // and cleared here.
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
                    // Only 12 is checked here, so a PAPER_SIZE such as 0 or 10 never breaks a
                    // page.
                    if (line + 1 + total >= LinesIn12Inch)
                    {
                        addHeader = true;
                    }
                }
                // 'date' rows print pname alone in bold, and 'daytot' rows print only the two
                // amounts in bold. Every other ctrl value, including an empty or DBNull one,
                // prints a full detail line.
                ctrl = dr["ctrl"].ToString();
                if (ctrl == "date")
                {
                    daywisePname = dr["pname"].ToString();
                    text.AppendLine(bold_on + daywisePname + bold_off);
                    line += 1;
                }
                else if (ctrl == "daytot")
                {
                    // 57 + 1 + 14 + 1 + 8 = 81 spaces cover the name, reference and bill fields
                    // with their separators. This puts pdAmt and chqAmt under the same columns as
                    // on detail rows.
                    temp = "".PadLeft(57, ' ') + " " + "".PadLeft(14, ' ') + " " + "".PadLeft(8, ' ') + "│" + clsStringFormating.removeIfMoreThanLength(dr["pdAmt"].ToString(), 11, "R") + "│" + clsStringFormating.removeIfMoreThanLength(dr["chqAmt"].ToString(), 11, "R");
                    text.AppendLine(bold_on + temp + bold_off);
                    line += 1;
                }
                else
                {
                    // Widths 57, 14, 8, 11 and 11 joined by four separators make 105 characters
                    // per line.
                    temp = clsStringFormating.removeIfMoreThanLength(dr["pname"].ToString(), 57, "L") + "│" + clsStringFormating.removeIfMoreThanLength(dr["chqNo"].ToString(), 14, "L") + "│" + clsStringFormating.removeIfMoreThanLength(dr["billNo"].ToString(), 8, "L") + "│" + clsStringFormating.removeIfMoreThanLength(dr["pdAmt"].ToString(), 11, "R") + "│" + clsStringFormating.removeIfMoreThanLength(dr["chqAmt"].ToString(), 11, "R");
                    text.AppendLine(temp);
                    line += 1;
                }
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
            // With a limit of 60 and total 6, 50 rows leave 4 lines and the three-line footer
            // fits. 52 rows leave 2, so the footer moves to a new page that has no header.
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
        /// These three AppendLine calls make footerCount 3. The label and TOT_BALANCE are
        /// right-aligned in 105 characters, so a TOT_BALANCE longer than 92 characters widens the
        /// line, since PadLeft does not truncate.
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
