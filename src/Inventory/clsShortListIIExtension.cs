/*
 * Sets up a DataGridView for a checkable product short list. It adds a checkbox column and named
 * columns for stock, rates, indent and supplier, then sets widths and which columns are read-only.
 * It applies the shared purchase grid design, right-aligns and formats the numeric columns, and
 * hides the id, rate and supplier columns. Every later setting looks a column up by name, so the
 * columns must be added first.
 */
using GstBilling.GridClass;
using System.Windows.Forms;

namespace GstBilling.Inventory
{
    class clsShortListIIExtension
    {
        /// <summary>
        /// Builds the columns on the grid passed in and adds no rows.
        /// </summary>
        internal void gridColumn(DataGridView gridMain)
        {
            // The checkbox sits at index 0, ahead of every column added below.
            clsGridAddColumn.CheckBoxColumnInsert(gridMain, 0, "chk", false);
            gridMain.Columns.Add("pname", "Product Name");
            gridMain.Columns.Add("pck", "Packing");
            gridMain.Columns.Add("stock", "Stock");
            gridMain.Columns.Add("indent", "Indent");
            gridMain.Columns.Add("mrp", "M.R.P.");
            gridMain.Columns.Add("purRate", "Pur.Rate");
            gridMain.Columns.Add("purDeal", "P.Deal");
            gridMain.Columns.Add("purDis", "Pur.Dis");
            gridMain.Columns.Add("estAmt", "Est.Amt");
            gridMain.Columns.Add("supName", "Sup.Name");
            // These two have empty headers because they are hidden at the end of this method.
            gridMain.Columns.Add("pmsId", "");
            gridMain.Columns.Add("amsId", "");
            gridMain.Columns.Add("stRate", "St.Rate");

            gridMain.Columns["chk"].Width = 50;
            gridMain.Columns["pname"].Width = 300;
            gridMain.Columns["pck"].Width = 100;
            gridMain.Columns["stock"].Width = 85;
            gridMain.Columns["indent"].Width = 85;
            gridMain.Columns["mrp"].Width = 90;
            gridMain.Columns["purRate"].Width = 90;
            gridMain.Columns["purDeal"].Width = 85;
            gridMain.Columns["purDis"].Width = 80;
            gridMain.Columns["estAmt"].Width = 90;
            gridMain.Columns["supName"].Width = 350;

            // Indent, supplier name, the checkbox and the hidden columns are not made read-only
            // here, so indent is the numeric column a user can edit.
            gridMain.Columns["pname"].ReadOnly = true;
            gridMain.Columns["pck"].ReadOnly = true;
            gridMain.Columns["stock"].ReadOnly = true;
            gridMain.Columns["mrp"].ReadOnly = true;
            gridMain.Columns["purRate"].ReadOnly = true;
            gridMain.Columns["purDeal"].ReadOnly = true;
            gridMain.Columns["purDis"].ReadOnly = true;
            gridMain.Columns["estAmt"].ReadOnly = true;
            
            clsGridDesign.GridDesign_Purchase(gridMain,false);

            // With no blank entry row, the grid holds only rows the code adds.
            gridMain.AllowUserToAddRows = false;

            gridMain.Columns["stock"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["mrp"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["purRate"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["purDis"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["estAmt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["indent"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            // Numeric cell values show one decimal here and two for the money columns, so 12.345
            // displays as 12.3 under "0.0" and 12.35 under "0.00".
            gridMain.Columns["stock"].DefaultCellStyle.Format = "0.0";
            gridMain.Columns["indent"].DefaultCellStyle.Format = "0.0";
            gridMain.Columns["mrp"].DefaultCellStyle.Format = "0.00";
            gridMain.Columns["purRate"].DefaultCellStyle.Format = "0.00";
            gridMain.Columns["purDis"].DefaultCellStyle.Format = "0.00";
            gridMain.Columns["estAmt"].DefaultCellStyle.Format = "0.00";

            // Hidden columns still hold cell values, so code can read the ids, stRate and supplier
            // name from each row.
            gridMain.Columns["pmsId"].Visible = false;
            gridMain.Columns["amsId"].Visible = false;
            gridMain.Columns["stRate"].Visible = false;
            gridMain.Columns["supName"].Visible = false;
        }
    }
}
