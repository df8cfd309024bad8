/*
 * Renders one purchase record as a paged text voucher, sent either raw to a dot-matrix printer or
 * through a laser print document. genratePrn loads the record and sets the shared fields that
 * every builder reads, so it must run before getHeader, AddColumns, getDetails or getFooter.
 * getDetails measures the header, column and footer blocks once. It then repeats header and
 * columns on each page, fills item rows from the column settings, carries tax totals across pages
 * and pads the last page before the footer. The column grid is 112 characters wide, or 136 when
 * the pakka flag is set.
 */
using GstBilling.AppClass;
using GstBilling.CustomBindControl;
using GstBilling.DbClass;
using GstBilling.EntryExupStaticMember;
using GstBilling.MemoryTable;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace GstBilling.Printing.Entry
{
    internal class clsPurchasePrint : clsDotMatrixCommand
    {
        /// <summary>
        /// Firm id taken from the loaded record; used to look up the firm name, the branch header
        /// details and the printer settings.
        /// </summary>
        private int BNAME_ID;

        /// <summary>
        /// True unless the printer settings flag is 'D'; selects the laser widths, the spacing and
        /// the print path.
        /// </summary>
        private bool IS_LASER;

        /// <summary>
        /// Set from getFirmPakka; widens the column grid and rules from 112 to 136 characters and
        /// turns on the footer's per-rate tax lines.
        /// </summary>
        private bool IS_PAAKA;

        /// <summary>
        /// Set when the record's F_EXUP equals the IGST constant; it steers the column filter, the
        /// tax each row carries forward and the footer tax lines.
        /// </summary>
        private bool IS_IGST = false;

        /// <summary>
        /// Purchase record loaded by genratePrn; its invoice fields feed the header, and its totals
        /// and per-rate tax fields feed the footer.
        /// </summary>
        private PIT objPit;

        /// <summary>
        /// Expected as 6, 8 or another value; picks the page-length command, the break limit and
        /// the line count used for footer padding.
        /// </summary>
        private int pageSize;

        private string FIRM_NAME = "";

        /// <summary>
        /// Loads the record, fills the shared fields and returns the whole voucher text. The
        /// printer lookup has to come before the IS_LASER test, because that test reads the static
        /// printer flag the lookup fills.
        /// </summary>
        public StringBuilder genratePrn(int PIT_ID, int _pageSize)
        {
            this.pageSize = _pageSize;
            this.objPit = new PIT();
            this.objPit.ID = PIT_ID;
            this.objPit.GetPITDetailByID();
            this.BNAME_ID = this.objPit.BNAME_ID;
            this.FIRM_NAME = clsStaticMember.getFirmName(this.BNAME_ID);
            this.IS_PAAKA = clsStaticMember.getFirmPakka(this.objPit.BNAME_ID);
            clsPrinterStaticMember.getDetailByBnameId(this.objPit.BNAME_ID);
            // Only 'D' counts as dot-matrix; any other printer flag, including an unset one, takes
            // the laser layout.
            this.IS_LASER = (clsPrinterStaticMember.F_PRINTER == 'D' ? false : true);
            // The IGST choice comes from the record's F_EXUP and is passed to removeCsgtSgstColumn
            // for both the caption and cell loops.
            if (this.objPit.F_EXUP == clsDbtEntryMember.F_EXUP_IGST)
            {
                this.IS_IGST = true;
            }
            return this.getDetails();
        }

        /// <summary>
        /// Builds the voucher and prints it with the requested copy count. Any failure, including a
        /// copy count outside Int16 range, is shown in a message box rather than thrown to the
        /// caller.
        /// </summary>
        public void printToPrinter(int PIT_ID, int _pageSize, int noOfCopy)
        {
            try
            {
                this.pageSize = _pageSize;
                StringBuilder stringBuilder = this.genratePrn(PIT_ID, this.pageSize);
                // Printer details are looked up again for the same firm before the print path is
                // chosen.
                clsPrinterStaticMember.getDetailByBnameId(this.BNAME_ID);
                if (!this.IS_LASER)
                {
                    // A new PrinterSettings names the default printer, which receives the raw text
                    // after removeUnicodeChar processes it.
                    PrinterSettings printerSetting = new PrinterSettings();
                    printerSetting.Copies = Convert.ToInt16(noOfCopy);
                    RawPrinterHelper.Print(printerSetting.PrinterName, clsStringFormating.removeUnicodeChar(stringBuilder));
                }
                else
                {
                    // The laser path wraps the same text in a PrintDocument from laserPrint and
                    // sets the copy count on its printer settings before printing.
                    PrintDocument printDocument1 = (new laserPrint()).PrintToLaser(stringBuilder, false);
                    printDocument1.PrinterSettings.Copies = Convert.ToInt16(noOfCopy);
                    printDocument1.Print();
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
        }

        /// <summary>
        /// Builds the header block: the page-length command, the centred firm name and address, the
        /// title, a rule, then three lines that pair invoice number and date on the left with party
        /// name, address and tax and licence numbers on the right. It runs once for measuring and
        /// again at every page start.
        /// </summary>
        private StringBuilder getHeader()
        {
            StringBuilder stringBuilder = new StringBuilder();
            // Sizes 6 and 8 select their own page commands; any other size gets the 12-inch
            // command without feed.
            if (this.pageSize == 6)
            {
                stringBuilder.AppendLine(clsDotMatrixCommand.page6);
            }
            else if (this.pageSize == 8)
            {
                stringBuilder.AppendLine(clsDotMatrixCommand.page8);
            }
            else
            {
                stringBuilder.AppendLine(clsDotMatrixCommand.page12WithoutFeed);
            }
            // Loads the party details, found by the record's AMS_ID, and the branch details into
            // the static members read below.
            clsAmsMemory.getDetailById(Convert.ToInt32(this.objPit.AMS_ID));
            clsBnameMemory.getDetailByBnameId(this.BNAME_ID);
            // Dot-matrix centres within 40 expanded and 96 condensed characters, laser within 54
            // and 112.
            if (!this.IS_LASER)
            {
                stringBuilder.AppendLine(clsDotMatrixCommand.bold_on + clsDotMatrixCommand.expend_mid_on + clsStringFormating.centeredString(clsBnameMemory.N_NAME, 40) + clsDotMatrixCommand.expend_mid_off + clsDotMatrixCommand.bold_off);
                stringBuilder.AppendLine(clsDotMatrixCommand.cpi12_on + clsStringFormating.centeredString(string.Concat(clsBnameMemory.N_ADD, ", ", clsBnameMemory.N_CITY), 96) + clsDotMatrixCommand.cpi12_off);
            }
            else
            {
                stringBuilder.AppendLine(clsDotMatrixCommand.bold_on + clsDotMatrixCommand.expend_mid_on + clsStringFormating.centeredString(clsBnameMemory.N_NAME, 54) + clsDotMatrixCommand.expend_mid_off + clsDotMatrixCommand.bold_off);
                stringBuilder.AppendLine(clsDotMatrixCommand.cpi12_on + clsStringFormating.centeredString(string.Concat(clsBnameMemory.N_ADD, ", ", clsBnameMemory.N_CITY), 112) + clsDotMatrixCommand.cpi12_off);
            }
            if (!this.IS_LASER)
            {
                stringBuilder.AppendLine(clsDotMatrixCommand.expend_mid_on + clsStringFormating.centeredString("PURCHASE VOUCHER", 40) + clsDotMatrixCommand.expend_mid_off);
            }
            else
            {
                stringBuilder.AppendLine(clsDotMatrixCommand.expend_mid_on + clsStringFormating.centeredString("PURCHASE VOUCHER", 54) + clsDotMatrixCommand.expend_mid_off);
            }
            stringBuilder.AppendLine(clsDotMatrixCommand.cpi12_on + "".PadLeft(96, '─') + clsDotMatrixCommand.cpi12_off);
            // Left cells are formatted to width 30 and right cells to 60 around a vertical bar.
            // The blank left cell on the second line keeps the bar in the same column as the lines
            // above and below it.
            string invoiceNoText = string.Concat(clsDotMatrixCommand.bold_on, clsStringFormating.GetFormatedTextRight(string.Concat("Invoice No.:", this.objPit.INVOICE_NO), 30), clsDotMatrixCommand.bold_off);
            string blankText = clsStringFormating.GetFormatedTextRight("", 30);
            string dateText = string.Concat(clsDotMatrixCommand.bold_on, clsStringFormating.GetFormatedTextRight(string.Concat("          DATE:", this.objPit.INV_DATE.ToString("dd/MM/yyyy")), 30), clsDotMatrixCommand.bold_off);
            string partyName = string.Concat(clsDotMatrixCommand.bold_on, clsStringFormating.GetFormatedTextRight(clsAmsMemory.A_NAME, 60), clsDotMatrixCommand.bold_off);
            string partyAddress = clsStringFormating.GetFormatedTextRight(string.Concat(clsAmsMemory.A_ADR, ", ", clsAmsMemory.A_CITY), 60);
            string partyLicence = clsStringFormating.GetFormatedTextRight(string.Concat("GSTIN :", clsAmsMemory.A_GSTIN, " D.L.NO.:", clsAmsMemory.A_DL_NO, ", ", clsAmsMemory.A_DL_NO2), 60);
            object[] firstLine = new object[] { clsDotMatrixCommand.cpi12_on, invoiceNoText, "│", partyName, clsDotMatrixCommand.cpi12_off };
            stringBuilder.AppendLine(string.Concat(firstLine));
            object[] secondLine = new object[] { clsDotMatrixCommand.cpi12_on, blankText, "│", partyAddress, clsDotMatrixCommand.cpi12_off };
            stringBuilder.AppendLine(string.Concat(secondLine));
            object[] thirdLine = new object[] { clsDotMatrixCommand.cpi12_on, dateText, "│", partyLicence, clsDotMatrixCommand.cpi12_off };
            stringBuilder.AppendLine(string.Concat(thirdLine));
            return stringBuilder;
        }

        /// <summary>
        /// Builds the caption block from the purchase column settings: a top rule, one or two
        /// caption rows and a middle rule, with rule junctions placed at each column bar. Setting
        /// rows hold the caption at index 3 and the width at index 4.
        /// </summary>
        private StringBuilder AddColumns()
        {
            StringBuilder stringBuilder = new StringBuilder();
            DataTable columnsTable = clsSpsColSetting.getSpscolSettingTable_Purchase();
            columnsTable = clsDataTableWork.removeCsgtSgstColumn(this.IS_IGST, columnsTable);
            string firstRow = "";
            string secondRow = "";
            int width = 0;
            // Captions that wrap to two lines are split across both rows. Single-line captions go
            // in the second row with blanks above, so short captions sit directly over the data.
            // Each column adds a bar plus its width, so bar positions mark the column boundaries.
            for (int i = 0; i < columnsTable.Rows.Count; i++)
            {
                width = Convert.ToInt32(columnsTable.Rows[i].ItemArray[4]);
                List<string> captionLines = clsStringFormating.formatString(columnsTable.Rows[i].ItemArray[3].ToString(), width);
                if (!clsStringFormating.IsHasTwoRow(captionLines))
                {
                    firstRow = string.Concat(firstRow, "│", " ".PadLeft(width, ' '));
                    string[] secondRowParts = new string[] { secondRow, "│", captionLines[0].Trim().PadRight(width, ' ') };
                    secondRow = string.Concat(secondRowParts);
                }
                else
                {
                    firstRow = string.Concat(firstRow, "│", captionLines[0].Trim().PadRight(width, ' '));
                    string[] secondRowParts1 = new string[] { secondRow, "│", captionLines[1].Trim().PadRight(width, ' ') };
                    secondRow = string.Concat(secondRowParts1);
                }
            }
            string topLine = "";
            string middleLine = "";
            // Rules span 112 characters, or 136 when pakka, matching the grid width.
            if (!this.IS_PAAKA)
            {
                topLine = "".PadLeft(112, '─');
                middleLine = "".PadLeft(112, '─');
            }
            else
            {
                topLine = "".PadLeft(136, '─');
                middleLine = "".PadLeft(136, '─');
            }
            string captionText = firstRow;
            // The loop starts at 1 to skip the first column's leading bar. A later bar at index j
            // marks a junction at j-1, because the caption rows print without their first
            // character. Example: widths 3 and 5 give bars at 0 and 4, so index 3 becomes ┬ and ┼,
            // which lines up with the bar at index 3 of the printed row "   │     ". 9474 is the
            // code of '│'.
            for (int j = 1; j < firstRow.Length; j++)
            {
                if (firstRow[j] == 9474)
                {
                    topLine = clsStringFormating.ReplaceAt(topLine, j - 1, 1, "┬");
                    middleLine = clsStringFormating.ReplaceAt(middleLine, j - 1, 1, "┼");
                }
            }
            // Once the bars are removed, an all-blank first row means no caption needed two lines,
            // so that row is skipped.
            captionText = captionText.Replace("│", "");
            // The pitch command leads each rule: 12 cpi for the 112 width, 15 cpi for the 136
            // width.
            if (!this.IS_PAAKA)
            {
                stringBuilder.AppendLine(clsDotMatrixCommand.cpi12_on + topLine);
            }
            else
            {
                stringBuilder.AppendLine(clsDotMatrixCommand.cpi15_on + topLine);
            }
            if (captionText.Trim() != "")
            {
                // Caption rows drop their leading bar so the first column starts at the margin.
                stringBuilder.AppendLine(firstRow.Remove(0, 1));
            }
            stringBuilder.AppendLine(secondRow.Remove(0, 1));
            if (!this.IS_PAAKA)
            {
                stringBuilder.AppendLine(clsDotMatrixCommand.cpi12_on + middleLine);
            }
            else
            {
                stringBuilder.AppendLine(clsDotMatrixCommand.cpi15_on + middleLine);
            }
            return stringBuilder;
        }

        /// <summary>
        /// Builds the full voucher body. It measures the header, column and footer blocks, then
        /// walks the item rows, opening a page with header and columns whenever a break was flagged
        /// and writing cells from the column settings. It finishes with padding, a bottom rule, the
        /// footer and a form feed.
        /// </summary>
        private StringBuilder getDetails()
        {
            StringBuilder header = this.getHeader();
            StringBuilder columns = this.AddColumns();
            StringBuilder footer = this.getFooter();
            // The header counts as one fewer line than its line breaks, and every break in the
            // column block is added. Together they form the fixed overhead counted against each
            // page.
            int headerLineCount = (new Regex(Environment.NewLine)).Matches(header.ToString()).Count - 1;
            headerLineCount = headerLineCount + (new Regex(Environment.NewLine)).Matches(columns.ToString()).Count;
            // The footer size comes from the single getFooter call whose text is appended at the
            // end, so both stay in step.
            int footerLineCount = (new Regex(Environment.NewLine)).Matches(footer.ToString()).Count;
            StringBuilder stringBuilder = new StringBuilder();
            int lineNo = 0;
            // The same filtered settings drive the cell loop: index 2 holds a field name or an
            // "A+B" sum, index 4 the width and index 6 the format.
            DataTable datatableColumFormat = clsSpsColSetting.getSpscolSettingTable_Purchase();
            datatableColumFormat = clsDataTableWork.removeCsgtSgstColumn(this.IS_IGST, datatableColumFormat);
            DataTable dataTable = (new PPT()
            {
                PIT_ID = new int?(this.objPit.ID)
            }).SelectAllPPT_By_PitId_F_NORMAL();
            string rowText = "";
            decimal runningTotal = new decimal(0);
            bool isNewPage = true;
            int pageNo = 0;
            // Tax added to the carried total for each row: the IGST amount under IGST, otherwise
            // the row's CGST amount alone.
            decimal taxAmount = new decimal(0);
            // For each item row: count its line, add its tax, open a page if one is flagged, test
            // for a break, then write the row. With no item rows none of this runs, so the output
            // has no header or column block, only padding, the bottom rule and the footer.
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                lineNo++;
                rowText = "";
                DataRow row = dataTable.Rows[i];
                taxAmount = (this.IS_IGST ? Convert.ToDecimal(row["F_IGSTAMT"]) : Convert.ToDecimal(row["F_CGSTAMT"]));
                runningTotal += taxAmount;
                // isNewPage starts true so the first row opens page one. lineNo already includes
                // this row, and the carried-forward line adds one more.
                if (isNewPage)
                {
                    pageNo++;
                    // Each page starts by turning condensed 15 cpi off, then repeats the header
                    // and column blocks.
                    stringBuilder.Append(clsDotMatrixCommand.cpi15_off);
                    stringBuilder.Append(this.getHeader().ToString());
                    stringBuilder.Append(this.AddColumns().ToString());
                    if (pageNo > 1)
                    {
                        // Subtracting the current row's tax gives the total through the previous
                        // page. Example: row taxes 10, 20 and 30 with a break after row two; on
                        // row three the running total is 60, so 60 - 30 = 30 prints, matching the
                        // "to next page" figure.
                        stringBuilder.AppendLine(string.Concat("Total Carried Forward From Previous Page-->", runningTotal - taxAmount));
                        lineNo++;
                    }
                    isNewPage = false;
                }
                // The break is decided after the current row is counted, so that row still goes on
                // this page, with 3 lines kept for the carried-forward block. The new header
                // follows on the next row. Sizes other than 6, 8 or 12 never break.
                if (this.pageSize == 6)
                {
                    if (lineNo + headerLineCount + 3 >= clsDotMatrixCommand.LinesIn6Inch)
                    {
                        isNewPage = true;
                        lineNo = 0;
                    }
                }
                else if (this.pageSize == 8)
                {
                    if (lineNo + headerLineCount + 3 >= clsDotMatrixCommand.LinesIn8Inch)
                    {
                        isNewPage = true;
                        lineNo = 0;
                    }
                }
                else if (this.pageSize == 12 && lineNo + headerLineCount + 3 >= clsDotMatrixCommand.LinesIn12Inch)
                {
                    isNewPage = true;
                    lineNo = 0;
                }
                for (int j = 0; j < datatableColumFormat.Rows.Count; j++)
                {
                    try
                    {
                        string value = datatableColumFormat.Rows[j].ItemArray[2].ToString();
                        // A '+' setting sums two decimal fields, and only the first two names are
                        // used. Example: "A+B" with values 5 and 7 prints 12.
                        if (!value.Contains("+"))
                        {
                            value = row[datatableColumFormat.Rows[j].ItemArray[2].ToString()].ToString();
                        }
                        else
                        {
                            string[] fieldNames = value.Split(new char[] { '+' });
                            string firstField = fieldNames[0].ToString();
                            string secondField = fieldNames[1].ToString();
                            value = (Convert.ToDecimal(row[firstField]) + Convert.ToDecimal(row[secondField])).ToString();
                        }
                        int width = Convert.ToInt32(datatableColumFormat.Rows[j].ItemArray[4]);
                        string columnFormat = datatableColumFormat.Rows[j].ItemArray[6].ToString();
                        // Each cell is prefixed with a bar, so rowText begins with one.
                        // removeIfMoreThanLength fits the value to the width using the setting's
                        // format.
                        rowText = string.Concat(rowText, "│", clsStringFormating.removeIfMoreThanLength(value, width, columnFormat));
                    }
                    catch
                    {
                        // Any failure in a cell, such as a field name missing from the row or a
                        // non-numeric sum, prints the 1-based row number padded to the column
                        // width, with no bar before it.
                        rowText = string.Concat(rowText, (i + 1).ToString().PadLeft(Convert.ToInt32(datatableColumFormat.Rows[j].ItemArray[4]), ' '));
                    }
                }
                // Dot-matrix rows are wrapped in underline printer commands; laser rows print
                // plain.
                if (!this.IS_LASER)
                {
                    stringBuilder.AppendLine(clsDotMatrixCommand.underline_on + rowText + clsDotMatrixCommand.underline_off);
                }
                else
                {
                    stringBuilder.AppendLine(rowText);
                }
                // Only a break before a later row writes the carried-forward block and form feed,
                // so the last row never leaves an empty page behind it.
                if (isNewPage && i < dataTable.Rows.Count - 1)
                {
                    // The carried-forward block uses fixed 136-character rules regardless of the
                    // pakka width.
                    stringBuilder.AppendLine("".PadLeft(136, '─'));
                    stringBuilder.AppendLine(string.Concat("Total Carried Forward To Next Page-->", runningTotal));
                    stringBuilder.AppendLine("".PadLeft(136, '─'));
                    stringBuilder.AppendLine(clsDotMatrixCommand.formfeed);
                }
            }
            // The closing lines copy the bars of the last printed row: each bar position gets '│'
            // in the padding line and '┴' in the bottom rule. With no item rows, rowText is empty
            // and both lines stay plain.
            string bottomLine = "";
            string blankLine = "";
            if (!this.IS_PAAKA)
            {
                bottomLine = "".PadLeft(112, '─');
                blankLine = "".PadLeft(112, ' ');
            }
            else
            {
                bottomLine = "".PadLeft(136, '─');
                blankLine = "".PadLeft(136, ' ');
            }
            for (int k = 0; k < rowText.Length; k++)
            {
                if (rowText[k] == 9474)
                {
                    blankLine = clsStringFormating.ReplaceAt(blankLine, k, 1, "│");
                    bottomLine = clsStringFormating.ReplaceAt(bottomLine, k, 1, "┴");
                }
            }
            int linesInPage = 0;
            // Unlike the break test, any size other than 6 or 8 uses the 12-inch line count here.
            if (this.pageSize == 6)
            {
                linesInPage = clsDotMatrixCommand.LinesIn6Inch;
            }
            else if (this.pageSize != 8)
            {
                linesInPage = clsDotMatrixCommand.LinesIn12Inch;
            }
            else
            {
                linesInPage = clsDotMatrixCommand.LinesIn8Inch;
            }
            // If the last row filled the page, or the footer does not fit, the footer goes to a new
            // page. Otherwise blank lines pad the page down to it. For example, 72 lines with 20
            // used and a 10-line footer gives 42 padding lines.
            int remainingLines = (isNewPage && dataTable.Rows.Count > 0) ? 0 : linesInPage - (lineNo + headerLineCount);
            if (remainingLines < footerLineCount)
            {
                stringBuilder.AppendLine(clsDotMatrixCommand.formfeed);
                stringBuilder.AppendLine(bottomLine);
                stringBuilder.Append(footer.ToString());
            }
            else
            {
                // Dot-matrix pads with empty lines. Laser pads with the bar-only line so the
                // column lines run down to the bottom rule.
                for (int m = 0; m < remainingLines - footerLineCount; m++)
                {
                    if (!this.IS_LASER)
                    {
                        stringBuilder.AppendLine("");
                    }
                    else
                    {
                        stringBuilder.AppendLine(blankLine);
                    }
                }
                stringBuilder.AppendLine(bottomLine);
                stringBuilder.Append(footer.ToString());
            }
            // A final form feed ejects the last page.
            stringBuilder.Append(clsDotMatrixCommand.formfeed);
            return stringBuilder;
        }

        /// <summary>
        /// Builds the totals block: an item-count and total line, per-rate tax lines when pakka,
        /// the grand total, and the amount in words between two 136-character rules. getDetails
        /// counts its line breaks to reserve room, so adding lines here shifts the padding and page
        /// breaks.
        /// </summary>
        private StringBuilder getFooter()
        {
            // Taxable base over all rate slabs, CGST/SGST and IGST together; the pakka total lines
            // print this base rather than the invoice total.
            decimal taxableTotal = this.objPit.F_TCSG5 + this.objPit.F_TCSG12 + this.objPit.F_TCSG18 + this.objPit.F_TCSG28 + this.objPit.F_IGSTAM5 + this.objPit.F_IGSTAM12 + this.objPit.F_IGSTAM18 + this.objPit.F_IGSTAM28;
            decimal roundOff = new decimal(0);
            // Item rows are loaded again only to print their count.
            DataTable dataTable = (new PPT()
            {
                PIT_ID = new int?(this.objPit.ID)
            }).SelectAllPPT_By_PitId_F_NORMAL();
            StringBuilder stringBuilder = new StringBuilder();
            // Without pakka, a single line shows the item count and then the invoice total after a
            // 50-wide "Total-->" caption.
            if (!this.IS_PAAKA)
            {
                stringBuilder.Append(clsDotMatrixCommand.cpi15_off + "Total No. of Item :" + clsStringFormating.GetFormatedTextLeft(dataTable.Rows.Count.ToString(), 5));
                stringBuilder.AppendLine("Total-->".PadLeft(50, ' ') + (this.objPit.INV_TOT_AM - roundOff).ToString().PadLeft(10));
            }
            else if (this.IS_LASER)
            {
                // Laser: the exempted part is the 16-character caption padded to 20 plus the
                // amount padded to 10. That makes 30 columns, the same as the 30 blanks used when
                // nothing is exempted, so the Total caption stays in place.
                decimal exemptedAmount = this.objPit.F_TGST0;
                string exemptedText = "".PadLeft(30, ' ');
                if (exemptedAmount > new decimal(0))
                {
                    exemptedText = "   Exempted Amt.".PadLeft(20, ' ') + exemptedAmount.ToString("0.00").PadLeft(10);
                }
                string[] totalLineParts = new string[] { clsDotMatrixCommand.cpi15_off, "Total No. of Item :", clsStringFormating.GetFormatedTextLeft(dataTable.Rows.Count.ToString(), 5), exemptedText, "Total-->".PadLeft(20, ' '), taxableTotal.ToString().PadLeft(10) };
                stringBuilder.Append(string.Concat(totalLineParts));
                stringBuilder.AppendLine();
            }
            else
            {
                decimal fTGST0 = this.objPit.F_TGST0;
                // Dot-matrix uses a 25-column exempted slot: 25 blanks when F_TGST0 is zero or
                // less, otherwise the 16-character caption plus the amount padded to 9.
                if (fTGST0 <= new decimal(0))
                {
                    string[] totalNoOfItem = new string[] { clsDotMatrixCommand.cpi15_off, "Total No. of Item :", clsStringFormating.GetFormatedTextLeft(dataTable.Rows.Count.ToString(), 5), "".PadLeft(25, ' '), "Total-->".PadLeft(20, ' '), taxableTotal.ToString().PadLeft(10) };
                    stringBuilder.Append(string.Concat(totalNoOfItem));
                    stringBuilder.AppendLine();
                }
                else
                {
                    string exemptedCaption = "   Exempted Amt.".PadLeft(16, ' ');
                    string exemptedValue = fTGST0.ToString("0.00").PadLeft(9);
                    string exemptedText = string.Concat(exemptedCaption, exemptedValue);
                    string[] totalLineParts = new string[] { clsDotMatrixCommand.cpi15_off, "Total No. of Item :", clsStringFormating.GetFormatedTextLeft(dataTable.Rows.Count.ToString(), 5), exemptedText, "Total-->".PadLeft(20, ' '), taxableTotal.ToString().PadLeft(10) };
                    stringBuilder.Append(string.Concat(totalLineParts));
                    stringBuilder.AppendLine();
                }
            }
            // Pakka adds one line for each tax slab whose taxable base is above zero; slabs at
            // zero or below are left out.
            if (this.IS_PAAKA)
            {
                if (this.IS_LASER)
                {
                    // CGST/SGST lines show the base, each half and their sum. The laser captions
                    // are wider than the dot-matrix lines further down.
                    if (!this.IS_IGST)
                    {
                        if (this.objPit.F_TCSG5 > new decimal(0))
                        {
                            stringBuilder.AppendLine(string.Concat(new string[] { "On Amt.Rs.   ", clsStringFormating.GetFormatedTextLeft(this.objPit.F_TCSG5.ToString("0.00"), 10), clsStringFormating.GetFormatedTextLeft("CGST @  2.5%  ", 15), clsStringFormating.GetFormatedTextLeft(this.objPit.F_CGST5.ToString("0.00"), 8), clsStringFormating.GetFormatedTextLeft("SGST @  2.5%  ", 15), clsStringFormating.GetFormatedTextLeft(this.objPit.F_SGST5.ToString("0.00"), 8), "  -->", (this.objPit.F_CGST5 + this.objPit.F_SGST5).ToString("0.00").PadLeft(10) }));
                        }
                        if (this.objPit.F_TCSG12 > new decimal(0))
                        {
                            stringBuilder.AppendLine(string.Concat(new string[] { "On Amt.Rs.   ", clsStringFormating.GetFormatedTextLeft(this.objPit.F_TCSG12.ToString("0.00"), 10), clsStringFormating.GetFormatedTextLeft("CGST @    6%  ", 15), clsStringFormating.GetFormatedTextLeft(this.objPit.F_CGST12.ToString("0.00"), 8), clsStringFormating.GetFormatedTextLeft("SGST @    6%  ", 15), clsStringFormating.GetFormatedTextLeft(this.objPit.F_SGST12.ToString("0.00"), 8), "  -->", (this.objPit.F_CGST12 + this.objPit.F_SGST12).ToString("0.00").PadLeft(10) }));
                        }
                        if (this.objPit.F_TCSG18 > new decimal(0))
                        {
                            stringBuilder.AppendLine(string.Concat(new string[] { "On Amt.Rs.   ", clsStringFormating.GetFormatedTextLeft(this.objPit.F_TCSG18.ToString("0.00"), 10), clsStringFormating.GetFormatedTextLeft("CGST @    9%  ", 15), clsStringFormating.GetFormatedTextLeft(this.objPit.F_CGST18.ToString("0.00"), 8), clsStringFormating.GetFormatedTextLeft("SGST @    9%  ", 15), clsStringFormating.GetFormatedTextLeft(this.objPit.F_SGST18.ToString("0.00"), 8), "  -->", (this.objPit.F_CGST18 + this.objPit.F_SGST18).ToString("0.00").PadLeft(10) }));
                        }
                        if (this.objPit.F_TCSG28 > new decimal(0))
                        {
                            stringBuilder.AppendLine(string.Concat(new string[] { "On Amt.Rs.   ", clsStringFormating.GetFormatedTextLeft(this.objPit.F_TCSG28.ToString("0.00"), 10), clsStringFormating.GetFormatedTextLeft("CGST @   14%  ", 15), clsStringFormating.GetFormatedTextLeft(this.objPit.F_CGST28.ToString("0.00"), 8), clsStringFormating.GetFormatedTextLeft("SGST @   14%  ", 15), clsStringFormating.GetFormatedTextLeft(this.objPit.F_SGST28.ToString("0.00"), 8), "  -->", (this.objPit.F_CGST28 + this.objPit.F_SGST28).ToString("0.00").PadLeft(10) }));
                        }
                    }
                    else
                    {
                        // IGST lines show the base and the tax, then repeat the tax in the
                        // right-hand total column.
                        if (this.objPit.F_IGSTAM5 > new decimal(0))
                        {
                            stringBuilder.AppendLine(string.Concat(new string[] { "On Amt.Rs.    ", clsStringFormating.GetFormatedTextLeft(this.objPit.F_IGSTAM5.ToString("0.00"), 15), clsStringFormating.GetFormatedTextLeft("IGST @    5%   ", 15), clsStringFormating.GetFormatedTextLeft(this.objPit.F_IGST5.ToString("0.00"), 10), "                -->", this.objPit.F_IGST5.ToString("0.00").PadLeft(10) }));
                        }
                        if (this.objPit.F_IGSTAM12 > new decimal(0))
                        {
                            stringBuilder.AppendLine(string.Concat(new string[] { "On Amt.Rs.    ", clsStringFormating.GetFormatedTextLeft(this.objPit.F_IGSTAM12.ToString("0.00"), 15), clsStringFormating.GetFormatedTextLeft("IGST @   12%   ", 15), clsStringFormating.GetFormatedTextLeft(this.objPit.F_IGST12.ToString("0.00"), 10), "                -->", this.objPit.F_IGST12.ToString("0.00").PadLeft(10) }));
                        }
                        if (this.objPit.F_IGSTAM18 > new decimal(0))
                        {
                            stringBuilder.AppendLine(string.Concat(new string[] { "On Amt.Rs.    ", clsStringFormating.GetFormatedTextLeft(this.objPit.F_IGSTAM18.ToString("0.00"), 15), clsStringFormating.GetFormatedTextLeft("IGST @   18%   ", 15), clsStringFormating.GetFormatedTextLeft(this.objPit.F_IGST18.ToString("0.00"), 10), "                -->", this.objPit.F_IGST18.ToString("0.00").PadLeft(10) }));
                        }
                        if (this.objPit.F_IGSTAM28 > new decimal(0))
                        {
                            stringBuilder.AppendLine(string.Concat(new string[] { "On Amt.Rs.    ", clsStringFormating.GetFormatedTextLeft(this.objPit.F_IGSTAM28.ToString("0.00"), 15), clsStringFormating.GetFormatedTextLeft("IGST @   28%   ", 15), clsStringFormating.GetFormatedTextLeft(this.objPit.F_IGST28.ToString("0.00"), 10), "                -->", this.objPit.F_IGST28.ToString("0.00").PadLeft(10) }));
                        }
                    }
                }
                else if (!this.IS_IGST)
                {
                    if (this.objPit.F_TCSG5 > new decimal(0))
                    {
                        // The last array slot is filled on the next line with the combined CGST
                        // and SGST, padded to 10.
                        object[] f_TCSG5 = new object[] { "On Amt.Rs. ", clsStringFormating.GetFormatedTextLeft(this.objPit.F_TCSG5.ToString("0.00"), 10), clsStringFormating.GetFormatedTextLeft("CGST @  2.5% ", 15), clsStringFormating.GetFormatedTextLeft(this.objPit.F_CGST5.ToString("0.00"), 8), clsStringFormating.GetFormatedTextLeft("SGST @  2.5% ", 15), clsStringFormating.GetFormatedTextLeft(this.objPit.F_SGST5.ToString("0.00"), 8), "->", null };
                        f_TCSG5[7] = (this.objPit.F_CGST5 + this.objPit.F_SGST5).ToString("0.00").PadLeft(10);
                        stringBuilder.AppendLine(string.Concat(f_TCSG5));
                    }
                    if (this.objPit.F_TCSG12 > new decimal(0))
                    {
                        object[] f_TCSG12 = new object[] { "On Amt.Rs. ", clsStringFormating.GetFormatedTextLeft(this.objPit.F_TCSG12.ToString("0.00"), 10), clsStringFormating.GetFormatedTextLeft("CGST @    6% ", 15), clsStringFormating.GetFormatedTextLeft(this.objPit.F_CGST12.ToString("0.00"), 8), clsStringFormating.GetFormatedTextLeft("SGST @    6% ", 15), clsStringFormating.GetFormatedTextLeft(this.objPit.F_SGST12.ToString("0.00"), 8), "->", null };
                        f_TCSG12[7] = (this.objPit.F_CGST12 + this.objPit.F_SGST12).ToString("0.00").PadLeft(10);
                        stringBuilder.AppendLine(string.Concat(f_TCSG12));
                    }
                    if (this.objPit.F_TCSG18 > new decimal(0))
                    {
                        object[] f_TCSG18 = new object[] { "On Amt.Rs. ", clsStringFormating.GetFormatedTextLeft(this.objPit.F_TCSG18.ToString("0.00"), 10), clsStringFormating.GetFormatedTextLeft("CGST @    9% ", 15), clsStringFormating.GetFormatedTextLeft(this.objPit.F_CGST18.ToString("0.00"), 8), clsStringFormating.GetFormatedTextLeft("SGST @    9% ", 15), clsStringFormating.GetFormatedTextLeft(this.objPit.F_SGST18.ToString("0.00"), 8), "->", null };
                        f_TCSG18[7] = (this.objPit.F_CGST18 + this.objPit.F_SGST18).ToString("0.00").PadLeft(10);
                        stringBuilder.AppendLine(string.Concat(f_TCSG18));
                    }
                    if (this.objPit.F_TCSG28 > new decimal(0))
                    {
                        object[] f_TCSG28 = new object[] { "On Amt.Rs. ", clsStringFormating.GetFormatedTextLeft(this.objPit.F_TCSG28.ToString("0.00"), 10), clsStringFormating.GetFormatedTextLeft("CGST @   14% ", 15), clsStringFormating.GetFormatedTextLeft(this.objPit.F_CGST28.ToString("0.00"), 8), clsStringFormating.GetFormatedTextLeft("SGST @   14% ", 15), clsStringFormating.GetFormatedTextLeft(this.objPit.F_SGST28.ToString("0.00"), 8), "->", null };
                        f_TCSG28[7] = (this.objPit.F_CGST28 + this.objPit.F_SGST28).ToString("0.00").PadLeft(10);
                        stringBuilder.AppendLine(string.Concat(f_TCSG28));
                    }
                }
                else
                {
                    if (this.objPit.F_IGSTAM5 > new decimal(0))
                    {
                        object[] f_IGSTAM5 = new object[] { "On Amt.Rs. ", clsStringFormating.GetFormatedTextLeft(this.objPit.F_IGSTAM5.ToString("0.00"), 15), clsStringFormating.GetFormatedTextLeft("IGST @    5% ", 15), clsStringFormating.GetFormatedTextLeft(this.objPit.F_IGST5.ToString("0.00"), 10), "                ->", null };
                        f_IGSTAM5[5] = this.objPit.F_IGST5.ToString().PadLeft(10);
                        stringBuilder.AppendLine(string.Concat(f_IGSTAM5));
                    }
                    if (this.objPit.F_IGSTAM12 > new decimal(0))
                    {
                        object[] f_IGSTAM12 = new object[] { "On Amt.Rs. ", clsStringFormating.GetFormatedTextLeft(this.objPit.F_IGSTAM12.ToString("0.00"), 15), clsStringFormating.GetFormatedTextLeft("IGST @   12% ", 15), clsStringFormating.GetFormatedTextLeft(this.objPit.F_IGST12.ToString("0.00"), 10), "                ->", null };
                        f_IGSTAM12[5] = this.objPit.F_IGST12.ToString().PadLeft(10);
                        stringBuilder.AppendLine(string.Concat(f_IGSTAM12));
                    }
                    if (this.objPit.F_IGSTAM18 > new decimal(0))
                    {
                        object[] f_IGSTAM18 = new object[] { "On Amt.Rs. ", clsStringFormating.GetFormatedTextLeft(this.objPit.F_IGSTAM18.ToString("0.00"), 15), clsStringFormating.GetFormatedTextLeft("IGST @   18% ", 15), clsStringFormating.GetFormatedTextLeft(this.objPit.F_IGST18.ToString("0.00"), 10), "                ->", null };
                        f_IGSTAM18[5] = this.objPit.F_IGST18.ToString().PadLeft(10);
                        stringBuilder.AppendLine(string.Concat(f_IGSTAM18));
                    }
                    if (this.objPit.F_IGSTAM28 > new decimal(0))
                    {
                        object[] f_IGSTAM28 = new object[] { "On Amt.Rs. ", clsStringFormating.GetFormatedTextLeft(this.objPit.F_IGSTAM28.ToString("0.00"), 15), clsStringFormating.GetFormatedTextLeft("IGST @   28% ", 15), clsStringFormating.GetFormatedTextLeft(this.objPit.F_IGST28.ToString("0.00"), 10), "                ->", null };
                        f_IGSTAM28[5] = this.objPit.F_IGST28.ToString().PadLeft(10);
                        stringBuilder.AppendLine(string.Concat(f_IGSTAM28));
                    }
                }
            }
            // The grand total is the invoice total at two decimals, padded to 10.
            string grandTotalText = "Grand Total->" + this.objPit.INV_TOT_AM.ToString("0.00").PadLeft(10);
            if (roundOff == new decimal(0))
            {
                if (!this.IS_LASER)
                {
                    // The grand total goes out in expanded bold; the laser variant adds two
                    // leading spaces.
                    stringBuilder.Append(string.Concat(clsDotMatrixCommand.expend, clsDotMatrixCommand.bold_on, clsStringFormating.GetFormatedTextLeft(grandTotalText, 40), clsDotMatrixCommand.bold_off));
                }
                else
                {
                    stringBuilder.Append(string.Concat(clsDotMatrixCommand.expend, clsDotMatrixCommand.bold_on, "  ", clsStringFormating.GetFormatedTextLeft(grandTotalText, 40), clsDotMatrixCommand.bold_off));
                }
            }
            else
            {
                if (!this.IS_LASER)
                {
                    stringBuilder.Append(("Round Off.:-->" + roundOff.ToString()).PadLeft(27));
                }
                else
                {
                    stringBuilder.Append(("             Round Off.:-->" + roundOff.ToString()).PadLeft(27));
                }
                stringBuilder.Append(string.Concat(clsDotMatrixCommand.expend, clsDotMatrixCommand.bold_on, clsStringFormating.GetFormatedTextLeft(grandTotalText, 26), clsDotMatrixCommand.bold_off));
            }
            // Ends the grand total line, which was appended without a newline.
            stringBuilder.AppendLine();
            // The amount in words, built from the invoice total by GetNumberAsWords, sits between
            // two 136-character rules printed at 15 cpi.
            stringBuilder.AppendLine(string.Concat(clsDotMatrixCommand.cpi15_on, "".PadLeft(136, '─'), clsDotMatrixCommand.cpi15_off));
            StringBuilder amountInWords = new StringBuilder();
            amountInWords.Append("Rupees ");
            amountInWords.Append(clsAmountInWord.GetNumberAsWords(this.objPit.INV_TOT_AM));
            amountInWords.Append(" Only.");
            stringBuilder.AppendLine(amountInWords.ToString());
            stringBuilder.AppendLine(string.Concat(clsDotMatrixCommand.cpi15_on, "".PadLeft(136, '─'), clsDotMatrixCommand.cpi15_off));
            return stringBuilder;
        }
    }
}
