/*
 * Builds and prints a stock statement as fixed-width text with printer control codes. getDetails
 * loads printer settings for the firm, builds a header and column block per page, writes one line
 * per dtData row with page breaks set by paper size, then adds the footer and a final form feed.
 * printToPrinter sends the result raw to the default printer for dot-matrix setups or through the
 * laser path otherwise. BNAME_ID, PAPER_SIZE, STDT, ENDDT, COMPANY and dtData must be set before
 * printing; a BNAME_ID of zero means no single firm.
 */
using System;
using System.Data;
using System.Text;
using GstBilling.MemoryTable;
using GstBilling.AppClass;
using GstBilling.Printing;
using System.Drawing.Printing;

namespace GstBilling.Printing.Inventory
{
   internal class clsStockStatementForBankPrint : clsDotMatrixCommand
    {

        /// <summary>
        /// Zero picks the firm from getFirmIdOfFirstPakaa for printer settings and prints "Multiple
        /// Company" as the heading.
        /// </summary>
        internal Int32 BNAME_ID;

        /// <summary>
        /// 6 and 8 select those page lengths; any other value is treated as 12 for the page command
        /// and the footer check.
        /// </summary>
        internal Int32 PAPER_SIZE;

        /// <summary>
        /// True when the printer setting is not 'D'; rows are then wrapped in bold codes.
        /// </summary>
        private bool IS_LASER = false;

        internal DateTime STDT;

        internal DateTime ENDDT;

        internal string COMPANY;

        /// <summary>
        /// Must contain the columns sl, pname, pack, op, receipt, freeRecipt, total, issue,
        /// freeIssue, close, rate, amt and exp read for each line.
        /// </summary>
        internal DataTable dtData;

        internal StringBuilder genratePrn()
        {
            StringBuilder prn = getDetails();

            return prn;
        }

        internal void printToPrinter()
        {
            try
            {

                StringBuilder prn = genratePrn();

                // Reloads the same firm's printer settings that getDetails used, so the F_PRINTER
                // test below matches how the text was built.
                if (BNAME_ID != 0)
                {
                    clsPrinterStaticMember.getDetailByBnameId(BNAME_ID);
                }
                else
                {
                    clsPrinterStaticMember.getDetailByBnameId(clsStaticMember.getFirmIdOfFirstPakaa());
                }

                #region for  printer

                if (clsPrinterStaticMember.F_PRINTER == 'D')
                {

                    PrinterSettings ps = new PrinterSettings();

                    // The text passes through removeUnicodeChar before going raw to the printer
                    // named by a new PrinterSettings, which is the default printer.
                    RawPrinterHelper.Print(ps.PrinterName, clsStringFormating.removeUnicodeChar(prn));
                }

                #endregion
                #region laser printer
                else
                {
                    laserPrint lp = new laserPrint();
                    PrintDocument pd = lp.PrintToLaser(prn, false);
                    pd.Print();
                }
               

                #endregion

            }
            catch (Exception eError)
            {
                // Any failure while building or printing is shown in a message box and not
                // rethrown.
                System.Windows.Forms.MessageBox.Show(eError.Message);
            }
        }

        #region Adding Columns
       /// <summary>
       /// Returns the heading block in 15-cpi bold: a rule, the headings and a rule, with bold
       /// turned off again at the end.
       /// </summary>
       private StringBuilder AddColumns()
        {
            StringBuilder prn = new StringBuilder();

            prn.Append(cpi15_on + bold_on);
            
            prn.AppendLine("────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────");
            prn.AppendLine("S.NO   PRODUCT NAME                    PACKING     OP-ST.  RECPT   F_RE  TOTAL    ISSUE   FREE_I    CL_STOCK      RATE      AMOUNT  Exp.");
            prn.AppendLine("────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────");
            prn.Append(bold_off);


            return prn;
        }
       #endregion

