/*
 * Carries what a handler needs to draw one printed grid cell: the Graphics surface, the target
 * rectangle, the cell style, and the row and column indices.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DGVPrinterHelper
{
    public class DGVCellDrawingEventArgs : EventArgs
    {
        public Graphics g;
        public RectangleF DrawingBounds;
        public DataGridViewCellStyle CellStyle;
        public int row;
        public int column;
        public bool Handled;

        public DGVCellDrawingEventArgs(Graphics g, RectangleF bounds, DataGridViewCellStyle style, int row, int column)
        {
            this.g = g;
            DrawingBounds = bounds;
            CellStyle = style;
            this.row = row;
            this.column = column;
            // Starts false on every new instance; handlers can change it because the field is
            // public.
            Handled = false;
        }
    }
}
