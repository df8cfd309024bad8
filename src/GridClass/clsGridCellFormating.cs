/*
 * Helpers for DataGridView screens: formatting cell values, placing a pop-up control next to the
 * current cell, toggling a checkbox column and right-aligning numeric columns. The three placement
 * methods share one rule: the control goes below the current cell when the grid has room under it,
 * and above the cell otherwise. The placement methods and AddPointValue read CurrentCell, so the
 * grid needs a current cell when they are called.
 */
using System;
using System.Windows.Forms;
using System.Drawing;


namespace GstBilling.GridClass
{
    class clsGridCellFormating
    {

        /// <summary>
        /// Rewrites the current cell as a two-decimal string, so 5 becomes "5.00" and 2.456 becomes
        /// "2.46". Negative numbers are left as they are, and any failure, such as non-numeric text
        /// or no current cell, is ignored.
        /// </summary>
        internal static void AddPointValue(DataGridView dg)
        {
            try
            {
                if (dg.CurrentCell.Value != null)
                {
                    decimal num = Convert.ToDecimal(dg.CurrentCell.Value.ToString());

                    if (num >= 0)
                    {
                        dg.CurrentCell.Value = num.ToString("0.00");
                    }
                }
               
            }
            catch (Exception ex)
            {
               
            }
        }


       
        internal static void setControlLocationBelowCell(DataGridView gridMain,Control ctrl)
        {
            if (ctrl != null)
            {
                // GetCellDisplayRectangle gives the cell's bounds relative to the grid; adding
                // gridMain.Location puts them in the coordinates of the grid's container.
                Rectangle r = gridMain.GetCellDisplayRectangle(gridMain.CurrentCell.ColumnIndex, gridMain.CurrentCell.RowIndex, true);

                // Example: the grid sits at Y 50 with height 300 and the control is 150 high. For
                // a cell at Y 100, 200 >= 150, so the control goes to 100 + 50 + row template
                // height (172 for a 22-pixel row). For a cell at Y 200, only 100 is left, so the
                // control goes above at 200 + 50 - 150 = 100.
                if (gridMain.Size.Height - r.Y >= ctrl.Height)
                {
                    ctrl.Location = new Point(gridMain.Location.X, r.Location.Y + gridMain.Location.Y + gridMain.RowTemplate.Height);
                }
                else
                {
                    ctrl.Location = new Point(gridMain.Location.X, r.Location.Y + gridMain.Location.Y - ctrl.Height);
                }
            }
        }

        internal static void setControlLocationBelowCell_SaleStockPnl(DataGridView gridMain, Control ctrl)
        {
            if (ctrl != null)
            {
                Rectangle r = gridMain.GetCellDisplayRectangle(gridMain.CurrentCell.ColumnIndex, gridMain.CurrentCell.RowIndex, true);

                if (gridMain.Size.Height - r.Y >= ctrl.Height)
                {
                    // Same rule as setControlLocationBelowCell, but the control sits 10 pixels
                    // lower when it is placed below the cell.
                    ctrl.Location = new Point(gridMain.Location.X, r.Location.Y + gridMain.Location.Y + gridMain.RowTemplate.Height+10);
                }
                else
                {
                    ctrl.Location = new Point(gridMain.Location.X, r.Location.Y + gridMain.Location.Y - ctrl.Height);
                }
            }
        }

        internal static void setControlLocationBelowCell_Right(DataGridView gridMain, Control ctrl)
        {
            if (ctrl != null)
            {
                Rectangle r = gridMain.GetCellDisplayRectangle(gridMain.CurrentCell.ColumnIndex, gridMain.CurrentCell.RowIndex, true);

                if (gridMain.Size.Height - r.Y >= ctrl.Height)
                {
                    // X is the grid's width minus the control's width, with no grid Location
                    // offset. The position below the cell uses the current row's height rather
                    // than the row template height.
                    ctrl.Location = new Point(gridMain.Width-ctrl.Width, r.Location.Y + gridMain.Location.Y + gridMain.CurrentRow.Height);
                }
                else
                {
                    ctrl.Location = new Point(gridMain.Width-ctrl.Width, r.Location.Y + gridMain.Location.Y - ctrl.Height);
                }
            }
        }
        /// <summary>
        /// Call this from a CellFormatting handler. It upper-cases only the displayed text of
        /// column colIndex, and FormattingApplied stops further formatting of that value. The
        /// stored cell value keeps its case.
        /// </summary>
        internal static void gridCellValueCaptilize(object sender, DataGridViewCellFormattingEventArgs e, int colIndex)
        {
            if (e.ColumnIndex == colIndex)
            {
                if (e.Value != null)
                {
                    e.Value = e.Value.ToString().ToUpper();
                    e.FormattingApplied = true;
                }
            }
        }

        /// <summary>
        /// Flips each row's checkbox: true becomes false, and false, null or DBNull becomes true.
        /// The cast throws if the named column is not a checkbox column.
        /// </summary>
        internal static void checkUnchekAll(DataGridView grid,string chkCol)
        {
            if(grid.Rows.Count>0)
            {
                DataGridViewCheckBoxCell chkCell;

                foreach (DataGridViewRow row in grid.Rows)
                {
                    chkCell = (DataGridViewCheckBoxCell)row.Cells[chkCol];

                    if (chkCell.Value != null && chkCell.Value != DBNull.Value && (bool)chkCell.Value == true)
                    {
                        chkCell.Value = false;
                    }
                    else
                    {
                        chkCell.Value = true;
                    }


                }
            }
        }


        /// <summary>
        /// Null, DBNull and true cells all become false; only cells that hold false become true.
        /// </summary>
        internal static void checkAll(DataGridView grid, string chkCol)
        {
            if (grid.Rows.Count > 0)
            {
                DataGridViewCheckBoxCell chkCell;

                foreach (DataGridViewRow row in grid.Rows)
                {
                    chkCell = (DataGridViewCheckBoxCell)row.Cells[chkCol];

                    if (chkCell.Value == null || chkCell.Value == DBNull.Value || (bool)chkCell.Value == true)
                    {
                        chkCell.Value = false;
                    }
                    else
                    {
                        chkCell.Value = true;
                    }


                }
            }
        }

        /// <summary>
        /// Looks at the first row only. Each column whose first-row value is non-empty and parses
        /// as a decimal in the current culture is right-aligned, and any exception is ignored.
        /// </summary>
        internal static void gridDecimalColumnAlign(DataGridView dg)
        {
            try
            {
                if (dg.Rows.Count > 0)
                {

                    decimal temp;

                    for (int i = 0; i < dg.Columns.Count; i++)
                    {
                        string value = dg.Rows[0].Cells[i].Value == null ? "" : dg.Rows[0].Cells[i].Value.ToString();

                         if(value != "" &&  decimal.TryParse(value, out temp))
                        {
                            dg.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                           
                        }
                    }
                }
            }
            catch
            { }
        }
    }
}
