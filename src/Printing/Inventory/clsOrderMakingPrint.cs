/*
 * Builds the printable text of a purchase order for one order number and sends it to a dot-matrix
 * or laser printer. printToPrinter calls genratePrn, which runs getDetails. getDetails loads the
 * order's rows and writes the header and column titles at the top of each page. It breaks pages by
 * counting lines against the paper size, then ends with a footer and a form feed. The header,
 * column and footer builders share objOrd, so the header must be built before the footer reads the
 * order's part setting. The caller sets BNAME_ID, ORD_NO, F_TYP and PAPER_SIZE before printing.
 */
using GstBilling.Printing;
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Drawing.Printing;
using System.Windows.Forms;

using System.Text.RegularExpressions;
using GstBilling.DbClass;
using GstBilling.MemoryTable;
using GstBilling.AppClass;


namespace GstBilling.Printing.Inventory
{
    class clsOrderMakingPrint : clsDotMatrixCommand
    {
        /// <summary>
        /// Firm whose name and address head the order. A value of 0 prints "Multiple Firm" and
        /// takes its printer settings from the firm returned by getFirmIdOfFirstPakaa.
        /// </summary>
        internal int BNAME_ID;

        /// <summary>
        /// 6 and 8 choose those page layouts and line limits, and 12 breaks pages at the 12-inch
        /// limit. Any other value uses the 12-inch layout and footer limit but never breaks pages
        /// between rows.
        /// </summary>
        internal int PAPER_SIZE = 0;
        bool IS_LASER = false;

        /// <summary>
        /// With BNAME_ID, F_TYP and the current M_ID, this selects both the order header and its
        /// rows.
        /// </summary>
        internal int ORD_NO;
        internal string F_TYP;

        ORD objOrd = new ORD();

        #region GENERATE PRINT STRING

        internal StringBuilder genratePrn()
        {
            return getDetails();
        }

        #endregion

        #region FUNCTION FOR PRINTING

        internal void printToPrinter()
        {

            try
            {
                StringBuilder sb = genratePrn();

                // Printer details are loaded again here after getDetails has loaded them, with the
                // same firm choice, so F_PRINTER below matches the text just built.
                if (BNAME_ID != 0)
                {
                    clsPrinterStaticMember.getDetailByBnameId(BNAME_ID);
                }
                else
                {
                    clsPrinterStaticMember.getDetailByBnameId(clsStaticMember.getFirmIdOfFirstPakaa());
                }

                // 'D' sends raw text to the default printer named by a new PrinterSettings; any
                // other value renders sb through laserPrint.
                if (clsPrinterStaticMember.F_PRINTER == 'D')
                {
                    PrinterSettings ps = new PrinterSettings();
                    RawPrinterHelper.Print(ps.PrinterName, clsStringFormating.removeUnicodeChar(sb));
                }
                else
                {
                    PrintDocument Printdoc = new laserPrint().PrintToLaser(sb, false);
                    Printdoc.Print();
                }
            }
            catch (Exception ex)
            {
                // Any failure in building or printing is shown in a message box and not passed to
                // the caller.
                MessageBox.Show(ex.Message);
            }
        }


        #endregion

        #region OPERATION


        /// <summary>
        /// Writes the bold column titles at 12 cpi between two rule lines; its three line breaks
        /// are counted in lineInHeader.
        /// </summary>
        private StringBuilder AddColumns()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append( cpi12_on + bold_on);
            sb.AppendLine("───────────────────────────────────────────────────────────────────────────────────");
            sb.AppendLine(" Sl.  Product Name                       Packing      Company        Order Quantity");
            sb.AppendLine("───────────────────────────────────────────────────────────────────────────────────");
            sb.Append(bold_off);
            return sb;
        }

