/*
 * Builds a product ledger report as one text stream of printer control codes and box-drawn
 * columns, then sends it either raw to a dot-matrix printer or through a PrintDocument to a laser
 * printer. The caller fills the internal fields (firm id, paper size, period, product name, the
 * row table and the footer totals) and then calls printToPrinter or genratePrn. getDetails first
 * loads the printer settings so IS_LASER can be derived. It then measures the header, column
 * heading and footer in lines, walks dtData row by row, repeats the header and heading on each new
 * page, and inserts form feeds where the page's line budget runs out. The footer goes on the last
 * page if enough lines remain, otherwise after a further form feed.
 */
using GstBilling.AppClass;
using GstBilling.MemoryTable;
using System;
using System.Data;
using System.Drawing.Printing;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace GstBilling.Printing.Inventory
{
  /// <summary>
  /// The control strings and page limits used unqualified here, such as bold_on, formfeed, page6
  /// and LinesIn6Inch, are not declared in this class and come through clsDotMatrixCommand.
  /// </summary>
  class clsProductLedgerPrint : clsDotMatrixCommand
  {

    /// <summary>
    /// Zero means no single firm: the header then shows "Multiple Company" without an address, and
    /// the printer settings are loaded for the firm id that getFirmIdOfFirstPakaa returns.
    /// </summary>
    internal int BNAME_ID = 0;
    /// <summary>
    /// 6 and 8 select those page preambles and line limits. 12 and any other value get the
    /// page12WithoutFeed preamble and LinesIn12Inch for footer placement, but row page breaks are
    /// only tested for 6, 8 and 12.
    /// </summary>
    internal int PAPER_SIZE;
    /// <summary>
    /// Any F_PRINTER value other than 'D' counts as laser. It is set in getDetails and getHeader,
    /// and AddColumns, rowLines, getFooter and the row layouts all read it, so it only holds the
    /// right value after those have run.
    /// </summary>
    bool IS_LASER;
    internal DateTime STDT, ENDDT;
    internal string PRODUCT_NAME;
    /// <summary>
    /// The rows are read by the column names typ, pname, closeQnt, date, invNo, batch, recQnt,
    /// issueQnt, invDt, deal, disc, mrp and exp. The DataRow indexer throws ArgumentException for a
    /// name the table lacks.
    /// </summary>
    internal DataTable dtData;
    /// <summary>
    /// The footer labels are preformatted text that is padded, not reformatted. A null label throws
    /// NullReferenceException in getFooter, which getDetails calls before it touches any row.
    /// </summary>
    internal string lblTotalPurchase;
    internal string lblTotalSaleReturn;
    internal string lblTotalSale;
    internal string lblTotalSelfBreakage;
    internal string lblTotalBranchTransfer;
    internal string lblTotalBranchReturn;
    internal string lblTotalDirectDebitNote;
    internal string lblClosing;
    internal string lblOpeing;

    /// <summary>
    /// Returns the complete page text without printing it. printToPrinter prints this same output.
    /// </summary>
    internal StringBuilder genratePrn()
    {
      return getDetails();
    }

    /// <summary>
    /// The text is built first, then the printer settings are reloaded for the same firm before the
    /// printer type is tested. Any exception from building or printing is shown in a message box
    /// and not rethrown, so callers never see a failure.
    /// </summary>
    internal void printToPrinter()
    {
      try
      {
        var prnData = genratePrn();
        if (BNAME_ID != 0)
          clsPrinterStaticMember.getDetailByBnameId(BNAME_ID);
        else
          clsPrinterStaticMember.getDetailByBnameId(clsStaticMember.getFirmIdOfFirstPakaa());

        // The dot-matrix path sends raw text to the printer named by a new PrinterSettings, which
        // is the system default printer, after removeUnicodeChar has processed it.
        if (clsPrinterStaticMember.F_PRINTER == 'D')
        {
          PrinterSettings ps = new PrinterSettings();
          RawPrinterHelper.Print(ps.PrinterName, clsStringFormating.removeUnicodeChar(prnData));
        }
        else
        {
          // Any other printer type goes through laserPrint, which turns the same text into a
          // PrintDocument that is printed at once.
          laserPrint lt = new laserPrint();
          PrintDocument pd = lt.PrintToLaser(prnData, false);
          pd.Print();
        }
      }
      catch (Exception Ex)
      {
        MessageBox.Show(Ex.Message);
      }
    }

    /// <summary>
    /// Builds the column heading in 12 cpi bold and ends with bold_off, so rows start in normal
    /// weight unless they turn bold on themselves. The laser layout adds a 15-wide Batch No.
    /// column, which makes its rules longer. Its line count is part of headerLine, so adding a
    /// heading line shifts every page break.
    /// </summary>
    private StringBuilder AddColumns()
    {
      StringBuilder print = new StringBuilder();

      print.Append(cpi12_on + bold_on);
      if (IS_LASER)
      {
        print.AppendLine("───────────────────────────────────────────────────────────────────────────────────────────────────────────");
        print.AppendLine("  Date    │Rec. No.  │     R E C E I P T S                    │               │         │  Recive │Clo.Bal.");
        print.AppendLine("          │Sale Inv  │     Total                              │   Batch No.   │ Issue   │   Qty.  │Quantity");
        print.AppendLine("───────────────────────────────────────────────────────────────────────────────────────────────────────────");
      }
      else
      {
        print.AppendLine("───────────────────────────────────────────────────────────────────────────────────────────");
        print.AppendLine("  Date    │Rec. No.  │     R E C E I P T S                    │         │  Recive │Clo.Bal.");
        print.AppendLine("          │Sale Inv  │     Total                              │ Issue   │   Qty.  │Quantity");
        print.AppendLine("───────────────────────────────────────────────────────────────────────────────────────────");
      }

      print.Append(bold_off);
      return print;
    }

    private StringBuilder getHeader()
    {
      // Recomputed here from the same printer flag because getHeader runs again at the top of
      // every page.
      IS_LASER = clsPrinterStaticMember.F_PRINTER == 'D' ? false : true;
      StringBuilder pheader = new StringBuilder();
      // Paper size picks the preamble that opens each page; sizes other than 6 and 8 fall to the
      // 12-inch one.
      if (PAPER_SIZE == 6)
      {
        pheader.AppendLine(page6);
      }
      else if (PAPER_SIZE == 8)
      {
        pheader.AppendLine(page8);
      }
      else
      {
        pheader.AppendLine(page12WithoutFeed);
      }

      // clsBnameMemory is shared static state, and this overwrites its firm details for every
      // page. With BNAME_ID 0 only N_NAME is set, and the address line below is skipped.
      if (BNAME_ID != 0)
        clsBnameMemory.getDetailByBnameId(BNAME_ID);
      else
        clsBnameMemory.N_NAME = "Multiple Company";

      // The firm name and the title are padded to a 96-character width by PadBoth.
      pheader.AppendLine(normal + cpi12_on + bold_on + clsStringFormating.PadBoth(clsBnameMemory.N_NAME, 96));
      if (BNAME_ID != 0)
      {
        string pddress = clsBnameMemory.N_ADD + ", " + clsBnameMemory.N_CITY;
        pheader.AppendLine(normal + cpi12_on + clsStringFormating.PadBoth(pddress, 96));
      }
      string prnData = "PRODUCT LEDGER";
      pheader.AppendLine(normal + cpi12_on + bold_on + clsStringFormating.PadBoth(prnData, 96));
      prnData = "Period From  : " + STDT.ToString("dd/MM/yyyy") + " To " + ENDDT.ToString("dd/MM/yyyy");
      pheader.AppendLine(normal + cpi12_on + bold_on + prnData);
      prnData = "Product Name : " + PRODUCT_NAME;
      pheader.AppendLine(normal + cpi12_on + prnData);
      return pheader;
    }

    private StringBuilder getDetails()
    {
      // The printer settings must load before IS_LASER is derived, because the heading width, row
      // layouts and lines per row all depend on it.
      if (BNAME_ID != 0)
        clsPrinterStaticMember.getDetailByBnameId(BNAME_ID);
      else
        clsPrinterStaticMember.getDetailByBnameId(clsStaticMember.getFirmIdOfFirstPakaa());

      IS_LASER = clsPrinterStaticMember.F_PRINTER == 'D' ? false : true;

      // These first builds are only measured. The header and heading actually printed come from
      // fresh calls inside the loop, while this pfooter is the one appended at the end.
      StringBuilder print = getHeader();
      StringBuilder columns = AddColumns();
      StringBuilder pfooter = getFooter();
      // Each AppendLine adds one Environment.NewLine, so counting matches counts lines. Example: 8
      // breaks in the header and 4 in the heading give headerLine = 7 + 4 = 11, and the six
      // AppendLine calls in getFooter give footerLine = 6.
      int headerLine = Regex.Matches(print.ToString(), Environment.NewLine).Count - 1;
      headerLine += Regex.Matches(columns.ToString(), Environment.NewLine).Count;
      int footerLine = Regex.Matches(pfooter.ToString(), Environment.NewLine).Count;
      StringBuilder currPageStr = new StringBuilder();
      int lineCnt = 0;
      DataRow dR;
      string nPrtData = "";
      // Starting with NWPage true makes the first row open page one with its header and heading.
      bool NWPage = true;
      int PAGENO = 0;
      // With an empty dtData the loop never runs, so no header or heading is written and the
      // output holds only the footer and form feeds.
      for (int i = 0; i < dtData.Rows.Count; i++)
      {
        // lineCnt counts printed lines. A PR row prints two lines on laser and three on
        // dot-matrix, and other non-OP rows print two on dot-matrix.
        lineCnt += rowLines(i);
        nPrtData = "";
        dR = dtData.Rows[i];
        if (NWPage)
        {
          PAGENO++;
          // cpi15_off is written before the header on every page.
          currPageStr.Append(cpi15_off);
          currPageStr.Append(getHeader().ToString());
          currPageStr.Append(AddColumns().ToString());
          NWPage = false;
        }

        // The break test runs before the current row is written, with that row already counted.
        // The row lands on the current page, and the form feed comes after it when the next row
        // would not fit.
        if (PAPER_SIZE == 6)
        {
          // Example: with headerLine = 10 and a LinesIn6Inch of 36, one-line rows break the page
          // after the 26th row because 26 + 10 + 1 > 36.
          if (lineCnt + headerLine + rowLines(i + 1) > LinesIn6Inch)
          {
            // On a break lineCnt restarts at zero. The next page's header is written only when the
            // next row arrives.
            NWPage = true;
            lineCnt = 0;
          }
        }
        else if (PAPER_SIZE == 8)
        {
          if (lineCnt + headerLine + rowLines(i + 1) > LinesIn8Inch)
          {
            NWPage = true;
            lineCnt = 0;
          }
        }
        else if (PAPER_SIZE == 12)
        {
          if (lineCnt + headerLine + rowLines(i + 1) > LinesIn12Inch)
          {
            NWPage = true;
            lineCnt = 0;
          }
        }

        // typ picks the layout. An unknown typ leaves nPrtData empty, so a blank line is written.
        // rowLines counts it as one line on laser and two on dot-matrix, where the detail line
        // below is also added.
        string typ = dR["typ"].ToString();
        if (typ == "OP")
        {
          // Opening rows show only the product name and closing quantity, in bold and without
          // separators. The laser gap is 16 spaces wider to reach Clo.Bal. past the 15-wide batch
          // column and its separator.
          if (IS_LASER)
            nPrtData = bold_on + "                     " + clsStringFormating.removeIfMoreThanLength(dR["pname"].ToString(), 40, "L") + "                                    " + clsStringFormating.removeIfMoreThanLength(dR["closeQnt"].ToString(), 10, "R") + bold_off;
          else
            nPrtData = bold_on + "                     " + clsStringFormating.removeIfMoreThanLength(dR["pname"].ToString(), 40, "L") + "                    " + clsStringFormating.removeIfMoreThanLength(dR["closeQnt"].ToString(), 10, "R") + bold_off;
        }
        else if (typ == "PR")
        {
          // Receipt rows (PR, SL, SR) put recQnt under Recive with a blank 9-wide Issue cell and
          // print bold. The field widths 10, 10, 40, 15, 9, 9 and 8 line up with the heading.
          if (IS_LASER)
            nPrtData = bold_on + clsStringFormating.removeIfMoreThanLength(dR["date"].ToString(), 10, "L") + "│" + clsStringFormating.removeIfMoreThanLength(dR["invNo"].ToString(), 10, "L") + "│" + clsStringFormating.removeIfMoreThanLength(dR["pname"].ToString(), 40, "L") + "│" + clsStringFormating.removeIfMoreThanLength(dR["batch"].ToString(), 15, "L") + "│         │" + clsStringFormating.removeIfMoreThanLength(dR["recQnt"].ToString(), 9, "R") + "│" + clsStringFormating.removeIfMoreThanLength(dR["closeQnt"].ToString(), 8, "R") + bold_off;
          else
            nPrtData = bold_on + clsStringFormating.removeIfMoreThanLength(dR["date"].ToString(), 10, "L") + "│" + clsStringFormating.removeIfMoreThanLength(dR["invNo"].ToString(), 10, "L") + "│" + clsStringFormating.removeIfMoreThanLength(dR["pname"].ToString(), 40, "L") + "│         │" + clsStringFormating.removeIfMoreThanLength(dR["recQnt"].ToString(), 9, "R") + "│" + clsStringFormating.removeIfMoreThanLength(dR["closeQnt"].ToString(), 8, "R") + bold_off;
        }
        else if (typ == "SL")
        {
          // As with every other typ, the batch column appears only in the laser layout.
          if (IS_LASER)
            nPrtData = bold_on + clsStringFormating.removeIfMoreThanLength(dR["date"].ToString(), 10, "L") + "│" + clsStringFormating.removeIfMoreThanLength(dR["invNo"].ToString(), 10, "L") + "│" + clsStringFormating.removeIfMoreThanLength(dR["pname"].ToString(), 40, "L") + "│" + clsStringFormating.removeIfMoreThanLength(dR["batch"].ToString(), 15, "L") + "│         │" + clsStringFormating.removeIfMoreThanLength(dR["recQnt"].ToString(), 9, "R") + "│" + clsStringFormating.removeIfMoreThanLength(dR["closeQnt"].ToString(), 8, "R") + bold_off;
          else
            nPrtData = bold_on + clsStringFormating.removeIfMoreThanLength(dR["date"].ToString(), 10, "L") + "│" + clsStringFormating.removeIfMoreThanLength(dR["invNo"].ToString(), 10, "L") + "│" + clsStringFormating.removeIfMoreThanLength(dR["pname"].ToString(), 40, "L") + "│         │" + clsStringFormating.removeIfMoreThanLength(dR["recQnt"].ToString(), 9, "R") + "│" + clsStringFormating.removeIfMoreThanLength(dR["closeQnt"].ToString(), 8, "R") + bold_off;
        }
        else if (typ == "SA")
        {
          // Issue rows (SA, SF, SH, PD) put issueQnt under Issue with a blank Recive cell and
          // print in normal weight.
          if (IS_LASER)
            nPrtData = clsStringFormating.removeIfMoreThanLength(dR["date"].ToString(), 10, "L") + "│" + clsStringFormating.removeIfMoreThanLength(dR["invNo"].ToString(), 10, "L") + "│" + clsStringFormating.removeIfMoreThanLength(dR["pname"].ToString(), 40, "L") + "│" + clsStringFormating.removeIfMoreThanLength(dR["batch"].ToString(), 15, "L") + "│" + clsStringFormating.removeIfMoreThanLength(dR["issueQnt"].ToString(), 9, "R") + "│         │" + clsStringFormating.removeIfMoreThanLength(dR["closeQnt"].ToString(), 8, "R");
          else
            nPrtData = clsStringFormating.removeIfMoreThanLength(dR["date"].ToString(), 10, "L") + "│" + clsStringFormating.removeIfMoreThanLength(dR["invNo"].ToString(), 10, "L") + "│" + clsStringFormating.removeIfMoreThanLength(dR["pname"].ToString(), 40, "L") + "│" + clsStringFormating.removeIfMoreThanLength(dR["issueQnt"].ToString(), 9, "R") + "│         │" + clsStringFormating.removeIfMoreThanLength(dR["closeQnt"].ToString(), 8, "R");
        }
        else if (typ == "SF")
        {
          if (IS_LASER)
            nPrtData = clsStringFormating.removeIfMoreThanLength(dR["date"].ToString(), 10, "L") + "│" + clsStringFormating.removeIfMoreThanLength(dR["invNo"].ToString(), 10, "L") + "│" + clsStringFormating.removeIfMoreThanLength(dR["pname"].ToString(), 40, "L") + "│" + clsStringFormating.removeIfMoreThanLength(dR["batch"].ToString(), 15, "L") + "│" + clsStringFormating.removeIfMoreThanLength(dR["issueQnt"].ToString(), 9, "R") + "│         │" + clsStringFormating.removeIfMoreThanLength(dR["closeQnt"].ToString(), 8, "R");
          else
            nPrtData = clsStringFormating.removeIfMoreThanLength(dR["date"].ToString(), 10, "L") + "│" + clsStringFormating.removeIfMoreThanLength(dR["invNo"].ToString(), 10, "L") + "│" + clsStringFormating.removeIfMoreThanLength(dR["pname"].ToString(), 40, "L") + "│" + clsStringFormating.removeIfMoreThanLength(dR["issueQnt"].ToString(), 9, "R") + "│         │" + clsStringFormating.removeIfMoreThanLength(dR["closeQnt"].ToString(), 8, "R");
        }
        else if (typ == "SR")
        {
          if (IS_LASER)
            nPrtData = bold_on + clsStringFormating.removeIfMoreThanLength(dR["date"].ToString(), 10, "L") + "│" + clsStringFormating.removeIfMoreThanLength(dR["invNo"].ToString(), 10, "L") + "│" + clsStringFormating.removeIfMoreThanLength(dR["pname"].ToString(), 40, "L") + "│" + clsStringFormating.removeIfMoreThanLength(dR["batch"].ToString(), 15, "L") + "│         │" + clsStringFormating.removeIfMoreThanLength(dR["recQnt"].ToString(), 9, "R") + "│" + clsStringFormating.removeIfMoreThanLength(dR["closeQnt"].ToString(), 8, "R") + bold_off;
          else
            nPrtData = bold_on + clsStringFormating.removeIfMoreThanLength(dR["date"].ToString(), 10, "L") + "│" + clsStringFormating.removeIfMoreThanLength(dR["invNo"].ToString(), 10, "L") + "│" + clsStringFormating.removeIfMoreThanLength(dR["pname"].ToString(), 40, "L") + "│         │" + clsStringFormating.removeIfMoreThanLength(dR["recQnt"].ToString(), 9, "R") + "│" + clsStringFormating.removeIfMoreThanLength(dR["closeQnt"].ToString(), 8, "R") + bold_off;
        }
        else if (typ == "SH")
        {
          if (IS_LASER)
            nPrtData = clsStringFormating.removeIfMoreThanLength(dR["date"].ToString(), 10, "L") + "│" + clsStringFormating.removeIfMoreThanLength(dR["invNo"].ToString(), 10, "L") + "│" + clsStringFormating.removeIfMoreThanLength(dR["pname"].ToString(), 40, "L") + "│" + clsStringFormating.removeIfMoreThanLength(dR["batch"].ToString(), 15, "L") + "│" + clsStringFormating.removeIfMoreThanLength(dR["issueQnt"].ToString(), 9, "R") + "│         │" + clsStringFormating.removeIfMoreThanLength(dR["closeQnt"].ToString(), 8, "R");
          else
            nPrtData = clsStringFormating.removeIfMoreThanLength(dR["date"].ToString(), 10, "L") + "│" + clsStringFormating.removeIfMoreThanLength(dR["invNo"].ToString(), 10, "L") + "│" + clsStringFormating.removeIfMoreThanLength(dR["pname"].ToString(), 40, "L") + "│" + clsStringFormating.removeIfMoreThanLength(dR["issueQnt"].ToString(), 9, "R") + "│         │" + clsStringFormating.removeIfMoreThanLength(dR["closeQnt"].ToString(), 8, "R");
        }
        else if (typ == "PD")
        {
          if (IS_LASER)
            nPrtData = clsStringFormating.removeIfMoreThanLength(dR["date"].ToString(), 10, "L") + "│" + clsStringFormating.removeIfMoreThanLength(dR["invNo"].ToString(), 10, "L") + "│" + clsStringFormating.removeIfMoreThanLength(dR["pname"].ToString(), 40, "L") + "│" + clsStringFormating.removeIfMoreThanLength(dR["batch"].ToString(), 15, "L") + "│" + clsStringFormating.removeIfMoreThanLength(dR["issueQnt"].ToString(), 9, "R") + "│         │" + clsStringFormating.removeIfMoreThanLength(dR["closeQnt"].ToString(), 8, "R");
          else
            nPrtData = clsStringFormating.removeIfMoreThanLength(dR["date"].ToString(), 10, "L") + "│" + clsStringFormating.removeIfMoreThanLength(dR["invNo"].ToString(), 10, "L") + "│" + clsStringFormating.removeIfMoreThanLength(dR["pname"].ToString(), 40, "L") + "│" + clsStringFormating.removeIfMoreThanLength(dR["issueQnt"].ToString(), 9, "R") + "│         │" + clsStringFormating.removeIfMoreThanLength(dR["closeQnt"].ToString(), 8, "R");
        }
        // The main row line is written first; the detail lines that follow stay on the same page
        // because rowLines already counted them.
        currPageStr.AppendLine(nPrtData);
        // A PR detail line puts invDt in the invoice column and deal, discount, MRP and expiry
        // under receipts. Laser fits this on one line because batch has its own column there.
        // Dot-matrix needs two lines, with the batch added, which is why rowLines gives PR 2 or 3.
        if (typ == "PR")
        {
          if (IS_LASER)
          {
            var dPrtData = "Deal-" + dR["deal"].ToString() + " Disc-" + dR["disc"].ToString() + " MRP-" + dR["mrp"].ToString() + " Exp-" + dR["exp"].ToString();
            currPageStr.AppendLine(clsStringFormating.removeIfMoreThanLength("          ", 10, "L") + "│" + clsStringFormating.removeIfMoreThanLength(dR["invDt"].ToString(), 10, "L") + "│" + clsStringFormating.removeIfMoreThanLength(dPrtData, 40, "L") + "│               │         │" + clsStringFormating.removeIfMoreThanLength("         ", 9, "R") + "│" + clsStringFormating.removeIfMoreThanLength("        ", 8, "R"));
          }
          else
          {
            var dPrtData = "Bat-" + dR["batch"].ToString() + " Deal-" + dR["deal"].ToString() + " Disc-" + dR["disc"].ToString();
            currPageStr.AppendLine(clsStringFormating.removeIfMoreThanLength("          ", 10, "L") + "│" + clsStringFormating.removeIfMoreThanLength(dR["invDt"].ToString(), 10, "L") + "│" + clsStringFormating.removeIfMoreThanLength(dPrtData, 40, "L") + "│         │" + clsStringFormating.removeIfMoreThanLength("         ", 9, "R") + "│" + clsStringFormating.removeIfMoreThanLength("        ", 8, "R"));

            dPrtData = "MRP-" + dR["mrp"].ToString() + " Exp-" + dR["exp"].ToString();
            currPageStr.AppendLine(clsStringFormating.removeIfMoreThanLength("          ", 10, "L") + "│" + clsStringFormating.removeIfMoreThanLength("          ", 10, "L") + "│" + clsStringFormating.removeIfMoreThanLength(dPrtData, 40, "L") + "│         │" + clsStringFormating.removeIfMoreThanLength("         ", 9, "R") + "│" + clsStringFormating.removeIfMoreThanLength("        ", 8, "R"));
          }
        }
        else if (typ != "OP")
        {
          // Other non-opening rows get a batch, MRP and expiry line only on dot-matrix. On laser
          // the batch sits in its own column and no detail line is written, matching rowLines'
          // count of 1.
          if (!IS_LASER)
          {
            var dPrtData = "Batch-" + dR["batch"].ToString() + " MRP-" + dR["mrp"].ToString() + " Exp-" + dR["exp"].ToString();
            currPageStr.AppendLine(clsStringFormating.removeIfMoreThanLength("          ", 10, "L") + "│" + clsStringFormating.removeIfMoreThanLength("          ", 10, "L") + "│" + clsStringFormating.removeIfMoreThanLength(dPrtData, 40, "L") + "│         │" + clsStringFormating.removeIfMoreThanLength("         ", 9, "R") + "│" + clsStringFormating.removeIfMoreThanLength("        ", 8, "R"));
          }
        }

        // The form feed goes only between pages. After the last row the footer logic below decides
        // whether one is needed.
        if (NWPage && i < dtData.Rows.Count - 1)
        {
          currPageStr.AppendLine(formfeed);
        }
      }
      // This picks the page length for footer placement, using the same size mapping as the page
      // preamble.
      int LinesIn;
      if (PAPER_SIZE == 6)
      {
        LinesIn = LinesIn6Inch;
      }
      else if (PAPER_SIZE == 8)
      {
        LinesIn = LinesIn8Inch;
      }
      else
      {
        LinesIn = LinesIn12Inch;
      }
      // Lines left on the last page are worked out from printed lines. Example: with LinesIn =
      // 36, lineCnt = 20 and headerLine = 10, line = 6, so a six-line footer still fits on the
      // same page.
      var line = LinesIn - (lineCnt + headerLine);
      // When the footer fits in the lines left, it follows the last row directly. Otherwise a form
      // feed moves it to a page of its own with no header.
      if (line >= footerLine)
      {
        currPageStr.Append(pfooter.ToString());
      }
      else
      {
        currPageStr.AppendLine(formfeed);
        currPageStr.Append(pfooter.ToString());
      }
      // The closing form feed ejects the last page.
      currPageStr.Append(formfeed);
      return currPageStr;
    }

    /// <summary>
    /// The lines that row idx prints; none past the last row.
    /// </summary>
    private int rowLines(int idx)
    {
      // Past the last row this returns 0, so the break test for the final row asks only whether
      // that row itself fits.
      if (idx >= dtData.Rows.Count)
        return 0;
      string t = dtData.Rows[idx]["typ"].ToString();
      if (t == "PR")
        return IS_LASER ? 2 : 3;
      if (t == "OP" || IS_LASER)
        return 1;
      return 2;
    }

    /// <summary>
    /// Builds six lines, so footerLine is 6, with a rule as wide as the heading's. Each total is
    /// left-padded to 10 characters, so "125" becomes seven spaces then 125. PadLeft leaves longer
    /// values whole, which widens the line. Branch Receipt shows lblTotalBranchReturn.
    /// </summary>
    private StringBuilder getFooter()
    {
      StringBuilder footer = new StringBuilder();

      if (IS_LASER)
      {
        footer.AppendLine("───────────────────────────────────────────────────────────────────────────────────────────────────────────");
        footer.AppendLine("Opening Qty.   :" + lblOpeing.PadLeft(10, ' '));
        footer.AppendLine("Total Purchase :" + lblTotalPurchase.PadLeft(10, ' ') + "  Total Sale Return : " + lblTotalSaleReturn.PadLeft(10, ' ') + "  Total Sale     : " + lblTotalSale.PadLeft(10, ' '));
        footer.AppendLine("Self Breakage  :" + lblTotalSelfBreakage.PadLeft(10, ' ') + "  Branch Receipt    : " + lblTotalBranchReturn.PadLeft(10, ' ') + "  Branch Transfer: " + lblTotalBranchTransfer.PadLeft(10, ' '));
        footer.AppendLine("Closing Qty.   :" + lblClosing.PadLeft(10, ' '));
        footer.AppendLine("───────────────────────────────────────────────────────────────────────────────────────────────────────────");
      }
      else
      {
        footer.AppendLine("───────────────────────────────────────────────────────────────────────────────────────────");
        footer.AppendLine("Opening Qty.   :" + lblOpeing.PadLeft(10, ' '));
        footer.AppendLine("Total Purchase :" + lblTotalPurchase.PadLeft(10, ' ') + "  Total Sale Return : " + lblTotalSaleReturn.PadLeft(10, ' ') + "  Total Sale     : " + lblTotalSale.PadLeft(10, ' '));
        footer.AppendLine("Self Breakage  :" + lblTotalSelfBreakage.PadLeft(10, ' ') + "  Branch Receipt    : " + lblTotalBranchReturn.PadLeft(10, ' ') + "  Branch Transfer: " + lblTotalBranchTransfer.PadLeft(10, ' '));
        footer.AppendLine("Closing Qty.   :" + lblClosing.PadLeft(10, ' '));
        footer.AppendLine("───────────────────────────────────────────────────────────────────────────────────────────");
      }

      return footer;
    }
  }
}
