/*
 * Lays out a credit note for returned goods as a ruled table whose columns, headings, widths,
 * source fields and alignment come from the credit note column settings table. getDetails builds
 * the header, column heading and footer once to measure them. It then walks the product rows,
 * opening each page with a fresh header and heading and closing each full page with a
 * carried-forward total and a form feed. AddColumns sets IS_IGST, which decides whether CGST/SGST
 * columns are dropped, so it must run before the row settings are read. IS_PAAKA picks a 136 or
 * 112 column width.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Text.RegularExpressions;
using GstBilling.DbClass;
using GstBilling.AppClass;
using GstBilling.CustomBindControl;
using GstBilling.MemoryTable;
using GstBilling.Master;
using GstBilling.EntryExupStaticMember;

namespace GstBilling.Printing
{
    #region -- class clsCreditNotePrintDetails --

    class clsCreditNotePrintDetails : clsDotMatrixCommand
    {
        
        private bool IS_LASER = false;
        private bool IS_PAAKA = false;
        private bool IS_IGST = false;

        #region -- function AddColumns --

        #region -- function AddColumns --
        private StringBuilder AddColumns(RBT objRbt)
        {
            StringBuilder sb = new StringBuilder();

            // Only the IGST credit note kind sets IS_IGST; the flag is passed to
            // removeCsgtSgstColumn here and again in getDetails.
            if (objRbt.F_EXUP == clsRbtEntryMember.F_EXUP_CREDIT_NOTE_IGST)
            {
                IS_IGST = true;
            }
            else
            {
                IS_IGST = false;
            }


            System.Data.DataTable dtbl = clsSpsColSetting.getSpscolSettingTable_CreditNote();
            dtbl = clsDataTableWork.removeCsgtSgstColumn(IS_IGST, dtbl);

            string columnString = "";
            string columnString1 = "";

            int breadth = 0;
            int totalBreadth = 0;

            for (int cn = 0; cn < dtbl.Rows.Count; cn++)
            {
                // In the settings rows, index 4 holds the column width and index 3 the heading
                // text; getDetails also reads index 2 for the source field and index 6 for
                // alignment.
                breadth = Convert.ToInt32(dtbl.Rows[cn].ItemArray[4]);

                totalBreadth += breadth;

                List<string> columns = clsStringFormating.formatString(dtbl.Rows[cn].ItemArray[3].ToString(), breadth);
                // A one-line heading goes in the lower row and leaves the upper row blank, so
                // headings of one or two lines share a common bottom line.
                if (clsStringFormating.IsHasTwoRow(columns) == false)
                {
                    columnString = columnString + "│" + " ".PadLeft(breadth, ' ');
                    columnString1 = columnString1 + "│" + columns[0].Trim().PadRight(breadth, ' ');
                }
                else
                {
                    columnString = columnString + "│" + columns[0].Trim().PadRight(breadth, ' ');
                    columnString1 = columnString1 + "│" + columns[1].Trim().PadRight(breadth, ' ');
                }
            }


            // Column Underline
            string StrUnderline = "";
            string StrUnderline2 = "";
            if (IS_PAAKA)
            {
                StrUnderline = "".PadLeft(136, '─');
                StrUnderline2 = "".PadLeft(136, '─');
            }
            else
            {
                StrUnderline = "".PadLeft(112, '─');
                StrUnderline2 = "".PadLeft(112, '─');
            }
            string trimedColumn = columnString;
            // Starts at 1 to skip the leading separator. A │ at index i lands at i - 1 once
            // Remove(0, 1) drops that leading character, so the ┬ and ┼ joints sit under it. For
            // widths 5 and 8, the second │ is at index 6 and gets its joint at 5.
            for (int i = 1; i < columnString.Length; i++)
            {
                if (columnString[i] == '│')
                {
                    StrUnderline = clsStringFormating.ReplaceAt(StrUnderline, i - 1, 1, "┬");
                    StrUnderline2 = clsStringFormating.ReplaceAt(StrUnderline2, i - 1, 1, "┼");
                }
            }

            trimedColumn = trimedColumn.Replace("│", "");

            if (IS_PAAKA)
            {
                sb.AppendLine(cpi15_on + StrUnderline);
            }
            else
            {
                sb.AppendLine(cpi12_on + StrUnderline);
            }

            // The upper heading row is printed only when at least one heading needed two lines;
            // otherwise that row would be all spaces.
            if (trimedColumn.Trim() != "")
            {
                sb.AppendLine(columnString.Remove(0, 1));
            }
            sb.AppendLine(columnString1.Remove(0, 1));

            if (IS_PAAKA)
            {
                sb.AppendLine(cpi15_on + StrUnderline2);
            }
            else
            {
                sb.AppendLine(cpi12_on + StrUnderline2);
            }

            return sb;

        }
        #endregion

        #endregion

        #region -- function getDetails --

        internal StringBuilder getDetails(RBT objRbt, int pageSize)
        {
            // Value throws if BNAME_ID is null, and the firm flag must be known before AddColumns
            // picks its width.
            IS_PAAKA = clsStaticMember.getFirmPakka(objRbt.BNAME_ID.Value);

            clsPrinterStaticMember.getDetailByBnameId(objRbt.BNAME_ID.Value);
            IS_LASER = clsPrinterStaticMember.F_PRINTER == 'D' ? false : true;

            StringBuilder HEADER_ = new clsCreditNotePrintHeader().getHeader(objRbt, pageSize);
            StringBuilder COLUMN_ = AddColumns(objRbt);
            StringBuilder FOOTER = new clsCreditNotePrintFooter().getFooter(objRbt, pageSize);

            // The header counts as one fewer line than its newline count, plus every newline in
            // the column heading; the sum is the fixed overhead used in the page checks and in the
            // remaining-row count.
            int TOT_LINE_IN_HEADER = (Regex.Matches(HEADER_.ToString(), Environment.NewLine).Count - 1) + (Regex.Matches(COLUMN_.ToString(), Environment.NewLine).Count);
            int TOT_LINE_IN_FOOTER = (Regex.Matches(FOOTER.ToString(), Environment.NewLine).Count);

            StringBuilder sbFormated = new StringBuilder();

            #region -- get Product List --
            RPT objRpt = new RPT();
            objRpt.F_ENTRY = clsRptEntryMember.F_ENTRY_GOODS_RETURN_FROM_PARTY_SALE_BASE;
            objRpt.AMS_ID = objRbt.AMS_ID;
            objRpt.BNAME_ID = objRbt.BNAME_ID.Value;
            objRpt.M_ID = objRbt.M_ID.Value;
            objRpt.F_CRNOTE = objRbt.F_CRNOTE;
            objRpt.F_CRDATE = objRbt.F_DATE;

            DataTable productlist = objRpt.getGdrProductListForCreditNote_ModifyMode();
            #endregion

            DataRow product = null;
            string strAdr = "";
            int countLine = 0;
            decimal currGrandTotal = 0;
            bool FIRST_TIME = true;

            // Uses the same settings as the heading; IS_IGST was set by the AddColumns call above,
            // so the same tax columns are dropped here.
            System.Data.DataTable dtbl = clsSpsColSetting.getSpscolSettingTable_CreditNote();
            dtbl = clsDataTableWork.removeCsgtSgstColumn(IS_IGST, dtbl);

            int pageno = 0;
            for (int i = 0; i < productlist.Rows.Count; i++)
            {
                countLine += 1;
                strAdr = "";
                product = productlist.Rows[i];

                // The running total includes the current row before any header for that row is
                // written.
                decimal productAmt = Convert.ToDecimal(product["F_GSTAMT"]);

                currGrandTotal += productAmt;

                if (FIRST_TIME == true)
                {
                    pageno=pageno+1;
                    sbFormated.Append(cpi15_off);
                    sbFormated.Append(new clsCreditNotePrintHeader().getHeader(objRbt, pageSize).ToString());
                    sbFormated.Append(AddColumns(objRbt).ToString());
                    // currGrandTotal already includes this row, so subtracting productAmt gives
                    // the total of the earlier pages. With rows of 100 and 200 on page one and 50
                    // opening page two, this prints 300. The extra line counts toward the page.
                    if (pageno > 1)
                    {
                        sbFormated.AppendLine("Total Carried Forward From Previous Page-->" + (currGrandTotal - productAmt));
                        countLine += 1;
                    }
                    FIRST_TIME = false;

                }


                // Checked after the row is counted, with 3 lines kept for the carried-forward
                // block. A full page flags the next row to open a new page. A pageSize other than
                // 6, 8 or 12 never breaks.
                if (pageSize == 6 && (countLine + TOT_LINE_IN_HEADER + 3 >= LinesIn6Inch))
                {
                    FIRST_TIME = true;
                    countLine = 0;
                }
                else if (pageSize == 8 && (countLine + TOT_LINE_IN_HEADER + 3 >= LinesIn8Inch))
                {
                    FIRST_TIME = true;
                    countLine = 0;
                }
                else if (pageSize == 12 && (countLine + TOT_LINE_IN_HEADER + 3 >= LinesIn12Inch))
                {
                    FIRST_TIME = true;
                    countLine = 0;
                }


                for (int j = 0; j < dtbl.Rows.Count; j++)
                {
                    string s = "";

                    int breadth;
                    string col_align;
                    try
                    {
                        // A source field written as two names joined by + prints their sum when
                        // F_TAX is true, and Nil otherwise.
                        if (dtbl.Rows[j].ItemArray[2].ToString().Contains("+"))
                        {
                            //add cgst and sgst 

                            string field1, field2 = "";
                            field1 = dtbl.Rows[j].ItemArray[2].ToString().Split(new char[] { '+' })[0].ToString();
                            field2 = dtbl.Rows[j].ItemArray[2].ToString().Split(new char[] { '+' })[1].ToString();

                            if (Convert.ToBoolean(product["F_TAX"]) == true)
                            {
                                s = (Convert.ToDecimal(product[field1]) + Convert.ToDecimal(product[field2])).ToString();
                            }
                            else
                            {
                                s = "Nil";
                            }
                        }
                        else
                        {
                            s = product[dtbl.Rows[j].ItemArray[2].ToString()].ToString();
                        }
                        breadth = Convert.ToInt32(dtbl.Rows[j].ItemArray[4]);
                        col_align = dtbl.Rows[j].ItemArray[6].ToString();
                        strAdr = strAdr + "│" + clsStringFormating.removeIfMoreThanLength(s, breadth, col_align);
                    }
                    catch
                    {
                        // If the lookup or conversion for a column fails, the column gets the
                        // 1-based row number, right-aligned to its width, instead of a value.
                        strAdr = strAdr + (i + 1).ToString().PadLeft(Convert.ToInt32(dtbl.Rows[j].ItemArray[4]), ' ');
                    }
                }

                // Dot matrix rows are wrapped in underline on and off codes; laser rows are
                // printed as they are.
                if (IS_LASER)
                {
                    sbFormated.AppendLine(strAdr);
                }
                else
                {
                    sbFormated.AppendLine(underline_on + strAdr + underline_off);
                }
                // Runs after a row that filled the page, except the last row, whose page takes the
                // footer instead. The rule, total and rule lines match the 3 lines the page check
                // reserves, and the total includes this row.
                if (FIRST_TIME == true && i < productlist.Rows.Count - 1)
                {
                    sbFormated.AppendLine("".PadLeft(136, '─'));
                    sbFormated.AppendLine("Total Carried Forward To Next Page-->" + (currGrandTotal));
                    sbFormated.AppendLine("".PadLeft(136, '─'));
                    sbFormated.AppendLine(formfeed);
                }
            }


            string columnSepratorLine = "";
            string spaceSepratorLine = "";
            if (IS_PAAKA)
            {
                columnSepratorLine = "".PadLeft(136, '─');
                spaceSepratorLine = "".PadLeft(136, ' ');
            }
            else
            {
                columnSepratorLine = "".PadLeft(112, '─');
                spaceSepratorLine = "".PadLeft(112, ' ');
            }

            // Uses the separator positions of the last row. Data rows keep their leading │, so no
            // offset is needed here. An empty product list leaves these lines without separators.
            for (int x = 0; x < strAdr.Length; x++)
            {
                if (strAdr[x] == '│')
                {
                    spaceSepratorLine = clsStringFormating.ReplaceAt(spaceSepratorLine, x, 1, "│");
                    columnSepratorLine = clsStringFormating.ReplaceAt(columnSepratorLine, x, 1, "┴");
                }
            }

            int def_line_in_page = 0;

            // Any size other than 6 or 8 counts as a 12-inch page here.
            if (pageSize == 6) def_line_in_page = LinesIn6Inch;
            else if (pageSize == 8) def_line_in_page = LinesIn8Inch;
            else def_line_in_page = LinesIn12Inch;

            // A countLine of 0 after at least one row means the last row filled its page, so no
            // room is left. Otherwise the free lines are the page length minus the rows and the
            // header overhead.
            int RemainingRow = (countLine == 0 && productlist.Rows.Count > 0) ? 0 : (def_line_in_page - (countLine + TOT_LINE_IN_HEADER));

            // When the footer fits, blank lines push it to the bottom before the ┴ closing rule;
            // on laser these are lines of │ so the column borders continue. Otherwise a form feed
            // moves the closing rule and footer to a new page.
            if (RemainingRow >= TOT_LINE_IN_FOOTER)
            {
                for (int i = 0; i < (RemainingRow - TOT_LINE_IN_FOOTER); i++)
                {
                    if (IS_LASER)
                        sbFormated.AppendLine(spaceSepratorLine);
                    else
                        sbFormated.AppendLine("");
                }
                sbFormated.AppendLine(columnSepratorLine);
                sbFormated.Append(FOOTER.ToString());
            }
            else
            {
                sbFormated.AppendLine(formfeed);
                sbFormated.AppendLine(columnSepratorLine);
                sbFormated.Append(FOOTER.ToString());
            }
            sbFormated.Append(formfeed);

            return sbFormated;

        }

        #endregion

    }

    #endregion

}
