/*
 * Builds a plain-text stock valuation report from dtData and prints it on a dot-matrix or laser
 * printer. genratePrn returns the output of getDetails, which loads the firm's printer settings
 * and measures the header and footer line counts. It then lays out rows page by page, with the
 * getHeader and AddColumns block on top of each page, and a closing rule plus form feed when a
 * page fills. Row content decides the layout: percentage rows and stock-heading rows print bold
 * with merged columns, and rows marked Grand Total are left out. The grand total comes from
 * lblGrandTota in the footer. printToPrinter reports any failure in a message box instead of
 * throwing.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Drawing.Printing;
using System.Text;
using System.Drawing.Drawing2D;
using GstBilling.AppClass;
using GstBilling.MemoryTable;


namespace GstBilling.Printing.Inventory
{
    class clsSpecialValuationPrint : clsDotMatrixCommand
    {
        /// <summary>
        /// Firm for the header and printer settings. 0 titles the report "Multiple Company", drops
        /// the address line and takes printer settings from clsStaticMember.getFirmIdOfFirstPakaa.
        /// </summary>
        internal int BNAME_ID;
        /// <summary>
        /// 6 and 8 choose their own setup string and line limit; other values use the 12-inch ones.
        /// Only 6, 8 and 12 get page-full checks.
        /// </summary>
        internal int PAPER_SIZE;
        bool IS_LASER = false;
        /// <summary>
        /// Date shown in the title as dd/MM/yyyy.
        /// </summary>
        internal DateTime STDT;
        internal DataTable dtData;
        /// <summary>
        /// Text printed in the footer as the grand total. It must be non-null, since getFooter
        /// calls PadLeft on it.
        /// </summary>
        internal string lblGrandTota;
        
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
        /// Any exception from building or printing is caught and shown as a message box, so callers
        /// never see it. This includes missing dtData columns and a null lblGrandTota.
        /// </summary>
        internal void printToPrinter()
        {
            try
            {
                StringBuilder PrintData = genratePrn();

                #region Get Printer Id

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

                    // A new PrinterSettings names the system default printer, which receives the
                    // text after removeUnicodeChar.
                    System.Drawing.Printing.PrinterSettings ps = new System.Drawing.Printing.PrinterSettings();
                    RawPrinterHelper.Print(ps.PrinterName, clsStringFormating.removeUnicodeChar(PrintData));

                    #endregion
                }
                else
                {
                    #region Print For laser

                    laserPrint L = new laserPrint();
                    System.Drawing.Printing.PrintDocument PD = L.PrintToLaser(PrintData, false);
                    PD.Print();

                    #endregion
                }
            }
            catch (Exception exp)
            {
                System.Windows.Forms.MessageBox.Show(exp.Message);
            }
        }

        /// <summary>
        /// Heading block in 12 cpi and bold. Its column positions must match the widths used for
        /// normal rows in getDetails.
        /// </summary>
        StringBuilder AddColumns()
        {
            StringBuilder PrintData = new StringBuilder();
            PrintData.Append(cpi12_on + bold_on); 
            PrintData.AppendLine("───────────────────────────────────────────────────────────────────────────────────");
            PrintData.AppendLine("Sl.   Product Name                       Packing         Cl-Stock            Value");
            PrintData.AppendLine("───────────────────────────────────────────────────────────────────────────────────");
            PrintData.Append(bold_off);
            return PrintData;
        }

       
        /// <summary>
        /// Setup string, firm name, optional address and title, each centred in 96 columns.
        /// getDetails calls it once for measuring and again for each page.
        /// </summary>
        StringBuilder getHeader()
        {
            IS_LASER = clsPrinterStaticMember.F_PRINTER == 'D' ? false : true;

            StringBuilder PrintData = new StringBuilder();

            #region Create Header

            if (PAPER_SIZE == 6)
                PrintData.AppendLine(page6);
            else if (PAPER_SIZE == 8)
                PrintData.AppendLine(page8);
            else
                PrintData.AppendLine(page12WithoutFeed);

            // For 0 only N_NAME is overwritten in the shared clsBnameMemory statics.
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


            if (BNAME_ID != 0)
            {
                string Address = clsBnameMemory.N_ADD + ", " + clsBnameMemory.N_CITY;
                PrintData.AppendLine
                                    (normal + cpi12_on +
                                    clsStringFormating.PadBoth(Address, 96));
   
            }

            string title = "UPTO DATE STOCK VALUATION AS ON " + STDT.ToString("dd/MM/yyyy");
            PrintData.AppendLine
                                  (normal + cpi12_on +
                                  bold_on + clsStringFormating.PadBoth(title, 96));
        
            #endregion
            return PrintData;
        }

        /// <summary>
        /// Lays out the report and returns it ending in a form feed. countLine is raised at the top
        /// of each iteration, so the page-full check already includes the current row. It is reset
        /// only after a page break is written.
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
            // Lines each page spends before its first row: the header's newlines minus one, plus
            // the heading block's newlines.
            tHedLines += Regex.Matches(columns.ToString(), Environment.NewLine).Count;

            // get total footer lines
            int tFtrLines = Regex.Matches(Footer.ToString(), Environment.NewLine).Count;


            StringBuilder bodyData = new StringBuilder();

            int countLine = 0;
            DataRow drData; ;
            String pDetail = "";

            // Starts true so that the first row opens page one.
            bool isNewPage = true;

            int pageNo = 0;

            int i;
            for (i = 0; i < dtData.Rows.Count; i++)
            {
                // Counted before anything is printed, so at the check below countLine includes the
                // row being handled.
                countLine++;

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
                }
                #endregion

                #region Send FormFeed

                // A page is full once rows plus header lines leave only the line for the closing
                // rule; the flag then breaks the page after this row is printed.
                if (PAPER_SIZE == 6)
                {
                    // get total form feed lines with respect to paper size
                    if (((countLine + tHedLines + 1) >= LinesIn6Inch))
                    {
                        isNewPage = true;
                    }
                }
                else if (PAPER_SIZE == 8)
                {
                    // get total form feed lines with respect to paper size
                    if (((countLine + tHedLines + 1) >= LinesIn8Inch))
                    {
                        isNewPage = true;
                    }
                }
                else if (PAPER_SIZE == 12)
                {
                    // Only 12 is checked here; other PAPER_SIZE values never break the page.
                    if (((countLine + tHedLines + 1) >= LinesIn12Inch))
                    {
                        isNewPage = true;
                    }
                }

                #endregion

               
                // Rows whose rate text contains "Grand Total" are not printed; the footer shows
                // the total from lblGrandTota instead.
                if (!drData["rate"].ToString().Contains("Grand Total"))
                {
                    // A row whose only text is a rate containing "%" (plus value) prints bold,
                    // with the rate in a 23-character right-aligned slot. pack gets width 0, so 0
                    // + 1 + 23 spans the same 24 characters as pack 12 + 1 + close 11 in normal
                    // rows, and value stays aligned.
                    if (drData["sl"].ToString() == "" && drData["pname"].ToString() == "" && drData["pack"].ToString() == "" && drData["close"].ToString() == "" && drData["rate"].ToString().Contains("%"))
                    {
                        pDetail = clsStringFormating.removeIfMoreThanLength(drData["sl"].ToString(),5, "R") + " " + clsStringFormating.removeIfMoreThanLength(drData["pname"].ToString(), 34, "L") + " " + clsStringFormating.removeIfMoreThanLength(drData["pack"].ToString(), 0, "L") + " " + clsStringFormating.removeIfMoreThanLength(drData["rate"].ToString(), 23, "R") + " " + clsStringFormating.removeIfMoreThanLength(drData["value"].ToString(), 16, "R");
                        bodyData.AppendLine(bold_on + pDetail + bold_off);
                    }
                    else if (drData["sl"].ToString() == "" && drData["pname"].ToString().Contains("UPTO DATE STOCK") && drData["pack"].ToString() == "" && drData["close"].ToString() == "" && drData["rate"].ToString() == "" && drData["value"].ToString() == "")
                    {
                        // A stock heading row (pname containing "UPTO DATE STOCK", other fields
                        // empty) gets a 46-character name slot. 46 + 1 + 0 + 1 + 11 = 59
                        // characters, equal to 34 + 1 + 12 + 1 + 11 in normal rows.
                        pDetail = clsStringFormating.removeIfMoreThanLength(drData["sl"].ToString(), 5, "R") + " " + clsStringFormating.removeIfMoreThanLength(drData["pname"].ToString(), 46, "L") + " " + clsStringFormating.removeIfMoreThanLength(drData["pack"].ToString(), 0, "L") + " " + clsStringFormating.removeIfMoreThanLength(drData["rate"].ToString(), 11, "R") + " " + clsStringFormating.removeIfMoreThanLength(drData["value"].ToString(), 16, "R");
                        bodyData.AppendLine(bold_on + pDetail + bold_off);

                    }
                    else
                    {
                        // Normal rows print sl, pname, pack, close and value at widths 5, 34, 12,
                        // 11 and 16; the rate column is not printed here.
                        pDetail = clsStringFormating.removeIfMoreThanLength(drData["sl"].ToString(), 5, "R") + " " + clsStringFormating.removeIfMoreThanLength(drData["pname"].ToString(), 34, "L") + " " + clsStringFormating.removeIfMoreThanLength(drData["pack"].ToString(), 12, "L") + " " + clsStringFormating.removeIfMoreThanLength(drData["close"].ToString(), 11, "R") + " " + clsStringFormating.removeIfMoreThanLength(drData["value"].ToString(), 16, "R");
                        bodyData.AppendLine(pDetail);
                    }

                    #region Add bar
                    if (isNewPage == true)
                    {
                        // On a page break, except after the last row, a closing rule and a form
                        // feed are written and countLine restarts for the next page.
                        if (i < dtData.Rows.Count-1)
                        {
                            bodyData.AppendLine("───────────────────────────────────────────────────────────────────────────────────");
                            bodyData.AppendLine(formfeed);
                            countLine = 0;
                        }
                    }

                    #endregion
                }
               
                }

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
            // lines, 30 counted rows leave 9 lines, enough for the 3-line footer; 38 rows leave 1
            // line and push the footer to a new page.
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
        /// The footer is a rule, "Grand Total :" right-aligned in 65 characters followed by
        /// lblGrandTota in 17, and a closing rule. 65 + 17 = 82 characters, the width of a normal
        /// row: 5 + 1 + 34 + 1 + 12 + 1 + 11 + 1 + 16. Its three newlines set tFtrLines.
        /// </summary>
        StringBuilder getFooter()
        {
            #region Print Total Footer 


            #region Print Footer
            
            StringBuilder Footer = new StringBuilder();

            Footer.AppendLine("───────────────────────────────────────────────────────────────────────────────────");

            string footer11 = bold_on + "Grand Total :".PadLeft(65, ' ') + lblGrandTota.PadLeft(17, ' ') + bold_off;
            Footer.AppendLine(footer11);

            Footer.AppendLine("───────────────────────────────────────────────────────────────────────────────────");

            return Footer;
            #endregion

            #endregion
        }
    }
}
