/*
 * Builds a plain-text report of uncleared bills from dtData and sends it to either a dot-matrix or
 * a laser printer. genratePrn hands the work to getDetails, which loads the firm's printer
 * settings and walks dtData row by row. It puts the getHeader and AddColumns output at the top of
 * every page, counts lines to decide where form feeds go, and appends the getFooter block at the
 * end. Rows are told apart by which columns are filled: party heading lines, bill lines carrying a
 * running balance total, and bold total lines. Callers set the internal fields, dtData above all,
 * before calling printToPrinter or genratePrn. The header and the printer route read shared static
 * state in clsBnameMemory and clsPrinterStaticMember, which these methods reload.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Drawing.Printing;
using System.Text;
using System.Drawing.Drawing2D;
using GstBilling.AppClass;
using GstBilling.MemoryTable;

namespace GstBilling.Printing.DayBook
{
    class clsSinglePartyOutstandingPrint : clsDotMatrixCommand
    {
        /// <summary>
        /// Firm whose name, address and printer settings are used. 0 means a combined report titled
        /// "Multiple Company", with printer settings taken from the id that
        /// clsStaticMember.getFirmIdOfFirstPakaa returns.
        /// </summary>
        internal int BNAME_ID;
        /// <summary>
        /// Paper length selector. 6 and 8 pick their own page setup string and line limit. Any
        /// other value uses the 12-inch setup and line count, and only 6, 8 and 12 get page-full
        /// checks in getDetails.
        /// </summary>
        internal int PAPER_SIZE;
        bool IS_LASER = false;
        internal DateTime DATE;
        internal DataTable dtData;
        /// <summary>
        /// Printed as-is after "Total Balance :" in the footer; it is not computed from dtData.
        /// </summary>
        internal string TOT_BALANCE;
        /// <summary>
        /// Adds the Due Days column to the headings and the bill lines, with values taken from the
        /// dueDt column of dtData.
        /// </summary>
        internal bool IsDueDays;
        /// <summary>
        /// When set, bill lines start with the remark text in the 36-character party-name slot
        /// instead of blanks.
        /// </summary>
        internal bool IsRemark;

        /// <summary>
        /// Returns the full report text; all the layout work happens in getDetails.
        /// </summary>
        internal StringBuilder genratePrn()
        {
            #region Prp. Set Up

            StringBuilder PrintData = getDetails();

            #endregion

            #region Laser Printer

            #endregion

            #region Dot Metrix Printer

           

            #endregion

            return PrintData;
        }

        /// <summary>
        /// Builds the report first, then reloads the firm's printer settings so that F_PRINTER
        /// decides the route. 'D' sends the text through removeUnicodeChar to the raw printer
        /// helper. Any other value renders it through laserPrint.
        /// </summary>
        internal void printToPrinter()
        {
            
            StringBuilder PrintData = genratePrn();

            #region Get Printer Id

            // getDetails already did this lookup once; the F_PRINTER test below reads the result
            // of this call.
            if (BNAME_ID != 0)
            {
                clsPrinterStaticMember.getDetailByBnameId(BNAME_ID);
            }
            else
            {
                clsPrinterStaticMember.getDetailByBnameId(clsStaticMember.getFirmIdOfFirstPakaa());
            }
            #endregion

            if (clsPrinterStaticMember.F_PRINTER == 'D')
            {
                #region Print For DotMetrix

                PrinterSettings ps = new System.Drawing.Printing.PrinterSettings();
                // A PrinterSettings created without choosing a printer names the system default
                // printer, so the raw output goes there.
                RawPrinterHelper.Print(ps.PrinterName, clsStringFormating.removeUnicodeChar(PrintData));

                #endregion
            }
            else
            {
                #region Print For laser

                laserPrint L = new laserPrint();
                PrintDocument PD = L.PrintToLaser(PrintData, false);
                PD.Print();

                #endregion
            }
        }

        /// <summary>
        /// Column heading block, wrapped in the base class's 12-cpi and bold control strings. The
        /// rules and headings are wider when IsDueDays adds the Due Days column. Both layouts must
        /// stay aligned with the field widths used for bill lines in getDetails.
        /// </summary>
        StringBuilder AddColumns()
        {
            StringBuilder PrintData = new StringBuilder();
            PrintData.Append(cpi12_on + bold_on); 
            if(IsDueDays)
            {
                PrintData.AppendLine("───────────────────────────────────────────────────────────────────────────────────────────────────────────────");
                PrintData.AppendLine("         Party Name/Address        │ Bill │   Date   │Bill Amt.│Paid Amt.│ Balance │Due Days│Cumulative│Payment");
                PrintData.AppendLine("───────────────────────────────────────────────────────────────────────────────────────────────────────────────");   
            }
            else
            {
                PrintData.AppendLine("───────────────────────────────────────────────────────────────────────────────────────────────────────");
                PrintData.AppendLine("         Party Name/Address        │ Bill │   Date   │Bill Amt.│Paid Amt.│ Balance │Cumulative│Payment ");
                PrintData.AppendLine("───────────────────────────────────────────────────────────────────────────────────────────────────────");   
            }
            PrintData.Append(bold_off);
            return PrintData;
        }

       
        /// <summary>
        /// Builds the page header: page setup string, firm name, address and title, each centred in
        /// 96 columns by PadBoth. getDetails calls it once to count its lines and again for every
        /// page, so its line count must not change between calls.
        /// </summary>
        StringBuilder getHeader()
        {
            IS_LASER = clsPrinterStaticMember.F_PRINTER == 'D' ? false : true;

            StringBuilder PrintData = new StringBuilder();

            #region Create Header

            // PAPER_SIZE selects the page-length control string from the base class; anything
            // other than 6 or 8 falls to the 12-inch string without feed.
            if (PAPER_SIZE == 6)
                PrintData.AppendLine(page6);
            else if (PAPER_SIZE == 8)
                PrintData.AppendLine(page8);
            else
                PrintData.AppendLine(page12WithoutFeed);

            // Loads the firm's record into the clsBnameMemory statics. For 0 only N_NAME is
            // overwritten, and the address line below is skipped.
            if (BNAME_ID != 0)
            {
                //Bname
                clsBnameMemory.getDetailByBnameId(BNAME_ID);
            }
            else
            {
                clsBnameMemory.N_NAME = "Multiple Company";
            }

            PrintData.AppendLine(normal + cpi12_on +
                                    bold_on + clsStringFormating.PadBoth(clsBnameMemory.N_NAME, 96));


            // The address line exists only for a single firm, so a "Multiple Company" header is
            // one line shorter, and tHedLines in getDetails reflects that.
            if (BNAME_ID != 0)
            {
                string Address = clsBnameMemory.N_ADD + ", " + clsBnameMemory.N_CITY;
                PrintData.AppendLine
                                    (normal + cpi12_on +
                                    clsStringFormating.PadBoth(Address, 96));
   
            }

            // DATE is formatted as day/month/year with slashes.
            string title = "List of Uncleared Bills As On " + DATE.ToString("dd/MM/yyyy");
            PrintData.AppendLine
                                  (normal + cpi12_on +
                                  bold_on + clsStringFormating.PadBoth(title, 96));
        
            #endregion
            return PrintData;
        }

        /// <summary>
        /// Lays out the whole report. Header and footer are built once here only to measure their
        /// line counts. Then each dtData row is printed as one line, with the header and headings
        /// repeated at the top of each page and a form feed inserted when the page fills. The
        /// footer follows the last row, preceded by a form feed when too few lines are left, and
        /// one final form feed ends the output.
        /// </summary>
        StringBuilder getDetails()
        {
            #region Prp. Set Up

            //Printer
            if (BNAME_ID != 0)
            {
                clsPrinterStaticMember.getDetailByBnameId(BNAME_ID);
            }
            else
            {
                clsPrinterStaticMember.getDetailByBnameId(clsStaticMember.getFirmIdOfFirstPakaa());
            }
            

            //IsLaserPrinter
            IS_LASER = clsPrinterStaticMember.F_PRINTER == 'D' ? false : true;

            //Get Page Header
            StringBuilder Header = getHeader();
            
            // Add Column
            StringBuilder columns = AddColumns();

            //Get Page Footer
            StringBuilder Footer = getFooter();

            // get total header lines
            int tHedLines = Regex.Matches(Header.ToString(), Environment.NewLine).Count - 1;
            // Header lines are counted as the header's newlines minus one, plus every newline in
            // the heading block; this sum is what each page spends before its first row.
            tHedLines += Regex.Matches(columns.ToString(), Environment.NewLine).Count;

            // get total footer lines
            int tFtrLines = Regex.Matches(Footer.ToString(), Environment.NewLine).Count;


            StringBuilder bodyData = new StringBuilder();

            int countLine = 0;
            DataRow drData; ;
            String pDetail = "";

            // Starts true so that the first row opens page one with its header.
            bool isNewPage = true;

            int pageNo = 0;

            // Running total of the balance column across all bill lines of the table. It is not
            // reset when a new party starts, so the Cumulative column keeps rising through the
            // report.
            decimal totalAmt = 0;

            // dtData must be set and hold the columns pname, billNo, billDt, billAmt, pdAmt,
            // balance and payment, plus remark and dueDt when those options are on.
            for (int i = 0; i < dtData.Rows.Count; i++)
            {
                

                pDetail = "";

                drData = dtData.Rows[i];

               
                #region New Page
                if (isNewPage == true)
                {

                    pageNo++;

                    //Set Cpi
                    bodyData.Append(cpi12_off);

                    //Add Header
                    bodyData.Append(getHeader().ToString());

                    //Add Columns
                    bodyData.Append(AddColumns().ToString());
                    isNewPage = false;
                    // countLine counts body lines on the current page only.
                    countLine = 0;
                }
                #endregion

                #region Send FormFeed

                // The page-full check comes before this row is printed and counts this row too; the
                // break itself follows this row.
                if (PAPER_SIZE == 6)
                {
                    // get total form feed lines with respect to paper size
                    if (((countLine + 1 + tHedLines) >= LinesIn6Inch))
                    {
                        // Example: with 9 header lines and a limit of 48, countLine 38 gives 38 +
                        // 1 + 9 = 48, so the flag is set and this 39th row is the last on the
                        // page.
                        isNewPage = true;
                    }
                }
                else if (PAPER_SIZE == 8)
                {
                    // get total form feed lines with respect to paper size
                    if (((countLine + 1 + tHedLines) >= LinesIn8Inch))
                    {
                        isNewPage = true;
                    }
                }
                else if (PAPER_SIZE == 12)
                {
                    // 12 is checked by value, so a PAPER_SIZE outside 6, 8 and 12 never sets the
                    // flag and the report runs as one page.
                    if (((countLine + 1 + tHedLines) >= LinesIn12Inch))
                    {
                        isNewPage = true;
                    }
                }

                #endregion

                string partyGroup = "";

                // A non-empty pname marks a party heading, printed in full with no column layout.
                if (drData["pname"].ToString() != "")
                {
                    partyGroup = drData["pname"].ToString();
                    bodyData.AppendLine(partyGroup);
                    countLine++;
                }
                else if(drData["billNo"].ToString() != "" && drData["billDt"].ToString() != "")
                {
                    // Rows with both billNo and billDt are bills, and balance must convert to
                    // decimal. It is added before the line is built so that the Cumulative column
                    // includes this bill; for example, balances 100 and 250 print cumulatives 100
                    // and 350.
                    totalAmt += Convert.ToDecimal(drData["balance"]);
                    if (IsDueDays)
                    {
                        if (IsRemark)
                        {
                            // Each field goes through removeIfMoreThanLength with its column width
                            // and side ("L" or "R"), and the fields are joined by │ in heading
                            // order. The widths 36, 6, 10, 9, 9, 9, 8, 10 and 9 must match
                            // AddColumns.
                            pDetail = clsStringFormating.removeIfMoreThanLength(drData["remark"].ToString(), 36, "L") + clsStringFormating.removeIfMoreThanLength(drData["billNo"].ToString(), 6, "L") + "│" + clsStringFormating.removeIfMoreThanLength(drData["billDt"].ToString(), 10, "L") + "│" + clsStringFormating.removeIfMoreThanLength(drData["billAmt"].ToString(), 9, "R") + "│" + clsStringFormating.removeIfMoreThanLength(drData["pdAmt"].ToString(), 9, "R") + "│" + clsStringFormating.removeIfMoreThanLength(drData["balance"].ToString(), 9, "R") + "│" + clsStringFormating.removeIfMoreThanLength(drData["dueDt"].ToString(), 8, "R") + "│" + clsStringFormating.removeIfMoreThanLength(totalAmt.ToString(), 10, "R") + "│" + clsStringFormating.removeIfMoreThanLength(drData["payment"].ToString(), 9, "R");
                            bodyData.AppendLine(pDetail);
                        }
                        else
                        {
                            // Without remarks the 36-character name slot is left blank, so the
                            // bill columns still line up.
                            pDetail = "".PadLeft(36, ' ') + clsStringFormating.removeIfMoreThanLength(drData["billNo"].ToString(), 6, "L") + "│" + clsStringFormating.removeIfMoreThanLength(drData["billDt"].ToString(), 10, "L") + "│" + clsStringFormating.removeIfMoreThanLength(drData["billAmt"].ToString(), 9, "R") + "│" + clsStringFormating.removeIfMoreThanLength(drData["pdAmt"].ToString(), 9, "R") + "│" + clsStringFormating.removeIfMoreThanLength(drData["balance"].ToString(), 9, "R") + "│" + clsStringFormating.removeIfMoreThanLength(drData["dueDt"].ToString(), 8, "R") + "│" + clsStringFormating.removeIfMoreThanLength(totalAmt.ToString(), 10, "R") + "│" + clsStringFormating.removeIfMoreThanLength(drData["payment"].ToString(), 9, "R"); 
                            bodyData.AppendLine(pDetail);
                        }

                    }
                    else 
                    {
                        // Same layouts as above, without the dueDt field.
                        if(IsRemark)
                        {
                            pDetail = clsStringFormating.removeIfMoreThanLength(drData["remark"].ToString(), 36, "L") + clsStringFormating.removeIfMoreThanLength(drData["billNo"].ToString(), 6, "L") + "│" + clsStringFormating.removeIfMoreThanLength(drData["billDt"].ToString(), 10, "L") + "│" + clsStringFormating.removeIfMoreThanLength(drData["billAmt"].ToString(), 9, "R") + "│" + clsStringFormating.removeIfMoreThanLength(drData["pdAmt"].ToString(), 9, "R") + "│" + clsStringFormating.removeIfMoreThanLength(drData["balance"].ToString(), 9, "R") + "│" + clsStringFormating.removeIfMoreThanLength(totalAmt.ToString(), 10, "R") + "│" + clsStringFormating.removeIfMoreThanLength(drData["payment"].ToString(), 9, "R");
                            bodyData.AppendLine(pDetail);
                        }
                        else
                        {
                            pDetail = "".PadLeft(36,' ') + clsStringFormating.removeIfMoreThanLength(drData["billNo"].ToString(), 6, "L") + "│" + clsStringFormating.removeIfMoreThanLength(drData["billDt"].ToString(), 10, "L") + "│" + clsStringFormating.removeIfMoreThanLength(drData["billAmt"].ToString(), 9, "R") + "│" + clsStringFormating.removeIfMoreThanLength(drData["pdAmt"].ToString(), 9, "R") + "│" + clsStringFormating.removeIfMoreThanLength(drData["balance"].ToString(), 9, "R") + "│" + clsStringFormating.removeIfMoreThanLength(totalAmt.ToString(), 10, "R") + "│" + clsStringFormating.removeIfMoreThanLength(drData["payment"].ToString(), 9, "R");
                            bodyData.AppendLine(pDetail);
                        }
                    }
                  
                   
                    countLine++;

                }
                else
                {
                    // Any other row is printed bold as a total line: no pname, and billNo or
                    // billDt empty. billNo is right-aligned in 35 characters as a label, and 35 +
                    // 1 + 6 + 1 + 10 = 53 matches 36 + 6 + 1 + 10 in bill lines, so the amounts
                    // line up. These rows leave totalAmt unchanged.
                    pDetail = clsStringFormating.removeIfMoreThanLength(drData["billNo"].ToString(), 35, "R") + " " + "".PadLeft(6, ' ') + " " + "".PadLeft(10, ' ') + "│" + clsStringFormating.removeIfMoreThanLength(drData["billAmt"].ToString(), 9, "R") + "│" + clsStringFormating.removeIfMoreThanLength(drData["pdAmt"].ToString(), 9, "R") + "│" + clsStringFormating.removeIfMoreThanLength(drData["balance"].ToString(), 9, "R") + "│" + clsStringFormating.removeIfMoreThanLength(drData["payment"].ToString(), 9, "R");
                    bodyData.AppendLine(bold_on + pDetail + bold_off);

                    countLine++;
                }

                #region Add bar
                // The page break goes after the row that filled the page. It is skipped for the
                // last row, so the footer logic below decides whether a form feed is needed.
                if (isNewPage == true)
                {
                    if (i < dtData.Rows.Count-1)
                    {
                        bodyData.AppendLine(formfeed);
                    }
                }

                #endregion


            }

            // Page length for the footer check, with the same 12-inch fallback as getHeader.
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

            //Add BOtton

            int leaveLines = totalLines - (countLine + tHedLines);

            // leaveLines is what remains on the current page. With a 48-line limit and 9 header
            // lines, 30 rows leave 9 lines, so the 3-line footer fits; 38 rows leave 1 line, and
            // the footer moves to a new page.
            if (leaveLines >= tFtrLines)
            {
                bodyData.Append(Footer.ToString());
            }
            else
            {
                bodyData.AppendLine(formfeed);
                bodyData.Append(Footer.ToString());
            }


            // Ends the last page.
            bodyData.Append(formfeed);

            #endregion

            return bodyData;
        }

        /// <summary>
        /// Three-line footer: a rule, the total balance right-aligned to 83 characters, and a rule.
        /// Its newline count sets tFtrLines, so adding lines here changes when getDetails pushes
        /// the footer to a new page.
        /// </summary>
        StringBuilder getFooter()
        {
            #region Print Total Footer 


            #region Print Footer
            
            StringBuilder Footer = new StringBuilder();

            Footer.AppendLine("────────────────────────────────────────────────────────────────────────────────────────────");

            string footer11 = bold_on + ("Total Balance :" + TOT_BALANCE).PadLeft(83, ' ') + bold_off;
            Footer.AppendLine(footer11);

            Footer.AppendLine("────────────────────────────────────────────────────────────────────────────────────────────");

            return Footer;
            #endregion

            #endregion
        }

    }
}
