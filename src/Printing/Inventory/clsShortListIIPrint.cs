/*
 * Builds the short list report as one text buffer that uses printer control codes inherited from
 * clsDotMatrixCommand, then sends it either raw to the default printer or through the laser path.
 * The caller sets BNAME_ID, PAPER_SIZE, dtData and EstimatedAmt, then calls printToPrinter or
 * genratePrn. getDetails lays out the report: it loads the firm's printer details, measures the
 * header, column and footer blocks, writes a header for each page and one line for each ticked
 * row, and adds the footer at the end. Printer and firm details are read from static memory
 * classes, so each load must come before the reads that use it.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Drawing.Printing;
using GstBilling.AppClass;
using System.Windows.Forms;

namespace GstBilling.Printing.Inventory
{
    class clsShortListIIPrint : clsDotMatrixCommand
    {
        #region "VARIABLES"

        /// <summary>
        /// BNAME_ID 0 means no single firm: the header says Multiple Company and the printer setup
        /// of the firm from getFirmIdOfFirstPakaa is used. PAPER_SIZE 6 or 8 picks those page
        /// lengths; any other value gets the 12-inch page command and footer check, but only 12
        /// itself triggers page breaks.
        /// </summary>
        internal int BNAME_ID, PAPER_SIZE; bool IS_LASER = false;

        /// <summary>
        /// Rows need the columns chk, pname, pck, stock, indent, mrp, stRate, purDeal, purDis and
        /// purRate; only rows whose chk converts to true are printed.
        /// </summary>
        internal DataTable dtData;

        /// <summary>
        /// Printed as text in the footer; if it is left empty, the footer shows the label with no
        /// amount.
        /// </summary>
        internal string EstimatedAmt = String.Empty;

        #endregion "VARIABLES"

        #region "RECEIPT PRINTING FUNCTIONS"

        internal StringBuilder genratePrn()
        {
            return getDetails();
        }

        /// <summary>
        /// The text is built first, then the printer details are loaded again for the same firm so
        /// that F_PRINTER is current for the choice below. 'D' sends the text, after
        /// removeUnicodeChar, raw to the printer named by a new PrinterSettings; any other value
        /// prints through laserPrint. Errors show only their message.
        /// </summary>
        internal void printToPrinter()
        {
            try
            {
                StringBuilder receipt = genratePrn();
                if (BNAME_ID != 0)
                {
                    GstBilling.MemoryTable.clsPrinterStaticMember.getDetailByBnameId(BNAME_ID);
                }
                else
                {
                    GstBilling.MemoryTable.clsPrinterStaticMember.getDetailByBnameId(clsStaticMember.getFirmIdOfFirstPakaa());
                }

                if (GstBilling.MemoryTable.clsPrinterStaticMember.F_PRINTER == 'D')
                {
                    PrinterSettings ps = new PrinterSettings();
                    RawPrinterHelper.Print(ps.PrinterName, clsStringFormating.removeUnicodeChar(receipt));
                }
                else
                {
                    laserPrint pf8Page = new laserPrint();
                    PrintDocument pd = pf8Page.PrintToLaser(receipt, false);
                    pd.Print();
                }
            }
            catch(Exception _Err)
            {
                MessageBox.Show(_Err.Message);
            }
        }

        /// <summary>
        /// Three heading lines in 12 cpi bold; bold is turned off afterwards, but 12 cpi stays on
        /// for the rows.
        /// </summary>
        private StringBuilder AddColumns()
        {
            StringBuilder genratePrn = new StringBuilder();
            genratePrn.Append(cpi12_on + bold_on);
             genratePrn.AppendLine("───────────────────────────────────────────────────────────────────────────────────────────────");
             genratePrn.AppendLine("S.NO PRODUCT NAME          PACKING    Cl.Stock  Indent  M.R.P.  St.Rate   Deal    Disc.    Net.");
             genratePrn.AppendLine("───────────────────────────────────────────────────────────────────────────────────────────────");
            genratePrn.Append(bold_off);
            return genratePrn;
        }

        /// <summary>
        /// Writes the page length command chosen by PAPER_SIZE, then the firm name and address
        /// centred in 96 columns, then the caption with today's date as dd/MM/yyyy. clsBnameMemory
        /// is loaded just before its N_NAME, N_ADD and N_CITY are read.
        /// </summary>
        private StringBuilder getHeader()
        {
            IS_LASER = GstBilling.MemoryTable.clsPrinterStaticMember.F_PRINTER == 'D' ? false : true;
            StringBuilder genratePrn = new StringBuilder();
          
            if (PAPER_SIZE == 6)
            {
                genratePrn.AppendLine(page6);
            }
            else if (PAPER_SIZE == 8)
            {
                genratePrn.AppendLine(page8);
            }
            else
            {
                genratePrn.AppendLine(page12WithoutFeed);
            }

            if (BNAME_ID != 0)
            {
                GstBilling.MemoryTable.clsBnameMemory.getDetailByBnameId(BNAME_ID);
                genratePrn.AppendLine(normal + cpi12_on + bold_on + clsStringFormating.PadBoth(GstBilling.MemoryTable.clsBnameMemory.N_NAME, 96) + bold_off);
                string address = GstBilling.MemoryTable.clsBnameMemory.N_ADD + ", "+ GstBilling.MemoryTable.clsBnameMemory.N_CITY;
                genratePrn.AppendLine(clsStringFormating.PadBoth(address, 96));
            }
            else
            {
                genratePrn.AppendLine(normal + cpi12_on + bold_on + clsStringFormating.PadBoth("Multiple Company", 96) + bold_off);
            }
            string footerCaption = "SOHRT LIST AS ON " + DateTime.Now.ToString("dd/MM/yyyy");
            genratePrn.AppendLine(clsStringFormating.PadBoth(footerCaption, 96));

            return genratePrn;
        }

        private StringBuilder getDetails()
        {
            // The printer details must be loaded before getHeader, which reads F_PRINTER.
            if (BNAME_ID != 0)
            {
                GstBilling.MemoryTable.clsPrinterStaticMember.getDetailByBnameId(BNAME_ID);
            }
            else
            {
                GstBilling.MemoryTable.clsPrinterStaticMember.getDetailByBnameId(clsStaticMember.getFirmIdOfFirstPakaa());
            }
            IS_LASER = GstBilling.MemoryTable.clsPrinterStaticMember.F_PRINTER == 'D' ? false : true;
            StringBuilder HEADER = getHeader();
            StringBuilder COLUMN = AddColumns();
            StringBuilder FOOTER = getFooter();
            // Line counts come from the Environment.NewLine matches in each block. With a firm,
            // the header appends four lines and the columns three, so HEADER_LINE is 4 - 1 + 3 = 6
            // plus any breaks inside the page command; with Multiple Company it is 5. The footer
            // appends three lines.
            int HEADER_LINE = Regex.Matches(HEADER.ToString(), Environment.NewLine).Count -1 +Regex.Matches(COLUMN.ToString(), Environment.NewLine).Count;
            int FOOTER_LINE = Regex.Matches(FOOTER.ToString(), Environment.NewLine).Count;
            StringBuilder genratePrn = new StringBuilder();

            int NO_OF_LINE = 0;
            DataRow ro;
            string Str = "";
            bool IS_NEW_PAGE = true;
            int NO_OF_PAGE = 0;
            int ROW_NO = 0;
            // Every row, ticked or not, passes through the page-break check, but only ticked rows
            // add to NO_OF_LINE and ROW_NO, so serial numbers have no gaps.
            for (int c = 0; c < dtData.Rows.Count; c++)
            {
                Str = "";
                ro = dtData.Rows[c];
                if (IS_NEW_PAGE)
                {
                    // Each page, the first included, opens with a freshly built header and the
                    // column block.
                    NO_OF_PAGE += 1;
                    genratePrn.Append(cpi12_off); 
                    genratePrn.Append(getHeader().ToString());
                    genratePrn.Append(AddColumns().ToString());
                    IS_NEW_PAGE = false;
                }
                // Any PAPER_SIZE other than 6, 8 or 12 never sets IS_NEW_PAGE, so its rows run on
                // under a single header.
                if (PAPER_SIZE == 6)
                {
                    // Checked before the row is written, keeping 2 lines for the row and the rule
                    // that ends the page, so a row that fills the page still prints here and the
                    // header repeats on the next iteration.
                    if (NO_OF_LINE + HEADER_LINE + 2 >= LinesIn6Inch)
                    {
                        IS_NEW_PAGE = true;
                        NO_OF_LINE = 0;
                    }
                }
                else if(PAPER_SIZE == 8)
                {
                    if (NO_OF_LINE + HEADER_LINE + 2 >= LinesIn8Inch)
                    {
                        IS_NEW_PAGE = true;
                        NO_OF_LINE = 0;
                    }
                }
                else if (PAPER_SIZE == 12)
                {
                    if (NO_OF_LINE + HEADER_LINE + 2 >= LinesIn12Inch)
                    {
                        IS_NEW_PAGE = true;
                        NO_OF_LINE = 0;
                    }
                }

                if (Convert.ToBoolean(ro["chk"]))
                {
                    ROW_NO += 1;
                    NO_OF_LINE += 1;
                    // The widths passed are 4, 21, 10, 8, 7, 7, 8, 6, 7 and 8, which with nine
                    // single spaces make 95 characters, the same width the footer amount line is
                    // padded to.
                    Str = clsStringFormating.removeIfMoreThanLength(ROW_NO.ToString(), 4, "R") + " " + clsStringFormating.removeIfMoreThanLength(ro["pname"].ToString(), 21, "L") + " " +
                        clsStringFormating.removeIfMoreThanLength(ro["pck"].ToString(), 10, "L") + " " + clsStringFormating.removeIfMoreThanLength(ro["stock"].ToString(), 8, "R") + " " +
                        clsStringFormating.removeIfMoreThanLength(ro["indent"].ToString(), 7, "R") + " " +
                          clsStringFormating.removeIfMoreThanLength(ro["mrp"].ToString(), 7, "R") + " "
                          + clsStringFormating.removeIfMoreThanLength(ro["stRate"].ToString(), 8, "R") + " " + clsStringFormating.removeIfMoreThanLength(ro["purDeal"].ToString(), 6, "L") + " " +
                          clsStringFormating.removeIfMoreThanLength(ro["purDis"].ToString(), 7, "R") + " "
                          + clsStringFormating.removeIfMoreThanLength(ro["purRate"].ToString(), 8, "R");
                    genratePrn.AppendLine(Str);
                }
                
                // A rule and a form feed close the page only when a later row follows; a break
                // flagged on the last row is left to the footer check below.
                if (IS_NEW_PAGE && c < dtData.Rows.Count - 1)
                {
                    genratePrn.AppendLine("───────────────────────────────────────────────────────────────────────────────────────────────");
                    genratePrn.AppendLine(formfeed);
                }
            }

            // maxLine follows the same sizes, with anything other than 6 or 8 treated as 12.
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

            // Example: with maxLine 40, HEADER_LINE 6 and 30 rows counted, 4 lines are left,
            // enough for the 3 footer lines. With 33 rows only 1 line is left, so a form feed
            // moves the footer to a new page that has no header.
            int NoOfLinesLeft = maxLine - (NO_OF_LINE + HEADER_LINE);
            if (NoOfLinesLeft >= FOOTER_LINE)
            {
                genratePrn.Append(FOOTER.ToString());
            }
            else
            {
                genratePrn.AppendLine(formfeed);
                genratePrn.Append(FOOTER.ToString());
            }
            
            // A closing form feed ejects the last page.
            genratePrn.Append(formfeed);

            return genratePrn;
        }

        /// <summary>
        /// Two rules around the bold estimated amount line, which is padded on the left to 95
        /// characters so the amount ends at the right edge of the rows.
        /// </summary>
        private StringBuilder getFooter()
        {
            StringBuilder genratePrn = new StringBuilder();
            genratePrn.AppendLine("───────────────────────────────────────────────────────────────────────────────────────────────");
            genratePrn.AppendLine(bold_on + ("Estimated Amount :---->      " + EstimatedAmt).PadLeft(95, ' ') + bold_off);
            genratePrn.AppendLine("───────────────────────────────────────────────────────────────────────────────────────────────");
            return genratePrn;
        }

        #endregion "RECEIPT PRINTING FUNCTIONS"
    }
}
