/*
 * Sets up a grid for user menu settings: a read-only Menu column at index 0, a checkbox column
 * named v inserted at index 1, and a hidden name column at index 2.
 */
using System.Windows.Forms;
using GstBilling.GridClass;

namespace GstBilling.SpecialManagement
{
    class clsUserMenuConfigExt
    {
        #region "METHODS"
        internal void mainGridColumn(DataGridView grd)
        {
            grd.Columns.Add("menu", "Menu");
            clsGridAddColumn.CheckBoxColumnInsert(grd, 1, "v", false);
            grd.Columns.Add("name", "name");
            grd.Columns["v"].Width = 30;
            // The Menu column takes the grid width less 40, which leaves room for the 30-wide
            // checkbox column. For example, a 300-wide grid gives 260.
            grd.Columns["menu"].Width = grd.Width - 40;
            grd.Columns["name"].Visible = false;
            grd.Columns["menu"].ReadOnly = true;
            clsGridDesign.GridDesign_Purchase(grd, false);
            grd.AllowUserToAddRows = false;
        }
        #endregion
    }
}
