/*
 * Builds a read-only grid with four columns for monthly bill totals, profit amount and profit
 * percent, clearing any earlier rows and columns first. The shared design helper runs before the
 * local settings.
 */
using System.Windows.Forms;

namespace GstBilling.DayBook
{
    internal class clsMonthWiseGpExt
    {
        internal void gridCol(DataGridView grid)
        {
            // Clearing first lets the method rebuild the same grid on repeated calls without
            // duplicate columns.
            grid.Rows.Clear();
            grid.Columns.Clear();
                   

            grid.Columns.Add("month", "Month");
            grid.Columns.Add("billAmt", "Total Amount");
            grid.Columns.Add("gpAmt", "Profit Amount");
            grid.Columns.Add("gpPer", "Profit %");

           
            grid.Columns["month"].Width = 200;
            grid.Columns["billAmt"].Width = 220;
            grid.Columns["gpAmt"].Width = 220;
            grid.Columns["gpPer"].Width = 220;

            grid.Columns["billAmt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns["gpAmt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns["gpPer"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            // The settings after this call override any that the helper also sets.
            GstBilling.GridClass.clsGridDesign.GridDesign_Purchase(grid, true);
            grid.ReadOnly = true;
            grid.DefaultCellStyle.BackColor = System.Drawing.SystemColors.ControlLightLight;
            // AllCells auto-sizing replaces the fixed widths set above.
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            grid.RowTemplate.Height = 28;
        }
    }
}
