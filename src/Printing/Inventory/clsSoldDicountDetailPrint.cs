/*
 * Builds the text of a sold discount detail report from dtData and sends it either raw to the
 * default printer or through the laser print path. The caller fills BNAME_ID, PAPER_SIZE, STDT,
 * ENDDT, COMPANY and dtData, then calls printToPrinter or genratePrn. getDetails loads the firm's
 * printer settings and measures the header and column blocks. It then writes the rows, repeating
 * the header on each new page and separating pages with form feeds.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Data;

namespace GstBilling.Printing.Inventory
{
    internal class clsSoldDicountDetailPrint : clsDotMatrixCommand
    {
        /// <summary>
        /// 0 selects the printer settings of the firm from getFirmIdOfFirstPakaa and a header with
        /// no address line.
        /// </summary>
        internal int BNAME_ID = 0;
        /// <summary>
        /// 6 and 8 select those page codes and line limits; any other value gets the 12 inch page
        /// code and line count in the header and the final footer check.
        /// </summary>
        internal int PAPER_SIZE=0;
        private bool IS_LASER = false;
        internal DateTime STDT;
        internal DateTime ENDDT;
        internal string COMPANY;
        /// <summary>
        /// Rows need rate, pname, sale, date, billNo, dis1, dis2, disAmt1 and disAmt2 columns; rate
        /// also decides the row kind.
        /// </summary>
        internal DataTable dtData;
        
        /// <summary>
        /// Only returns getDetails, so it also loads printer settings and sets IS_LASER.
        /// </summary>
        internal StringBuilder genratePrn()
        {
            return getDetails();
        }

        /// <summary>
        /// Builds the text first, then reloads printer settings for the firm. An F_PRINTER of 'D'
        /// sends the text raw to the default printer after removeUnicodeChar; any other value
        /// builds a laser PrintDocument and prints it. Errors show a message box and are not
        /// thrown.
        /// </summary>
        internal void printToPrinter()
        {
            try
            {
                StringBuilder strPrint = genratePrn();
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
                    System.Drawing.Printing.PrinterSettings myPrinterSettings = new System.Drawing.Printing.PrinterSettings();
                    RawPrinterHelper.Print(myPrinterSettings.PrinterName, GstBilling.AppClass.clsStringFormating.removeUnicodeChar( strPrint));
                }
                else
                {
                    System.Drawing.Printing.PrintDocument pdoc = new laserPrint().PrintToLaser(strPrint, false);
                    pdoc.Print();
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

      

        #region Print Data
        /// <summary>
        /// Three heading lines come after 12 CPI and bold are turned on, and bold is turned off
        /// after them; getDetails counts these three newlines in its header size.
        /// </summary>
        private StringBuilder AddColumns()
        {

            StringBuilder print = new StringBuilder();
            print.Append(cpi12_on + bold_on);
            print.AppendLine("───────────────────────────────────────────────────────────────────────────────────────────────");
            print.AppendLine("  Date    │ Bill │ Party Name                    │Sale │Dis.1│Dis.2│  Rate  │Dis.Amt.1│Dis.Amt.2");
            print.AppendLine("───────────────────────────────────────────────────────────────────────────────────────────────");
            print.Append(bold_off);
            return print;
        }


        /// <summary>
        /// Writes the page code for PAPER_SIZE, then the centered firm name, the address when a
        /// firm is set, the title, the period and an optional company line. With BNAME_ID 0 it
        /// writes "Multiple Company" into the shared N_NAME, which stays in clsBnameMemory after
        /// the call.
        /// </summary>
        private StringBuilder getHeader()
        {

            IS_LASER = GstBilling.MemoryTable.clsPrinterStaticMember.F_PRINTER == 'D' ? false : true;
            StringBuilder print = new StringBuilder();

            if (PAPER_SIZE == 6)
            {
                print.AppendLine(page6);
            }
            else if (PAPER_SIZE == 8)
            {
                print.AppendLine(page8);
            }
            else
            {
                print.AppendLine(page12WithoutFeed);
            }

            if (BNAME_ID != 0)
            {
                // Fills the shared firm name, address and city fields read below.
                GstBilling.MemoryTable.clsBnameMemory.getDetailByBnameId(BNAME_ID);
            }
            else
            {
                GstBilling.MemoryTable.clsBnameMemory.N_NAME = "Multiple Company";
            }
            // PadBoth centers the name in 96 characters, the same width as a detail row.
            print.AppendLine(normal + cpi12_on + bold_on + GstBilling.AppClass.clsStringFormating.PadBoth(GstBilling.MemoryTable.clsBnameMemory.N_NAME, 96));
            if (BNAME_ID != 0)
            {
                string str = GstBilling.MemoryTable.clsBnameMemory.N_ADD + ", " + GstBilling.MemoryTable.clsBnameMemory.N_CITY;
                print.AppendLine(normal + cpi12_on + GstBilling.AppClass.clsStringFormating.PadBoth(str, 96));
            }

            string str3 = "SOLD DISCOUNT DETAIL";
            print.AppendLine(normal + cpi12_on + bold_on + GstBilling.AppClass.clsStringFormating.PadBoth(str3, 96) + bold_off);
            string str4 = "Period From : " + STDT.ToString("dd/MM/yyyy") + " To " + ENDDT.ToString("dd/MM/yyyy");
            print.AppendLine(str4);
            if (!string.IsNullOrEmpty(COMPANY))
            {
                print.AppendLine( normal + "Name of Company :-" + COMPANY);
            }
            return print;
        }

        #endregion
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
            StringBuilder SBheader = getHeader();
            StringBuilder SBcolumn = AddColumns();
            StringBuilder SBfooter = getFooter();
            
            // Header size is the header's newline count minus one plus the column block's count: 5
            // newlines in the header and 3 in the columns give 4 + 3 = 7.
            int linesInHeader = (System.Text.RegularExpressions.Regex.Matches(SBheader.ToString(), System.Environment.NewLine).Count - 1) + (System.Text.RegularExpressions.Regex.Matches(SBcolumn.ToString(), System.Environment.NewLine).Count);
            // getFooter returns an empty builder, so this is 0.
            int linesInFooter = System.Text.RegularExpressions.Regex.Matches(SBfooter.ToString(), System.Environment.NewLine).Count;
            StringBuilder printString = new StringBuilder();
            // nol counts body lines on the current page and goes back to 0 at each page break.
            int nol = 0;
            DataRow dr;
            string strData = "";
            // blHeader starts true so the first row prints a header; pages counts started pages so
            // form feeds go only between pages.
            bool blHeader = true;
            int pages = 0;
            for (int i = 0; i < dtData.Rows.Count; i++)
            {
                strData = "";
                dr = dtData.Rows[i];
                
                // Only sizes 6, 8 and 12 trigger page breaks here; any other PAPER_SIZE prints the
                // whole report without breaking, even though the header used the 12 inch code.
                // The check counts this row's lines too (3 for a total), so a row that would not
                // fit on the current page starts a new page.
                int rowLines = dr["rate"].ToString() == "Total" ? 3 : 1;
                if (PAPER_SIZE == 6)
                {
                    if ((nol + linesInHeader + rowLines) > LinesIn6Inch)
                    {
                        blHeader = true;
                        nol = 0;
                    }
                }
                else if (PAPER_SIZE == 8)
                {
                    if ((nol + linesInHeader + rowLines) > LinesIn8Inch)
                    {
                        blHeader = true;
                        nol = 0;
                    }
                }
                else if (PAPER_SIZE == 12)
                {
                    if ((nol + linesInHeader + rowLines) > LinesIn12Inch)
                    {
                        blHeader = true;
                        nol = 0;
                    }
                }
                if (blHeader)
                {
                    // A form feed comes only before the second and later pages.
                    if (pages > 0)
                    {
                        printString.AppendLine(formfeed);
                    }
                    pages++;
                    printString.Append(cpi12_off);
                    printString.Append(getHeader().ToString());
                    printString.Append(AddColumns().ToString());
                    blHeader = false;
                }


                // Row kind is set by the data. An empty "rate" marks a product heading, where
                // "sale" holds the packing. "Total" in "rate" marks a total row. Anything else is a
                // detail line.
                if (string.IsNullOrEmpty(dr["rate"].ToString()))
                {
                    printString.AppendLine(bold_on + "Product Name : " + dr["pname"].ToString() + "       Packing : " + dr["sale"].ToString() + bold_off);
                    nol = nol + 1;
                }
                else if (dr["rate"].ToString() == "Total")
                {
                    // The two discount totals are right-aligned in 9 characters after a 77-wide
                    // label, so they end at column 96 under the Dis.Amt. columns.
                    string strTotal = "   Total  │".PadRight(77,' ') + dr["disAmt1"].ToString().PadLeft(9,' ') + "│" + dr["disAmt2"].ToString().PadLeft(9,' ');
                    printString.AppendLine("───────────────────────────────────────────────────────────────────────────────────────────────");
                    printString.AppendLine(strTotal);
                    printString.AppendLine("───────────────────────────────────────────────────────────────────────────────────────────────");
                    nol = nol + 3;
                }
                else
                {
                    // Field widths 10/6/31/5/5/5/8/9/9 plus eight separators make 96 characters,
                    // matching the header width; each value is cut to fit.
                    strData = 
                    AppClass.clsStringFormating.removeIfMoreThanLength(dr["date"].ToString(),10, "L")
                    + "│" + AppClass.clsStringFormating.removeIfMoreThanLength(dr["billNo"].ToString(), 6, "L")
                    + "│" + AppClass.clsStringFormating.removeIfMoreThanLength(dr["pname"].ToString(), 31, "L")
                    + "│" + AppClass.clsStringFormating.removeIfMoreThanLength(dr["sale"].ToString(), 5, "R")
                    +"│" + AppClass.clsStringFormating.removeIfMoreThanLength(dr["dis1"].ToString(),5, "R")
                    +"│" + AppClass.clsStringFormating.removeIfMoreThanLength(dr["dis2"].ToString(),5, "R")
                    +"│" + AppClass.clsStringFormating.removeIfMoreThanLength(dr["rate"].ToString(), 8, "R")
                    + "│" + AppClass.clsStringFormating.removeIfMoreThanLength(dr["disAmt1"].ToString(), 9, "R")
                    + "│" + AppClass.clsStringFormating.removeIfMoreThanLength(dr["disAmt2"].ToString(), 9, "R");
                    printString.AppendLine(strData);
                    nol = nol + 1;
                }
            }

            // Every size other than 6 and 8 uses the 12 inch line count here.
            int paperHeight = 0;
            if (PAPER_SIZE == 6)
            {
                paperHeight = LinesIn6Inch;
            }
            else if (PAPER_SIZE == 8)
            {
                paperHeight = LinesIn8Inch;
            }
            else
            {
                paperHeight = LinesIn12Inch;
            }

            // Lines left on the last page: with 60 lines per page, 7 header lines and 40 body
            // lines, left is 13, so a footer of up to 13 lines stays on this page and a longer one
            // goes after a form feed.
            int left = paperHeight - (nol + linesInHeader);
            if (left >= linesInFooter)
            {
                printString.Append(SBfooter.ToString());
            }
            else
            {
                printString.AppendLine(formfeed);
                printString.Append(SBfooter.ToString());
            }

            // A closing form feed ends the last page.
            printString.Append(formfeed);
            return printString;
        }

        /// <summary>
        /// Returns an empty builder; getDetails still measures it and appends it at the end.
        /// </summary>
        private StringBuilder getFooter()
        {
            StringBuilder print = new StringBuilder();
            
            return print;

        }

    }
}
