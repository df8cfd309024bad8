/*
 * Builds a text report of cancelled bills for a date range from the rows of dtData and sends it to
 * a dot-matrix or laser printer. printToPrinter calls genratePrn, which runs getDetails.
 * getDetails loads printer details for BNAME_ID, or for the first firm's id when BNAME_ID is 0,
 * and measures the header and column block once. It then writes a fresh header and column block at
 * the top of each page, one line per row, and a form feed where the line count reaches the page
 * limit. getHeader fills the shared static fields of clsBnameMemory, or sets only the name when no
 * single firm is chosen.
 */
using GstBilling.AppClass;
using GstBilling.MemoryTable;
using System;
using System.Drawing.Printing;
using System.Text;
using System.Text.RegularExpressions;
using System.Data;

namespace GstBilling.Printing.DayBook
{
    /// <summary>
    /// Callers set BNAME_ID, PAPER_SIZE, STDT, ENDDT and dtData before calling genratePrn or
    /// printToPrinter; dtData must carry the columns sl, billNo, date and pname.
    /// </summary>
    class clsListOfCancelBillPrint : clsDotMatrixCommand
    {

        /// <summary>
        /// 0 means no single firm: the header then shows "Multiple Company" with no address line,
        /// and printer details come from the first firm's id.
        /// </summary>
        internal int BNAME_ID;
        /// <summary>
        /// 6, 8 and 12 each pick a page setup and line limit; any other value gets the 12-inch
        /// setup and limit, but the row loop never breaks pages because its check covers only 6, 8
        /// and 12.
        /// </summary>
        internal int PAPER_SIZE;
        private bool IS_LASER;


        internal DateTime STDT;
        internal DateTime ENDDT;

        internal DataTable dtData;



        #region CONTROLS


        /// <summary>
        /// Returns the whole report text, printer control codes included, without printing it.
        /// </summary>
        internal StringBuilder genratePrn()
        {
            return getDetails();
        }


        internal void printToPrinter()
        {
            StringBuilder Fstr = genratePrn();

            // getDetails has already loaded these printer details; they are loaded again from the
            // same id before F_PRINTER is read.
            if (BNAME_ID != 0)
            { clsPrinterStaticMember.getDetailByBnameId(BNAME_ID); }
            else
            { clsPrinterStaticMember.getDetailByBnameId(clsStaticMember.getFirmIdOfFirstPakaa()); }

            if (clsPrinterStaticMember.F_PRINTER == 'D') // dot matrix
            {
                // A new PrinterSettings names the default printer, so dot-matrix output always
                // goes there, with the text first passed through removeUnicodeChar.
                PrinterSettings aa = new PrinterSettings();
                RawPrinterHelper.Print(aa.PrinterName, clsStringFormating.removeUnicodeChar(Fstr));
            }
            else //laser printer
            {
                PrintDocument aa = null;
                laserPrint lp = new laserPrint();
                aa = lp.PrintToLaser(Fstr, false);
                aa.Print();
            }
        }


        /// <summary>
        /// The block has three line breaks, and getDetails adds all of them to the header line
        /// count used for paging.
        /// </summary>
        private StringBuilder AddColumns()
        {
            StringBuilder FStr = new StringBuilder();
            FStr.Append(cpi12_on + bold_on);
            FStr.AppendLine("────────────────────────────────────────────────────────────────────────────────────────────");
            FStr.AppendLine("Sl.│Bill No.│Date      │Party Name/Address                                                  ");
            FStr.AppendLine("────────────────────────────────────────────────────────────────────────────────────────────");
            FStr.Append(bold_off);
            return FStr;
        }


        private StringBuilder getHeader()
        {
            IS_LASER = (clsPrinterStaticMember.F_PRINTER == 'D' ? false : true);
            StringBuilder FStr = new StringBuilder();

            if (PAPER_SIZE == 6)
            { FStr.AppendLine(page6); }
            else if (PAPER_SIZE == 8)
            { FStr.AppendLine(page8); }
            else //( 12)
            { FStr.AppendLine(page12WithoutFeed); }



            // Loads the firm's name, address and city into static fields of clsBnameMemory, which
            // the next lines read back.
            if (BNAME_ID != 0)
            { clsBnameMemory.getDetailByBnameId(BNAME_ID); }
            else
            { clsBnameMemory.N_NAME = "Multiple Company"; }

            FStr.AppendLine(normal + cpi12_on + bold_on + clsStringFormating.PadBoth(clsBnameMemory.N_NAME, 96));

            string TEMP_STR;

            // The address line appears only for a single firm, so the header is one line shorter
            // when BNAME_ID is 0.
            if (BNAME_ID != 0)
            {
                TEMP_STR = clsBnameMemory.N_ADD + ", " + clsBnameMemory.N_CITY;
                FStr.AppendLine(normal + cpi12_on +
                        clsStringFormating.PadBoth(TEMP_STR, 96));
            }


            TEMP_STR = "List Of Cancel Bill From " + STDT.ToString("dd/MM/yyyy") + " TO " + ENDDT.ToString("dd/MM/yyyy");

            FStr.AppendLine(normal + cpi12_on + bold_on + clsStringFormating.PadBoth(TEMP_STR, 96));



            return FStr;
        }



