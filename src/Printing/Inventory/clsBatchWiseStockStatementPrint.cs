/*
 * Builds a batch-wise stock statement as one text buffer of printer control strings and
 * fixed-width rows, then sends it either raw to the default printer or through laserPrint.
 * getDetails drives the build. It loads printer settings for BNAME_ID, or for the id from
 * getFirmIdOfFirstPakaa when BNAME_ID is 0, and measures the header and column block. It then
 * writes the dtData rows, repeating getHeader and AddColumns on each new page and adding form
 * feeds. Page length follows PAPER_SIZE: 6 and 8 pick their own line limits, and any other value
 * uses the 12-inch limit. getHeader writes into the shared clsBnameMemory, so its name fields
 * change as a side effect.
 */
using System;
using System.Drawing.Printing;
using System.Linq;
using System.Text;
using GstBilling.AppClass;
using GstBilling.MemoryTable;
using System.Windows.Forms;
using System.Data;
using System.Text.RegularExpressions;

namespace GstBilling.Printing.Inventory
{
    /// <summary>
    /// Callers set dtData (with the column names read in getDetails), PAPER_SIZE and BNAME_ID
    /// before calling genratePrn or printToPrinter; COMPANY is optional.
    /// </summary>
    internal class clsBatchWiseStockStatementPrint : clsDotMatrixCommand
    {
        /// <summary>
        /// Firm id; 0 makes the header print "Multiple Company" with no address line and loads
        /// printer settings for the getFirmIdOfFirstPakaa id instead.
        /// </summary>
        internal int BNAME_ID;
        /// <summary>
        /// Only 6, 8 and 12 are tested; 6 and 8 choose page6/page8, and anything else prints
        /// page12WithoutFeed and uses LinesIn12Inch for the closing check.
        /// </summary>
        internal int PAPER_SIZE;
        /// <summary>
        /// True whenever the loaded F_PRINTER is not 'D'; set again in getHeader and getDetails and
        /// used to make each data row bold.
        /// </summary>
        bool IS_LASER;
        internal string COMPANY;
        internal DataTable dtData;

        internal StringBuilder genratePrn()
        {
            return getDetails();
        }

        /// <summary>
        /// genratePrn already loads printer details, and they are loaded again here before
        /// F_PRINTER is read: 'D' sends the text through removeUnicodeChar and raw to the default
        /// printer's name, and any other value renders it with laserPrint and prints that document.
        /// </summary>
        internal void printToPrinter()
        {
            StringBuilder strBil = genratePrn();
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
                PrinterSettings pS = new PrinterSettings();
                RawPrinterHelper.Print(pS.PrinterName, clsStringFormating.removeUnicodeChar(strBil));
            }
            else
            {
                laserPrint lp = new laserPrint();
                PrintDocument pD = lp.PrintToLaser(strBil, false);
                pD.Print();
            }
        }

        /// <summary>
        /// Holds exactly three line breaks (rule, heading, rule), which getDetails counts into
        /// headerRows; bold is switched off at the end but cpi12_on stays in effect.
        /// </summary>
        StringBuilder AddColumns()
        {
            StringBuilder strBil = new StringBuilder();
            strBil.Append(cpi12_on + bold_on);
            strBil.AppendLine("────────────────────────────────────────────────────────────────────────────────────────────────────────────────");
            strBil.AppendLine("PRODUCT NAME             PACK.    PUR.QNT  SALE QNT   RET.QNT     STOCK BATCH NO.          TRADE    M.R.P. EXP. ");
            strBil.AppendLine("────────────────────────────────────────────────────────────────────────────────────────────────────────────────");
            strBil.Append(bold_off);
            return strBil;
        }

