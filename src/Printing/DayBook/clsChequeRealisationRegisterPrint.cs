/*
 * Builds the text of a cheque realisation register for a date range from a prepared DataTable and
 * sends it to a printer. printToPrinter calls genratePrn, which builds the whole report in
 * getDetails. getDetails assembles pages from getHeader, AddColumns and the data rows, then ends
 * with getFooter. PAPER_SIZE sets the page length, and the printer type looked up for the firm
 * chooses between raw dot-matrix output and a laser PrintDocument. Callers set the input fields,
 * including dtData and TOT_BALANCE, before printing.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using GstBilling.AppClass;
using GstBilling.MemoryTable;
using System.Windows.Forms;

namespace GstBilling.Printing.DayBook
{
    class clsChequeRealisationRegisterPrint : clsDotMatrixCommand
    {
        //Input       
        internal int BNAME_ID = 0;
        /// <summary>
        /// Values 6 and 8 select their own page setup and line limit, and any other value uses the
        /// 12-inch setup. However, the row loop in getDetails starts new pages only for 6, 8 and
        /// 12.
        /// </summary>
        internal int PAPER_SIZE = 0;
        bool IS_LASER = false;
        internal DateTime STDT;
        internal DateTime ENDDT;
        /// <summary>
        /// Each row needs a ctrl column. "date" prints pname as a bold heading, "daytot" prints a
        /// bold total line, and any other value prints a detail line built from pname, chqNo,
        /// billNo, pdAmt and chqAmt.
        /// </summary>
        internal DataTable dtData;
        /// <summary>
        /// Printed exactly as given after "Grand Total :" in the footer.
        /// </summary>
        internal string TOT_BALANCE = "";

        internal StringBuilder genratePrn()
        {
            return getDetails();
        }

        internal void printToPrinter()
        {
            StringBuilder strB = genratePrn();
            // A BNAME_ID of 0 means no single firm, so the printer settings come from the firm id
            // returned by getFirmIdOfFirstPakaa.
            if (this.BNAME_ID != 0)
            {
                clsPrinterStaticMember.getDetailByBnameId(this.BNAME_ID);
            }
            else
            {
                clsPrinterStaticMember.getDetailByBnameId(clsStaticMember.getFirmIdOfFirstPakaa());
            }
            //Raw dot matrix printing
            if (clsPrinterStaticMember.F_PRINTER == 'D')
            {
                // A new PrinterSettings names the default printer, and Unicode characters are
                // stripped from the text before it is sent raw.
                System.Drawing.Printing.PrinterSettings ps = new System.Drawing.Printing.PrinterSettings();
                //Calling dot matrix printer
                RawPrinterHelper.Print(ps.PrinterName, clsStringFormating.removeUnicodeChar(strB));
            }
            else//Laser or inkjet printing
            {
                laserPrint laserPrint = new laserPrint();
                System.Drawing.Printing.PrintDocument pd = laserPrint.PrintToLaser(strB, false);
                pd.Print();
            }
        }

        private StringBuilder AddColumns()
        {
            StringBuilder strB = new StringBuilder();
            // The leading control codes add no line break, so this block contributes exactly three
            // lines to the header count in getDetails. The column widths 53, 18, 8, 11 and 11,
            // plus four separators, add up to the 105 characters that the rows and footer also
            // use.
            strB.Append(cpi12_on + bold_on);
            strB.AppendLine("─────────────────────────────────────────────────────────────────────────────────────────────────────────");
            strB.AppendLine("         Party Name/Address                          │   Chq.No./Bank   │Bill No.│ Paid Amt. │Cheq Amount");
            strB.AppendLine("─────────────────────────────────────────────────────────────────────────────────────────────────────────");
            strB.Append(bold_off);
            return strB;
        }
        private StringBuilder getHeader()
        {
            IS_LASER = (clsPrinterStaticMember.F_PRINTER == 'D' ? false : true);
            StringBuilder strB = new StringBuilder();
            if (PAPER_SIZE == 6)
            {
                strB.AppendLine(page6);
            }
            else if (PAPER_SIZE == 8)
            {
                strB.AppendLine(page8);
            }
            else
            {
                strB.AppendLine(page12WithoutFeed);
            }
            if (this.BNAME_ID != 0)
            {
                clsBnameMemory.getDetailByBnameId(this.BNAME_ID);
            }
            else
            {
                // This overwrites N_NAME in the shared clsBnameMemory. With no firm, the address
                // line below is also skipped, so the header is one line shorter.
                clsBnameMemory.N_NAME = "Multiple Company";
            }
            // The firm name is centred in 96 characters.
            strB.AppendLine(normal + cpi12_on + bold_on + clsStringFormating.PadBoth(clsBnameMemory.N_NAME, 96));
            if (this.BNAME_ID != 0)
            {
                string sAdd = clsBnameMemory.N_ADD + ", " + clsBnameMemory.N_CITY;
                strB.AppendLine(normal + cpi12_on + clsStringFormating.PadBoth(sAdd, 96));
            }
            string strNoteType = "Cheque Realisation Register From " + STDT.ToString("dd-MMM-yyyy") + " To " + ENDDT.ToString("dd-MMM-yyyy");
            strB.AppendLine(normal + cpi12_on + bold_on + clsStringFormating.PadBoth(strNoteType, 96));

            return strB;
        }

        private StringBuilder getDetails()
        {
            if (this.BNAME_ID != 0)
            {
                clsPrinterStaticMember.getDetailByBnameId(this.BNAME_ID);
            }
            else
            {
                clsPrinterStaticMember.getDetailByBnameId(clsStaticMember.getFirmIdOfFirstPakaa());
            }
            // The printer details must be loaded before getHeader runs, because getHeader reads
            // F_PRINTER.
            IS_LASER = (clsPrinterStaticMember.F_PRINTER == 'D' ? false : true);
            // These three blocks are built only so their lines can be counted; the loop builds
            // each page's header again.
            StringBuilder strHeader = getHeader();
            StringBuilder strC = AddColumns();
            // For one firm, the header's four AppendLine calls give 4 line breaks. Adding the 3
            // from AddColumns makes iHeader 4 - 1 + 3 = 6 (5 when BNAME_ID is 0), provided the
            // inherited strings hold no line breaks of their own. The footer counts 3.
            StringBuilder strFooter = getFooter();

            //counting header number of /n
            int iHeader = System.Text.RegularExpressions.Regex.Matches(strHeader.ToString(), Environment.NewLine).Count - 1 + (System.Text.RegularExpressions.Regex.Matches(strC.ToString(), Environment.NewLine)).Count;
            //counting footer number of /n
            int iFooter = System.Text.RegularExpressions.Regex.Matches(strFooter.ToString(), Environment.NewLine).Count;
            StringBuilder strB = new StringBuilder();
            int iLineCount = 0;
            DataRow dr;
            string record = "";
            bool blnSetHeader = true;
            int iPaka = 0;

            string pname = "";
            string ctrl = "";

            // With no rows the loop never runs and no header is printed; only the footer follows.
            // When rows exist, a page header is printed only once another row actually follows.
            for (int i = 0; i < dtData.Rows.Count; i++)
            {
                record = "";
                dr = dtData.Rows[i];
                if (blnSetHeader)
                {
                    iPaka++;
                    strB.Append(cpi12_off);
                    strB.Append(getHeader().ToString());
                    strB.Append(AddColumns().ToString());
                    blnSetHeader = false;
                    // The count restarts on each page; the header lines are accounted for
                    // separately through iHeader.
                    iLineCount = 0;
                }
                //set number of line in a paper
                if (PAPER_SIZE == 6)
                {
                    // The check counts this row too, so the row that fills the page still prints on
                    // it and the next row starts a new page. The count resets with the new header.
                    if (iLineCount + 1 + iHeader >= (LinesIn6Inch))
                    {
                        blnSetHeader = true;
                    }
                }
                else if (PAPER_SIZE == 8)
                {
                    if (iLineCount + 1 + iHeader >= (LinesIn8Inch))
                    {
                        blnSetHeader = true;
                    }
                }
                else if (PAPER_SIZE == 12)
                {
                    if (iLineCount + 1 + iHeader >= (LinesIn12Inch))
                    {
                        blnSetHeader = true;
                    }
                }
                // This value chooses the line layout below, and every choice adds one line to
                // iLineCount.
                ctrl = dr["ctrl"].ToString();

                if (ctrl == "date")
                {
                    pname = dr["pname"].ToString();
                    strB.AppendLine(bold_on + pname + bold_off);
                    iLineCount++;
                }
                else if (ctrl == "daytot")
                {
                    // Blank space where the name, cheque and bill columns would be (53 + 1 + 18 +
                    // 1 + 8 = 81 characters) puts the two totals under the Paid Amt. and Cheq
                    // Amount titles.
                    record = "".PadLeft(53, ' ') + " " + "".PadLeft(18, ' ') + " " + "".PadLeft(8, ' ') + "│" + clsStringFormating.removeIfMoreThanLength(dr["pdAmt"].ToString(), 11, "R") + "│" + clsStringFormating.removeIfMoreThanLength(dr["chqAmt"].ToString(), 11, "R");
                    strB.AppendLine(bold_on + record + bold_off);
                    iLineCount++;
                }
                else
                {
                    // Each field is fitted to its column width, so the │ separators line up with
                    // the column titles.
                    record = clsStringFormating.removeIfMoreThanLength(dr["pname"].ToString(), 53, "L") + "│" + clsStringFormating.removeIfMoreThanLength(dr["chqNo"].ToString(), 18, "L") + "│" + clsStringFormating.removeIfMoreThanLength(dr["billNo"].ToString(), 8, "L") + "│" + clsStringFormating.removeIfMoreThanLength(dr["pdAmt"].ToString(), 11, "R") + "│" + clsStringFormating.removeIfMoreThanLength(dr["chqAmt"].ToString(), 11, "R");
                    strB.AppendLine(record);
                    iLineCount++;
                }
                // No form feed follows the last row, so a page filled by the final row does not
                // leave an empty page; the footer step below decides the final break.
                if (blnSetHeader && i < (dtData.Rows.Count - 1))
                {
                    strB.AppendLine(formfeed);
                }

            }
            int iPageCount = 0;
            if (PAPER_SIZE == 6)
            {
                iPageCount = LinesIn6Inch;
            }
            else if (PAPER_SIZE == 8)
            {
                iPageCount = LinesIn8Inch;
            }
            else
            {
                iPageCount = LinesIn12Inch;
            }
            // Lines left on the current page. For example, a limit of 30 with iHeader at 6 and 22
            // rows printed leaves 2 lines, fewer than the footer's 3, so the footer moves to a new
            // page without a header.
            int iLinereq = iPageCount - (iLineCount + iHeader);
            if (iLinereq >= iFooter)
            {
                strB.Append(strFooter.ToString());
            }
            else
            {
                strB.AppendLine(formfeed);
                strB.Append(strFooter.ToString());
            }
            strB.Append(formfeed);// use form feed,otherwise last page content not printed in USB printing
            return strB;
        }
        private StringBuilder getFooter()
        {
            StringBuilder strF = new StringBuilder();
            strF.AppendLine("─────────────────────────────────────────────────────────────────────────────────────────────────────────");
            // Right-aligned to 105 characters, the full report width, so the total ends under the
            // Cheq Amount column.
            string strTot = ("Grand Total :" + TOT_BALANCE).PadLeft(105, ' ');
            strF.AppendLine(bold_on + strTot + bold_off);
            strF.AppendLine("─────────────────────────────────────────────────────────────────────────────────────────────────────────");
            return strF;


        }
    }
}
