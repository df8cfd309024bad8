/*
 * Keeps the GST settings of each product in step with the product master and lets them be edited
 * in bulk. On load the GSTST object first copies products into its table, then fillGrid binds the
 * rows matching the search text, and every keystroke in the search box rebinds. One GSTST instance
 * is shared by both paths: fillGrid sets its P_NAME as the filter, while saving fills its
 * properties from each modified row and calls ModifyGSTST once per row before rebinding.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.GridClass;

namespace GstBilling.Master
{
    /// <summary>
    /// GST Structure: the GST rates, HSN code, cess and start date of each product (GSTST). Every
    /// product of the product master gets a row on load; the rows whose name starts with the text
    /// typed are listed, edited in the grid and saved.
    /// </summary>
    public partial class fmGstStructure : Form
    {
        GstBilling.UserCustomControl.ucFormHeaderPanel ucHeader;
        GSTST objGstSt = new GSTST();

        public fmGstStructure()
        {
            InitializeComponent();

            ucHeader = new GstBilling.UserCustomControl.ucFormHeaderPanel();
            this.Controls.Add(ucHeader);
            ucHeader.LblTitle.Text = "GST Structure";

            txtSearch.TextChanged += new EventHandler(txtSearch_TextChanged);
            ucSavePnl.BtnSave.Click += new EventHandler(BtnSave_Click);
            ucSavePnl.BtnRefresh.Click += new EventHandler(BtnRefresh_Click);
            ucSavePnl.BtnClose.Click += new EventHandler(BtnClose_Click);
        }

        private void fmGstStructure_Load(object sender, EventArgs e)
        {
            // The copy runs before the first bind so the grid already lists the rows it produces.
            objGstSt.CopyPmsToGstSt();
            fillGrid();
        }

        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            fillGrid();
        }

        private void fillGrid()
        {
            // P_NAME has to be set again on every call because the save loop leaves the last saved
            // row's name in it.
            objGstSt.P_NAME = txtSearch.Text.Trim();
            gridMain.DataSource = objGstSt.selectAllGstStByPname();
            // Column settings follow the bind because the grid's columns come from the new table,
            // so every rebind needs them again; the hidden ID and PMS_ID columns stay in the table
            // and are read back on save.
            clsGridDesign.GridDesign_Purchase(gridMain, true);
            // With adding and deleting turned off, rows can only be modified, which is why saving
            // asks only for DataRowState.Modified.
            gridMain.AllowUserToAddRows = false;
            gridMain.AllowUserToDeleteRows = false;
            gridMain.Columns["ID"].Visible = false;
            gridMain.Columns["PMS_ID"].Visible = false;
            gridMain.Columns["P_NAME"].ReadOnly = true;
            gridMain.Columns["P_PACKING"].ReadOnly = true;
            gridMain.Columns["P_NAME"].HeaderText = "Product Name";
            gridMain.Columns["P_PACKING"].HeaderText = "Packing";
            gridMain.Columns["F_CGST"].HeaderText = "CGST %";
            gridMain.Columns["F_SGST"].HeaderText = "SGST %";
            gridMain.Columns["F_IGST"].HeaderText = "IGST %";
            gridMain.Columns["F_STDT"].HeaderText = "From";
            gridMain.Columns["F_HSN"].HeaderText = "HSN";
            gridMain.Columns["F_CESSRATE"].HeaderText = "Cess %";
            gridMain.Columns["P_NAME"].Width = 300;
        }

        private void BtnSave_Click(object sender, EventArgs e)
        {
            gridMain.EndEdit();
            // The row being edited is committed to its table before the changes are read.
            if (gridMain.DataSource != null)
            {
                this.BindingContext[gridMain.DataSource].EndCurrentEdit();
            }
            // GetChanges returns null when no row was edited, and the method then returns without
            // calling the database.
            DataTable changed = ((DataTable)gridMain.DataSource).GetChanges(DataRowState.Modified);
            if (changed == null)
            {
                return;
            }
            foreach (DataRow r in changed.Rows)
            {
                objGstSt.ID = Convert.ToInt32(r["ID"]);
                // Empty cells become 0 for the rates and cess, and null for the product id and
                // start date; a row whose CGST cell was cleared is saved with F_CGST 0.
                objGstSt.PMS_ID = r["PMS_ID"] == DBNull.Value ? (int?)null : Convert.ToInt32(r["PMS_ID"]);
                objGstSt.P_NAME = r["P_NAME"].ToString();
                objGstSt.P_PACKING = r["P_PACKING"].ToString();
                objGstSt.F_CGST = r["F_CGST"] == DBNull.Value ? 0 : Convert.ToDecimal(r["F_CGST"]);
                objGstSt.F_SGST = r["F_SGST"] == DBNull.Value ? 0 : Convert.ToDecimal(r["F_SGST"]);
                objGstSt.F_IGST = r["F_IGST"] == DBNull.Value ? 0 : Convert.ToDecimal(r["F_IGST"]);
                objGstSt.F_STDT = r["F_STDT"] == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(r["F_STDT"]);
                objGstSt.F_HSN = r["F_HSN"].ToString();
                objGstSt.F_CESSRATE = r["F_CESSRATE"] == DBNull.Value ? 0 : Convert.ToDecimal(r["F_CESSRATE"]);
                objGstSt.ModifyGSTST();
            }
            // Rebinding reloads from the database and drops the old table's change tracking, so a
            // second save without new edits writes nothing.
            fillGrid();
        }

        private void BtnRefresh_Click(object sender, EventArgs e)
        {
            // Clearing raises TextChanged, which already reloads the grid with an empty filter.
            txtSearch.Clear();
            fillGrid();
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void fmGstStructure_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview on the form lets these shortcuts work while focus is in the grid or the
            // search box.
            if (e.Control && e.KeyCode == clsShortKeys.SaveKey)
            {
                this.BtnSave_Click(sender, e);
            }
            else if (e.Control && e.KeyCode == clsShortKeys.RestKey)
            {
                this.BtnRefresh_Click(sender, e);
            }
            else if (e.KeyCode == Keys.Escape || (e.Control && e.KeyCode == clsShortKeys.CloseKey))
            {
                this.BtnClose_Click(sender, e);
            }
        }
    }
}