        /// <summary>
        /// Writes the paper-size command, the firm block, the order number and date, and the
        /// supplier address. It also fills objOrd through GetORDDetailByOrderNo, which supplies the
        /// date and the footer's F_ORPART. It is called once before the page loop and again for
        /// each new page.
        /// </summary>
        private StringBuilder getHeader()
        {
            IS_LASER = clsPrinterStaticMember.F_PRINTER != 'D';
            StringBuilder sb = new StringBuilder();

            if (PAPER_SIZE == 6)
            {
                sb.AppendLine(page6);
            }
            else if (PAPER_SIZE == 8)
            {
                sb.AppendLine(page8);
            }
            else
            {
                sb.AppendLine(page12WithoutFeed);
            }


            objOrd.F_ORNO = ORD_NO;
            objOrd.F_TYP = F_TYP;
            objOrd.BNAME_ID = BNAME_ID;
            objOrd.M_ID = clsStaticMember.M_ID;
            objOrd.GetORDDetailByOrderNo();

            string strPrinterUnitName;


            if (BNAME_ID != 0)
            {
                clsBnameMemory.getDetailByBnameId(BNAME_ID);
                sb.AppendLine(normal + cpi12_on + bold_on + clsStringFormating.PadBoth(clsBnameMemory.N_NAME, 96) + bold_off);
                strPrinterUnitName = clsBnameMemory.N_ADD + ", " + clsBnameMemory.N_CITY;
                sb.AppendLine(clsStringFormating.PadBoth(strPrinterUnitName, 96));
                strPrinterUnitName = "GSTIN : " + clsBnameMemory.N_GSTIN + "  D.L.No." + clsBnameMemory.N_DLNO1 + ", " + clsBnameMemory.N_DLNO2;
                sb.AppendLine(clsStringFormating.PadBoth(strPrinterUnitName, 96));
            }
            else
            {
                sb.AppendLine(normal + cpi12_on + bold_on + clsStringFormating.PadBoth("Multiple Firm", 96) + bold_off);
            }

            string str = "ORDER ";

            sb.AppendLine(bold_on + clsStringFormating.PadBoth(str, 96) + bold_off);
            string strx = "Order No. :" + objOrd.F_ORNO + " Date :" + objOrd.F_ORDATE.ToString("dd/MM/yyyy");
            sb.AppendLine(clsStringFormating.PadBoth(strx, 96));
            // The "To" block is filled from the party record named by the order's AMS_ID.
            clsAmsMemory.getDetailById(objOrd.AMS_ID);
            sb.AppendLine("To,");
            sb.AppendLine("   " + clsAmsMemory.A_NAME);
            sb.AppendLine("   " + clsAmsMemory.A_ADR);
            sb.AppendLine("   " + clsAmsMemory.A_CITY + ", " + clsAmsMemory.A_CITY);
            sb.AppendLine("   " + clsAmsMemory.A_DIST + ", " + clsAmsMemory.A_PIN);
            sb.AppendLine("");
            sb.AppendLine("We would like to place an order as under. Please arrange to Despatch at the earliest.");
            return sb;
        }

        /// <summary>
        /// Printer details are loaded first so IS_LASER matches the chosen firm. Header, columns
        /// and footer are then built once only to count their lines; the page loop builds header
        /// and columns again for the real output.
        /// </summary>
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

            StringBuilder sbHeader = getHeader();
            StringBuilder sbColumn = AddColumns();
            StringBuilder sbFooter = getFooter();

            // Counts header line breaks minus one, plus column line breaks. For example, 14 breaks
            // in the header and 3 in the columns give 16. Only Environment.NewLine sequences are
            // counted.
            int lineInHeader = Regex.Matches(sbHeader.ToString(), System.Environment.NewLine).Count - 1 + Regex.Matches(sbColumn.ToString(), System.Environment.NewLine).Count;
            int lineInFooter = Regex.Matches(sbFooter.ToString(), System.Environment.NewLine).Count;

            StringBuilder sb = new StringBuilder();

            int loopCount = 0;
            DataRow drw;
            string strDetails = "";
            bool createNewPage = true;

            int cpCount = 0;

            // SelectAllORD_ByOrderNO reads these fields to choose the rows.
            objOrd.F_ORNO = ORD_NO;
            objOrd.BNAME_ID = BNAME_ID;
            objOrd.M_ID = clsStaticMember.M_ID;
            objOrd.F_TYP = F_TYP;

            DataTable dtOrd = objOrd.SelectAllORD_ByOrderNO();


