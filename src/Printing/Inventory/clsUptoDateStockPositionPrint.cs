/*
 * Builds a paginated stock-position report as text with dot-matrix control codes and sends it to a
 * printer. printToPrinter calls genratePrn, which runs getDetails. getDetails measures the header
 * and column block, then writes each row of dtData, repeating getHeader and AddColumns at the top
 * of every page and adding form feeds at page breaks. Both printToPrinter and getDetails load
 * printer settings for BNAME_ID (or for the first firm when it is 0) into the static
 * clsPrinterStaticMember, whose F_PRINTER value picks raw or laser output. Callers set the fields
 * before printing.
 */
using System;
using System.Text;

using System.Drawing.Printing;
using System.Windows.Forms;
using System.Linq;
using System.Data;
using GstBilling.AppClass;
using GstBilling.MemoryTable;
using System.Text.RegularExpressions;
namespace GstBilling.Printing.Inventory
{
    class clsUptoDateStockPositionPrint : clsDotMatrixCommand
    {
        #region --- Project Wide Varible
        /// <summary>
        /// Zero means no single firm: the heading reads Multiple Company, the address line is left
        /// out and printer settings come from the first firm.
        /// </summary>
        internal int BNAME_ID = 0;
        /// <summary>
        /// Expected values are 6, 8 or 12. Any other value prints with the 12-inch header string
        /// without feed and gets no page breaks inside the row loop. It still uses the 12-inch line
        /// count for the final footer check.
        /// </summary>
        internal int PAPER_SIZE = 0;
        bool IS_LASER = false;
        internal DateTime STDT;
        internal string COMPANY;
        /// <summary>
        /// Must be set before printing and hold the columns sl, pname, pack, op, sale, brk and
        /// close, which getDetails reads by name.
        /// </summary>
        internal DataTable dtData;
        #endregion

        internal StringBuilder genratePrn()
        {
            return getDetails();
        }
        /// <summary>
        /// An error from building or printing the report is shown in a message box and not
        /// rethrown.
        /// </summary>
        internal void printToPrinter()
        {
            try
            {
                StringBuilder printOut = genratePrn();
                if (BNAME_ID != 0)
                {
                    clsPrinterStaticMember.getDetailByBnameId(BNAME_ID);
                }
                else
                {
                    clsPrinterStaticMember.getDetailByBnameId(clsStaticMember.getFirmIdOfFirstPakaa());
                }
                if (clsPrinterStaticMember.F_PRINTER == 'D')
                {
                    // A new PrinterSettings names the system default printer, so raw output goes
                    // there. Only this path passes the text through removeUnicodeChar; the laser
                    // path gets it as built.
                    PrinterSettings settings = new PrinterSettings();
                    RawPrinterHelper.Print(settings.PrinterName, clsStringFormating.removeUnicodeChar(printOut));
                }
                else
                {
                    laserPrint log = new GstBilling.Printing.laserPrint();
                    PrintDocument pd = log.PrintToLaser(printOut, false);
                    pd.Print();
                }
            }
            catch (Exception s)
            {
                MessageBox.Show(s.Message);
            }
        }
        /// <summary>
        /// Switches bold off after the three lines but leaves 12 cpi on, so the rows that follow
        /// print in the same pitch.
        /// </summary>
        StringBuilder AddColumns()
        {
            StringBuilder Str0 = new StringBuilder();

            Str0.Append(cpi12_on + bold_on);
            Str0.AppendLine("───────────────────────────────────────────────────────────────────────────────────────────────");
            Str0.AppendLine("S.NO  PRODUCT NAME                    PACKING          Op.+Recpt     Sale     Break  CL-STOCK  ");
            Str0.AppendLine("───────────────────────────────────────────────────────────────────────────────────────────────");
            Str0.Append(bold_off);
            return Str0;
        }
        StringBuilder getHeader()
        {
            IS_LASER = (clsPrinterStaticMember.F_PRINTER == 'D' ? false : true);
            StringBuilder Str0 = new StringBuilder();
            if (PAPER_SIZE == 6)
                Str0.AppendLine(page6);
            else if (PAPER_SIZE == 8)
                Str0.AppendLine(page8);
            else
                Str0.AppendLine(page12WithoutFeed);
            // Writes the firm's details, or just the name, into the static clsBnameMemory. The
            // header reads that shared state each time it is built.
            if (BNAME_ID != 0)
                clsBnameMemory.getDetailByBnameId(BNAME_ID);
            else
                clsBnameMemory.N_NAME = "Multiple Company";
            Str0.AppendLine(normal + cpi12_on + bold_on + clsStringFormating.PadBoth(clsBnameMemory.N_NAME, 96));
            if (BNAME_ID != 0)
            {
                string ADD1 = clsBnameMemory.N_ADD + ", " + clsBnameMemory.N_CITY;
                Str0.AppendLine(normal + cpi12_on + clsStringFormating.PadBoth(ADD1, 96));
            }
            string REP_HEADING = "UPTO DATE STOCK POSITION AS ON " + STDT.ToString("dd/MM/yyyy");

            Str0.AppendLine(normal + cpi12_on + bold_on + clsStringFormating.PadBoth(REP_HEADING, 96));
            if (!string.IsNullOrEmpty(COMPANY))
            {
                Str0.AppendLine(normal + "Name of Company :-" + COMPANY);
            }
            return Str0;
        }

