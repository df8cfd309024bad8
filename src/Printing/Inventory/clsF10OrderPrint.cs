/*
 * Builds and prints a text "sort list" for one ORDFTEN order. The output has a firm header and the
 * order date, a column heading, one fixed-width row per order line, page breaks with repeated
 * headers by paper size, and a closing rule. Callers set BNAME_ID, PAPER_SIZE and ORD_NO before
 * calling genratePrn or printToPrinter. A BNAME_ID of 0 uses the firm from
 * clsStaticMember.getFirmIdOfFirstPakaa for printer settings and prints "Multiple Firm" instead of
 * firm details. Printer type 'D' gets raw text sent to the default printer, and any other type
 * goes through laserPrint.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Text.RegularExpressions;

using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.MemoryTable;

namespace GstBilling.Printing.Inventory
{
    class clsF10OrderPrint : clsDotMatrixCommand
    {
        internal int BNAME_ID, PAPER_SIZE, ORD_NO;
        bool IS_LASER;
        /// <summary>
        /// getHeader and getDetails share this object. Both set F_ORDNO from ORD_NO before loading,
        /// so ORD_NO must be set first.
        /// </summary>
        ORDFTEN objOrd = new ORDFTEN();

        internal StringBuilder genratePrn()
        {
            return getDetails();
        }

        internal void printToPrinter()
        {
            try
            {
                StringBuilder sbPrn = genratePrn();
                // Printer details are loaded again after generation, and the F_PRINTER test below
                // reads these values.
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
                    // A new PrinterSettings names the system default printer.
                    PrinterSettings ps = new PrinterSettings();
                    RawPrinterHelper.Print(ps.PrinterName, clsStringFormating.removeUnicodeChar(sbPrn));
                }
                else
                {
                    laserPrint objToMail = new laserPrint();
                    PrintDocument pd = objToMail.PrintToLaser(sbPrn, false);
                    pd.Print();
                }
            }
            catch (Exception ex)
            {
                // Failures are only shown to the user and not rethrown, so callers cannot tell
                // that printing failed.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Bold is switched off at the end, but 12-cpi mode is left on for the rows that follow.
        /// </summary>
        StringBuilder AddColumns()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(cpi12_on + bold_on);
            sb.AppendLine("────────────────────────────────────────────────────────────────────────────────────────");
            sb.AppendLine(" Sl. Product Name                    Packing      Indent   M.R.P.    Trade   Deal   Dis.");
            sb.AppendLine("────────────────────────────────────────────────────────────────────────────────────────");
            sb.Append(bold_off);
            return sb;
        }

        StringBuilder getHeader()
        {
            IS_LASER = clsPrinterStaticMember.F_PRINTER == 'D' ? false : true;

            StringBuilder sb = new StringBuilder();
            // Sizes 6 and 8 pick their own page string. Any other value, 12 included, uses
            // page12WithoutFeed.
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

            objOrd.F_ORDNO = ORD_NO;
            // Loads the order header so that F_DATE is available for the date line below.
            objOrd.GetORDFTENDetailByOrderNo();
            if (BNAME_ID != 0)
            {
                clsBnameMemory.getDetailByBnameId(BNAME_ID);
                sb.AppendLine(normal + cpi12_on + bold_on + clsStringFormating.PadBoth(clsBnameMemory.N_NAME, 96) + bold_off);

                string strAdd = clsBnameMemory.N_ADD + ", " + clsBnameMemory.N_CITY;
                sb.AppendLine(clsStringFormating.PadBoth(strAdd, 96));

                string dl = "GSTIN : " + clsBnameMemory.N_GSTIN + "  D.L.No." + clsBnameMemory.N_DLNO1 + ", " + clsBnameMemory.N_DLNO2;
                sb.AppendLine(clsStringFormating.PadBoth(dl, 96));
            }
            else
            {
                sb.AppendLine(normal + cpi12_on + bold_on + clsStringFormating.PadBoth("Multiple Firm", 96) + bold_off);
            }

            string bill_mow = "S O R T   L I S T   AS ON  :" + objOrd.F_DATE.ToString("dd/MM/yyyy");
            sb.AppendLine(clsStringFormating.PadBoth(bill_mow, 96));

            return sb;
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

            StringBuilder headers = getHeader();
            StringBuilder line = AddColumns();
            StringBuilder footers = getFooter();

            // Each AppendLine adds one newline. A firm header with five AppendLine calls and page
            // strings without line breaks gives 5 - 1 + 3 = 7 heading lines.
            int head_lines = Regex.Matches(headers.ToString(), Environment.NewLine).Count - 1 + Regex.Matches(line.ToString(), Environment.NewLine).Count;
            // The footer is a single rule line, so this is 1.
            int feet_lines = Regex.Matches(footers.ToString(), Environment.NewLine).Count;
            StringBuilder sb = new StringBuilder();
            int lineCount = 0;
            System.Data.DataRow dr;
            string str = "";
            Boolean addHeader = true;
            int loops = 0;

            objOrd.F_ORDNO = ORD_NO;
            System.Data.DataTable dt = objOrd.SelectAllORDFTEN_ByNo();

            // An empty order never prints a header. The output is then just the footer rule and
            // form feed.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                lineCount++;
                str = "";
                dr = dt.Rows[i];

                // The header runs before the first row and again after each page break. getHeader
                // reloads the order and firm details each time.
                if (addHeader)
                {
                    loops++;
                    sb.Append(cpi12_off);
                    sb.Append(getHeader().ToString());
                    sb.Append(AddColumns().ToString());
                    addHeader = false;
                }

                // The break flag is set after the row that fills the page up to the line kept for
                // the rule, and that row is still printed on the current page. Paper sizes other
                // than 6, 8 and 12 never break.
                if (PAPER_SIZE == 6)
                {
                    if (lineCount + head_lines + 1 >= LinesIn6Inch)
                    {
                        addHeader = true;
                    }
                }
                else if (PAPER_SIZE == 8)
                {
                    if (lineCount + head_lines + 1 >= LinesIn8Inch)
                    {
                        addHeader = true;
                    }
                }
                else if (PAPER_SIZE == 12)
                {
                    if (lineCount + head_lines + 1 >= LinesIn12Inch)
                    {
                        addHeader = true;
                    }
                }

                // The serial number is i + 1, so it keeps counting across pages rather than
                // restarting.
                str = clsStringFormating.removeIfMoreThanLength((i + 1).ToString(), 4, "R") + " ";
                // The field widths 4, 31, 7, 11, 8, 8, 6 and 6, plus seven single spaces, add up
                // to 88 characters.
                str += clsStringFormating.removeIfMoreThanLength(dr["P_NAME"].ToString(), 31, "L") + " ";
                str += clsStringFormating.removeIfMoreThanLength(dr["P_PACKING"].ToString(), 7, "L") + " ";
                str += clsStringFormating.removeIfMoreThanLength(dr["ORD_QNT"].ToString(), 11, "R") + " ";
                str += clsStringFormating.removeIfMoreThanLength(dr["F_MRP"].ToString(), 8, "R") + " ";
                str += clsStringFormating.removeIfMoreThanLength(dr["F_RATE"].ToString(), 8, "R") + " ";
                str += clsStringFormating.removeIfMoreThanLength(dr["F_DEAL"].ToString(), 6, "R") + " ";
                str += clsStringFormating.removeIfMoreThanLength(dr["F_DISC"].ToString(), 6, "R");
                sb.AppendLine(str);

                // The rule and form feed are written only when more rows follow, so the last row
                // never leaves an empty page. Resetting lineCount makes the next page count from
                // zero.
                if (addHeader && i < dt.Rows.Count - 1)
                {
                    sb.AppendLine("────────────────────────────────────────────────────────────────────────────────────────");
                    sb.AppendLine(formfeed);
                    lineCount = 0;
                }
            }

            // Unlike the break test above, every size other than 6 and 8 falls back to
            // LinesIn12Inch here.
            int totLines = 0;
            if (PAPER_SIZE == 6)
            {
                totLines = LinesIn6Inch;
            }
            else if (PAPER_SIZE == 8)
            {
                totLines = LinesIn8Inch;
            }
            else
            {
                totLines = LinesIn12Inch;
            }

            // This is the number of lines left on the last page. If lineCount + head_lines equals
            // totLines, the result is 0, which is below feet_lines of 1, so a form feed is written
            // before the rule.
            int ifBLnk = (totLines) - (lineCount + head_lines);
            if (ifBLnk >= feet_lines)
            {
                sb.Append(footers.ToString());
            }
            else
            {
                sb.AppendLine(formfeed);
                sb.Append(footers.ToString());
            }

            // The final form feed ejects the last page.
            sb.Append(formfeed);
            return sb;
        }

        StringBuilder getFooter()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("────────────────────────────────────────────────────────────────────────────────────────");
            return sb;
        }
    }
}
