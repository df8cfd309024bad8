/*
 * Builds and prints a date-wise purchase register summary on a dot-matrix printer, in one of two
 * layouts chosen by IsLocal. Intra-state rows split tax into CGST and SGST and take two printed
 * lines each; inter-state rows show IGST on one wider line. getDetails loads printer settings for
 * the firm and measures the header, column and footer blocks in lines. It then writes the dtData
 * rows, adding form feeds and a repeated header whenever a page fills, and ends with the tax
 * totals. The footer figures come only from the lbl strings, which must be set for the chosen
 * layout before genratePrn or printToPrinter is called.
 */
using CrystalDecisions.CrystalReports.Engine;
using GstBilling.AppClass;
using GstBilling.MemoryTable;
using System;
using System.Data;
using System.Drawing.Printing;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace GstBilling.Printing.DayBook
{
    class clsPurchaseRegisterSummeryPrint : clsDotMatrixCommand
    {
        #region Global Variable
        /// <summary>
        /// Firm whose name, address and printer settings are used. A value of 0 prints "Multiple
        /// Company" without an address and takes the printer settings of
        /// clsStaticMember.getFirmIdOfFirstPakaa.
        /// </summary>
        internal int BNAME_ID;
        /// <summary>
        /// 6, 8 or 12 selects the page-length command and the per-page line limit. Other values use
        /// the 12-inch command and line total for the footer, but never trigger a page break in the
        /// row loop.
        /// </summary>
        internal int PAPER_SIZE;
        bool IS_LASER;
        internal DateTime STDT;
        internal DateTime ENDDT;
        /// <summary>
        /// Each row supplies date, sale0, sale5, sale12, sale18, sale28, roundOff and billAmt. The
        /// local layout also needs the cgst and sgst columns for 2.5, 6, 9 and 14; the inter-state
        /// layout needs igst5, igst12, igst18 and igst28. Values are printed from their ToString
        /// text at fixed column widths.
        /// </summary>
        internal DataTable dtData;
        /// <summary>
        /// True selects the intra-state CGST/SGST layout at 12 cpi; false selects the inter-state
        /// IGST layout at 15 cpi. It also changes the title, the rule widths, the footer and the
        /// number of lines counted per row.
        /// </summary>
        internal bool IsLocal;
        /// <summary>
        /// Ready-made text for the inter-state footer, each padded left to 12 characters. These are
        /// read only when IsLocal is false, and a null one there fails at PadLeft.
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
        /// Ready-made text for the local footer, read only when IsLocal is true and padded the same
        /// way.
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
        #endregion

        #region Print using dot matrix Section
        internal StringBuilder genratePrn()
        {
            return getDetails();
        }
        /// <summary>
        /// Sends the text raw, with Unicode characters removed, to the default printer when the
        /// firm's F_PRINTER is 'D'. Any other value prints through laserPrint.
        /// </summary>
        internal void printToPrinter()
        {
            StringBuilder sb = genratePrn();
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
                PrinterSettings localPrnSetting = new PrinterSettings();
                RawPrinterHelper.Print(localPrnSetting.PrinterName, clsStringFormating.removeUnicodeChar(sb));
            }
            else
            {
                laserPrint pd1 = new laserPrint();
                PrintDocument pd = pd1.PrintToLaser(sb, false);
                pd.Print();
            }
        }
        /// <summary>
        /// Local rows print as two lines on one column grid, so that layout has two title lines;
        /// inter-state has one. The pitch switched on here stays on for the row lines and is turned
        /// off at the start of the next page.
        /// </summary>
        private StringBuilder AddColumns()
        {
            StringBuilder sb1 = new StringBuilder();
            if (IsLocal)
            {
                sb1.Append(cpi12_on + bold_on);
                sb1.AppendLine("───────────────────────────────────────────────────────────────────────────────────────────────");
                sb1.AppendLine("Date      │ Pur. 0% │  Pur. 5%│CGST 2.5%│SGST 2.5%│Pur. 12% │ CGST 6% │ SGST 6% │ Pur. 18%     ");
                sb1.AppendLine("          │ CGST 9% │ SGST 9% │Pur. 28% │CGST 14% │SGST 14% │ Cess Amt│  Round  │  Total       ");
                sb1.AppendLine("───────────────────────────────────────────────────────────────────────────────────────────────");
            }
            else
            {
                sb1.Append(cpi15_on + bold_on);
                sb1.AppendLine("───────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────");
                sb1.AppendLine("Date      │ Pur. 0% │  Pur. 5%│ IGST  5%│Pur. 12% │ IGST 12%│ Pur. 18%│ IGST 18%│Pur. 28% │IGST 28% │   Round │    Total   ");
                sb1.AppendLine("───────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────");
            }
            sb1.Append(bold_off);
            return sb1;
        }
        /// <summary>
        /// Per-page header: the page-length command, the firm name centred in 96 columns, the firm
        /// address only for a single firm, then a title naming the layout and the STDT to ENDDT
        /// range.
        /// </summary>
        private StringBuilder getHeader()
        {
            IS_LASER = clsPrinterStaticMember.F_PRINTER == 'D' ? false : true;
            StringBuilder sb = new StringBuilder();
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
            // Fills, or overwrites, the shared static clsBnameMemory fields that the following
            // header lines read.
            if (BNAME_ID != 0)
            {
                clsBnameMemory.getDetailByBnameId(BNAME_ID);
            }
            else
            {
                clsBnameMemory.N_NAME = "Multiple Company";
            }
            sb.AppendLine("" + normal + cpi12_on + bold_on + clsStringFormating.PadBoth(clsBnameMemory.N_NAME, 96));
            if (BNAME_ID != 0)
            {
                string addr = clsBnameMemory.N_ADD + ", " + clsBnameMemory.N_CITY;
                sb.AppendLine("" + normal + cpi12_on + clsStringFormating.PadBoth(addr, 96));
            }
            string header = "";
            if (IsLocal)
            {
                header = "Date-Wise Purchase Register Summary (Intra-State/Local) From " + STDT.ToString("dd/MM/yyyy") + " TO " + ENDDT.ToString("dd/MM/yyyy");
            }
            else
            {
                header = "Date-Wise Purchase Register Summary (Inter-State/Igst) From " + STDT.ToString("dd/MM/yyyy") + " TO " + ENDDT.ToString("dd/MM/yyyy");
            }
            sb.AppendLine("" + normal + cpi12_on + bold_on + clsStringFormating.PadBoth(header, 96));
            return sb;
        }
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
            IS_LASER = clsPrinterStaticMember.F_PRINTER == 'D' ? false : true;
            StringBuilder header = getHeader();
            StringBuilder columns = AddColumns();
            // The footer is built before the loop, so every lbl string for the layout must already
            // be set, even when there are no rows.
            StringBuilder footer = getFooter();
            // Block sizes come from counting line breaks. The header count is reduced by one
            // before the column lines are added, and the footer is ten lines in both layouts.
            // These figures are reused for every page.
            int headerLine = Regex.Matches(header.ToString(), Environment.NewLine).Count - 1 + Regex.Matches(columns.ToString(), Environment.NewLine).Count;
            int footerLine = Regex.Matches(footer.ToString(), Environment.NewLine).Count;
            StringBuilder sb = new StringBuilder();
            int lineCountForEachPage = 0;
            DataRow dr;
            string lineData = "";
            string lineData1 = "";
            bool reprintHeader = true;
            int pageNo = 0;
            for (int row = 0; row < dtData.Rows.Count; row++)
            {
                // Each local row adds two lines and each inter-state row adds one. They are
                // counted before the page check, so the row about to be written is included.
                if (IsLocal)
                {
                    lineCountForEachPage += 2;
                }
                else
                {
                    lineCountForEachPage++;
                }
                lineData = "";
                dr = dtData.Rows[row];
                if (reprintHeader)
                {
                    pageNo++;
                    // Turns off the pitch that the previous column titles switched on, before the
                    // header lines set their own.
                    if (IsLocal)
                    {
                        sb.Append(cpi12_off);
                    }
                    else
                    {
                        sb.Append(cpi15_off);
                    }
                    sb.Append(getHeader().ToString());
                    sb.Append(AddColumns().ToString());
                    reprintHeader = false;
                }
                // Once the rows plus the header lines reach the page limit, the count restarts and
                // the flag is set. This row is still written, and the header repeats before the
                // next row. For example, with headerLine 10 on a 40-line page, local rows reach 40
                // at the 15th row and inter-state rows at the 30th.
                if (PAPER_SIZE == 6)
                {
                    if ((lineCountForEachPage + headerLine) >= LinesIn6Inch)
                    {
                        reprintHeader = true;
                        lineCountForEachPage = 0;
                    }
                }
                else if (PAPER_SIZE == 8)
                {
                    if ((lineCountForEachPage + headerLine) >= LinesIn8Inch)
                    {
                        reprintHeader = true;
                        lineCountForEachPage = 0;
                    }
                }
                else if (PAPER_SIZE == 12)
                {
                    if ((lineCountForEachPage + headerLine) >= LinesIn12Inch)
                    {
                        reprintHeader = true;
                        lineCountForEachPage = 0;
                    }
                }
                if (IsLocal)
                {
                    lineData = clsStringFormating.removeIfMoreThanLength(dr["date"].ToString(), 10, "L") + "│" + clsStringFormating.removeIfMoreThanLength(dr["sale0"].ToString(), 9, "R") + "│" + clsStringFormating.removeIfMoreThanLength(dr["sale5"].ToString(), 9, "R") + "│" + clsStringFormating.removeIfMoreThanLength(dr["cgst2.5"].ToString(), 9, "R") + "│" + clsStringFormating.removeIfMoreThanLength(dr["sgst2.5"].ToString(), 9, "R") + "│" + clsStringFormating.removeIfMoreThanLength(dr["sale12"].ToString(), 9, "R") + "│" + clsStringFormating.removeIfMoreThanLength(dr["cgst6"].ToString(), 9, "R") + "│" + clsStringFormating.removeIfMoreThanLength(dr["sgst6"].ToString(), 9, "R") + "│" + clsStringFormating.removeIfMoreThanLength(dr["sale18"].ToString(), 10, "R");
                    // The second local line starts blank under the date and leaves the cess column
                    // empty. It ends with round-off and bill amount, matching the second title
                    // line.
                    lineData1 = "          │" + clsStringFormating.removeIfMoreThanLength(dr["cgst9"].ToString(), 9, "R") + "│" + clsStringFormating.removeIfMoreThanLength(dr["sgst9"].ToString(), 9, "R") + "│" + clsStringFormating.removeIfMoreThanLength(dr["sale28"].ToString(), 9, "R") + "│" + clsStringFormating.removeIfMoreThanLength(dr["cgst14"].ToString(), 9, "R") + "│" + clsStringFormating.removeIfMoreThanLength(dr["sgst14"].ToString(), 9, "R") + "│         │" + clsStringFormating.removeIfMoreThanLength(dr["roundOff"].ToString(), 9, "R") + "│" + clsStringFormating.removeIfMoreThanLength(dr["billAmt"].ToString(), 10, "R");
                    sb.AppendLine(lineData);
                    sb.AppendLine(lineData1);
                }
                else
                {
                    // Single inter-state line of twelve fields, with width 6 for round-off and 12
                    // for the bill amount.
                    lineData = clsStringFormating.removeIfMoreThanLength(dr["date"].ToString(), 10, "L") + "│" + clsStringFormating.removeIfMoreThanLength(dr["sale0"].ToString(), 9, "R") + "│" + clsStringFormating.removeIfMoreThanLength(dr["sale5"].ToString(), 9, "R") + "│" + clsStringFormating.removeIfMoreThanLength(dr["igst5"].ToString(), 9, "R") + "│" + clsStringFormating.removeIfMoreThanLength(dr["sale12"].ToString(), 9, "R") + "│" + clsStringFormating.removeIfMoreThanLength(dr["igst12"].ToString(), 9, "R") + "│" + clsStringFormating.removeIfMoreThanLength(dr["sale18"].ToString(), 9, "R") + "│" + clsStringFormating.removeIfMoreThanLength(dr["igst18"].ToString(), 9, "R") + "│" + clsStringFormating.removeIfMoreThanLength(dr["sale28"].ToString(), 9, "R") + "│" + clsStringFormating.removeIfMoreThanLength(dr["igst28"].ToString(), 9, "R") + "│" + clsStringFormating.removeIfMoreThanLength(dr["roundOff"].ToString(), 6, "R") + "│" + clsStringFormating.removeIfMoreThanLength(dr["billAmt"].ToString(), 12, "R");
                    sb.AppendLine(lineData);
                }
                // No form feed follows the last row. If the last row filled a page, the count is
                // 0, so the footer goes straight after it whenever the page length minus
                // headerLine leaves room for the footer lines.
                if (reprintHeader && row < dtData.Rows.Count - 1)
                {
                    sb.AppendLine(formfeed);
                }
            }
            // With no rows the loop never prints a header, so the header and column titles are
            // written here once, followed only by the totals.
            if (dtData.Rows.Count == 0)
            {
                sb.Append(getHeader().ToString());
                sb.Append(AddColumns().ToString());
            }
            string lineAdd = "";
            // The closing rule is longer for the wider inter-state layout.
            if (IsLocal)
            {
                lineAdd = "───────────────────────────────────────────────────────────────────────────────────────────────";
            }
            else
            {
                lineAdd = "────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────";
            }
            int totalLine = 0;
            if (PAPER_SIZE == 6)
            {
                totalLine = LinesIn6Inch;
            }
            else if (PAPER_SIZE == 8)
            {
                totalLine = LinesIn8Inch;
            }
            else
            {
                totalLine = LinesIn12Inch;
            }
            // The footer stays on the current page when the lines left can hold all of it;
            // otherwise a form feed starts a new page first. The final form feed then ends the
            // report. For example, on a 40-line page with headerLine 10 and 22 row lines used, 8
            // lines are left, which is fewer than the 10 footer lines, so the footer moves to a
            // new page without a header.
            int remaminingLine = totalLine - (lineCountForEachPage + headerLine);
            if (remaminingLine >= footerLine)
            {
                sb.AppendLine(lineAdd);
                sb.Append(footer.ToString());
            }
            else
            {
                sb.AppendLine(formfeed);
                sb.AppendLine(lineAdd);
                sb.Append(footer.ToString());
            }
            sb.Append(formfeed);
            return sb;
        }
        /// <summary>
        /// Totals block built only from the caller's lbl strings, each padded left to 12 characters
        /// so the figures line up. The local version lists purchases with the matching CGST and
        /// SGST per rate; the inter-state version lists purchases with IGST per rate. Both end with
        /// overall totals, the grand total and the round-off.
        /// </summary>
        private StringBuilder getFooter()
        {
            StringBuilder sb = new StringBuilder();
            if (IsLocal)
            {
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
                sb.AppendLine("Total Pur.  0% :" + lblIgstSale0.PadLeft(12, ' '));
                sb.AppendLine("Total Pur.  5% :" + lblIgstSale5.PadLeft(12, ' ') + "   Total IGST   5% :" + lblIgst5.PadLeft(12, ' '));
                sb.AppendLine("Total Pur. 12% :" + lblIgstSale12.PadLeft(12, ' ') + "   Total IGST  12% :" + lblIgst12.PadLeft(12, ' '));
                sb.AppendLine("Total Pur. 18% :" + lblIgstSale18.PadLeft(12, ' ') + "   Total IGST  18% :" + lblIgst18.PadLeft(12, ' '));
                sb.AppendLine("Total Pur. 28% :" + lblIgstSale28.PadLeft(12, ' ') + "   Total IGST  28% :" + lblIgst28.PadLeft(12, ' '));
                sb.AppendLine("───────────────────────────────────────────────────────────────────────────────────────────────");
                sb.AppendLine("        Total  :" + lblIgstTotalTaxVal.PadLeft(12, ' ') + "        Total IGST :" + lblTotalIgst.PadLeft(12, ' '));
                sb.AppendLine("───────────────────────────────────────────────────────────────────────────────────────────────");
                sb.AppendLine("Grand Total    :" + lblIgstGrandTotal.PadLeft(12, ' ') + "         Round off :" + lblIgstRoundOff.PadLeft(12, ' '));
                sb.AppendLine("───────────────────────────────────────────────────────────────────────────────────────────────");
            }
            return sb;
        }
        #endregion
    }
}
