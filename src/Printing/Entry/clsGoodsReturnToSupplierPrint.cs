/*
 * Builds and prints a debit note for goods returned to a supplier as one text block, using the
 * printer command strings inherited from clsDotMatrixCommand. printToPrinter stores the page size,
 * then genratePrn loads the return record and sets the firm, laser, pakka and IGST flags that
 * every later step reads. getDetails writes the body page by page. It first renders getHeader and
 * AddColumns only to count their lines, computes a taxable value for each product row, and then
 * renders them again at the top of every page while keeping a running total for the
 * carried-forward lines. getFooter is built once, after ItemCount is set, and goes at the end:
 * either padded down to the bottom of the last page or pushed to a new page after a form feed. The
 * finished text goes either as raw text to the default printer or through a laser print document.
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
using Microsoft.VisualBasic;
using System.Windows.Forms;
using GstBilling.Calculations;
namespace GstBilling.Printing.Entry
{
    class clsGoodsReturnToSupplierPrint:clsDotMatrixCommand
    {
        /// <summary>
        /// Firm key copied from the loaded record; it drives the printer, firm, firm-name and
        /// jurisdiction lookups.
        /// </summary>
        int BNAME_ID = 0;
        /// <summary>
        /// True for any printer type other than 'D'. It selects the laser print path and the wider
        /// or differently spaced laser layouts.
        /// </summary>
        bool IS_LASER = false;
        /// <summary>
        /// Comes from the firm's pakka setting. It selects the 136-wide cpi15 table rules and adds
        /// the exempt amount, the per-slab tax lines, and the jurisdiction and signatory lines to
        /// the footer.
        /// </summary>
        bool IS_PAAKA = false;
        /// <summary>
        /// Set in genratePrn when the record's F_EXUP equals the IGST constant. It drops the
        /// CGST/SGST columns and switches the footer's tax lines to IGST.
        /// </summary>
        bool IS_IGST = false;
        /// <summary>
        /// Return record loaded by genratePrn; every other method reads it, so genratePrn must run
        /// before any of them.
        /// </summary>
        RBT objRbt = null;
        /// <summary>
        /// Page size code compared with the clsDbtEntryMember PAGESIZE constants. getHeader and
        /// getDetails read it, and only printToPrinter assigns it.
        /// </summary>
        int pageSize = 0;
        /// <summary>
        /// Number of product rows. getDetails sets it just before calling getFooter, which prints
        /// it.
        /// </summary>
        int ItemCount = 0;
        /// <summary>
        /// Loads the record, derives the flags and returns the whole document from getDetails. The
        /// pageSize parameter is not stored, while the layout methods read the field, so the field
        /// must be set first, as printToPrinter does. If the field matches none of the PAGESIZE
        /// constants, the header uses the 12-inch setup and rows never break onto new pages.
        /// </summary>
        public StringBuilder genratePrn(int RBT_ID, int pageSize)
        {
            
            objRbt = new RBT();objRbt.ID = RBT_ID;
            objRbt.GetRBTDetailByID();
            // Reading .Value on an empty nullable throws, so a record without a firm stops here.
            BNAME_ID = objRbt.BNAME_ID.Value;
            IS_PAAKA = clsStaticMember.getFirmPakka(objRbt.BNAME_ID.Value);
            // Fills the static printer fields for this firm; the next line reads F_PRINTER from
            // them.
            GstBilling.MemoryTable.clsPrinterStaticMember.getDetailByBnameId(objRbt.BNAME_ID.Value);
            IS_LASER = GstBilling.MemoryTable.clsPrinterStaticMember.F_PRINTER == 'D' ? false : true;
            if (objRbt.F_EXUP == clsDbtEntryMember.F_EXUP_IGST)
            {
                IS_IGST = true;
            }

            return getDetails();
        }
        /// <summary>
        /// Any exception from loading, formatting or printing is caught and shown in a message box
        /// instead of propagating. This includes a copy count too large for Int16.
        /// </summary>
        public void printToPrinter(int RBT_ID, int _pageSize,int noOfCopy)
        {
            try
            {
                // Stored before genratePrn because the layout methods read this field, not the
                // parameter passed on.
                pageSize = _pageSize;
                StringBuilder finalPrn = genratePrn(RBT_ID, pageSize);
                GstBilling.MemoryTable.clsPrinterStaticMember.getDetailByBnameId(BNAME_ID);
                // A new PrinterSettings refers to the system default printer; its name is what the
                // raw dot-matrix path prints to.
                PrinterSettings prntSetting = new PrinterSettings();
                prntSetting.Copies = Convert.ToInt16(noOfCopy);
                string printerName = prntSetting.PrinterName;
                if (IS_LASER == false)
                {
                    // The dot-matrix path sends raw text with unicode characters removed, once for
                    // each requested copy.
                    StringBuilder rawText = clsStringFormating.removeUnicodeChar(finalPrn);
                    for (int copy = 0; copy < prntSetting.Copies; copy++)
                        RawPrinterHelper.Print(printerName,rawText);
                }
                else
                {
                    // Turns the same text into a PrintDocument. The copy count is set on that
                    // document's own settings, because prntSetting is not passed to it.
                    PrintDocument tempLaserPrint = new laserPrint().PrintToLaser(finalPrn,false);
                    tempLaserPrint.PrinterSettings.Copies = Convert.ToInt16(noOfCopy);
                    tempLaserPrint.Print();
                }
                
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Builds the page header: a page-setup command, the firm block, the DEBIT NOTE title and
        /// the note and party block. getDetails calls it once to count lines and again at the top
        /// of every page, and each call reloads the party and firm memory tables.
        /// </summary>
        StringBuilder getHeader()
        {
            StringBuilder prnHeader = new StringBuilder();
            // Any page size other than the 6- and 8-inch constants gets the 12-inch setup string.
            if (pageSize == clsDbtEntryMember.PAGESIZE6)
            {
                prnHeader.AppendLine(page6);    
            }
            else if (pageSize == clsDbtEntryMember.PAGESIZE8)
            {
                prnHeader.AppendLine(page8);
            }
            else 
            {
                prnHeader.AppendLine(page12WithoutFeed);
            }

            // Loads the party into clsAmsMemory and the firm into clsBnameMemory; every line below
            // reads those static fields.
            clsAmsMemory.getDetailById(Convert.ToInt32(objRbt.AMS_ID));
            clsBnameMemory.getDetailByBnameId(BNAME_ID);

         
            // The expanded firm name is centred in 54 columns on laser and 40 on dot matrix; the
            // address line that follows uses 112 and 96.
            if (IS_LASER)
                prnHeader.AppendLine(bold_on + expend_mid_on + clsStringFormating.centeredString(clsBnameMemory.N_NAME, 54) + expend_mid_off + bold_off);
            else
                prnHeader.AppendLine(bold_on + expend_mid_on + clsStringFormating.centeredString(clsBnameMemory.N_NAME, 40) + expend_mid_off + bold_off);


            if (IS_LASER)
                prnHeader.AppendLine(cpi12_on + clsStringFormating.centeredString(clsBnameMemory.N_ADD + ", " + clsBnameMemory.N_CITY, 112) + cpi12_off);
            else
                prnHeader.AppendLine(cpi12_on + clsStringFormating.centeredString(clsBnameMemory.N_ADD + ", " + clsBnameMemory.N_CITY, 96) + cpi12_off);

            // These form two rows of three 30-wide cells. The first row holds FSS No, the first
            // D.L. No and the "HELLO:" value; the second holds GSTIN, the second D.L. No and the
            // mobile number.
            string strFss = clsStringFormating.GetFormatedTextRight("FSS No:" + clsBnameMemory.N_FSSAI, 30);
            string strGst = clsStringFormating.GetFormatedTextRight(" GSTIN:" + clsBnameMemory.N_GSTIN, 30);

            string strDlNo= clsStringFormating.GetFormatedTextRight("D.L. No:" + clsBnameMemory.N_DLNO1, 30);
            string strHallo=clsStringFormating.GetFormatedTextRight("HELLO:" + clsBnameMemory.N_PHOFF, 30);

            string strDlNo2 = clsStringFormating.GetFormatedTextRight("       :" + clsBnameMemory.N_DLNO2, 30);
            string strMob = clsStringFormating.GetFormatedTextRight("     :" + clsBnameMemory.N_MOBILE, 30);

            prnHeader.AppendLine(cpi12_on + strFss + strDlNo + strHallo + cpi12_off);
            prnHeader.AppendLine(cpi12_on +  strGst + strDlNo2 + strMob + cpi12_off);

            if (IS_LASER)
            {
                prnHeader.AppendLine(expend_mid_on + clsStringFormating.centeredString("DEBIT NOTE", 54) + expend_mid_off);
            }
            else
            {
                prnHeader.AppendLine(expend_mid_on + clsStringFormating.centeredString("DEBIT NOTE", 40) + expend_mid_off);
            }
            
            // This rule is 96 characters for both printer types, unlike the 112/136 rules of the
            // table.
            prnHeader.AppendLine(cpi12_on  + "".PadLeft(96, '─') + cpi12_off);

            // Three lines each join a 30-wide left cell (note number, a blank cell, then the date)
            // to a 60-wide party cell (name, address, GSTIN with both D.L. numbers), with '│'
            // between them.
            string strDebitNoteNo = bold_on + clsStringFormating.GetFormatedTextRight("Debit Note No.:" + objRbt.F_DBNOTE, 30) + bold_off;
            string strRightBar1 = clsStringFormating.GetFormatedTextRight("", 30);
            string strDebitNoteDate = bold_on + clsStringFormating.GetFormatedTextRight("          DATE:" + objRbt.F_DATE.ToString("dd/MM/yyyy"), 30) + bold_off;


            string strCompany = bold_on + clsStringFormating.GetFormatedTextRight(clsAmsMemory.A_NAME, 60) + bold_off;
            string strAddress = clsStringFormating.GetFormatedTextRight(clsAmsMemory.A_ADR + ", " + clsAmsMemory.A_CITY, 60);
            string strGstLic = clsStringFormating.GetFormatedTextRight("GSTIN :" + clsAmsMemory.A_GSTIN +" D.L.NO.:"+ clsAmsMemory.A_DL_NO +", " + clsAmsMemory.A_DL_NO2, 60);
            prnHeader.AppendLine(cpi12_on  + strDebitNoteNo + "│" + strCompany + cpi12_off);
            prnHeader.AppendLine(cpi12_on + strRightBar1 + "│" +  strAddress + cpi12_off);
            prnHeader.AppendLine(cpi12_on + strDebitNoteDate + "│" + strGstLic + cpi12_off);

            // Stays empty when the record has no G.R. date, so that field prints as 10 blanks.
            string strGrDate = "";
            if (objRbt.F_DBGRDT != null)
                strGrDate = objRbt.F_DBGRDT.Value.ToString("dd/MM/yyyy");

            prnHeader.AppendLine(cpi12_on + "G.R. No.:->" + clsStringFormating.GetFormatedTextRight(objRbt.F_DBGRNO.ToString(),15) +
                                "    G.R. Date :->" + clsStringFormating.GetFormatedTextRight(strGrDate, 10) +
                                "    Remark :->" + objRbt.F_REMARK.ToString() );
            prnHeader.AppendLine("We are returning the following goods, please settle the same at the earliest.");
            return prnHeader;
        }
        /// <summary>
        /// Builds the table head from the goods-return column settings: a top rule, one or two
        /// header text lines and a middle rule, with junction marks at each column boundary.
        /// Settings column 3 holds the header text and column 4 the width, and the CGST/SGST
        /// columns are removed when IS_IGST is set.
        /// </summary>
        StringBuilder AddColumns()
        {
            StringBuilder Data = new StringBuilder();

            DataTable dt = null;
            dt = clsSpsColSetting.getSpscolSettingTable_GoodsReturnToSupplier();
            dt = clsDataTableWork.removeCsgtSgstColumn(IS_IGST, dt);
            string srtHeader1 = "";
            string strHeader2 = "";
            int width = 0, totalWidth = 0;
            int i = 0;
            // INsert Column
            for (i = 0; i < dt.Rows.Count; i++)
            {
                width = Convert.ToInt32(dt.Rows[i].ItemArray[4]);
                totalWidth = totalWidth + width;
                // formatString splits the header text to fit the width. A header that fits on one
                // line goes on the second line and leaves the first blank, so every title sits
                // directly above the middle rule.
                List<string> strHeader = clsStringFormating.formatString(dt.Rows[i].ItemArray[3].ToString(), width);
                if (clsStringFormating.IsHasTwoRow(strHeader) == false)
                {
                    // Each cell starts with midLine, so both header strings begin with a separator
                    // that is dropped when they are printed.
                    srtHeader1 = srtHeader1 + clsDotMatrixCommand.midLine + " ".PadLeft(width, ' ');
                    strHeader2 = strHeader2 + clsDotMatrixCommand.midLine + strHeader[0].Trim().PadRight(width, ' ');
                }
                else
                {
                    srtHeader1 = srtHeader1 + clsDotMatrixCommand.midLine + strHeader[0].Trim().PadRight(width, ' ');
                    strHeader2 = strHeader2 + clsDotMatrixCommand.midLine + strHeader[1].Trim().PadRight(width, ' ');
                }
            }


            string strTopLine = "";
            string strMidLine = "";
            // Pakka notes use a 136-wide rule under cpi15; the others use 112 under cpi12.
            if (IS_PAAKA)
            {
                strTopLine = "".PadLeft(136, '─');
                strMidLine = "".PadLeft(136, '─');
            }
            else
            {
                strTopLine = "".PadLeft(112, '─');
                strMidLine = "".PadLeft(112, '─');
            }


            string strheaderData = srtHeader1;
            // Starting at 1 skips the leading separator. Each later '│' marks a column boundary,
            // and j - 1 allows for the first character being removed on output. Example: widths 4
            // and 6 give "│    │      "; its second '│' at index 5 prints at index 4, so ┬ and ┼
            // go at 4.
            for (int j = 1; j < srtHeader1.Length; j++)
            {
                if (srtHeader1[j] == '│')
                {
                    strTopLine = clsStringFormating.ReplaceAt(strTopLine, j - 1, 1, "┬");
                    strMidLine = clsStringFormating.ReplaceAt(strMidLine, j - 1, 1, "┼");
                }
            }
            // With the separators removed, an all-blank first line means every header fitted on
            // one line, and that line is left out.
            strheaderData = strheaderData.Replace("│", "");
            if (IS_PAAKA)
            {
                Data.AppendLine(cpi15_on + strTopLine);
            }
            else
            {
                Data.AppendLine(cpi12_on + strTopLine);
            }
            if (strheaderData.Trim() != "")
                Data.AppendLine(srtHeader1.Remove(0, 1));
            Data.AppendLine(strHeader2.Remove(0, 1));

            if (IS_PAAKA)
            {
                Data.AppendLine(cpi15_on + strMidLine);
            }
            else
            {
                Data.AppendLine(cpi12_on + strMidLine);
            }
            return Data;
        }
        /// <summary>
        /// Produces the whole document. It reads the product rows for this note, stores each row's
        /// taxable value, writes the header, column head, rows and page-carry lines for every page,
        /// and finally pads and places the footer. Line counts from a first render of the header,
        /// column head and footer decide where pages break.
        /// </summary>
        StringBuilder getDetails()
        {
            // Rendered here only to count their lines; the loop renders them again for every page.
            StringBuilder strheader = getHeader();
            StringBuilder strColumn = AddColumns();
            // The product query is keyed by the loaded record's note number, note date, M_ID and
            // firm.
            RPT objRpt = new RPT();
            objRpt.F_DBNOTE = objRbt.F_DBNOTE;
            objRpt.F_DBDATE = objRbt.F_DATE;
            objRpt.M_ID = objRbt.M_ID.Value;
            objRpt.BNAME_ID = objRbt.BNAME_ID.Value;
            DataTable dt = objRpt.getProductList_Gdr_To_SupplierChecked();

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = dt.Rows[i];
                //taxable value=(qty*rate)*(Deal/100)-BillDisountInPercentage
                string partyDeal = dr["F_PDEAL"] == DBNull.Value ? "" : dr["F_PDEAL"].ToString();
                decimal taxableAmt= clsTaxableValCalByQntRateDealDisc.getTaxableVal(Convert.ToDecimal(dr["F_DBQNT"]), partyDeal,
                    Convert.ToDecimal(dr["F_PDISC"]), Convert.ToDecimal(dr["F_STRATE"]));
                // The taxable value overwrites F_GSTAMT, so the printed cells for that column and
                // all page totals use this computed value instead of what the query returned.
                dr["F_GSTAMT"] = taxableAmt;
            }


           
            // Set before getFooter because the footer prints this count.
            ItemCount = dt.Rows.Count;
            
            StringBuilder strfooter = getFooter();
           
            // Fixed lines per page: the header's line breaks minus one, plus the column head's
            // line breaks.
            int headerRowCount = Regex.Matches(strheader.ToString(), System.Environment.NewLine).Count - 1 +
                                           Regex.Matches(strColumn.ToString(), System.Environment.NewLine).Count;
            // getFooter always ends with at least four AppendLine calls, so this count is never
            // zero.
            int footerRowCount = Regex.Matches(strfooter.ToString(), System.Environment.NewLine).Count;
            StringBuilder finalString = new StringBuilder();
                
            
            int rowCount = 0;
            // A fresh copy of the same filtered settings drives the row cells, so rows follow the
            // head's column order and widths.
            DataTable colSetting = clsSpsColSetting.getSpscolSettingTable_GoodsReturnToSupplier();
            colSetting = clsDataTableWork.removeCsgtSgstColumn(IS_IGST, colSetting);
            string srtItemRow = "";
            int width = 0;
            // Running total of F_GSTAMT over all pages so far; it is never reset at a page break.
            // Example: with rows of 100, 200 and 300 and a break after the second row, page 1 ends
            // with "To Next Page-->300" and page 2 opens with "From Previous Page-->300" (600 -
            // 300).
            decimal PerPageAmt =0;
            // Starts true so that the first row opens page 1 with its header.
            bool isNewPage = true;
            int NoOfPage = 0;
           
            decimal gstAmt = 0;

            // Each row is counted, its amount added, a page opened if one is pending, the page
            // limit tested, the cells built, and the page closed if the limit was reached. With no
            // product rows nothing is written here, so the output has no header or column head,
            // only the closing part below.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                rowCount = rowCount + 1;
                srtItemRow = "";
                DataRow dr = dt.Rows[i];
                gstAmt = Convert.ToDecimal(dr["F_GSTAMT"]);
                // The amount is added before the header check, so the carried-forward line
                // subtracts the current row's amount to get the previous pages' total.
                PerPageAmt += gstAmt;
                
                ////Add Row
                if (isNewPage == true)
                {
                    NoOfPage = NoOfPage + 1;
                    finalString.Append(clsDotMatrixCommand.cpi15_off);
                    finalString.Append(getHeader().ToString());
                    finalString.Append(AddColumns().ToString());
                    if (NoOfPage > 1)
                    {
                        finalString.AppendLine("Total Carried Forward From Previous Page-->" + (PerPageAmt - gstAmt));
                        // The carried-forward line takes up one row of the page.
                        rowCount = rowCount + 1;
                    }

                    isNewPage = false;
                }
                // A pageSize matching none of the three constants never triggers a break, so all
                // rows stay on one page.
                if (pageSize == clsDbtEntryMember.PAGESIZE6)
                {
                    // The limit is checked after this row is counted, with 3 lines kept for the
                    // carried-forward block. The row still prints on the current page, and the
                    // break happens after it.
                    if (rowCount + headerRowCount + 3 >= clsDotMatrixCommand.LinesIn6Inch)
                    {
                        isNewPage = true; rowCount = 0;
                    }

                }
                else if (pageSize == clsDbtEntryMember.PAGESIZE8)
                {
                    if (rowCount + headerRowCount + 3 >= clsDotMatrixCommand.LinesIn8Inch)
                    {
                        isNewPage = true; rowCount = 0;
                    }

                }
                else if (pageSize == clsDbtEntryMember.PAGESIZE12)
                {
                    if (rowCount + headerRowCount + 3 >= clsDotMatrixCommand.LinesIn12Inch)
                    {
                        isNewPage = true; rowCount = 0;
                    }

                }
                // Settings column 2 names the data column, column 4 gives the width, and column 6
                // is passed to removeIfMoreThanLength together with the value.
                for (int j = 0; j < colSetting.Rows.Count; j++)
                {
                   
                        try
                        {
                            string colName1;
                            string colName2;
                            string item = "";
                            // A name such as "A+B" prints the decimal sum of those two data
                            // columns; only the first two parts are used.
                            if (colSetting.Rows[j].ItemArray[2].ToString().Contains("+"))
                            {
                                colName1 = colSetting.Rows[j].ItemArray[2].ToString().Split('+')[0].ToString();
                                colName2 = colSetting.Rows[j].ItemArray[2].ToString().Split('+')[1].ToString();
                                item = (Convert.ToDecimal(dr[colName1]) + Convert.ToDecimal(dr[colName2])).ToString();
                            }
                            else
                                item = dr[colSetting.Rows[j].ItemArray[2].ToString()].ToString();

                            
                            width = Convert.ToInt32(colSetting.Rows[j].ItemArray[4]);
                            string inWord= colSetting.Rows[j].ItemArray[6].ToString();

                            srtItemRow = srtItemRow + clsDotMatrixCommand.midLine + clsStringFormating.removeIfMoreThanLength(item, width, inWord);
                        }
                        catch
                        {
                       
                                // If anything fails for a cell, such as a name that is not in the
                                // product table or a non-numeric value in a sum, the cell shows
                                // the 1-based row number right-aligned to the column width, with
                                // no separator before it.
                                srtItemRow = srtItemRow + (i + 1).ToString().PadLeft( Convert.ToInt32(colSetting.Rows[j].ItemArray[4]), ' ');
                        }


                }
                // Dot-matrix rows are wrapped in underline_on and underline_off; laser rows are
                // written as they are.
                if (IS_LASER)
                {
                    finalString.AppendLine(srtItemRow);
                }
                else
                {
                    finalString.AppendLine(underline_on + srtItemRow + underline_off);
                }



                //Check Is New Page require
                if (isNewPage == true)
                {
                    // The last row gets no carry-forward block or form feed; the closing section
                    // decides where the footer goes.
                    if (i < dt.Rows.Count - 1)
                    {
                        // These rules are 136 wide whatever IS_PAAKA is.
                        finalString.AppendLine("".PadLeft(136, '─'));
                        finalString.AppendLine("Total Carried Forward To Next Page-->" + PerPageAmt);
                        finalString.AppendLine("".PadLeft(136, '─'));
                        finalString.AppendLine(formfeed);
                    }
                }

            }
            
            string strbottomline = "";
            string finalHeaderItem = "";
            // The closing rule and a blank filler row are sized like the table rules: 136 for
            // pakka, 112 otherwise.
            if (IS_PAAKA)
            {
                strbottomline = "".PadLeft(136, '─');
                finalHeaderItem = "".PadLeft(136, ' ');
            }
            else
            {   
                strbottomline = "".PadLeft(112, '─');
                finalHeaderItem = "".PadLeft(112, ' ');
            }

            // The '│' and '┴' marks copy the separator positions of the last item row at the same
            // indexes, since item rows keep their leading separator. With no rows srtItemRow is
            // empty, and both lines stay plain.
            for (int j = 0; j < srtItemRow.Length; j++)
            {
                if (srtItemRow[j] == '│')
                {
                    finalHeaderItem = clsStringFormating.ReplaceAt(finalHeaderItem, j, 1, "│");
                    strbottomline = clsStringFormating.ReplaceAt(strbottomline, j, 1, "┴");
                }
            }
            // A page size not matching the 6- or 8-inch constants falls back to the 12-inch line
            // count here.
            int _LinesPerPage = 0;
            if (pageSize == clsDbtEntryMember.PAGESIZE6)
            {

                _LinesPerPage = clsDotMatrixCommand.LinesIn6Inch;
            }
            else if (pageSize == clsDbtEntryMember.PAGESIZE8)
            {
                _LinesPerPage = clsDotMatrixCommand.LinesIn8Inch;
            }
            else
            {
                _LinesPerPage = clsDotMatrixCommand.LinesIn12Inch;
            }

            // Lines left on the last page. When the last row itself triggered a break, none are
            // left, and because the footer is never empty it moves to a new page. Example: with 36
            // lines per page, 14 header lines and 10 rows, 12 lines are left, and an 8-line footer
            // gets 4 filler lines above it.
            int _TotalLinesUsedInAPage = (isNewPage && dt.Rows.Count > 0) ? 0 : _LinesPerPage - (rowCount + headerRowCount);
            // When the footer fits, filler lines push it to the bottom of the page. Laser filler
            // continues the column bars, while dot matrix uses empty lines.
            if (_TotalLinesUsedInAPage >= footerRowCount)
            {
                for (int k = 0; k < _TotalLinesUsedInAPage - footerRowCount; k++)
                {
                    if (IS_LASER)
                    {
                        finalString.AppendLine(finalHeaderItem);
                    }
                    else
                    {
                        finalString.AppendLine("");
                    }
                }
                finalString.AppendLine(strbottomline);
                finalString.Append(strfooter.ToString());
            }
            else
            {
                // Otherwise a form feed starts a new page that holds only the bottom rule and the
                // footer, with no header.
                finalString.AppendLine(clsDotMatrixCommand.formfeed);
                finalString.AppendLine(strbottomline);
                finalString.Append(strfooter.ToString());
            }

            // The final form feed ejects the last page.
            finalString.Append(clsDotMatrixCommand.formfeed);

            return finalString;
        }
        /// <summary>
        /// Builds the totals block from the loaded record: the item count and total, per-slab tax
        /// lines for pakka notes, any round-off and the grand total, the amount in words, and
        /// closing lines. It needs the flags from genratePrn and ItemCount to be set first.
        /// </summary>
        StringBuilder getFooter()
        {
            // Sum of the eight slab amounts that the tax lines print after "On Amt.Rs."; pakka
            // notes show it as "Total-->", while non-pakka notes show AMOUNT instead.
            decimal FooterTotal = objRbt.F_TCSG5+
                                    objRbt.F_TCSG12+
                                    objRbt.F_TCSG18+
                                    objRbt.F_TCSG28+
                                    objRbt.F_IGSTAM5+
                                    objRbt.F_IGSTAM12+
                                    objRbt.F_IGSTAM18+
                                    objRbt.F_IGSTAM28;
            // Difference between F_ITOT and the grand total F_TOTAMT. For example, 1000.40 and
            // 1000.00 give 0.40, and 999.60 and 1000.00 give -0.40; only a non-zero value adds the
            // Round Off text.
            decimal RoundOff = (objRbt.F_ITOT - objRbt.F_TOTAMT);
            StringBuilder strfooter = new StringBuilder();
            if (IS_PAAKA)
            {
                if (IS_LASER)
                {
                    strfooter.Append(cpi15_off + "Total No. of Item :" + clsStringFormating.GetFormatedTextLeft( ItemCount.ToString(),5));
                    // The exempt amount F_SGSTAM0 appears only when it is positive. Otherwise
                    // spaces of the same width, 30 here and 25 on dot matrix, keep "Total-->" in
                    // the same place.
                    decimal exempAmt = objRbt.F_SGSTAM0;
                    if (exempAmt > 0)
                    {
                        string exp = ("   Exempted Amt.").PadLeft(20, ' ') + exempAmt.ToString("0.00").PadLeft(10);
                        strfooter.Append(exp);

                    }
                    else
                    {
                        strfooter.Append("".PadLeft(30, ' '));
                    }


                    strfooter.Append(("Total-->").PadLeft(20, ' ') + FooterTotal.ToString().PadLeft(10));
                    strfooter.AppendLine();
                }
                else
                {
                    strfooter.Append(cpi15_off + "Total No. of Item :" + clsStringFormating.GetFormatedTextLeft(ItemCount.ToString(),5));
                    decimal exempAmt = objRbt.F_SGSTAM0;
                    if (exempAmt > 0)
                    {
                        string exp = ("   Exempted Amt.").PadLeft(16, ' ') + exempAmt.ToString("0.00").PadLeft(9);
                        strfooter.Append(exp);

                    }
                    else
                    {
                        strfooter.Append("".PadLeft(25, ' '));
                    }


                    strfooter.Append(("Total-->").PadLeft(20, ' ') + FooterTotal.ToString().PadLeft(10));
                    strfooter.AppendLine();
                }
            }
            else
            {
                // Non-pakka notes show only the item count and AMOUNT on one line, with no tax
                // breakdown.
                strfooter.Append(cpi15_off + "Total No. of Item :" + clsStringFormating.GetFormatedTextLeft(ItemCount.ToString(),5));
                strfooter.AppendLine(("Total-->").PadLeft(50, ' ') + (objRbt.AMOUNT).ToString().PadLeft(10));
            }


            // Tax lines are written only for pakka notes, one for each rate slab whose base amount
            // is positive. Without IGST each line splits CGST and SGST and gives their sum; with
            // IGST it gives the single IGST amount. The laser and dot-matrix versions differ only
            // in spacing and arrow.
            if (IS_PAAKA)
            {
                if (IS_LASER)
                {
                    if (IS_IGST == false)
                    {
                        if (objRbt.F_TCSG5 > 0)
                        {
                            strfooter.AppendLine("On Amt.Rs.   " + clsStringFormating.GetFormatedTextLeft(objRbt.F_TCSG5.ToString("0.00"), 10) +
                                clsStringFormating.GetFormatedTextLeft("CGST @  2.5%  ", 15) +
                                clsStringFormating.GetFormatedTextLeft(objRbt.F_CGST5.ToString("0.00"), 8) +
                                clsStringFormating.GetFormatedTextLeft("SGST @  2.5%  ", 15) +
                                clsStringFormating.GetFormatedTextLeft(objRbt.F_SGST5.ToString("0.00"), 8) +
                                "  -->" + (objRbt.F_CGST5 + objRbt.F_SGST5).ToString("0.00").PadLeft(10));
                        }
                        if (objRbt.F_TCSG12 > 0)
                        {
                            strfooter.AppendLine("On Amt.Rs.   " + clsStringFormating.GetFormatedTextLeft(objRbt.F_TCSG12.ToString("0.00"), 10) +
                                clsStringFormating.GetFormatedTextLeft("CGST @    6%  ", 15) +
                                clsStringFormating.GetFormatedTextLeft(objRbt.F_CGST12.ToString("0.00"), 8) +
                                clsStringFormating.GetFormatedTextLeft("SGST @    6%  ", 15) +
                                clsStringFormating.GetFormatedTextLeft(objRbt.F_SGST12.ToString("0.00"), 8) +
                                "  -->" + (objRbt.F_CGST12 + objRbt.F_SGST12).ToString("0.00").PadLeft(10));
                        }
                        if (objRbt.F_TCSG18 > 0)
                        {
                            strfooter.AppendLine("On Amt.Rs.   " + clsStringFormating.GetFormatedTextLeft(objRbt.F_TCSG18.ToString("0.00"), 10) +
                                clsStringFormating.GetFormatedTextLeft("CGST @    9%  ", 15) +
                                clsStringFormating.GetFormatedTextLeft(objRbt.F_CGST18.ToString("0.00"), 8) +
                                clsStringFormating.GetFormatedTextLeft("SGST @    9%  ", 15) +
                                clsStringFormating.GetFormatedTextLeft(objRbt.F_SGST18.ToString("0.00"), 8) +
                                "  -->" + (objRbt.F_CGST18 + objRbt.F_SGST18).ToString("0.00").PadLeft(10));
                        }
                        if (objRbt.F_TCSG28 > 0)
                        {
                            strfooter.AppendLine("On Amt.Rs.   " + clsStringFormating.GetFormatedTextLeft(objRbt.F_TCSG28.ToString("0.00"), 10) +
                                clsStringFormating.GetFormatedTextLeft("CGST @   14%  ", 15) +
                                clsStringFormating.GetFormatedTextLeft(objRbt.F_CGST28.ToString("0.00"), 8) +
                                clsStringFormating.GetFormatedTextLeft("SGST @   14%  ", 15) +
                                clsStringFormating.GetFormatedTextLeft(objRbt.F_SGST28.ToString("0.00"), 8) +
                                "  -->" + (objRbt.F_CGST28 + objRbt.F_SGST28).ToString("0.00").PadLeft(10));
                        }

                    }
                    else
                    {
                        if (objRbt.F_IGSTAM5 > 0)
                        {
                            strfooter.AppendLine("On Amt.Rs.    " + clsStringFormating.GetFormatedTextLeft(objRbt.F_IGSTAM5.ToString("0.00"), 15) +
                            clsStringFormating.GetFormatedTextLeft("IGST @    5%   ", 15) +
                           clsStringFormating.GetFormatedTextLeft(objRbt.F_IGST5.ToString("0.00"), 10) + "                " +
                           "-->" + (objRbt.F_IGST5).ToString("0.00").PadLeft(10));
                        }
                        if (objRbt.F_IGSTAM12 > 0)
                        {
                            strfooter.AppendLine("On Amt.Rs.    " + clsStringFormating.GetFormatedTextLeft(objRbt.F_IGSTAM12.ToString("0.00"), 15) +
                            clsStringFormating.GetFormatedTextLeft("IGST @   12%   ", 15) +
                           clsStringFormating.GetFormatedTextLeft(objRbt.F_IGST12.ToString("0.00"), 10) + "                " +
                           "-->" + (objRbt.F_IGST12).ToString("0.00").PadLeft(10));
                        }
                        if (objRbt.F_IGSTAM18 > 0)
                        {
                            strfooter.AppendLine("On Amt.Rs.    " + clsStringFormating.GetFormatedTextLeft(objRbt.F_IGSTAM18.ToString("0.00"), 15) +
                            clsStringFormating.GetFormatedTextLeft("IGST @   18%   ", 15) +
                           clsStringFormating.GetFormatedTextLeft(objRbt.F_IGST18.ToString("0.00"), 10) + "                " +
                           "-->" + (objRbt.F_IGST18).ToString("0.00").PadLeft(10));
                        }
                        if (objRbt.F_IGSTAM28 > 0)
                        {
                            strfooter.AppendLine("On Amt.Rs.    " + clsStringFormating.GetFormatedTextLeft(objRbt.F_IGSTAM28.ToString("0.00"), 15) +
                            clsStringFormating.GetFormatedTextLeft("IGST @   28%   ", 15) +
                           clsStringFormating.GetFormatedTextLeft(objRbt.F_IGST28.ToString("0.00"), 10) + "                " + 
                           "-->" + (objRbt.F_IGST28).ToString("0.00").PadLeft(10));
                        }
                    }

                }
                else
                {
                    if (IS_IGST == false)
                    {
                        if (objRbt.F_TCSG5 > 0)
                        {

                            strfooter.AppendLine("On Amt.Rs. " + clsStringFormating.GetFormatedTextLeft(objRbt.F_TCSG5.ToString("0.00"), 10) +
                            clsStringFormating.GetFormatedTextLeft("CGST @  2.5% ", 15) +
                           clsStringFormating.GetFormatedTextLeft(objRbt.F_CGST5.ToString("0.00"), 8) +
                           clsStringFormating.GetFormatedTextLeft("SGST @  2.5% ", 15) +
                           clsStringFormating.GetFormatedTextLeft(objRbt.F_SGST5.ToString("0.00"), 8) +
                           "->" + (objRbt.F_CGST5 + objRbt.F_SGST5).ToString("0.00").PadLeft(10));

                        }
                        if (objRbt.F_TCSG12 > 0)
                        {
                            strfooter.AppendLine("On Amt.Rs. " + clsStringFormating.GetFormatedTextLeft(objRbt.F_TCSG12.ToString("0.00"), 10) +
                            clsStringFormating.GetFormatedTextLeft("CGST @    6% ", 15) +
                           clsStringFormating.GetFormatedTextLeft(objRbt.F_CGST12.ToString("0.00"), 8) +
                           clsStringFormating.GetFormatedTextLeft("SGST @    6% ", 15) +
                           clsStringFormating.GetFormatedTextLeft(objRbt.F_SGST12.ToString("0.00"), 8) +
                           "->" + (objRbt.F_CGST12 + objRbt.F_SGST12).ToString("0.00").PadLeft(10));
                        }
                        if (objRbt.F_TCSG18 > 0)
                        {
                            strfooter.AppendLine("On Amt.Rs. " + clsStringFormating.GetFormatedTextLeft(objRbt.F_TCSG18.ToString("0.00"), 10) +
                                clsStringFormating.GetFormatedTextLeft("CGST @    9% ", 15) +
                               clsStringFormating.GetFormatedTextLeft(objRbt.F_CGST18.ToString("0.00"), 8) +
                               clsStringFormating.GetFormatedTextLeft("SGST @    9% ", 15) +
                               clsStringFormating.GetFormatedTextLeft(objRbt.F_SGST18.ToString("0.00"), 8) +
                               "->" + (objRbt.F_CGST18 + objRbt.F_SGST18).ToString("0.00").PadLeft(10));

                        }

                        if (objRbt.F_TCSG28 > 0)
                        {
                            strfooter.AppendLine("On Amt.Rs. " + clsStringFormating.GetFormatedTextLeft(objRbt.F_TCSG28.ToString("0.00"), 10) +
                                clsStringFormating.GetFormatedTextLeft("CGST @   14% ", 15) +
                               clsStringFormating.GetFormatedTextLeft(objRbt.F_CGST28.ToString("0.00"), 8) +
                               clsStringFormating.GetFormatedTextLeft("SGST @   14% ", 15) +
                               clsStringFormating.GetFormatedTextLeft(objRbt.F_SGST28.ToString("0.00"), 8) +
                               "->" + (objRbt.F_CGST28 + objRbt.F_SGST28).ToString("0.00").PadLeft(10));

                        }

                    }
                    else
                    {
                        // On dot matrix the IGST amount after the arrow uses default decimal
                        // formatting rather than "0.00".
                        if (objRbt.F_IGSTAM5 > 0)
                        {
                            strfooter.AppendLine("On Amt.Rs. " + clsStringFormating.GetFormatedTextLeft(objRbt.F_IGSTAM5.ToString("0.00"), 15) +
                            clsStringFormating.GetFormatedTextLeft("IGST @    5% ", 15) +
                           clsStringFormating.GetFormatedTextLeft(objRbt.F_IGST5.ToString("0.00"), 10) + "                " +
                           "->" + (objRbt.F_IGST5).ToString().PadLeft(10));
                        }
                        if (objRbt.F_IGSTAM12 > 0)
                        {
                            strfooter.AppendLine("On Amt.Rs. " + clsStringFormating.GetFormatedTextLeft(objRbt.F_IGSTAM12.ToString("0.00"), 15) +
                            clsStringFormating.GetFormatedTextLeft("IGST @   12% ", 15) +
                           clsStringFormating.GetFormatedTextLeft(objRbt.F_IGST12.ToString("0.00"), 10) + "                " +
                           "->" + (objRbt.F_IGST12).ToString().PadLeft(10));
                        }
                        if (objRbt.F_IGSTAM18 > 0)
                        {
                            strfooter.AppendLine("On Amt.Rs. " + clsStringFormating.GetFormatedTextLeft(objRbt.F_IGSTAM18.ToString("0.00"), 15) +
                            clsStringFormating.GetFormatedTextLeft("IGST @   18% ", 15) +
                           clsStringFormating.GetFormatedTextLeft(objRbt.F_IGST18.ToString("0.00"), 10) + "                " +
                           "->" + (objRbt.F_IGST18).ToString().PadLeft(10));
                        }
                        if (objRbt.F_IGSTAM28 > 0)
                        {
                            strfooter.AppendLine("On Amt.Rs. " + clsStringFormating.GetFormatedTextLeft(objRbt.F_IGSTAM28.ToString("0.00"), 15) +
                            clsStringFormating.GetFormatedTextLeft("IGST @   28% ", 15) +
                           clsStringFormating.GetFormatedTextLeft(objRbt.F_IGST28.ToString("0.00"), 10) + "                " +
                           "->" + (objRbt.F_IGST28).ToString().PadLeft(10));
                        }
                    }


                }


            }

            // The grand total is F_TOTAMT to two decimals.
            string tempGrandTotalRs = "Grand Total->" + (objRbt.F_TOTAMT).ToString("0.00").PadLeft(10);
            // With no round-off the expanded bold grand total gets 40 columns. Otherwise the
            // round-off text comes first and the total gets 26.
            if (RoundOff == 0)
            {
                if (IS_LASER)
                {
                    strfooter.Append(expend + bold_on + "  " + clsStringFormating.GetFormatedTextLeft(tempGrandTotalRs, 40) + bold_off);
                }
                else
                {
                    strfooter.Append( expend + bold_on + clsStringFormating.GetFormatedTextLeft(tempGrandTotalRs, 40) + bold_off);
                }

            }
            else
            {
                if (IS_LASER)
                {
                    strfooter.Append(("             Round Off.:-->" + RoundOff.ToString()).PadLeft(27));

                    strfooter.Append(expend + bold_on + clsStringFormating.GetFormatedTextLeft( tempGrandTotalRs,26) + bold_off);
                }
                else
                {
                    strfooter.Append(("Round Off.:-->" + RoundOff.ToString()).PadLeft(27));

                    strfooter.Append(expend + bold_on +clsStringFormating.GetFormatedTextLeft( tempGrandTotalRs,26) + bold_off);

                }

            }

            strfooter.AppendLine();
            // The amount in words, from F_TOTAMT, sits between two 136-wide rules printed under
            // cpi15.
            strfooter.AppendLine(cpi15_on + "".PadLeft(136, '─') + cpi15_off);

            strfooter.AppendLine("Rupees " + clsAmountInWord.GetNumberAsWords(objRbt.F_TOTAMT) + " Only.");

            strfooter.AppendLine(cpi15_on + "".PadLeft(136, '─') + cpi15_off);
            if (IS_PAAKA)
            {
                // The jurisdiction name comes from the firm. The signatory text is sized to 80
                // minus the length of the left text and then appended to it.
                string strLeftText = "All Subject To " + clsStaticMember.getJuridication(objRbt.BNAME_ID.Value) + " Jurisdiction Only.";
                string strRight = "";
                if (IS_LASER)
                {
                    strRight = "                                    Authorised Signatory";
                }
                else
                {
                    strRight = "Authorised Signatory";
                }
                strRight = clsStringFormating.GetFormatedTextLeft(strRight, 80 - strLeftText.Length);

                strfooter.AppendLine(strLeftText + strRight);

                strfooter.AppendLine("E. & O. E.");
                string strAuthSignatory = "";
                if (IS_LASER)
                {
                    // The firm name is bold, in a 100-wide field on laser and 80 on dot matrix.
                    strAuthSignatory = "For " + bold_on + clsStaticMember.getFirmName(objRbt.BNAME_ID.Value) + bold_off;
                    strfooter.AppendLine(clsStringFormating.GetFormatedTextLeft(strAuthSignatory, 100));
                }
                else
                {
                    strAuthSignatory = "For " + bold_on + clsStaticMember.getFirmName(objRbt.BNAME_ID.Value) + bold_off;
                    strfooter.AppendLine(clsStringFormating.GetFormatedTextLeft(strAuthSignatory, 80));
                }
            }
            else
            {
                // Non-pakka notes end with only "E. & O. E.", without jurisdiction or signatory
                // lines.
                strfooter.AppendLine("E. & O. E.");
            }
            return strfooter;

        }
    }
}
