/*
 * Renders a credit-note list from dt as fixed-width text with box-drawing borders, then sends it
 * either raw to the default printer or through laserPrint. getDetails drives the layout. At the
 * top of each page it repeats the title block from getHeader and the column heading from
 * AddColumns. It writes one row per record, with cells sized by the column-settings table, and
 * breaks pages by counting rows against the line count for the page size. At the end it pads the
 * last page and closes the table. BNAME_ID selects both the printer settings and the business name
 * and address, and the printer type decides between laser and dot-matrix widths.
 */
using GstBilling.AppClass;
using GstBilling.CustomBindControl;
using GstBilling.MemoryTable;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.Text;
using System.Text.RegularExpressions;

namespace GstBilling.Printing.DayBook
{
    class clsCreditNoteDetail2Print:clsDotMatrixCommand
    {

        /// <summary>
        /// Holds the rows to print. Each column named in the settings table must exist here, or the
        /// cell lookup in getDetails throws.
        /// </summary>
        internal DataTable dt;
        internal int BNAME_ID;
        bool IS_LASER = false;
        /// <summary>
        /// Passed to removeCsgtSgstIgstColumn_Custom in both AddColumns and getDetails, so the
        /// headings and the cells use the same column set. The two calls must stay in step, or the
        /// borders will not line up.
        /// </summary>
        internal bool IS_IGST = false;
        /// <summary>
        /// Stays 0 until printToPrinter sets it, and getDetails reads this field. With 0, the
        /// header uses the 12-inch no-feed command and no page breaks are inserted, but the final
        /// padding still uses the 12-inch line count.
        /// </summary>
        int pageSize = 0;





        public StringBuilder genratePrn(int pageSize)
        {
            clsPrinterStaticMember.getDetailByBnameId(BNAME_ID);
            // A printer type of 'D' means dot-matrix; any other character takes the laser path.
            IS_LASER = clsPrinterStaticMember.F_PRINTER == 'D' ? false : true;
            return getDetails();
        }

        public void printToPrinter(int _pageSize)
        {
            // Exceptions from building or printing are caught and ignored below, so a failed print
            // returns without any indication.
            try
            {
                pageSize = _pageSize;

                StringBuilder strTobePrinted = genratePrn(pageSize);
                clsPrinterStaticMember.getDetailByBnameId(BNAME_ID);
                if (!IS_LASER)
                {
                    PrinterSettings settings = new PrinterSettings();
                    // Dot-matrix output is sent raw to the default printer named by a new
                    // PrinterSettings, after removeUnicodeChar has processed the text.
                    RawPrinterHelper.Print(settings.PrinterName, clsStringFormating.removeUnicodeChar(strTobePrinted));
                }
                else
                {
                    PrintDocument PD = new laserPrint().PrintToLaser(strTobePrinted, false);
                    PD.Print();
                }
            }
            catch
            { }
        }


        private StringBuilder getHeader()
         {
            StringBuilder strHeader = new StringBuilder();

            // The first line is a page-length command: 6 or 8 inches, or otherwise the 12-inch
            // command without feed.
            if (pageSize == 6)
            {
                strHeader.AppendLine(clsDotMatrixCommand.page6);
            }
            else if (pageSize == 8)
            {
                strHeader.AppendLine(clsDotMatrixCommand.page8);
            }
            else
            {
                strHeader.AppendLine(clsDotMatrixCommand.page12WithoutFeed);
            }

            clsBnameMemory.getDetailByBnameId(BNAME_ID);

            // The laser layout centres the name in 54 characters and the address in 112, while
            // dot-matrix uses 40 and 96.
            if (IS_LASER)
            {
                strHeader.AppendLine(clsDotMatrixCommand.bold_on + clsDotMatrixCommand.expend_mid_on + clsStringFormating.centeredString(clsBnameMemory.N_NAME, 54) + clsDotMatrixCommand.expend_mid_off + clsDotMatrixCommand.bold_off);

                strHeader.AppendLine(clsDotMatrixCommand.cpi12_on + clsStringFormating.centeredString(clsBnameMemory.N_ADD + ", " + clsBnameMemory.N_CITY, 112) + clsDotMatrixCommand.cpi12_off);
            }
            else
            {
                strHeader.AppendLine(clsDotMatrixCommand.bold_on + clsDotMatrixCommand.expend_mid_on + clsStringFormating.centeredString(clsBnameMemory.N_NAME, 40) + clsDotMatrixCommand.expend_mid_off + clsDotMatrixCommand.bold_off);

                strHeader.AppendLine(clsDotMatrixCommand.cpi12_on + clsStringFormating.centeredString(clsBnameMemory.N_ADD + ", " + clsBnameMemory.N_CITY, 96) + clsDotMatrixCommand.cpi12_off);
            }

                     
            if (IS_LASER)
            {
                strHeader.AppendLine(clsDotMatrixCommand.expend_mid_on + clsStringFormating.centeredString("CREDIT NOTE LIST", 54) + clsDotMatrixCommand.expend_mid_off);
            }
            else
            {
                strHeader.AppendLine(clsDotMatrixCommand.expend_mid_on + clsStringFormating.centeredString("CREDIT NOTE LIST", 40) + clsDotMatrixCommand.expend_mid_off);
            }

            return strHeader;
        }


