/*
 * Sets up the columns of the grid in which a credit note is adjusted against bills. It has five
 * visible columns, of which only the adjustment amount stays editable, plus three hidden ID
 * columns that carry each row's keys. Styling comes from the shared purchase grid design in either
 * its big-font or normal form. Users cannot add or delete rows, so rows can only be filled by
 * code.
 */
using GstBilling.GridClass;
using System.Windows.Forms;

namespace GstBilling.Entry
{
    class clsCreditNoteAdjustmentOnBillExtension
    {
        internal void gridColumn(DataGridView gridMain)
        {
            gridMain.Columns.Add("billNo", "Bill No.");
            gridMain.Columns.Add("pname", "Party Name/Address");
            gridMain.Columns.Add("billAmt", "Bill Amt");
            gridMain.Columns.Add("balAmt", "Balance Amt");
            gridMain.Columns.Add("adjAmt", "Adjustment Amt");

            // These hidden key columns keep each row's IDs next to its visible data, and code
            // reads them by these exact names.
            gridMain.Columns.Add("sbtId", "sbtId");
            gridMain.Columns.Add("fatIdParty", "fatIdParty");
            gridMain.Columns.Add("fatIdAccount", "fatIdAccount");

            // adjAmt is the one visible column left editable, so it is the only value the user can
            // type.
            gridMain.Columns["billNo"].ReadOnly = true;
            gridMain.Columns["pname"].ReadOnly = true;
            gridMain.Columns["billAmt"].ReadOnly = true;
            gridMain.Columns["balAmt"].ReadOnly = true;
            
            
            gridMain.Columns["billNo"].Width = 110;
            gridMain.Columns["pname"].Width = 400;
            gridMain.Columns["billAmt"].Width = 130;
            gridMain.Columns["balAmt"].Width = 160;
            gridMain.Columns["adjAmt"].Width = 190;

            gridMain.Columns["billAmt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["balAmt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["adjAmt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            
            gridMain.Columns["sbtId"].Visible = false;
            gridMain.Columns["fatIdParty"].Visible = false;
            gridMain.Columns["fatIdAccount"].Visible = false;

            if (AppClass.clsStaticMember.IsBigFont)
            {
                clsGridDesign.GridDesign_Purchase_BigFont(gridMain, false);
            }
            else
            {
                clsGridDesign.GridDesign_Purchase(gridMain, false);
            }
               
            gridMain.AllowUserToAddRows = false;
            gridMain.AllowUserToDeleteRows = false;

            // Full-row selection lets a click pick the whole bill row with its hidden IDs.
            gridMain.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }
    }
}
