/*
 * Builds the e-way bill printout for a saved bill as one text block made of printer control codes,
 * box-drawing borders and data rows. It then sends that block raw to the default printer or
 * through a laser PrintDocument. getPrn loads the bill and calls getDetails, which fetches the
 * e-way rows and starts each page with getHeader and AddColumns. getDetails writes one bordered
 * line per row, breaks pages with carried-forward totals and ends with the getFooter totals.
 * Printer type comes from clsPrinterStaticMember after getDetailByBnameId, and the fields BNAME_ID
 * and IS_LASER carry it between methods.
 */
using GstBilling.AppClass;
using GstBilling.CustomBindControl;
using GstBilling.DbClass;
using GstBilling.MemoryTable;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
namespace GstBilling.Printing.GstReports
{
    class clsEwayBillPrint : clsDotMatrixCommand
    {

        /// <summary>
        /// Set by getPrn from the loaded bill; printToPrinter reads it afterwards to pick the
        /// printer settings, so getPrn must run first.
        /// </summary>
        int BNAME_ID;
        /// <summary>
        /// True for any printer type other than 'D'; set in getDetails and again in header1, it
        /// chooses plain rows with bordered filler lines over underlined rows with empty filler
        /// lines.
        /// </summary>
        bool IS_LASER;
        #region Bill Print
        internal StringBuilder getPrn(int SBT_ID, int pageSize)
        {
            SBT objSbt = new SBT();
            objSbt.ID = SBT_ID;
            objSbt.GetSBTDetailByID();
            BNAME_ID = objSbt.BNAME_ID;
            return getDetails(objSbt, pageSize);
        }