       /// <summary>
       /// Builds one page header; it runs once for line counting and again at the top of every
       /// page, and each call reloads clsBnameMemory.
       /// </summary>
       private StringBuilder getHeader()
        {
            IS_LASER = ((clsPrinterStaticMember.F_PRINTER == 'D') ? false : true);
            #region BillDetails

            StringBuilder prn = new StringBuilder();

            if (PAPER_SIZE == 6)
            {
                prn.AppendLine(clsDotMatrixCommand.page6);
            }
            else if (PAPER_SIZE == 8)
            {
                prn.AppendLine(clsDotMatrixCommand.page8);
            }
            else
            {
                prn.AppendLine(clsDotMatrixCommand.page12WithoutFeed);
            }

            #endregion BillDetails

            #region Company

            if (BNAME_ID != 0)
            {
                clsBnameMemory.getDetailByBnameId(BNAME_ID);
            }
            else
            {
                // Writes to the shared clsBnameMemory, so this name stays set there after
                // printing.
                clsBnameMemory.N_NAME = "Multiple Company";
            }
            

            prn.AppendLine(clsDotMatrixCommand.normal + clsDotMatrixCommand.cpi12_on + clsDotMatrixCommand.bold_on + clsStringFormating.PadBoth(clsBnameMemory.N_NAME, 96));

            string add;

            // The address line is printed only for a single firm, so a multi-firm header is one
            // line shorter.
            if (BNAME_ID != 0)
            {
                add = clsBnameMemory.N_ADD + ", " + clsBnameMemory.N_CITY;
                prn.AppendLine(normal + cpi12_on + clsStringFormating.PadBoth(add, 96));
            }


            string stock_statement = "SALES & STOCK STATEMENT FOR THE PERIOD FROM " + STDT.ToString("dd/MM/yyyy") + " TO " + ENDDT.ToString("dd/MM/yyyy");

            prn.AppendLine(clsDotMatrixCommand.normal + clsDotMatrixCommand.cpi12_on + clsDotMatrixCommand.bold_on + clsStringFormating.PadBoth(stock_statement, 96));

            if (!String.IsNullOrEmpty(COMPANY))
            {
                prn.AppendLine(clsDotMatrixCommand.normal + "Name of Company :-" + COMPANY);
            }


            #endregion 

            return prn;
        }

        /// <summary>
        /// Lays out the whole report as pages; line counts come from the header, column and footer
        /// blocks built first.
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

            IS_LASER = ((clsPrinterStaticMember.F_PRINTER == 'D') ? false : true);
            StringBuilder prn = getHeader();
            StringBuilder Col = AddColumns();
            StringBuilder Foot = getFooter();

            // Counts line breaks in one header and the column block; counting only the lines
            // appended here, a single-firm header without COMPANY gives 4 − 1 + 3 = 6, if the page
            // command holds no line break itself.
            int HEADERCOUNT = System.Text.RegularExpressions.Regex.Matches(prn.ToString(), System.Environment.NewLine).Count - 1
                + System.Text.RegularExpressions.Regex.Matches(Col.ToString(), System.Environment.NewLine).Count;
            // getFooter returns an empty builder, so this is zero.
            int FOOTERCOUNT = System.Text.RegularExpressions.Regex.Matches(Foot.ToString(), System.Environment.NewLine).Count;
            // for pager
            #region Body

            StringBuilder mprn = new StringBuilder();

            int flines = 0;
            DataRow dr;
            String Line = "";
            bool pageFull = true;
            int pageNo = 0;

