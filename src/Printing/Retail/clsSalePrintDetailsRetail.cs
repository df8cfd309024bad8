/*
 * Renders the item section of a retail sale bill as printer text. It combines a header from
 * clsSalePrintHeaderRetail, a column block built from print-style column settings, one line per
 * bill item (SPT rows of the SBT id) and a footer from clsSalePrintFooterRetail. The column set
 * comes from the style's SPSCOL rows for a pakka firm, or from the estimate settings otherwise.
 * CGST/SGST or IGST columns are then dropped by bill type. getDetails paginates with
 * carried-forward totals and fills the last page so the footer sits at the bottom. It sets
 * IS_PAAKA and IS_LASER before AddColumns reads them.
 */
using GstBilling.AppClass;
using GstBilling.CustomBindControl;
using GstBilling.MemoryTable;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Db = GstBilling.DbClass;

namespace GstBilling.Printing.Retail
{
    class clsSalePrintDetailsRetail : clsDotMatrixCommand
    {
        /// <summary>
        /// Laser output prints detail rows plainly. Dot matrix output wraps each row in underline
        /// codes and leaves the last page's filler lines blank.
        /// </summary>
        bool IS_LASER;
        /// <summary>
        /// Reused for every item row to look up that product's MRP rows by PMS_ID.
        /// </summary>
        Db.PPT objPpt = new Db.PPT();
        /// <summary>
        /// Chooses where the column settings come from. AddColumns relies on getDetails setting it
        /// first.
        /// </summary>
        bool IS_PAAKA;
        /// <summary>
        /// Builds the two caption rows and the rules around them. Each column adds '│' plus its
        /// width to both rows. A one-line caption goes on the lower row with blanks above it; a
        /// two-line caption fills both rows. For example, widths 5 and 10 with one-line captions
        /// give a blank upper row "│     │          ".
        /// </summary>
        StringBuilder AddColumns(Db.SBT objSbt, int _PRINT_STYLE_NO)
        {
            StringBuilder sb = new StringBuilder();
            Db.SPSCOL objSpscol = new Db.SPSCOL();
            DataTable dt;
            if (IS_PAAKA)
            {
                objSpscol.SPS_ID = clsStaticMember.getSPS_ID_By_StyleNo(_PRINT_STYLE_NO);
                dt = objSpscol.SelectAllSPSCOL_By_SPS_ID();
            }
            else
                dt = clsSpsColSetting.getSpscolSettingTable_SaleEsitmate();

            // Uses the same column filtering as getDetails, so the captions line up with the
            // detail cells.
            dt = removeCsgtSgstColumn(objSbt, dt);

            string columnRow = "", valueRow = "";
            int ColLen = 0, TotalLineLenght = 0;

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // ItemArray[4] is the column width and ItemArray[3] the caption text.
                ColLen = Convert.ToInt32(dt.Rows[i].ItemArray[4]);
                TotalLineLenght = TotalLineLenght + ColLen;

                List<string> lstColHeader = clsStringFormating.formatString(dt.Rows[i].ItemArray[3].ToString(), ColLen);

                if (!IsHasTwoRow(lstColHeader))
                {
                    columnRow = columnRow + '│' + " ".PadLeft(ColLen, ' ');
                    valueRow = valueRow + '│' + lstColHeader[0].Trim().PadRight(ColLen, ' ');
                }
                else
                {
                    columnRow = columnRow + '│' + lstColHeader[0].Trim().PadRight(ColLen, ' ');
                    valueRow = valueRow + '│' + lstColHeader[1].Trim().PadRight(ColLen, ' ');
                }
            }

            string colLine = "";
            string colLine2 = "";
            if (IS_PAAKA)
            {
                colLine = "".PadLeft(112, '─');
                colLine2 = "".PadLeft(112, '─');
            }
            else
            {
                colLine = "".PadLeft(112, '─');
                colLine2 = "".PadLeft(112, '─');
            }

            string colLineTop = columnRow;
            // Each '│' at index i in columnRow marks index i-1 of both rules, because the leading
            // '│' is removed when the row is printed. For example, a separator at index 6 becomes
            // ┬ and ┼ at index 5, where that separator appears in the printed row.
            for (int i = 1; i < columnRow.Length; i++)
            {
                if (columnRow[i] == '│')
                {
                    colLine = clsStringFormating.ReplaceAt(colLine, i - 1, 1, "┬");
                    colLine2 = clsStringFormating.ReplaceAt(colLine2, i - 1, 1, "┼");
                }
            }
            // If the upper row holds only spaces (all captions fit on one line), it is not
            // printed.
            colLineTop = colLineTop.Replace("│", "");
            if (IS_PAAKA)
            {
                sb.AppendLine(cpi12_on + colLine);
            }
            else
            {
                sb.AppendLine(cpi12_on + colLine);
            }
            if (colLineTop.Trim() != "")
            {
                sb.AppendLine(columnRow.Remove(0, 1));
            }
            if (valueRow.Length > 0)
            {
                sb.AppendLine(valueRow.Remove(0, 1));
            }
            if (IS_PAAKA)
            {
                sb.AppendLine(cpi12_on + colLine2);
            }
            else
            {
                sb.AppendLine(cpi12_on + colLine2);
            }
            return sb;
        }