        /// <summary>
        /// Paging works by counting lines rather than measuring the page: header lines plus rows
        /// printed are compared with the line limit for the paper size.
        /// </summary>
        private StringBuilder getDetails()
        {
            if (BNAME_ID != 0)
            { clsPrinterStaticMember.getDetailByBnameId(BNAME_ID); }
            else
            { clsPrinterStaticMember.getDetailByBnameId(clsStaticMember.getFirmIdOfFirstPakaa()); }

            IS_LASER = (clsPrinterStaticMember.F_PRINTER == 'D' ? false : true);

            StringBuilder fstrHeader = getHeader();
            StringBuilder fstrGrdColumn = AddColumns();
            StringBuilder fstrFooter = getFooter();



            // One fewer than the header's line breaks, plus the column block's. For example, with
            // no line break inside page8 and a firm set, the header has 4 breaks, giving 3, and
            // the column block adds 3, so 6.
            int lineCountHeader = Regex.Matches(fstrHeader.ToString(), System.Environment.NewLine).Count - 1;
            lineCountHeader = lineCountHeader + Regex.Matches(fstrGrdColumn.ToString(), System.Environment.NewLine).Count;

            // The footer is empty, so this is 0.
            int lineCountFooter = Regex.Matches(fstrFooter.ToString(), System.Environment.NewLine).Count;

            StringBuilder Fstr = new StringBuilder();

            int CountLinePrinted = 0;
            DataRow row;

            string toPrint_1 = "";

            bool isPrinted = true;
            int pageNo = 0;
            for (int i = 0; i < dtData.Rows.Count; i++)
            {

                toPrint_1 = "";

                row = dtData.Rows[i];

                // isPrinted starts true so that the first row gets a header; after that the paging
                // check sets it, and the next row then opens a new page with the header and column
                // block.
                if (isPrinted == true)
                {
                    pageNo = pageNo + 1;
                    Fstr.Append(cpi12_off);
                    Fstr.Append(getHeader().ToString());
                    Fstr.Append(AddColumns().ToString());
                    isPrinted = false;
                }

                #region PAGING

                // With 6 header lines and a page of 40 lines, the row written when
                // CountLinePrinted is 33 gives 33 + 1 + 6 = 40, so it is the last row on that
                // page.
                if (PAPER_SIZE == 6)
                {
                    if (CountLinePrinted + 1 + lineCountHeader >= LinesIn6Inch)
                    {
                        isPrinted = true;
                    }
                }
                else if (PAPER_SIZE == 8)
                {
                    if (CountLinePrinted + 1 + lineCountHeader >= LinesIn8Inch)
                    {
                        isPrinted = true;
                    }
                }
                else if (PAPER_SIZE == 12)
                {
                    if (CountLinePrinted + 1 + lineCountHeader >= LinesIn12Inch)
                    {
                        isPrinted = true;
                    }
                }
                #endregion
                // The widths 3, 8, 10 and 68 plus three separators add up to 92 columns.
                toPrint_1 = clsStringFormating.removeIfMoreThanLength(row["sl"].ToString(), 3, "R") + "│" +
                clsStringFormating.removeIfMoreThanLength(row["billNo"].ToString(), 8, "L") + "│" +
               clsStringFormating.removeIfMoreThanLength(row["date"].ToString(), 10, "L") + "│" +
                clsStringFormating.removeIfMoreThanLength(row["pname"].ToString(), 68, "L");


                Fstr.AppendLine(toPrint_1);

                // The count rises after the page check, which already counted this row.
                CountLinePrinted = CountLinePrinted + 1;

                if (isPrinted == true)
                {
                    // After the last row no form feed is added and the count is not reset, so the
                    // footer check below still sees a full page.
                    if (i < dtData.Rows.Count - 1)
                    {
                        Fstr.AppendLine(formfeed);
                        CountLinePrinted = 0;
                    }
                }
            }



            int totalLines = 0;
            if (PAPER_SIZE == 6)
            {
                totalLines = LinesIn6Inch;
            }
            else if (PAPER_SIZE == 8)
            {
                totalLines = LinesIn8Inch;
            }
            else
            {
                totalLines = LinesIn12Inch;
            }

            // Lines left on the current page. After a page-filling last row this is 0, which still
            // meets the empty footer's 0.
            int RealTotalLines = totalLines - (CountLinePrinted + lineCountHeader);
            if (RealTotalLines >= lineCountFooter)
            {
                Fstr.Append(fstrFooter.ToString());
            }
            else
            {

                Fstr.AppendLine(formfeed);

                Fstr.Append(fstrFooter.ToString());
            }
            // The closing form feed ejects the final page.
            Fstr.Append(formfeed);

            return Fstr;
        }



        /// <summary>
        /// Returns no lines, so nothing follows the last row.
        /// </summary>
        private StringBuilder getFooter()
        {
            StringBuilder FStr = new StringBuilder();
           
            return FStr;
        }

        #endregion





    }
}
