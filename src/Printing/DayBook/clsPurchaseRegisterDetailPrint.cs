/*
 * Builds a purchase register for a date range as printer text and sends it to a raw dot-matrix
 * printer or a laser print document. The intra-state layout shows CGST and SGST on three lines per
 * bill; the inter-state layout shows IGST on two lines per bill. Callers set dtData, STDT, ENDDT,
 * IsLocal, BNAME_ID, PAPER_SIZE and the footer label strings, then call genratePrn or
 * printToPrinter. getDetails walks the rows, repeats getHeader and AddColumns at the top of each
 * page and counts used lines to place form feeds. It ends with the getFooter totals. Firm and
 * printer details come from shared static MemoryTable members that getHeader and getDetails
 * reload.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace GstBilling.Printing.DayBook
{
    /// <summary>
    /// The printer control strings (cpi, bold, normal, page, formfeed) and the LinesIn6Inch,
    /// LinesIn8Inch and LinesIn12Inch page limits used here come from clsDotMatrixCommand.
    /// </summary>
    class clsPurchaseRegisterDetailPrint : clsDotMatrixCommand
    {
        /// <summary>
        /// BNAME_ID selects the firm for the header and the printer settings. A value of 0 prints
        /// "Multiple Company" with no address line and takes printer settings from
        /// getFirmIdOfFirstPakaa. PAPER_SIZE 6 and 8 each pick their own page command and line
        /// limit. Any other value uses the 12-inch page command, but only 12 also gets page breaks.
        /// </summary>
        internal int BNAME_ID = 0, PAPER_SIZE = 8;

        /// <summary>
        /// Set from F_PRINTER in getHeader and getDetails; any printer code other than 'D' counts
        /// as laser.
        /// </summary>
        bool IS_LASER;
        /// <summary>
        /// Used only in the report title, formatted as dd/MM/yyyy.
        /// </summary>
        internal DateTime STDT, ENDDT;
        /// <summary>
        /// getDetails reads three kinds of row. A row with a non-empty date column sets the
        /// received date for the bills after it. A row whose okSum is 0 or empty prints nothing.
        /// Any other row is a bill that uses billNo, invdt, pname, gstno, billAmt and the rate
        /// columns of the chosen layout.
        /// </summary>
        internal System.Data.DataTable dtData;
        /// <summary>
        /// True selects the CGST/SGST layout, title, rule and footer; false selects the IGST ones.
        /// </summary>
        internal Boolean IsLocal = false;

        /// <summary>
        /// Preformatted total texts for the IGST footer. They are copied as given and right-aligned
        /// to 12 characters. getFooter reads them while getDetails runs, so they must be set before
        /// generating.
        /// </summary>
        internal string lblIgstSale0 = "";
        internal string lblIgstSale5 = "";
        internal string lblIgstSale12 = "";
        internal string lblIgstSale18 = "";
        internal string lblIgstSale28 = "";
        internal string lblIgst5 = "";
        internal string lblIgst12 = "";
        internal string lblIgst18 = "";
        internal string lblIgst28 = "";
        internal string lblIgstTotalTaxVal = "";
        internal string lblTotalIgst = "";
        internal string lblIgstGrandTotal = "";
        internal string lblIgstRoundOff = "";

        /// <summary>
        /// Preformatted total texts for the local footer; lblCgst2 and lblSgst2 fill the 2.5%
        /// lines.
        /// </summary>
        internal string lblLocalSale0 = "";
        internal string lblLocalSale5 = "";
        internal string lblLocalSale12 = "";
        internal string lblLocalSale18 = "";
        internal string lblLocalSale28 = "";
        internal string lblCgst2 = "";
        internal string lblCgst6 = "";
        internal string lblCgst9 = "";
        internal string lblCgst14 = "";
        internal string lblSgst2 = "";
        internal string lblSgst6 = "";
        internal string lblSgst9 = "";
        internal string lblSgst14 = "";
        internal string lblLocalTotal = "";
        internal string lblCgstTotal = "";
        internal string lblSgstTotal = "";
        internal string lblLocalGrandTotal = "";
        internal string lblLocalRoundOff = "";

        /// <summary>
        /// Builds the complete report text without printing it; the result is whatever getDetails
        /// returns.
        /// </summary>
        internal System.Text.StringBuilder genratePrn()
        {
            return getDetails();
        }

        /// <summary>
        /// Builds the text first, then loads printer settings for BNAME_ID or for the first firm.
        /// F_PRINTER 'D' sends the text raw to the default printer after removeUnicodeChar; any
        /// other code prints through laserPrint.
        /// </summary>
        internal void printToPrinter()
        {
            System.Text.StringBuilder StrToPrint = genratePrn(); ;

            if (BNAME_ID != 0) MemoryTable.clsPrinterStaticMember.getDetailByBnameId(BNAME_ID);
            else MemoryTable.clsPrinterStaticMember.getDetailByBnameId(AppClass.clsStaticMember.getFirmIdOfFirstPakaa());

            if (MemoryTable.clsPrinterStaticMember.F_PRINTER == 'D')
            {
                System.Drawing.Printing.PrinterSettings pd = new System.Drawing.Printing.PrinterSettings();
                RawPrinterHelper.Print(pd.PrinterName, AppClass.clsStringFormating.removeUnicodeChar(StrToPrint));
            }
            else
            {
                laserPrint hh = new laserPrint();
                System.Drawing.Printing.PrintDocument pdd = hh.PrintToLaser(StrToPrint, false);
                pdd.Print();
            }
        }


        /// <summary>
        /// Builds the bold, 15-cpi column heading. The local block has five line breaks and matches
        /// the three data lines per bill. The IGST block has four line breaks and matches two data
        /// lines. These breaks count toward HeaderDecLines.
        /// </summary>
        System.Text.StringBuilder AddColumns()
        {
            System.Text.StringBuilder CurrentPagePart = new System.Text.StringBuilder();

            CurrentPagePart.Append(cpi15_on + bold_on);
            if (IsLocal == true)
            {
                CurrentPagePart.AppendLine("────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────");
                CurrentPagePart.AppendLine("Invoice No.   │Inv.Date  │Rec.Date  │  Patry Name & Address                           │ GSTIN              │ Bill Amount");
                CurrentPagePart.AppendLine("    Pur. 0% │    Pur. 5% │    CGST 5% │    SGST 5% │   Pur. 12% │   CGST  6% │    SGST 6%                               ");
                CurrentPagePart.AppendLine("    Pur. 18%│    CGST 9% │    SGST 9% │   Pur. 28% │   CGST 14% │   SGST 14% │ Cess Amt. │ Round Off.                   ");
                CurrentPagePart.AppendLine("────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────");
            }
            else
            {
                CurrentPagePart.AppendLine("─────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────");
                CurrentPagePart.AppendLine("Invoice No.   │Inv.Date  │Rec.Date  │  Patry Name & Address                           │ GSTIN              │         Bill Amount ");
                CurrentPagePart.AppendLine("  Pur. 0% │   Pur. 5% │   IGST 5% │  Pur. 12% │  IGST 12% │   Pur. 18%│  IGST 18% │  Pur. 28% │  IGST 28% │Round Off             ");
                CurrentPagePart.AppendLine("─────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────");
            }
            CurrentPagePart.Append(bold_off);

            return CurrentPagePart;
        }


        /// <summary>
        /// Writes the page setup command for PAPER_SIZE, then the firm name, the address only when
        /// BNAME_ID is set, and the title. Each call reloads or overwrites the shared
        /// clsBnameMemory values.
        /// </summary>
        private System.Text.StringBuilder getHeader()
        {
            IS_LASER = (MemoryTable.clsPrinterStaticMember.F_PRINTER == 'D' ? false : true);
            //***************************************************************************************************
            System.Text.StringBuilder ObjStrToPrint = new System.Text.StringBuilder();
            if (PAPER_SIZE == 6) ObjStrToPrint.AppendLine(page6);
            else if (PAPER_SIZE == 8) ObjStrToPrint.AppendLine(page8);
            else ObjStrToPrint.AppendLine(page12WithoutFeed);
            //***************************************************************************************************
            if (BNAME_ID != 0) MemoryTable.clsBnameMemory.getDetailByBnameId(BNAME_ID);
            else MemoryTable.clsBnameMemory.N_NAME = "Multiple Company";

            ObjStrToPrint.AppendLine(normal + cpi12_on + bold_on + AppClass.clsStringFormating.PadBoth(MemoryTable.clsBnameMemory.N_NAME, 96));
            if (BNAME_ID != 0)
            {
                string FuncAdd = MemoryTable.clsBnameMemory.N_ADD + ", " + MemoryTable.clsBnameMemory.N_CITY;
                ObjStrToPrint.AppendLine(normal + cpi12_on + AppClass.clsStringFormating.PadBoth(FuncAdd, 96));
            }
            string strTitle = "";
            if (IsLocal == true)
            {
                strTitle = "Purchase Register (Intra-State/Local) From " + STDT.ToString("dd/MM/yyyy") + " TO " + ENDDT.ToString("dd/MM/yyyy");
            }
            else
            {
                strTitle = "Purchase Register (Inter-State/Igst) From " + STDT.ToString("dd/MM/yyyy") + " TO " + ENDDT.ToString("dd/MM/yyyy");
            }
            ObjStrToPrint.AppendLine(normal + cpi12_on + bold_on + AppClass.clsStringFormating.PadBoth(strTitle, 96));

            return ObjStrToPrint;
        }

        /// <summary>
        /// Assembles the whole report. Header, columns and footer are built once here only to count
        /// their lines; the header and columns are then built again for every page.
        /// </summary>
        private System.Text.StringBuilder getDetails()
        {
            // Printer settings must be loaded before getHeader runs, because getHeader reads
            // F_PRINTER.
            if (BNAME_ID != 0) MemoryTable.clsPrinterStaticMember.getDetailByBnameId(BNAME_ID);
            else MemoryTable.clsPrinterStaticMember.getDetailByBnameId(AppClass.clsStaticMember.getFirmIdOfFirstPakaa());

            IS_LASER = (MemoryTable.clsPrinterStaticMember.F_PRINTER == 'D' ? false : true);

            System.Text.StringBuilder StrHeader = getHeader();
            System.Text.StringBuilder StrColumn = AddColumns();
            System.Text.StringBuilder StrFooter = getFooter();
            // HeaderDecLines is one less than the header's line breaks, plus all of the column
            // block's breaks. Example: the local layout with BNAME_ID set has 4 header breaks and
            // 5 column breaks, giving 3 + 5 = 8. The IGST layout with BNAME_ID 0 gives 2 + 4 = 6.
            int HeaderDecLines = System.Text.RegularExpressions.Regex.Matches(StrHeader.ToString(), Environment.NewLine).Count - 1;
            HeaderDecLines = HeaderDecLines + System.Text.RegularExpressions.Regex.Matches(StrColumn.ToString(), Environment.NewLine).Count;

            // Each footer layout is ten AppendLine calls, so this is 10 in either layout.
            int FooterDecLines = System.Text.RegularExpressions.Regex.Matches(StrFooter.ToString(), Environment.NewLine).Count;

            System.Text.StringBuilder Printdoc = new System.Text.StringBuilder();

            int LinesPerPage = 0;
            System.Data.DataRow objRow;

            string To_Print = "", To_Print1 = "", To_Print2 = "";
            // Starts as true so that the first bill writes the first page header.
            Boolean IsNewPageToCreate = true;
            int PageNumber = 0;
            // Holds the text of the last date row; bills that come before any date row print an
            // empty received date.
            string strDate = "";
            for (int NoOfRows = 0; NoOfRows < dtData.Rows.Count; NoOfRows++)
            {
                // The bill's lines are counted up front and taken back below when the row turns
                // out not to be a bill, so only bills use up page space.
                if (IsLocal == true) LinesPerPage += 3;
                else LinesPerPage += 2;
                To_Print = "";

                objRow = dtData.Rows[NoOfRows];
                // Date rows print nothing; they only set the received date column for the bills
                // that follow.
                if (objRow["date"].ToString() != "")
                {
                    strDate = objRow["date"].ToString();
                    if (IsLocal == true) LinesPerPage -= 3;
                    else LinesPerPage -= 2;
                }
                else if (objRow["okSum"].ToString() == "0" || objRow["okSum"].ToString() == "")
                {
                    // Rows with okSum 0 or empty are skipped without any output.
                    if (IsLocal == true) LinesPerPage -= 3;
                    else LinesPerPage -= 2;
                }
                else
                {
                    // A page header and column heading are written only when a bill is about to
                    // print, so a report with no bill rows contains just the footer. cpi15_off is
                    // sent first to reset the pitch before the header.
                    if (IsNewPageToCreate == true)
                    {
                        PageNumber += 1;
                        Printdoc.Append(cpi15_off);

                        Printdoc.Append(getHeader().ToString());
                        Printdoc.Append(AddColumns().ToString());
                        IsNewPageToCreate = false;
                    }

                    // The line count already includes this bill's 2 or 3 lines. The break is taken
                    // after this bill when one more bill of the same size would not fit below it.
                    if (PAPER_SIZE == 6)
                    {
                        // Example: a 48-line limit, HeaderDecLines 8 and local bills. After the
                        // 12th bill the count is 36, and 36 + 8 + 3 = 47 still fits. The 13th bill
                        // makes 39 + 8 + 3 = 50, so the break follows it.
                        if (LinesPerPage + HeaderDecLines + (IsLocal ? 3 : 2) > LinesIn6Inch) { IsNewPageToCreate = true; LinesPerPage = 0; }
                    }
                    else if (PAPER_SIZE == 8)
                    {
                        if (LinesPerPage + HeaderDecLines + (IsLocal ? 3 : 2) > LinesIn8Inch) { IsNewPageToCreate = true; LinesPerPage = 0; }
                    }
                    else if (PAPER_SIZE == 12)
                    {
                        // Only sizes 6, 8 and 12 are checked; with any other PAPER_SIZE, pages
                        // never break.
                        if (LinesPerPage + HeaderDecLines + (IsLocal ? 3 : 2) > LinesIn12Inch) { IsNewPageToCreate = true; LinesPerPage = 0; }
                    }

                    if (IsLocal == true)
                    {
                        // The first bill line holds the bill number, invoice date, received date
                        // from the last date row, party, GSTIN and bill amount. Each value goes
                        // through removeIfMoreThanLength with its column width and an L or R flag.
                        To_Print = AppClass.clsStringFormating.removeIfMoreThanLength(objRow["billNo"].ToString(), 14, "L") + "│"
                            + AppClass.clsStringFormating.removeIfMoreThanLength(objRow["invdt"].ToString(), 10, "L") + "│"
                            + AppClass.clsStringFormating.removeIfMoreThanLength(strDate, 10, "L") + "│"
                            + AppClass.clsStringFormating.removeIfMoreThanLength(objRow["pname"].ToString(), 50, "L") + "│"
                            + AppClass.clsStringFormating.removeIfMoreThanLength(objRow["gstno"].ToString(), 20, "L") + "│"
                            + AppClass.clsStringFormating.removeIfMoreThanLength(objRow["billAmt"].ToString(), 12, "R");

                        // The second line holds the 0%, 5% and 12% values with their CGST and
                        // SGST; the 5% taxes come from the cgst2.5 and sgst2.5 columns.
                        To_Print1 = AppClass.clsStringFormating.removeIfMoreThanLength(objRow["sale0"].ToString(), 12, "R") + "│"
                                    + AppClass.clsStringFormating.removeIfMoreThanLength(objRow["sale5"].ToString(), 12, "R") + "│"
                                    + AppClass.clsStringFormating.removeIfMoreThanLength(objRow["cgst2.5"].ToString(), 12, "R") + "│"
                                    + AppClass.clsStringFormating.removeIfMoreThanLength(objRow["sgst2.5"].ToString(), 12, "R") + "│"
                                    + AppClass.clsStringFormating.removeIfMoreThanLength(objRow["sale12"].ToString(), 12, "R") + "│"
                                    + AppClass.clsStringFormating.removeIfMoreThanLength(objRow["cgst6"].ToString(), 12, "R") + "│"
                                    + AppClass.clsStringFormating.removeIfMoreThanLength(objRow["sgst6"].ToString(), 11, "R");
                        // The third line holds the 18% and 28% values, then an empty cell under
                        // the Cess Amt. heading, then the round-off.
                        To_Print2 = AppClass.clsStringFormating.removeIfMoreThanLength(objRow["sale18"].ToString(), 12, "R") + "│"
                                    + AppClass.clsStringFormating.removeIfMoreThanLength(objRow["cgst9"].ToString(), 12, "R") + "│"
                                    + AppClass.clsStringFormating.removeIfMoreThanLength(objRow["sgst9"].ToString(), 12, "R") + "│"
                                    + AppClass.clsStringFormating.removeIfMoreThanLength(objRow["sale28"].ToString(), 12, "R") + "│"
                                    + AppClass.clsStringFormating.removeIfMoreThanLength(objRow["cgst14"].ToString(), 12, "R") + "│"
                                    + AppClass.clsStringFormating.removeIfMoreThanLength(objRow["sgst14"].ToString(), 12, "R") + "│           │"
                                    + AppClass.clsStringFormating.removeIfMoreThanLength(objRow["roundOff"].ToString(), 12, "R");
                        Printdoc.AppendLine(To_Print);
                        Printdoc.AppendLine(To_Print1);
                        Printdoc.AppendLine(To_Print2);
                    }
                    else
                    {
                        // The IGST first line matches the local one, except that the bill amount
                        // gets 20 characters to fill the wider heading.
                        To_Print = AppClass.clsStringFormating.removeIfMoreThanLength(objRow["billNo"].ToString(), 14, "L") + "│"
                       + AppClass.clsStringFormating.removeIfMoreThanLength(objRow["invdt"].ToString(), 10, "L") + "│"
                       + AppClass.clsStringFormating.removeIfMoreThanLength(strDate, 10, "L") + "│"
                       + AppClass.clsStringFormating.removeIfMoreThanLength(objRow["pname"].ToString(), 50, "L") + "│"
                       + AppClass.clsStringFormating.removeIfMoreThanLength(objRow["gstno"].ToString(), 20, "L") + "│"
                       + AppClass.clsStringFormating.removeIfMoreThanLength(objRow["billAmt"].ToString(), 20, "R");

                        // All IGST rate values share this one line, so each IGST bill takes two
                        // lines.
                        To_Print1 = AppClass.clsStringFormating.removeIfMoreThanLength(objRow["sale0"].ToString(), 8, "R") + "│"
                                    + AppClass.clsStringFormating.removeIfMoreThanLength(objRow["sale5"].ToString(), 12, "R") + "│"
                                    + AppClass.clsStringFormating.removeIfMoreThanLength(objRow["igst5"].ToString(), 12, "R") + "│"
                                    + AppClass.clsStringFormating.removeIfMoreThanLength(objRow["sale12"].ToString(), 12, "R") + "│"
                                    + AppClass.clsStringFormating.removeIfMoreThanLength(objRow["igst12"].ToString(), 12, "R") + "│"
                                    + AppClass.clsStringFormating.removeIfMoreThanLength(objRow["sale18"].ToString(), 12, "R") + "│"
                                    + AppClass.clsStringFormating.removeIfMoreThanLength(objRow["igst18"].ToString(), 11, "R") + "│"
                                    + AppClass.clsStringFormating.removeIfMoreThanLength(objRow["sale28"].ToString(), 13, "R") + "│"
                                    + AppClass.clsStringFormating.removeIfMoreThanLength(objRow["igst28"].ToString(), 12, "R") + "│"
                                    + AppClass.clsStringFormating.removeIfMoreThanLength(objRow["roundOff"].ToString(), 9, "R");
                        Printdoc.AppendLine(To_Print);
                        Printdoc.AppendLine(To_Print1);
                    }

                    // A form feed is written whenever a page break is pending, so a break on the
                    // last bill also moves the footer to a fresh page.
                    if (IsNewPageToCreate == true)
                    {
                        Printdoc.AppendLine(formfeed);
                    }
                }

            }

            // This rule is drawn just above the footer; its width depends on IsLocal.
            string strDash = "";
            if (IsLocal == true)
            {
                strDash = "───────────────────────────────────────────────────────────────────────────────────────────────";
            }
            else
            {
                strDash = "────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────";
            }
            // Any PAPER_SIZE other than 6 and 8 uses the 12-inch height here.
            int PageHeight = 0;
            if (PAPER_SIZE == 6) PageHeight = LinesIn6Inch;
            else if (PAPER_SIZE == 8) PageHeight = LinesIn8Inch;
            else PageHeight = LinesIn12Inch;

            // LinesPerPage counts only the bill lines since the last break, so this is the space
            // left on the current page. Example: a 48-line page with HeaderDecLines 8 and 33 bill
            // lines leaves 7. That is fewer than the 10 footer lines, so a form feed moves the
            // footer to a new page, which gets no header.
            int LinesRemaining = PageHeight - (LinesPerPage + HeaderDecLines);
            // Compare LinesRemaining and FooterDecLines. Do we have space for the Footer?
            if (LinesRemaining >= FooterDecLines)
            {
                // The footer fits, so the rule and totals continue on the current page.
                Printdoc.AppendLine(strDash);
                Printdoc.Append(StrFooter.ToString());
            }
            else
            {
                // The footer does not fit, so the current page is ejected before it.
                Printdoc.AppendLine(formfeed);
                Printdoc.AppendLine(strDash);
                Printdoc.Append(StrFooter.ToString());
            }
            // The closing form feed ejects the last page.
            Printdoc.Append(formfeed);

            return Printdoc;
        }

        /// <summary>
        /// Builds the totals block at 12 cpi from the label strings, each right-aligned to 12
        /// characters. PadLeft never truncates, so a label longer than 12 characters is kept whole
        /// and widens its line.
        /// </summary>
        System.Text.StringBuilder getFooter()
        {
            System.Text.StringBuilder ObjStrToPrint = new System.Text.StringBuilder();
            ObjStrToPrint.Append(cpi12_on);
            // Both layouts write exactly ten lines, which the footer space check in getDetails
            // relies on.
            if (IsLocal == true)
            {
                ObjStrToPrint.AppendLine("Total Pur.  0% :" + lblLocalSale0.PadLeft(12, ' '));
                ObjStrToPrint.AppendLine("Total Pur.  5% :" + lblLocalSale5.PadLeft(12, ' ') + "   Total CGST 2.5% :" + lblCgst2.PadLeft(12, ' ') + "   Total SGST 2.5% :" + lblSgst2.PadLeft(12, ' '));
                ObjStrToPrint.AppendLine("Total Pur. 12% :" + lblLocalSale12.PadLeft(12, ' ') + "   Total CGST   6% :" + lblCgst6.PadLeft(12, ' ') + "   Total SGST   6% :" + lblSgst6.PadLeft(12, ' '));
                ObjStrToPrint.AppendLine("Total Pur. 18% :" + lblLocalSale18.PadLeft(12, ' ') + "   Total CGST   9% :" + lblCgst9.PadLeft(12, ' ') + "   Total SGST   9% :" + lblSgst9.PadLeft(12, ' '));
                ObjStrToPrint.AppendLine("Total Pur. 28% :" + lblLocalSale28.PadLeft(12, ' ') + "   Total CGST  14% :" + lblCgst14.PadLeft(12, ' ') + "   Total SGST  14% :" + lblSgst14.PadLeft(12, ' '));
                ObjStrToPrint.AppendLine("───────────────────────────────────────────────────────────────────────────────────────────────");
                ObjStrToPrint.AppendLine("        Total  :" + lblLocalTotal.PadLeft(12, ' ') + "        Total CGST :" + lblCgstTotal.PadLeft(12, ' ') + "        Total SGST :" + lblSgstTotal.PadLeft(12, ' '));
                ObjStrToPrint.AppendLine("───────────────────────────────────────────────────────────────────────────────────────────────");
                ObjStrToPrint.AppendLine("Grand Total    :" + lblLocalGrandTotal.PadLeft(12, ' ') + "         Round off :" + lblLocalRoundOff.PadLeft(12, ' '));
                ObjStrToPrint.AppendLine("───────────────────────────────────────────────────────────────────────────────────────────────");
            }
            else
            {
                ObjStrToPrint.AppendLine("Total Pur.  0% :" + lblIgstSale0.PadLeft(12, ' '));
                ObjStrToPrint.AppendLine("Total Pur.  5% :" + lblIgstSale5.PadLeft(12, ' ') + "   Total IGST   5% :" + lblIgst5.PadLeft(12, ' '));
                ObjStrToPrint.AppendLine("Total Pur. 12% :" + lblIgstSale12.PadLeft(12, ' ') + "   Total IGST  12% :" + lblIgst12.PadLeft(12, ' '));
                ObjStrToPrint.AppendLine("Total Pur. 18% :" + lblIgstSale18.PadLeft(12, ' ') + "   Total IGST  18% :" + lblIgst18.PadLeft(12, ' '));
                ObjStrToPrint.AppendLine("Total Pur. 28% :" + lblIgstSale28.PadLeft(12, ' ') + "   Total IGST  28% :" + lblIgst28.PadLeft(12, ' '));
                ObjStrToPrint.AppendLine("──────────────────────────────────────────────────────────────────────");
                ObjStrToPrint.AppendLine("        Total  :" + lblIgstTotalTaxVal.PadLeft(12, ' ') + "        Total IGST :" + lblTotalIgst.PadLeft(12, ' '));
                ObjStrToPrint.AppendLine("──────────────────────────────────────────────────────────────────────");
                ObjStrToPrint.AppendLine("Grand Total    :" + lblIgstGrandTotal.PadLeft(12, ' ') + "         Round off :" + lblIgstRoundOff.PadLeft(12, ' '));
                ObjStrToPrint.AppendLine("──────────────────────────────────────────────────────────────────────");
            }
            ObjStrToPrint.Append(cpi12_off);
            return ObjStrToPrint;
        }

    }
}
