/*
 * Builds and prints a sale register listing cash and credit amounts per bill. The caller sets
 * dtData, BNAME_ID, PAPER_SIZE, STDT and ENDDT before calling. getDetails walks dtData. A row
 * whose "sl" holds a date string starts a day. A row with an empty "sl" prints a three-line day
 * total. Any other row prints one bill line. The header and column block are repeated whenever the
 * page fills. printToPrinter sends the text raw to the default printer when F_PRINTER is 'D',
 * otherwise through the laser path. A BNAME_ID of 0 takes printer settings from
 * getFirmIdOfFirstPakaa and titles the report "Multiple Company".
 */
using System;
using System.Text;
using System.Data;
using System.Drawing.Printing;
using GstBilling.AppClass;
using GstBilling.MemoryTable;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Text.RegularExpressions;

namespace GstBilling.Printing.DayBook
{
    class clsSaleRegisterAmountOnlyPrint : clsDotMatrixCommand
    {
        /// <summary>
        /// PAPER_SIZE values 6 and 8 choose those page commands and line limits. Any other value
        /// uses the 12-inch page command. Page breaks inside the body are checked only for 6, 8 and
        /// 12.
        /// </summary>
        internal int BNAME_ID, PAPER_SIZE;
        private bool IS_LASER;
        internal DateTime STDT, ENDDT;
        internal DataTable dtData;

        internal StringBuilder genratePrn()
        {
            return getDetails();
        }

        internal void printToPrinter()
        {
            StringBuilder _printcommand = genratePrn();

            if (BNAME_ID != 0) { clsPrinterStaticMember.getDetailByBnameId(BNAME_ID); }
            else if (BNAME_ID == 0) { clsPrinterStaticMember.getDetailByBnameId(clsStaticMember.getFirmIdOfFirstPakaa()); }

            if (clsPrinterStaticMember.F_PRINTER == 'D')
            {
                // A new PrinterSettings names the system default printer, which receives the raw
                // text.
                PrinterSettings ps = new PrinterSettings();

                RawPrinterHelper.Print(ps.PrinterName, clsStringFormating.removeUnicodeChar(_printcommand));
            }
            else
            {
                PrintDocument pd = new laserPrint().PrintToLaser(_printcommand, false);

                pd.Print();
            }
        }

        /// <summary>
        /// Three ruled lines with column titles. Bold is switched off without a newline, so the
        /// next text continues on the same line.
        /// </summary>
        private StringBuilder AddColumns()
        {
            StringBuilder _printcommand = new StringBuilder();

            _printcommand.Append(cpi12_on + bold_on);
            _printcommand.AppendLine("────────────────────────────────────────────────────────────────────────────────────────────");
            _printcommand.AppendLine("  Bill No.│ Party Name/Address                                   │   Cash     │     Credit  ");
            _printcommand.AppendLine("────────────────────────────────────────────────────────────────────────────────────────────");
            _printcommand.Append(bold_off);

            return _printcommand;
        }

        private StringBuilder getHeader()
        {
            IS_LASER = (clsPrinterStaticMember.F_PRINTER == 'D' ? false : true);

            StringBuilder _printcommand = new StringBuilder();

            if (PAPER_SIZE == 6)
            {
                _printcommand.AppendLine(page6);
            }
            else if (PAPER_SIZE == 8)
            {
                _printcommand.AppendLine(page8);
            }
            else
            {
                _printcommand.AppendLine(page12WithoutFeed);
            }

            if (BNAME_ID != 0) { clsBnameMemory.getDetailByBnameId(BNAME_ID); }
            else if (BNAME_ID == 0) { clsBnameMemory.N_NAME = "Multiple Company"; }


            // The firm name is centred in 96 characters, the width used with the 12 cpi setting.
            _printcommand.AppendLine(normal + cpi12_on + bold_on + clsStringFormating.PadBoth(clsBnameMemory.N_NAME, 96));


            // The address line is printed only for a single firm, so the header is one line
            // shorter when BNAME_ID is 0.
            if (BNAME_ID != 0)
            {
                String partycity = clsBnameMemory.N_ADD + ", " + clsBnameMemory.N_CITY;
                _printcommand.AppendLine(normal + cpi12_on + clsStringFormating.PadBoth(partycity, 96));
            }

            String daybk_line = "Sale Register From " + STDT.ToString("dd/MM/yyyy") + " TO " + ENDDT.ToString("dd/MM/yyyy");

            _printcommand.AppendLine(normal + cpi12_on + bold_on + clsStringFormating.PadBoth(daybk_line, 96));

            return _printcommand;
        }