            for (int i = 0; i < dtData.Rows.Count; i++)
            {
                flines++;
                Line = "";
                dr = dtData.Rows[i];

                // A new header and column block start a page whenever the previous row filled one,
                // including before the first row.
                if (pageFull)
                {
                    pageNo++;
                    mprn.Append(clsDotMatrixCommand.cpi15_off);
                    mprn.Append(getHeader().ToString());
                    mprn.Append(AddColumns().ToString());

                    pageFull = false;
                }


                // The row count plus header lines is compared with the page length; on reaching it
                // the page is marked full and the count restarts, but the current row still goes
                // on this page. A PAPER_SIZE other than 6, 8 or 12 never marks a page full here.
                if (PAPER_SIZE == 6)
                {
                    if ((flines + HEADERCOUNT) >= clsDotMatrixCommand.LinesIn6Inch)
                    {
                        pageFull = true;
                        flines = 0;
                    }

                }
                else if (PAPER_SIZE == 8)
                {
                    if ((flines + HEADERCOUNT) >= clsDotMatrixCommand.LinesIn8Inch)
                    {
                        pageFull = true;
                        flines = 0;
                    }

                }
                else if (PAPER_SIZE == 12)
                {
                    if ((flines + HEADERCOUNT) >= clsDotMatrixCommand.LinesIn12Inch)
                    {
                        pageFull = true;
                        flines = 0;
                    }

                }


                // Each field is passed with a width and an alignment flag; the widths plus the
                // twelve single spaces add up to 136 characters per line.
                Line = clsStringFormating.removeIfMoreThanLength(dr["sl"].ToString(), 5, "R") +
                        " " + clsStringFormating.removeIfMoreThanLength(dr["pname"].ToString(), 32, "L") +
                        " " + clsStringFormating.removeIfMoreThanLength(dr["pack"].ToString(), 10, "L") +
                        " " + clsStringFormating.removeIfMoreThanLength(dr["op"].ToString(), 7, "R") +
                        " " + clsStringFormating.removeIfMoreThanLength(dr["receipt"].ToString(), 7, "R") +
                        " " + clsStringFormating.removeIfMoreThanLength(dr["freeRecipt"].ToString(), 5, "R") +
                        " " + clsStringFormating.removeIfMoreThanLength(dr["total"].ToString(), 8, "R") +
                        " " + clsStringFormating.removeIfMoreThanLength(dr["issue"].ToString(), 7, "R") +
                        " " + clsStringFormating.removeIfMoreThanLength(dr["freeIssue"].ToString(), 8, "R") +
                        " " + clsStringFormating.removeIfMoreThanLength(dr["close"].ToString(), 10, "R") +
                        " " + clsStringFormating.removeIfMoreThanLength(dr["rate"].ToString(), 10, "R") +
                        " " + clsStringFormating.removeIfMoreThanLength(dr["amt"].ToString(), 10, "R") +
                        " " + clsStringFormating.removeIfMoreThanLength(dr["exp"].ToString(), 5, "L");

                if (IS_LASER)
                {
                    mprn.AppendLine(bold_on + Line + bold_off);
                }
                else
                {
                    mprn.AppendLine(Line);
                }

                // A form feed follows a full page only when more rows remain, so the last row
                // never adds an empty page.
                if (pageFull && i < dtData.Rows.Count - 1)
                {
                    mprn.AppendLine(clsDotMatrixCommand.formfeed);
                }
               



            }

            string line = "";

            line = "────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────";

            int LinesIn;
            if (PAPER_SIZE == 6)
            {
                LinesIn = clsDotMatrixCommand.LinesIn6Inch;
            }
            else if (PAPER_SIZE == 8)
            {
                LinesIn = clsDotMatrixCommand.LinesIn8Inch;
            }
            else
            {
                LinesIn = clsDotMatrixCommand.LinesIn12Inch;
            }

            // Lines left on the current page; when fewer than FOOTERCOUNT remain, the footer goes
            // on a fresh page after a form feed. Example: a page of 72 lines with 6 header lines
            // and 50 rows leaves 16.
            int FH = LinesIn - (flines + HEADERCOUNT);

            if (FH >= FOOTERCOUNT)
            {
                mprn.AppendLine(line);
                mprn.Append(Foot.ToString());
            }
            else
            {
                mprn.AppendLine(clsDotMatrixCommand.formfeed);
                mprn.AppendLine(line);
                mprn.Append(Foot.ToString());
            }


            // Every report ends with one form feed after the footer.
            mprn.Append(clsDotMatrixCommand.formfeed);
            #endregion  

            return mprn;
        }

        #region Footer

        /// <summary>
        /// Returns an empty builder, so the footer adds nothing beyond the rule line printed before
        /// it.
        /// </summary>
        private StringBuilder getFooter()
        {
            StringBuilder prn = new StringBuilder();


            return prn;
        }

        #endregion
    }
}
