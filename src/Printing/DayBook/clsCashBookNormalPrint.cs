/*
 * Builds a cash book as paged text with dot-matrix control codes and sends it to a printer.
 * getDetails writes one line per DataTable row, formatted by the row's typ value. At the start of
 * each page it adds a header with the paper setting, page number, company name, address, title and
 * date range, followed by the column titles. When the line count reaches the page length for
 * PAPER_SIZE, it adds a continuation note and a form feed. printToPrinter sends the text raw to
 * the default printer when the printer type is 'D', and otherwise through laserPrint. BNAME_ID,
 * PAPER_SIZE, STDT, ENDDT and dtData must be set before either entry point is called.
 */
using System;
using System.Linq;
using System.Text;

using System.Data;
using System.Text.RegularExpressions;
using GstBilling.AppClass;
using GstBilling.MemoryTable;
using GstBilling.DayBook;
using System.Windows.Forms;
using System.Drawing.Printing;
namespace GstBilling.Printing.DayBook
{
    class clsCashBookNormalPrint : clsDotMatrixCommand
    {
        /// <summary>
        /// Zero stands for several firms: the header shows "Multiple Company" and leaves out the
        /// address line.
        /// </summary>
        internal int BNAME_ID;
        /// <summary>
        /// The values 6 and 8 pick those paper settings, and any other value gets the 12-inch
        /// header; page breaks are checked only for 6, 8 and 12.
        /// </summary>
        internal int PAPER_SIZE;
        private bool IS_LASER;
        internal DateTime STDT;
        internal DateTime ENDDT;

        /// <summary>
        /// Rows are read by their typ, ac, pay and rec columns.
        /// </summary>
        internal DataTable dtData;

        internal StringBuilder genratePrn()
        {
             
            StringBuilder sb = getDetails();
            
            return sb;

        }
        internal void printToPrinter()
        {
            
            StringBuilder sb = genratePrn();
            // Loads the printer settings for the first firm's id, because F_PRINTER decides how
            // the text is sent.
            clsPrinterStaticMember.getDetailByBnameId(clsStaticMember.getFirmIdOfFirstPakaa());
            if (clsPrinterStaticMember.F_PRINTER == 'D')
            {
                PrinterSettings ps = new PrinterSettings();
                // A new PrinterSettings object names the default printer. The text goes through
                // removeUnicodeChar before it is sent raw.
                RawPrinterHelper.Print(ps.PrinterName, clsStringFormating.removeUnicodeChar(sb));
            }
            else
            {
                laserPrint lp = new laserPrint();

                PrintDocument Doc = lp.PrintToLaser(sb, false);
                Doc.Print();

            }
        }

