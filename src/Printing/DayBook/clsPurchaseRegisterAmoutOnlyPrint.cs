/*
 * Lays out a purchase register (invoice, party, cash and credit columns) from dtData as paged text
 * and prints it. printToPrinter calls genratePrn, which calls getDetails. getDetails loads printer
 * settings for the firm, measures the header, then walks the rows, emitting date lines, invoice
 * lines and three-line day-total blocks. It starts a fresh header and form feed whenever the next
 * row would overflow the page. The class reads and writes the static clsPrinterStaticMember and
 * clsBnameMemory state, and getHeader overwrites the shared firm name.
 */
using GstBilling.AppClass;
using GstBilling.MemoryTable;
using System;
using System.Data;
using System.Drawing.Printing;
using System.Text;
using System.Text.RegularExpressions;

namespace GstBilling.Printing.DayBook
{
    class clsPurchaseRegisterAmoutOnlyPrint : clsDotMatrixCommand
    {
        /// <summary>
        /// Zero means no single firm: the first firm's printer settings are used and the heading
        /// reads "Multiple Company".
        /// </summary>
        internal int BNAME_ID = 0;
        /// <summary>
        /// Only 6, 8 and 12 trigger page breaks inside the row loop; any other value prints the
        /// 12-inch page command and never breaks.
        /// </summary>
        internal int PAPER_SIZE = 0;
        bool IS_LASER = false;
        internal DateTime STDT;
        internal DateTime ENDDT;
        /// <summary>
        /// Rows need the columns sl, billNo, pname, cash and credit, already in print order and
        /// already formatted as text.
        /// </summary>
        internal DataTable dtData;

