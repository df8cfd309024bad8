/*
 * Builds a plain-text Total Sale Summary with one line of cash, credit and total amounts per row
 * of dtData, then sends it either raw to a dot-matrix printer or through a laser print document.
 * printToPrinter calls genratePrn, which delegates to getDetails. getDetails loads the firm's
 * printer details, builds the header, column and footer blocks once to count their lines, then
 * walks the rows. It repeats the header and columns at the start of each page and inserts form
 * feeds when the line limit for PAPER_SIZE is reached. getHeader reads and writes static state in
 * clsPrinterStaticMember and clsBnameMemory, so those loads must come before it.
 */
using System;
using System.Linq;
using System.Text;
using GstBilling.AppClass;
using System.Data;
using GstBilling.DbClass;
using System.Drawing.Printing;
using GstBilling.MemoryTable;
using Newtonsoft.Json;
using System.Windows.Forms;

namespace GstBilling.Printing.Reports
{
    class clsTotalSaleSummaryPrint : clsDotMatrixCommand
    {
        /// <summary>
        /// Zero means no single firm: the header prints "Multiple Company" with no address, and
        /// printer details come from clsStaticMember.getFirmIdOfFirstPakaa().
        /// </summary>
        internal int BNAME_ID;
        /// <summary>
        /// 6 and 8 pick their own page command and line limit; any other value gets
        /// page12WithoutFeed and, for the footer check, LinesIn12Inch.
        /// </summary>
        internal int PAPER_SIZE;
        bool IS_LASER ;
        /// <summary>
        /// Rows must have "cash", "credit" and "total" columns.
        /// </summary>
        internal DataTable dtData;
        /// <summary>
        /// STDT and ENDDT appear in the period line through their Date part with default DateTime
        /// formatting.
        /// </summary>
        internal DateTime STDT;
        internal DateTime ENDDT;

        #region genratePrn

        internal StringBuilder genratePrn()
        {

            return getDetails();
        }

        #endregion

        #region printToPrinter