        private StringBuilder AddColumns()
        {
            StringBuilder sb = new StringBuilder();


            sb.Append(cpi12_on  );


            sb.AppendLine("──────────────────────────────────────────────────────────────────────────────────────────────────────────────");
            sb.AppendLine("  A/C HEAD                   NARRATION                                       │       PAYMENT │      RECEIPT   ");
            sb.AppendLine("──────────────────────────────────────────────────────────────────────────────────────────────────────────────");

            return sb;
        }
        private StringBuilder getHeader(int pageNo)
        {
            IS_LASER = clsPrinterStaticMember.F_PRINTER == 'D' ? false : true;
            StringBuilder sb = new StringBuilder();


            // The first header line is the paper-length setting that matches PAPER_SIZE.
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

            //get company detail from memory
            if (BNAME_ID != 0)
            {
                clsBnameMemory.getDetailByBnameId(BNAME_ID);
            }
            else
            {
                clsBnameMemory.N_NAME = "Multiple Company";
            }
            sb.AppendLine("PAGE NO. " + pageNo.ToString());


            //Add Header

            sb.AppendLine(cpi12_on + expend_mid_on + bold_on + clsStringFormating.PadBoth(clsBnameMemory.N_NAME,48) + expend_mid_off);
            string Add;
            if (BNAME_ID != 0)
            {
                Add = clsBnameMemory.N_ADD + ", " + clsBnameMemory.N_CITY;
                sb.AppendLine(cpi12_on + clsStringFormating.PadBoth(Add, 96));
            }
            sb.AppendLine(cpi12_on + expend_mid_on + bold_on + clsStringFormating.PadBoth("CASH BOOK", 48) + expend_mid_off);
            string dt = "Date-  From " + STDT.ToString("dd/MM/yyyy") + " TO " + ENDDT.ToString("dd/MM/yyyy");
            sb.AppendLine(cpi12_on + bold_on + clsStringFormating.PadBoth(dt,96));

            return sb;
        }
        private StringBuilder getDetails()
        {
          
           
            clsPrinterStaticMember.getDetailByBnameId(clsStaticMember.getFirmIdOfFirstPakaa());
            IS_LASER = clsPrinterStaticMember.F_PRINTER == 'D' ? false : true;
            // This header and the column titles are built only to count their lines; the headers
            // actually printed are built page by page inside the loop.
            StringBuilder sbDisplay1 = getHeader(0);
           
           
           
            StringBuilder scolumns = AddColumns();
           
           
            StringBuilder sbfooter = getFooter();

            // Counts line breaks: header breaks minus one, plus column breaks. For example, 7 and
            // 3 give 9 lines that are reserved on every page.
            int headerRowCount = Regex.Matches(sbDisplay1.ToString(), System.Environment.NewLine).Count - 1 + Regex.Matches(scolumns.ToString(), System.Environment.NewLine).Count;
           
            int footerRowCount = Regex.Matches(sbfooter.ToString(), System.Environment.NewLine).Count;
           
            StringBuilder sb = new StringBuilder();


            int line = 0;
         
            DataRow dr;
            string accConcat = "";
            bool rowTest = true;
            int PageNo = 0;
            
            // Each data row counts as one line, and DATE and TOT rows also count their two extra lines.
            for (int i = 0; i < dtData.Rows.Count; i++)
            {
                
                line++;
                accConcat = "";
                dr = dtData.Rows[i];
                string Tool = dr["typ"].ToString();
                if (Tool == nmCashBookNormal.DATE.ToString() || Tool == nmCashBookNormal.TOT.ToString())
                {
                    line += 2;
                }
               
                        // rowTest starts as true, so the first row opens page 1. When a page fills
                        // it is set to true again, so the next row starts a new page with its
                        // header.
                        if (rowTest)
                        {
                           
                            PageNo++;
                            
                            sb.Append(cpi12_off);
                            sb.Append(getHeader(PageNo).ToString());
                            sb.Append(AddColumns().ToString());
                           
                            
                            rowTest = false;
                        }
                        if (PAPER_SIZE == 6)
                        {
                            
                            // The check runs after the current row has been counted but before it
                            // is written. The row still lands on the current page, and then line
                            // goes back to 0. With 9 header lines and a 60-line page, the row that
                            // brings line to 51 is the last one on the page.
                            if (line + headerRowCount >= LinesIn6Inch)
                            {
                                
                                    
                                    rowTest = true;
                                    line = 0;
                               
                            }
                        }
                        else if (PAPER_SIZE == 8)
                        {
                            if (line + headerRowCount >= LinesIn8Inch)
                            {
                               
                                    rowTest = true;
                                    line = 0;
                           
                            }
                        }
                        else if (PAPER_SIZE == 12)
                        {
                            if (line + headerRowCount >= LinesIn12Inch)
                            {
                               
                                    rowTest = true;
                                    line = 0;
                               
                            } 
                        }
                        
                                if (Tool == nmCashBookNormal.DATE.ToString())
                                {
                                   
                                    sb.AppendLine("");
                                    // A DATE row writes a blank line, the date text from ac in
                                    // bold expanded print and then a rule.
                                    accConcat = clsDotMatrixCommand.expend_mid_on + clsDotMatrixCommand.bold_on + "DATE : " + clsStringFormating.removeIfMoreThanLength(dr["ac"].ToString(), 40, "L") + clsDotMatrixCommand.bold_off + expend_mid_off;
                                    sb.AppendLine(accConcat);
                                   
                                    sb.AppendLine("".PadLeft(111, '─'));

                                }
                                else if (Tool == nmCashBookNormal.AC_FONT.ToString())
                                {

                                    // The account text is bold in a 75-column field, followed by
                                    // pay and rec in 14-column fields passed with "R".
                                    accConcat = bold_on + clsStringFormating.removeIfMoreThanLength(dr["ac"].ToString(), 75, "L") + bold_off + " " + clsStringFormating.removeIfMoreThanLength(dr["pay"].ToString(), 14, "R") + " " + clsStringFormating.removeIfMoreThanLength(dr["rec"].ToString(), 14, "R");
                                    sb.AppendLine(accConcat);
                                }
                                else if (Tool == nmCashBookNormal.TOT.ToString())
                                {
                                    sb.AppendLine("".PadLeft(111, '─'));
                                    accConcat = clsDotMatrixCommand.bold_on + clsStringFormating.removeIfMoreThanLength(dr["ac"].ToString(), 75, "L") + " " + clsStringFormating.removeIfMoreThanLength(dr["pay"].ToString(), 14, "R") + " " + clsStringFormating.removeIfMoreThanLength(dr["rec"].ToString(), 14, "R") + clsDotMatrixCommand.bold_off;
                                    sb.AppendLine(accConcat);
                                    sb.AppendLine("".PadLeft(111, '─'));

                                }
                                else if (Tool == nmCashBookNormal.TOT_CLOSE.ToString())
                                {

                                    accConcat = clsDotMatrixCommand.bold_on + clsStringFormating.removeIfMoreThanLength(dr["ac"].ToString(), 75, "L") + " " + clsStringFormating.removeIfMoreThanLength(dr["pay"].ToString(), 14, "R") + " " + clsStringFormating.removeIfMoreThanLength(dr["rec"].ToString(), 14, "R") + clsDotMatrixCommand.bold_off;
                                    sb.AppendLine(accConcat);
                                    sb.AppendLine("".PadLeft(111, '─'));

                                }
                                else if (Tool == nmCashBookNormal.TOT_GRAND.ToString())
                                {

                                    accConcat = clsDotMatrixCommand.bold_on + clsStringFormating.removeIfMoreThanLength(dr["ac"].ToString(),75,"L") + " " + clsStringFormating.removeIfMoreThanLength(dr["pay"].ToString(),14,"R") + " " + clsStringFormating.removeIfMoreThanLength(dr["rec"].ToString(),14,"R") + clsDotMatrixCommand.bold_off;
                                    sb.AppendLine(accConcat);
                                    sb.AppendLine("".PadLeft(111, '─'));

                                }
                                else if (Tool == nmCashBookNormal.NARR.ToString())
                                {
                                    // The narration goes through removeIfMoreThanLength with 65,
                                    // and PadLeft then aligns it to end at column 75, where the
                                    // account text ends in other rows.
                                    accConcat = (clsStringFormating.removeIfMoreThanLength(dr["ac"].ToString(),65,"L")).PadLeft(75, ' ') + " " + clsStringFormating.removeIfMoreThanLength(dr["pay"].ToString(),14,"R") + " " + clsStringFormating.removeIfMoreThanLength(dr["rec"].ToString(),14,"R");
                                    sb.AppendLine(accConcat);
                                }

                                // The continuation note and form feed are added only when a page
                                // has just filled and more rows remain; the last page is closed by
                                // the footer code.
                                if (rowTest && i < dtData.Rows.Count - 1)
                                {
                                    sb.AppendLine("".PadLeft(112, '─'));
                                   sb.AppendLine("Continue...");
                                    
                                    sb.AppendLine(formfeed);
                                }

                               
                            }
       
            //test if remaing line is enough to print footer as well in same page else move footer to next page
            int availibleSpace=0;
            if (PAPER_SIZE == 6)
            {
                availibleSpace = LinesIn6Inch;
            }
            else if (PAPER_SIZE == 8)
            {
                availibleSpace = LinesIn8Inch;
            }
            else
            {
                availibleSpace = LinesIn12Inch;
            }
            // The footer goes on the same page if it fits in what is left. For example, 60 - (40 +
            // 9) = 11 spare lines; otherwise a form feed pushes it to a new page.
            int remaingLines = availibleSpace - (line + headerRowCount);
            if (remaingLines >= footerRowCount)
            {
                sb.Append(sbfooter.ToString());
            }
            else
            {
                sb.AppendLine(formfeed);
                sb.Append(sbfooter.ToString());
            }

            // The closing form feed ejects the last page.
            sb.Append(formfeed);
           
            return sb;
        }
        /// <summary>
        /// Returns an empty builder, so footerRowCount is 0 and the footer takes up no lines.
        /// </summary>
        private StringBuilder getFooter()
        {
            StringBuilder sb = new StringBuilder();
            
            return sb;
            
        }
    }
}
