/*
 * Produces a paged dot-matrix text report of debtor ageing, bill by bill, and sends it to the
 * printer set for the firm. The caller fills dtData and the summary fields before calling
 * genratePrn or printToPrinter. getDetails loads the printer settings, builds the header, column
 * heading and footer once to count their lines, then walks dtData and repeats the header and
 * column heading at each page break. Rows are told apart by which of pname, billNo and billDt are
 * empty: party name, bill line or subtotal block. The grand-total footer goes last, on a fresh
 * page if it would not fit.
 */
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.EntryStaticMember;
using GstBilling.MemoryTable;
using System;
using System.Data;
using System.Drawing.Printing;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace GstBilling.Printing.DayBook
{
    class clsDetailAgeingAnalysisOfDeborsPrint : clsDotMatrixCommand
    {
        /// <summary>
        /// A BNAME_ID of 0 gives a report across firms: the header prints "Multiple Company" and
        /// the printer settings come from the firm returned by getFirmIdOfFirstPakaa.
        /// </summary>
        internal int BNAME_ID = 0;
        /// <summary>
        /// Page length: 6, 8 and 12 use LinesIn6Inch, LinesIn8Inch and LinesIn12Inch. Any other
        /// value gets the 12-inch header command and, for the footer check, the 12-inch line count.
        /// </summary>
        internal int PAPER_SIZE = 8;
        bool IS_LASER = false;

        internal DateTime DATE = DateTime.Now;
        internal DataTable dtData = new DataTable();

        /// <summary>
        /// TOT_BALANCE and G_D1 to G_D4 are read only by getFooter, which getDetails calls before
        /// the row loop, so they must be set before generating.
        /// </summary>
        internal string TOT_BALANCE = "";
        //summery
        internal string TXT_D1 = "0-7";
        internal string TXT_D2 = "8-15";
        internal string TXT_D3 = "16-30";
        internal string TXT_D4 = "OVER-30";
        internal string G_D1 = "";
        internal string G_D2 = "";
        internal string G_D3 = "";
        internal string G_D4 = "";

        #region generating Commands

        internal StringBuilder genratePrn()
        {
            return getDetails();
        }

        /// <summary>
        /// The report is built first, then the printer is chosen again from BNAME_ID. For 'D', the
        /// raw text with Unicode characters removed goes to the default printer named by a new
        /// PrinterSettings; any other value prints through laserPrint.
        /// </summary>
        internal void printToPrinter()
        {
            StringBuilder b = genratePrn();
            //SET PRINTER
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
                PrinterSettings s = new PrinterSettings();
                RawPrinterHelper.Print(s.PrinterName, clsStringFormating.removeUnicodeChar(b));
            }
            else
            {
                laserPrint LP = new laserPrint();
                PrintDocument PD = LP.PrintToLaser(b, false);
                PD.Print();
            }
        }

        private StringBuilder AddColumns() //ADD COLUMNS WITH FORMATE
        {
            StringBuilder P = new StringBuilder();
            // The bucket labels are right-aligned into widths 9, 9, 9 and 10, so "0-7" becomes six
            // spaces then 0-7. The data and footer rows use the same widths.
            P.Append(cpi12_on + bold_on);
       
            P.AppendLine("───────────────────────────────────────────────────────────────────────────────────────────────────────");
            P.AppendLine("         Party Name/Address        │ Bill │   Date   │"
            + TXT_D1.PadLeft(9) + "│"
            + TXT_D2.PadLeft(9) + "│"
            + TXT_D3.PadLeft(9) + "│"
            + TXT_D4.PadLeft(10));
            P.AppendLine("───────────────────────────────────────────────────────────────────────────────────────────────────────");
            P.Append(bold_off);
            return P;
        }

        private StringBuilder getHeader()
        {
            // This reads F_PRINTER, so printer details must already be loaded; getDetails loads
            // them before calling here.
            IS_LASER = clsPrinterStaticMember.F_PRINTER == 'D' ? false : true;
            StringBuilder S = new StringBuilder();


            //paper size setting here
            if (PAPER_SIZE == 6)
            {
                S.AppendLine(page6);
            }
            else if (PAPER_SIZE == 8)
            {
                S.AppendLine(page8);
            }
            else
            {
                S.AppendLine(page12WithoutFeed);
            }


            // With a firm id, clsBnameMemory is filled for that firm and its address line is
            // added. Otherwise N_NAME is overwritten in that shared class and no address is
            // printed.
            if (BNAME_ID != 0)
                clsBnameMemory.getDetailByBnameId(BNAME_ID);
            else
                clsBnameMemory.N_NAME = "Multiple Company";
            //HEADER PART OF REPORT
            S.AppendLine(normal + cpi12_on + bold_on + clsStringFormating.PadBoth(clsBnameMemory.N_NAME, 96));
            if (BNAME_ID != 0)
            {
                string add = clsBnameMemory.N_ADD + ", " + clsBnameMemory.N_CITY;
                S.AppendLine(normal + cpi12_on + clsStringFormating.PadBoth(add, 96));
            }
            string titleReport = "Detail Ageing Analysis Of Debtors As On" + DATE.ToString("dd/MM/yyyy");
            S.AppendLine(normal + cpi12_on + bold_on + clsStringFormating.PadBoth(titleReport, 96));
            return S;
        }

        private StringBuilder getDetails()
        {
            // Printer details are loaded before getHeader is called below, because getHeader reads
            // F_PRINTER.
            if (BNAME_ID != 0)
            {
                clsPrinterStaticMember.getDetailByBnameId(BNAME_ID);
            }
            else
            {
                clsPrinterStaticMember.getDetailByBnameId(clsStaticMember.getFirmIdOfFirstPakaa());
            }

            IS_LASER = clsPrinterStaticMember.F_PRINTER == 'D' ? false : true;

            StringBuilder P;
            StringBuilder P2;
            StringBuilder P3;
            int IntLinesInFooter;
            int LinesInHeader;


            P = getHeader();
            P2 = AddColumns();
            P3 = getFooter();

            // Header height counts the newlines of the header and column-heading text, less one.
            // These first copies are only measured; each page gets freshly built ones.
            LinesInHeader = Regex.Matches(P.ToString(), Environment.NewLine).Count - 1 + Regex.Matches(P2.ToString(), Environment.NewLine).Count;
            IntLinesInFooter = Regex.Matches(P3.ToString(), Environment.NewLine).Count;

            int LinesPrinted = 0;
            bool FirstTime = true;
            int PageCount = 0;
            StringBuilder PP = new StringBuilder();
            string ln;

            DataRow Row;
            
            for (int index = 0; index < dtData.Rows.Count; index++)
            {
                Row = dtData.Rows[index];
                // A subtotal row prints as rule, totals and rule, so it reserves 3 lines; party
                // and bill rows take 1.
                int rowLines = (Row["pname"].ToString() == "" && (Row["billNo"].ToString() == "" || Row["billDt"].ToString() == "")) ? 3 : 1;

                if (PAPER_SIZE == 6)
                {
                    // Page break check: once this row would no longer fit beside the printed rows
                    // and header lines, it starts a new page. With 60 lines and a 7-line header,
                    // that happens after 53 rows. PAPER_SIZE values other than 6, 8 and 12 never
                    // break.
                    if (LinesPrinted + LinesInHeader + rowLines > clsDotMatrixCommand.LinesIn6Inch)
                    {
                        FirstTime = true;
                        LinesPrinted = 0;
                    }
                }
                else if (PAPER_SIZE == 8)
                {
                    if (LinesPrinted + LinesInHeader + rowLines > clsDotMatrixCommand.LinesIn8Inch)
                    {
                        FirstTime = true;
                        LinesPrinted = 0;
                    }
                }
                else if (PAPER_SIZE == 12)
                {
                    if (LinesPrinted + LinesInHeader + rowLines > clsDotMatrixCommand.LinesIn12Inch)
                    {
                        FirstTime = true;
                        LinesPrinted = 0;
                    }
                }

                if (FirstTime)
                {
                    // The form feed is written before the header of every page after the first,
                    // so no blank trailing page is added before the footer.
                    if (PageCount > 0)
                        PP.AppendLine(clsDotMatrixCommand.formfeed);
                    PageCount++;
                    PP.Append(cpi12_off);
                    PP.Append(getHeader().ToString());
                    PP.Append(AddColumns().ToString());
                    FirstTime = false;
                }



              
                // A party row prints pname alone, unpadded, as its own line.
                if (Row["pname"].ToString() != "")
                {
                    string pname = Row["pname"].ToString();
                    PP.AppendLine(pname);
                    LinesPrinted++;
                }
                else if (Row["billNo"].ToString() != "" && Row["billDt"].ToString() != "")
                {
                    //billNo, pname, billDt, day1, day2,day3,day4, totalBamt 
                    ln = clsStringFormating.removeIfMoreThanLength("", 36, "L")
                        + clsStringFormating.removeIfMoreThanLength(Row["billNo"].ToString(), 6, "L") + "│"
                        + clsStringFormating.removeIfMoreThanLength(Row["billDt"].ToString(), 10, "L") + "│"
                        + clsStringFormating.removeIfMoreThanLength(Row["day1"].ToString(), 9, "R") + "│"
                        + clsStringFormating.removeIfMoreThanLength(Row["day2"].ToString(), 9, "R") + "│"
                        + clsStringFormating.removeIfMoreThanLength(Row["day3"].ToString(), 9, "R") + "│"
                        + clsStringFormating.removeIfMoreThanLength(Row["day4"].ToString(), 10, "R");
                    // The 36 leading blanks fill the party column so the bill number sits under
                    // the Bill heading.
                    PP.AppendLine(ln);
                    LinesPrinted++;
                }
                else
                {   //sumery printing
                    //line print
                    PP.AppendLine("───────────────────────────────────────────────────────────────────────────────────────────────────────");
                    LinesPrinted++;

                    // In a subtotal row, billNo carries the label text, placed in a 35-wide cell
                    // and followed by blanks under Bill and Date.
                    ln = clsStringFormating.removeIfMoreThanLength(Row["billNo"].ToString(), 35, "R") + " "
                    + "".PadLeft(6, ' ') + " " + "".PadLeft(10, ' ') + "│" //bill date
                    + clsStringFormating.removeIfMoreThanLength(Row["day1"].ToString(), 9, "R") + "│"
                    + clsStringFormating.removeIfMoreThanLength(Row["day2"].ToString(), 9, "R") + "│"
                    + clsStringFormating.removeIfMoreThanLength(Row["day3"].ToString(), 9, "R") + "│"
                    + clsStringFormating.removeIfMoreThanLength(Row["day4"].ToString(), 10, "R");
                    PP.AppendLine(bold_on + ln + bold_off);
                    LinesPrinted++;


                    //line print
                    PP.AppendLine("───────────────────────────────────────────────────────────────────────────────────────────────────────");
                    LinesPrinted++;
                }

            }

            int IntLinesInFooter2 = 0;
            if (PAPER_SIZE == 6)
            {
                IntLinesInFooter2 = clsDotMatrixCommand.LinesIn6Inch;
            }
            else if (PAPER_SIZE == 8)
            {
                IntLinesInFooter2 = clsDotMatrixCommand.LinesIn8Inch;
            }
            else
            {
                IntLinesInFooter2 = clsDotMatrixCommand.LinesIn12Inch;
            }

            // LinesPrinted counts only the current page, because each page break resets it.
            // Example: with a 60-line page, 7 header lines and 48 printed lines, 5 lines remain,
            // so a 4-line footer is appended directly; with 50 printed lines only 3 remain, so a
            // form feed comes first.
            int remainingLines = (IntLinesInFooter2 - (LinesPrinted + LinesInHeader));

            if (remainingLines >= IntLinesInFooter)
            {
                PP.Append(P3.ToString());
            }
            else
            {
                PP.AppendLine(clsDotMatrixCommand.formfeed);
                PP.Append(P3.ToString());
            }
            // This final form feed ejects the last page after the footer.
            PP.Append(clsDotMatrixCommand.formfeed);

            return PP;
        }

        private StringBuilder getFooter()
        {
            StringBuilder P = new StringBuilder();

            // The grand totals reuse the subtotal row layout with a blank label cell, followed by
            // the total balance line right-aligned to 83 characters between two rules.
            string ln = clsStringFormating.removeIfMoreThanLength("", 35, "R") + " "
                    + "".PadLeft(6, ' ') + " " + "".PadLeft(10, ' ') + "│" //bill date
                    + clsStringFormating.removeIfMoreThanLength(G_D1.ToString(), 9, "R") + "│"
                    + clsStringFormating.removeIfMoreThanLength(G_D2.ToString(), 9, "R") + "│"
                    + clsStringFormating.removeIfMoreThanLength(G_D3.ToString(), 9, "R") + "│"
                    + clsStringFormating.removeIfMoreThanLength(G_D4.ToString(), 10, "R");
            P.AppendLine(bold_on + ln + bold_off);

            P.AppendLine("───────────────────────────────────────────────────────────────────────────────────────────────────────");
            string TotalBalance = ("Total Outstanding Balance :" + TOT_BALANCE).PadLeft(83, ' ');
            P.AppendLine(bold_on + TotalBalance + bold_off);
            P.AppendLine("───────────────────────────────────────────────────────────────────────────────────────────────────────");

            return P;
        }

        #endregion

    }
}
