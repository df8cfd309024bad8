/*
 * Builds a purchase return register as dot-matrix printer text and sends it to a printer. The
 * caller sets the public fields first: firm id, paper size, date range, the register rows, the
 * local/inter-state flag and the preformatted total strings. Then it calls printToPrinter, or
 * genratePrn to get the text only. getDetails walks the rows in order. Date rows set the current
 * date, rows with a zero or empty okSum are skipped, and bill rows print as two or three lines,
 * with a page header and form feed wherever a page fills. The totals footer is measured against
 * the last page's remaining space, and printToPrinter picks raw or PrintDocument output from the
 * loaded printer type.
 */
using System;
using System.Data;
using System.Text;
using System.Text.RegularExpressions;
using System.Drawing.Printing;
using GstBilling.MemoryTable;
using GstBilling.AppClass;

namespace GstBilling.Printing.DayBook
{
    /// <summary>
    /// Inherits the printer command strings (page lengths, cpi, bold, formfeed) and the per-page
    /// line capacities from clsDotMatrixCommand; all state is held in the fields below.
    /// </summary>
    class clsPurchaseReturnRegisterDetailPrint: clsDotMatrixCommand
    {
        /// <summary>
        /// Zero means no single firm: the header prints "Multiple Company" with no address, and
        /// printer details come from getFirmIdOfFirstPakaa instead.
        /// </summary>
        internal int BNAME_ID = 0;
        /// <summary>
        /// 6 and 8 select those page commands and capacities; any other value falls to the 12-inch
        /// command and capacity, but only 6, 8 and 12 ever trigger a page break.
        /// </summary>
        internal int PAPER_SIZE = 0;
        bool IS_LASER = false;
        /// <summary>
        /// The start and end dates are used only in the heading line, formatted dd/MM/yyyy.
        /// </summary>
        internal DateTime STDT = default(DateTime);
        internal DateTime ENDDT = default(DateTime);
        /// <summary>
        /// Rows are read by column name (date, okSum, billNo, invdt, pname, gstno, billAmt, the
        /// sale and tax columns, roundOff), so each of them must exist in the table.
        /// </summary>
        internal DataTable dtData;
        /// <summary>
        /// Chooses between the three-line CGST/SGST layout and the two-line IGST layout for the
        /// heading, columns, detail rows and footer.
        /// </summary>
        internal bool IsLocal = false;
        /// <summary>
        /// The lblIgst strings are printed as-is in the IGST footer; PadLeft is called on each, so
        /// they must be non-null whenever IsLocal is false.
        /// </summary>
        internal string lblIgstSale0;
        internal string lblIgstSale5;
        internal string lblIgstSale12;
        internal string lblIgstSale18;
        internal string lblIgstSale28;
        internal string lblIgst5;
        internal string lblIgst12;
        internal string lblIgst18;
        internal string lblIgst28;
        internal string lblIgstTotalTaxVal;
        internal string lblTotalIgst;
        internal string lblIgstGrandTotal;
        internal string lblIgstRoundOff;
        /// <summary>
        /// The local strings feed the CGST/SGST footer and must be non-null whenever IsLocal is
        /// true, for the same PadLeft reason.
        /// </summary>
        internal string lblLocalSale0;
        internal string lblLocalSale5;
        internal string lblLocalSale12;
        internal string lblLocalSale18;
        internal string lblLocalSale28;
        internal string lblCgst2;
        internal string lblCgst6;
        internal string lblCgst9;
        internal string lblCgst14;
        internal string lblSgst2;
        internal string lblSgst6;
        internal string lblSgst9;
        internal string lblSgst14;
        internal string lblLocalTotal;
        internal string lblCgstTotal;
        internal string lblSgstTotal;
        internal string lblLocalGrandTotal;
        internal string lblLocalRoundOff;
        
        /// <summary>
        /// Returns the finished text without printing it; getDetails loads the printer details
        /// itself, so this works when called on its own.
        /// </summary>
        internal StringBuilder genratePrn()
        {            
            return this.getDetails();
        }

