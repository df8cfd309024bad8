/*
 * Renders a sale bill or packing slip as paged printer text. getDetails picks the column settings
 * (packing-slip settings, per-style settings for pakka firms, or estimate settings) and drops the
 * GST columns that do not apply to the bill type. It then walks the item rows, starting each page
 * with a fresh header and caption block and writing a carried-forward total wherever a page break
 * falls between rows. Breaks come from counting printed lines against the line count of the 6, 8
 * or 12 inch page. The footer is padded down to the foot of the last page, or moved to a page of
 * its own. AddColumns runs again for every page and reads the fields set at the top of getDetails.
 */
using GstBilling.AppClass;
using GstBilling.CustomBindControl;
using GstBilling.DbClass;
using GstBilling.EntryStaticMember;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using System.Text.RegularExpressions;
using System.Data;
using System.Text;
using GstBilling.MemoryTable;

namespace GstBilling.Printing
{
    class clsSalePrintDetails : clsDotMatrixCommand
    {
        /// <summary>
        /// Reused for each item row to look up how many MRP entries its product has.
        /// </summary>
        private PPT objPpt = new PPT();
        /// <summary>
        /// Nonzero means a packing slip with this serial is being printed; AddColumns then uses the
        /// packing-slip column settings.
        /// </summary>
        private int PackingSlip_SptSerial = 0;
        private bool IS_LASER;
        private bool IS_PAAKA;
        /// <summary>
        /// Builds the caption block: a top border, up to two caption rows and a border beneath. In
        /// each settings row, ItemArray[3] is the caption and ItemArray[4] the column width.
        /// </summary>
        private StringBuilder AddColumns(SBT objSbt, int _PRINT_STYLE_NO)
        {
            StringBuilder AddColumn = new StringBuilder();
            SPSCOL objSpsCol = new SPSCOL();
            DataTable dtSpsCol;
            if (PackingSlip_SptSerial != 0)
                dtSpsCol = clsSpsColSetting.getSpscolSettingTable_SalePackingSlip();
            else if (IS_PAAKA)
            {
                objSpsCol.SPS_ID = clsStaticMember.getSPS_ID_By_StyleNo(_PRINT_STYLE_NO);
                dtSpsCol = objSpsCol.SelectAllSPSCOL_By_SPS_ID();
            }
            else
                dtSpsCol = clsSpsColSetting.getSpscolSettingTable_SaleEsitmate();

            dtSpsCol = removeCsgtSgstColumn(objSbt, dtSpsCol);
            string strColName = "";
            string strColValue = "";
            int intColRange = 0;
            int tempColLength = 0;
            for (int i = 0; i < dtSpsCol.Rows.Count; i++)
            {
                intColRange = Convert.ToInt32(dtSpsCol.Rows[i].ItemArray[4]);
                tempColLength += intColRange;
                List<string> formateLst = clsStringFormating.formatString(dtSpsCol.Rows[i].ItemArray[3].ToString(), intColRange);
                // A caption that fits on one line goes on the lower row and the upper row is left
                // blank, so one-line and two-line captions share a bottom edge. For example, width
                // 6 with formatString giving "QTY" and a blank second line adds "│      " above
                // and "│QTY   " below.
                if (!IsHasTwoRow(formateLst))
                {
                    strColName = strColName + "│" + " ".PadLeft(intColRange, ' ');
                    strColValue = strColValue + "│" + formateLst[0].Trim().PadRight(intColRange, ' ');

                }
                else
                {
                    strColName = strColName + "│" + formateLst[0].Trim().PadRight(intColRange, ' ');
                    strColValue = strColValue + "│" + formateLst[1].Trim().PadRight(intColRange, ' ');
                }

            }
            string strTemp = "";
            string strRoundTemp = "";
            // Pakka firms get a 136-character border, others 112.
            if (IS_PAAKA)
            {
                strTemp = "".PadLeft(136, '─');
                strRoundTemp = "".PadLeft(136, '─');
            }
            else
            {
                strTemp = "".PadLeft(112, '─');
                strRoundTemp = "".PadLeft(112, '─');
            }
            string strTempCol = strColName;
            // Both caption rows begin with a '│' that is stripped on output, so a bar at index k
            // prints at k-1 and the junction goes there. For widths 5 and 8, the second bar sits
            // at index 6 and the ┬ and ┼ go at 5. Starting at 1 skips the leading bar, which needs
            // no junction.
            for (int k = 1; k < strColName.Length; k++)
            {
                if (strColName[k] == '│')
                {
                    strTemp = clsStringFormating.ReplaceAt(strTemp, k - 1, 1, "┬");
                    strRoundTemp = clsStringFormating.ReplaceAt(strRoundTemp, k - 1, 1, "┼");
                }
            }
            strTempCol = strTempCol.Replace("│", ""); // this two line is for check that any column is exist or not

            if (IS_PAAKA)
            {
                AddColumn.AppendLine(cpi15_on + strTemp);

            }
            else
            {
                AddColumn.AppendLine(cpi15_on + strTemp);
            }
            // When every caption fits on one line, the upper row is blank and is left out, making
            // the block one line shorter.
            if (strTempCol.Trim() != "")
                AddColumn.AppendLine(strColName.Remove(0, 1));
            if (strColValue.Length > 0)
            {
                AddColumn.AppendLine(strColValue.Remove(0, 1));
            }
            if (IS_PAAKA)
            {
                AddColumn.AppendLine(cpi15_on + strRoundTemp);
            }
            else
            {
                AddColumn.AppendLine(cpi15_on + strRoundTemp);
            }
            return AddColumn;
        }
        /// <summary>
        /// Edits dtSpsCol in place and returns it, matching columns by their COL value. The three
        /// IGST bill types lose the CGST and SGST rate and amount columns, and every other bill
        /// type loses the IGST columns.
        /// </summary>
        private DataTable removeCsgtSgstColumn(SBT objSbt, DataTable dtSpsCol)
        {
            if (objSbt.F_BILLTYPE == clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_IGST || objSbt.F_BILLTYPE == clsSbtEntryMember.F_BILLTYPE_DISTRIBUTION_IGST
                || objSbt.F_BILLTYPE == clsSbtEntryMember.F_BILLTYPE_RETAIL_SALE_IGST) //wholsale,disctibution,retail IGST bill
            {
                // Runs from the end so that removing a row does not shift the index of rows still
                // to be checked.
                for (int i = dtSpsCol.Rows.Count - 1; i >= 0; i--)
                {
                    DataRow dr = dtSpsCol.Rows[i];
                    if (dr["COL"].ToString() == "F_CGSTRATE" || dr["COL"].ToString() == "F_SGSTRATE"
                        || dr["COL"].ToString() == "F_CGSTAMT" || dr["COL"].ToString() == "F_SGSTAMT")
                    {
                        dr.Delete();
                    }
                }
            }
            else //for local bill
            {
                for (int i = dtSpsCol.Rows.Count - 1; i >= 0; i--)
                {
                    DataRow dr = dtSpsCol.Rows[i];
                    if (dr["COL"].ToString() == "F_IGSTRATE" || dr["COL"].ToString() == "F_IGST" || dr["COL"].ToString() == "F_IGSTAMT")
                    {
                        dr.Delete();
                    }
                }
            }
            // Commits the deletions so that later loops and Rows.Count no longer see deleted rows,
            // whose fields throw when read.
            dtSpsCol.AcceptChanges();
            return dtSpsCol;
        }

