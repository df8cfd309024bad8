/*
 * Sets up the item grid for a manufacturing formula. It adds product, packing, quantity and cost
 * columns plus two hidden columns, sets widths, makes packing read-only and right-aligns quantity
 * and cost. It then stops users deleting rows, applies the shared large-font purchase grid style
 * and sets a light green background.
 */
using System.Windows.Forms;
using GstBilling.GridClass;
using System.Drawing;

namespace GstBilling.BOM
{
    class clsManufacturingFormulaExt
    {

        internal void gridColumn(DataGridView gridMain)
        {
            gridMain.Columns.Add("pname", "Product Name");
            gridMain.Columns.Add("pck", "Packing");
            gridMain.Columns.Add("qnt", "Qty");
            gridMain.Columns.Add("cost", "Cost");
            // The id and pmsid columns are hidden below but still hold values that other code can
            // read by these names.
            gridMain.Columns.Add("id", "id");
            gridMain.Columns.Add("pmsid", "pmsid");

            gridMain.Columns["pname"].Width = 350;
            gridMain.Columns["pck"].Width = 130;
            gridMain.Columns["qnt"].Width = 130;
            gridMain.Columns["cost"].Width = 130;
            gridMain.Columns["pck"].ReadOnly = true;
            gridMain.Columns["id"].Visible = false;
            gridMain.Columns["pmsid"].Visible = false;

            gridMain.Columns["qnt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["cost"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.AllowUserToDeleteRows = false;



            // The background colour is set after the shared style, so this colour is the one the
            // grid ends with.
            clsGridDesign.GridDesign_Purchase_BigFont(gridMain, true);
            gridMain.BackgroundColor = Color.FromArgb(247,255,240);
        }
        
    }
}