        /// <summary>
        /// Builds the text first, then reloads printer details by the same id rule so F_PRINTER
        /// decides the output path.
        /// </summary>
        internal void printToPrinter()
        {
            StringBuilder sbPrint = this.genratePrn();
            
            if (this.BNAME_ID != 0)
            {
                clsPrinterStaticMember.getDetailByBnameId(this.BNAME_ID);
            }
            else
            {
                clsPrinterStaticMember.getDetailByBnameId(clsStaticMember.getFirmIdOfFirstPakaa());
            }

            // 'D' selects raw output; any other value goes through laserPrint and a PrintDocument.
            if (clsPrinterStaticMember.F_PRINTER == 'D')
            {
                //using direct method for printing
                PrinterSettings settings = new PrinterSettings();
                // A fresh PrinterSettings names the system default printer, and the text passes
                // through removeUnicodeChar before being sent raw.
                RawPrinterHelper.Print(settings.PrinterName, clsStringFormating.removeUnicodeChar(sbPrint));
            }
            else
            {
                //using printDocument for printing
                laserPrint prn = new laserPrint();
                System.Drawing.Printing.PrintDocument pd = prn.PrintToLaser(sbPrint, false);
                pd.Print();
            }
        }

        /// <summary>
        /// Builds the column heading block in condensed bold. The local block is five lines and the
        /// IGST block four; these counts go into HLines, and the cell widths match the detail lines
        /// written in getDetails.
        /// </summary>
        StringBuilder AddColumns()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(clsDotMatrixCommand.cpi15_on + clsDotMatrixCommand.bold_on);
            if (this.IsLocal)
            {
                sb.AppendLine("────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────");
                sb.AppendLine("Invoice No.   │Inv.Date  │Rec.Date  │  Patry Name & Address                           │ GSTIN              │ Bill Amount");
                sb.AppendLine("    Pur. 0% │    Pur. 5% │    CGST 5% │    SGST 5% │   Pur. 12% │   CGST  6% │    SGST 6%                               ");
                sb.AppendLine("    Pur. 18%│    CGST 9% │    SGST 9% │   Pur. 28% │   CGST 14% │   SGST 14% │ Cess Amt. │ Round Off.                   ");
                sb.AppendLine("────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────");

                
            }
            else
            {
                sb.AppendLine("─────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────");
                sb.AppendLine("Invoice No.   │Inv.Date  │Rec.Date  │  Patry Name & Address                           │ GSTIN              │         Bill Amount ");
                sb.AppendLine("  Pur. 0% │   Pur. 5% │   IGST 5% │  Pur. 12% │  IGST 12% │   Pur. 18%│  IGST 18% │  Pur. 28% │  IGST 28% │Round Off             ");
                sb.AppendLine("─────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────");
            }
            
            // bold_off is appended with no line break, so it adds nothing to the counted lines.
            sb.Append(clsDotMatrixCommand.bold_off);
            return sb;
        }
        
        /// <summary>
        /// Sets clsBnameMemory as a side effect. It is called once by getDetails for measuring,
        /// then again for every page that is opened.
        /// </summary>
        StringBuilder getHeader()
        {
            IS_LASER = clsPrinterStaticMember.F_PRINTER == 'D' ? false : true;
            
            StringBuilder sb = new StringBuilder();

            // The page-length command goes out with AppendLine, so it adds one line break to the
            // header text.
            if (this.PAPER_SIZE == 6)
            {
                sb.AppendLine(clsDotMatrixCommand.page6);
            }
            else if (this.PAPER_SIZE == 8)
            {
                sb.AppendLine(clsDotMatrixCommand.page8);
            }
            else
            {
                sb.AppendLine(clsDotMatrixCommand.page12WithoutFeed);
            }

            // A non-zero id loads the firm's name, address and city into clsBnameMemory before
            // they are printed below.
            if (this.BNAME_ID != 0)
            {
                clsBnameMemory.getDetailByBnameId(this.BNAME_ID);
            }
            else
            {
                // With no firm, N_NAME is overwritten and the address line below is skipped,
                // making the header one line shorter.
                clsBnameMemory.N_NAME = "Multiple Company";
            }
            
            // The name is centered in 96 characters at 12 cpi bold; the address and heading use
            // the same width.
            sb.AppendLine(clsDotMatrixCommand.normal + clsDotMatrixCommand.cpi12_on + clsDotMatrixCommand.bold_on + clsStringFormating.PadBoth(clsBnameMemory.N_NAME, 96));
            string strAdd = "";
            if (this.BNAME_ID != 0)
            {
                strAdd = clsBnameMemory.N_ADD + ", " + clsBnameMemory.N_CITY;
                sb.AppendLine(clsDotMatrixCommand.normal + clsDotMatrixCommand.cpi12_on + clsStringFormating.PadBoth(strAdd, 96));
            }
            string strHeading = "";
            if (IsLocal)
            {
                strHeading = "Purchase Return Register (Intra-State/Local) From " + this.STDT.ToString("dd/MM/yyyy") + " TO " + this.ENDDT.ToString("dd/MM/yyyy");
            }
            else
            {
                strHeading = "Purchase Return Register (Inter-State/Igst) From " + this.STDT.ToString("dd/MM/yyyy") + " TO " + this.ENDDT.ToString("dd/MM/yyyy");
            }
            sb.AppendLine(clsDotMatrixCommand.normal + clsDotMatrixCommand.cpi12_on + clsDotMatrixCommand.bold_on + clsStringFormating.PadBoth(strHeading, 96));
            
            return sb;
        }

