/*
 * Builds the printable text of one debit note (a DBT record and its item rows) and sends it to a
 * dot-matrix printer as raw text or to a laser printer through a PrintDocument. genratePrn loads
 * the record and the firm's settings into fields, then getDetails assembles the page: a heading
 * block from getHeader, a column heading band from AddColumns, item rows with page breaks and
 * carried-forward totals, and a tax footer from getFooter. getHeader and AddColumns run once so
 * their line counts can be measured, and again at the top of every page. All builders read the
 * fields genratePrn sets, so it must run first; printToPrinter calls it itself.
 */
using System;
using System.Text;
using GstBilling.DbClass;
using GstBilling.AppClass;
using System.Windows.Forms;
using GstBilling.MemoryTable;
using GstBilling.CustomBindControl;
using System.Drawing.Printing;
using System.Text.RegularExpressions;

namespace GstBilling.Printing.Entry
{
    /// <summary>
    /// Control strings such as bold_on, cpi12_on, page6, formfeed and the LinesIn…Inch page lengths
    /// are used unqualified and also through clsDotMatrixCommand, so they come from the base class.
    /// </summary>
    class clsDirectDebitNotePrint:clsDotMatrixCommand
    {
        #region Class_Property_&_Member
        /// <summary>
        /// Firm id copied from the loaded record; it drives the firm, printer and jurisdiction
        /// lookups.
        /// </summary>
        private int BNAME_ID;
        /// <summary>
        /// True for every printer mode except 'D'; it selects wider centring widths, bordered
        /// filler lines and the PrintDocument path.
        /// </summary>
        private bool IS_LASER = false;
        /// <summary>
        /// Set from clsStaticMember.getFirmPakka; when true, rules are 136 wide and the footer
        /// carries the exempted amount and the per-rate tax lines, otherwise rules are 112 wide and
        /// the footer is reduced.
        /// </summary>
        private bool IS_PAAKA = false;
        /// <summary>
        /// Only ever set to true, in genratePrn; it selects IGST over CGST/SGST for the layout
        /// columns, the running total and the footer tax lines.
        /// </summary>
        private bool IS_IGST = false;
        /// <summary>
        /// The debit note record, loaded by id in genratePrn and read by every builder below.
        /// </summary>
        DBT objDbt;
        /// <summary>
        /// Form length in inches: 6, 8 and 12 pick the page command and the page-break limit; any
        /// other value gets the 12-inch page command and no page breaks.
        /// </summary>
        int pageSize;
        /// <summary>
        /// Compared against one literal firm name to pick an alternative column layout, in both
        /// AddColumns and getDetails.
        /// </summary>
        string FIRM_NAME="";
        #endregion

        /// <summary>
        /// Loads the record by DBT_ID, then the firm name, the pakka flag and the static printer
        /// details for the record's firm, and only then builds the text; the printer details must
        /// be loaded before F_PRINTER is read. For example F_PRINTER 'D' gives IS_LASER false and
        /// the dot-matrix layout; any other character gives the laser layout.
        /// </summary>
        public StringBuilder genratePrn(int DBT_ID, int _pageSize)
        {
            this.pageSize = _pageSize;
            objDbt = new DBT();
            objDbt.ID = DBT_ID;
            objDbt.GetDBTDetailByID();
            this.BNAME_ID = objDbt.BNAME_ID;
            FIRM_NAME = clsStaticMember.getFirmName(BNAME_ID);
            IS_PAAKA = clsStaticMember.getFirmPakka(objDbt.BNAME_ID);
            clsPrinterStaticMember.getDetailByBnameId(objDbt.BNAME_ID);
            IS_LASER = clsPrinterStaticMember.F_PRINTER == 'D' ? false : true;
            // Only an F_EXUP equal to the IGST constant switches to IGST; every other value keeps
            // CGST/SGST.
            if (objDbt.F_EXUP == EntryExupStaticMember.clsDbtEntryMember.F_EXUP_IGST)
            {
                this.IS_IGST = true;
            }
            return getDetails();
        }