        private StringBuilder AddColumns()
        {
            StringBuilder columnsHeader = new StringBuilder();
           
            DataTable dt;
            dt = clsSpsColSetting.getSpscolSettingTable_CreditNoteDetail2();
            dt = clsDataTableWork.removeCsgtSgstIgstColumn_Custom(this.IS_IGST, dt);
           
            string firstLine = "";
            string secondLine = "";
            int ColumnSize = 0;
            int TotalSize = 0;
            // Settings column 3 holds the heading text and column 4 the width. When a heading fits
            // on one line, the first line is left blank, so single-line headings sit on the lower
            // line.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                ColumnSize = System.Convert.ToInt32(dt.Rows[i].ItemArray[4]);
                TotalSize = TotalSize + ColumnSize;

                List<string> lstFormatHeading = clsStringFormating.formatString(dt.Rows[i].ItemArray[3].ToString(), ColumnSize);

                if (!clsStringFormating.IsHasTwoRow(lstFormatHeading))
                {
                    firstLine = firstLine + "│" + " ".PadLeft(ColumnSize, ' ');
                    secondLine = secondLine + "│" + lstFormatHeading[0].Trim().PadRight(ColumnSize, ' ');
                }
                else
                {
                    firstLine = firstLine + "│" + lstFormatHeading[0].Trim().PadRight(ColumnSize, ' ');
                    secondLine = secondLine + "│" + lstFormatHeading[1].Trim().PadRight(ColumnSize, ' ');
                }
            }

            string strFirstLine = "";
            string strSecondLine = "";

            strFirstLine = "".PadLeft(112, '─');
            strSecondLine = "".PadLeft(112, '─');

            string rem = firstLine;
            // Starting at 1 skips the leading separator. Each '┬' goes one position left of its
            // separator because that leading '│' is removed before output. Example: widths 10 and
            // 8 put separators at 0 and 11, so the '┬' lands at 10, which is where the second
            // separator falls after the removal.
            for (int i = 1; i < firstLine.Length; i++)
            {
                if (firstLine[i] == '│')
                {
                    strFirstLine = clsStringFormating.ReplaceAt(strFirstLine, i - 1, 1, "┬");
                    strSecondLine = clsStringFormating.ReplaceAt(strSecondLine, i - 1, 1, "┼");
                }
            }

            rem = rem.Replace("│", "");

            columnsHeader.AppendLine(clsDotMatrixCommand.cpi12_on + strFirstLine);

            // The upper heading line is left out when every heading fit on one line.
            if (rem.Trim() != "")
            {                
                columnsHeader.AppendLine(firstLine.Remove(0, 1));
            }
            columnsHeader.AppendLine(secondLine.Remove(0, 1));
            columnsHeader.AppendLine(clsDotMatrixCommand.cpi12_on + strSecondLine);
            return columnsHeader;
        }