        /// <summary>
        /// Produces the whole register. It measures the header, columns and footer, emits bill rows
        /// with page breaks, places the footer, and ends with a form feed.
        /// </summary>
        StringBuilder getDetails()
        {
            // Loads printer details by the same rule as printToPrinter, so F_PRINTER is current
            // before the header is measured.
            if (this.BNAME_ID != 0)
            {
                clsPrinterStaticMember.getDetailByBnameId(this.BNAME_ID);
            }
            else
            {
                clsPrinterStaticMember.getDetailByBnameId(clsStaticMember.getFirmIdOfFirstPakaa());
            }
            IS_LASER = clsPrinterStaticMember.F_PRINTER == 'D' ? false : true;

            // These blocks are built here only to count lines; each page gets a fresh header and
            // column block later, while this footer text is reused at the end.
            StringBuilder sbHeader = this.getHeader();
            StringBuilder sbColumn = this.AddColumns();
            StringBuilder sbFooter = this.getFooter();


            // HLines is one less than the header's line breaks plus all the column block's line
            // breaks. With an address and the local layout that is (4 - 1) + 5 = 8; with no firm
            // and IGST it is (3 - 1) + 4 = 6.
            int HLines = Regex.Matches(sbHeader.ToString(), Environment.NewLine).Count - 1 + Regex.Matches(sbColumn.ToString(), Environment.NewLine).Count;
            // The local footer counts 10 lines and the IGST footer 9; the strLine printed above
            // the footer is not included.
            int FLines = Regex.Matches(sbFooter.ToString(), Environment.NewLine).Count;

            StringBuilder sbPrint = new StringBuilder();
            
            // Counts only detail lines on the current page; header lines are accounted for through
            // HLines in the break test.
            int Lines = 0;
            DataRow dr;
            string strDetail = "", strDetail2 = "", strDetail3 = "";


            // Starting true makes the first bill row open page 1. If no row qualifies as a bill,
            // no header is printed at all and the output is just the rule, footer and form feed.
            bool isHeader = true;

            int PageCnt = 0;
            string billDate = "";
            for (int i = 0; i <= dtData.Rows.Count - 1; i++)
            {
                // The row's line count is added up front and subtracted again in the two non-bill
                // branches, so only printed bill rows change Lines.
                if (IsLocal)
                {
                    Lines += 3;
                }
                else
                {
                    Lines += 2;
                }
                strDetail = "";dr = dtData.Rows[i];
                // A row with a non-empty date prints nothing. It supplies billDate to every bill
                // row after it, so bills before the first date row print an empty date cell.
                if (dr["date"].ToString() != "")
                {
                    billDate = dr["date"].ToString();
                    if (IsLocal)
                    {
                        Lines -= 3;
                    }
                    else
                    {
                        Lines -= 2;
                    }
                }
                else if (dr["okSum"].ToString() == "0" || dr["okSum"].ToString() == "")
                {
                    if (IsLocal)
                    {
                        Lines -= 3;
                    }
                    else
                    {
                        Lines -= 2;
                    }
                }
                else
                {
                    // Opening a page switches 15 cpi off and writes a newly built header and
                    // column block, which also reloads the firm details.
                    if (isHeader)
                    {
                        PageCnt++;
                        sbPrint.Append(clsDotMatrixCommand.cpi15_off);
                        sbPrint.Append(this.getHeader().ToString());
                        sbPrint.Append(this.AddColumns().ToString());
                        isHeader = false;
                    }

                    // The break check runs before the current bill is appended. It asks whether one
                    // more bill of the same size would still fit below this one. If not, this bill
                    // prints on the current page and Lines restarts at 0 for the next page. For
                    // example, with HLines 8 and a 6-inch limit of 36, a local bill that brings
                    // Lines to 27 triggers the check (27 + 8 + 3 > 36). That bill prints, and the
                    // next page starts from 0.
                    if (this.PAPER_SIZE == 6)
                    {
                        if ((Lines + HLines + (IsLocal ? 3 : 2)) > LinesIn6Inch)
                        {
                            isHeader = true;
                            Lines = 0;
                        }
                    }
                    else if (this.PAPER_SIZE == 8)
                    {
                        if ((Lines + HLines + (IsLocal ? 3 : 2)) > LinesIn8Inch)
                        {
                            isHeader = true;
                            Lines = 0;
                        }
                    }
                    else if (this.PAPER_SIZE == 12)
                    {
                        if ((Lines + HLines + (IsLocal ? 3 : 2)) > LinesIn12Inch)
                        {
                            isHeader = true;
                            Lines = 0;
                        }
                    }


                    // First line, by width with │ separators: bill number 14, billDate 10 under
                    // Inv.Date, invdt 10 under Rec.Date, party 50, GSTIN 20, bill amount 12
                    // right-aligned. The second and third lines hold the rate-wise purchase and
                    // tax cells.
                    if (IsLocal == true)
                    {
                        strDetail = clsStringFormating.removeIfMoreThanLength(dr["billNo"].ToString(), 14, "L") + "│";
                        strDetail = strDetail + clsStringFormating.removeIfMoreThanLength(billDate, 10, "L") + "│";
                        strDetail = strDetail + clsStringFormating.removeIfMoreThanLength(dr["invdt"].ToString(), 10, "L") + "│";
                        strDetail = strDetail + clsStringFormating.removeIfMoreThanLength(dr["pname"].ToString(), 50, "L") + "│";
                        strDetail = strDetail + clsStringFormating.removeIfMoreThanLength(dr["gstno"].ToString(), 20, "L") + "│";
                        strDetail = strDetail + clsStringFormating.removeIfMoreThanLength(dr["billAmt"].ToString(), 12, "R");

                        strDetail2 = clsStringFormating.removeIfMoreThanLength(dr["sale0"].ToString(), 12, "R") + "│";
                        strDetail2 = strDetail2 + clsStringFormating.removeIfMoreThanLength(dr["sale5"].ToString(), 12, "R") + "│";
                        strDetail2 = strDetail2 + clsStringFormating.removeIfMoreThanLength(dr["cgst2.5"].ToString(), 12, "R") + "│";
                        strDetail2 = strDetail2 + clsStringFormating.removeIfMoreThanLength(dr["sgst2.5"].ToString(), 12, "R") + "│";
                        strDetail2 = strDetail2 + clsStringFormating.removeIfMoreThanLength(dr["sale12"].ToString(), 12, "R") + "│";
                        strDetail2 = strDetail2 + clsStringFormating.removeIfMoreThanLength(dr["cgst6"].ToString(), 12, "R") + "│";
                        // The last cell of this line is 11 wide, one less than the others, and has
                        // no trailing separator.
                        strDetail2 = strDetail2 + clsStringFormating.removeIfMoreThanLength(dr["sgst6"].ToString(), 11, "R");

                        strDetail3 = clsStringFormating.removeIfMoreThanLength(dr["sale18"].ToString(), 12, "R") + "│";
                        strDetail3 = strDetail3 + clsStringFormating.removeIfMoreThanLength(dr["cgst9"].ToString(), 12, "R") + "│";
                        strDetail3 = strDetail3 + clsStringFormating.removeIfMoreThanLength(dr["sgst9"].ToString(), 12, "R") + "│";
                        strDetail3 = strDetail3 + clsStringFormating.removeIfMoreThanLength(dr["sale28"].ToString(), 12, "R") + "│";
                        strDetail3 = strDetail3 + clsStringFormating.removeIfMoreThanLength(dr["cgst14"].ToString(), 12, "R") + "│";
                        strDetail3 = strDetail3 + clsStringFormating.removeIfMoreThanLength(dr["sgst14"].ToString(), 12, "R") + "│";
                        // The 11-character blank cell sits under the Cess Amt. heading, so that
                        // column is always empty.
                        strDetail3 = strDetail3 + "           │";
                        strDetail3 = strDetail3 + clsStringFormating.removeIfMoreThanLength(dr["roundOff"].ToString(), 12, "R");

                        sbPrint.AppendLine(strDetail);
                        sbPrint.AppendLine(strDetail2);
                        sbPrint.AppendLine(strDetail3);
                    }
                    else
                    {
                        // Same first-line fields as the local layout, but the bill amount is 20
                        // wide to reach the wider IGST rule.
                        strDetail = clsStringFormating.removeIfMoreThanLength(dr["billNo"].ToString(), 14, "L") + "│";
                        strDetail = strDetail + clsStringFormating.removeIfMoreThanLength(billDate, 10, "L") + "│";
                        strDetail = strDetail + clsStringFormating.removeIfMoreThanLength(dr["invdt"].ToString(), 10, "L") + "│";
                        strDetail = strDetail + clsStringFormating.removeIfMoreThanLength(dr["pname"].ToString(), 50, "L") + "│";
                        strDetail = strDetail + clsStringFormating.removeIfMoreThanLength(dr["gstno"].ToString(), 20, "L") + "│";
                        strDetail = strDetail + clsStringFormating.removeIfMoreThanLength(dr["billAmt"].ToString(), 20, "R");

                        // Cells here vary in width: sale0 8, igst18 11, sale28 13 and roundOff 9,
                        // while the rest are 12.
                        strDetail2 = clsStringFormating.removeIfMoreThanLength(dr["sale0"].ToString(), 8, "R") + "│";
                        strDetail2 = strDetail2 + clsStringFormating.removeIfMoreThanLength(dr["sale5"].ToString(), 12, "R") + "│";
                        strDetail2 = strDetail2 + clsStringFormating.removeIfMoreThanLength(dr["igst5"].ToString(), 12, "R") + "│";
                        strDetail2 = strDetail2 + clsStringFormating.removeIfMoreThanLength(dr["sale12"].ToString(), 12, "R") + "│";
                        strDetail2 = strDetail2 + clsStringFormating.removeIfMoreThanLength(dr["igst12"].ToString(), 12, "R") + "│";
                        strDetail2 = strDetail2 + clsStringFormating.removeIfMoreThanLength(dr["sale18"].ToString(), 12, "R") + "│";
                        strDetail2 = strDetail2 + clsStringFormating.removeIfMoreThanLength(dr["igst18"].ToString(), 11, "R") + "│";
                        strDetail2 = strDetail2 + clsStringFormating.removeIfMoreThanLength(dr["sale28"].ToString(), 13, "R") + "│";
                        strDetail2 = strDetail2 + clsStringFormating.removeIfMoreThanLength(dr["igst28"].ToString(), 12, "R") + "│";
                        strDetail2 = strDetail2 + clsStringFormating.removeIfMoreThanLength(dr["roundOff"].ToString(), 9, "R");

                        sbPrint.AppendLine(strDetail);
                        sbPrint.AppendLine(strDetail2);
                    }

                    // A form feed is written whenever a page break is pending, so a break on the
                    // last row also moves the footer to a fresh page.
                    if (isHeader)
                    {
                        sbPrint.AppendLine(clsDotMatrixCommand.formfeed);
                    }                    
                }
            }

            // This rule separates the last bill from the footer. Local uses the shorter rule that
            // matches the local footer's own rules.
            string strLine = "";
            if (IsLocal)
            {
                strLine = "───────────────────────────────────────────────────────────────────────────────────────────────";
            }
            else
            {
                strLine = "────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────";
            }

            // The else covers every size other than 6 or 8, so the footer always has a capacity
            // even when the loop never breaks pages.
            int Lines1 = 0;
            if (this.PAPER_SIZE == 6)
            {
                Lines1 = LinesIn6Inch;
            }
            else if (this.PAPER_SIZE == 8)
            {
                Lines1 = LinesIn8Inch;
            }
            else
            {
                Lines1 = LinesIn12Inch;
            }

            int RemLines = Lines1 - (Lines + HLines);

            // When a break was pending after the last bill, Lines is already 0 and a form feed was
            // already written. The footer then fits on that fresh page without a header.
            if (RemLines >= FLines)
            {
                sbPrint.AppendLine(strLine);
                sbPrint.Append(sbFooter.ToString());
            }
            else
            {
                // The footer page gets no header or column block, only the rule and the totals.
                sbPrint.AppendLine(clsDotMatrixCommand.formfeed);
                sbPrint.AppendLine(strLine);
                sbPrint.Append(sbFooter.ToString());
            }
            // Ejects the page holding the footer.
            sbPrint.Append(formfeed);
            return sbPrint;
        }