            // When the table is empty, no header or columns are written and the output is only the
            // footer and a form feed.
            for (int i = 0; i < dtOrd.Rows.Count; i++)
            {
                loopCount++;
                strDetails = "";

                drw = dtOrd.Rows[i];

                #region IF  NEW PAGE


                // Each page starts by turning 12 cpi off, then writes the header and columns;
                // cpCount counts the pages started.
                if (createNewPage)
                {
                    cpCount++;
                    sb.Append(cpi12_off );
                    sb.Append(getHeader().ToString());
                    sb.Append(AddColumns().ToString());
                    createNewPage = false;
                }
                #endregion

                #region SET NO. OF LINE ON PAGE

                // The break is marked after the current row is added, keeping a line for the
                // separator, so the row that fills the page is printed before the separator and
                // form feed. A PAPER_SIZE outside 6, 8 and 12 never breaks.
                if (PAPER_SIZE == 6)
                {
                    // Worked example: with lineInHeader 16 and a limit of 40, loopCount 23 gives
                    // 23 + 16 + 1 = 40, so the 23rd row on the page is its last.
                    if (loopCount + lineInHeader + 1 >= LinesIn6Inch)
                    {
                        createNewPage = true;
                    }

                }
                else if (PAPER_SIZE == 8)
                {
                    if (loopCount + lineInHeader + 1 >= LinesIn8Inch)
                    {
                        createNewPage = true;
                    }
                }
                else if (PAPER_SIZE == 12)
                {
                    if (loopCount + lineInHeader + 1 >= LinesIn12Inch)
                    {
                        createNewPage = true;
                    }
                }

                #endregion

                // Cells get widths 5, 34, 12, 14 and 14, with "R" for serial number and quantity
                // and "L" for the text columns. With the four spaces this gives 83 characters, the
                // width of the rule lines.
                strDetails =
                    clsStringFormating.removeIfMoreThanLength((i + 1).ToString(), 5, "R") + " " +
                    clsStringFormating.removeIfMoreThanLength(drw["P_NAME"].ToString(), 34, "L") + " " +
                    clsStringFormating.removeIfMoreThanLength(drw["P_PACKING"].ToString(), 12, "L") + " " +
                    clsStringFormating.removeIfMoreThanLength(drw["F_MFD"].ToString(), 14, "L") + " " +
                    clsStringFormating.removeIfMoreThanLength(drw["F_QTY"].ToString(), 14, "R");

                sb.AppendLine(strDetails);

                // After the final row the rule and form feed are skipped. A break set by the last
                // row therefore leaves loopCount at its full count, and the footer check below
                // moves the footer to a new page. After any other break loopCount returns to 0 and
                // the next row starts a new header.
                if (createNewPage && (i < dtOrd.Rows.Count - 1))
                {
                    sb.AppendLine("───────────────────────────────────────────────────────────────────────────────────");
                    sb.AppendLine(formfeed);
                    loopCount = 0;
                }
            }
            int DefaultLines = 0;

            if (PAPER_SIZE == 6)
            {
                DefaultLines = LinesIn6Inch;

            }
            else if (PAPER_SIZE == 8)
            {
                DefaultLines = LinesIn8Inch;
            }
            else
            {
                DefaultLines = LinesIn12Inch;
            }


            // Worked example: a limit of 40, with 16 header lines and 10 rows, leaves 14 lines.
            // The 5-line footer fits there; otherwise a form feed puts it on a page of its own,
            // with no header.
            int Remianing_Lines = DefaultLines - (loopCount + lineInHeader);

            if (Remianing_Lines >= lineInFooter)
            {
                sb.Append(sbFooter.ToString());
            }
            else
            {
                sb.AppendLine(formfeed);
                sb.Append(sbFooter.ToString());

            }
            sb.Append(formfeed);
            return sb;
        }

        /// <summary>
        /// An F_ORPART of 1 names STRIP and any other value BOX. The firm line is right-aligned to
        /// 83 characters, and getFirmName receives BNAME_ID even when it is 0.
        /// </summary>
        private StringBuilder getFooter()
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("───────────────────────────────────────────────────────────────────────────────────");
            string Name = "BOX";
            if (objOrd.F_ORPART == 1)
            {
                Name = "STRIP";
            }
            sb.AppendLine("Quantity mentioned for 'Tablet Group' products are only in " + Name + " PACKING.");
            sb.AppendLine("");
            sb.AppendLine("Thank You");
            sb.AppendLine(bold_on + ("For " + clsStaticMember.getFirmName(BNAME_ID)).PadLeft(83, ' ') + bold_off);
            return sb;
        }

        #endregion
    }
}
