/*
 * Lists the product rows of PPT for the current M_ID in a bound grid and saves each edited "Case
 * Qnt." cell straight back to the table. Loading happens once on form load; after that the grid's
 * editing events drive everything: EditingControlShowing attaches a key filter to the cell's text
 * box, and CellEndEdit writes the new value with an UPDATE keyed on the hidden PMS_ID and the same
 * M_ID. Escape in the grid or the Close button ends the form.
 */
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.GridClass;
using GstBilling.UserCustomControl;
using System;
using System.Data;
using System.Windows.Forms;

namespace GstBilling.DatabaseTools
{
    public partial class fmPptCaseUpdate : Form
    {
        public fmPptCaseUpdate()
        {
            InitializeComponent();
        }

        private void fmSaleBillPartyVsTaxSaleInv_Load(object sender, EventArgs e)
        {
            loadPptMfd();
        }

        private void loadPptMfd()
        {   
            // DISTINCT with PMS_ID among the columns yields one grid row per distinct combination
            // of the four values. PMS_ID is kept but hidden because the save needs it.
            DataTable dtPptMfd = clsQueryClass.getDataTable("SELECT DISTINCT P_NAME AS [Product Name],P_PACKING AS [Packing],PMS_ID,F_CASE AS [Case Qnt.] FROM PPT WHERE M_ID='" + clsStaticMember.M_ID + "' ORDER BY P_NAME");
            gridMain.DataSource = dtPptMfd;

            gridMain.Columns["Product Name"].Width = 300;
            gridMain.Columns["Packing"].Width = 150;
            gridMain.Columns["Case Qnt."].Width = 170;
            gridMain.Columns["PMS_ID"].Visible = false;

            clsGridDesign.GridDesignReportWithoudBorder_BigFont(gridMain, true);
            gridMain.Focus();


        }

        private void btnPptMfdClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void gridMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            TextBox tb = e.Control as TextBox;
            if (tb != null)
            {
                // DataGridView reuses one editing text box across cells, so removing before adding
                // keeps exactly one KeyPress handler attached no matter how many cells are edited.
                tb.KeyPress -= new KeyPressEventHandler(txtBox_KeyPress);
                tb.KeyPress += new KeyPressEventHandler(txtBox_KeyPress);
            }
        }

        private void txtBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The text box is shared by every column, so the current cell's column decides whether
            // the decimal key filter applies.
            string Name = gridMain.CurrentCell.OwningColumn.Name;
            if (Name == "Case Qnt.")
            {
                clsGridCellValidation.decimalValueKeyPress(sender, e);
            }
        }

        private void gridMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewRow dr = gridMain.CurrentRow;
            if (dr != null && gridMain.CurrentCell.OwningColumn.Name == "Case Qnt." && dr.Cells["Case Qnt."].Value != null)
            {
                // Only the "Case Qnt." column is saved. Quotes are doubled so an apostrophe in a
                // value cannot end the SQL literal early, and the M_ID condition limits the update
                // to the current M_ID's rows.
                clsQueryClass.ExcuteQuery("UPDATE PPT SET F_CASE='" + Convert.ToString(dr.Cells["Case Qnt."].Value).Replace("'", "''") + "' WHERE PMS_ID='" + Convert.ToString(dr.Cells["PMS_ID"].Value).Replace("'", "''") + "' AND M_ID='" + clsStaticMember.M_ID + "'");
            }
        }

        private void gridMain_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                this.Close();
        }


    }
}
