/*
 * Renders a month-wise gross profit table as plain text with dot-matrix control codes and sends it
 * to the printer configured for a firm. getDetails drives the layout. It loads printer and firm
 * details into shared static memory and measures the header, column headings and footer in lines.
 * It then writes the rows of dtData, repeating the header and headings at the start of each page
 * and ending a page with a form feed once the paper-size limit is reached. The totals footer goes
 * on the last page, or on a page of its own when it does not fit. Callers set dtData (with month,
 * billAmt, gpAmt and gpPer columns), BNAME_ID, PAPER_SIZE and the three total strings before
 * generating.
 */
using System;
using System.Drawing.Printing;
using System.Linq;
using System.Text;
using System.Data;
using System.Windows.Forms;

namespace GstBilling.Printing.Reports
{
    class clsMonthWiseGpPrint : clsDotMatrixCommand
    {
        /// <summary>
        /// Zero means no single firm. Printer settings then come from the firm id returned by
        /// getFirmIdOfFirstPakaa, and the header reads "Multiple Company" with no address line.
        /// </summary>
        internal int BNAME_ID;
        /// <summary>
        /// Values 6, 8 and 12 select the page string and line limit. Any other value uses the
        /// 12-inch string without feed and the 12-inch limit for the footer, but never starts a new
        /// page inside the row loop.
        /// </summary>
        internal int PAPER_SIZE;
        bool IS_LASER;
        internal DataTable dtData;
        internal string lblTotalValue;
        internal string lblTotalProfit;
        internal string lblTotalProfit_Percent;

        internal StringBuilder genratePrn()
        {            
            return getDetails();

        }

        /// <summary>
        /// Builds the text, then chooses the output by the F_PRINTER value loaded for the firm. 'D'
        /// sends raw text, with Unicode characters removed, to the default printer; any other value
        /// goes through laserPrint. Any error, including a dtData column that is missing, ends in a
        /// message box.
        /// </summary>
        internal void printToPrinter()
        {
            try
            {
                StringBuilder sb = genratePrn();
                if (BNAME_ID != 0)
                {
                    GstBilling.MemoryTable.clsPrinterStaticMember.getDetailByBnameId(BNAME_ID);
                }
                else
                {
                    GstBilling.MemoryTable.clsPrinterStaticMember.getDetailByBnameId(GstBilling.AppClass.clsStaticMember.getFirmIdOfFirstPakaa());
                }
                if (GstBilling.MemoryTable.clsPrinterStaticMember.F_PRINTER == 'D')
                {
                    // A new PrinterSettings instance names the system default printer.
                    PrinterSettings m = new PrinterSettings();
                    RawPrinterHelper.Print(m.PrinterName, AppClass.clsStringFormating.removeUnicodeChar(sb));
                }
                else
                {
                    laserPrint lp = new laserPrint();
                    PrintDocument p = lp.PrintToLaser(sb, false);
                    p.Print();
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
            }
        }


        private StringBuilder AddColumns()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(cpi12_on);
            sb.AppendLine("─────────────────────────────────────────────────────────────────");
            sb.AppendLine(" Month                   Total Amount        Profit           %  ");
            sb.AppendLine("─────────────────────────────────────────────────────────────────");
            return sb;
        }


        private StringBuilder getHeader()
        {            
            IS_LASER = GstBilling.MemoryTable.clsPrinterStaticMember.F_PRINTER == 'D' ? false : true;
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
            // With BNAME_ID 0, "Multiple Company" is written into the static N_NAME. It stays
            // there for any other code that reads clsBnameMemory.
            if (BNAME_ID != 0)
            {
                GstBilling.MemoryTable.clsBnameMemory.getDetailByBnameId(BNAME_ID);
            }
            else
            {
                GstBilling.MemoryTable.clsBnameMemory.N_NAME = "Multiple Company";
            }        

            // PadBoth centres the name within 96 columns at 12 cpi.
            sb.AppendLine(cpi12_on + bold_on + AppClass.clsStringFormating.PadBoth(GstBilling.MemoryTable.clsBnameMemory.N_NAME, 96) + bold_off + cpi12_off);

            if (BNAME_ID != 0)
            {
                string strAdd = GstBilling.MemoryTable.clsBnameMemory.N_ADD + ", " + GstBilling.MemoryTable.clsBnameMemory.N_CITY;
                sb.AppendLine(cpi12_on + AppClass.clsStringFormating.PadBoth(strAdd, 96));                
            }
            sb.AppendLine(cpi12_on + bold_on + AppClass.clsStringFormating.PadBoth("Company Wise GP", 96) + bold_off + cpi12_off);

            return sb;
        }