        /// <summary>
        /// Reloads the printer details because genratePrn's load happens inside getDetails, and
        /// F_PRINTER must be current here. Any exception is only shown in a message box.
        /// </summary>
        internal void printToPrinter()
        {
            try
            {
                StringBuilder SB_MAIN = genratePrn();
                if (BNAME_ID != 0)
                {
                    clsPrinterStaticMember.getDetailByBnameId(BNAME_ID);
                }
                else
                {
                    clsPrinterStaticMember.getDetailByBnameId(clsStaticMember.getFirmIdOfFirstPakaa());
                }

                // 'D' sends the text raw after passing it through
                // clsStringFormating.removeUnicodeChar; any other value goes to laserPrint.
                if (clsPrinterStaticMember.F_PRINTER == 'D')
                {
                    // A new PrinterSettings names the system default printer, so the raw job
                    // always goes there.
                    PrinterSettings pSettings = new PrinterSettings();
                    RawPrinterHelper.Print(pSettings.PrinterName, clsStringFormating.removeUnicodeChar(SB_MAIN));

                }
                else
                {
                    PrintDocument _laserDocument = new laserPrint().PrintToLaser(SB_MAIN, false);
                    _laserDocument.Print();
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        #endregion

        #region columns

        /// <summary>
        /// Switches to 12 cpi and appends three lines, so column_NEW_LINE is 3.
        /// </summary>
        private StringBuilder AddColumns()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(cpi12_on);
            sb.AppendLine("───────────────────────────────────────────────────────────────");
            sb.AppendLine("            Cash                   Credit           Total      ");
            sb.AppendLine("───────────────────────────────────────────────────────────────");
                      
            return sb;
        }
       

        #endregion

        #region Header
        /// <summary>
        /// Also sets IS_LASER and loads firm details into clsBnameMemory as side effects. It runs
        /// once for line counting and again at every page start.
        /// </summary>
        private StringBuilder getHeader()
        {
            IS_LASER = clsPrinterStaticMember.F_PRINTER == 'D' ? false : true;
            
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

            if (BNAME_ID != 0)
            {
                clsBnameMemory.getDetailByBnameId(BNAME_ID);
            }
            else
            {
                // Sets the shared name so the centred line below prints it when no firm is chosen.
                clsBnameMemory.N_NAME = "Multiple Company";
            }

            // Each header line is centred across 96 characters.
            sb.AppendLine(cpi12_on + bold_on + clsStringFormating.PadBoth(clsBnameMemory.N_NAME, 96) + bold_off + cpi12_off);
            if (BNAME_ID != 0)
            {

                string location =  clsBnameMemory.N_ADD + ", " + clsBnameMemory.N_CITY;
                sb.AppendLine(cpi12_on + clsStringFormating.PadBoth(location, 96));
            }
                        
                        
            sb.AppendLine(cpi12_on + bold_on + clsStringFormating.PadBoth("Total Sale Summary", 96) + bold_off + cpi12_off);
            sb.AppendLine(cpi12_on + bold_on + clsStringFormating.PadBoth("Period From " + STDT.Date + " TO " + ENDDT.Date, 96) + bold_off + cpi12_off);
            
            
            return sb;
        }
        #endregion

        /// <summary>
        /// Every row counts as one printed line, and header plus column lines are reserved on each
        /// page.
        /// </summary>
        private StringBuilder getDetails()
        {
            if (BNAME_ID != 0)
            {
                clsPrinterStaticMember.getDetailByBnameId(BNAME_ID);
            }
            else
            {
                clsPrinterStaticMember.getDetailByBnameId(clsStaticMember.getFirmIdOfFirstPakaa());
            }
            IS_LASER = clsPrinterStaticMember.F_PRINTER == 'D' ? false : true;
            //get header, column, footer
            StringBuilder generated_haeder = getHeader();
            StringBuilder generated_column = AddColumns();
            StringBuilder generated_footer = getFooter();

            //Count lines of header, column and footer.
            int header_NEW_LINE = System.Text.RegularExpressions.Regex.Matches(generated_haeder.ToString(), Environment.NewLine).Count - 1;
            int column_NEW_LINE = System.Text.RegularExpressions.Regex.Matches(generated_column.ToString(), Environment.NewLine).Count;
            int footer_NEW_LINE = System.Text.RegularExpressions.Regex.Matches(generated_footer.ToString(), Environment.NewLine).Count;

            // For example, if this is 8 and the limit is 30, the 22nd row on a page reaches 30 and
            // flags a new page.
            int header_and_column_NEW_LINE = header_NEW_LINE + column_NEW_LINE;
            StringBuilder page = new StringBuilder();
            int currLen = 0;

            DataRow dr;
            string t = "";
            bool isFirstItemAfterHeader = true;
            int KOT_PAGE = 0;
            for (int i = 0; i < dtData.Rows.Count; i++)
            {
                currLen += 1;
                t = "";
                dr = dtData.Rows[i];

                // The flag starts true, so the first row always gets a header. After a break, the
                // next row gets a fresh header.
                if (isFirstItemAfterHeader)
                {
                    KOT_PAGE += 1;
                    page.Append(cpi15_off);
                    page.Append(getHeader().ToString());
                    page.Append(AddColumns().ToString());

                    isFirstItemAfterHeader = false;
                }

                if (PAPER_SIZE == 6)
                {
                    // The row that hits the limit is still printed on the current page. currLen
                    // restarts at 0 for the next one.
                    if (currLen + header_and_column_NEW_LINE >= LinesIn6Inch)
                    {
                        isFirstItemAfterHeader = true;
                        currLen = 0;
                    }

                }
                else if (PAPER_SIZE == 8)
                {
                    if (currLen + header_and_column_NEW_LINE >= LinesIn8Inch)
                    {
                        isFirstItemAfterHeader = true;
                        currLen = 0;
                    }
                }
                else if (PAPER_SIZE == 12)
                {
                    if (currLen + header_and_column_NEW_LINE >= LinesIn12Inch)
                    {
                        isFirstItemAfterHeader = true;
                        currLen = 0;
                    }
                }

                


                // Each amount is passed to removeIfMoreThanLength with a length of 20 and "R", and
                // single spaces separate the three.
                t = " " + clsStringFormating.removeIfMoreThanLength(dr["cash"].ToString(), 20, "R") + " "
                        + clsStringFormating.removeIfMoreThanLength(dr["credit"].ToString(), 20, "R") + " "
                        + clsStringFormating.removeIfMoreThanLength(dr["total"].ToString(), 20, "R");

                page.AppendLine(t);
                // A form feed is added only when more rows follow, so the last page is not ejected
                // before the footer.
                if ((isFirstItemAfterHeader) && ((i < dtData.Rows.Count - 1)))
                {
                    page.AppendLine(formfeed);
                }
            }
            int MAXIMUM_LENGTH_CONSIDERED = 0;
            if (PAPER_SIZE == 6)
            {
                MAXIMUM_LENGTH_CONSIDERED = LinesIn6Inch;
            }
            else if (PAPER_SIZE == 8)
            {
                MAXIMUM_LENGTH_CONSIDERED = LinesIn8Inch;
            }
            else
            {
                MAXIMUM_LENGTH_CONSIDERED = LinesIn12Inch;
            }
            // This is the room left on the last page. The footer moves to a new page only if it
            // doesn't fit.
            int FreeLines = MAXIMUM_LENGTH_CONSIDERED - (currLen + header_and_column_NEW_LINE);
            ///append footer and end page
            if (FreeLines >= footer_NEW_LINE)
            {
                page.Append(generated_footer.ToString());
            }
            else
            {
                page.AppendLine(formfeed);
                page.Append(generated_footer.ToString());
            }

            // A final form feed ejects the last page.
            page.Append(formfeed);
            return page;
        }   

        #region Footer
        /// <summary>
        /// Returns an empty builder, so footer_NEW_LINE is 0 and nothing is appended.
        /// </summary>
        private StringBuilder getFooter()
        {
            StringBuilder sb = new StringBuilder();
            
            return sb;
        }
        #endregion
    }
}
