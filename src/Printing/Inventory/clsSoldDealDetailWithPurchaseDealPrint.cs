/*
 * Builds the sold-deal report in getDetails. It loads the firm's printer settings, builds the
 * header and column block once to count their lines, then walks dtData. It opens a new page (form
 * feed, header, columns) whenever the lines so far plus the header plus the next row would pass
 * the page length for PAPER_SIZE. Each row is printed as a product heading, a three-line total
 * block or a detail line, chosen from its empty columns. printToPrinter builds that text and sends
 * it raw or through laserPrint. The static clsBnameMemory and clsPrinterStaticMember values are
 * shared with every other report.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.MemoryTable;

namespace GstBilling.Printing.Inventory
{
    /// <summary>
    /// Prints sold-deal detail lines grouped by product, where each row's shape is chosen from
    /// which columns are empty.
    /// </summary>
    internal class clsSoldDealDetailWithPurchaseDealPrint : clsDotMatrixCommand
    {
        /// <summary>
        /// 0 means all firms: the header shows Multiple Company with no address line, and printer
        /// settings come from the first firm's id.
        /// </summary>
        internal int BNAME_ID = 0;
        /// <summary>
        /// 6, 8 and 12 set the page length for breaks. Any other value prints the 12-inch header
        /// code, but never starts a new page in the row loop; only the final fit check falls back
        /// to LinesIn12Inch.
        /// </summary>
        internal int PAPER_SIZE;
        private bool IS_LASER;
        internal DateTime STDT;
        internal DateTime ENDDT;
        internal string COMPANY;
        internal DataTable dtData;
      
        internal StringBuilder genratePrn()
        {
            return getDetails();
        }
     
        internal void printToPrinter()
        {
            // Any failure while building or printing only shows its message; nothing is rethrown.
            try
            {
                StringBuilder strPrint = genratePrn();
                // The firm's printer settings are read after building, choosing raw dot-matrix or
                // laser output.
                if (BNAME_ID != 0) { clsPrinterStaticMember.getDetailByBnameId(BNAME_ID); }
                else { clsPrinterStaticMember.getDetailByBnameId(clsStaticMember.getFirmIdOfFirstPakaa()); }
                if (clsPrinterStaticMember.F_PRINTER == 'D')
                {
                    PrinterSettings ps = new PrinterSettings();
                    RawPrinterHelper.Print(ps.PrinterName, clsStringFormating.removeUnicodeChar(strPrint));
                }
                else
                {
                    PrintDocument p1 = new laserPrint().PrintToLaser(strPrint, false);
                    p1.Print();
                }

            }
            catch (Exception eX) { MessageBox.Show(eX.Message); }
        }

        /// <summary>
        /// The trailing bold_off has no newline, so it prefixes the first line appended after the
        /// column block.
        /// </summary>
        private StringBuilder AddColumns()
        {
            StringBuilder strCol = new StringBuilder();
            //draw the number of columns with their length
            strCol.Append(cpi12_on + bold_on);
            strCol.AppendLine("───────────────────────────────────────────────────────────────────────────────────────────────");
            strCol.AppendLine("  Date    │ Bill │ Party Name                         │  Sale │ P.Deal│ S.Deal│  Rate  │ Free  ");
            strCol.AppendLine("───────────────────────────────────────────────────────────────────────────────────────────────");
            strCol.Append(bold_off);
            return strCol;
        }

        private StringBuilder getHeader()
        {
            IS_LASER = clsPrinterStaticMember.F_PRINTER == 'D' ? false : true;

            StringBuilder s = new StringBuilder();

            if (PAPER_SIZE == 6)
            { s.AppendLine(page6); }
            else if (PAPER_SIZE == 8)
            { s.AppendLine(page8); }
            else
            { s.AppendLine(page12WithoutFeed); }

            // Fills the static clsBnameMemory fields read below: N_NAME, and for a single firm
            // also N_ADD and N_CITY.
            if (BNAME_ID != 0)
            { clsBnameMemory.getDetailByBnameId(BNAME_ID); }
            else { clsBnameMemory.N_NAME = "Multiple Company"; }

            s.AppendLine(normal + cpi12_on + bold_on + clsStringFormating.PadBoth(clsBnameMemory.N_NAME, 96));
            // The address line appears only for a single firm, so the header is one line shorter
            // when BNAME_ID is 0; hLines is counted from the same method, so both cases match.
            if (BNAME_ID != 0)
            {
                string strd = clsBnameMemory.N_ADD + ", " + clsBnameMemory.N_CITY;
                s.AppendLine(normal + cpi12_on + clsStringFormating.PadBoth(strd, 96));
            }

            string str = "SOLD DEAL DETAIL";
            s.AppendLine(normal + cpi12_on + bold_on + clsStringFormating.PadBoth(str, 96) + bold_off);

            string dateRangeStr = "Period From : " + STDT.ToString("dd/MM/yyyy") + " To " + ENDDT.ToString("dd/MM/yyyy");
            s.AppendLine(dateRangeStr);

            if (!string.IsNullOrEmpty(COMPANY)) { s.AppendLine(normal + "Name of Company :-" + COMPANY); }
            return s;
        }

        private StringBuilder getDetails()
        {
            if (BNAME_ID != 0)
            { clsPrinterStaticMember.getDetailByBnameId(BNAME_ID); }
            else { clsPrinterStaticMember.getDetailByBnameId(clsStaticMember.getFirmIdOfFirstPakaa()); }


            IS_LASER = clsPrinterStaticMember.F_PRINTER == 'D' ? false : true;
            // These three are built here only to count lines; every page appends fresh getHeader
            // and AddColumns calls. For example, a header holding 6 newlines and a column block
            // holding 3 give hLines = 6 - 1 + 3 = 8.
            StringBuilder hd = getHeader();
            StringBuilder cl = AddColumns();
            StringBuilder ft = getFooter();
            // Header size is measured once up front; every page repeats the same header, so one
            // count serves all pages.
            int hLines = Regex.Matches(hd.ToString(), Environment.NewLine).Count - 1 + Regex.Matches(cl.ToString(), Environment.NewLine).Count;
            int fLines = Regex.Matches(ft.ToString(), Environment.NewLine).Count;

            StringBuilder strP = new StringBuilder();
            // l counts row lines written on the current page, not including the header, and resets
            // to 0 when a page is opened.
            int l = 0;
            DataRow dr;
            string pLine = "";
            // f starts true, so the first row always opens a page with the header.
            Boolean f = true;
            // x counts pages opened; the form feed goes only before the second and later pages.
            int x = 0;
            for (int i = 0; i < dtData.Rows.Count; i++)
            {
                pLine = "";
                dr = dtData.Rows[i];

                // The check counts this row's lines too (3 for a total), so a row that would not
                // fit on the current page starts a new page.
                int rowLines = (!string.IsNullOrEmpty(dr["free"].ToString()) && string.IsNullOrEmpty(dr["date"].ToString())) ? 3 : 1;
                // Example on 6-inch paper with hLines 8 and l at LinesIn6Inch - 9: a detail row
                // gives l + 8 + 1 = LinesIn6Inch, which still fits, while a total row gives
                // LinesIn6Inch + 2 and opens a new page first.
                if (PAPER_SIZE == 6)
                {
                    if (l + hLines + rowLines > LinesIn6Inch)
                    {
                        f = true;
                        l = 0;
                    }
                }
                else if (PAPER_SIZE == 8)
                {
                    if (l + hLines + rowLines > LinesIn8Inch)
                    {
                        f = true;
                        l = 0;
                    }
                }
                else if (PAPER_SIZE == 12)
                {
                    if (l + hLines + rowLines > LinesIn12Inch)
                    {
                        f = true;
                        l = 0;
                    }
                }
                if (f)
                {
                    if (x > 0)
                    { strP.AppendLine(formfeed); }
                    x++;
                    // cpi12_off resets the pitch before each header, whose own lines switch cpi12
                    // on again.
                    strP.Append(cpi12_off);
                    strP.Append(getHeader().ToString());
                    strP.Append(AddColumns().ToString());
                    f = false;
                }
                // A row with no "free" value is a product heading line showing name and packing.
                if (string.IsNullOrEmpty(dr["free"].ToString()))
                {
                    // In a heading row the packing text comes from the sale column, not from a
                    // separate one.
                    strP.AppendLine(bold_on + "Product Name : " + dr["pname"].ToString() + "       Packing : " + dr["sale"].ToString() + bold_off);
                }
                else if (string.IsNullOrEmpty(dr["date"].ToString()) && !string.IsNullOrEmpty(dr["free"].ToString()))
                {
                    // Padding to 85 then 10 puts the total under the right-hand edge of the
                    // 95-column rule.
                    string s2 = "   Total  │".PadRight(85, ' ') +

                                  dr["free"].ToString().PadLeft(10, ' ');

                    // These three lines are the 3 counted in rowLines for a total, so changing
                    // this block means changing that count.
                    strP.AppendLine("───────────────────────────────────────────────────────────────────────────────────────────────");
                    // Example: "   Total  │" is 11 characters padded to 85, then a free value of
                    // 1234 is padded to 10, so it ends at column 95.
                    strP.AppendLine(s2);
                    strP.AppendLine("───────────────────────────────────────────────────────────────────────────────────────────────");
                }
                else
                {
                    // Widths 10, 6, 36, 7, 7, 7, 8, 7 with seven separators total 95 characters,
                    // the rule width.
                    pLine = clsStringFormating.removeIfMoreThanLength(dr["date"].ToString(), 10, "L") + "│" +
                            clsStringFormating.removeIfMoreThanLength(dr["billNo"].ToString(), 6, "L") + "│" +
                            clsStringFormating.removeIfMoreThanLength(dr["pname"].ToString(), 36, "L") + "│" +
                            clsStringFormating.removeIfMoreThanLength(dr["sale"].ToString(), 7, "R") + "│" +
                            clsStringFormating.removeIfMoreThanLength(dr["pdeal"].ToString(), 7, "R") + "│" +
                            clsStringFormating.removeIfMoreThanLength(dr["deal"].ToString(), 7, "R") + "│" +
                            clsStringFormating.removeIfMoreThanLength(dr["rate"].ToString(), 8, "R") + "│" +
                            clsStringFormating.removeIfMoreThanLength(dr["free"].ToString(), 7, "R");

                    strP.AppendLine(pLine);
                }
                // Every row kind adds the lines it was counted for, so l always equals the lines
                // written since the last header.
                l += rowLines;
            }

            int FeedRemainingLines = 0;

            // Here the else branch also covers values other than 12, so the page length is always
            // defined.
            if (PAPER_SIZE == 6)
            { FeedRemainingLines = LinesIn6Inch; }
            else if (PAPER_SIZE == 8)
            { FeedRemainingLines = LinesIn8Inch; }
            else
            { FeedRemainingLines = LinesIn12Inch; }

            // The footer here is empty, so fLines is 0 and this test always keeps the footer on
            // the last page.
            int differLine = FeedRemainingLines - (l + hLines);
            // Example: on a 12-inch page with l + hLines equal to LinesIn12Inch - 4, differLine is
            // 4, and a footer of up to 4 lines would stay on this page.
            if (differLine >= fLines)
            { strP.Append(ft.ToString()); }
            else
            { strP.AppendLine(formfeed); strP.Append(ft.ToString()); }

            // This last form feed ejects the final page.
            strP.Append(formfeed);
            return strP;
        }

        /// <summary>
        /// Kept empty because the report's totals are printed as per-product rows from the data.
        /// </summary>
        private StringBuilder getFooter()
        {
            StringBuilder strFt = new StringBuilder();
            return strFt;
        }
    }
}