        private StringBuilder getDetails()
        {            
            if (BNAME_ID != 0)
            {
                GstBilling.MemoryTable.clsPrinterStaticMember.getDetailByBnameId(BNAME_ID);
            }
            else
            {
                GstBilling.MemoryTable.clsPrinterStaticMember.getDetailByBnameId(GstBilling.AppClass.clsStaticMember.getFirmIdOfFirstPakaa());
            }
            IS_LASER = GstBilling.MemoryTable.clsPrinterStaticMember.F_PRINTER == 'D' ? false : true;
            // The header is built here only so its lines can be counted; the loop builds it again
            // at each page start.
            StringBuilder header = getHeader();
            StringBuilder columns = AddColumns();
            StringBuilder footer = getFooter();            
            // Lines are counted by matching CR-LF pairs: header newlines less one, plus the three
            // heading lines. Example: a header holding 4 newlines reserves 4 − 1 + 3 = 6 lines at
            // the top of each page.
            int centerStrLines=System.Text.RegularExpressions.Regex.Matches(header.ToString(), System.Environment.NewLine).Count-1+ System.Text.RegularExpressions.Regex.Matches(columns.ToString(), System.Environment.NewLine).Count;                     
            // The footer's three AppendLine calls make this 3 unless the total strings contain
            // line breaks.
            int bottomStrLines = System.Text.RegularExpressions.Regex.Matches(footer.ToString(), System.Environment.NewLine).Count;
            StringBuilder _myString = new StringBuilder();
            int lineCount = 0;            
            DataRow dr;
            string _myText;
            bool isNewPage = true;
            int pageNo = 0;
            for (int i = 0; i < dtData.Rows.Count; i++)
            {
                // The counter is incremented before the row is written, so it includes the current
                // row.
                lineCount++;                
                _myText = "";                
                dr = dtData.Rows[i];

                if (isNewPage)
                {
                    pageNo++;
                    _myString.Append(clsDotMatrixCommand.cpi15_off);
                    _myString.Append(getHeader().ToString());
                    _myString.Append(AddColumns().ToString());
                    isNewPage = false;
                }
                // The page is marked full when rows plus the reserved top lines reach the limit,
                // and the current row is still printed on it. Example: with 6 reserved lines and a
                // 36-line limit, the 30th row sets the flag.
                if (PAPER_SIZE == 6)
                {
                    if (lineCount + centerStrLines >= LinesIn6Inch)
                    {
                        isNewPage = true;
                    }
                }
                else if (PAPER_SIZE == 8)
                {
                    if (lineCount + centerStrLines >= LinesIn8Inch)
                    {
                        isNewPage = true;
                    }
                }
                else if (PAPER_SIZE == 12)
                {
                    if (lineCount + centerStrLines >= LinesIn12Inch)
                    {
                        isNewPage = true;
                    }
                }
                
                _myText = " " + AppClass.clsStringFormating.removeIfMoreThanLength(dr["month"].ToString(), 20, "L") + " " +
                    AppClass.clsStringFormating.removeIfMoreThanLength(dr["billAmt"].ToString(), 15, "R") + " " +
                    AppClass.clsStringFormating.removeIfMoreThanLength(dr["gpAmt"].ToString(), 14, "R") + " " +
                    AppClass.clsStringFormating.removeIfMoreThanLength(dr["gpPer"].ToString(), 12, "R");                
                _myString.AppendLine(_myText);

                // The form feed and counter reset are skipped after the last row, leaving the
                // final page break to the footer check below.
                if (isNewPage && i < dtData.Rows.Count - 1)
                {
                    _myString.AppendLine(formfeed);
                    lineCount = 0;
                }
            }
            int maxLine = 0;
            if (PAPER_SIZE == 6)
            {
                maxLine = LinesIn6Inch;
            }
            else if (PAPER_SIZE == 8)
            {
                maxLine = LinesIn8Inch;
            }
            else
            {
                maxLine = LinesIn12Inch;
            }
            // Example: a 36-line page with 6 reserved lines and 28 rows leaves 2 lines, which is
            // fewer than the 3-line footer. A form feed goes first, and the footer prints alone on
            // a new page with no header. With no rows at all, the output is just the footer and a
            // form feed.
            int restLine = maxLine - (lineCount + centerStrLines);
            if (restLine >= bottomStrLines)
            {                
                _myString.Append(footer.ToString());
            }
            else
            {
                _myString.AppendLine(formfeed);
                _myString.Append(footer.ToString());
            }
            _myString.Append(formfeed);            
            return _myString;

        }

        /// <summary>
        /// Leading spaces of 21 plus widths of 16, 15 and 13 place the totals' right edges at 37,
        /// 52 and 65. A row's 1+20+1+15+1+14+1+12 gives the same edges, so when values fill their
        /// widths each total sits under its column.
        /// </summary>
        private StringBuilder getFooter()
        {
            StringBuilder sbFooter = new StringBuilder();
            sbFooter.AppendLine("─────────────────────────────────────────────────────────────────");
            sbFooter.AppendLine(bold_on + "                     " + AppClass.clsStringFormating.removeIfMoreThanLength(lblTotalValue, 16, "R") +
                AppClass.clsStringFormating.removeIfMoreThanLength(lblTotalProfit, 15, "R") +                 
                AppClass.clsStringFormating.removeIfMoreThanLength(lblTotalProfit_Percent, 13, "R") + bold_off);
            sbFooter.AppendLine("─────────────────────────────────────────────────────────────────");
            return sbFooter;
        }

    }
}
