/*
 * Lists products in a grid that shows only the FIELDS columns, in their order and with the
 * CAPTIONS headers, and saves edited rows back through PMS. The grid loads when the form loads and
 * whenever Show, Save or Refresh is used. Saving reloads each modified product by ID, overwrites
 * the eleven shown values, and calls ModifyPMS.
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
    /// Change Product Field Wise: the products whose name starts with the text typed, with the
    /// fields the product master keeps; the values changed in the grid are saved to each product
    /// through PMS.
    /// </summary>
    public partial class fmChangeProductFieldWise : Form
    {
        GstBilling.UserCustomControl.ucFormHeaderPanel ucHeader;
        /// <summary>
        /// Carries the trimmed name text into SelectAllPMS_By_Name.
        /// </summary>
        PMS objPms = new PMS();

        /// <summary>
        /// The PMS columns shown for editing, each written back by ModifyPMS.
        /// </summary>
        static readonly string[] FIELDS = { "P_NAME", "P_PACKING", "F_MFD", "P_DIVISION", "F_CGST", "F_SGST", "F_IGST", "F_STRATE", "F_TRADE", "F_MRP", "F_MINSTOCK" };
        /// <summary>
        /// Matched to FIELDS by position, so both arrays must keep the same length and order; for
        /// example, index 4 pairs F_CGST with "CGST %".
        /// </summary>
        static readonly string[] CAPTIONS = { "Product Name", "Packing", "Company", "Division", "CGST %", "SGST %", "IGST %", "Rate", "Trade", "M.R.P.", "Min. Stock" };

        public fmChangeProductFieldWise()
        {
            InitializeComponent();

            ucHeader = new GstBilling.UserCustomControl.ucFormHeaderPanel();
            this.Controls.Add(ucHeader);
            ucHeader.LblTitle.Text = "Change Product Field Wise";

            btnShow.Click += new EventHandler(btnShow_Click);
            ucSavePnl.BtnSave.Click += new EventHandler(BtnSave_Click);
            ucSavePnl.BtnRefresh.Click += new EventHandler(BtnRefresh_Click);
            ucSavePnl.BtnClose.Click += new EventHandler(BtnClose_Click);
        }

        private void fmChangeProductFieldWise_Load(object sender, EventArgs e)
        {
            fillGrid();
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            fillGrid();
        }

        private void fillGrid()
        {
            objPms.P_NAME = txtName.Text.Trim();
            // Any other columns the query returns are hidden rather than removed, so ID stays in
            // each row for the save.
            DataTable dt = objPms.SelectAllPMS_By_Name();
            dt.DefaultView.Sort = "P_NAME,P_PACKING";
            gridMain.DataSource = dt;
            clsGridDesign.GridDesign_Purchase(gridMain, true);
            gridMain.AllowUserToAddRows = false;
            gridMain.AllowUserToDeleteRows = false;
            foreach (DataGridViewColumn col in gridMain.Columns)
            {
                // IndexOf returns -1 for columns not in FIELDS, which hides them. DisplayIndex
                // puts the shown columns in FIELDS order, so F_MRP, at index 9, comes tenth.
                int i = Array.IndexOf(FIELDS, col.Name);
                col.Visible = i >= 0;
                if (i >= 0)
                {
                    col.HeaderText = CAPTIONS[i];
                    col.DisplayIndex = i;
                }
            }
            // The check keeps the width setting from failing if the query returns no P_NAME
            // column.
            if (gridMain.Columns.Contains("P_NAME"))
            {
                gridMain.Columns["P_NAME"].Width = 260;
            }
        }

        private void BtnSave_Click(object sender, EventArgs e)
        {
            gridMain.EndEdit();
            // The row being edited is committed to its table before the changes are read.
            if (gridMain.DataSource != null)
            {
                this.BindingContext[gridMain.DataSource].EndCurrentEdit();
            }
            DataTable dt = gridMain.DataSource as DataTable;
            // Null when nothing was modified; the save then returns without a message.
            DataTable changed = dt == null ? null : dt.GetChanges(DataRowState.Modified);
            if (changed == null)
            {
                return;
            }
            int count = 0;
            foreach (DataRow r in changed.Rows)
            {
                // The product is reloaded by ID first, so columns not in FIELDS keep their stored
                // values.
                PMS objProduct = new PMS();
                objProduct.ID = Convert.ToInt32(r["ID"]);
                objProduct.GetPMSDetailByID();
                // Text is trimmed and upper-cased; DBNull turns into "" through ToString, except
                // for division, which stays null.
                objProduct.P_NAME = r["P_NAME"].ToString().Trim().ToUpper();
                objProduct.P_PACKING = r["P_PACKING"].ToString().Trim().ToUpper();
                objProduct.F_MFD = r["F_MFD"].ToString().Trim().ToUpper();
                objProduct.P_DIVISION = r["P_DIVISION"] == DBNull.Value ? null : r["P_DIVISION"].ToString().Trim().ToUpper();
                // An empty numeric cell is saved as 0. The tax, rate and price values are
                // decimals; minimum stock is an int.
                objProduct.F_CGST = r["F_CGST"] == DBNull.Value ? 0 : Convert.ToDecimal(r["F_CGST"]);
                objProduct.F_SGST = r["F_SGST"] == DBNull.Value ? 0 : Convert.ToDecimal(r["F_SGST"]);
                objProduct.F_IGST = r["F_IGST"] == DBNull.Value ? 0 : Convert.ToDecimal(r["F_IGST"]);
                objProduct.F_STRATE = r["F_STRATE"] == DBNull.Value ? 0 : Convert.ToDecimal(r["F_STRATE"]);
                objProduct.F_TRADE = r["F_TRADE"] == DBNull.Value ? 0 : Convert.ToDecimal(r["F_TRADE"]);
                objProduct.F_MRP = r["F_MRP"] == DBNull.Value ? 0 : Convert.ToDecimal(r["F_MRP"]);
                objProduct.F_MINSTOCK = r["F_MINSTOCK"] == DBNull.Value ? 0 : Convert.ToInt32(r["F_MINSTOCK"]);
                // The message shows the sum of ModifyPMS results.
                count += objProduct.ModifyPMS();
            }
            fillGrid();
            MessageBox.Show(count + " : Changed Successfully", "Change Product Field Wise", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void BtnRefresh_Click(object sender, EventArgs e)
        {
            txtName.Clear();
            fillGrid();
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void fmChangeProductFieldWise_KeyDown(object sender, KeyEventArgs e)
        {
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