        /// <summary>
        /// Works on the passed table in place and returns it. IGST bill types lose the CGST/SGST
        /// rate and amount columns; all other types lose the IGST columns. Looping from the end
        /// keeps the remaining indices valid when Delete removes a newly added row outright.
        /// AcceptChanges then removes rows marked deleted, so later loops never read them.
        /// </summary>
        private DataTable removeCsgtSgstColumn(Db.SBT objSbt, DataTable dtSpsCol)
        {
            if (objSbt.F_BILLTYPE == clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_IGST || objSbt.F_BILLTYPE == clsSbtEntryMember.F_BILLTYPE_DISTRIBUTION_IGST
                || objSbt.F_BILLTYPE == clsSbtEntryMember.F_BILLTYPE_RETAIL_SALE_IGST)
            {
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
            else
            {
                for (int i = dtSpsCol.Rows.Count - 1; i >= 0; i--)
                {
                    DataRow dr = dtSpsCol.Rows[i];
                    if (dr["COL"].ToString() == "F_IGSTRATE" || dr["COL"].ToString() == "F_IGST"
                        || dr["COL"].ToString() == "F_IGSTAMT")
                    {
                        dr.Delete();
                    }
                }
            }
            dtSpsCol.AcceptChanges();
            return dtSpsCol;
        }

        //------------------------------Get Details---------------------------
        internal StringBuilder getDetails(Db.SBT objSbt, Int32 _PRINT_STYLE_NO, int pageSize)
        {
            // Both flags must be set here, before AddColumns runs, because it reads them.
            IS_PAAKA = clsStaticMember.getFirmPakka(objSbt.BNAME_ID);

            clsPrinterStaticMember.getDetailByBnameId(objSbt.BNAME_ID);
            IS_LASER = clsPrinterStaticMember.F_PRINTER == 'D' ? false : true;

            //*********************Header section************************
            StringBuilder strHeader = new clsSalePrintHeaderRetail().getHeader(_PRINT_STYLE_NO, objSbt, pageSize);
            //*******************Columns Section*************************
            StringBuilder strColumnSection = AddColumns(objSbt, _PRINT_STYLE_NO);
            //***********************Footer section**********************
            StringBuilder strFooter = new clsSalePrintFooterRetail().getFooter(_PRINT_STYLE_NO, objSbt, pageSize);

            // Header and columns are built here only to count their lines, with the header reduced
            // by one. Each page start rebuilds them inside the loop.
            int HeaderLines = Regex.Matches(strHeader.ToString(), Environment.NewLine).Count - 1
                   + Regex.Matches(strColumnSection.ToString(), Environment.NewLine).Count;

            int FooterLines = Regex.Matches(strFooter.ToString(), Environment.NewLine).Count;

            StringBuilder strPrint = new StringBuilder();
            int detailLines = 0;

            DataTable dtPpt;
            Db.SPSCOL objSpscol = new Db.SPSCOL();
            // Same column selection and filtering as AddColumns, so each detail cell matches a
            // caption column.
            if (IS_PAAKA)
            {
                objSpscol.SPS_ID = clsStaticMember.getSPS_ID_By_StyleNo(_PRINT_STYLE_NO);
                dtPpt = objSpscol.SelectAllSPSCOL_By_SPS_ID();
            }
            else
                dtPpt = clsSpsColSetting.getSpscolSettingTable_SaleEsitmate();


            dtPpt = removeCsgtSgstColumn(objSbt, dtPpt);

            //Select SPT
            Db.SPT objSpt = new Db.SPT();
            objSpt.SBT_ID = objSbt.ID;
            DataTable dtSPT = objSpt.SelectAllSPT_by_SbtId();

            // The clone has no rows yet, so its column types can still change. The three amount
            // columns become strings, which lets "Free" be written into them later.
            DataTable dtSptClone = dtSPT.Clone();
            dtSptClone.Columns["F_CGSTAMT"].DataType = typeof(string);
            dtSptClone.Columns["F_SGSTAMT"].DataType = typeof(string);
            dtSptClone.Columns["F_IGSTAMT"].DataType = typeof(string);
            dtSptClone.Columns["P_NAME"].MaxLength = 51;
            foreach (DataRow dr in dtSPT.Rows)
            {
                dtSptClone.ImportRow(dr);
            }
            DataRow drSPT;

            string detailjoin = "";
            bool isPrintHeaderOnceOnly = true;

            Int32 k = 0;
            // Running total of rows not marked "R". It feeds the carried-forward lines.
            decimal ActTotal = 0;
            int ColLen;
            int itemNo = 0;
            for (int i = 0; i < dtSptClone.Rows.Count; i++)
            {
                detailLines++;
                detailjoin = "";
                drSPT = dtSptClone.Rows[i];

                // The running total is taken from the taxable amount, F_CGSTAMT on a local bill and
                // F_IGSTAMT on an IGST bill (the other is 0). Rows with F_WHATTODO "R" are left out
                // of it and are not printed.
                decimal SubTotal = Convert.ToDecimal(drSPT["F_CGSTAMT"]) + Convert.ToDecimal(drSPT["F_IGSTAMT"]);

                if (drSPT["F_WHATTODO"].ToString() != "R")
                {
                    ActTotal = ActTotal + SubTotal;
                }
                if (isPrintHeaderOnceOnly)
                {
                    // k counts pages. From the second page on, the carried-forward line prints
                    // ActTotal minus the current row's SubTotal. For example, if rows of 100 and
                    // 50 end page one and the next row is 30, the line shows 150. That line counts
                    // as a detail line.
                    k++;

                    //********Header****************
                    strPrint.Append(cpi15_off);
                    strPrint.Append(new clsSalePrintHeaderRetail().getHeader(_PRINT_STYLE_NO, objSbt, pageSize).ToString());
                    strPrint.Append(AddColumns(objSbt, _PRINT_STYLE_NO).ToString());
                    if (k > 1)
                    {
                        strPrint.AppendLine("Total Carried Forward From Previous Page-->" + (ActTotal - SubTotal));
                        detailLines++;
                    }
                    isPrintHeaderOnceOnly = false;
                }

                // Once header plus detail lines, with 3 lines kept for the carried-forward block,
                // reach the page length, the next row starts a new page. On the last row
                // detailLines keeps its count so the footer space check below sees how full the
                // page really is.
                if (pageSize == 6)
                {
                    if ((detailLines + HeaderLines + 3) >= LinesIn6Inch)
                    {
                        isPrintHeaderOnceOnly = true;
                        if (i != dtSptClone.Rows.Count - 1)
                        {
                            detailLines = 0;
                        }
                    }
                }
                else if (pageSize == 8)
                {
                    if ((detailLines + HeaderLines + 3) >= LinesIn8Inch)
                    {
                        isPrintHeaderOnceOnly = true;
                        if (i != dtSptClone.Rows.Count - 1)
                        {
                            detailLines = 0;
                        }
                    }
                }
                else if (pageSize == 12)
                {
                    if ((detailLines + HeaderLines + 3) >= LinesIn12Inch)
                    {
                        isPrintHeaderOnceOnly = true;
                        if (i != dtSptClone.Rows.Count - 1)
                        {
                            detailLines = 0;
                        }
                    }
                }
                // Runs one lookup per item. A product with more than one MRP row gets its name
                // prefixed with "#".
                objPpt.PMS_ID = Convert.ToInt32(drSPT["PMS_ID"]);
                DataTable dtExpirtyDate = objPpt.getDoubleMrp();
                if (dtExpirtyDate.Rows.Count > 1)
                {
                    drSPT["P_NAME"] = "#" + drSPT["P_NAME"];
                }
                // Runs after SubTotal has been read, because converting "Free" to a decimal would
                // fail. The amounts still count in ActTotal.
                if (drSPT["F_WHATTODO"].ToString() == "F")
                {
                    drSPT["F_CGSTAMT"] = "Free";
                    drSPT["F_SGSTAMT"] = "Free";
                    drSPT["F_IGSTAMT"] = "Free";
                }

                // Rows starting with 'R' leave detailjoin empty, so nothing is printed for them,
                // although detailLines has already counted them.
                if (drSPT["F_WHATTODO"].ToString()[0] != 'R')
                {
                    itemNo++;
                    for (int j = 0; j < dtPpt.Rows.Count; j++)
                    {
                        //Add plus on columns in right align. Ex Discuount column.
                        try
                        {
                            string dotPart = "", decimalPart = "", colValue = "";
                            // A field spec "X+Y" prints the decimal sum of both fields. For
                            // example, values 2 and 1 print 3. ItemArray[2] holds the field spec,
                            // ItemArray[4] the width and ItemArray[6] the alignment.
                            if (dtPpt.Rows[j].ItemArray[2].ToString().Contains("+"))
                            {
                                dotPart = dtPpt.Rows[j].ItemArray[2].ToString().Split('+')[0].ToString();
                                decimalPart = dtPpt.Rows[j].ItemArray[2].ToString().Split('+')[1].ToString();
                                colValue = (Convert.ToDecimal(drSPT[dotPart]) + Convert.ToDecimal(drSPT[decimalPart])).ToString();
                            }
                            else
                                colValue = drSPT[dtPpt.Rows[j].ItemArray[2].ToString()].ToString();

                            ColLen = Convert.ToInt32(dtPpt.Rows[j].ItemArray[4]);
                            string align = dtPpt.Rows[j].ItemArray[6].ToString();

                            // Every cell starts with '│', so a detail row begins with a separator
                            // at index 0.
                            detailjoin = detailjoin + '│' + clsStringFormating.removeIfMoreThanLength(colValue, ColLen, align);
                        }
                        catch
                        {
                            // If the field cannot be read or converted, the printed-row counter
                            // itemNo is shown in that column, padded to its width.
                            detailjoin = detailjoin + itemNo.ToString().PadLeft(Convert.ToInt32(dtPpt.Rows[j].ItemArray[4]), ' ');
                        }
                    }
                }
                if (detailjoin != "")
                {
                    if (IS_LASER)
                    {
                        strPrint.AppendLine(detailjoin);
                    }
                    else
                    {
                        strPrint.AppendLine(underline_on + detailjoin + underline_off);
                    }
                }
                // The three-line carried-forward block matches the 3 lines reserved in the page
                // check. It is written only when more rows follow, and a form feed ends the page.
                if (isPrintHeaderOnceOnly && i < dtSptClone.Rows.Count - 1)
                {
                    strPrint.AppendLine("".PadLeft(112, '─'));
                    strPrint.AppendLine("Total Carried Forward To Next Page-->" + ActTotal);
                    strPrint.AppendLine("".PadLeft(112, '─'));

                    strPrint.AppendLine(formfeed);
                }
            }

            string rPut = "";
            string rPutTop = "";
            if (IS_PAAKA)
            {

                rPut = "".PadLeft(112, '─');
                rPutTop = "".PadLeft(112, ' ');
            }
            else
            {
                rPut = "".PadLeft(112, '─');
                rPutTop = "".PadLeft(112, ' ');
            }

            // Uses the last built detail row to place '│' in the filler line and '┴' in the
            // closing rule, so the column lines run down to the footer. If the last row was an 'R'
            // row, detailjoin is empty and no separators are placed.
            for (int j = 0; j < detailjoin.Length; j++)
            {
                if (detailjoin[j] == '│')
                {

                    rPutTop = clsStringFormating.ReplaceAt(rPutTop, j, 1, "│");
                    rPut = clsStringFormating.ReplaceAt(rPut, j, 1, "┴");
                }
            }

            int totalLine = 0;
            if (pageSize == 6)
            {
                totalLine = LinesIn6Inch;
            }
            else if (pageSize == 8)
            {
                totalLine = LinesIn8Inch;
            }
            else //12
            {
                totalLine = LinesIn12Inch;
            }

            // For example, a 40-line page with 10 header lines and 20 detail lines leaves 10
            // lines. With a 6-line footer, 4 filler lines are written, then the rule, then the
            // footer.
            int rest_line = totalLine - (detailLines + HeaderLines);

            if (rest_line >= FooterLines)
            {
                for (int j = 0; j < rest_line - FooterLines; j++)
                {
                    if (IS_LASER)
                    {
                        strPrint.AppendLine(rPutTop);
                    }
                    else
                    {
                        strPrint.AppendLine("");
                    }
                }
                strPrint.AppendLine(rPut);
                //Finally print footer
                strPrint.Append(strFooter.ToString());
            }
            else
            {
                // When the footer does not fit, it moves to a new page with its rule above it and
                // no filler lines.
                strPrint.AppendLine(formfeed);
                //Finally print footer
                strPrint.AppendLine(rPut);
                strPrint.Append(strFooter.ToString());
            }

            // This final form feed ejects the last page.
            strPrint.Append(formfeed);

            return strPrint;
        }

        /// <summary>
        /// Returns true when the caption's second entry is not blank. formatString must return at
        /// least two entries.
        /// </summary>
        private bool IsHasTwoRow(List<string> lst)
        {
            if (lst[1].Trim() == "")
            {
                return false;
            }
            return true;
        }
    }
}