        private StringBuilder getDetails()
        {
            StringBuilder Header =getHeader();
             StringBuilder AddColumn =AddColumns();

            // Counts the printed header lines. getHeader's four lines give 4 newlines minus 1, and
            // a four-line column block adds 4, so HeaderRows is 7; with single-line headings it is
            // 6. These two builders are used here only for counting, and each page appends fresh
            // copies.
            int HeaderRows = Regex.Matches(Header.ToString(), Environment.NewLine).Count - 1 + (Regex.Matches(AddColumn.ToString(), Environment.NewLine).Count);
            StringBuilder prn = new StringBuilder();
                  
            int i = 0;

            DataTable dtCol;
            dtCol = clsSpsColSetting.getSpscolSettingTable_CreditNoteDetail2();
            dtCol = clsDataTableWork.removeCsgtSgstIgstColumn_Custom(this.IS_IGST, dtCol);
     
            DataRow dr;
            string buffer = "";
            int i1;
            string left, Head;

            bool addHeader = true;

            int pageno = 0;
            for (int j = 0; j < dt.Rows.Count; j++)
            {
                // i counts the data rows on the current page.
                i = i + 1;
                buffer = "";
                dr = dt.Rows[j];
                if (addHeader)
                {
                    pageno = pageno + 1;
                    prn.Append(clsDotMatrixCommand.cpi15_off);                                    
                    prn.Append(getHeader().ToString());
                    prn.Append(AddColumns().ToString());
                    addHeader = false;
                }

                // The break is decided before the row is written, so the row that reaches the
                // limit is still printed on this page and the header follows on the next. Example:
                // with a 36-line page and HeaderRows of 7, the break triggers at i = 29. Any other
                // page size never breaks.
                if (pageSize == 6)
                {
                    if (i + HeaderRows >= LinesIn6Inch)
                    {
                        addHeader = true;
                        i = 0;
                    }
                }
                else if (pageSize == 8)
                {
                    if (i + HeaderRows >= LinesIn8Inch)
                    {
                        addHeader = true;
                        i = 0;
                    }
                }
                else if (pageSize==12)
                {
                    if (i + HeaderRows >=LinesIn12Inch )
                    {
                        addHeader = true;
                        i = 0;
                    }
                }


                for (int k = 0; k < dtCol.Rows.Count; k++)
                {
                    // Settings column 2 names the data column, column 4 gives the cell width, and
                    // column 6 is passed along with them to removeIfMoreThanLength. Cells are
                    // joined by '│', and the trailing separator is removed afterwards.
                    left = dr[dtCol.Rows[k].ItemArray[2].ToString()].ToString();
                    i1 = Convert.ToInt32(dtCol.Rows[k].ItemArray[4]);
                    Head = dtCol.Rows[k].ItemArray[6].ToString(); ;
                    buffer = buffer + clsStringFormating.removeIfMoreThanLength(left, i1, Head) + "│";
                }
                      
                buffer = buffer.Remove(buffer.Length - 1, 1);
                if (IS_LASER)
                {
                    prn.AppendLine(buffer);
                }
                else
                {
                    prn.AppendLine(clsDotMatrixCommand.underline_on + buffer + clsDotMatrixCommand.underline_off);
                }

                // A form feed separates pages but is not written after the last row, because the
                // closing rule below ends the table.
                if (addHeader && j < dt.Rows.Count - 1)
                {
                    prn.AppendLine(clsDotMatrixCommand.formfeed);       
                }
            }

            string strFirstLine = "";
            string strSecondLine = "";

            // buffer still holds the last row, which has no leading separator. The '┴' marks and
            // the padding '│' therefore go at the same indices as its separators, with no shift.
            // With no rows, buffer is empty and the rule stays plain.
            strFirstLine = "".PadLeft(112, '─');
            strSecondLine = "".PadLeft(112, ' ');
            ///-- to adjust table if printing is to complete at end of page
            for (int j = 0; j < buffer.Length; j++)
            {
                if (buffer[j] == '│')
                {
                    strSecondLine = clsStringFormating.ReplaceAt(strSecondLine, j, 1, "│");
                    strFirstLine = clsStringFormating.ReplaceAt(strFirstLine, j, 1, "┴");
                }
            }

            int linesInCurrentPage = 0;
            if (pageSize == 6)
            {
                linesInCurrentPage = LinesIn6Inch;
            }
            else if (pageSize == 8)
            {
                linesInCurrentPage = LinesIn8Inch;
            }
            else 
            {
                linesInCurrentPage = LinesIn12Inch;
            }

            // For example, a page of 60 lines with 8 header rows and 40 rows used gives 12 padding
            // lines. If the count is negative, or the last row filled the page, the closing rule
            // goes on a new page.
            int ActualBlanksLines = (i == 0 && dt.Rows.Count > 0) ? -1 : (linesInCurrentPage - (i + HeaderRows));
            // For an empty table no header was written and i is 0, so the padding is the full page
            // less HeaderRows.
            if (ActualBlanksLines >= 0)
            {
                // Laser pages pad with lines that carry the vertical borders, so the table runs to
                // the foot of the page; dot-matrix pages pad with blank lines.
                for (int j = 0; j < ActualBlanksLines; j++)
                {
                    if (IS_LASER)
                    {
                        prn.AppendLine(strSecondLine);
                    }
                    else
                    {
                        prn.AppendLine("");
                    }
                }
                prn.AppendLine(strFirstLine);
            }
            else
            {
                prn.AppendLine(clsDotMatrixCommand.formfeed);
                prn.AppendLine(strFirstLine);
            }

            // A final form feed always follows the closing rule.
            prn.Append(clsDotMatrixCommand.formfeed);
            return prn;
        }
        
      
    }
}
