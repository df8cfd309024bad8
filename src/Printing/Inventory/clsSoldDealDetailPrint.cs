/*
 * Builds the "Sold Deal Detail" report for a date range as printer text and prints it raw on a
 * dot-matrix printer or through a laser PrintDocument. getDetails loads the firm's printer details
 * and measures the heading and column blocks. It then walks dtData, writing product headings, sale
 * lines and three-line total blocks. Before each row it checks whether that row would overflow the
 * paper's line limit, and if so starts a new page with a fresh heading. getHeader rewrites the
 * shared clsBnameMemory name fields each time it runs.
 */
using System;
using System.Data;
using System.Drawing.Printing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using GstBilling.MemoryTable;
using GstBilling.AppClass;

namespace GstBilling.Printing.Inventory
{
    class clsSoldDealDetailPrint : clsDotMatrixCommand
    {
        #region Variable
        /// <summary>
        /// A value of 0 selects the "Multiple Company" heading and the printer details of the firm
        /// returned by getFirmIdOfFirstPakaa.
        /// </summary>
        internal Int32 BNAME_ID = 0;
        internal int PAPER_SIZE;
        Boolean IS_LASER = false;
        /// <summary>
        /// STDT and ENDDT appear only in the period line of each heading.
        /// </summary>
        internal DateTime STDT;
        internal DateTime ENDDT;
        internal DataTable dtData;
        /// <summary>
        /// When non-empty, adds a "Name of Company" line to every page heading, which raises
        /// headerLines by one.
        /// </summary>
        internal string COMPANY;
        #endregion

        internal StringBuilder genratePrn()
        {
            StringBuilder strBuild = getDetails();

            return strBuild;
        }

