/*
 * Static helpers that each build one kind of DataGridView column, set its appearance and insert it
 * into the given grid at the given index, which shifts later columns right. None of them checks
 * for or removes an existing column with the same name.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using GstBilling.AppClass;

namespace GstBilling.GridClass
{
    class clsGridAddColumn
    {

        internal static void AddImageColumn(DataGridView dg, int col,String headerTxt)
        {
            DataGridViewImageColumn dvcol = new DataGridViewImageColumn();
            // Stretch scales each image to fill its cell, and the column width is fixed at 100
            // pixels.
            dvcol.ImageLayout = DataGridViewImageCellLayout.Stretch;
            dvcol.HeaderText = headerTxt;
            dvcol.Width = 100;
            dg.Columns.Insert(col,dvcol);
        }

        internal static void LinkColum(DataGridView grid, int col, String HeaderText)
        {
            DataGridViewLinkColumn columnLink = new DataGridViewLinkColumn();
            columnLink.HeaderText = HeaderText;
            columnLink.LinkBehavior = LinkBehavior.SystemDefault;
            columnLink.LinkColor = Color.Red;
            // Each link cell switches to the visited colour once it has been clicked.
            columnLink.TrackVisitedState = true;
            grid.Columns.Insert(col,columnLink);
            // The width is set after insertion; this is the same object the grid now holds, so the
            // change still takes effect.
            columnLink.Width = 60;
        }

        internal static void ButtonColumnInsert(DataGridView grid, Int32 col, string btnTxt)
        {
            DataGridViewButtonColumn Button = new System.Windows.Forms.DataGridViewButtonColumn();
            Button.Name = btnTxt;
            Button.Text = btnTxt;
            // Every cell shows btnTxt as its caption instead of a value from the bound data.
            Button.UseColumnTextForButtonValue = true;
            Button.DataPropertyName = btnTxt;
            Button.DefaultCellStyle.BackColor = Color.Gold;
            Button.FlatStyle = FlatStyle.Popup;
            grid.Columns.Insert(col, Button);
        }

        internal static void CheckBoxColumnInsert(DataGridView grid, Int32 insPos, String colName, Boolean IsHeaderText)
        {
            DataGridViewCheckBoxColumn chkcolumn = new DataGridViewCheckBoxColumn();
            // Name is always colName, so code can find the column by name even when the header is
            // left blank.
            if (IsHeaderText) { chkcolumn.HeaderText = colName; } else { chkcolumn.HeaderText = ""; };
            chkcolumn.Name = colName;
            grid.Columns.Insert(insPos, chkcolumn);
        }

        internal static void getRateComboBoxInsert(DataGridView grid, Int32 pos, String colName)
        {
            DataGridViewComboBoxColumn cbo = new DataGridViewComboBoxColumn();
            cbo.Name = colName;
            // Binds each cell to the grid data's F_CGST field and lists the F_CGST values of
            // clsStaticMember.dtGstMain, so that table must be filled and have an F_CGST column
            // before this call.
            cbo.DataPropertyName = "F_CGST";
            cbo.HeaderText = colName;
            cbo.DataSource = clsStaticMember.dtGstMain;
            cbo.DisplayMember = "F_CGST";
            cbo.ValueMember = "F_CGST";
            grid.Columns.Insert(pos, cbo);
        }




    }
    
}
