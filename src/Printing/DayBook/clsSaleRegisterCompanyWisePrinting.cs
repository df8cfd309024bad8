/*
 * Builds a paged plain-text sale register for a date range from rows prepared in dtData and sends
 * it to a raw dot-matrix printer or a laser printer. The caller sets the fields before calling
 * genratePrn or printToPrinter. getDetails loads the firm's printer settings, measures the header,
 * column and footer blocks by counting line breaks, and then writes rows while counting lines, so
 * that each new page starts with a form feed, a header and the column heading. Firm and printer
 * details are read from and written into shared static MemoryTable members.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Text.RegularExpressions;
using System.Drawing.Printing;

namespace GstBilling.Printing.DayBook
{
    class clsSaleRegisterCompanyWisePrinting: clsDotMatrixCommand
    {
        /// <summary>
        /// Sets the firm whose name, address and printer settings are used. A value of 0 gives a
        /// report headed "Multiple Company" that prints with the printer settings of the firm
        /// returned by getFirmIdOfFirstPakaa.
        /// </summary>
        internal int BNAME_ID;
        /// <summary>
        /// A value of 6 or 8 selects that page command and line capacity, and any other value takes
        /// the 12-inch command and capacity for the header and footer.
        /// </summary>
        internal int PAPER_SIZE;
        bool IS_LASER;

        internal DateTime STDT;
        internal DateTime ENDDT;
        /// <summary>
        /// Holds three kinds of row. A non-empty date starts a day heading, a non-empty pname is a
        /// bill line, and a row with neither is a day total built from taxableAmt, taxAmt and
        /// total.
        /// </summary>
        internal DataTable dtData;
        /// <summary>
        /// These grand totals are preformatted text and must be non-null before the footer is
        /// built, because PadLeft is called on each of them.
        /// </summary>
        internal string lblTotalTaxable;
        internal string lblTotalGst;
        internal string lblTotal;

        internal StringBuilder genratePrn()
        {
            return getDetails();
        }

        internal void printToPrinter()
        {
            StringBuilder msg = genratePrn();

            if (this.BNAME_ID != 0)
                MemoryTable.clsPrinterStaticMember.getDetailByBnameId(this.BNAME_ID);
            else
                MemoryTable.clsPrinterStaticMember.getDetailByBnameId(AppClass.clsStaticMember.getFirmIdOfFirstPakaa());

            // F_PRINTER 'D' sends the text, after removeUnicodeChar, straight to the default
            // printer named by a new PrinterSettings. Any other value prints through a laser
            // PrintDocument.
            if (MemoryTable.clsPrinterStaticMember.F_PRINTER == 'D')
            {
                PrinterSettings ps = new PrinterSettings();
                RawPrinterHelper.Print(ps.PrinterName, AppClass.clsStringFormating.removeUnicodeChar(msg));
            }
            else
            {
                PrintDocument pd = new laserPrint().PrintToLaser(msg, false);
                pd.Print();
            }
        }

        /// <summary>
        /// The column widths 10, 63, 16, 12, 10 and 12 match the cuts made on each bill line in
        /// getDetails. Condensed type stays on for the rows, and getDetails turns it off before the
        /// next header.
        /// </summary>
        private StringBuilder AddColumns()
        {
            StringBuilder msg = new StringBuilder();
            msg.Append(cpi15_on + bold_on);
            msg.AppendLine("───────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────");
            msg.AppendLine("Bill No.  │ Party Name/Address                                            │      GSTIN     │Taxable Amt.│ GST Amt. │  Total    ");
            msg.AppendLine("───────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────");
            msg.Append(bold_off);
            return msg;
        }

        /// <summary>
        /// Also loads the firm into the shared clsBnameMemory, or overwrites its N_NAME with
        /// "Multiple Company" when BNAME_ID is 0. In that case the address line is left out, so the
        /// header is one line shorter.
        /// </summary>
        private StringBuilder getHeader()
        {

            IS_LASER = (MemoryTable.clsPrinterStaticMember.F_PRINTER == 'D' ? false : true);

            StringBuilder msg = new StringBuilder();

            if (PAPER_SIZE == 6)
                msg.AppendLine(page6);
            else if (PAPER_SIZE == 8)
                msg.AppendLine(page8);
            else
                msg.AppendLine(page12WithoutFeed);

            if (this.BNAME_ID != 0)
                MemoryTable.clsBnameMemory.getDetailByBnameId(this.BNAME_ID);
            else
                MemoryTable.clsBnameMemory.N_NAME = "Multiple Company";

            msg.AppendLine(normal + cpi12_on + bold_on + AppClass.clsStringFormating.PadBoth(MemoryTable.clsBnameMemory.N_NAME, 96));
            
            if (this.BNAME_ID != 0)
            {
                string add = MemoryTable.clsBnameMemory.N_ADD + ", " + MemoryTable.clsBnameMemory.N_CITY;
                msg.AppendLine(normal + cpi12_on + AppClass.clsStringFormating.PadBoth(add, 96));
            }
            
            string strDate = "Sale Register From " + STDT.ToString("dd/MM/yyyy") + " TO " + ENDDT.ToString("dd/MM/yyyy");
            msg.AppendLine(normal + cpi12_on + bold_on + AppClass.clsStringFormating.PadBoth(strDate, 96));
            return msg;
        }

        private StringBuilder getDetails()
        {
            if (this.BNAME_ID != 0)
                MemoryTable.clsPrinterStaticMember.getDetailByBnameId(this.BNAME_ID);
            else
                MemoryTable.clsPrinterStaticMember.getDetailByBnameId(AppClass.clsStaticMember.getFirmIdOfFirstPakaa());

            IS_LASER = (MemoryTable.clsPrinterStaticMember.F_PRINTER == 'D' ? false : true);

            StringBuilder header = getHeader();
            StringBuilder col = AddColumns();
            StringBuilder footer = getFooter();

            // The header and column blocks are measured once, with one break subtracted from the
            // header count. Every page rebuilds the same blocks, so this size holds for all pages.
            int headerLinesCount = new Regex(Environment.NewLine).Matches(header.ToString()).Count - 1 + new Regex(Environment.NewLine).Matches(col.ToString()).Count;
            int footerLines = new Regex(Environment.NewLine).Matches(footer.ToString()).Count;

            StringBuilder prn = new StringBuilder();
            int linesCount = 0;
           
            DataRow dr;
            string sRow = "";
            // Starts true so that the first row opens the first page with a header.
            bool IS_HEADER = true;
           
            int printCount = 0;
            string lastWsId = "";
            for (int i = 0; i < dtData.Rows.Count; i++)
            {
                sRow = "";
                dr = dtData.Rows[i];

                if (IS_HEADER)
                {
                    printCount++;
                    prn.Append(cpi15_off);
                    prn.Append(getHeader().ToString());
                    prn.Append(AddColumns().ToString());
                    IS_HEADER = false;
                }

                if (dr["date"].ToString() != "")
                {
                    lastWsId = dr["date"].ToString();
                    prn.AppendLine(bold_on + AppClass.clsDate.getDateFormStr_British(lastWsId).ToLongDateString() + bold_off);
                    linesCount =linesCount+ 1;
                }
                else if (dr["pname"].ToString() != "")
                {
                    // Each field is cut or padded to its column width, left-aligned for text and
                    // right-aligned for amounts, and joined by box-drawing separators.
                    sRow += AppClass.clsStringFormating.removeIfMoreThanLength(dr["billNo"].ToString(), 10, "L") + "│";
                    sRow += AppClass.clsStringFormating.removeIfMoreThanLength(dr["pname"].ToString(), 63, "L") + "│";
                    sRow += AppClass.clsStringFormating.removeIfMoreThanLength(dr["gstno"].ToString(), 16, "L") + "│";
                    sRow += AppClass.clsStringFormating.removeIfMoreThanLength(dr["taxableAmt"].ToString(), 12, "R") + "│";
                    sRow += AppClass.clsStringFormating.removeIfMoreThanLength(dr["taxAmt"].ToString(), 10, "R") + "│";
                    sRow += AppClass.clsStringFormating.removeIfMoreThanLength(dr["total"].ToString(), 12, "R");
                    prn.AppendLine(sRow);
                    linesCount = linesCount + 1;
                }
                else
                {
                    // A day total uses three lines: a rule, the amounts padded to the bill column
                    // widths, and another rule.
                    prn.AppendLine("────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────");
                    prn.AppendLine("                                                                             Day Total ---> " + dr["taxableAmt"].ToString().PadLeft(12, ' ') + " " + dr["taxAmt"].ToString().PadLeft(10, ' ') + " " + dr["total"].ToString().PadLeft(12, ' '));
                    prn.AppendLine("────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────");
                    linesCount = linesCount + 3;
                }

                // The page-full test runs after the row is printed, so a row never lands on a
                // page that is already full, and the break takes effect from the next row.
                if (PAPER_SIZE == 6)
                {
                    if (linesCount + headerLinesCount >= LinesIn6Inch)
                    {
                        IS_HEADER = true;
                        linesCount = 0;
                    }
                }
                else if (PAPER_SIZE == 8)
                {
                    if (linesCount + headerLinesCount >= LinesIn8Inch)
                    {
                        IS_HEADER = true;
                        linesCount = 0;
                    }
                }
                else if (PAPER_SIZE == 12)
                {
                    if (linesCount + headerLinesCount >= LinesIn12Inch)
                    {
                        IS_HEADER = true;
                        linesCount = 0;
                    }
                }

                // The feed is skipped after the last row, because the footer branch below adds its
                // own feed when the last page is full, and this avoids a blank page.
                if (IS_HEADER && i < dtData.Rows.Count - 1)
                {
                    prn.AppendLine(formfeed);
                }

            }

            int pageLines = 0;
            if (PAPER_SIZE == 6)
                pageLines = LinesIn6Inch;
            else if (PAPER_SIZE == 8)
                pageLines = LinesIn8Inch;
            else
                pageLines = LinesIn12Inch;

            // For example, a 60-line page with a 6-line header and 50 printed lines leaves 4
            // lines, enough for the 3-line footer.
            int remainsLines = pageLines - (linesCount + headerLinesCount);
            // If the last row filled the page, or the footer does not fit, the footer starts on a
            // new page. That page gets no header.
            if (remainsLines >= footerLines && !IS_HEADER)
            {
                prn.Append(footer.ToString());
            }
            else
            {
                prn.AppendLine(formfeed);
                prn.Append(footer.ToString());
            }

            // Ejects the last page.
            prn.Append(formfeed);
            return prn;
        }

        /// <summary>
        /// Bold grand-total line between two rules, padded to the same widths as the day totals.
        /// </summary>
        private StringBuilder getFooter()
        {
            StringBuilder msg = new StringBuilder();
            msg.Append(bold_on);
            msg.AppendLine("────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────");
            msg.AppendLine("                                                                           Grand Total ---> " + lblTotalTaxable.PadLeft(12, ' ') + " " + lblTotalGst.PadLeft(10, ' ') + " " + lblTotal.PadLeft(12, ' '));
            msg.AppendLine("────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────");
            msg.Append(bold_off);
            return msg;
        }
    }
}