        /// <summary>
        /// Builds the totals block at 12 cpi. PadLeft right-aligns each value in 12 characters but
        /// never shortens a longer one, so long values push the rest of the line to the right.
        /// </summary>
        StringBuilder getFooter()
        {
            StringBuilder sb = new StringBuilder();
            
            sb.Append(clsDotMatrixCommand.cpi12_on);
            if (this.IsLocal)
            {
                // The local footer pairs each purchase rate with its CGST and SGST totals, then
                // prints the overall totals, grand total and round off, for 10 lines in all.
                sb.AppendLine("Total Pur.  0% :" + lblLocalSale0.PadLeft(12, ' '));
                sb.AppendLine("Total Pur.  5% :" + lblLocalSale5.PadLeft(12, ' ') + "   Total CGST 2.5% :" + lblCgst2.PadLeft(12, ' ') + "   Total SGST 2.5% :" + lblSgst2.PadLeft(12, ' '));
                sb.AppendLine("Total Pur. 12% :" + lblLocalSale12.PadLeft(12, ' ') + "   Total CGST   6% :" + lblCgst6.PadLeft(12, ' ') + "   Total SGST   6% :" + lblSgst6.PadLeft(12, ' '));
                sb.AppendLine("Total Pur. 18% :" + lblLocalSale18.PadLeft(12, ' ') + "   Total CGST   9% :" + lblCgst9.PadLeft(12, ' ') + "   Total SGST   9% :" + lblSgst9.PadLeft(12, ' '));
                sb.AppendLine("Total Pur. 28% :" + lblLocalSale28.PadLeft(12, ' ') + "   Total CGST  14% :" + lblCgst14.PadLeft(12, ' ') + "   Total SGST  14% :" + lblSgst14.PadLeft(12, ' '));
                sb.AppendLine("───────────────────────────────────────────────────────────────────────────────────────────────");
                sb.AppendLine("        Total  :" + lblLocalTotal.PadLeft(12, ' ') + "        Total CGST :" + lblCgstTotal.PadLeft(12, ' ') + "        Total SGST :" + lblSgstTotal.PadLeft(12, ' '));
                sb.AppendLine("───────────────────────────────────────────────────────────────────────────────────────────────");
                sb.AppendLine("Grand Total    :" + lblLocalGrandTotal.PadLeft(12, ' ') + "         Round off :" + lblLocalRoundOff.PadLeft(12, ' '));
                sb.AppendLine("───────────────────────────────────────────────────────────────────────────────────────────────");
            }
            else
            {
                // The IGST footer pairs each purchase rate with its IGST total, then prints the
                // overall totals, grand total and round off, for 9 lines in all.
                sb.AppendLine("Total Pur.  0% :" + lblIgstSale0.PadLeft(12, ' '));
                sb.AppendLine("Total Pur.  5% :" + lblIgstSale5.PadLeft(12, ' ') + "   Total IGST   5% :" + lblIgst5.PadLeft(12, ' '));
                sb.AppendLine("Total Pur. 12% :" + lblIgstSale12.PadLeft(12, ' ') + "   Total IGST  12% :" + lblIgst12.PadLeft(12, ' '));
                sb.AppendLine("Total Pur. 18% :" + lblIgstSale18.PadLeft(12, ' ') + "   Total IGST  18% :" + lblIgst18.PadLeft(12, ' '));
                sb.AppendLine("Total Pur. 28% :" + lblIgstSale28.PadLeft(12, ' ') + "   Total IGST  28% :" + lblIgst28.PadLeft(12, ' '));
                sb.AppendLine("──────────────────────────────────────────────────────────────────────");
                sb.AppendLine("        Total  :" + lblIgstTotalTaxVal.PadLeft(12, ' ') + "        Total IGST :" + lblTotalIgst.PadLeft(12, ' '));
                sb.AppendLine("──────────────────────────────────────────────────────────────────────");
                sb.AppendLine("Grand Total    :" + lblIgstGrandTotal.PadLeft(12, ' ') + "         Round off :" + lblIgstRoundOff.PadLeft(12, ' '));
                sb.AppendLine("──────────────────────────────────────────────────────────────────────");
            }
            // Closes the 12 cpi setting opened at the start of the footer.
            sb.Append(clsDotMatrixCommand.cpi12_off);
           
            return sb;
        }
    }
}