        StringBuilder getDetails()
        {
            if (BNAME_ID != 0)
            {
                clsPrinterStaticMember.getDetailByBnameId(BNAME_ID);
            }
            else
            {
                clsPrinterStaticMember.getDetailByBnameId(clsStaticMember.getFirmIdOfFirstPakaa());
            }
            IS_LASER = (clsPrinterStaticMember.F_PRINTER == 'D' ? false : true);
            StringBuilder Header = getHeader();
            StringBuilder Columns = AddColumns();
            StringBuilder Footer = getFooter();
            // The header block is counted one line short, and the column block in full. For
            // example, 4 line breaks in the header and 3 in the columns give 4 - 1 + 3 = 6.
            int HEADER_LENGTH = Regex.Matches(Header.ToString(), Environment.NewLine).Count - 1 + Regex.Matches(Columns.ToString(), Environment.NewLine).Count;// header
            // getFooter returns an empty builder, so this is 0.
            int FOOTER_LENGTH = Regex.Matches(Footer.ToString(), Environment.NewLine).Count;//footer
            StringBuilder PRNT = new StringBuilder();

            int LINECOUNTER = 0;
            DataRow dr;
            string prnLine = "";
            // Starts true so the first row is preceded by a header.
            bool PAGE_HEADER_FPRINTED = true;
            int pageCount = 0;
           
            for (int i = 0; i < dtData.Rows.Count; i++)
            {
                // The counter is raised before the break test, so it includes the current row.
                LINECOUNTER++;
                prnLine = "";
                dr = dtData.Rows[i];
                if (PAGE_HEADER_FPRINTED)
                {
                    pageCount++;
                    PRNT.Append(cpi12_off);
                    PRNT.Append(getHeader().ToString());
                    PRNT.Append(AddColumns().ToString());
                    PAGE_HEADER_FPRINTED = false;
                }
                // The test runs before the row is written. The row that reaches the page limit
                // still prints on the current page, and the next row starts a new page with a
                // fresh header.
                if (PAPER_SIZE == 6)
                {
                    if (LINECOUNTER + HEADER_LENGTH >= LinesIn6Inch)
                    {
                        PAGE_HEADER_FPRINTED = true;
                        LINECOUNTER = 0;
                    }
                }
                else if (PAPER_SIZE == 8)
                {
                    if (LINECOUNTER + HEADER_LENGTH >= LinesIn8Inch)
                    {
                        PAGE_HEADER_FPRINTED = true;
                        LINECOUNTER = 0;
                    }
                }
                else if (PAPER_SIZE == 12)
                {
                    if (LINECOUNTER + HEADER_LENGTH >= LinesIn12Inch)
                    {
                        PAGE_HEADER_FPRINTED = true;
                        LINECOUNTER = 0;
                    }
                }
                // Each field is fitted to a fixed width (5, 31, 13, 12, 9, 9 and 9) with an R or L
                // flag and joined by single spaces. The row is 94 characters wide, inside the 96
                // used to centre the header lines.
                prnLine = clsStringFormating.removeIfMoreThanLength(dr["sl"].ToString(), 5, "R")
                  + " " + clsStringFormating.removeIfMoreThanLength(dr["pname"].ToString(), 31, "L")
                  + " " + clsStringFormating.removeIfMoreThanLength(dr["pack"].ToString(), 13, "L")
                   + " " + clsStringFormating.removeIfMoreThanLength(dr["op"].ToString(), 12, "R")
                   + " " + clsStringFormating.removeIfMoreThanLength(dr["sale"].ToString(), 9, "R")
                    + " " + clsStringFormating.removeIfMoreThanLength(dr["brk"].ToString(), 9, "R")
                    + " " + clsStringFormating.removeIfMoreThanLength(dr["close"].ToString(), 9, "R");
                PRNT.AppendLine(prnLine);
               
                // A form feed is only added when more rows follow. This keeps a blank page from
                // being ejected after the last row.
                if (PAGE_HEADER_FPRINTED == true && i < dtData.Rows.Count - 1)
                {
                    PRNT.AppendLine(formfeed);
                }
            }
            string Sline = "";

            Sline = "───────────────────────────────────────────────────────────────────────────────────────────────";
            int PAPER_LENGTH = 0;
            if (PAPER_SIZE == 6)
            {
                PAPER_LENGTH = LinesIn6Inch;
            }
            else if (PAPER_SIZE == 8)
            {
                PAPER_LENGTH = LinesIn8Inch;
            }
            else
            {
                PAPER_LENGTH = LinesIn12Inch;
            }

            // This is the room left on the last page. Because FOOTER_LENGTH is 0, the form feed
            // branch below only runs when the rows have overrun the page, which can happen for an
            // unrecognised paper size.
            int diff = PAPER_LENGTH - (LINECOUNTER + HEADER_LENGTH);
            if (diff >= FOOTER_LENGTH)
            {
                PRNT.AppendLine(Sline);
                PRNT.Append(Footer.ToString());
            }
            else
            {
                PRNT.AppendLine(formfeed);
                PRNT.AppendLine(Sline);
                PRNT.Append(Footer.ToString());
            }

            // Ejects the final page after the closing rule line.
            PRNT.Append(formfeed);
            return PRNT;
        }
        StringBuilder getFooter()
        {
            return new StringBuilder();
        }

    }
}