        private StringBuilder getDetails()
        {
            if (BNAME_ID != 0) { clsPrinterStaticMember.getDetailByBnameId(BNAME_ID); }
            else if (BNAME_ID == 0) { clsPrinterStaticMember.getDetailByBnameId(clsStaticMember.getFirmIdOfFirstPakaa()); }

            IS_LASER = (clsPrinterStaticMember.F_PRINTER == 'D' ? false : true);

            StringBuilder _billheader = getHeader();
            StringBuilder _billColumn = AddColumns();
            StringBuilder _billfooter = getFooter();

            // Header lines counted for each page: the header's newline count minus one, plus the
            // column block's. For example, 4 and 3 newlines give 6.
            int _itemcount = Regex.Matches(_billheader.ToString(), System.Environment.NewLine).Count - 1 + Regex.Matches(_billColumn.ToString(), System.Environment.NewLine).Count;
            int _footercount = Regex.Matches(_billfooter.ToString(), System.Environment.NewLine).Count;

            StringBuilder _printcommand = new StringBuilder();
            int _settlineno = 0;
            bool _newPage = true;

            // _settlineno counts body lines printed on the current page. The page limit is checked
            // against it plus the header lines.
            for (int j = 0; j < this.dtData.Rows.Count; j++)
            {
                String billDetails = "";

                DataRow dr = this.dtData.Rows[j];

                // A day-total row needs three lines and any other row needs one. A row that brings
                // the sum exactly to the limit still fits on the page.
                int _rowLines = dr["sl"].ToString() == "" ? 3 : 1;

                if (PAPER_SIZE == 6)
                {
                    // This check runs before the current row is printed, so a break set here moves
                    // that row to the next page.
                    if (_settlineno + _itemcount + _rowLines > LinesIn6Inch)
                    {
                        _newPage = true;
                        _settlineno = 0;
                    }
                }
                else if (PAPER_SIZE == 8)
                {
                    if (_settlineno + _itemcount + _rowLines > LinesIn8Inch)
                    {
                        _newPage = true;
                        _settlineno = 0;
                    }
                }
                else if (PAPER_SIZE == 12)
                {
                    if (_settlineno + _itemcount + _rowLines > LinesIn12Inch)
                    {
                        _newPage = true;
                        _settlineno = 0;
                    }
                }

                if (_newPage)
                {
                    // A form feed is added only before later pages, because the header itself
                    // starts with the page command.
                    if (j > 0) { _printcommand.AppendLine(formfeed); }
                    _printcommand.Append(cpi12_off);
                    _printcommand.Append(getHeader().ToString());
                    _printcommand.Append(AddColumns().ToString());

                    _newPage = false;
                }

                // An "sl" of ten or more characters is parsed as a British-order date and printed
                // as a long date. A shorter, non-empty value falls through to the bill-line
                // branch.
                if (dr["sl"].ToString() != "" && dr["sl"].ToString().Length >= 10)
                {
                    String billDate = dr["sl"].ToString();
                    _printcommand.AppendLine(bold_on + clsDate.getDateFormStr_British(billDate).ToLongDateString() + bold_off);
                    _settlineno++;
                }
                else if (dr["sl"].ToString() == "")
                {
                    _printcommand.AppendLine("────────────────────────────────────────────────────────────────────────────────────────────");
                    // The cash and credit totals are right-aligned in 12-character fields after
                    // the label.
                    _printcommand.AppendLine("                                                    Day Total --->" + dr["cash"].ToString().PadLeft(12, ' ') + " " + dr["credit"].ToString().PadLeft(12, ' '));
                    _printcommand.AppendLine("────────────────────────────────────────────────────────────────────────────────────────────");
                    _settlineno += 3;
                }
                else
                {
                    // Each field is cut with removeIfMoreThanLength to widths 10, 54, 12 and 12
                    // and joined with "│" separators.
                    billDetails = clsStringFormating.removeIfMoreThanLength(dr["billNo"].ToString(), 10, "L") + "│" +
                        clsStringFormating.removeIfMoreThanLength(dr["pname"].ToString(), 54, "L") + "│" +
                        clsStringFormating.removeIfMoreThanLength(dr["cash"].ToString(), 12, "R") + "│" +
                        clsStringFormating.removeIfMoreThanLength(dr["credit"].ToString(), 12, "R");

                    _printcommand.AppendLine(billDetails);
                    _settlineno++;
                }
            }

            int _totlines = 0;

            // The line total for the last page follows the same paper-size choice as the header,
            // with 12-inch as the default.
            if (PAPER_SIZE == 6)
            {
                _totlines = LinesIn6Inch;
            }
            else if (PAPER_SIZE == 8)
            {
                _totlines = LinesIn8Inch;
            }
            else
            {
                _totlines = LinesIn12Inch;
            }

            int _remainingLines = _totlines - (_settlineno + _itemcount);

            // The footer stays on the current page if its lines fit in what is left. Otherwise a
            // form feed moves it to a new page.
            if (_remainingLines >= _footercount)
            {
                _printcommand.Append(_billfooter.ToString());
            }
            else
            {
                _printcommand.AppendLine(formfeed);
                _printcommand.Append(_billfooter.ToString());
            }

            // This final form feed ejects the last page.
            _printcommand.Append(formfeed);

            return _printcommand;
        }
        /// <summary>
        /// Returns an empty builder, so _footercount is 0 and the footer adds no lines.
        /// </summary>
        private StringBuilder getFooter()
        {
            StringBuilder _printcommand = new StringBuilder();

            return _printcommand;
        }
    }
}
