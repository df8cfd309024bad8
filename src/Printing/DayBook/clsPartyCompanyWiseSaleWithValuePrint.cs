/*
 * Builds a party-wise sales report for a date range, listing each party with an amount and a
 * closing total, and prints it on a dot-matrix or laser printer. The flow matches the
 * cancelled-bill list: printToPrinter calls genratePrn, which runs getDetails. getDetails loads
 * printer details, measures the header and column block, and then writes rows with a new header on
 * each page. Here the footer holds TOTAL, and a rule line closes the rows. When COMPANY is set,
 * the header also prints that company's name.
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
    /// Callers set BNAME_ID, PAPER_SIZE, STDT, ENDDT, COMPANY, TOTAL and dtData first; dtData must
    /// carry the columns sl, pname and amt.
    /// </summary>
    class clsPartyCompanyWiseSaleWithValuePrint:clsDotMatrixCommand
    { 
         /// <summary>
         /// 0 means no single firm: the header shows "Multiple Company" with no address, and
         /// printer details come from the first firm's id.
         /// </summary>
         internal int BNAME_ID;
         internal int PAPER_SIZE;
         private bool IS_LASER;

        internal DateTime STDT;
        internal DateTime ENDDT;
        /// <summary>
        /// When null or empty, the header omits the company line, and the header is one line
        /// shorter.
        /// </summary>
        internal string COMPANY;

        internal DataTable dtData;

        /// <summary>
        /// Printed in the footer as given; it is not summed from the rows here.
        /// </summary>
        internal decimal TOTAL;

       
        #region CONTROLS

        internal StringBuilder genratePrn()
        {
            return getDetails();
        }


        internal void printToPrinter()
        {
            StringBuilder Fstr = genratePrn();
          
            if (BNAME_ID != 0)
            { clsPrinterStaticMember.getDetailByBnameId(BNAME_ID);  }
            else
            { clsPrinterStaticMember.getDetailByBnameId(clsStaticMember.getFirmIdOfFirstPakaa());  }

            // 'D' sends the text, after removeUnicodeChar, to the default printer named by a new
            // PrinterSettings; any other value goes through laserPrint.
            if (clsPrinterStaticMember.F_PRINTER == 'D') // dot matrix
            {
                PrinterSettings aa = new PrinterSettings();
                RawPrinterHelper.Print(aa.PrinterName, clsStringFormating.removeUnicodeChar (Fstr));
            }
            else //laser printer
            {
                PrintDocument aa = null;
                laserPrint lp = new laserPrint();
                aa = lp.PrintToLaser(Fstr, false);
                aa.Print();
            }
        }


        private StringBuilder AddColumns()
        {
            StringBuilder FStr = new StringBuilder();
            FStr.Append(cpi12_on + bold_on); 
            FStr.AppendLine("───────────────────────────────────────────────────────────────────────────────────────────────");
            FStr.AppendLine("S.No  PARTY  NAME  & ADDRESS                                                          AMOUNT  ");
            FStr.AppendLine("───────────────────────────────────────────────────────────────────────────────────────────────");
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
             
            FStr.AppendLine(normal + cpi12_on +bold_on +  clsStringFormating.PadBoth(clsBnameMemory.N_NAME, 96)); 

            string TEMP_STR;

            if (BNAME_ID != 0)
            {
                TEMP_STR = clsBnameMemory.N_ADD + ", " + clsBnameMemory.N_CITY;
                FStr.AppendLine(normal + cpi12_on +
                        clsStringFormating.PadBoth(TEMP_STR, 96));
            }
           
           
           TEMP_STR = "Party/Company - Wise Sales from " + STDT.ToString("dd/MM/yyyy") + " TO " + ENDDT.ToString("dd/MM/yyyy");
           FStr.AppendLine(normal + cpi12_on + bold_on + clsStringFormating.PadBoth(TEMP_STR, 96)); 

           // getDetails measures the header with the same COMPANY, so this line is included in the
           // paging count.
           if (!string.IsNullOrEmpty(COMPANY))
           {
               FStr.AppendLine(normal + "Name of Company :-" + COMPANY);
           }

            return FStr;
        }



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

           

            // One fewer than the header's line breaks, plus the three of the column block; for
            // example, four header breaks with an address and a company give 3 + 3 = 6.
            int lineCountHeader = Regex.Matches(fstrHeader.ToString(), System.Environment.NewLine).Count -1;
            lineCountHeader = lineCountHeader + Regex.Matches(fstrGrdColumn.ToString(), System.Environment.NewLine).Count;

            // The footer has two line breaks, so 2.
            int lineCountFooter = Regex.Matches(fstrFooter.ToString(), System.Environment.NewLine).Count;

            StringBuilder Fstr = new StringBuilder();

            int CountLinePrinted = 0;
            DataRow row;

            string toPrint_1 = "";

            bool isPrinted = true;
            int pageNo = 0;
            for (int i = 0; i < dtData.Rows.Count; i++)
            {
                // The count rises before the page check, so the check already includes the current
                // row.
                CountLinePrinted = CountLinePrinted + 1; //WHEN ADD TEXT ON BILL , INCREASE IT

                toPrint_1 = "";

                row = dtData.Rows[i];

                // isPrinted starts true so that the first row gets a header; later the paging
                // check sets it, and the next row opens a new page.
                if (isPrinted == true)
                {
                    pageNo = pageNo + 1;
                    Fstr.Append(cpi12_off);
                    Fstr.Append(getHeader().ToString());
                    Fstr.Append(AddColumns().ToString());
                    isPrinted = false;
                }

                #region PAGING

                // With 6 header lines and a page of 40 lines, the row that brings CountLinePrinted
                // to 34 gives 34 + 6 = 40. The count is reset to 0 at once, and the form feed
                // follows that row.
                if (PAPER_SIZE == 6)
                {
                    if (CountLinePrinted + lineCountHeader >= LinesIn6Inch)
                    {
                        isPrinted = true;
                        CountLinePrinted = 0;
                    }
                }
                else if (PAPER_SIZE == 8)
                {
                    if (CountLinePrinted + lineCountHeader >= LinesIn8Inch)
                    {
                        isPrinted = true;
                        CountLinePrinted = 0;
                    }
                }
                else if (PAPER_SIZE == 12)
                {
                    if (CountLinePrinted + lineCountHeader >= LinesIn12Inch)
                    {
                        isPrinted = true;
                        CountLinePrinted = 0;
                    }
                }
                #endregion

                // The widths 5, 73 and 12 plus two spaces add up to 92 columns.
                toPrint_1 = clsStringFormating.removeIfMoreThanLength(row["sl"].ToString(), 5, "R") + " " +
                clsStringFormating.removeIfMoreThanLength(row["pname"].ToString(), 73, "L") + " " +
                clsStringFormating.removeIfMoreThanLength(row["amt"].ToString(), 12, "R");

                Fstr.AppendLine(toPrint_1);

                if (isPrinted == true)
                {
                    // A form feed follows the row that fills the page, the last row too, so the
                    // footer then starts a new page.
                    Fstr.AppendLine(formfeed);
                }
            }

            string endLine = "";
            // The rule that closes the rows. It is printed before the footer but is not part of
            // lineCountFooter.
            endLine = "───────────────────────────────────────────────────────────────────────────────────────────────";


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

            // Lines left on the current page. After a page-filling last row the count is already
            // 0, so this is the full page less the header, and the footer usually fits on the new
            // page.
            int RealTotalLines = totalLines - (CountLinePrinted + lineCountHeader);
            if (RealTotalLines >= lineCountFooter)
            {
                Fstr.AppendLine(endLine);
                Fstr.Append(fstrFooter.ToString());
            }
            else
            {

                // Too few lines are left, so the rule and footer go to a new page.
                Fstr.AppendLine(formfeed);
                Fstr.AppendLine(endLine);

                Fstr.Append(fstrFooter.ToString());
            }
            // The closing form feed ejects the final page.
            Fstr.Append(formfeed);

            return Fstr;
        }





        /// <summary>
        /// For example, a TOTAL of 1234.5 gives "Total :1234.50", 14 characters, which is padded
        /// with 78 spaces to reach 92, ending at the row's amount column.
        /// </summary>
        private StringBuilder getFooter()
        {
            StringBuilder FStr = new StringBuilder();

            string TEMP_STR = "Total :" + TOTAL.ToString("0.00");
            FStr.AppendLine(bold_on + TEMP_STR.PadLeft(92, ' ') + bold_off); 
            FStr.AppendLine("───────────────────────────────────────────────────────────────────────────────────────────────");
            return FStr;
        }

        #endregion




             
    }
}