        internal StringBuilder genratePrn()
        {
            StringBuilder sb_Final = new StringBuilder();
            sb_Final = getDetails();
            return sb_Final;
        }
        internal void printToPrinter()
        {
            StringBuilder prnstr = genratePrn();
            // The printer type is looked up after the text is built, so this choice picks only the
            // output path.
            if (BNAME_ID != 0) clsPrinterStaticMember.getDetailByBnameId(BNAME_ID);
            else clsPrinterStaticMember.getDetailByBnameId(clsStaticMember.getFirmIdOfFirstPakaa());
            // 'D' sends raw text to the default printer with Unicode characters stripped; any
            // other value renders the same text through a PrintDocument in portrait.
            if (clsPrinterStaticMember.F_PRINTER == 'D')
            {
                
                PrinterSettings ps = new PrinterSettings();
                RawPrinterHelper.Print(ps.PrinterName, clsStringFormating.removeUnicodeChar(prnstr));
            }
            else
            {
                
                laserPrint prn = new laserPrint();
                PrintDocument doc = prn.PrintToLaser(prnstr, false); //landscape =false
                doc.Print();
            }
        }
        private StringBuilder AddColumns()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(cpi12_on + bold_on);
            sb.AppendLine("────────────────────────────────────────────────────────────────────────────────────────────");
            sb.AppendLine("  Invoice No.  │ Party Name/Address                              │   Cash     │     Credit  ");
            sb.AppendLine("────────────────────────────────────────────────────────────────────────────────────────────");
            sb.Append(bold_off);
            return sb;
        }
        private StringBuilder getHeader()
        {
            IS_LASER = ((clsPrinterStaticMember.F_PRINTER == 'D') ? false : true);
            StringBuilder SB = new StringBuilder();
            // Emits the page-length command for the paper; anything other than 6 or 8 falls back
            // to page12WithoutFeed.
            if (PAPER_SIZE == 6) SB.AppendLine(page6);
            else if (PAPER_SIZE == 8) SB.AppendLine(page8);
            else SB.AppendLine(page12WithoutFeed);
            if (BNAME_ID != 0)
            {
                // Print Firm Address Header     
                clsBnameMemory.getDetailByBnameId(BNAME_ID);
            }
            else
            {
                // This writes into shared static memory, so later readers of clsBnameMemory.N_NAME
                // see this text until a firm is loaded again.
                clsBnameMemory.N_NAME = "Multiple Company";
            }
            SB.AppendLine(normal + cpi12_on + bold_on + clsStringFormating.PadBoth(clsBnameMemory.N_NAME, 96));
            string strAddress;
            // The address line is skipped without a firm, so the header is one line shorter in
            // that case.
            if (BNAME_ID != 0)
            {
                strAddress = clsBnameMemory.N_ADD + ", " + clsBnameMemory.N_CITY;
                SB.AppendLine(normal + cpi12_on + clsStringFormating.PadBoth(strAddress, 96));
            }
            
            string strHeading = "Purchase Register From " + STDT.ToString("dd/MM/yyyy") + " TO " + ENDDT.ToString("dd/MM/yyyy");
            SB.AppendLine(normal + cpi12_on + bold_on + clsStringFormating.PadBoth(strHeading, 96));
            return SB;
        }
        private StringBuilder getDetails()
        {
            if (BNAME_ID != 0) clsPrinterStaticMember.getDetailByBnameId(BNAME_ID);
            else clsPrinterStaticMember.getDetailByBnameId(clsStaticMember.getFirmIdOfFirstPakaa());
            IS_LASER = ((clsPrinterStaticMember.F_PRINTER == 'D') ? false : true);
            StringBuilder SB_Header = getHeader();
            StringBuilder SB_Columns = AddColumns();
            StringBuilder SB_Footer = getFooter();
            // Newlines in the header less one, plus the column rows. With a firm, the header has 4
            // newlines, giving 3, plus 3 column lines, for 6.
            int sb_header_count = Regex.Matches(SB_Header.ToString(), Environment.NewLine).Count - 1 + Regex.Matches(SB_Columns.ToString(), Environment.NewLine).Count;
            int sb_footer_count = Regex.Matches(SB_Footer.ToString(), Environment.NewLine).Count;
            StringBuilder sb_Final = new StringBuilder();
            int line_count = 0;
            DataRow dr;
            string str = "";
            bool insert_header = true;
            int page_no = 0;
            string date_sl = "";
            for (int i = 0; i < dtData.Rows.Count; i++)
            {
                str = "";
                dr = dtData.Rows[i];
                if (insert_header == true)
                {                    
                    page_no++;
                    // The header and columns are rebuilt for each page, so every page repeats the
                    // firm and period heading.
                    sb_Final.Append(cpi12_off);
                    sb_Final.Append(getHeader().ToString());
                    sb_Final.Append(AddColumns().ToString());                    
                    insert_header = false;
                }
                // A blank sl marks a day-total row, printed as rule, total and rule (3 lines). Any
                // other row takes 1 line, and the last row's lookahead counts as 1.
                int row_lines = (dr["sl"].ToString() == "") ? 3 : 1;
                int next_lines = (i < dtData.Rows.Count - 1 && dtData.Rows[i + 1]["sl"].ToString() == "") ? 3 : 1;
                if (PAPER_SIZE == 6)
                {
                    // The page-fit test runs before the current row is written and counts this row
                    // with the next one, so the break comes after this row when the next row would
                    // not fit on the page. line_count then starts below zero by this row's lines,
                    // so it is 0 once the row is written.
                    if (line_count + sb_header_count + row_lines + next_lines > LinesIn6Inch)
                    {
                        insert_header = true;
                        line_count = -row_lines;
                    }
                }
                else if (PAPER_SIZE == 8)
                {
                    // Same test as for 6-inch paper, against the 8-inch line limit.
                    if (line_count + sb_header_count + row_lines + next_lines > LinesIn8Inch)
                    {
                        insert_header = true;
                        line_count = -row_lines;
                    }
                }
                else if (PAPER_SIZE == 12)
                {
                    if (line_count + sb_header_count + row_lines + next_lines > LinesIn12Inch)
                    {
                        insert_header = true;
                        line_count = -row_lines;
                    }
                }
                // An sl of 10 or more characters is read as a dd/MM/yyyy date and printed as a
                // bold long-date line. Shorter non-blank values fall through to the invoice
                // branch.
                if (dr["sl"].ToString() != "" && dr["sl"].ToString().Length >= 10)
                {                    
                    date_sl = dr["sl"].ToString();
                    sb_Final.AppendLine(bold_on + clsDate.getDateFormStr_British(date_sl).ToLongDateString() + bold_off);                    
                    line_count += 1;
                }
                else if (dr["sl"].ToString() == "")
                {
                    sb_Final.AppendLine(@"────────────────────────────────────────────────────────────────────────────────────────────");
                    // Cash and credit are right-aligned in 12 characters each, so they sit under
                    // the last two columns.
                    sb_Final.AppendLine("                                                    Day Total --->" + (dr["cash"].ToString()).PadLeft(12, ' ') + " " + (dr["credit"].ToString()).PadLeft(12, ' '));
                    sb_Final.AppendLine(@"────────────────────────────────────────────────────────────────────────────────────────────");
                    
                    line_count = line_count + 3;
                }
                else
                {
                    // Fields are cut to 15, 49, 12 and 12 characters to line up with the
                    // separators in AddColumns.
                    str = clsStringFormating.removeIfMoreThanLength(dr["billNo"].ToString(), 15, "L") + "│"
                            + clsStringFormating.removeIfMoreThanLength(dr["pname"].ToString(), 49, "L") + "│"
                            + clsStringFormating.removeIfMoreThanLength(dr["cash"].ToString(), 12, "R") + "│"
                            + clsStringFormating.removeIfMoreThanLength(dr["credit"].ToString(), 12, "R");

                    sb_Final.AppendLine(str);                    
                    line_count++;
                }
                
                // The form feed follows the row that tripped the break, so the next iteration's
                // header opens a new page. No feed is added after the final row.
                if (insert_header == true && i < dtData.Rows.Count - 1)
                {
                    sb_Final.AppendLine(formfeed);
                }
            }
            // Begin: Footer addition
            int max_page_line = 0;
            if (PAPER_SIZE == 6) max_page_line = LinesIn6Inch;
            else if (PAPER_SIZE == 8) max_page_line = LinesIn8Inch;
            else max_page_line = LinesIn12Inch;

            // The lines still free on the last page. For example, with a 60-line limit, 50 body
            // lines and a 6-line header, 4 are left.
            int left_line = max_page_line - (line_count + sb_header_count);
            // getFooter returns an empty builder, so the footer count is 0 and this branch runs
            // whenever the page is not overfull.
            if (left_line >= sb_footer_count)
            {
                sb_Final.Append(SB_Footer.ToString());
            }
            else
            {
                sb_Final.AppendLine(formfeed);
                sb_Final.Append(SB_Footer.ToString());
            }
            // End: Footer Addition
            sb_Final.Append(formfeed);
            return sb_Final;
        }
        private StringBuilder getFooter()
        {
            return new StringBuilder();
        }
    }
}