        /// <summary>
        /// The first line is the page string for PAPER_SIZE. The address line appears only for a
        /// non-zero BNAME_ID, and the company line only when COMPANY is non-empty, so the header
        /// has three to five line breaks.
        /// </summary>
        StringBuilder getHeader()
        {
            IS_LASER = clsPrinterStaticMember.F_PRINTER == 'D' ? false : true;
            StringBuilder strBil = new StringBuilder();
            if (PAPER_SIZE == 6)
                strBil.AppendLine(page6);
            else if (PAPER_SIZE == 8)
                strBil.AppendLine(page8);
            else
                strBil.AppendLine(page12WithoutFeed);
            if (BNAME_ID != 0)
            {
                clsBnameMemory.getDetailByBnameId(BNAME_ID);
            }
            else
            {
                clsBnameMemory.N_NAME = "Multiple Company";
            }
            strBil.AppendLine(normal + cpi12_on + bold_on + clsStringFormating.PadBoth(clsBnameMemory.N_NAME, 96));
            if (BNAME_ID != 0)
            {
                string str = clsBnameMemory.N_ADD + ", " + clsBnameMemory.N_CITY;
                strBil.AppendLine(normal + cpi12_on + clsStringFormating.PadBoth(str, 96));
            }
            string strStmt = "Batch Wise Stock Statement";
            strBil.AppendLine(normal + cpi12_on + bold_on + clsStringFormating.PadBoth(strStmt, 96));
            if (!string.IsNullOrEmpty(COMPANY))
            {
                strBil.AppendLine(normal + "Name of Company :-" + COMPANY);
            }
            return strBil;
        }
        StringBuilder getDetails()
        {
            if (BNAME_ID != 0)
            {
                clsPrinterStaticMember.getDetailByBnameId(BNAME_ID);
            }
            else
                clsPrinterStaticMember.getDetailByBnameId(clsStaticMember.getFirmIdOfFirstPakaa());
            IS_LASER = clsPrinterStaticMember.F_PRINTER == 'D' ? false : true;
            StringBuilder strHeader = getHeader();
            StringBuilder strColnms = AddColumns();
            StringBuilder strFooter = getFooter();
            // Environment.NewLine used as a regex pattern matches literally. Worked example: a
            // non-zero BNAME_ID and an empty COMPANY give four header line breaks, so headerRows =
            // 4 - 1 + 3 = 6.
            int headerRows = Regex.Matches(strHeader.ToString(), System.Environment.NewLine).Count - 1 + Regex.Matches(strColnms.ToString(), System.Environment.NewLine).Count;  //header Rows includes reset doc,header,columns.
            // getFooter returns an empty builder, so footerRows is 0 here.
            int footerRows = Regex.Matches(strFooter.ToString(), System.Environment.NewLine).Count;

            StringBuilder strDetails = new StringBuilder();
            int countLines = 0;
            DataRow dr;
            string str = "";
            // Starts true so the first row is preceded by the header and column block.
            bool printFooter = true;

            int count = 0;
            for (int i = 0; i < dtData.Rows.Count; i++)
            {
                // Bumped before the page check, so the count includes the row about to be written.
                countLines++;
                str = "";
                dr = dtData.Rows[i];
                // Starts a new page's header; the form feed that ends the previous page was
                // appended after that page's last row.
                if (printFooter)
                {
                    count++;
                    strDetails.Append(cpi12_off);
                    strDetails.Append(getHeader().ToString());
                    strDetails.Append(AddColumns().ToString());
                    printFooter = false;
                }
                // The row that makes countLines + headerRows reach the limit is still written on
                // this page; printFooter then asks for a form feed and a new header before the
                // next row. For PAPER_SIZE values other than 6, 8 and 12 no branch matches and
                // rows never break across pages.
                if (PAPER_SIZE == 6)
                {
                    if (countLines + headerRows >= LinesIn6Inch)
                    {
                        printFooter = true;
                        countLines = 0;

                    }
                }
                else if (PAPER_SIZE == 8)
                {
                    if (countLines + headerRows >= LinesIn8Inch)
                    {
                        printFooter = true;
                        countLines = 0;

                    }
                }
                else if (PAPER_SIZE == 12)
                {
                    if (countLines + headerRows >= LinesIn12Inch)
                    {
                        printFooter = true;
                        countLines = 0;
                    }
                }

                // Ten fields go through removeIfMoreThanLength with widths 24, 6, 9, 9, 9, 9, 14,
                // 9, 9 and 5 and a side flag, joined by single spaces: 103 field characters plus
                // nine spaces. dtData must carry these exact column names, including "Retrun Qnt"
                // as spelled.
                str = clsStringFormating.removeIfMoreThanLength(dr["Product Name"].ToString(), 24, "L") +
                    " " + clsStringFormating.removeIfMoreThanLength(dr["Packing"].ToString(), 6, "L") +
                    " " + clsStringFormating.removeIfMoreThanLength(dr["Purchase Qnt"].ToString(), 9, "R") +
                    " " + clsStringFormating.removeIfMoreThanLength(dr["Sale Qnt"].ToString(), 9, "R") +
                    " " + clsStringFormating.removeIfMoreThanLength(dr["Retrun Qnt"].ToString(), 9, "R") +
                    " " + clsStringFormating.removeIfMoreThanLength(dr["Stock"].ToString(), 9, "R") +
                    " " + clsStringFormating.removeIfMoreThanLength(dr["Batch No."].ToString(), 14, "L") +
                    " " + clsStringFormating.removeIfMoreThanLength(dr["Trade"].ToString(), 9, "R") +
                    " " + clsStringFormating.removeIfMoreThanLength(dr["M.R.P."].ToString(), 9, "R") +
                    " " + clsStringFormating.removeIfMoreThanLength(dr["Expiry"].ToString(), 5, "L");
                // Laser output wraps each row in bold codes; raw output writes it plain.
                if (IS_LASER)
                {
                    strDetails.AppendLine(bold_on + str + bold_off);
                }
                else
                    strDetails.AppendLine(str);
                // Skipped for the last row, so the closing rule and footer below decide the final
                // page break.
                if (printFooter && i < dtData.Rows.Count - 1)
                {
                    strDetails.AppendLine(formfeed);
                }
            }

            string strln = "";
            strln = "────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────";
            int totlLines = 0;
            if (PAPER_SIZE == 6)
            {
                totlLines = LinesIn6Inch;
            }
            else if (PAPER_SIZE == 8)
            {
                totlLines = LinesIn8Inch;
            }
            else
            {
                totlLines = LinesIn12Inch;
            }
            // If the final row filled the page, countLines was already reset to 0, so availLines
            // is the full page minus headerRows. With footerRows 0 the else branch runs only when
            // availLines is negative.
            int availLines = totlLines - (countLines + headerRows);
            if (availLines >= footerRows)
            {
                strDetails.AppendLine(strln);
                strDetails.Append(strFooter.ToString());
            }
            else
            {
                strDetails.AppendLine(formfeed);
                strDetails.AppendLine(strln);
                strDetails.Append(strFooter.ToString());
            }
            // The document always ends with a form feed.
            strDetails.Append(formfeed);
            return strDetails;
        }

        /// <summary>
        /// Empty footer; getDetails still measures it and appends it after the closing rule.
        /// </summary>
        StringBuilder getFooter()
        {
            return new StringBuilder();
        }
    }
}