        internal void printToPrinter()
        {

            // Any exception from building or printing is caught here and shown in a message box,
            // so it does not reach the caller of this method.
            try
            {
                StringBuilder strBuild_ = genratePrn();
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
                    PrinterSettings ps = new PrinterSettings();
                    RawPrinterHelper.Print(ps.PrinterName, clsStringFormating.removeUnicodeChar(strBuild_));
                }
                else
                {
                    laserPrint clsLazerPrint = new laserPrint();
                    PrintDocument pd = clsLazerPrint.PrintToLaser(strBuild_, false);
                    pd.Print();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// The detail lines use widths 10, 6, 45, 5, 7, 10 and 7 with six separators, 96 characters
        /// in all. The same 96 is the width used to centre the heading lines.
        /// </summary>
        private StringBuilder AddColumns()
        {
            StringBuilder strBuild_ = new StringBuilder();
            strBuild_.Append(cpi12_on + bold_on);
            strBuild_.AppendLine(@"───────────────────────────────────────────────────────────────────────────────────────────────");
            strBuild_.AppendLine(@"  Date    │ Bill │ Party Name                                  │Sale │ Deal  │   Rate   │  Free");
            strBuild_.AppendLine(@"───────────────────────────────────────────────────────────────────────────────────────────────");
            strBuild_.Append(bold_off);
            return strBuild_;
        }

        private StringBuilder getHeader()
        {

            IS_LASER = clsPrinterStaticMember.F_PRINTER != 'D';
           
            StringBuilder strBuild_ = new StringBuilder();

            if (PAPER_SIZE == 6)
            {
                strBuild_.AppendLine(page6);
            }
            else if (PAPER_SIZE == 8)
            {
                strBuild_.AppendLine(page8);
            }
            else
            {
                strBuild_.AppendLine(page12WithoutFeed);
            }

            // A real firm loads its name and address into clsBnameMemory. A value of 0 only sets
            // N_NAME, and the address line is skipped.
            if (BNAME_ID != 0)
            {
                clsBnameMemory.getDetailByBnameId(BNAME_ID);
            }
            else
            {
                clsBnameMemory.N_NAME = "Multiple Company";
            }
            

            strBuild_.AppendLine(normal + cpi12_on + bold_on + clsStringFormating.PadBoth(clsBnameMemory.N_NAME, 96));

            if (BNAME_ID != 0)
            {
                String Names_ = clsBnameMemory.N_ADD + ", " + clsBnameMemory.N_CITY;
                strBuild_.AppendLine(normal + cpi12_on + clsStringFormating.PadBoth(Names_, 96));
            }

            String SALEPURCHASEREG = "SOLD DEAL DETAIL";
            strBuild_.AppendLine(normal + cpi12_on + bold_on + clsStringFormating.PadBoth(SALEPURCHASEREG, 96) + bold_off);
            
            String PERIODFROMTO = "Period From : " + STDT.ToString("dd/MM/yyyy") + " To " + ENDDT.ToString("dd/MM/yyyy");
            strBuild_.AppendLine(PERIODFROMTO);
            // With this optional line, the heading's height depends on both COMPANY and BNAME_ID.
            if (!string.IsNullOrEmpty(COMPANY)) { strBuild_.AppendLine(normal + "Name of Company :-" + COMPANY); }

            return strBuild_;
        }

        private StringBuilder getDetails()
        {
            if (BNAME_ID != 0)
            {
                clsPrinterStaticMember.getDetailByBnameId(BNAME_ID);
            }
            else
            {
                clsPrinterStaticMember.getDetailByBnameId(clsStaticMember.getFirmIdOfFirstPakaa());
            }

            IS_LASER = clsPrinterStaticMember.F_PRINTER != 'D';


            StringBuilder strBuild_Header = getHeader();
            StringBuilder strBuild_Columns = AddColumns();
            StringBuilder strBuild_Footer = getFooter();



            // Example: with a firm set and COMPANY given, the header has six newlines and the
            // columns three, so headerLines = 6 - 1 + 3 = 8, provided the page string adds no
            // newlines of its own.
            int headerLines = Regex.Matches(strBuild_Header.ToString(), Environment.NewLine).Count - 1 + Regex.Matches(strBuild_Columns.ToString(), Environment.NewLine).Count;
            // The footer is empty, so footerLines is 0.
            int footerLines = Regex.Matches(strBuild_Footer.ToString(), Environment.NewLine).Count;

            StringBuilder sbDetails = new StringBuilder();
            int counter = 0;
            DataRow dr;
            String writeline = "";
            bool isNewPage = true;
            int PageNo = 0;

            for (int i = 0; i < dtData.Rows.Count; i++)
            {
                writeline = "";
                dr = dtData.Rows[i];

                // The check counts this row's lines too (3 for a total), so a row that would not
                // fit on the current page starts a new page.
                int rowLines = (!string.IsNullOrEmpty(dr["free"].ToString()) && string.IsNullOrEmpty(dr["date"].ToString())) ? 3 : 1;

                // Example: with headerLines 8, a limit of 30 and counter 20, a sale line gives 29,
                // which is not over 30, so it fits. A total block gives 31, so it moves to a new
                // page. Paper sizes other than 6, 8 or 12 never break here.
                if (PAPER_SIZE == 6)
                {
                    if (counter + headerLines + rowLines > LinesIn6Inch)
                    {
                        isNewPage = true;
                        counter = 0;
                    }
                }
                else if (PAPER_SIZE == 8)
                {
                    if (counter + headerLines + rowLines > LinesIn8Inch)
                    {
                        isNewPage = true;
                        counter = 0;
                    }
                }
                else if (PAPER_SIZE == 12)
                {
                    if (counter + headerLines + rowLines > LinesIn12Inch)
                    {
                        isNewPage = true;
                        counter = 0;
                    }
                }

                // The first page has no form feed; every later page starts with one, then the
                // heading.
                if (isNewPage)
                {
                    if (PageNo > 0)
                    {
                        sbDetails.AppendLine(formfeed);
                    }
                    PageNo++;
                    sbDetails.Append(cpi12_off);
                    sbDetails.Append(getHeader().ToString());
                    sbDetails.Append(AddColumns().ToString());
                    isNewPage = false;
                }

                // The row kind is chosen in this order. An empty free field makes a product
                // heading, which shows pname and the sale field as Packing. A row with free but no
                // date makes a total block, and anything else makes a sale line.
                if (string.IsNullOrEmpty(dr["free"].ToString()))
                {
                    sbDetails.AppendLine(bold_on + "Product Name : " + dr["pname"].ToString() + "       Packing : " + dr["sale"].ToString() + bold_off);
                }
                else if (string.IsNullOrEmpty(dr["date"].ToString()) && !string.IsNullOrEmpty(dr["free"].ToString()))
                {
                    // "   Total  │" padded to 85, plus the free total padded to 11, makes 96
                    // characters. That puts the total at the right edge of the Free column.
                    String TotalLn = ("   Total  │").PadRight(85, ' ') + dr["free"].ToString().PadLeft(11, ' ');
                    sbDetails.AppendLine(@"───────────────────────────────────────────────────────────────────────────────────────────────");
                    sbDetails.AppendLine(TotalLn);
                    sbDetails.AppendLine(@"───────────────────────────────────────────────────────────────────────────────────────────────");
                }
                else
                {
                    // 10 + 6 + 45 + 5 + 7 + 10 + 7 = 90 characters of fields, plus six '│'
                    // separators, gives 96.
                    writeline = clsStringFormating.removeIfMoreThanLength(dr["date"].ToString(), 10, "L") + "│"
                                 + clsStringFormating.removeIfMoreThanLength(dr["billNo"].ToString(), 6, "L") + "│"
                                 + clsStringFormating.removeIfMoreThanLength(dr["pname"].ToString(), 45, "L") + "│"
                                 + clsStringFormating.removeIfMoreThanLength(dr["sale"].ToString(), 5, "R") + "│"
                                 + clsStringFormating.removeIfMoreThanLength(dr["deal"].ToString(), 7, "R") + "│"
                                 + clsStringFormating.removeIfMoreThanLength(dr["rate"].ToString(), 10, "R") + "│"
                                 + clsStringFormating.removeIfMoreThanLength(dr["free"].ToString(), 7, "R");
                    sbDetails.AppendLine(writeline);
                }
                // counter grows by the lines just written, 3 for a total block and 1 otherwise, so
                // it stays in step with the break test above.
                counter += rowLines;
            }

            int TotalLines=0;

            if (PAPER_SIZE == 6)
            {
                TotalLines = LinesIn6Inch;
            }
            else if (PAPER_SIZE == 8)
            {
                TotalLines = LinesIn8Inch;
            }
            else
            {
                TotalLines = LinesIn12Inch;
            }
            
            // With an empty footer, this test passes whenever the rows stayed within the limit.
            // Only a paper size that never breaks can push columnLines below 0 and add an extra
            // form feed.
            int columnLines = TotalLines - (counter + headerLines);

            if (columnLines >= footerLines)
            {
                sbDetails.Append(strBuild_Footer.ToString());
            }
            else
            {
                sbDetails.AppendLine(formfeed);
                sbDetails.Append(strBuild_Footer.ToString());
            }

            // Ejects the last page. With an empty dtData no heading is written at all.
            sbDetails.Append(formfeed);

            return sbDetails;
        }

        private StringBuilder getFooter()
        {
            return new StringBuilder();
        }
    }
}
