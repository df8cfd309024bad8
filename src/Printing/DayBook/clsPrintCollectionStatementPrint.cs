/*
 * Builds the "List of Uncleared Bills" statement as printer text and prints it raw on a dot-matrix
 * printer or through a laser PrintDocument. getDetails first loads the firm's printer details and
 * measures the header, column and footer blocks by counting their newlines. It then walks dtData,
 * writing party, bill and subtotal lines, and starts a new page with a fresh heading when the
 * paper's line budget runs out. getHeader reads the printer type from clsPrinterStaticMember and
 * rewrites the shared clsBnameMemory name fields, so the printer details must be loaded before it
 * runs, as getDetails does.
 */
using GstBilling.AppClass;
using GstBilling.MemoryTable;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace GstBilling.Printing.DayBook
{
    class clsPrintCollectionStatementPrint : clsDotMatrixCommand
    {
        #region Variable
        /// <summary>
        /// A value of 0 means no single firm: the heading reads "Multiple Company" and the printer
        /// details come from the firm returned by getFirmIdOfFirstPakaa.
        /// </summary>
        internal Int32 BNAME_ID = 0;
        /// <summary>
        /// 6 and 8 select their own page strings and line limits, and 12 breaks pages with the
        /// 12-inch limit. Any other value uses the 12-inch page string and footer limit but never
        /// breaks pages inside the row loop.
        /// </summary>
        internal int PAPER_SIZE;
        Boolean IS_LASER = false;
        internal DateTime STDT;
        internal DateTime ENDDT;
        /// <summary>
        /// Each row needs the columns pname, billNo, billDt, billAmt, pdAmt, balance and payment.
        /// dueDt is read only when IsDueDays is set, and remark only when IsRemark is set.
        /// </summary>
        internal DataTable dtData;
        /// <summary>
        /// Printed as given after "Total Balance :" in the footer. It is not compared with the
        /// cumulative sum worked out from the rows.
        /// </summary>
        internal string TOT_BALANCE;
        /// <summary>
        /// Adds the Due Days column heading and the 8-character dueDt slot to each bill line, which
        /// widens a bill line from 104 to 113 characters.
        /// </summary>
        internal Boolean IsDueDays = false;
        /// <summary>
        /// When set, the 36-character left slot of a bill line holds the row's remark; otherwise
        /// that slot is 36 spaces.
        /// </summary>
        internal Boolean IsRemark = false;
        #endregion

        internal StringBuilder genratePrn()
        {
            StringBuilder strBuild = getDetails();

            return strBuild;
        }
        /// <summary>
        /// No exception is caught here, so any failure while building or printing reaches the
        /// caller. The printer details are loaded again after genratePrn to choose the output
        /// route.
        /// </summary>
        internal void printToPrinter()
        {
            StringBuilder strBuild_ = genratePrn();
            if (BNAME_ID != 0)
            {
                clsPrinterStaticMember.getDetailByBnameId(BNAME_ID);
            }
            else
            {
                clsPrinterStaticMember.getDetailByBnameId(clsStaticMember.getFirmIdOfFirstPakaa());
            }

            // 'D' strips Unicode characters from the text and sends it raw to the default printer.
            // Any other value prints through laserPrint's PrintDocument.
            if (clsPrinterStaticMember.F_PRINTER == 'D')
            {
                PrinterSettings ps = new PrinterSettings();
                RawPrinterHelper.Print(ps.PrinterName, clsStringFormating.removeUnicodeChar(strBuild_));
            }
            else
            {
                laserPrint clsLazerPrint = new laserPrint();
                PrintDocument pd = clsLazerPrint.PrintToLaser(strBuild_, false);
                pd.Print();
            }
        }

        /// <summary>
        /// The three lines written here count toward headerLines. The Due Days variant is the wider
        /// of the two, matching the extra slot in bill lines.
        /// </summary>
        private StringBuilder AddColumns()
        {
            StringBuilder strBuild_ = new StringBuilder();
            strBuild_.Append(cpi12_on + bold_on);
            if (IsDueDays)
            {
                strBuild_.AppendLine(@"───────────────────────────────────────────────────────────────────────────────────────────────────────────────");
                strBuild_.AppendLine(@"         Party Name/Address        │ Bill │   Date   │Bill Amt.│Paid Amt.│ Balance │Due Days│Cumulative│Payment");
                strBuild_.AppendLine(@"───────────────────────────────────────────────────────────────────────────────────────────────────────────────");
            }
            else
            {
                strBuild_.AppendLine(@"───────────────────────────────────────────────────────────────────────────────────────────────────────");
                strBuild_.AppendLine(@"         Party Name/Address        │ Bill │   Date   │Bill Amt.│Paid Amt.│ Balance │Cumulative│Payment ");
                strBuild_.AppendLine(@"───────────────────────────────────────────────────────────────────────────────────────────────────────");
            }

            strBuild_.Append(bold_off);
            return strBuild_;
        }

        private StringBuilder getHeader()
        {

            IS_LASER = clsPrinterStaticMember.F_PRINTER != 'D';

            StringBuilder strBuild_ = new StringBuilder();

            if (PAPER_SIZE == 6)
            {
                strBuild_.AppendLine(page6);
            }
            else if (PAPER_SIZE == 8)
            {
                strBuild_.AppendLine(page8);
            }
            else
            {
                strBuild_.AppendLine(page12WithoutFeed);
            }

            // A real firm loads its name and address into clsBnameMemory. A value of 0 only
            // overwrites N_NAME, and the address line below is then skipped.
            if (BNAME_ID != 0)
            {
                clsBnameMemory.getDetailByBnameId(BNAME_ID);
            }
            else
            {
                clsBnameMemory.N_NAME = "Multiple Company";
            }



            strBuild_.AppendLine(normal + cpi12_on + bold_on + clsStringFormating.PadBoth(clsBnameMemory.N_NAME, 96));

            if (BNAME_ID != 0)
            {
                String Names_ = clsBnameMemory.N_ADD + ", " + clsBnameMemory.N_CITY;
                strBuild_.AppendLine(normal + cpi12_on + clsStringFormating.PadBoth(Names_, 96));
            }

            // Only ENDDT appears in the heading; STDT is not printed.
            String SALEPURCHASEREG = "List of Uncleared Bills As On " + ENDDT.ToString("dd/MM/yyyy");
            strBuild_.AppendLine(normal + cpi12_on + bold_on + clsStringFormating.PadBoth(SALEPURCHASEREG, 96));

            return strBuild_;
        }

        private StringBuilder getDetails()
        {
            // This load must come before getHeader, because getHeader reads F_PRINTER from these
            // details.
            if (BNAME_ID != 0)
            {
                clsPrinterStaticMember.getDetailByBnameId(BNAME_ID);
            }
            else
            {
                clsPrinterStaticMember.getDetailByBnameId(clsStaticMember.getFirmIdOfFirstPakaa());
            }

            IS_LASER = clsPrinterStaticMember.F_PRINTER != 'D';


            // These three blocks are built once only to be measured. Each page later gets its own
            // freshly built heading and column block.
            StringBuilder strBuild_Header = getHeader();
            StringBuilder strBuild_Columns = AddColumns();
            StringBuilder strBuild_Footer = getFooter();



            // Example: with a firm set, the header makes four AppendLine calls and the columns
            // three, giving 4 - 1 + 3 = 6, provided the page string adds no newlines of its own.
            int headerLines = Regex.Matches(strBuild_Header.ToString(), Environment.NewLine).Count - 1 + Regex.Matches(strBuild_Columns.ToString(), Environment.NewLine).Count;
            // The footer writes three lines, so footerLines is 3.
            int footerLines = Regex.Matches(strBuild_Footer.ToString(), Environment.NewLine).Count;

            StringBuilder sbDetails = new StringBuilder();
            int counter = 0;
            DataRow dr;
            String writeline = "";
            bool isNewPage = true;
            int PageNo = 0;
            String pname = "";
            // Running total over every bill line in the table. Party lines do not reset it, so it
            // keeps adding across parties.
            decimal cumulative = 0;
            for (int i = 0; i < dtData.Rows.Count; i++)
            {
                writeline = "";
                dr = dtData.Rows[i];

                // The break is decided before a row is written and counts only the lines already
                // on the page. Example: with headerLines 6 and a limit of 30, the test fires when
                // counter reaches 24, so 24 lines fit and the 25th starts a new page.
                if (PAPER_SIZE == 6)
                {
                    if (counter + headerLines >= LinesIn6Inch)
                    {
                        isNewPage = true;
                        counter = 0;
                    }
                }
                else if (PAPER_SIZE == 8)
                {
                    if (counter + headerLines >= LinesIn8Inch)
                    {
                        isNewPage = true;
                        counter = 0;
                    }
                }
                else if (PAPER_SIZE == 12)
                {
                    if (counter + headerLines >= LinesIn12Inch)
                    {
                        isNewPage = true;
                        counter = 0;
                    }
                }

                if (isNewPage)
                {
                    // The first page gets no form feed; every later page gets one before its fresh
                    // heading.
                    if (PageNo > 0)
                        sbDetails.AppendLine(formfeed);
                    PageNo++;
                    sbDetails.Append(cpi12_off);
                    sbDetails.Append(getHeader().ToString());
                    sbDetails.Append(AddColumns().ToString());
                    isNewPage = false;
                }

                // The row kind is chosen in this order. A non-empty pname gives a party heading
                // line; a row with both billNo and billDt gives a bill line; anything else is
                // printed in bold as a subtotal line.
                if (dr["pname"].ToString() != "")
                {
                    pname = dr["pname"].ToString();
                    sbDetails.AppendLine(pname);
                    counter++;
                }
                else if (dr["billNo"].ToString() != "" && dr["billDt"].ToString() != "")
                {
                    // Convert.ToDecimal throws on a DBNull or non-numeric balance, and that ends
                    // the whole print.
                    cumulative += Convert.ToDecimal(dr["balance"]);
                    if (IsDueDays)
                    {
                        if (IsRemark)
                        {
                            // The widths 36 + 6 + 10 + 9 + 9 + 9 + 8 + 10 + 9 come to 106, plus
                            // seven '│' separators, for 113 characters. No separator is placed
                            // between the remark slot and billNo.
                            writeline = clsStringFormating.removeIfMoreThanLength(dr["remark"].ToString(), 36, "L")
                                            + clsStringFormating.removeIfMoreThanLength(dr["billNo"].ToString(), 6, "L") + "│"
                                            + clsStringFormating.removeIfMoreThanLength(dr["billDt"].ToString(), 10, "L") + "│"
                                            + clsStringFormating.removeIfMoreThanLength(dr["billAmt"].ToString(), 9, "R") + "│"
                                            + clsStringFormating.removeIfMoreThanLength(dr["pdAmt"].ToString(), 9, "R") + "│"
                                            + clsStringFormating.removeIfMoreThanLength(dr["balance"].ToString(), 9, "R") + "│"
                                            + clsStringFormating.removeIfMoreThanLength(dr["dueDt"].ToString(), 8, "R") + "│"
                                            + clsStringFormating.removeIfMoreThanLength(cumulative.ToString(), 10, "R") + "│"
                                            + clsStringFormating.removeIfMoreThanLength(dr["payment"].ToString(), 9, "R");
                            sbDetails.AppendLine(writeline);
                        }
                        else
                        {
                            // Same layout, with 36 spaces in place of the remark.
                            writeline = "".PadLeft(36, ' ')
                                            + clsStringFormating.removeIfMoreThanLength(dr["billNo"].ToString(), 6, "L") + "│"
                                            + clsStringFormating.removeIfMoreThanLength(dr["billDt"].ToString(), 10, "L") + "│"
                                            + clsStringFormating.removeIfMoreThanLength(dr["billAmt"].ToString(), 9, "R") + "│"
                                            + clsStringFormating.removeIfMoreThanLength(dr["pdAmt"].ToString(), 9, "R") + "│"
                                            + clsStringFormating.removeIfMoreThanLength(dr["balance"].ToString(), 9, "R") + "│"
                                            + clsStringFormating.removeIfMoreThanLength(dr["dueDt"].ToString(), 8, "R") + "│"
                                            + clsStringFormating.removeIfMoreThanLength(cumulative.ToString(), 10, "R") + "│"
                                            + clsStringFormating.removeIfMoreThanLength(dr["payment"].ToString(), 9, "R");
                            sbDetails.AppendLine(writeline);
                        }
                    }
                    else
                    {
                        // Without due days, the dueDt slot and its separator drop out: 98
                        // characters of fields plus six separators make 104.
                        if (IsRemark)
                        {
                            writeline = clsStringFormating.removeIfMoreThanLength(dr["remark"].ToString(), 36, "L")
                                            + clsStringFormating.removeIfMoreThanLength(dr["billNo"].ToString(), 6, "L") + "│"
                                            + clsStringFormating.removeIfMoreThanLength(dr["billDt"].ToString(), 10, "L") + "│"
                                            + clsStringFormating.removeIfMoreThanLength(dr["billAmt"].ToString(), 9, "R") + "│"
                                            + clsStringFormating.removeIfMoreThanLength(dr["pdAmt"].ToString(), 9, "R") + "│"
                                            + clsStringFormating.removeIfMoreThanLength(dr["balance"].ToString(), 9, "R") + "│"
                                            + clsStringFormating.removeIfMoreThanLength(cumulative.ToString(), 10, "R") + "│"
                                            + clsStringFormating.removeIfMoreThanLength(dr["payment"].ToString(), 9, "R");
                            sbDetails.AppendLine(writeline);
                        }
                        else
                        {
                            writeline = "".PadLeft(36, ' ')
                                            + clsStringFormating.removeIfMoreThanLength(dr["billNo"].ToString(), 6, "L") + "│"
                                            + clsStringFormating.removeIfMoreThanLength(dr["billDt"].ToString(), 10, "L") + "│"
                                            + clsStringFormating.removeIfMoreThanLength(dr["billAmt"].ToString(), 9, "R") + "│"
                                            + clsStringFormating.removeIfMoreThanLength(dr["pdAmt"].ToString(), 9, "R") + "│"
                                            + clsStringFormating.removeIfMoreThanLength(dr["balance"].ToString(), 9, "R") + "│"
                                            + clsStringFormating.removeIfMoreThanLength(cumulative.ToString(), 10, "R") + "│"
                                            + clsStringFormating.removeIfMoreThanLength(dr["payment"].ToString(), 9, "R");
                            sbDetails.AppendLine(writeline);
                        }
                    }
                    counter++;
                }
                else
                {
                    // The first 35 + 1 + 6 + 1 + 10 + 1 = 54 characters span the same width as a
                    // bill line up to billAmt. billAmt, pdAmt and balance therefore fall under the
                    // same columns, while payment follows balance directly, with no cumulative or
                    // dueDt slot.
                    writeline = clsStringFormating.removeIfMoreThanLength(dr["billNo"].ToString(), 35, "R") + " "
                                    + "".PadLeft(6, ' ') + " "
                                    + "".PadLeft(10, ' ') + "│"
                                    + clsStringFormating.removeIfMoreThanLength(dr["billAmt"].ToString(), 9, "R") + "│"
                                    + clsStringFormating.removeIfMoreThanLength(dr["pdAmt"].ToString(), 9, "R") + "│"
                                    + clsStringFormating.removeIfMoreThanLength(dr["balance"].ToString(), 9, "R") + "│"
                                    + clsStringFormating.removeIfMoreThanLength(dr["payment"].ToString(), 9, "R");
                    // The bold codes wrap the line but are not counted; counter rises by one line.
                    sbDetails.AppendLine(bold_on + writeline + bold_off);
                    counter++;
                }
            }

            int TotalLines = 0;

            // Any paper size other than 6 or 8 uses the 12-inch limit here.
            if (PAPER_SIZE == 6)
            {
                TotalLines = LinesIn6Inch;
            }
            else if (PAPER_SIZE == 8)
            {
                TotalLines = LinesIn8Inch;
            }
            else
            {
                TotalLines = LinesIn12Inch;
            }

            // Lines left on the last page. Example: with a limit of 30 and headerLines 6, counter
            // 20 leaves 4 lines, enough for the 3-line footer. Counter 22 leaves only 2, so a form
            // feed comes first and the footer goes alone onto a new page, with no heading.
            int columnLines = TotalLines - (counter + headerLines);

            if (columnLines >= footerLines)
            {
                sbDetails.Append(strBuild_Footer.ToString());
            }
            else
            {
                sbDetails.AppendLine(formfeed);
                sbDetails.Append(strBuild_Footer.ToString());
            }

            // Ejects the last page. With an empty dtData no heading is written at all, and the
            // output is just the footer and form feeds.
            sbDetails.Append(formfeed);

            return sbDetails;
        }

        /// <summary>
        /// PadLeft(83) right-aligns the label and amount so they end at column 83. A string longer
        /// than 83 is left as it is.
        /// </summary>
        private StringBuilder getFooter()
        {
            StringBuilder strBuild_ = new StringBuilder();
            strBuild_.AppendLine(@"────────────────────────────────────────────────────────────────────────────────────────────");
            String pad = "Total Balance :" + this.TOT_BALANCE;
            pad = pad.PadLeft(83, ' ');
            strBuild_.AppendLine(bold_on + pad + bold_off);
            strBuild_.AppendLine(@"────────────────────────────────────────────────────────────────────────────────────────────");

            return strBuild_;
        }
    }
}