        /// <summary>
        /// Returns the whole print job. With _PackingSlip_SptSerial nonzero, the items come from
        /// the packing slip of that serial on the bill's date and the firm is treated as not pakka;
        /// otherwise they come from the bill's own SPT rows.
        /// </summary>
        internal StringBuilder getDetails(SBT objSbt, int _PRINT_STYLE_NO, int pageSize, int _PackingSlip_SptSerial)
        {
            if (_PackingSlip_SptSerial != 0)  //for packing slip
                IS_PAAKA = false;
            else
                IS_PAAKA = clsStaticMember.getFirmPakka(objSbt.BNAME_ID);
            // Loads this firm's printer setting so that F_PRINTER below belongs to it.
            clsPrinterStaticMember.getDetailByBnameId(objSbt.BNAME_ID);
            if (clsPrinterStaticMember.F_PRINTER == 'D')
                IS_LASER = false;  //for dot matrix 'D'
            else
                IS_LASER = true;  //for laser 'L'

            PackingSlip_SptSerial = _PackingSlip_SptSerial;
            // Header, caption block and footer are rendered here only to count their lines. Each
            // page later gets its own header, which is assumed to have the same height.
            StringBuilder Header = new clsSalePrintHeader().getHeader(_PRINT_STYLE_NO, objSbt, pageSize, PackingSlip_SptSerial);
            StringBuilder columns = AddColumns(objSbt, _PRINT_STYLE_NO);
            StringBuilder Footer = new clsSalePrintFooter().getFooter(_PRINT_STYLE_NO, objSbt, pageSize, PackingSlip_SptSerial);
            // Header line breaks minus one, plus the caption block's line breaks. This is added to
            // the page's item line count in every page-fill test.
            int headerLines = Regex.Matches(Header.ToString(), Environment.NewLine).Count - 1 + Regex.Matches(columns.ToString(), Environment.NewLine).Count;
            int footerLines = Regex.Matches(Footer.ToString(), Environment.NewLine).Count;
            StringBuilder sbFinal = new StringBuilder();
            int linesCount = 0;

            DataTable spsColTable;
            SPSCOL objSpsCol = new SPSCOL();
            // Repeats the settings choice made in AddColumns so that each row's cells follow the
            // same columns, order and widths as the captions.
            if (PackingSlip_SptSerial != 0)
                spsColTable = clsSpsColSetting.getSpscolSettingTable_SalePackingSlip();
            else if (IS_PAAKA)
            {
                objSpsCol.SPS_ID = clsStaticMember.getSPS_ID_By_StyleNo(_PRINT_STYLE_NO);
                spsColTable = objSpsCol.SelectAllSPSCOL_By_SPS_ID();
            }
            else
                spsColTable = clsSpsColSetting.getSpscolSettingTable_SaleEsitmate();

            spsColTable = removeCsgtSgstColumn(objSbt, spsColTable);

            DataTable dtSpt = null;
            SPT objSpt = new SPT();
            if (PackingSlip_SptSerial != 0)
            {
                objSpt.F_DATE = objSbt.F_DATE;
                objSpt.F_SERIAL = PackingSlip_SptSerial;
                dtSpt = objSpt.SelectAllSPT_by_Series();
            }
            else
            {
                objSpt.SBT_ID = objSbt.ID;
                dtSpt = objSpt.SelectAllSPT_by_SbtId();
            }
            // The three GST amount columns become strings on the empty clone before any rows are
            // copied in, so "Free" can later be written into them.
            DataTable temptDt = dtSpt.Clone();
            temptDt.Columns["F_CGSTAMT"].DataType = typeof(string);
            temptDt.Columns["F_SGSTAMT"].DataType = typeof(string);
            temptDt.Columns["F_IGSTAMT"].DataType = typeof(string);
            foreach (DataRow dr in dtSpt.Rows)
            {
                temptDt.ImportRow(dr);
            }
            string lineString = "";
            // totalCarryForwardAmt is the running total up to and including the current row.
            // linesCount counts lines on the current page below the header, and lineCount counts
            // rows printed overall.
            decimal totalCarryForwardAmt = 0;
            bool isNewPage = true;
            int pageCount = 0;
            decimal currentAmt = 0;
            bool isLastCarryForwardDone = false;
            int lineCount = 0;
            for (int j = 0; j < temptDt.Rows.Count; j++)
            {
                linesCount++;
                lineString = "";

                DataRow dr = temptDt.Rows[j];

                //for total carry forword amount
                currentAmt = Convert.ToDecimal(dr["F_CGSTAMT"]) + Convert.ToDecimal(dr["F_IGSTAMT"]);
                // Normal rows add currentAmt and replacement rows subtract it; other kinds leave
                // the total unchanged. The amounts are read before this row's cells may be
                // overwritten with "Free" further down.
                if (dr["F_WHATTODO"].ToString()[0] == clsSptEntryMember.F_WHATTODO_NORMAL)
                    totalCarryForwardAmt += currentAmt;
                else if (dr["F_WHATTODO"].ToString()[0] == clsSptEntryMember.F_WHATTODO_REPLACEMENT)
                    totalCarryForwardAmt -= currentAmt;

                //last product: move to next page when the footer does not fit
                if (!isLastCarryForwardDone && j == temptDt.Rows.Count - 1 && !isNewPage)
                {
                    // If the last row would leave too few lines for the footer, the page is closed
                    // before that row, so the row prints with the footer on the next page. For
                    // example, 60 page lines, headerLines 20 and linesCount 35 leave 5 lines,
                    // fewer than an 8-line footer, so the page breaks. The amount carried leaves
                    // out currentAmt because that row has not been printed yet.
                    int _pageLines = 0;
                    if (pageSize == 6)
                        _pageLines = LinesIn6Inch;
                    else if (pageSize == 8)
                        _pageLines = LinesIn8Inch;
                    else
                        _pageLines = LinesIn12Inch;

                    int linesLeft = _pageLines - (linesCount + headerLines);
                    if (linesLeft < footerLines)
                    {
                        isNewPage = true;
                        linesCount = 0;
                        isLastCarryForwardDone = true;
                        sbFinal.AppendLine("".PadLeft(136, '─'));
                        sbFinal.AppendLine("Total Carried Forward To Next Page-->" + (totalCarryForwardAmt - currentAmt));
                        sbFinal.AppendLine("".PadLeft(136, '─'));
                        sbFinal.AppendLine(formfeed);
                    }
                }

                #region header print
                // Each new page first gets a cpi-off command (15 cpi for pakka, 12 otherwise),
                // then a full header and caption block.
                if (isNewPage)
                {
                    pageCount++;
                    if (IS_PAAKA)
                        sbFinal.Append(cpi15_off);
                    else
                        sbFinal.Append(cpi12_off);
                    sbFinal.Append(new clsSalePrintHeader().getHeader(_PRINT_STYLE_NO, objSbt, pageSize, PackingSlip_SptSerial).ToString());
                    sbFinal.Append(AddColumns(objSbt, _PRINT_STYLE_NO).ToString());

                    //for total carry forword from previous page
                    if (pageCount > 1)
                    {
                        // The current row's amount is already in the total, but the row prints on
                        // this page, so it is taken out of the opening figure.
                        sbFinal.AppendLine("Total Carried Forward From Previous Page-->" + (totalCarryForwardAmt - currentAmt));
                        linesCount++;
                    }
                    isNewPage = false;
                }
                #endregion

                #region for checking next page
                // 3 lines are kept for the carried-forward block written after a row that ends a
                // page.
                if (pageSize == 6)
                {
                    // A pageSize other than 6, 8 or 12 matches none of these tests, so no break is
                    // made between rows.
                    if (linesCount + headerLines + 3 >= LinesIn6Inch)
                    {
                        isNewPage = true;
                        // When the page fills on the last row, the line count is kept so the
                        // footer logic below sees how few lines are left and pushes a footer that
                        // does not fit onto its own page.
                        if (j != temptDt.Rows.Count - 1)
                            linesCount = 0;
                    }
                }
                else if (pageSize == 8)
                {
                    if (linesCount + headerLines + 3 >= LinesIn8Inch)
                    {
                        isNewPage = true;
                        if (j != temptDt.Rows.Count - 1)
                            linesCount = 0;
                    }
                }
                else if (pageSize == 12 && linesCount + headerLines + 3 >= LinesIn12Inch)
                {
                    isNewPage = true;
                    if (j != temptDt.Rows.Count - 1)
                        linesCount = 0;
                }
                #endregion

                //for add no
                objPpt.PMS_ID = Convert.ToInt32(dr["PMS_ID"]);
                //for use double mrp
                if (objPpt.getDoubleMrp().Rows.Count > 1)
                    dr["P_NAME"] = "#" + dr["P_NAME"];

                // A row whose F_WHATTODO is exactly "F" prints "Free" in all three GST amount
                // cells.
                if (dr["F_WHATTODO"].ToString() == "F")
                {
                    dr["F_CGSTAMT"] = "Free";
                    dr["F_SGSTAMT"] = "Free";
                    dr["F_IGSTAMT"] = "Free";
                }

                if (dr["F_WHATTODO"].ToString()[0] == clsSptEntryMember.F_WHATTODO_REPLACEMENT) //print returned value (value will be negative)
                    dr["P_NAME"] = dr["P_NAME"] + " [Return]";

                lineCount++;
                // Each settings row yields one cell. ItemArray[2] names the source column, or two
                // columns joined by '+' whose values are summed; ItemArray[4] is the width and
                // ItemArray[6] the format passed to removeIfMoreThanLength.
                for (int k = 0; k < spsColTable.Rows.Count; k++)
                {
                    try
                    {
                        string _value;
                        if (spsColTable.Rows[k].ItemArray[2].ToString().Contains("+"))
                        {
                            string str1 = spsColTable.Rows[k].ItemArray[2].ToString().Split('+')[0].ToString();
                            string str2 = spsColTable.Rows[k].ItemArray[2].ToString().Split('+')[1].ToString();
                            _value = (Convert.ToDecimal(dr[str1]) + Convert.ToDecimal(dr[str2])).ToString();
                        }
                        else
                            _value = dr[spsColTable.Rows[k].ItemArray[2].ToString()].ToString();
                        int _length = Convert.ToInt32(spsColTable.Rows[k].ItemArray[4]);
                        string _type = spsColTable.Rows[k].ItemArray[6].ToString(); //for formating character
                        lineString = lineString + "│" + clsStringFormating.removeIfMoreThanLength(_value, _length, _type);

                    }
                    catch
                    {
                        // On any failure, such as a source name that is not a column of the row
                        // (the DataRow indexer throws) or "Free" in a summed column, the cell gets
                        // the running row number right-aligned to its width, without a leading
                        // '│'.
                        lineString += lineCount.ToString().PadLeft(Convert.ToInt32(spsColTable.Rows[k].ItemArray[4]), ' ');
                    }
                }
                if (lineString != "")
                {
                    // On dot matrix, each item row is wrapped in underline commands.
                    if (IS_LASER)
                        sbFinal.AppendLine(lineString);
                    else
                        sbFinal.AppendLine(underline_on + lineString + underline_off);
                }

                //for total carry forword to next page
                if (isNewPage && j < temptDt.Rows.Count - 1)
                {
                    // The page filled on this row and more rows follow, so the page ends with the
                    // total so far and a form feed, and the next row opens a new page.
                    sbFinal.AppendLine("".PadLeft(136, '─'));
                    sbFinal.AppendLine("Total Carried Forward To Next Page-->" + totalCarryForwardAmt);
                    sbFinal.AppendLine("".PadLeft(136, '─'));
                    sbFinal.AppendLine(formfeed);
                }

            }
            #region footer value
            // The footer border gets a ┴, and the laser padding rows a │, at each bar position of
            // the last printed row, carrying the column lines down to the footer. Item rows keep
            // their leading bar, so no offset is needed. With no item rows, lineString is empty
            // and both lines stay plain.
            string strtemp = "";
            string strRoundTemp = "";
            if (IS_PAAKA)
            {
                strtemp = "".PadLeft(136, '─');
                strRoundTemp = "".PadLeft(136, ' ');
            }
            else
            {
                strtemp = "".PadLeft(112, '─');
                strRoundTemp = "".PadLeft(112, ' ');
            }
            for (int k = 0; k < lineString.Length; k++)
            {
                if (lineString[k] == '│')
                {
                    strRoundTemp = clsStringFormating.ReplaceAt(strRoundTemp, k, 1, "│");
                    strtemp = clsStringFormating.ReplaceAt(strtemp, k, 1, "┴");
                }
            }
            #region check when last line of product print
            int _pageSize = 0;
            if (pageSize == 6)
                _pageSize = LinesIn6Inch;
            else if (pageSize == 8)
                _pageSize = LinesIn8Inch;
            else
                _pageSize = LinesIn12Inch;

            // Leftover lines are filled so the footer lands at the foot of the page. For example,
            // 60 page lines, headerLines 20 and linesCount 30 leave 10, so an 8-line footer gets 2
            // padding lines, ruled on laser and blank on dot matrix.
            int linesRemain = _pageSize - (linesCount + headerLines);
            if (linesRemain >= footerLines)
            {
                for (int i = 0; i < linesRemain - footerLines; i++)
                {
                    if (IS_LASER)
                        sbFinal.AppendLine(strRoundTemp);
                    else
                        sbFinal.AppendLine("");
                }

                sbFinal.AppendLine(strtemp);
                sbFinal.Append(Footer.ToString());
            }
            else
            {
                // With too few lines left, the footer goes to a page of its own after a form feed,
                // with no repeated header.
                sbFinal.AppendLine(formfeed);
                sbFinal.AppendLine(strtemp);
                sbFinal.Append(Footer.ToString());
            }
            sbFinal.Append(formfeed);
            #endregion

            #endregion

            return sbFinal;
        }

        /// <summary>
        /// Expects formatString to return at least two entries; a blank second entry means the
        /// caption fit on one line.
        /// </summary>
        bool IsHasTwoRow(List<string> lst)
        {
            if (lst[1].Trim() == "")
                return false;
            return true;
        }
    }
}
