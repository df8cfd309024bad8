/*
 * Keeps a product's bill of material in the grid. Choosing a product reads its stored rows into
 * the grid, and Add and Remove change only the grid. Save deletes the product's stored formula and
 * writes each grid row back, then reloads. showTotal recomputes the sum of quantity times cost
 * after every change to the grid. Later code reads the grid cells by the names "qnt", "cost" and
 * "pmsid".
 */
using System;
using System.Data;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.DbClass;

namespace GstBilling.BOM
{
    /// <summary>
    /// Manufacturing formula (bill of material) of a product: the items, with quantity and cost,
    /// that go into it. Choosing the product loads its formula; saving replaces it.
    /// </summary>
    public partial class fmManufacturingFormula : Form
    {
        /// <summary>
        /// Used only to build the grid's columns on load. Those columns must include the named
        /// cells "qnt", "cost" and "pmsid".
        /// </summary>
        private clsManufacturingFormulaExt objExt = new clsManufacturingFormulaExt();

        public fmManufacturingFormula()
        {
            InitializeComponent();
        }

        private void fmManufacturingFormula_Load(object sender, EventArgs e)
        {
            DataTable dtProduct = new PMS().SelectAllPMS();
            cmbProduct.DisplayMember = "P_NAME";
            cmbProduct.ValueMember = "ID";
            cmbProduct.DataSource = dtProduct;
            cmbItem.DisplayMember = "P_NAME";
            cmbItem.ValueMember = "ID";
            // The item list is bound to a copy of the table. Two combos bound to the same
            // DataTable share one position, so picking an item would also change the selected
            // product.
            cmbItem.DataSource = dtProduct.Copy();
            objExt.gridColumn(gridMain);
            gridMain.ReadOnly = true;
            // SelectionChangeCommitted does not fire when a selection is set in code. It is called
            // directly here so the first product's formula shows on open.
            cmbProduct_SelectionChangeCommitted(sender, e);
        }

        private void cmbProduct_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The grid is cleared first, so a product with no formula rows, or no product at all,
            // leaves an empty grid and a total of 0.00.
            gridMain.Rows.Clear();
            if (cmbProduct.SelectedValue == null)
            {
                return;
            }
            MFG_FORMULA objFormula = new MFG_FORMULA();
            objFormula.M_ID = clsStaticMember.M_ID;
            objFormula.PMS_ID = Convert.ToInt32(cmbProduct.SelectedValue);
            foreach (DataRow dr in objFormula.SelectAllMFG_FORMULA_By_PmsId().Rows)
            {
                // Cells are filled in column order: name, packing, quantity, cost, row ID, item
                // ID. Quantity and cost are stored as two-place strings that showTotal and Save
                // parse back.
                gridMain.Rows.Add(dr["P_NAME"], dr["P_PACKING"], Convert.ToDecimal(dr["QNT"]).ToString("0.00"), Convert.ToDecimal(dr["COST"]).ToString("0.00"), dr["ID"], dr["ITEM_PMS_ID"]);
            }
            showTotal();
        }

        private void showTotal()
        {
            decimal total = 0;
            foreach (DataGridViewRow row in gridMain.Rows)
            {
                // Each row adds quantity times cost. For example, 2.00 at 12.50 adds 25.00.
                total += Convert.ToDecimal(row.Cells["qnt"].Value) * Convert.ToDecimal(row.Cells["cost"].Value);
            }
            lblTotal.Text = total.ToString("0.00");
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            decimal qnt, cost;
            // A quantity that is missing, not a number, zero or negative is refused.
            if (cmbItem.SelectedValue == null || !decimal.TryParse(txtQnt.Text, out qnt) || qnt <= 0)
            {
                MessageBox.Show("Please Select Item And Enter Quantity.", "Manufacturing Formula", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Cost is optional. A failed parse leaves cost at 0.
            decimal.TryParse(txtCost.Text, out cost);
            PMS objPms = new PMS();
            objPms.ID = Convert.ToInt32(cmbItem.SelectedValue);
            objPms.GetPMSDetailByID();
            // A new row has row ID 0 because it is not yet stored. The item's name and packing
            // come from its own record.
            gridMain.Rows.Add(objPms.P_NAME, objPms.P_PACKING, qnt.ToString("0.00"), cost.ToString("0.00"), 0, objPms.ID);
            txtQnt.Clear();
            txtCost.Clear();
            showTotal();
            cmbItem.Focus();
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (gridMain.CurrentRow != null)
            {
                // This removes the row from the grid only. The stored formula changes only on
                // Save.
                gridMain.Rows.Remove(gridMain.CurrentRow);
                showTotal();
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (cmbProduct.SelectedValue == null)
            {
                return;
            }
            MFG_FORMULA objFormula = new MFG_FORMULA();
            objFormula.M_ID = clsStaticMember.M_ID;
            objFormula.PMS_ID = Convert.ToInt32(cmbProduct.SelectedValue);
            // Saving replaces the formula: every stored row of the product is deleted before the
            // grid rows are inserted. An empty grid therefore deletes the whole formula.
            objFormula.DeleteMFG_FORMULA_By_PmsId();
            foreach (DataGridViewRow row in gridMain.Rows)
            {
                // The same object is reused for each row. Only the item ID, quantity and cost
                // change, and the row ID cell is never read.
                objFormula.ITEM_PMS_ID = Convert.ToInt32(row.Cells["pmsid"].Value);
                objFormula.QNT = Convert.ToDecimal(row.Cells["qnt"].Value);
                objFormula.COST = Convert.ToDecimal(row.Cells["cost"].Value);
                objFormula.SaveMFG_FORMULA();
            }
            // Reloading shows the rows as now stored.
            cmbProduct_SelectionChangeCommitted(sender, e);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