        /// <summary>
        /// Any exception while building or printing is shown in a message box instead of reaching
        /// the caller.
        /// </summary>
        internal void printToPrinter(int SBT_ID, int pageSize, int noOfCopy)
        {
            try
            {
                StringBuilder print = getPrn(SBT_ID, pageSize);

                
                clsPrinterStaticMember.getDetailByBnameId(BNAME_ID);
                if (clsPrinterStaticMember.F_PRINTER == 'D')
                {
                    // A new PrinterSettings names the system default printer, so raw output goes
                    // to that printer.
                    System.Drawing.Printing.PrinterSettings ps = new System.Drawing.Printing.PrinterSettings();
                    ps.Copies = Convert.ToInt16(noOfCopy);
                    RawPrinterHelper.Print(ps.PrinterName, clsStringFormating.removeUnicodeChar(print)); //Print to printer
                }
                else
                {
                    laserPrint l = new laserPrint();
                    // The laser document is built from the same text, then given the copy count
                    // before printing.
                    System.Drawing.Printing.PrintDocument p = l.PrintToLaser(print, false);
                    p.PrinterSettings.Copies = Convert.ToInt16(noOfCopy);
                    p.Print();
                }
                
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        internal System.Drawing.Printing.PrintDocument getPrintDocument(int SBT_ID)
        {
            // Always lays out for 12-inch pages and always returns a laser document, whatever
            // printer type is set.
            StringBuilder print = getPrn(SBT_ID, 12);
            laserPrint l = new laserPrint();
           return l.PrintToLaser(print, false);
        }

        /// <summary>
        /// Builds the column heading box as a top border, an optional upper caption row, the lower
        /// caption row and a divider, each prefixed with the 12-cpi code; column item 3 is the
        /// caption and item 4 its width.
        /// </summary>
        private StringBuilder AddColumns(SBT objSbt)
        {
            StringBuilder sb = new StringBuilder();
            SPSCOL objSpscol = new SPSCOL();
            DataTable dtColSetting = clsSpsColSetting.getSpscolSettingTable_EwayBill();
            // Add tiltle with border
            string title = "";
            string title1 = "";
            int Ncol = 0;
            int totalLength = 0;
            for (int i = 0; i < dtColSetting.Rows.Count; i++)
            {
                Ncol = Convert.ToInt32(dtColSetting.Rows[i].ItemArray[4]);

                totalLength += Ncol;
                List<string> lstCol = clsStringFormating.formatString(dtColSetting.Rows[i].ItemArray[3].ToString(), Ncol); // Get formatted string
                // A caption that fits on one line goes in the lower row with the upper row left
                // blank, so every caption ends on the same line.
                if (IsHasTwoRow(lstCol) == false)
                {
                    title = title + "│" + " ".PadLeft(Ncol, ' '); // Set first row
                    title1 = title1 + "│" + lstCol[0].Trim().PadRight(Ncol, ' '); // Set second row
                }
                else
                {
                    title = title + "│" + lstCol[0].Trim().PadRight(Ncol, ' '); // Set first row
                    title1 = title1 + "│" + lstCol[1].Trim().PadRight(Ncol, ' '); // Set second row
                }

            }

            string title2 = "";
            string line2 = "";
            title2 = "".PadLeft(70, '─');
            line2 = "".PadLeft(70, '─');
            string t = title;
            // A separator at index i in title marks index i-1 in the borders because the caption
            // rows are printed with their leading separator removed; starting at 1 skips that one.
            // For widths 5 and 8, title is "│     │        " and the separator at 6 puts ┬ and ┼
            // at 5.
            for (int i = 1; i < title.Length; i++)
            {
                if (title[i] == '│')
                {
                    title2 = clsStringFormating.ReplaceAt(title2, i - 1, 1, "┬");
                    line2 = clsStringFormating.ReplaceAt(line2, i - 1, 1, "┼");
                }
            }
            t = t.Replace("│", "");


            sb.AppendLine(cpi12_on + title2);
            // The upper caption row is printed only if some caption wrapped to two lines.
            if (t.Trim() != "")
            {
                sb.AppendLine(cpi12_on + title.Remove(0, 1));
            }
            sb.AppendLine(cpi12_on + title1.Remove(0, 1));
            sb.AppendLine(cpi12_on + line2);
            return sb;
        }

        internal StringBuilder getDetails(SBT objSbt, int pageSize)
        {
            SPT objSpt = new SPT();
            objSpt.SBT_ID = objSbt.ID;
            DataTable dtEway = objSpt.getEwayBill();
            StringBuilder sbRet = new StringBuilder();
            clsPrinterStaticMember.getDetailByBnameId(objSbt.BNAME_ID);
            IS_LASER = clsPrinterStaticMember.F_PRINTER == 'D' ? false : true;
            StringBuilder sbheader = getHeader(objSbt, pageSize);
            StringBuilder sbAddColumns = AddColumns(objSbt);
            StringBuilder sbFooter = getFooter(dtEway, pageSize);
            // Line counts come from one copy each of the header, column heads and footer built up
            // front; the header counts one less than its newlines.
            int headerLines = Regex.Matches(sbheader.ToString(), System.Environment.NewLine).Count - 1
                    + Regex.Matches(sbAddColumns.ToString(), System.Environment.NewLine).Count;
            int footerLines = Regex.Matches(sbFooter.ToString(), System.Environment.NewLine).Count;
            StringBuilder sb = new StringBuilder();
            int serialno = 0;
            DataTable dtColSetting = clsSpsColSetting.getSpscolSettingTable_EwayBill();
            string spscol3 = "";

            int Ncol;
            string spscol1;
            string panded;
            decimal carryForward = 0;

            // serialno counts lines used on the current page, carryForward is the running AMOUNT
            // total including the current row, and carryForwardCustom counts pages started.
            bool ifNextPageStart = true;
            int carryForwardCustom = 0;
            decimal carryForwardDetail = 0;
            for (int i = 0; i < dtEway.Rows.Count; i++)
            {
                serialno++;
                spscol3 = "";
                DataRow row = dtEway.Rows[i];

                carryForwardDetail = row.Field<decimal>("AMOUNT");
                carryForward += carryForwardDetail;

                if (ifNextPageStart == true)
                {
                    carryForwardCustom++;
                    sb.Append(cpi12_off);
                    sb.Append(getHeader(objSbt, pageSize).ToString());
                    sb.Append(AddColumns(objSbt).ToString());
                    // From the second page on, the first line gives the total before this row; it
                    // takes a line, so serialno is bumped.
                    if (carryForwardCustom > 1)
                    {
                        sb.AppendLine("Total Carried Forward From Previous Page-->" + (carryForward - carryForwardDetail).ToString());
                        serialno++;
                    }
                    ifNextPageStart = false;

                }

                // Page sizes other than 6, 8 and 12 never set a page break here, so all rows run
                // on under one header.
                if (pageSize == 6)
                {
                    // The page is full once the rows plus the header, with 3 lines kept for the
                    // carried-forward block, reach the page's line count; the header is printed
                    // again when the next row starts.
                    if (serialno + headerLines + 3 >= LinesIn6Inch)
                    {
                        ifNextPageStart = true;
                        // On the last row serialno is kept so the footer padding below uses the
                        // final page's count; otherwise it restarts at zero while this row still
                        // prints on the current page.
                        if (i != (dtEway.Rows.Count - 1))
                        {
                            serialno = 0;
                        }
                    }
                }
                else if (pageSize == 8)
                {
                    if (serialno + headerLines + 3 >= LinesIn8Inch)
                    {
                        ifNextPageStart = true;
                        if (i != (dtEway.Rows.Count - 1))
                        {
                            serialno = 0;
                        }
                    }
                }
                else if (pageSize == 12)
                {
                    if (serialno + headerLines + 3 >= LinesIn12Inch)
                    {
                        ifNextPageStart = true;
                        if (i != (dtEway.Rows.Count - 1))
                        {
                            serialno = 0;
                        }
                    }
                }


                for (int j = 0; j < dtColSetting.Rows.Count; j++)
                {

                    try
                    {
                        // Column item 2 names the data column, item 4 is its width, and item 6
                        // goes with the value to removeIfMoreThanLength to fit it to the width.
                        spscol1 = row[dtColSetting.Rows[j].ItemArray[2].ToString()].ToString();
                        Ncol = Convert.ToInt32(dtColSetting.Rows[j].ItemArray[4]);
                        panded = dtColSetting.Rows[j].ItemArray[6].ToString();
                        spscol3 = spscol3 + "│" + clsStringFormating.removeIfMoreThanLength(spscol1, Ncol, panded);
                    }
                    catch
                    {
                        // If reading the cell fails, such as when the row lacks the configured
                        // column, the cell becomes the 1-based row number right-aligned in the
                        // width, with no separator before it.
                        spscol3 = spscol3 + (i + 1).ToString().PadLeft(Convert.ToInt32(dtColSetting.Rows[j].ItemArray[4]), ' ');

                    }
                }

                if (IS_LASER)
                {
                    sb.AppendLine(spscol3);
                }
                else
                {
                    // Dot-matrix rows are wrapped in underline codes, so each record prints with a
                    // rule beneath it.
                    sb.AppendLine(underline_on + spscol3 + underline_off);
                }
                // The carried-forward block of rule, total and rule fills the 3 lines reserved by
                // the page-full test, then a form feed starts the next page; the last row gets no
                // block.
                if ((ifNextPageStart == true) && (i < dtEway.Rows.Count - 1))
                {
                    sb.AppendLine("".PadLeft(136, '─'));
                    sb.AppendLine("Total Carried Forward To Next Page-->" + carryForward);
                    sb.AppendLine("".PadLeft(136, '─'));
                    sb.AppendLine(formfeed);
                }
            }
            string title2 = "";
            string line2 = "";
            title2 = "".PadLeft(60, '─');
            line2 = "".PadLeft(60, ' ');

            // The closing border and the laser filler line take their separator positions from the
            // last data row so they match its columns; both start 60 characters wide.
            for (int i = 0; i < spscol3.Length; i++)
            {
                if (spscol3[i] == '│')
                {
                    line2 = clsStringFormating.ReplaceAt(line2, i, 1, "│");
                    title2 = clsStringFormating.ReplaceAt(title2, i, 1, "┴");
                }
            }

            int totalLines = 0;
            // Any page size other than 6 or 8 uses the 12-inch line count.
            if (pageSize == 6)
            {
                totalLines = LinesIn6Inch;
            }
            else if (pageSize == 8)
            {
                totalLines = LinesIn8Inch;
            }
            else
            {
                totalLines = LinesIn12Inch;
            }

            // Lines left on the last page: with 72 lines, headerLines 14 and serialno 20 this is
            // 38, and with footerLines 2 the loop writes 36 filler lines so the border and totals
            // sit at the page bottom.
            int blankrowinpdf = totalLines - (serialno + headerLines);
            if (blankrowinpdf >= footerLines)
            {
                for (int i = 0; i < blankrowinpdf - footerLines; i++)
                {
                    if (IS_LASER)
                    {
                        sb.AppendLine(line2);
                    }
                    else
                    {
                        sb.AppendLine("");
                    }
                }
                sb.AppendLine(title2);
                sb.Append(sbFooter.ToString());

            }
            else
            {
                // With too little room, a form feed moves the border and totals to a new page.
                sb.AppendLine(formfeed);
                sb.AppendLine(title2);
                sb.Append(sbFooter.ToString());
            }
            sb.Append(formfeed);

            return sb;
        }
        /// <summary>
        /// True when the wrapped caption has a non-blank second piece; the list must hold at least
        /// two entries.
        /// </summary>
        private bool IsHasTwoRow(List<string> lst)
        {
            if (lst[1].Trim() == "")
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        public StringBuilder getHeader(SBT objSbt, int pageSize)
        {
            return header1(objSbt, pageSize);
        }
        /// <summary>
        /// Writes the page-height code and the business name, then two columns with business
        /// details on the left and party (M/S) details on the right, then serial number, date and
        /// time, and the party GSTIN line.
        /// </summary>
        private StringBuilder header1(SBT objSbt, int pageSize)
        {
            // Reads the printer type already loaded by getDetailByBnameId, so that lookup must
            // come first.
            IS_LASER = clsPrinterStaticMember.F_PRINTER == 'D' ? false : true;
            StringBuilder sb = new StringBuilder();

            if (pageSize == 6)
            {
                sb.AppendLine(page6); // add the 6 inch page height
            }
            else if (pageSize == 8)
            {
                sb.AppendLine(page8); // add the 8 inch page height
            }
            else
            {
                sb.AppendLine(page12WithoutFeed); // add the 12 inch page height
            }
            // Loads the party and the business into static memory classes whose fields the lines
            // below read.
            clsAmsMemory.getDetailById(Convert.ToInt32(objSbt.AMS_ID));
            clsBnameMemory.getDetailByBnameId(objSbt.BNAME_ID);

            int maxLeftRightWidth = 60;
            int maxHeaderMiddle = 85;
            sb.AppendLine(expend + bold_on + clsBnameMemory.N_NAME);
            string leftHead = clsBnameMemory.N_ADD + ", " + clsBnameMemory.N_CITY;
            // The separator sits at column 60: shorter text is padded, so 45 characters get 14
            // spaces before "│", and longer text is cut to 59 characters with the separator right
            // after.
            if (leftHead.Length < 60)
            {
                sb.AppendLine(leftHead + bold_off + "│".PadLeft(maxLeftRightWidth - leftHead.Length) + "M/S " + bold_on + clsAmsMemory.A_NAME + bold_off);
            }
            else
            {
                leftHead = leftHead.Remove(59);
                sb.AppendLine(leftHead + bold_off + "│M/S " + bold_on + clsAmsMemory.A_NAME + bold_off);
            }

            string leftLine3 = "DL.NO:" + clsBnameMemory.N_DLNO1;
            string leftLine4 = ", " + clsBnameMemory.N_DLNO2;
            string newLeftLine3 = clsStringFormating.GetFormatedTextRight(leftLine3 + leftLine4, maxLeftRightWidth - 1);
            sb.AppendLine(newLeftLine3 + "│" + bold_on + clsAmsMemory.A_ADR + bold_off);

            string leftLine5 = clsStringFormating.GetFormatedTextRight("Hello :" + clsBnameMemory.N_PHOFF + ", " + clsBnameMemory.N_MOBILE, maxLeftRightWidth - 1);
            sb.AppendLine(leftLine5 + "│" + bold_on + clsAmsMemory.A_CITY + bold_off);
            string leftLine6 = "GSTIN   :" + clsBnameMemory.N_GSTIN + " F.S.S.:" + clsBnameMemory.N_FSSAI;
            sb.AppendLine(leftLine6 + "│".PadLeft(maxLeftRightWidth - leftLine6.Length) + cpi15_on + "DL.NO.:" + clsAmsMemory.A_DL_NO + ", " + clsAmsMemory.A_DL_NO2 + cpi15_off);
            string rightLine7 = "GSTIN:" + clsAmsMemory.A_GSTIN + " FSS :" + clsAmsMemory.A_FOODLIC;
            DateTime timeUtc = (DateTime)objSbt.F_TIME;
            // F_TIME is turned to UTC, with an unspecified kind treated as local, then converted
            // with the Windows zone id "India Standard Time".
            DateTime istTime = TimeZoneInfo.ConvertTimeFromUtc(timeUtc.ToUniversalTime(), TimeZoneInfo.FindSystemTimeZoneById("India Standard Time"));
            string time = istTime.ToLongTimeString();
            string leftLine4b = "Serial No:" + expend_mid_on + bold_on + objSbt.BILL_NO + bold_off + expend_mid_off +
                       "  Date :" + bold_on + objSbt.F_DATE.ToString("dd/MM/yyyy") + bold_off + cpi12_off + " IST :" + time;
            sb.AppendLine(leftLine4b);
            string leftLine9 = clsStringFormating.GetFormatedTextRight(" ", maxHeaderMiddle);
            if (IS_LASER)
            {
                // Laser output puts six extra spaces before the separator.
                sb.AppendLine(cpi15_on + leftLine9 + cpi15_off + cpi12_on + "      │" + rightLine7 + cpi12_off);
            }
            else
            {
                sb.AppendLine(cpi15_on + leftLine9 + cpi15_off + cpi12_on + "│" + rightLine7 + cpi12_off);
            }

            return sb;
        }

        /// <summary>
        /// Sums S_QNT, TAXVAL, GSTAMT and AMOUNT over every e-way row; an empty table gives zeros.
        /// </summary>
        public StringBuilder getFooter(DataTable dt, int pageSize)
        {
            StringBuilder sb = new StringBuilder();
            int qnt = dt.AsEnumerable().Sum(row => row.Field<int>("S_QNT"));
            decimal taxval = dt.AsEnumerable().Sum(row => row.Field<decimal>("TAXVAL"));
            decimal gstamt = dt.AsEnumerable().Sum(row => row.Field<decimal>("GSTAMT"));
            decimal amt = dt.AsEnumerable().Sum(row => row.Field<decimal>("AMOUNT"));
            // Fixed widths give a 12-wide label, 8-wide quantity, an 8-wide blank column and three
            // 12-wide amounts, joined by "│".
            sb.AppendLine(bold_on + "Total".PadLeft(12) + "│" + qnt.ToString().PadLeft(8) + "│        │" + taxval.ToString().PadLeft(12) + "│" + gstamt.ToString().PadLeft(12) + "│" + amt.ToString().PadLeft(12) + bold_off);
            sb.AppendLine(cpi12_on + "".PadLeft(70, '─') + cpi12_off);


            return sb;

        }


        #endregion
    }
}
