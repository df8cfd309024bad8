/*
 * Turns a company-wise stock valuation table into dot-matrix printer text and prints it either raw
 * or through a laser print document. The caller fills dtData with "sl", "mfdName" and "value"
 * columns, and sets STDT, COMPANY, BNAME_ID, PAPER_SIZE and lblGrandTota before calling genratePrn
 * or printToPrinter. getDetails loads the firm's printer details and measures the header, column
 * and footer blocks by counting line breaks. It then writes a header and column block at the top
 * of each page, one line per row, and the grand-total footer, breaking pages by paper size. The
 * header fills the shared static name fields of clsBnameMemory, and for firm 0 it overwrites them.
 */
using GstBilling.AppClass;
using GstBilling.MemoryTable;
using GstBilling.Retail;
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace GstBilling.Printing.Inventory
{
    internal class clsValuationCompanyWiseSummaryPrint : clsDotMatrixCommand
    {
        #region "Variables"
        /// <summary>
        /// Firm whose name, address and printer settings are used. A value of 0 prints "Multiple
        /// Company" with no address and takes printer settings from the firm id given by
        /// clsStaticMember.getFirmIdOfFirstPakaa.
        /// </summary>
        internal int BNAME_ID;
        internal int PAPER_SIZE;
        bool IS_LASER = false;
        internal System.DateTime STDT;
        internal string COMPANY;
            #endregion

            #region "Table"
            internal System.Data.DataTable dtData;
            internal string lblGrandTota;
            #endregion

            #region " ******** Method For Printing ********   "

            #region " Published Method     "
            internal StringBuilder genratePrn()
            {
                StringBuilder SB = new StringBuilder();
                SB = getDetails();
                return SB;
            }
            internal void printToPrinter()
            {
                try
                {
                    StringBuilder SB = new StringBuilder();
                    SB = genratePrn();

                    // F_PRINTER is loaded here for the same firm that getDetails used, and it
                    // picks the output. 'D' passes the text through removeUnicodeChar and sends it
                    // raw to the default printer; any other value prints a PrintDocument built by
                    // laserPrint.
                    if (BNAME_ID == 0)
                        clsPrinterStaticMember.getDetailByBnameId(clsStaticMember.getFirmIdOfFirstPakaa());
                    else
                        clsPrinterStaticMember.getDetailByBnameId(BNAME_ID);

                    if (clsPrinterStaticMember.F_PRINTER == 'D')
                    {
                        PrinterSettings ps = new PrinterSettings();
                        RawPrinterHelper.Print(ps.PrinterName, clsStringFormating.removeUnicodeChar(SB));
                    }
                    else
                    {
                        laserPrint lp = new laserPrint();
                        PrintDocument pd = lp.PrintToLaser(SB, false);
                        pd.Print();
                    }
                }
                catch (Exception ex)
                {
                    // Failures while building or printing are shown in a message box and are not
                    // rethrown to the caller.
                    MessageBox.Show(ex.Message);
                }
            }
        #endregion

        #region " Private Methods "

        private StringBuilder AddColumns()
        {
            StringBuilder SB = new StringBuilder();
            SB.Append(bold_on);
            SB.AppendLine("──────────────────────────────────────────────────────────");
            SB.AppendLine("  Sl. Company Name                               Value    ");
            SB.AppendLine("──────────────────────────────────────────────────────────");
            SB.Append(bold_off);
            return SB;
        }

        private StringBuilder getHeader()
        {

            IS_LASER = (clsPrinterStaticMember.F_PRINTER == 'D') ? false : true;

            StringBuilder SB = new StringBuilder();
            if (PAPER_SIZE == 6)
                SB.AppendLine(page6);
            else if (PAPER_SIZE == 8)
                SB.AppendLine(page8);
            else
                SB.AppendLine(page12WithoutFeed);

            if (BNAME_ID != 0)
                clsBnameMemory.getDetailByBnameId(BNAME_ID);
            else
                clsBnameMemory.N_NAME = "Multiple Company";

            // For firm 0 this centres "Multiple Company" in 96 characters. A real firm gets its
            // loaded name and an address line, so its header is one line taller.
            SB.AppendLine(normal + cpi12_on + bold_on + clsStringFormating.PadBoth(clsBnameMemory.N_NAME, 96));
            if (BNAME_ID != 0)
            {
                string firmAddress = clsBnameMemory.N_ADD + ", " + clsBnameMemory.N_CITY;
                SB.AppendLine(normal + cpi12_on + clsStringFormating.PadBoth(firmAddress, 96));
            }

            string addLine1 = "COMPANY-WISE VALUATION SUMMARY AS ON " + STDT.ToString("dd/MM/yyyy");
            SB.AppendLine(normal + cpi12_on + bold_on + clsStringFormating.PadBoth(addLine1, 96));
            if(!string.IsNullOrEmpty(COMPANY))
                SB.AppendLine(normal + "Name of Company :-" + COMPANY);
            return SB;
        }

        private StringBuilder getDetails()
        {
            if (BNAME_ID != 0)
                clsPrinterStaticMember.getDetailByBnameId(BNAME_ID);
            else
                clsPrinterStaticMember.getDetailByBnameId(clsStaticMember.getFirmIdOfFirstPakaa());
            IS_LASER = (clsPrinterStaticMember.F_PRINTER == 'D') ? false : true;

            StringBuilder SB_H = getHeader();
            StringBuilder SB_C = AddColumns();
            StringBuilder SB_F = getFooter();

            // Page-top height is the header's newlines less one, plus the column block's. With a
            // firm set and COMPANY given, the header has 5, less 1 gives 4, and adding 3 gives 7,
            // provided the page and printer codes add no line breaks of their own.
            int HeaderLines = Regex.Matches(SB_H.ToString(), Environment.NewLine).Count - 1 + Regex.Matches(SB_C.ToString(), Environment.NewLine).Count;
            int FooterLines = Regex.Matches(SB_F.ToString(), Environment.NewLine).Count;

            StringBuilder SB = new StringBuilder();
            int lin = 0;

            DataRow dr;
            string lineToPrint = "";
            bool NewPage = true;
            int tmpPage = 0;
            for (int i = 0; i < dtData.Rows.Count; i++)
            {
                lin++;
                lineToPrint = "";
                dr = dtData.Rows[i];

                // Each page opens with its own header and columns. When dtData is empty no header
                // is written, and the output holds only the footer and a form feed.
                if (NewPage)
                {
                    tmpPage++;
                    SB.Append(cpi12_off);
                    SB.Append(getHeader().ToString());
                    SB.Append(AddColumns().ToString());
                    NewPage = false;
                }
                // Once rows plus header leave only the line for the closing rule, the next row
                // starts a new page. A paper size other than 6, 8 or 12 never breaks.
                if (PAPER_SIZE == 6)
                {
                    if (lin + HeaderLines + 1 >= LinesIn6Inch)
                    {
                        NewPage = true;
                    }
                }
                else if (PAPER_SIZE == 8)
                {
                    if (lin + HeaderLines + 1 >= LinesIn8Inch)
                    {
                        NewPage = true;
                    }
                }
                else if (PAPER_SIZE == 12)
                {
                    if (lin + HeaderLines + 1 >= LinesIn12Inch)
                    {
                        NewPage = true;
                    }
                }


                // Serial, name and value take 5, 34 and 16 characters with a space between, 57 in
                // all, so the value column ends where the 57-character grand-total line ends.
                lineToPrint = clsStringFormating.removeIfMoreThanLength(dr["sl"].ToString(), 5, "R") + " " + clsStringFormating.removeIfMoreThanLength(dr["mfdName"].ToString(), 34, "L") + " " + clsStringFormating.removeIfMoreThanLength(dr["value"].ToString(), 16, "R");
                SB.AppendLine(lineToPrint);

                // The row that fills the page is still printed. The rule and form feed follow only
                // if another row remains, which leaves the last page to the footer. If a page held
                // 40 lines and HeaderLines were 7, row 32 gives 32 + 7 + 1 = 40 and closes the
                // page.
                if (NewPage && i < dtData.Rows.Count - 1)
                {
                    SB.AppendLine("──────────────────────────────────────────────────────────");
                    SB.AppendLine(formfeed);
                    lin = 0;
                }


            }
      
            int LinesPerPage = 0;
            if (PAPER_SIZE == 6)
                LinesPerPage = LinesIn6Inch;
            else if (PAPER_SIZE == 8)
                LinesPerPage = LinesIn8Inch;
            else
                LinesPerPage = LinesIn12Inch;
            // The footer stays on the page when the lines left after the header and rows can hold
            // it. Otherwise a form feed puts it alone on a new page with no header. With 40 lines,
            // HeaderLines 7 and 31 rows, only 2 lines remain, which is fewer than the 3 footer
            // lines.
            if (LinesPerPage - (lin + HeaderLines) >= FooterLines)
            {
                SB.Append(SB_F.ToString());
            }
            else
            {
                SB.AppendLine(formfeed);
                SB.Append(SB_F.ToString());
            }
       
            SB.Append(formfeed);
            return SB;
        }

       
        private StringBuilder getFooter()
        {
            StringBuilder SB = new StringBuilder();
            SB.AppendLine("──────────────────────────────────────────────────────────");
            // "Grand Total :" fills 40 characters and the total fills 17, so the line ends at
            // character 57, the same as the value column.
            SB.AppendLine("Grand Total :".PadLeft(40, ' ') + lblGrandTota.PadLeft(17, ' '));
            SB.AppendLine("──────────────────────────────────────────────────────────");

            return SB;
        }
        #endregion
        #endregion
    }
}
