/*
 * Prints a product list as printer text in one of two layouts. The short layout shows serial,
 * name, pack and company; when IsOtherDetail is true, a wider layout adds three rate columns.
 * Callers set dtData, BNAME_ID, PAPER_SIZE and IsOtherDetail, then call genratePrn or
 * printToPrinter. getDetails writes one line per row and repeats getHeader and AddColumns on each
 * page. When a page fills, it is closed with a rule and a form feed. getFooter returns an empty
 * block, so the report ends with just a final form feed.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace GstBilling.Printing.Listing
{
    /// <summary>
    /// The printer control strings and the LinesIn6Inch, LinesIn8Inch and LinesIn12Inch limits come
    /// from clsDotMatrixCommand.
    /// </summary>
    class clsProductListingPrint : clsDotMatrixCommand
    {
        /// <summary>
        /// A BNAME_ID of 0 takes printer settings from getFirmIdOfFirstPakaa and leaves out the
        /// address line. PAPER_SIZE 6 and 8 have their own page command and limit; any other value
        /// uses the 12-inch command.
        /// </summary>
        internal int BNAME_ID = 0, PAPER_SIZE = 8;
        bool IS_LASER;
        internal System.Data.DataTable dtData;
        /// <summary>
        /// True selects the wider layout with stRate, trade and mrp columns, along with its wider
        /// rules.
        /// </summary>
        internal Boolean IsOtherDetail=false;

        internal System.Text.StringBuilder genratePrn()
        {
            return getDetails();
        }

        /// <summary>
        /// Follows the same print path as the purchase register, but any exception from building or
        /// printing is shown in a message box instead of being passed on.
        /// </summary>
        internal void printToPrinter()
        {
            try
            {
                System.Text.StringBuilder StrToPrint = genratePrn();

                if (BNAME_ID != 0) MemoryTable.clsPrinterStaticMember.getDetailByBnameId(BNAME_ID);
                else MemoryTable.clsPrinterStaticMember.getDetailByBnameId(AppClass.clsStaticMember.getFirmIdOfFirstPakaa());

                if (MemoryTable.clsPrinterStaticMember.F_PRINTER == 'D')
                {
                    System.Drawing.Printing.PrinterSettings pd = new System.Drawing.Printing.PrinterSettings();
                    RawPrinterHelper.Print(pd.PrinterName, AppClass.clsStringFormating.removeUnicodeChar(StrToPrint));
                }
                else
                {
                    laserPrint hh = new laserPrint();
                    System.Drawing.Printing.PrintDocument pdd = hh.PrintToLaser(StrToPrint, false);
                    pdd.Print();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }


        /// <summary>
        /// Column heading at 12 cpi, with three line breaks in either layout; its rule width
        /// matches the rule written at page breaks.
        /// </summary>
        System.Text.StringBuilder AddColumns()
        {
            System.Text.StringBuilder CurrentPagePart = new System.Text.StringBuilder();

            CurrentPagePart.Append(cpi12_on);
            if (IsOtherDetail == false)
            {
                CurrentPagePart.AppendLine("────────────────────────────────────────────────────────────────────────────────────");
                CurrentPagePart.AppendLine("S.No. Product Name                               Pack.       Company                ");
                CurrentPagePart.AppendLine("────────────────────────────────────────────────────────────────────────────────────");
            }
            else
            {
                CurrentPagePart.AppendLine("──────────────────────────────────────────────────────────────────────────────────────────────");
                CurrentPagePart.AppendLine("S.No. Product Name                          Pack.   Company        St.Rate     Trade    M.R.P ");
                CurrentPagePart.AppendLine("──────────────────────────────────────────────────────────────────────────────────────────────");
            }
            return CurrentPagePart;
        }


        /// <summary>
        /// The firm name always comes from the getFirmIdOfFirstPakaa firm, even when BNAME_ID is
        /// set; BNAME_ID only decides whether the address line appears.
        /// </summary>
        private System.Text.StringBuilder getHeader()
        {
            IS_LASER = (MemoryTable.clsPrinterStaticMember.F_PRINTER == 'D' ? false : true);

            //***************************************************************************************************
            System.Text.StringBuilder ObjStrToPrint = new System.Text.StringBuilder();
            if (PAPER_SIZE == 6) ObjStrToPrint.AppendLine(page6);
            else if (PAPER_SIZE == 8) ObjStrToPrint.AppendLine(page8);
            else ObjStrToPrint.AppendLine(page12WithoutFeed);
            //***************************************************************************************************
            MemoryTable.clsBnameMemory.getDetailByBnameId(AppClass.clsStaticMember.getFirmIdOfFirstPakaa());

            ObjStrToPrint.AppendLine(cpi12_on + bold_on + AppClass.clsStringFormating.PadBoth(MemoryTable.clsBnameMemory.N_NAME, 96));
            if (BNAME_ID != 0)
            {
                string FuncAdd = MemoryTable.clsBnameMemory.N_ADD + ", " + MemoryTable.clsBnameMemory.N_CITY;
                ObjStrToPrint.AppendLine(cpi12_on + AppClass.clsStringFormating.PadBoth(FuncAdd, 96));
            }
            ObjStrToPrint.AppendLine(cpi12_on + bold_on + AppClass.clsStringFormating.PadBoth("LISTING Of PRODUCT", 96));

            return ObjStrToPrint;
        }


        /// <summary>
        /// Assembles the whole listing. Header, columns and footer are built once here just to
        /// count their lines.
        /// </summary>
        System.Text.StringBuilder getDetails()
        {
            if (BNAME_ID != 0) MemoryTable.clsPrinterStaticMember.getDetailByBnameId(BNAME_ID);
            else MemoryTable.clsPrinterStaticMember.getDetailByBnameId(AppClass.clsStaticMember.getFirmIdOfFirstPakaa());

            IS_LASER = (MemoryTable.clsPrinterStaticMember.F_PRINTER == 'D' ? false : true);

            System.Text.StringBuilder StrHeader = getHeader();
            System.Text.StringBuilder StrColumn = AddColumns();
            System.Text.StringBuilder StrFooter = getFooter();
            // Example: with BNAME_ID set, the header has 4 line breaks and the column block 3, so
            // HeaderDecLines is 3 + 3 = 6. Without the address line it is 5.
            int HeaderDecLines = System.Text.RegularExpressions.Regex.Matches(StrHeader.ToString(), Environment.NewLine).Count - 1;
            HeaderDecLines = HeaderDecLines + System.Text.RegularExpressions.Regex.Matches(StrColumn.ToString(), Environment.NewLine).Count;
            // getFooter returns an empty builder, so this is 0.
            int FooterDecLines = System.Text.RegularExpressions.Regex.Matches(StrFooter.ToString(), Environment.NewLine).Count;

            System.Text.StringBuilder Printdoc = new System.Text.StringBuilder();

            int LinesPerPage = 0;
            System.Data.DataRow objRow;

            string To_Print = "";
            Boolean IsNewPageToCreate = true;
            int PageNumber = 0;

            for (int NoOfRows = 0; NoOfRows < dtData.Rows.Count; NoOfRows++)
            {
                // Each row takes exactly one line, with no rows skipped.
                LinesPerPage += 1;
                To_Print = "";

                objRow = dtData.Rows[NoOfRows];

                // Every row is printed, so the first row always starts a page with a header
                // whenever dtData has rows.
                if (IsNewPageToCreate == true)
                {
                    PageNumber += 1;
                    Printdoc.Append(cpi15_off);

                    Printdoc.Append(getHeader().ToString());
                    Printdoc.Append(AddColumns().ToString());
                    IsNewPageToCreate = false;
                }

                if (PAPER_SIZE == 6)
                {
                    // One line is kept for the rule that ends the page. Example: if the limit is 36
                    // lines and the header takes 6, the 29th row sets the break flag and resets the
                    // count.
                    if (LinesPerPage + HeaderDecLines + 1 >= LinesIn6Inch) { IsNewPageToCreate = true; LinesPerPage = 0; }
                }
                else if (PAPER_SIZE == 8)
                {
                    if (LinesPerPage + HeaderDecLines + 1 >= LinesIn8Inch) { IsNewPageToCreate = true; LinesPerPage = 0; }
                }
                else if (PAPER_SIZE == 12)
                {
                    if (LinesPerPage + HeaderDecLines + 1 >= LinesIn12Inch) { IsNewPageToCreate = true; LinesPerPage = 0; }
                }

                if (IsOtherDetail == false)
                {
                    To_Print = AppClass.clsStringFormating.removeIfMoreThanLength(objRow["sl"].ToString(), 5, "R")
                            + " " + AppClass.clsStringFormating.removeIfMoreThanLength(objRow["pname"].ToString(), 42, "L")
                            + " " + AppClass.clsStringFormating.removeIfMoreThanLength(objRow["pck"].ToString(), 11, "L")
                            + " " + AppClass.clsStringFormating.removeIfMoreThanLength(objRow["mfd"].ToString(), 23, "L");
                }
                else
                {
                    To_Print = AppClass.clsStringFormating.removeIfMoreThanLength(objRow["sl"].ToString(), 5, "R")
                        + " " + AppClass.clsStringFormating.removeIfMoreThanLength(objRow["pname"].ToString(), 37, "L")
                        + " " + AppClass.clsStringFormating.removeIfMoreThanLength(objRow["pck"].ToString(), 7, "L")
                        + " " + AppClass.clsStringFormating.removeIfMoreThanLength(objRow["mfd"].ToString(), 10, "L")
                        + " " + AppClass.clsStringFormating.removeIfMoreThanLength(objRow["stRate"].ToString(), 11, "R")
                        + " " + AppClass.clsStringFormating.removeIfMoreThanLength(objRow["trade"].ToString(), 9, "R")
                        + " " + AppClass.clsStringFormating.removeIfMoreThanLength(objRow["mrp"].ToString(), 8, "R");
                }
                Printdoc.AppendLine(To_Print);
                // The closing rule and form feed are left out after the last row; that page is
                // ejected by the final form feed instead.
                if (IsNewPageToCreate == true && NoOfRows < dtData.Rows.Count - 1)
                {
                    if (IsOtherDetail == false)
                    {
                        Printdoc.AppendLine("────────────────────────────────────────────────────────────────────────────────────");
                    }
                    else
                    {
                        Printdoc.AppendLine("──────────────────────────────────────────────────────────────────────────────────────────────");
                    }
                    Printdoc.AppendLine(formfeed);
                }
            }

            // Sizes other than 6 and 8 use the 12-inch height here.
            int PageHeight = 0;
            if (PAPER_SIZE == 6) PageHeight = LinesIn6Inch;
            else if (PAPER_SIZE == 8) PageHeight = LinesIn8Inch;
            else PageHeight = LinesIn12Inch;

            // Because FooterDecLines is 0, the else branch runs only when the used lines already
            // exceed the page height, which can happen only with a size that never breaks pages.
            // It then adds an extra form feed.
            int LinesRemaining = PageHeight - (LinesPerPage + HeaderDecLines);
            // Compare LinesRemaining and FooterDecLines. Do we have space for the Footer?
            if (LinesRemaining >= FooterDecLines)
            {
                Printdoc.Append(StrFooter.ToString());
            }
            else
            {
                Printdoc.AppendLine(formfeed);
                Printdoc.Append(StrFooter.ToString());
            }
            // The final form feed ejects the last page.
            Printdoc.Append(formfeed);

            return Printdoc;
        }

        /// <summary>
        /// Returns an empty builder; FooterDecLines and the footer output in getDetails both depend
        /// on it staying empty.
        /// </summary>
        System.Text.StringBuilder getFooter()
        {
            System.Text.StringBuilder ObjStrToPrint = new System.Text.StringBuilder();

            return ObjStrToPrint;
        }

    }
}
