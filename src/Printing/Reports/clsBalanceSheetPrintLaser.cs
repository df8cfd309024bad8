/*
 * Prints a balance sheet table as rows of five cells: the account head followed by four amount
 * columns. The page is a custom 790 by 550 size with zero margins. PrintToPrinter builds and
 * returns the PrintDocument, and dt must be set before printing starts. Each PrintPage call
 * resumes at rowIndex and draws rows until the next one would pass the bottom margin, then records
 * where to resume. BeginPrint resets rowIndex, so the same document prints again from the first
 * row.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;

namespace GstBilling.Printing.Reports
{
    class clsBalanceSheetPrintLaser
    {
        /// <summary>
        /// PaperSize takes hundredths of an inch, so the page is 7.9 by 5.5 inches.
        /// </summary>
        const int pgWidth = 790, pgHeight = 550;
        internal int BNAME_ID = 0;
        internal DataTable dt;

        internal DateTime dtDate;

        /// <summary>
        /// x and y are the top-left of the first row on every page. They never change, so each page
        /// starts at the same spot.
        /// </summary>
        private float x = 10, y = 10;
        private int rowIndex = 0;
        private Font normalFont = new Font("Verdana", 10, FontStyle.Regular);

        internal PrintDocument PrintToPrinter()
        {
            pd = new PrintDocument();

            PaperSize ps = new PaperSize("A5 Half", pgWidth, pgHeight);

            pd.DefaultPageSettings.PaperSize = ps;

            pd.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);

            pd.BeginPrint += (s, a) => rowIndex = 0;
            pd.PrintPage += new PrintPageEventHandler(pd_PrintPage);

            // StandardPrintController prints without showing the default progress dialog.
            pd.PrintController = new StandardPrintController();

            return pd;
        }
        PrintDocument pd;
        /// <summary>
        /// Prints rows from rowIndex until the page is full, then requests another page; each row
        /// moves down 15 units.
        /// </summary>
        void pd_PrintPage(object sender, PrintPageEventArgs e)

        {
            float cellHeight = 15;
            RectangleF cell = new RectangleF(x, y, 0, cellHeight);

            DataRow dr;
            Graphics g = e.Graphics;
            Brush brush = new SolidBrush(Color.Black);
            bool isBold;
            for (int i = rowIndex; i < dt.Rows.Count; i++)
            {
                // The i > rowIndex test guarantees at least one row per page, so printing always
                // advances. With zero margins the bottom is the page height, 550. Rows sit at Y =
                // 10, 25, 40 and so on. Row 36 would need 10+36*15+15 = 565 > 550, so each page
                // holds 36 rows.
                if (i > rowIndex && cell.Y + cellHeight > e.MarginBounds.Bottom)
                {
                    rowIndex = i;
                    e.HasMorePages = true;
                    return;
                }
                dr = dt.Rows[i];
                isBold = false;
                // A row whose head trims to "TOTAL", in any letter case, is drawn bold in all five
                // cells.
                if(dr["Account Head"].ToString().Trim().ToUpper() == "TOTAL")
                {
                    isBold = true;
                }
                cell.Width = 350;
                DrawString(g, brush, ref cell, dr["Account Head"].ToString(), false, isBold);
                cell.Width = 100;
                DrawString(g, brush, ref cell, dr["Total Debit"].ToString(), true, isBold);
                cell.Width = 100;
                DrawString(g, brush, ref cell, dr["Total Credit"].ToString(), true, isBold);

                cell.Width = 100;
                DrawString(g, brush, ref cell, dr["Debit"].ToString(), true, isBold);
                cell.Width = 100;
                DrawString(g, brush, ref cell, dr["Credit"].ToString(), true, isBold);

                // The step of 15 equals cellHeight. X returns to the left edge for the next row.
                cell.Y += 15;
                cell.X = 10;
            }
        }
        /// <summary>
        /// Draws text into rect, then shifts rect right by its own width, so successive calls lay
        /// out adjacent cells. The caller sets Width before each call. A new Font is created on
        /// every call and stored in normalFont.
        /// </summary>
        void DrawString(Graphics g, Brush brush, ref RectangleF rect, string text, bool IsRL, bool IsBold)
        {
            if (IsBold == true)
            {
                normalFont = new Font("Verdana", 10, FontStyle.Bold);
            }
            else
            {
                normalFont = new Font("Verdana", 10, FontStyle.Regular);
            }
            if (IsRL == true)
            {
                // Right-to-left layout places the text against the cell's right edge, which lines
                // up the amount columns.
                g.DrawString(text, normalFont, brush, rect, new StringFormat(StringFormatFlags.DirectionRightToLeft));
            }
            else
            {
                g.DrawString(text, normalFont, brush, rect);
            }
            rect.X += rect.Width;
        }

        void headerDraw()
        {
            GstBilling.MemoryTable.clsBnameMemory.getDetailByBnameId(BNAME_ID);
            string strAddressAndCity = GstBilling.MemoryTable.clsBnameMemory.N_ADD + ", " + GstBilling.MemoryTable.clsBnameMemory.N_CITY;

        }

    }
}
