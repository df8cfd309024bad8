/*
 * Builds the complete print text of a receipt as a box-drawn table, with a header repeated on
 * every page, a running total of AMOUNT carried between pages, and a footer placed at the bottom
 * of the last page. getDetails is the entry point and sets the IGST, PAAKA and printer flags that
 * AddColumns and removeCsgtSgstColumn read, so those helpers depend on it running first. Column
 * settings are read by position: item 2 is the data column name, item 3 the heading text, item 4
 * the width and item 6 the alignment. Page lengths, pitch commands and formfeed come from the
 * inherited clsDotMatrixCommand members.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using GstBilling.AppClass;
using GstBilling.CustomBindControl;

namespace GstBilling.Printing
{
    class clsUnsaleGoodsReciptPrintingDetails : clsDotMatrixCommand
    {
        /// <summary>
        /// Set in each getDetails call from the printer settings for the firm; true for every
        /// printer code except 'D'. When false, each row is wrapped in underline commands and the
        /// footer padding uses empty lines.
        /// </summary>
        private bool IS_LASER;
        /// <summary>
        /// Chooses the table width, 136 characters when true and 112 when false, together with the
        /// cpi15_on or cpi12_on prefix on the rule lines.
        /// </summary>
        private bool IS_PAAKA = false;
        /// <summary>
        /// getDetails only ever sets this to true, never back to false.
        /// </summary>
        private bool IS_IGST = false; // use in remove csgt/sgst/cgstamt column
        DataTable dtBreakageType; //=> BreakageType Remark for Product Type

        /// <summary>
        /// Returns a block of four lines, or three when no heading wraps: a top rule, one or two
        /// heading rows and a middle rule. The ┬ and ┼ junctions sit under each column separator.
        /// </summary>
        private StringBuilder AddColumns(DbClass.RPT objRpt)
        {
            System.Text.StringBuilder stb1 = new System.Text.StringBuilder();
            DataTable dtHeader = CustomBindControl.clsSpsColSetting.getSpscolSettingTable_UnsalebleGoodRecip();
            dtHeader = removeCsgtSgstColumn(IS_IGST, dtHeader);
            String Header = "";
            String Header2 = "";
            int ColWidth = 0, Width = 0;
            for (int i = 0; i < dtHeader.Rows.Count; i++)
            {
                // Each heading is wrapped to its column width. A one-line heading goes on the
                // lower row, so the text always sits next to the rule beneath it.
                ColWidth = Convert.ToInt32(dtHeader.Rows[i].ItemArray[4]); //4=default width
                Width += ColWidth;
                List<string> lst = AppClass.clsStringFormating.formatString(dtHeader.Rows[i].ItemArray[3].ToString(), ColWidth);
                if (IsHasTwoRow(lst) == false)
                {
                    Header = Header + "│" + " ".PadLeft(ColWidth, ' ');
                    Header2 = Header2 + "│" + lst[0].Trim().PadRight(ColWidth, ' ');
                }
                else
                {
                    Header = Header + "│" + lst[0].Trim().PadRight(ColWidth, ' '); ;
                    Header2 = Header2 + "│" + lst[1].Trim().PadRight(ColWidth, ' '); ;

                }
            }
            // The rules start as plain dashes, and junctions are put in at the separator positions
            // found in Header.
            String TopLine = "", MiddleLine = "";
            if (IS_PAAKA)
            {
                TopLine = "".PadLeft(136, '─');
                MiddleLine = "".PadLeft(136, '─');
            }
            else
            {
                TopLine = "".PadLeft(112, '─');
                MiddleLine = "".PadLeft(112, '─');
            }
            string tempHeader = Header;
            // Header starts with a "│" that is removed before printing, so every later separator
            // shifts left by one, hence i - 1. For example, with widths 5 and 4 the second "│" is
            // at index 6 and becomes ┬ at index 5.
            for (int i = 1; i < Header.Length; i++)
            {
                if (Header[i] == '│')
                {
                    TopLine = AppClass.clsStringFormating.ReplaceAt(TopLine, i - 1, 1, "┬");
                    MiddleLine = AppClass.clsStringFormating.ReplaceAt(MiddleLine, i - 1, 1, "┼");
                }

            }
            // When no heading uses two lines, the upper heading row is all spaces and is left out.
            tempHeader = tempHeader.Replace("│", "");

            if (IS_PAAKA)
            {
                stb1.AppendLine(cpi15_on + TopLine);
            }
            else
            {
                stb1.AppendLine(cpi12_on + TopLine);
            }
            if (tempHeader.Trim() != "")
            {
                stb1.AppendLine(Header.Remove(0, 1));
            }
            stb1.AppendLine(Header2.Remove(0, 1));
            if (IS_PAAKA)
            {
                stb1.AppendLine(cpi15_on + MiddleLine);
            }
            else
            {
                stb1.AppendLine(cpi12_on + MiddleLine);
            }

            return stb1;
        }
        internal StringBuilder getDetails(DbClass.RPT objRpt, int pageSize)
        {
            if (objRpt.F_STHCHAR == clsRptEntryMember.F_STHCHAR_IGST)
            {
                IS_IGST = true;
            }
            dtBreakageType = new clsBreakageType().getBreakageType_Fresh(); //=> BreakageType Remark for Product Type

            IS_PAAKA = clsStaticMember.getFirmPakka(objRpt.BNAME_ID);


            MemoryTable.clsPrinterStaticMember.getDetailByBnameId(objRpt.BNAME_ID);
            IS_LASER = (MemoryTable.clsPrinterStaticMember.F_PRINTER == 'D' ? false : true);
            //header
            StringBuilder stbh = new clsUnsaleGoodsReciptPrintingHeader().getHeader(objRpt, pageSize);
            // The header, columns and footer built here are used to count lines. The header is
            // built again for each page inside the loop.
            StringBuilder stbhcol = AddColumns(objRpt);
            StringBuilder stbFooter = new clsUnsaleGoodsReciptPrintFooter().getFooter(objRpt, pageSize);

            // Newline matches are counted to get how many printed lines each block takes. One is
            // taken off the header count.
            int HeaderLinesRequired = Regex.Matches(stbh.ToString(), Environment.NewLine).Count - 1 + Regex.Matches(stbhcol.ToString(), Environment.NewLine).Count;
            int FooterLinesRequired = Regex.Matches(stbFooter.ToString(), Environment.NewLine).Count;
            StringBuilder stb = new System.Text.StringBuilder();

            int ItemCounter = 0;
            DataTable dtPrintColumn = CustomBindControl.clsSpsColSetting.getSpscolSettingTable_UnsalebleGoodRecip();
           dtPrintColumn =  removeCsgtSgstColumn(IS_IGST, dtPrintColumn);

            DataTable dt = objRpt.getAllRpt_GdrFromPartySaleBase_By_RptNo();

            DataRow dr;
            String ColTempText = "";
            int ColWidth;
            string ColValue = "";
            String ColAlign = "";

            decimal TotalAmount = 0;
            bool Flag_FooterPrintAtBottom = true;
            int pagecounter = 0;
            decimal AmountBeforeNextPage = 0;
            // ItemCounter counts lines used on the current page, not rows. It resets to 0 at each
            // page break and also counts the carried-forward line.
            for (int rowcounter = 0; rowcounter < dt.Rows.Count; rowcounter++)// Main rows                
            {
                ItemCounter++; ColTempText = ""; dr = dt.Rows[rowcounter];

                AmountBeforeNextPage = Convert.ToDecimal(dr["AMOUNT"]);
                TotalAmount += AmountBeforeNextPage;

                if (Flag_FooterPrintAtBottom)//flag to print header
                {
                    pagecounter++;
                    stb.Append(cpi15_off);
                    stb.Append(new clsUnsaleGoodsReciptPrintingHeader().getHeader(objRpt, pageSize).ToString());
                    stb.Append(AddColumns(objRpt).ToString());
                    if (pagecounter > 1)
                    {
                        // TotalAmount already includes the current row, so that row's amount is
                        // taken back out to show the total from earlier pages only.
                        stb.AppendLine("Total Carried Forward From Previous Page-->" + (TotalAmount - AmountBeforeNextPage));
                        ItemCounter++;
                    }

                    Flag_FooterPrintAtBottom = false;
                }

                // The break is decided after a row is counted but before it is written, with 3
                // lines kept for the carried-forward block. That row still goes on the current
                // page, and the next row starts a new page with a fresh header.
                if (pageSize == 6 && (ItemCounter + HeaderLinesRequired + 3) >= LinesIn6Inch)
                {
                    Flag_FooterPrintAtBottom = true;
                    ItemCounter = 0;
                }
                else if (pageSize == 8 && (ItemCounter + HeaderLinesRequired + 3) >= LinesIn8Inch)
                {
                    Flag_FooterPrintAtBottom = true; ItemCounter = 0;

                }
                else if (pageSize == 12 && (ItemCounter + HeaderLinesRequired + 3) >= LinesIn12Inch)
                {
                    Flag_FooterPrintAtBottom = true; ItemCounter = 0;
                }



                for (int j = 0; j < dtPrintColumn.Rows.Count; j++)//Colomn
                {
                    try
                    {
                        // F_STAT holds a one-character breakage type code, which is turned into
                        // its remark text.
                        if (dtPrintColumn.Rows[j].ItemArray[2].ToString() == "F_STAT")
                        {
                            ColValue = getBreakgeTypeRemark(dr[dtPrintColumn.Rows[j].ItemArray[2].ToString()].ToString()[0]);
                        }
                        else if (dtPrintColumn.Rows[j].ItemArray[2].ToString().Contains("+"))
                        {
                            string Col1 = dtPrintColumn.Rows[j].ItemArray[2].ToString().Split('+')[0].ToString();
                            string Col2 = dtPrintColumn.Rows[j].ItemArray[2].ToString().Split('+')[1].ToString();

                            if (Convert.ToBoolean(dr["F_TAX"])) //IF TAXABLE THEN ADD CGST $SGST ELSE RETURN NIL
                            {
                                ColValue = (Convert.ToDecimal(dr[Col1]) + Convert.ToDecimal(dr[Col2])).ToString(); // addition of csgt and sgst
                            }
                            else
                            {
                                ColValue = "Nil";
                            }
                        }
                        else
                        {
                            ColValue = dr[dtPrintColumn.Rows[j].ItemArray[2].ToString()].ToString();
                        }
                        ColWidth = Convert.ToInt32(dtPrintColumn.Rows[j].ItemArray[4]);
                        ColAlign = dtPrintColumn.Rows[j].ItemArray[6].ToString();
                        ColTempText = ColTempText + "│" + AppClass.clsStringFormating.removeIfMoreThanLength(ColValue, ColWidth, ColAlign);
                    }
                    catch
                    {
                        // Any failure while building a cell, such as a missing column, an empty
                        // F_STAT value or an unknown breakage code, puts the 1-based row number
                        // into the cell instead, right-aligned to the column width.
                        ColTempText += (rowcounter + 1).ToString().PadLeft(Convert.ToInt32(dtPrintColumn.Rows[j].ItemArray[4]), ' ');
                    }
                }



                if (IS_LASER)
                {
                    stb.AppendLine(ColTempText);
                }
                else
                {
                    stb.AppendLine(underline_on + ColTempText + underline_off);

                }
                // The carried-forward block is skipped after the last row, because the footer
                // follows there instead. Both branches of the conditional are empty, so the rules
                // are always 136 characters.
                if (Flag_FooterPrintAtBottom && rowcounter < dt.Rows.Count - 1)
                {
                    stb.AppendLine((IS_PAAKA ? "" : "").PadLeft(136, '─'));
                    stb.AppendLine("Total Carried Forward To Next Page-->" + TotalAmount);
                    stb.AppendLine((IS_PAAKA ? "" : "").PadLeft(136, '─'));
                    stb.AppendLine(formfeed);
                }

            }//Loop ends, Main for rows




            String bottomData = "";
            String RowData_withoutLine = "";
            if (IS_PAAKA)
            {
                bottomData = "".PadLeft(136, '─');
                RowData_withoutLine = "".PadLeft(136, ' ');
            }
            else
            {
                bottomData = "".PadLeft(112, '─');
                RowData_withoutLine = "".PadLeft(112, ' ');
            }
            // The closing rule takes its junction positions from the last row written. That row
            // keeps its leading "│", so no offset is needed here. With no rows, the rule has no
            // junctions.
            for (int i = 0; i < ColTempText.Length; i++)
            {
                if (ColTempText[i] == '│')
                {
                    RowData_withoutLine = AppClass.clsStringFormating.ReplaceAt(RowData_withoutLine, i, 1, "│");
                    bottomData = AppClass.clsStringFormating.ReplaceAt(bottomData, i, 1, "┴");
                }
            }


            //footer will be print in mid
            int pageLines = 0;

            // Any pageSize other than 6 or 8 is treated as 12-inch paper.
            if (pageSize == 6) pageLines = LinesIn6Inch;
            else if (pageSize == 8) pageLines = LinesIn8Inch;
            else pageLines = LinesIn12Inch;


            // ItemCounter of 0 with rows present means a page break fired on the last row, so
            // nothing is left on that page and the footer moves to a new page. For example, with
            // pageLines 66, 20 header lines, 30 item lines and a 10-line footer, linesRemain is 16
            // and 6 padding lines are added.
            int linesRemain = (ItemCounter == 0 && dt.Rows.Count > 0) ? 0 : pageLines - (ItemCounter + HeaderLinesRequired);
            if (linesRemain >= FooterLinesRequired)
            {
                //--adding lines if footer is in between

                for (int i = 0; i < linesRemain - FooterLinesRequired; i++)
                {
                    // Laser output pads with rows of column separators so the table borders reach
                    // the footer, and dot-matrix output pads with empty lines.
                    if (IS_LASER)
                    {
                        stb.AppendLine(RowData_withoutLine);
                    }
                    else
                    {
                        stb.AppendLine("");

                    }
                }

                stb.AppendLine(bottomData);
                stb.Append(stbFooter.ToString());

            }
            else
            {
                //insert page in between
                stb.AppendLine(formfeed);
                stb.AppendLine(bottomData);
                stb.Append(stbFooter.ToString());

            }
            // The final formfeed ends the document whichever branch placed the footer.
            stb.Append(formfeed);


            return stb;

        }

        /// <summary>
        /// Expects formatString to return at least two entries. True when the second line of the
        /// wrapped heading has text.
        /// </summary>
        private bool IsHasTwoRow(List<string> lst)
        {
            if (lst[1].Trim() == "") return false;
            else return true;
        }
        /// <summary>
        /// Changes the table passed in and returns it. With IsIgst true it drops the CGST and SGST
        /// rate and amount columns; otherwise it drops the IGST columns.
        /// </summary>
        DataTable removeCsgtSgstColumn(bool IsIgst, DataTable dtSpsCol)
        {
            if (IsIgst) //remove csgt/sgst/csgtamt/sgstamt
            {
                // The loop runs backwards so that deleting rows that are removed at once does not
                // skip the row after them. AcceptChanges then physically removes rows that were
                // only marked as deleted.
                for (int i = dtSpsCol.Rows.Count - 1; i >= 0; i--)
                {
                    DataRow dr = dtSpsCol.Rows[i];
                    if (dr["COL"].ToString() == "F_CGSTRATE" || dr["COL"].ToString() == "F_SGSTRATE" || dr["COL"].ToString() == "F_CGSTAMT" || dr["COL"].ToString() == "F_SGSTAMT")//remove row from datatable
                    {
                        dr.Delete();
                    }
                }
            }
            else
            {
                for (int i = dtSpsCol.Rows.Count - 1; i >= 0; i--)
                {
                    DataRow dr = dtSpsCol.Rows[i];
                    if (dr["COL"].ToString() == "F_IGSTRATE" || dr["COL"].ToString() == "F_IGST" || dr["COL"].ToString() == "F_IGSTAMT")//remove row from datatable
                    {
                        dr.Delete();
                    }
                }

            }
            dtSpsCol.AcceptChanges();
            return dtSpsCol;
        }
        /// <summary>
        /// Needs the ID column to be typed as char. First throws when no breakage type matches, and
        /// that exception is caught by the cell builder in getDetails.
        /// </summary>
        string getBreakgeTypeRemark(char ID)
        {
            return dtBreakageType.AsEnumerable()
            .Where(r => r.Field<char>("ID") == ID)
            .Select(r => r.Field<string>("TXT")).First();

        }
    }
}
