/*
 * Builds the printed text of an outward-services GST invoice and sends it to a printer. getPrn
 * loads the bill record by id, sets the IGST flag and BNAME_ID, and hands the bill to getDetails.
 * getDetails turns the bill's per-rate amounts into one table row per nonzero rate and lays out
 * the whole invoice in one StringBuilder: header, column headings, rows, page breaks with
 * carried-forward totals, and footer. The fields carry state between these steps, so getDetails
 * must fill dtSpt before getFooter reads its row count. printToPrinter then sends the text raw or
 * through a PrintDocument, depending on the printer setting loaded for the bill's BNAME_ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using GstBilling.DbClass;
using System.Data;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using GstBilling.AppClass;
using System.Drawing.Printing;
using GstBilling.CustomBindControl;
using System.Runtime.CompilerServices;


namespace GstBilling.Printing
{
   internal class clsOutwardServicesPrint : clsDotMatrixCommand
    {
        /// <summary>
        /// Copied from the loaded bill in getPrn. printToPrinter reads it afterwards to load the
        /// matching printer settings.
        /// </summary>
        int BNAME_ID;
       /// <summary>
       /// The invoice rows built by getDetails. getFooter reads its row count for the item total,
       /// so it must be filled before getFooter runs.
       /// </summary>
       System.Data.DataTable dtSpt;
       /// <summary>
       /// Chooses the IGST or local layout when the column settings are fetched. It is only ever
       /// set to true, in getPrn, so an instance that is reused keeps the value.
       /// </summary>
       bool IsIgst = false;
       /// <summary>
       /// True unless the loaded printer setting F_PRINTER is 'D'. getDetails, header1 and
       /// getFooter each recompute it from the static printer member, so it follows whichever
       /// settings were loaded last.
       /// </summary>
       bool IS_LASER;

        
       /// <summary>
       /// Returns the complete invoice text for one bill. It loads the bill, records the IGST flag
       /// and BNAME_ID in fields, and passes pageSize straight through to getDetails.
       /// </summary>
       internal StringBuilder getPrn(int SBT_ID,int pageSize)
       {
           SBT objSbt = new SBT();
           objSbt.ID = SBT_ID;

           // Must run before F_BILLTYPE and BNAME_ID are read below, because those come from the
           // loaded record.
           objSbt.GetSBTDetailByID();

           if (objSbt.F_BILLTYPE == clsSbtEntryMember.F_BILLTYPE_OUTWARD_SERVICES_IGST)
           {
               IsIgst = true;
           }

           BNAME_ID = objSbt.BNAME_ID;
           return getDetails(objSbt, pageSize);
       }

       /// <summary>
       /// Prints noOfCopy copies of the bill. Any exception, including a failed lookup or print, is
       /// shown in a message box and nothing is rethrown.
       /// </summary>
       internal void printToPrinter(int SBT_ID, int pageSize,int noOfCopy)
       {
           try
           {

               // getPrn must come first because it sets BNAME_ID, which the printer-settings
               // lookup on the next line uses.
               StringBuilder strtotal = getPrn(SBT_ID, pageSize);
               // Loads the printer settings for this bill's BNAME_ID into the static member that
               // the branch below tests.
               MemoryTable.clsPrinterStaticMember.getDetailByBnameId(BNAME_ID);
               if (MemoryTable.clsPrinterStaticMember.F_PRINTER == 'D')
               {
                   // A new PrinterSettings object names the system default printer, so raw output
                   // goes to that printer.
                   PrinterSettings printersetting = new PrinterSettings();
                   // Convert.ToInt16 throws OverflowException for counts outside the short range.
                   // The catch below then shows the message.
                   printersetting.Copies = Convert.ToInt16(noOfCopy);
                   string printerName = printersetting.PrinterName;
                   StringBuilder Printertext = clsStringFormating.removeUnicodeChar(strtotal);
                   RawPrinterHelper.Print(printerName, Printertext);
               }
               else
               {
                   laserPrint objLpr = new laserPrint();

                   // The laser path turns the same text into a PrintDocument and sets the copy
                   // count on its settings before printing.
                   PrintDocument pd = objLpr.PrintToLaser(strtotal, false);
                   pd.PrinterSettings.Copies = Convert.ToInt16(noOfCopy);
                   pd.Print();
               }
           }
           catch (Exception ex)
           {
               MessageBox.Show(ex.Message);
           }
       }

       /// <summary>
       /// Returns a document built with the 12 page-size layout and does not print it. The pageSize
       /// given to callers of printToPrinter has no effect here.
       /// </summary>
       internal PrintDocument getPrintDocument(int SBT_ID)
       {
           laserPrint objLpr = new laserPrint();

           return objLpr.PrintToLaser(getPrn(SBT_ID, 12), false);
       }

       /// <summary>
       /// Builds the boxed column heading from the outward-services column settings: a top rule, an
       /// optional upper heading line, the lower heading line and a separator rule. In each
       /// settings row, item 3 is the heading text and item 4 is the column width.
       /// </summary>
       private StringBuilder AddColumns(SBT objSbt)
       {
           StringBuilder Str = new StringBuilder();
           SPSCOL objSpscol = new SPSCOL();
           DataTable dtSpsCol = clsSpsColSetting.getSpscolSettingTable_OutwardServices(IsIgst);


           
           string Columns = "";
           string Columns1 = "";

           
           int all = 0;
           for (int i = 0; i < dtSpsCol.Rows.Count; i++)
           {
               int CLen = Convert.ToInt32(dtSpsCol.Rows[i].ItemArray[4]);
              all = all + CLen;
               
               
               // formatString splits the heading into two lines of width CLen. A heading that fits
               // on one line goes on the lower line and leaves the upper line blank.
               List<string> TwoVal = clsStringFormating.formatString(dtSpsCol.Rows[i].ItemArray[3].ToString(), CLen);

               if (!IsHasTwoRow(TwoVal))
               {
                   Columns = Columns + "│" + " ".PadLeft(CLen, ' ');
                   Columns1 = Columns1 + "│" + TwoVal[0].Trim().PadRight(CLen, ' ');
               }
               else
               {

                   Columns = Columns + "│" + TwoVal[0].Trim().PadRight(CLen, ' ');
                   Columns1 = Columns1 + "│" + TwoVal[1].Trim().PadRight(CLen, ' ');

               }



            }
            


           string top1 = "";
           string bot1 = "";
           // Both rules are a fixed 112 characters, whatever the column widths add up to. Junction
           // marks are written over them below.
           top1 = "".PadLeft(112, '─');
           bot1 = "".PadLeft(112, '─');

           string upperHeading = Columns;


           // The loop starts at 1 and writes at j-1 because the leading bar is removed when the
           // lines are output. For example, with widths 4 and 6, Columns is "│    │      ", so the
           // bar at index 5 puts ┬ and ┼ at index 4. That matches where the bar sits once the
           // first character is dropped.
           for (int j = 1; j < Columns.Length; j++)
           {
               if (Columns[j] == '│')
               {
                   top1 = clsStringFormating.ReplaceAt(top1, j - 1, 1, "┬");
                   bot1 = clsStringFormating.ReplaceAt(bot1, j - 1, 1, "┼");
               }
           }

           // upperHeading holds only the upper heading text. If it is blank, no title needed two
           // lines.
           upperHeading = upperHeading.Replace("│", "");

           // cpi12_on is prefixed to each heading line so all of them share the same pitch.
           Str.AppendLine(cpi12_on + top1);
           if (upperHeading.Trim() != "")
           {
               // The upper line is printed only when at least one column heading needed two lines.
               Str.AppendLine(cpi12_on + Columns.Remove(0, 1));
           }
           
           Str.AppendLine(cpi12_on + Columns1.Remove(0, 1));
           Str.AppendLine(cpi12_on + bot1);

           return Str;
       }
        
       /// <summary>
       /// Lays out the whole invoice. It fills dtSpt from the bill's rate buckets, measures header
       /// and footer heights, writes rows with page breaks, then pads the last page so the footer
       /// lands at the bottom. The column names added here must match the field names in item 2 of
       /// the column settings, because each cell is read by that name.
       /// </summary>
       internal StringBuilder getDetails(SBT objSbt, int pageSize)
        {
            
            dtSpt = new DataTable();
            dtSpt.Columns.Add("ID", typeof(int));
            dtSpt.Columns.Add("F_HSN", typeof(string));
            dtSpt.Columns.Add("P_NAME", typeof(string));
            dtSpt.Columns.Add("P_PACKING", typeof(string));
            dtSpt.Columns.Add("S_QNT", typeof(int));
            dtSpt.Columns.Add("F_RATE", typeof(decimal));

            // The tax-rate columns depend on F_BILLTYPE: local bills get CGST and SGST rate
            // columns, and every other type gets one IGST column. IsIgst is not consulted here.
            if (objSbt.F_BILLTYPE == clsSbtEntryMember.F_BILLTYPE_OUTWARD_SERVICES_LOCAL)
            {
                dtSpt.Columns.Add("F_CGSTRATE", typeof(string));
                dtSpt.Columns.Add("F_SGSTRATE", typeof(string));
            }
            else
            {
                dtSpt.Columns.Add("F_IGSTRATE", typeof(string));
            }
            
            
            dtSpt.Columns.Add("AMOUNT", typeof(decimal));

          
            // A null remark becomes empty. The remark is used as the description in every row.
            string remark = objSbt.F_REMARK == null ? "" : objSbt.F_REMARK;

            // srno numbers rows from 1 in the fixed order 0%, 5%, 12%, 18%, 28%, skipping any
            // bucket that is zero or negative.
            int srno = 0;
            DataRow dtrw;
            // Each positive bucket becomes one row with quantity 1 and rate equal to amount. The
            // rate strings here are the per-half CGST and SGST percentages. For example, F_TCSG5 =
            // 1000 and F_TCSG18 = 500 give row 1 (2.50/2.50, 1000) and row 2 (9.00/9.00, 500).
            if (objSbt.F_BILLTYPE == clsSbtEntryMember.F_BILLTYPE_OUTWARD_SERVICES_LOCAL)
             {
                 // F_SGSTAM0 is the 0% bucket. getFooter prints it separately as the exempted
                 // amount.
                 if (objSbt.F_SGSTAM0 > 0)
                 {
                     dtrw = dtSpt.NewRow();
                     srno++;
                     dtrw["ID"] = srno;
                     dtrw["F_HSN"] = objSbt.F_HSN;
                     dtrw["P_NAME"] = remark;
                     dtrw["P_PACKING"] = "1";
                     dtrw["S_QNT"] = 1;
                     dtrw["F_RATE"] = objSbt.F_SGSTAM0;
                     dtrw["F_CGSTRATE"] = "0.00";
                     dtrw["F_SGSTRATE"] = "0.00";
                     dtrw["AMOUNT"] = objSbt.F_SGSTAM0;
                     dtSpt.Rows.Add(dtrw);
                 }
                 if (objSbt.F_TCSG5 > 0)
                 {
                     dtrw = dtSpt.NewRow();
                     srno++;
                     dtrw["ID"] = srno;
                     dtrw["F_HSN"] = objSbt.F_HSN;
                     dtrw["P_NAME"] = remark;
                     dtrw["P_PACKING"] = "1";
                     dtrw["S_QNT"] = 1;
                     dtrw["F_RATE"] = objSbt.F_TCSG5;
                     dtrw["F_CGSTRATE"] = "2.50";
                     dtrw["F_SGSTRATE"] = "2.50";
                     dtrw["AMOUNT"] = objSbt.F_TCSG5;
                     dtSpt.Rows.Add(dtrw);
                 }
                 if (objSbt.F_TCSG12 > 0)
                 {
                     dtrw = dtSpt.NewRow();
                     srno++;
                     dtrw["ID"] = srno;
                     dtrw["F_HSN"] = objSbt.F_HSN;
                     dtrw["P_NAME"] = remark;
                     dtrw["P_PACKING"] = "1";
                     dtrw["S_QNT"] = 1;
                     dtrw["F_RATE"] = objSbt.F_TCSG12;
                     dtrw["F_CGSTRATE"] = "6.00";
                     dtrw["F_SGSTRATE"] = "6.00";
                     dtrw["AMOUNT"] = objSbt.F_TCSG12;
                     dtSpt.Rows.Add(dtrw);
                 }
                 if (objSbt.F_TCSG18 > 0)
                 {
                     dtrw = dtSpt.NewRow();
                     srno++;
                     dtrw["ID"] = srno;
                     dtrw["F_HSN"] = objSbt.F_HSN;
                     dtrw["P_NAME"] = remark;
                     dtrw["P_PACKING"] = "1";
                     dtrw["S_QNT"] = 1;
                     dtrw["F_RATE"] = objSbt.F_TCSG18;
                     dtrw["F_CGSTRATE"] = "9.00";
                     dtrw["F_SGSTRATE"] = "9.00";
                     dtrw["AMOUNT"] = objSbt.F_TCSG18;
                     dtSpt.Rows.Add(dtrw);
                 }
                 if (objSbt.F_TCSG28 > 0)
                 {
                     dtrw = dtSpt.NewRow();
                     srno++;
                     dtrw["ID"] = srno;
                     dtrw["F_HSN"] = objSbt.F_HSN;
                     dtrw["P_NAME"] = remark;
                     dtrw["P_PACKING"] = "1";
                     dtrw["S_QNT"] = 1;
                     dtrw["F_RATE"] = objSbt.F_TCSG28;
                     dtrw["F_CGSTRATE"] = "14.00";
                     dtrw["F_SGSTRATE"] = "14.00";
                     dtrw["AMOUNT"] = objSbt.F_TCSG28;
                     dtSpt.Rows.Add(dtrw);
                 }

                
             }
             else
             {
                 // The IGST rows follow the same pattern but put the full rate in the single
                 // F_IGSTRATE column.
                 if (objSbt.F_SGSTAM0 > 0)
                 {
                     dtrw = dtSpt.NewRow();
                     srno++;
                     dtrw["ID"] = srno;
                     dtrw["F_HSN"] = objSbt.F_HSN;
                     dtrw["P_NAME"] = remark;
                     dtrw["P_PACKING"] = "1";
                     dtrw["S_QNT"] = 1;
                     dtrw["F_RATE"] = objSbt.F_SGSTAM0;
                     dtrw["F_IGSTRATE"] = "0.00";
                     dtrw["AMOUNT"] = objSbt.F_SGSTAM0;
                     dtSpt.Rows.Add(dtrw);
                 }
                 if (objSbt.F_IGSTAM5 > 0)
                 {
                     dtrw = dtSpt.NewRow();
                     srno++;
                     dtrw["ID"] = srno;
                     dtrw["F_HSN"] = objSbt.F_HSN;
                     dtrw["P_NAME"] = remark;
                     dtrw["P_PACKING"] = "1";
                     dtrw["S_QNT"] = 1;
                     dtrw["F_RATE"] = objSbt.F_IGSTAM5;
                     dtrw["F_IGSTRATE"] = "5.00";
                     dtrw["AMOUNT"] = objSbt.F_IGSTAM5;
                     dtSpt.Rows.Add(dtrw);
                 }
                 if (objSbt.F_IGSTAM12 > 0)
                 {
                     dtrw = dtSpt.NewRow();
                     srno++;
                     dtrw["ID"] = srno;
                     dtrw["F_HSN"] = objSbt.F_HSN;
                     dtrw["P_NAME"] = remark;
                     dtrw["P_PACKING"] = "1";
                     dtrw["S_QNT"] = 1;
                     dtrw["F_RATE"] = objSbt.F_IGSTAM12;
                     dtrw["F_IGSTRATE"] = "12.00";
                     dtrw["AMOUNT"] = objSbt.F_IGSTAM12;
                     dtSpt.Rows.Add(dtrw);
                 }
                 if (objSbt.F_IGSTAM18 > 0)
                 {
                     dtrw = dtSpt.NewRow();
                     srno++;
                     dtrw["ID"] = srno;
                     dtrw["F_HSN"] = objSbt.F_HSN;
                     dtrw["P_NAME"] = remark;
                     dtrw["P_PACKING"] = "1";
                     dtrw["S_QNT"] = 1;
                     dtrw["F_RATE"] = objSbt.F_IGSTAM18;
                     dtrw["F_IGSTRATE"] = "18.00";
                     dtrw["AMOUNT"] = objSbt.F_IGSTAM18;
                     dtSpt.Rows.Add(dtrw);
                 }
                 if (objSbt.F_IGSTAM28 > 0)
                 {
                     dtrw = dtSpt.NewRow();
                     srno++;
                     dtrw["ID"] = srno;
                     dtrw["F_HSN"] = objSbt.F_HSN;
                     dtrw["P_NAME"] = remark;
                     dtrw["P_PACKING"] = "1";
                     dtrw["S_QNT"] = 1;
                     dtrw["F_RATE"] = objSbt.F_IGSTAM28;
                     dtrw["F_IGSTRATE"] = "28.00";
                     dtrw["AMOUNT"] = objSbt.F_IGSTAM28;
                     dtSpt.Rows.Add(dtrw);
                 }

             }
             // The printer settings are loaded and IS_LASER is fixed before any header or footer
             // text is built.
             MemoryTable.clsPrinterStaticMember.getDetailByBnameId(objSbt.BNAME_ID);
             IS_LASER = (MemoryTable.clsPrinterStaticMember.F_PRINTER == 'D' ? false : true);

            // These three parts are built once only to count their lines. The header and column
            // heading are built again for each page inside the loop.
            StringBuilder headerpart1 = getHeader(objSbt, pageSize);
            StringBuilder headerpart2 = AddColumns(objSbt);
            StringBuilder footerpart = getFooter(objSbt);
            // Header height is its newline count minus one, plus the newlines in the column
            // heading. For example, 10 and 4 newlines give LinesInHeader = 13.
            int LinesInHeader = Regex.Matches(headerpart1.ToString(), Environment.NewLine).Count - 1 + Regex.Matches(headerpart2.ToString(), Environment.NewLine).Count;
            int LinesInFooter = Regex.Matches(footerpart.ToString(), Environment.NewLine).Count;

            StringBuilder Str = new StringBuilder();
            int count = 0;
            // Per column, item 2 is the dtSpt field name (or two names joined by '+'), item 4 the
            // width and item 6 the alignment.
            DataTable dtPid = clsSpsColSetting.getSpscolSettingTable_OutwardServices(IsIgst);
            string Data = "";
            int width;
            string Align;
            string Value;

            
            // The running sum of AMOUNT up to and including the current row. It is used for both
            // carried-forward lines.
            decimal LastGrandTotal = 0;
            // True means a page header is due before the current row. It starts true so the first
            // row opens page 1.
            bool HEADERHASPRINT = true;
            int PageNumber = 0;
            DataRow dtr1;
            decimal TotalForMatch = 0;
            for (int i = 0; i < dtSpt.Rows.Count; i++)
            {
                count = count + 1;
                Data = "";
                dtr1 = dtSpt.Rows[i];
                TotalForMatch = Convert.ToDecimal(dtr1["AMOUNT"]);
                LastGrandTotal += TotalForMatch;

                if (HEADERHASPRINT)
                {
                    PageNumber += 1;

                    Str.Append(cpi12_off);
                    Str.Append(getHeader(objSbt, pageSize).ToString());
                    Str.Append(AddColumns(objSbt).ToString());

                    // On later pages the brought-forward amount is the running total minus the
                    // current row, which is the sum of all rows on earlier pages. For rows 100,
                    // 200 and 300 with a break after row 2, page 2 shows 300. That line is counted
                    // as one used line.
                    if (PageNumber > 1)
                    {
                        Str.AppendLine("Total Carried Forward From Previous Page-->" + (LastGrandTotal - TotalForMatch));
                        count = count + 1;
                    }
                    
                    HEADERHASPRINT = false;
               }


                // A page ends when the row count plus header lines, with 3 lines kept for the
                // carried-forward block, reaches the page's line capacity. Only sizes 6, 8 and 12
                // break pages; any other size never breaks.
                if (pageSize == 6)
                {
                    // For example, with LinesInHeader 13 and count 20, the test compares 36 with
                    // LinesIn6Inch. When it triggers, the next row starts a new page.
                    if (count + LinesInHeader + 3 >= LinesIn6Inch)
                    {
                        HEADERHASPRINT = true;
                        // count is reset only when more rows follow. After the last row it keeps
                        // this page's row count for the footer fill calculation after the loop.
                        if (i != dtSpt.Rows.Count - 1)
                        {
                            count = 0;
                        }
                    }
                }
                else if (pageSize == 8)
                {
                    if (count + LinesInHeader + 3 >= LinesIn8Inch)
                    {
                         HEADERHASPRINT = true;
                        if (i != dtSpt.Rows.Count - 1)
                        {
                            count = 0;
                        }
                    }
                }
                else if (pageSize == 12)
                {
                    if (count + LinesInHeader + 3 >= LinesIn12Inch)
                    {
                        HEADERHASPRINT = true;
                        if (i != dtSpt.Rows.Count - 1)
                        {
                            count = 0;
                        }
                    }
                }
                 
                // Builds one text row by reading each configured field from the current dtSpt row.
                for (int j = 0; j < dtPid.Rows.Count; j++)
                {
                    try
                    {
                        // For a field entry such as "A+B", both fields are read as decimals and
                        // added. For example, 2.50 and 2.50 give "5.00".
                        if (dtPid.Rows[j].ItemArray[2].ToString().Contains("+"))
                        {
                            string v1 = dtPid.Rows[j].ItemArray[2].ToString().Split('+')[0].ToString();
                            string v2 = dtPid.Rows[j].ItemArray[2].ToString().Split('+')[1].ToString();
                            Value = (Convert.ToDecimal(dtr1[v1]) + Convert.ToDecimal(dtr1[v2])).ToString();
                        }
                        else
                        {
                            Value = dtr1[dtPid.Rows[j].ItemArray[2].ToString()].ToString();
                        }

                        width = Convert.ToInt32(dtPid.Rows[j].ItemArray[4]);
                        Align = dtPid.Rows[j].ItemArray[6].ToString();
                        Data = Data + "│" + clsStringFormating.removeIfMoreThanLength(Value, width, Align);

                    }
                    catch
                    {
                        Data = Data + ((i + 1).ToString()).PadLeft(Convert.ToInt32(dtPid.Rows[j].ItemArray[4]), ' ');
                    }
                }

                // Laser rows are plain text. Dot-matrix rows are wrapped in underline_on and
                // underline_off.
                if (IS_LASER)
                {
                    Str.AppendLine(Data);
                }
                else
                {
                    Str.AppendLine(underline_on + Data + underline_off);
                }


               // A page ends here only if rows remain. The block is a rule, the carried-forward
               // total including this row, another rule and a form feed. This is the three-line
               // allowance in the break test.
               if (HEADERHASPRINT && (i < dtSpt.Rows.Count - 1))
                {
                    Str.AppendLine("".PadLeft(136, '─'));
                    Str.AppendLine("Total Carried Forward To Next Page-->" + LastGrandTotal);
                    Str.AppendLine("".PadLeft(136, '─'));
                    Str.AppendLine(formfeed);
                }
            }
            // The closing rules are built from the last row's bar positions. top gets ┴ under each
            // bar, and bot is spaces with bars, used as laser filler lines so the column lines
            // continue down. Unlike AddColumns, the positions are not shifted because Data keeps
            // its leading bar. If there are no rows, Data is empty and no marks are placed.
            string top = "";
            string bot = "";
            top = "".PadLeft(112, '─');
            bot = "".PadLeft(112, ' ');

            for (int i = 0; i < Data.Length; i++)
            {
                if (Data[i] == '│')
                {
                    bot = clsStringFormating.ReplaceAt(bot, i, 1, "│");
                    top = clsStringFormating.ReplaceAt(top, i, 1, "┴");
                }
            }

            // Page capacity for the fill calculation. Any size other than 6 or 8 uses the 12-inch
            // count here, even though such sizes never break pages in the loop.
            int remaingRows = 0;
            if (pageSize == 6)
            {
                remaingRows = LinesIn6Inch;
            }
            else if (pageSize == 8)
            {
                remaingRows = LinesIn8Inch;
            }
            else
            {
                remaingRows = LinesIn12Inch;
            }

            // j0 is the number of lines left on the last page. For example, a capacity of 60 with
            // header 13 and count 5 leaves 42. A 15-line footer then gets 27 filler lines above
            // the closing rule.
            int j0 = remaingRows - (count + LinesInHeader);

            if (j0 >= LinesInFooter)
            {
                for (int i = 0; i < j0 - LinesInFooter; i++)
                {
                    if (IS_LASER)
                    {
                        Str.AppendLine(bot);
                    }
                    else
                    {
                        Str.AppendLine("");
                    }
                }
                Str.AppendLine(top);
                Str.Append(footerpart.ToString());
            }
            else
            {
                // When the footer does not fit, a form feed moves it to a new page. That page gets
                // no header.
                Str.AppendLine(formfeed);
                Str.AppendLine(top);
                Str.Append(footerpart.ToString());
            }
            // A final form feed ends the document.
            Str.Append(formfeed);

            return Str;
        }
        /// <summary>
        /// True when the second line from formatString holds text. The list must have at least two
        /// entries, or indexing it throws ArgumentOutOfRangeException.
        /// </summary>
        private bool IsHasTwoRow(List<string> lst)
        {
            if (lst[1].Trim() == "")
            {
                return false;
            }
            return true;
        }
        
       public StringBuilder getHeader(SBT objSbt, int pageSize)
       {
           return header1(objSbt, pageSize);
       }
       /// <summary>
       /// Builds one page header: a page-length command for the size, the title, CASH or CREDIT,
       /// the BNAME block on the left and the AMS party block to the right of a bar at column 60,
       /// then the bill number, date and time.
       /// </summary>
       private StringBuilder header1(SBT objSbt, int pageSize)
        {
            // Uses whichever printer settings were loaded last. getDetails loads them for this
            // bill before calling here.
            IS_LASER = (MemoryTable.clsPrinterStaticMember.F_PRINTER == 'D' ? false : true);
            StringBuilder Str = new StringBuilder();
            if (pageSize == 6)
            {
                Str.AppendLine(page6);
            }
            else if (pageSize == 8)
            {
                Str.AppendLine(page8);
            }
            else
            {
                // Any page size other than 6 or 8 gets page12WithoutFeed.
                Str.AppendLine(page12WithoutFeed);
            }
              
          
            if (objSbt.BIL_TAXABL == clsSbtEntryMember.BIL_TAXABL_SALE_INV)
            {
                Str.AppendLine(normal + cpi12_on + bold_on + "GST TAX INVOICE".PadLeft(58));
            }
            else
            {
                Str.AppendLine(normal + cpi12_on + bold_on + "GST TAX INVOICE".PadLeft(58));
            }
            // 'C' prints CASH. Any other value prints CREDIT.
            if (objSbt.CASH_CRDT == 'C')
            {
                Str.AppendLine("CASH".PadLeft(52) + bold_off);
            }
            else
            {
                Str.AppendLine("CREDIT".PadLeft(52) + bold_off);
            }

            // The AMS and BNAME memory records must be loaded before their static fields are read
            // below.
            MemoryTable.clsAmsMemory.getDetailById(Convert.ToInt32(objSbt.AMS_ID));
            MemoryTable.clsBnameMemory.getDetailByBnameId(objSbt.BNAME_ID);

            int lft = 60;
            int rght = 85;
            
            Str.AppendLine(expend + bold_on + MemoryTable.clsBnameMemory.N_NAME);
            string add1 = MemoryTable.clsBnameMemory.N_ADD + ", " + MemoryTable.clsBnameMemory.N_CITY;
            // A short address is padded so the bar lands at index 59. For example, an address of
            // length 45 is followed by 14 spaces and the bar. A longer address is cut to 59
            // characters, which puts the bar at the same place.
            if (add1.Length < 60)
            {
                Str.AppendLine(add1 + bold_off + "│".PadLeft(lft - add1.Length) + "M/S " + bold_on + MemoryTable.clsAmsMemory.A_NAME + bold_off);
            }
            else
            {
                add1 = add1.Remove(59);
                Str.AppendLine(add1 + bold_off + "│M/S " + bold_on + MemoryTable.clsAmsMemory.A_NAME + bold_off);
            }
            
            string dl1 = "DL.NO:" + MemoryTable.clsBnameMemory.N_DLNO1;
            string dl2 = ", " + MemoryTable.clsBnameMemory.N_DLNO2;
            string dlno = clsStringFormating.GetFormatedTextRight(dl1 + dl2, lft - 1);
            Str.AppendLine(dlno + "│" + bold_on + MemoryTable.clsAmsMemory.A_ADR + bold_off);

            string cont1 = clsStringFormating.GetFormatedTextRight("Hello :" + MemoryTable.clsBnameMemory.N_PHOFF + ", " + MemoryTable.clsBnameMemory.N_MOBILE, lft - 1);
            Str.AppendLine(cont1 + "│" + bold_on + MemoryTable.clsAmsMemory.A_CITY + bold_off);
            
            string gst = "GSTIN   :" + MemoryTable.clsBnameMemory.N_GSTIN + " F.S.S.:" + MemoryTable.clsBnameMemory.N_FSSAI;
            // If gst is longer than 60 characters, the PadLeft width goes negative and throws
            // ArgumentOutOfRangeException. A string of exactly 60 characters gets the bar with no
            // padding.
            Str.AppendLine(gst + "│".PadLeft(lft - gst.Length) + cpi15_on + "DL.NO.:" + MemoryTable.clsAmsMemory.A_DL_NO + ", " + MemoryTable.clsAmsMemory.A_DL_NO2 + cpi15_off);
            string gst1 = "GSTIN:" + MemoryTable.clsAmsMemory.A_GSTIN + " FSS :" + MemoryTable.clsAmsMemory.A_FOODLIC;
            
            string ISTSTRING;
            string BILLNO;
            string bill_string;
            string sp;

             // F_TIME must hold a DateTime or the cast throws. ToUniversalTime treats an
             // unspecified Kind as local time before the conversion to India Standard Time.
             // FindSystemTimeZoneById throws TimeZoneNotFoundException if that zone id is not on
             // the machine.
             DateTime date = (System.DateTime)objSbt.F_TIME;

             DateTime IND_TIME = new DateTime();
             IND_TIME = TimeZoneInfo.ConvertTimeFromUtc(date.ToUniversalTime(),
                                                            TimeZoneInfo.FindSystemTimeZoneById("India Standard Time"));
             ISTSTRING = IND_TIME.ToLongTimeString();

             // The bill date prints as dd/MM/yyyy. The IST time prints in the current culture's
             // long time format.
             BILLNO = "Serial No:" + expend_mid_on + bold_on + objSbt.BILL_NO + bold_off + expend_mid_off + "  Date :" + bold_on + objSbt.F_DATE.ToString("dd/MM/yyyy") + bold_off + cpi12_off + " IST :" + ISTSTRING;
             bill_string = BILLNO;
             Str.AppendLine(bill_string);
             sp = "";
            // The branch line is added only when N_BRADD is not null or empty.
            if (!string.IsNullOrEmpty(MemoryTable.clsBnameMemory.N_BRADD))
            {
                sp = "Branch :" + MemoryTable.clsBnameMemory.N_BRADD;
                Str.AppendLine(cpi15_on + sp + cpi15_off);
            }
            string RevChg = clsStringFormating.GetFormatedTextRight("Whether The Tax is payble on Reverse Charge Basis : No.", rght);
            // The laser line adds six spaces before the bar that precedes the party GSTIN line.
            if (IS_LASER)
            {
                Str.AppendLine(cpi15_on + RevChg + cpi15_off + cpi12_on + "      │" + gst1 + cpi12_off);
            }
            else
            {
                Str.AppendLine(cpi15_on + RevChg + cpi15_off + cpi12_on + "│" + gst1 + cpi12_off);
            }

            return Str;
        }
       /// <summary>
       /// Builds the footer: item count and totals, one tax line per positive rate bucket, return
       /// adjustments, round-off, add/less, the amount in words, jurisdiction, signature and copy
       /// labels. It reads dtSpt, so getDetails must have filled it first.
       /// </summary>
       private StringBuilder getFooter(SBT objSbt)
        {
            IS_LASER = (MemoryTable.clsPrinterStaticMember.F_PRINTER == 'D' ? false : true);
            SPT objSpt = new SPT();
            objSpt.SBT_ID = objSbt.ID;

            decimal total = 0;
           
            // The total adds only the 5% to 28% taxable buckets of both kinds, not the 0% bucket,
            // which is shown on its own. For example, F_TCSG5 1000 and F_SGSTAM0 200 print
            // Exempted Amt. 200.00 and Total 1000.
            total = objSbt.F_TCSG5 + objSbt.F_TCSG12 + objSbt.F_TCSG18 + objSbt.F_TCSG28 + objSbt.F_IGSTAM5 + objSbt.F_IGSTAM12 + objSbt.F_IGSTAM18 + objSbt.F_IGSTAM28;
            
            
                StringBuilder Str = new StringBuilder();
                if (IS_LASER)
                {
                    // The item count is the number of dtSpt rows, one per positive bucket.
                    Str.Append(cpi12_off + "Total No. of Item :" + GetFormatedTextLeft(dtSpt.Rows.Count.ToString(), 5));
                    decimal aa = objSbt.F_SGSTAM0;
                    if (aa > 0)
                    {
                        string total1 = "   Exempted Amt.".PadLeft(20, ' ') + ((aa).ToString("0.00").PadLeft(10));
                        Str.Append(total1);

                    }
                    else
                    {
                        // When nothing is exempt, blanks of the same width keep the Total column
                        // in place. The width is 30 here and 25 in the dot-matrix branch.
                        Str.Append("".PadLeft(30, ' '));
                    }
                    Str.Append("Total-->".PadLeft(20, ' ') + total.ToString().PadLeft(10));
                    Str.AppendLine();
                }
                else
                {

                    Str.Append(cpi12_off + "Total No. of Item :" + GetFormatedTextLeft(dtSpt.Rows.Count.ToString(), 5));

                    decimal aa = objSbt.F_SGSTAM0 ;
                    if (aa > 0)
                    {
                        string total1 = "   Exempted Amt." + ((aa).ToString("0.00").PadLeft(9));
                        Str.Append(total1);

                    }
                    else
                    {
                        Str.Append("".PadLeft(25, ' '));
                    }
                    Str.Append("Total-->".PadLeft(20, ' ') + total.ToString().PadLeft(10));
                    Str.AppendLine();                 
                    
                }

                 // One line per positive bucket. Local lines show the taxable amount, the CGST and
                 // SGST amounts and their sum. IGST lines show one tax amount. The laser and
                 // dot-matrix forms differ only in spacing and arrow.
                 if (IS_LASER)
                {
                    if (objSbt.F_BILLTYPE == clsSbtEntryMember.F_BILLTYPE_OUTWARD_SERVICES_LOCAL)
                    {
                        if (objSbt.F_TCSG5 > 0)
                            Str.AppendLine("On Amt.Rs.   " + GetFormatedTextLeft(objSbt.F_TCSG5.ToString(), 10) + GetFormatedTextLeft(("CGST @" + "  2.5" + "%  "), 15) + GetFormatedTextLeft(objSbt.F_CGST5.ToString(), 8) + GetFormatedTextLeft(("SGST @" + "  2.5" + "%  "), 15) + GetFormatedTextLeft(objSbt.F_SGST5.ToString(), 8) + "  -->" + (objSbt.F_CGST5 + objSbt.F_SGST5).ToString().PadLeft(10));
                        if (objSbt.F_TCSG12 > 0)
                            Str.AppendLine("On Amt.Rs.   " + GetFormatedTextLeft(objSbt.F_TCSG12.ToString(), 10) + GetFormatedTextLeft(("CGST @" + "    6" + "%  "), 15) + GetFormatedTextLeft(objSbt.F_CGST12.ToString(), 8) + GetFormatedTextLeft(("SGST @" + "    6" + "%  "), 15) + GetFormatedTextLeft(objSbt.F_SGST12.ToString(), 8) + "  -->" + (objSbt.F_CGST12 + objSbt.F_SGST12).ToString().PadLeft(10));
                        if (objSbt.F_TCSG18 > 0)
                            Str.AppendLine("On Amt.Rs.   " + GetFormatedTextLeft(objSbt.F_TCSG18.ToString(), 10) + GetFormatedTextLeft(("CGST @" + "    9" + "%  "), 15) + GetFormatedTextLeft(objSbt.F_CGST18.ToString(), 8) + GetFormatedTextLeft(("SGST @" + "    9" + "%  "), 15) + GetFormatedTextLeft(objSbt.F_SGST18.ToString(), 8) + "  -->" + (objSbt.F_CGST18 + objSbt.F_SGST18).ToString().PadLeft(10));
                        if (objSbt.F_TCSG28 > 0)
                            Str.AppendLine("On Amt.Rs.   " + GetFormatedTextLeft(objSbt.F_TCSG28.ToString(), 10) + GetFormatedTextLeft(("CGST @" + "   14" + "%  "), 15) + GetFormatedTextLeft(objSbt.F_CGST28.ToString(), 8) + GetFormatedTextLeft(("SGST @" + "   14" + "%  "), 15) + GetFormatedTextLeft(objSbt.F_SGST28.ToString(), 8) + "  -->" + (objSbt.F_CGST28 + objSbt.F_SGST28).ToString().PadLeft(10));
                    }
                    else
                    {
                        if (objSbt.F_IGSTAM5 > 0)
                            Str.AppendLine("On Amt.Rs.    " + GetFormatedTextLeft(objSbt.F_IGSTAM5.ToString(), 15) + GetFormatedTextLeft(("IGST @" + "    5" + "%   "), 15) + GetFormatedTextLeft(objSbt.F_IGST5.ToString(), 10) + "                -->" + objSbt.F_IGST5.ToString().PadLeft(10));
                        if (objSbt.F_IGSTAM12 > 0)
                            Str.AppendLine("On Amt.Rs.    " + GetFormatedTextLeft(objSbt.F_IGSTAM12.ToString(), 15) + GetFormatedTextLeft(("IGST @" + "   12" + "%   "), 15) + GetFormatedTextLeft(objSbt.F_IGST12.ToString(), 10) + "                -->" + objSbt.F_IGST12.ToString().PadLeft(10));
                        if (objSbt.F_IGSTAM18 > 0)
                            Str.AppendLine("On Amt.Rs.    " + GetFormatedTextLeft(objSbt.F_IGSTAM18.ToString(), 15) + GetFormatedTextLeft(("IGST @" + "   18" + "%   "), 15) + GetFormatedTextLeft(objSbt.F_IGST18.ToString(), 10) + "                -->" + objSbt.F_IGST18.ToString().PadLeft(10));
                        if (objSbt.F_IGSTAM28 > 0)
                            Str.AppendLine("On Amt.Rs.    " + GetFormatedTextLeft(objSbt.F_IGSTAM28.ToString(), 15) + GetFormatedTextLeft(("IGST @" + "   28" + "%   "), 15) + GetFormatedTextLeft(objSbt.F_IGST28.ToString(), 10) + "                -->" + objSbt.F_IGST28.ToString().PadLeft(10));

                    }
                 }
                 else if (objSbt.F_BILLTYPE == clsSbtEntryMember.F_BILLTYPE_OUTWARD_SERVICES_LOCAL)
                 {
                    if (objSbt.F_TCSG5> 0)
                         Str.AppendLine("On Amt.Rs. " + GetFormatedTextLeft(objSbt.F_TCSG5.ToString(),10) + GetFormatedTextLeft(("CGST @" + "  2.5" + "% "), 15) + GetFormatedTextLeft(objSbt.F_CGST5.ToString(), 8) + GetFormatedTextLeft(("SGST @" + "  2.5" + "% "), 15) + GetFormatedTextLeft(objSbt.F_SGST5.ToString(), 8) + "->" + (objSbt.F_CGST5 + objSbt.F_SGST5).ToString().PadLeft(10));
                    if (objSbt.F_TCSG12 > 0)
                        Str.AppendLine("On Amt.Rs. " + GetFormatedTextLeft(objSbt.F_TCSG12.ToString(), 10) + GetFormatedTextLeft(("CGST @" + "    6" + "% "), 15) + GetFormatedTextLeft(objSbt.F_CGST12.ToString(), 8) + GetFormatedTextLeft(("SGST @" + "    6" + "% "), 15) + GetFormatedTextLeft(objSbt.F_SGST12.ToString(), 8) + "->" + (objSbt.F_CGST12 + objSbt.F_SGST12).ToString().PadLeft(10));
                    if (objSbt.F_TCSG18 > 0)
                        Str.AppendLine("On Amt.Rs. " + GetFormatedTextLeft(objSbt.F_TCSG18.ToString(), 10) + GetFormatedTextLeft(("CGST @" + "    9" + "% "), 15) + GetFormatedTextLeft(objSbt.F_CGST18.ToString(), 8) + GetFormatedTextLeft(("SGST @" + "    9" + "% "), 15) + GetFormatedTextLeft(objSbt.F_SGST18.ToString(), 8) + "->" + (objSbt.F_CGST18 + objSbt.F_SGST18).ToString().PadLeft(10));
                    if (objSbt.F_TCSG28 > 0)
                        Str.AppendLine("On Amt.Rs. " + GetFormatedTextLeft(objSbt.F_TCSG28.ToString(), 10) + GetFormatedTextLeft(("CGST @" + "   14" + "% "), 15) + GetFormatedTextLeft(objSbt.F_CGST28.ToString(), 8) + GetFormatedTextLeft(("SGST @" + "   14" + "% "), 15) + GetFormatedTextLeft(objSbt.F_SGST28.ToString(), 8) + "->" + (objSbt.F_CGST28 + objSbt.F_SGST28).ToString().PadLeft(10));
                 }
                 else
                 {
                    if (objSbt.F_IGSTAM5 > 0)
                        Str.AppendLine("On Amt.Rs. " + GetFormatedTextLeft(objSbt.F_IGSTAM5.ToString(),15) + GetFormatedTextLeft(("IGST @" + "    5" + "% "), 15) + GetFormatedTextLeft(objSbt.F_IGST5.ToString(), 10) + "                ->" + objSbt.F_IGST5.ToString().PadLeft(10));
                    if (objSbt.F_IGSTAM12 > 0)
                        Str.AppendLine("On Amt.Rs. " + GetFormatedTextLeft(objSbt.F_IGSTAM12.ToString(), 15) + GetFormatedTextLeft(("IGST @" + "   12" + "% "), 15) + GetFormatedTextLeft(objSbt.F_IGST12.ToString(), 10) + "                ->" + objSbt.F_IGST12.ToString().PadLeft(10));
                    if (objSbt.F_IGSTAM18 > 0)
                        Str.AppendLine("On Amt.Rs. " + GetFormatedTextLeft(objSbt.F_IGSTAM18.ToString(), 15) + GetFormatedTextLeft(("IGST @" + "   18" + "% "), 15) + GetFormatedTextLeft(objSbt.F_IGST18.ToString(), 10) + "                ->" + objSbt.F_IGST18.ToString().PadLeft(10));
                    if (objSbt.F_IGSTAM28 > 0)
                        Str.AppendLine("On Amt.Rs. " + GetFormatedTextLeft(objSbt.F_IGSTAM28.ToString(),15) + GetFormatedTextLeft(("IGST @" + "   28" + "% "), 15) + GetFormatedTextLeft(objSbt.F_IGST28.ToString(), 10) + "                ->" + objSbt.F_IGST28.ToString().PadLeft(10));

                 }
      

            // Fetches the RBT rows whose F_ADJBILL is this bill. Their F_TOTAMT values are summed
            // and their F_CRNOTE values joined with commas, with the trailing comma removed. For
            // example, notes 12 and 15 give "12,15".
            RBT objRbt = new RBT();
            objRbt.F_ADJBILL = objSbt.ID;
            DataTable dt = objRbt.getRbt_BySbtId();
            DataRow dr;
            decimal RbtTotalAmt = 0;
            string credt_no;
            credt_no = "";
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dr = dt.Rows[i];
                    RbtTotalAmt += Convert.ToDecimal(dr["F_TOTAMT"]);
                    credt_no += dr["F_CRNOTE"].ToString() + ",";
                }
                credt_no = credt_no.Remove(credt_no.Length - 1, 1);
            }

            // The grand total is BIL_TOT_AM with two decimals.
            string total2 = "Grand Total->" + (objSbt.BIL_TOT_AM).ToString("0.00").PadLeft(10);
            // A zero round-off prints only the grand total in a 40-wide field. Otherwise the
            // round-off label comes first and the total uses a 26-wide field. The laser label uses
            // a shorter arrow for negative values.
            if (objSbt.F_ROUND == 0)
            {
                if (IS_LASER)
                {
                    Str.Append(expend + bold_on + "  " + GetFormatedTextLeft(total2, 40) + bold_off);
                }
                else
                {
                    Str.Append(expend + bold_on + GetFormatedTextLeft(total2, 40) + bold_off);
                }
            }
            else
            {
                if (IS_LASER)
                {
                    if (objSbt.F_ROUND > 0)
                    {
                        Str.Append(("              Round Off.:-->" + objSbt.F_ROUND.ToString()).PadLeft(27));
                    }
                    else
                    {
                        Str.Append(("              Round Off.:->" + objSbt.F_ROUND.ToString()).PadLeft(27));
                    }
                }
                else
                {
                    Str.Append(("Round Off.:-->" + objSbt.F_ROUND.ToString()).PadLeft(27));
                }
                Str.Append(expend + bold_on + GetFormatedTextLeft(total2, 26) + bold_off);
            }
            // Returns are shown only when their sum is positive. The net payable is BIL_TOT_AM
            // minus that sum.
            if (RbtTotalAmt > 0)
            {
                Str.AppendLine();
                Str.Append("Adjusted Goods Return No." + credt_no.PadLeft(4) + " Less-> " + RbtTotalAmt.ToString().PadLeft(8));
                decimal amt = objSbt.BIL_TOT_AM - RbtTotalAmt;

                string total3 = amt.ToString("0.00").PadLeft(8);
                Str.Append("  Net Payable Amt->" + expend + bold_on + GetFormatedTextLeft(total3, 10) + bold_off);
            }
            
            // The label is the remark cut to 35 characters, or a fixed label when there is no
            // remark. For example, BIL_TOT_AM 1000 and ADD_LESS 50 give 950.00 when DBTCDT_ADDLESS
            // is 'C' and 1050.00 for any other value.
            if (objSbt.ADD_LESS != 0)
            {
                string remrk = "";
                if (string.IsNullOrEmpty(objSbt.F_REMARK))
                {
                    remrk = "                           Add/Less->" + objSbt.ADD_LESS.ToString().PadLeft(8);
                }
                else
                {
                    remrk = clsStringFormating.removeIfMoreThanLength(objSbt.F_REMARK, 35, "R") + "->" + objSbt.ADD_LESS.ToString().PadLeft(8);
                }
                Str.AppendLine();
                Str.Append(remrk);
                string T1 = "";
                if (objSbt.DBTCDT_ADDLESS == 'C')
                {
                    T1 = ((objSbt.BIL_TOT_AM - objSbt.ADD_LESS).ToString("0.00").PadLeft(8));
                }
                else
                {
                    T1 = ((objSbt.BIL_TOT_AM + objSbt.ADD_LESS).ToString("0.00").PadLeft(8));
                }
                Str.Append("  Net Payable Amt->" + expend + bold_on + GetFormatedTextLeft(T1, 10) + bold_off);
            }
            Str.AppendLine();
            Str.AppendLine(cpi12_on + "".PadLeft(112, '─') + cpi12_off);
                // The amount in words is BIL_TOT_AM minus returns. ADD_LESS is not applied.
                Str.AppendLine("Rupees " + clsAmountInWord.GetNumberAsWords(objSbt.BIL_TOT_AM - RbtTotalAmt) + " Only.");
            Str.AppendLine(cpi12_on + "".PadLeft(112, '─') + cpi12_off);
            string authst = "All Subject To " + clsStaticMember.getJuridication(objSbt.BNAME_ID) + " Jurisdiction Only.";
            
            string signature = "";
            if (IS_LASER)
            {
                signature = "                               Authorised Signatory";
            }
            else
            {
                signature = "Authorised Signatory";
            }
            // The signature is right-aligned in whatever room is left of 80 characters after the
            // jurisdiction text. If that text is longer, the signature is left unpadded.
            signature = GetFormatedTextLeft(signature, 80 - authst.Length);

           Str.AppendLine(authst + signature);
           Str.AppendLine("E. & O. E.");
           if (IS_LASER)
           {
               string firmm = "For " + bold_on + clsStaticMember.getFirmName(objSbt.BNAME_ID) + bold_off;
                // The firm line is right-aligned to width 95 on laser and 80 on dot-matrix. The
                // bold_on and bold_off strings count toward that width.
                Str.AppendLine(GetFormatedTextLeft(firmm, 95));
           }
           else
           {
               string firmm1 = "For " + bold_on + clsStaticMember.getFirmName(objSbt.BNAME_ID) + bold_off;
               Str.AppendLine(GetFormatedTextLeft(firmm1, 80));
           }
           string copytype;

           if (IS_LASER)
           {
               copytype = "                ORIGINAL FOR RECIPIENT           DUPLICATE FOR TRANSPORTER               ";
           }
           else
           {
               copytype = "                    ORIGINAL FOR RECIPIENT    DUPLICATE FOR TRANSPORTER     ";
           }
            Str.AppendLine(copytype);
            Str.AppendLine("");
            return Str;
        }

        /// <summary>
        /// Pads Cont on the right to Length. A longer string is returned unchanged, not cut. For
        /// example, "ab" with 5 gives "ab   ".
        /// </summary>
        public static string GetFormatedTextRight(string Cont, int Length)
        {
            if (Cont.Length < Length)
            {
                Cont = Cont.PadRight(Length, ' ');
            }
            return Cont;
        }

        /// <summary>
        /// Pads Cont on the left to Length, so text is right-aligned. For example, "12" with 5
        /// gives "   12". A longer string is returned unchanged.
        /// </summary>
        public static string GetFormatedTextLeft(string Cont, int Length)
        {
            if (Cont.Length < Length)
            {
                Cont = Cont.PadLeft(Length, ' ');
            }
            return Cont;
        }
    }
}