        /// <summary>
        /// Regenerates the text for DBT_ID and prints noOfCopy copies. Any exception, from loading,
        /// formatting or the printer, ends in a message box and returns normally, so the caller
        /// never sees a failure.
        /// </summary>
        public void printToPrinter(int DBT_ID, int _pageSize, int noOfCopy)
        {
            try
            {
                pageSize = _pageSize;
                StringBuilder sb = genratePrn(DBT_ID, pageSize);
                clsPrinterStaticMember.getDetailByBnameId(this.BNAME_ID);
                if (!IS_LASER)
                {
                    // A fresh PrinterSettings supplies the default printer's name, and the raw text
                    // is sent once per copy; noOfCopy must fit in a short.
                    PrinterSettings printerSetting = new PrinterSettings(){Copies=Convert.ToInt16(noOfCopy)};
                    // The text is passed through clsStringFormating.removeUnicodeChar before raw
                    // sending, and the same converted text is reused for each copy.
                    StringBuilder rawText = clsStringFormating.removeUnicodeChar(sb);
                    for (int copy = 0; copy < printerSetting.Copies; copy++)
                        RawPrinterHelper.Print(printerSetting.PrinterName, rawText);
                }
                else
                {
                    // The laser path hands the same text to laserPrint, and copies are requested
                    // through the PrintDocument's PrinterSettings rather than by a loop.
                    PrintDocument pDoc = new laserPrint().PrintToLaser(sb, false);
                    pDoc.PrinterSettings.Copies = Convert.ToInt16(noOfCopy);
                    pDoc.Print();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
           
        }

        #region Header_&_Footer_&_Body
        /// <summary>
        /// Starts with a page-length command (6 → page6, 8 → page8, anything else →
        /// page12WithoutFeed), then fills clsAmsMemory and clsBnameMemory for the party and the
        /// firm. Those loaders fill static fields, so they must run before the fields below are
        /// read.
        /// </summary>
        private StringBuilder getHeader()
        {
            StringBuilder sb = new StringBuilder();

            if (pageSize == 6)
                sb.AppendLine(page6);
            else if (pageSize == 8)
                sb.AppendLine(page8);
            else
                sb.AppendLine(page12WithoutFeed);
            clsAmsMemory.getDetailById(Convert.ToInt32(objDbt.AMS_ID));
            clsBnameMemory.getDetailByBnameId(this.BNAME_ID);
            // Expanded text uses wider characters, so the firm name is centred in 54 columns on
            // laser and 40 on dot matrix, and the address in condensed mode in 112 or 96.
            if (IS_LASER)
            {
                sb.AppendLine(bold_on + expend_mid_on + clsStringFormating.centeredString(clsBnameMemory.N_NAME, 54) + expend_mid_off + bold_off);
                sb.AppendLine(cpi12_on + clsStringFormating.centeredString(clsBnameMemory.N_ADD + ", " + clsBnameMemory.N_CITY, 112) + cpi12_off);
            }

            else
            {
                sb.AppendLine(bold_on + expend_mid_on + clsStringFormating.centeredString(clsBnameMemory.N_NAME, 40) + expend_mid_off + bold_off);
                sb.AppendLine(cpi12_on + clsStringFormating.centeredString(clsBnameMemory.N_ADD + ", " + clsBnameMemory.N_CITY, 96) + cpi12_off);
            }
            // Three 30-character cells side by side give two 90-character lines. The second line
            // repeats the labels as blanks so each value lines up under the one above it.
            string s1 = clsStringFormating.GetFormatedTextRight("FSS No:" + clsBnameMemory.N_FSSAI, 30);
            string s2 = clsStringFormating.GetFormatedTextRight(" GSTIN:" + clsBnameMemory.N_GSTIN, 30);
            string d1 = clsStringFormating.GetFormatedTextRight("D.L. No:" + clsBnameMemory.N_DLNO1, 30);
            string d2 = clsStringFormating.GetFormatedTextRight("       :" + clsBnameMemory.N_DLNO2, 30);
            string p1 = clsStringFormating.GetFormatedTextRight("HELLO:" + clsBnameMemory.N_PHOFF, 30);
            string p2 = clsStringFormating.GetFormatedTextRight("     :" + clsBnameMemory.N_MOBILE, 30);
            sb.AppendLine(cpi12_on + s1 + d1 + p1 + cpi12_off);
            sb.AppendLine(cpi12_on + s2 + d2 + p2 + cpi12_off);
            if (IS_LASER)
            {
                sb.AppendLine(expend_mid_on + clsStringFormating.centeredString("DEBIT NOTE",54) + expend_mid_off);
            }
            else
            {
                sb.AppendLine(expend_mid_on + clsStringFormating.centeredString("DEBIT NOTE", 40) + expend_mid_off);
            }

            // Heading separator, fixed at 96 characters for both printer types.
            sb.AppendLine(cpi12_on + "".PadLeft(96, '─') + cpi12_off);
            // Left column, 30 wide, holds note number, a blank, then the date; right column, 60
            // wide, holds party name, address and GSTIN/DL numbers. Joined by "│", each of the
            // three rows is 91 characters.
            string s11 = bold_on + clsStringFormating.GetFormatedTextRight("Debit Note No.:" + objDbt.BILL_NO, 30) + bold_off;
            string s12 = clsStringFormating.GetFormatedTextRight("", 30);
            string s13 = bold_on + clsStringFormating.GetFormatedTextRight("          DATE:" + objDbt.F_DATE.ToString("dd/MM/yyyy"), 30) + bold_off;
            string s15 = bold_on + clsStringFormating.GetFormatedTextRight(clsAmsMemory.A_NAME, 60) + bold_off;
            string s16 = clsStringFormating.GetFormatedTextRight(clsAmsMemory.A_ADR + ", " + clsAmsMemory.A_CITY, 60);
            string s17 = clsStringFormating.GetFormatedTextRight("GSTIN :" + clsAmsMemory.A_GSTIN + " D.L.NO.:"+ clsAmsMemory.A_DL_NO + ", "+ clsAmsMemory.A_DL_NO2, 60);
            sb.AppendLine(cpi12_on + s11 + "│" + s15 + cpi12_off);
            sb.AppendLine(cpi12_on + s12 + "│" + s16 + cpi12_off);
            sb.AppendLine(cpi12_on + s13 + "│" + s17 + cpi12_off);
            sb.AppendLine("We are returning the following goods, please settle the same at the earliest.");

            return sb;
        }

        /// <summary>
        /// Builds the two-line column heading band between two rules. Each layout row gives a
        /// caption (item 3) and a width (item 4). formatString wraps the caption to that width: a
        /// one-piece caption goes in the lower row with blanks above it, a two-piece caption is
        /// split over both rows. Every column is prefixed with "│".
        /// </summary>
        private StringBuilder AddColumns()
        {
            StringBuilder sb = new StringBuilder();
            System.Data.DataTable tblsps;
            if (FIRM_NAME == "SHRI WELSATIA SURGICAL")
                tblsps = clsSpsColSetting.getSpscolSettingTable_DirectDebitNote_WelsaTiaSergical();
            else
                tblsps = clsSpsColSetting.getSpscolSettingTable_DirectDebitNote();
            // The layout is filtered by IS_IGST before use; getDetails filters it the same way so
            // cells stay under their headings.
            tblsps = clsDataTableWork.removeCsgtSgstColumn(IS_IGST, tblsps);
            string h1 = "";
            string h2 = "";
            int width = 0, width2 = 0;
            for (int i = 0; i < tblsps.Rows.Count; i++)
            {
                width = Convert.ToInt32(tblsps.Rows[i].ItemArray[4]);
                width2 = width2 + width;
                System.Collections.Generic.List<string> l = clsStringFormating.formatString(tblsps.Rows[i].ItemArray[3].ToString(), width);
                if (!clsStringFormating.IsHasTwoRow(l))
                {
                    h1 = h1 + "│" + " ".PadLeft(width, ' ');
                    h2 = h2 + "│" + l[0].Trim().PadRight(width, ' ');
                }
                else
                {
                    h1 = h1 + "│" + l[0].Trim().PadRight(width, ' ');
                    h2 = h2 + "│" + l[1].Trim().PadRight(width, ' ');
                }
            }

            string underLinHeader = "";
            string doubleLineFooter = "";
            // Pakka firms get 136-character rules, others 112, matching the footer and
            // closing-rule widths in getDetails.
            if (IS_PAAKA)
            {
                underLinHeader = "".PadLeft(136, '─');
                doubleLineFooter = "".PadLeft(136, '─');
            }
           else
            {
                
                underLinHeader = "".PadLeft(112, '─');
                doubleLineFooter = "".PadLeft(112, '─');
            }

            string HH1 = h1;
            // The leading "│" is dropped when the rows are printed, so a bar at index i in h1
            // lands at i-1 on paper, and the junction is placed there. Example: widths 4 and 6
            // give h1 "│    │      "; the bar at index 5 puts '┬' and '┼' at index 4. The loop
            // starts at 1, so the first bar gets no junction.
            for (int i = 1; i < h1.Length; i++)
            {
                if (h1[i] == '│')
                {
                    underLinHeader = clsStringFormating.ReplaceAt(underLinHeader, i -1, 1, "┬");
                    doubleLineFooter = clsStringFormating.ReplaceAt(doubleLineFooter, i - 1, 1, "┼");
                }
            }
            // HH1 is the top row without bars; when every caption fit in one row it is blank and
            // the top row is skipped, which makes the band one line shorter.
            HH1 = HH1.Replace("│", "");
            // The rules are printed in condensed mode (15 cpi for pakka, 12 otherwise), and that
            // mode is not switched off here.
            if (IS_PAAKA)
                sb.AppendLine(cpi15_on + underLinHeader);
            else
                sb.AppendLine(cpi12_on + underLinHeader);
            if (HH1.Trim() != "")
                sb.AppendLine(h1.Remove(0, 1));

            sb.AppendLine(h2.Remove(0, 1));

            if (IS_PAAKA)
                sb.AppendLine(cpi15_on + doubleLineFooter);
            else
                sb.AppendLine(cpi12_on + doubleLineFooter);
            return sb;
        }

        /// <summary>
        /// Builds header, column band and footer once only to count their lines, then writes item
        /// rows, repeating header and column band at the top of each page and inserting
        /// carried-forward blocks where a page fills. It ends by padding to the page bottom and
        /// appending the footer.
        /// </summary>
        private StringBuilder getDetails()
        {
            StringBuilder SBHEADER = this.getHeader();
            StringBuilder SBCOLUMN = this.AddColumns();
            StringBuilder itemFooter = this.getFooter();
            // Header height is the header's newline count minus one plus the column band's.
            // Example: 11 header newlines and 4 band newlines give 14. Page breaks and the bottom
            // padding both rely on this value.
            int totalHeaderHeight = Regex.Matches(SBHEADER.ToString(), Environment.NewLine).Count - 1 + Regex.Matches(SBCOLUMN.ToString(),Environment.NewLine).Count;
            int totalFooterHeight = Regex.Matches(itemFooter.ToString(), Environment.NewLine).Count;
            StringBuilder DETAILS = new StringBuilder();
            // Counts lines used by item rows on the current page, plus one for the carried-forward
            // line; it is reset to 0 when a page is marked full.
            int Group3Count1 = 0;
            // Must pick the same layout as AddColumns, or cells would not sit under their
            // headings.
            System.Data.DataTable tblsps;
            if (FIRM_NAME == "SHRI WELSATIA SURGICAL")
                tblsps = clsSpsColSetting.getSpscolSettingTable_DirectDebitNote_WelsaTiaSergical();
            else
                tblsps = clsSpsColSetting.getSpscolSettingTable_DirectDebitNote();
            tblsps = clsDataTableWork.removeCsgtSgstColumn(IS_IGST, tblsps);
            // Item rows are fetched by matching bill number, date, firm, M_ID and party of the
            // loaded note.
            var tbl = new DPT()
            {
                F_DATE = objDbt.F_DATE,
                BILL_NO = objDbt.BILL_NO,
                BNAME_ID = objDbt.BNAME_ID,
                M_ID = objDbt.M_ID,
                AMS_ID = objDbt.AMS_ID
            }.SelectAllDPTByBillNo();

            string ss1;
            System.Data.DataRow ROW1;
            string cell = "";
            string cellwithoutborder;
            int width;
            // Running total of F_IGSTAMT (IGST) or F_CGSTAMT (otherwise) over every row so far,
            // used only in the carried-forward lines.
            decimal grandTotAMT=0;
            decimal baseAmt;
            bool IS_NEW_PAGE=true;

            int showPageNo = 0;
            for (int j = 0; j < tbl.Rows.Count; j++)
            {
                Group3Count1 = Group3Count1 + 1;
                cell = "";
                ROW1 = tbl.Rows[j];
                if (IS_IGST)
                    baseAmt = Convert.ToDecimal(ROW1["F_IGSTAMT"]);
                else
                    baseAmt = Convert.ToDecimal(ROW1["F_CGSTAMT"]);

                grandTotAMT = grandTotAMT + baseAmt;
                // The first row, and each row after a full page, opens a page with header and
                // column band. From page two on, the brought-forward figure leaves out the current
                // row. Example: rows of 100 and 200 fill page one; a third row of 50 makes the
                // total 350, so 300 is printed.
                if (IS_NEW_PAGE)
                {
                    showPageNo++;
                    DETAILS.Append(clsDotMatrixCommand.cpi15_off);
                    DETAILS.Append(this.getHeader().ToString());
                    DETAILS.Append(this.AddColumns().ToString());
                    if (showPageNo > 1)
                    {
                        DETAILS.AppendLine("Total Carried Forward From Previous Page-->" + (grandTotAMT - baseAmt));
                        Group3Count1++;
                    }
                    IS_NEW_PAGE = false;
                }
                //FOR Full Length OF THE PAGE
                if (pageSize == 6)
                {
                    // A page is full when item rows plus header height, with 3 lines kept for the
                    // carried-forward block, reach the page's line count; the flag is only acted
                    // on for the next row, so this row still prints on the current page. A page size
                    // other than 6, 8 or 12 never triggers a break, and all items run on one page.
                    if (Group3Count1 + totalHeaderHeight + 3 >= LinesIn6Inch)
                    {
                        IS_NEW_PAGE = true;
                        Group3Count1 = 0;
                    }
                }
                else if (pageSize == 8)
                {
                    if (Group3Count1 + totalHeaderHeight + 3 >= LinesIn8Inch)
                    {
                        IS_NEW_PAGE = true;
                        Group3Count1 = 0;
                    }
                }
                else if (pageSize == 12)
                {
                    if (Group3Count1 + totalHeaderHeight + 3 >= LinesIn12Inch)
                    {
                        IS_NEW_PAGE = true;
                        Group3Count1 = 0;
                    }
                }
                // Each layout row names a field in item 2. "A+B" prints the decimal sum of fields
                // A and B (2 and 3 give "5"). F_INVDT takes the first 10 characters, parses them
                // with clsDate.getDateFormStr_American and reprints them as dd/MM/yyyy. Any other
                // name prints the field's ToString. Width (item 4) and the item-6 setting go to
                // removeIfMoreThanLength.
                for (int si = 0; si < tblsps.Rows.Count; si++)
                {
                    try
                    {
                        if (tblsps.Rows[si].ItemArray[2].ToString().Contains("+"))
                        {
                            string fst = tblsps.Rows[si].ItemArray[2].ToString().Split('+')[0].ToString();
                            string scd = tblsps.Rows[si].ItemArray[2].ToString().Split('+')[1].ToString();
                            ss1 = (Convert.ToDecimal(ROW1[fst]) + Convert.ToDecimal(ROW1[scd])).ToString();

                        }
                        else if (tblsps.Rows[si].ItemArray[2].ToString() == "F_INVDT")
                        {
                            ss1 = clsDate.getDateFormStr_American(ROW1[tblsps.Rows[si].ItemArray[2].ToString()].ToString().Substring(0, 10)).ToString("dd/MM/yyyy");

                        }
                        else
                        {
                            ss1 = ROW1[tblsps.Rows[si].ItemArray[2].ToString()].ToString();
                        }
                        width = Convert.ToInt32(tblsps.Rows[si].ItemArray[4]);
                        cellwithoutborder = tblsps.Rows[si].ItemArray[6].ToString();
                        cell = cell + "│" + clsStringFormating.removeIfMoreThanLength(ss1, width, cellwithoutborder);

                    }
                    catch
                    {
                        // If reading or converting a field throws, that column holds the 1-based
                        // row number right-aligned to the column width, without the leading "│".
                        cell = cell + (j + 1).ToString().PadLeft(Convert.ToInt32(tblsps.Rows[si].ItemArray[4]), ' ');
                    }
                }
                // Dot-matrix rows are wrapped in underline on/off codes; laser rows are printed
                // plain.
                if (IS_LASER)
                {
                    DETAILS.AppendLine(cell);
                }
                else
                {
                    DETAILS.AppendLine(clsDotMatrixCommand.underline_on + cell + clsDotMatrixCommand.underline_off);
                }                

                // After the row that filled the page, unless it is the last row, a three-line
                // carried-forward block (rule, total including this row, rule) and a form feed are
                // written. Those are the 3 lines reserved in the page-full test.
                if (IS_NEW_PAGE)
                {
                    if (j < tbl.Rows.Count - 1)
                    {
                        DETAILS.AppendLine("".PadLeft(136, '─'));
                        DETAILS.AppendLine("Total Carried Forward To Next Page-->" + grandTotAMT);
                        DETAILS.AppendLine("".PadLeft(136, '─'));
                        DETAILS.AppendLine(clsDotMatrixCommand.formfeed);
                    }
                }
            }
            // Closing rule and filler line, 136 or 112 wide. The last item row's bar positions
            // become '│' in the filler and '┴' in the rule, so blank lines continue the columns
            // and the rule closes them. No index shift is needed, because item rows keep their
            // leading bar. With no rows, cell is empty and both stay plain.
            string underLinHeaderLast = "";
            string spaceLast = "";
            
            if (IS_PAAKA)
            {
                underLinHeaderLast = "".PadLeft(136, '─');
                spaceLast = "".PadLeft(136, ' ');
            }
            else
            {

                underLinHeaderLast = "".PadLeft(112, '─');
                spaceLast = "".PadLeft(112, ' ');
            }

            //Added For Vertical Line
            for (int IR = 0; IR < cell.Length; IR++)
            {
                if (cell[IR] == '│')
                {
                    spaceLast = clsStringFormating.ReplaceAt(spaceLast, IR, 1, "│");
                    underLinHeaderLast = clsStringFormating.ReplaceAt(underLinHeaderLast, IR, 1, "┴");
                }
            }

            // Lines left on the current page are page length minus item lines and header height;
            // every size other than 6 or 8 uses the 12-inch length here.
            int noofitem, remLines = 0;
            if (pageSize == 6)
            {
                noofitem = LinesIn6Inch;
                remLines = noofitem - (Group3Count1 + totalHeaderHeight);
            }
            else if (pageSize == 8)
            {
                noofitem = LinesIn8Inch;
                remLines = noofitem - (Group3Count1 + totalHeaderHeight);
            }
            else
            {
                noofitem =LinesIn12Inch;
                remLines = noofitem - (Group3Count1 + totalHeaderHeight);
            }
            // When the last row filled the page, the footer goes to a new page.
            if (IS_NEW_PAGE && tbl.Rows.Count > 0)
                remLines = 0;
             
            // If the footer fits, blank lines push the rule and footer to the page bottom.
            // Example: on a 40-line page with 14 header lines, 10 item lines and an 8-line footer,
            // 16 filler lines are written. Otherwise a form feed moves the rule and footer to a
            // new page.
            if (remLines >= totalFooterHeight)
            {
                for (int k = 0; k < (remLines - totalFooterHeight); k++)
                {
                    // Laser filler lines carry the vertical bars; dot-matrix filler lines are
                    // empty.
                    if (IS_LASER)
                    {
                      DETAILS.AppendLine(spaceLast);
                    }
                    else
                    {
                        DETAILS.AppendLine("");
                    }
                }
                DETAILS.AppendLine(underLinHeaderLast);
                DETAILS.Append(itemFooter.ToString());
            }
            else
            {
                DETAILS.AppendLine(clsDotMatrixCommand.formfeed);
                DETAILS.AppendLine(underLinHeaderLast);
                DETAILS.Append(itemFooter.ToString());
            }
            // Every document ends with a form feed, after the footer.
            DETAILS.Append(clsDotMatrixCommand.formfeed);
            return DETAILS;
        }

        /// <summary>
        /// Builds the totals block, read from the record's per-rate fields. N_TOTTAX adds the
        /// taxable amounts of the 5/12/18/28% slabs for both CGST/SGST (F_TCSG…) and IGST
        /// (F_IGSTAM…) and is printed as the pakka "Total--&gt;".
        /// </summary>
        private StringBuilder getFooter()
        {
            decimal N_TOTTAX = objDbt.F_TCSG5 + objDbt.F_TCSG12 + objDbt.F_TCSG18 + objDbt.F_TCSG28 + objDbt.F_IGSTAM5 + objDbt.F_IGSTAM12 + objDbt.F_IGSTAM18 + objDbt.F_IGSTAM28;

            decimal ROFF = 0;

            // The item rows are fetched again only for their count in "Total No. of Item".
            var tbl = new DPT()
            {
                F_DATE = objDbt.F_DATE,
                BILL_NO = objDbt.BILL_NO,
                BNAME_ID= objDbt.BNAME_ID,
                M_ID= objDbt.M_ID,
                AMS_ID= objDbt.AMS_ID
            }.SelectAllDPTByBillNo();

            StringBuilder itemFooter = new StringBuilder();

            // Pakka notes show the exempted amount (F_SGSTAM0) only when it is positive; otherwise
            // the same width is filled with spaces (30 on laser = 20+10, 25 on dot matrix = 16+9),
            // so "Total-->" stays in the same column. Non-pakka notes show INV_TOT_AM as the total
            // instead.
            if (IS_PAAKA)
            {
                if (IS_LASER)
                {
                    itemFooter.Append(clsDotMatrixCommand.cpi15_off + "Total No. of Item :" + clsStringFormating.GetFormatedTextLeft(tbl.Rows.Count.ToString(), 5));
                    decimal exmAmt = objDbt.F_SGSTAM0;
                    if (exmAmt > 0)
                    {
                        string exmAmtTag = "   Exempted Amt.".PadLeft(20, ' ') + exmAmt.ToString("0.00").PadLeft(10);
                        itemFooter.Append(exmAmtTag);
                    }
                    else
                    {
                        itemFooter.Append("".PadLeft(30, ' '));
                    }

                    itemFooter.Append("Total-->".PadLeft(20, ' ') + N_TOTTAX.ToString().PadLeft(10));
                    itemFooter.AppendLine();
                }
                else
                {
                    itemFooter.Append(clsDotMatrixCommand.cpi15_off + "Total No. of Item :" + clsStringFormating.GetFormatedTextLeft(tbl.Rows.Count.ToString(), 5));
                    decimal exmAmt = objDbt.F_SGSTAM0;
                    if (exmAmt > 0)
                    {
                        string exmAmtTag = "   Exempted Amt.".PadLeft(16, ' ') + exmAmt.ToString("0.00").PadLeft(9);
                        itemFooter.Append(exmAmtTag);
                    }
                    else
                    {
                        itemFooter.Append("".PadLeft(25, ' '));
                    }

                    itemFooter.Append("Total-->".PadLeft(20, ' ') + N_TOTTAX.ToString().PadLeft(10));
                    itemFooter.AppendLine();
                }
            }
            else
            {
                itemFooter.Append(clsDotMatrixCommand.cpi15_off + "Total No. of Item :" + clsStringFormating.GetFormatedTextLeft(tbl.Rows.Count.ToString(), 5));
                itemFooter.AppendLine("Total-->".PadLeft(50, ' ') + (objDbt.INV_TOT_AM - ROFF).ToString().PadLeft(10));
            }

            // Only pakka notes list tax lines, one per slab whose taxable amount is above zero.
            // Example: F_TCSG12 1000 with CGST 60 and SGST 60 prints 1000.00, both halves and "-->
            // 120.00". IGST lines print the base and the tax, then the tax again as the line
            // total.
            if (IS_PAAKA)
            {
                if (IS_LASER)
                {
                    if (!IS_IGST)
                    {
                        if (objDbt.F_TCSG5 > 0)
                        {
                            itemFooter.AppendLine(
                           "On Amt.Rs.   " + clsStringFormating.GetFormatedTextLeft(objDbt.F_TCSG5.ToString("0.00"), 10) +
                            clsStringFormating.GetFormatedTextLeft("CGST @  2.5%  ", 15) + clsStringFormating.GetFormatedTextLeft(objDbt.F_CGST5.ToString("0.00"), 8) +
                            clsStringFormating.GetFormatedTextLeft("SGST @  2.5%  ", 15) + clsStringFormating.GetFormatedTextLeft(objDbt.F_SGST5.ToString("0.00"), 8) + "  -->" + (objDbt.F_CGST5 + objDbt.F_SGST5).ToString("0.00").PadLeft(10)
                            );
                        }
                        if (objDbt.F_TCSG12 > 0)
                        {
                            itemFooter.AppendLine(
                           "On Amt.Rs.   " + clsStringFormating.GetFormatedTextLeft(objDbt.F_TCSG12.ToString("0.00"), 10) +
                            clsStringFormating.GetFormatedTextLeft("CGST @    6%  ", 15) + clsStringFormating.GetFormatedTextLeft(objDbt.F_CGST12.ToString("0.00"), 8) +
                            clsStringFormating.GetFormatedTextLeft("SGST @    6%  ", 15) + clsStringFormating.GetFormatedTextLeft(objDbt.F_SGST12.ToString("0.00"), 8) + "  -->" + (objDbt.F_CGST12 + objDbt.F_SGST12).ToString("0.00").PadLeft(10)
                            );
                        }
                        if (objDbt.F_TCSG18 > 0)
                        {
                            itemFooter.AppendLine(
                           "On Amt.Rs.   " + clsStringFormating.GetFormatedTextLeft(objDbt.F_TCSG18.ToString("0.00"), 10) +
                            clsStringFormating.GetFormatedTextLeft("CGST @    9%  ", 15) + clsStringFormating.GetFormatedTextLeft(objDbt.F_CGST18.ToString("0.00"), 8) +
                            clsStringFormating.GetFormatedTextLeft("SGST @    9%  ", 15) + clsStringFormating.GetFormatedTextLeft(objDbt.F_SGST18.ToString("0.00"), 8) + "  -->" + (objDbt.F_CGST18 + objDbt.F_SGST18).ToString("0.00").PadLeft(10)
                            );
                        }
                        if (objDbt.F_TCSG28 > 0)
                        {
                            itemFooter.AppendLine(
                           "On Amt.Rs.   " + clsStringFormating.GetFormatedTextLeft(objDbt.F_TCSG28.ToString("0.00"), 10) +
                            clsStringFormating.GetFormatedTextLeft("CGST @   14%  ", 15) + clsStringFormating.GetFormatedTextLeft(objDbt.F_CGST28.ToString("0.00"), 8) +
                            clsStringFormating.GetFormatedTextLeft("SGST @   14%  ", 15) + clsStringFormating.GetFormatedTextLeft(objDbt.F_SGST28.ToString("0.00"), 8) + "  -->" + (objDbt.F_CGST28 + objDbt.F_SGST28).ToString("0.00").PadLeft(10)
                            );
                        }
                    }
                    else
                    {
                        if (objDbt.F_IGSTAM5 > 0)
                        {
                            itemFooter.AppendLine("On Amt.Rs.    " + clsStringFormating.GetFormatedTextLeft(objDbt.F_IGSTAM5.ToString("0.00"), 15) + clsStringFormating.GetFormatedTextLeft("IGST @    5%   ", 15)
                            + clsStringFormating.GetFormatedTextLeft(objDbt.F_IGST5.ToString("0.00"), 10) + "                -->" + (objDbt.F_IGST5.ToString("0.00").PadLeft(10)));
                        }

                        if (objDbt.F_IGSTAM12 > 0)
                        {
                            itemFooter.AppendLine("On Amt.Rs.    " + clsStringFormating.GetFormatedTextLeft(objDbt.F_IGSTAM12.ToString("0.00"), 15) + clsStringFormating.GetFormatedTextLeft("IGST @   12%   ", 15)
                            + clsStringFormating.GetFormatedTextLeft(objDbt.F_IGST12.ToString("0.00"), 10) + "                -->" + (objDbt.F_IGST12.ToString("0.00").PadLeft(10)));
                        }
                        if (objDbt.F_IGSTAM18 > 0)
                        {
                            itemFooter.AppendLine("On Amt.Rs.    " + clsStringFormating.GetFormatedTextLeft(objDbt.F_IGSTAM18.ToString("0.00"), 15) + clsStringFormating.GetFormatedTextLeft("IGST @   18%   ", 15)
                            + clsStringFormating.GetFormatedTextLeft(objDbt.F_IGST18.ToString("0.00"), 10) + "                -->" + (objDbt.F_IGST18.ToString("0.00").PadLeft(10)));
                        }
                        if (objDbt.F_IGSTAM28 > 0)
                        {
                            itemFooter.AppendLine("On Amt.Rs.    " + clsStringFormating.GetFormatedTextLeft(objDbt.F_IGSTAM28.ToString("0.00"), 15) + clsStringFormating.GetFormatedTextLeft("IGST @   28%   ", 15)
                            + clsStringFormating.GetFormatedTextLeft(objDbt.F_IGST28.ToString("0.00"), 10) + "                -->" + (objDbt.F_IGST28.ToString("0.00").PadLeft(10)));
                        }
                    }
                }
                else
                {
                    // The dot-matrix lines use the same fields with a shorter prefix and "->", to
                    // fit the narrower page.
                    if (!IS_IGST)
                    {
                        if (objDbt.F_TCSG5 > 0)
                        {
                            itemFooter.AppendLine(
                            "On Amt.Rs. " + clsStringFormating.GetFormatedTextLeft(objDbt.F_TCSG5.ToString("0.00"), 10) +
                             clsStringFormating.GetFormatedTextLeft("CGST @  2.5% ", 15) + clsStringFormating.GetFormatedTextLeft(objDbt.F_CGST5.ToString("0.00"), 8) +
                             clsStringFormating.GetFormatedTextLeft("SGST @  2.5% ", 15) + clsStringFormating.GetFormatedTextLeft(objDbt.F_SGST5.ToString("0.00"), 8) + "->" + (objDbt.F_CGST5 + objDbt.F_SGST5).ToString("0.00").PadLeft(10)
                             );
                        }
                        if (objDbt.F_TCSG12 > 0)
                        {
                            itemFooter.AppendLine(
                            "On Amt.Rs. " + clsStringFormating.GetFormatedTextLeft(objDbt.F_TCSG12.ToString("0.00"), 10) +
                             clsStringFormating.GetFormatedTextLeft("CGST @    6% ", 15) + clsStringFormating.GetFormatedTextLeft(objDbt.F_CGST12.ToString("0.00"), 8) +
                             clsStringFormating.GetFormatedTextLeft("SGST @    6% ", 15) + clsStringFormating.GetFormatedTextLeft(objDbt.F_SGST12.ToString("0.00"), 8) + "->" + (objDbt.F_CGST12 + objDbt.F_SGST12).ToString("0.00").PadLeft(10)
                             );
                        }
                        if (objDbt.F_TCSG18 > 0)
                        {
                            itemFooter.AppendLine(
                            "On Amt.Rs. " + clsStringFormating.GetFormatedTextLeft(objDbt.F_TCSG18.ToString("0.00"), 10) +
                             clsStringFormating.GetFormatedTextLeft("CGST @    9% ", 15) + clsStringFormating.GetFormatedTextLeft(objDbt.F_CGST18.ToString("0.00"), 8) +
                             clsStringFormating.GetFormatedTextLeft("SGST @    9% ", 15) + clsStringFormating.GetFormatedTextLeft(objDbt.F_SGST18.ToString("0.00"), 8) + "->" + (objDbt.F_CGST18 + objDbt.F_SGST18).ToString("0.00").PadLeft(10)
                             );
                        }
                        if (objDbt.F_TCSG28 > 0)
                        {
                            itemFooter.AppendLine(
                            "On Amt.Rs. " + clsStringFormating.GetFormatedTextLeft(objDbt.F_TCSG28.ToString("0.00"), 10) +
                             clsStringFormating.GetFormatedTextLeft("CGST @   14% ", 15) + clsStringFormating.GetFormatedTextLeft(objDbt.F_CGST28.ToString("0.00"), 8) +
                             clsStringFormating.GetFormatedTextLeft("SGST @   14% ", 15) + clsStringFormating.GetFormatedTextLeft(objDbt.F_SGST28.ToString("0.00"), 8) + "->" + (objDbt.F_CGST28 + objDbt.F_SGST28).ToString("0.00").PadLeft(10)
                             );
                        }
                    }
                    else
                    {
                        // These dot-matrix IGST lines print the final figure with plain ToString
                        // rather than "0.00", so it appears as stored.
                        if (objDbt.F_IGSTAM5 > 0)
                        {
                            itemFooter.AppendLine("On Amt.Rs. " + clsStringFormating.GetFormatedTextLeft(objDbt.F_IGSTAM5.ToString("0.00"), 15) + clsStringFormating.GetFormatedTextLeft("IGST @    5% ", 15)
                                + clsStringFormating.GetFormatedTextLeft(objDbt.F_IGST5.ToString("0.00"), 10) + "                ->" + objDbt.F_IGST5.ToString().PadLeft(10));
                        }
                        if (objDbt.F_IGSTAM12 > 0)
                        {
                            itemFooter.AppendLine("On Amt.Rs. " + clsStringFormating.GetFormatedTextLeft(objDbt.F_IGSTAM12.ToString("0.00"), 15) + clsStringFormating.GetFormatedTextLeft("IGST @   12% ", 15)
                                + clsStringFormating.GetFormatedTextLeft(objDbt.F_IGST12.ToString("0.00"), 10) + "                ->" + objDbt.F_IGST12.ToString().PadLeft(10));
                        }
                        if (objDbt.F_IGSTAM18 > 0)
                        {
                            itemFooter.AppendLine("On Amt.Rs. " + clsStringFormating.GetFormatedTextLeft(objDbt.F_IGSTAM18.ToString("0.00"), 15) + clsStringFormating.GetFormatedTextLeft("IGST @   18% ", 15)
                                + clsStringFormating.GetFormatedTextLeft(objDbt.F_IGST18.ToString("0.00"), 10) + "                ->" + objDbt.F_IGST18.ToString().PadLeft(10));
                        }
                        if (objDbt.F_IGSTAM28 > 0)
                        {
                            itemFooter.AppendLine("On Amt.Rs. " + clsStringFormating.GetFormatedTextLeft(objDbt.F_IGSTAM28.ToString("0.00"), 15) + clsStringFormating.GetFormatedTextLeft("IGST @   28% ", 15)
                                + clsStringFormating.GetFormatedTextLeft(objDbt.F_IGST28.ToString("0.00"), 10) + "                ->" + objDbt.F_IGST28.ToString().PadLeft(10));

                        }
                    }
                }
            }

            // The grand total always comes from INV_TOT_AM with two decimals and is printed in
            // expanded bold; the laser version is indented two spaces.
            string s = "Grand Total->" + (objDbt.INV_TOT_AM).ToString("0.00").PadLeft(10);

            if (ROFF == 0)
            {
                if (IS_LASER)
                {

                    itemFooter.Append(clsDotMatrixCommand.expend + clsDotMatrixCommand.bold_on + "  " + clsStringFormating.GetFormatedTextLeft(s, 40) + clsDotMatrixCommand.bold_off);
                }
                else
                {
                    itemFooter.Append(clsDotMatrixCommand.expend + clsDotMatrixCommand.bold_on + clsStringFormating.GetFormatedTextLeft(s, 40) + clsDotMatrixCommand.bold_off);
                }
            }
            else
            {
                if (IS_LASER)
                {
                    itemFooter.Append(("             Round Off.:-->" + ROFF.ToString()).PadLeft(27));
                }
                else
                {
                    itemFooter.Append(("Round Off.:-->" + ROFF.ToString()).PadLeft(27));
                }
                itemFooter.Append(clsDotMatrixCommand.expend + clsDotMatrixCommand.bold_on + clsStringFormating.GetFormatedTextLeft(s, 26) + clsDotMatrixCommand.bold_off);
            }
            itemFooter.AppendLine();
            // The amount in words, from clsAmountInWord, sits between two 136-character condensed
            // rules, whatever the page width.
            itemFooter.AppendLine(cpi15_on + "".PadLeft(136, '─') + cpi15_off);
            itemFooter.AppendLine("Rupees " + clsAmountInWord.GetNumberAsWords(objDbt.INV_TOT_AM) + " Only.");
            itemFooter.AppendLine(cpi15_on + "".PadLeft(136, '─') + cpi15_off);
            if (IS_PAAKA)
            {
                // The signatory label is padded to 80 minus the jurisdiction text's length so the
                // line totals 80 columns; the laser label carries leading spaces to push it
                // further right.
                string jleft = "All Subject To " + clsStaticMember.getJuridication(objDbt.BNAME_ID) + " Jurisdiction Only.";
                string centerTilte = "";
                if (IS_LASER)
                {
                    centerTilte = "                                    Authorised Signatory";

                }
                else
                {
                    centerTilte = "Authorised Signatory";
                }
                centerTilte = clsStringFormating.GetFormatedTextLeft(centerTilte, 80 - jleft.Length);

                itemFooter.AppendLine(jleft + centerTilte);

                itemFooter.AppendLine("E. & O. E.");
                string Rtitle = "";
                if (IS_LASER)
                {
                    // The firm name is looked up again by firm id and wrapped in bold codes, then
                    // padded to 100 columns on laser and 80 on dot matrix.
                    Rtitle = "For " + clsDotMatrixCommand.bold_on + clsStaticMember.getFirmName(objDbt.BNAME_ID) + clsDotMatrixCommand.bold_off;
                    itemFooter.AppendLine(clsStringFormating.GetFormatedTextLeft(Rtitle, 100));
                }
                else
                {
                    Rtitle = "For " + clsDotMatrixCommand.bold_on + clsStaticMember.getFirmName(objDbt.BNAME_ID) + clsDotMatrixCommand.bold_off;
                    itemFooter.AppendLine(clsStringFormating.GetFormatedTextLeft(Rtitle, 80));
                }
            }
            else
            {
                // Non-pakka notes end with just the E. & O. E. line, with no jurisdiction or
                // signatory.
                itemFooter.AppendLine("E. & O. E.");
            }
            return itemFooter;
        }
        #endregion Header_&_Body_&_Footer
    }
}
