// Replacement for the DGVPrinter grid-printing library (namespace DGVPrinterHelper), which no
// package registry serves: the members the program calls. PrintDataGridView asks for a printer
// and prints the grid's visible columns and rows under the title and subtitle, page by page.
// Text is drawn at a point, clipped by its cell: Mono drops text drawn into a layout rectangle
// on printer pages.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace DGVPrinterHelper
{
    public class DGVPrinter
    {
        public enum ColumnWidthSetting
        {
            CellWidth
        }

        public string Title { get; set; }
        public Font TitleFont { get; set; } = new Font("Arial", 14, FontStyle.Bold);
        public string SubTitle { get; set; }
        public Font SubTitleFont { get; set; } = new Font("Arial", 11, FontStyle.Bold);
        public Margins PrintMargins { get; set; } = new Margins(60, 60, 40, 40);
        public bool PageNumbers { get; set; }
        public bool PageNumberInHeader { get; set; }
        public bool PorportionalColumns { get; set; }
        public ColumnWidthSetting ColumnWidth { get; set; }
        public PageSettings PageSettings { get; } = new PageSettings();

        DataGridView grid;
        int nextRow;
        int pageNo;

        public void PrintDataGridView(DataGridView dgv)
        {
            grid = dgv;
            PrintDocument pd = new PrintDocument();
            pd.DefaultPageSettings = PageSettings;
            pd.DefaultPageSettings.Margins = PrintMargins;
            pd.BeginPrint += (s, e) => { nextRow = 0; pageNo = 0; };
            pd.PrintPage += PrintPage;
            PrintDialog dlg = new PrintDialog();
            dlg.Document = pd;
            dlg.UseEXDialog = true;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                pd.Print();
            }
        }

        void PrintPage(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle m = e.MarginBounds;
            float y = m.Top;
            pageNo++;
            Font font = grid.DefaultCellStyle.Font ?? grid.Font;
            if (PageNumbers && PageNumberInHeader)
            {
                DrawText(g, "Page " + pageNo, font, new RectangleF(m.Left, y, m.Width, font.GetHeight(g)), StringAlignment.Far);
            }
            foreach (string line in new[] { Title, SubTitle })
            {
                if (!string.IsNullOrEmpty(line))
                {
                    Font f = line == Title ? TitleFont : SubTitleFont;
                    float h = g.MeasureString(line, f).Height;
                    DrawText(g, line, f, new RectangleF(m.Left, y, m.Width, h), StringAlignment.Center);
                    y += h;
                }
            }
            y += 4;

            List<DataGridViewColumn> cols = grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToList();
            float total = cols.Sum(c => c.Width);
            float scale = PorportionalColumns && total > 0 ? m.Width / total : 1f;
            float rowHeight = font.GetHeight(g) + 4;

            DrawRow(g, cols, scale, m.Left, y, rowHeight, c => c.HeaderText, new Font(font, FontStyle.Bold));
            y += rowHeight;
            while (nextRow < grid.Rows.Count && y + rowHeight <= m.Bottom)
            {
                DataGridViewRow row = grid.Rows[nextRow++];
                if (row.IsNewRow || !row.Visible)
                {
                    continue;
                }
                DrawRow(g, cols, scale, m.Left, y, rowHeight, c => Convert.ToString(row.Cells[c.Index].FormattedValue), font);
                y += rowHeight;
            }
            if (PageNumbers && !PageNumberInHeader)
            {
                DrawText(g, "Page " + pageNo, font, new RectangleF(m.Left, m.Bottom, m.Width, rowHeight), StringAlignment.Center);
            }
            e.HasMorePages = nextRow < grid.Rows.Count;
        }

        void DrawRow(Graphics g, List<DataGridViewColumn> cols, float scale, float x, float y, float h, Func<DataGridViewColumn, string> text, Font font)
        {
            foreach (DataGridViewColumn c in cols)
            {
                float w = c.Width * scale;
                RectangleF cell = new RectangleF(x, y, w, h);
                g.DrawRectangle(Pens.Black, cell.X, cell.Y, cell.Width, cell.Height);
                DataGridViewContentAlignment a = c.DefaultCellStyle.Alignment;
                bool right = a == DataGridViewContentAlignment.MiddleRight || a == DataGridViewContentAlignment.TopRight || a == DataGridViewContentAlignment.BottomRight;
                DrawText(g, text(c), font, cell, right ? StringAlignment.Far : StringAlignment.Near);
                x += w;
            }
        }

        // The text at the left, middle or right of the box, centred up and down, clipped by the
        // box. It is drawn at a point under a scale of 72/100: on printer pages Mono places and
        // sizes text as if the page's hundredths of an inch were points (lines it draws right).
        void DrawText(Graphics g, string s, Font font, RectangleF box, StringAlignment align)
        {
            SizeF size = g.MeasureString(s, font);
            float x = align == StringAlignment.Near ? box.X : align == StringAlignment.Far ? box.Right - size.Width : box.X + (box.Width - size.Width) / 2;
            g.SetClip(box);
            g.ScaleTransform(0.72f, 0.72f);
            g.DrawString(s, font, Brushes.Black, x, box.Y + (box.Height - size.Height) / 2);
            g.ResetTransform();
            g.ResetClip();
        }
    }
}
