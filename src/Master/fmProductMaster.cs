/*
 * Maintains the product table through one screen. A read-only grid lists every product, and the
 * text boxes above it edit the single product held in objPms. IsSave chooses between adding and
 * modifying: it is true after construction and after every clearTxt, and false once
 * modifyOnGridSelect has loaded a row. Saving validates the fields, copies them into objPms
 * through memberValSet, and then calls SavePMS or ModifyPMS. After that, clearTxt resets the state
 * and reloads the grid.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.GridClass;
using GstBilling.UserCustomControl;

namespace GstBilling.Master
{
    /// <summary>
    /// Product Master: adds and modifies products (PMS). Enter or double click on a row loads it
    /// for modifying; Delete removes it unless a purchase, sale, order or import uses it. The GST
    /// rate must be one of the GST Master; the same name and packing are not taken twice.
    /// </summary>
    public partial class fmProductMaster : Form
    {
        GstBilling.UserCustomControl.ucFormHeaderPanel ucHeader;
        /// <summary>
        /// Holds the product being added or modified. clearTxt replaces it with a fresh PMS, so
        /// nothing from a modified row carries over into the next add.
        /// </summary>
        PMS objPms = new PMS();
        /// <summary>
        /// True means Save adds a new product. False means Save modifies objPms.ID, and the
        /// duplicate check then skips the row with that id.
        /// </summary>
        bool IsSave = true;

        public fmProductMaster()
        {
            InitializeComponent();

            // The header panel is built in code after InitializeComponent and added to the form's
            // controls.
            ucHeader = new GstBilling.UserCustomControl.ucFormHeaderPanel();
            this.Controls.Add(ucHeader);
            ucHeader.LblTitle.Text = "Product Master";

            txtName.MaxLength = 100;
            txtPacking.MaxLength = 20;
            // The save panel's buttons go to the same handlers that the keyboard shortcuts in
            // fmProductMaster_KeyDown call.
            ucSavePnl.BtnSave.Click += new EventHandler(BtnSave_Click);
            ucSavePnl.BtnRefresh.Click += new EventHandler(BtnRefresh_Click);
            ucSavePnl.BtnClose.Click += new EventHandler(BtnClose_Click);
        }

        private void fmProductMaster_Load(object sender, EventArgs e)
        {
            gridMain.Columns.Add("pname", "Product Name");
            gridMain.Columns.Add("pck", "Packing");
            gridMain.Columns.Add("mfd", "Company");
            gridMain.Columns.Add("gst", "GST %");
            gridMain.Columns.Add("mrp", "M.R.P.");
            // This hidden column holds each product's ID, and modify, delete and the duplicate
            // check all read the ID from here.
            gridMain.Columns.Add("id", "id");
            gridMain.Columns["pname"].Width = 330;
            gridMain.Columns["mfd"].Width = 200;
            gridMain.Columns["id"].Visible = false;
            gridMain.ReadOnly = true;
            clsGridDesign.GridDesign_Purchase(gridMain, true);
            // No blank new row is allowed, because the duplicate check calls ToString on every
            // row's cell values and the empty cells of such a row would make that fail.
            gridMain.AllowUserToAddRows = false;

            new CustomBindControl.clsUnitQantityComboBox().fillUnitList(cmbUnit);
            DataTable dtSalt = new SALT().SelectAllSALT();
            // A blank salt with ID 0 goes first so that a product can have no salt; memberValSet
            // turns a selected 0 into a null SALT_ID.
            DataRow dr = dtSalt.NewRow();
            dr["ID"] = 0;
            dr["F_SALT"] = "";
            dtSalt.Rows.InsertAt(dr, 0);
            cmbSalt.DisplayMember = "F_SALT";
            cmbSalt.ValueMember = "ID";
            cmbSalt.DataSource = dtSalt;
            fillGrid();
        }

        private void fillGrid()
        {
            // Rows are cleared first because fillGrid runs again after every save, refresh and
            // delete.
            gridMain.Rows.Clear();
            DataTable dt = objPms.SelectAllPMS();
            // The product list the entry screens read is kept in step with the table.
            clsStaticMember.dtPms = dt;
            // Sorting the DefaultView orders the grid by name and then packing without reordering
            // the table's rows. Because this same DataTable object is the one just shared, its
            // default view carries this sort too.
            dt.DefaultView.Sort = "P_NAME,P_PACKING";
            foreach (DataRowView r in dt.DefaultView)
            {
                gridMain.Rows.Add(r["P_NAME"], r["P_PACKING"], r["F_MFD"], r["F_IGST"], r["F_MRP"], r["ID"]);
            }
        }

        /// <summary>
        /// Text that does not parse as a decimal, including an empty box, gives 0, because TryParse
        /// leaves its out value at 0 when it fails.
        /// </summary>
        private decimal getDecimal(TextBox txt)
        {
            decimal d;
            decimal.TryParse(txt.Text, out d);
            return d;
        }

        private void BtnSave_Click(object sender, EventArgs e)
        {
            // The checks run in the order name, company, GST rate, duplicate. The first one that
            // fails focuses its box, and nothing is written.
            if (string.IsNullOrEmpty(txtName.Text.Trim()))
            {
                txtName.Focus();
                return;
            }
            if (string.IsNullOrEmpty(txtMfd.Text.Trim()))
            {
                txtMfd.Focus();
                return;
            }
            decimal gst = getDecimal(txtGst);
            // The rate is checked only when the GST Master table is loaded, and it is checked as
            // IGST, the full rate that CGST and SGST are later halved from. An empty GST box gives
            // 0, so 0 must then itself be in the master.
            if (clsStaticMember.dtGstMain != null && !clsStaticMember.IsGstValid(gst, Tax_Type.IGST))
            {
                MessageBox.Show("GST Rate Is Not In GST Master.", "Product Master", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtGst.Focus();
                return;
            }
            // Name and packing are compared trimmed and case-insensitively against the grid as
            // last loaded. For example, modifying ID 7 "PARA 500" while keeping its name matches
            // row 7 but passes, since that row's id equals objPms.ID; a new product with that name
            // and packing is refused.
            foreach (DataGridViewRow row in gridMain.Rows)
            {
                if (row.Cells["pname"].Value.ToString().ToUpper() == txtName.Text.Trim().ToUpper()
                    && row.Cells["pck"].Value.ToString().ToUpper() == txtPacking.Text.Trim().ToUpper()
                    && (IsSave || Convert.ToInt32(row.Cells["id"].Value) != objPms.ID))
                {
                    MessageBox.Show("Product Already Exists.", "Product Master", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtName.Focus();
                    return;
                }
            }
            // Fields are copied only after every check has passed, so a refused save leaves objPms
            // as it was.
            memberValSet(gst);
            if (IsSave)
            {
                objPms.SavePMS();
            }
            else
            {
                objPms.ModifyPMS();
            }
            // clearTxt after either call puts the form back into add mode and reloads the grid
            // with the saved change.
            clearTxt();
        }

        private void memberValSet(decimal gst)
        {
            objPms.M_ID = clsStaticMember.M_ID;
            // Name, packing and company are stored trimmed and upper-cased, which matches the
            // upper-cased comparison in the duplicate check.
            objPms.P_NAME = txtName.Text.Trim().ToUpper();
            objPms.P_PACKING = txtPacking.Text.Trim().ToUpper();
            objPms.F_MFD = txtMfd.Text.Trim().ToUpper();
            // Only a new product gets the original company copied from F_MFD and case, per-box and
            // per-unit values of 1. On modify, these members of objPms are left as they are.
            if (IsSave)
            {
                objPms.F_ORMFD = objPms.F_MFD;
                objPms.F_CASE = 1;
                objPms.F_PERBOX = 1;
                objPms.F_PERUNIT = 1;
            }
            // An empty division is stored as null rather than as an empty string.
            objPms.P_DIVISION = txtDivision.Text.Trim() == "" ? null : txtDivision.Text.Trim().ToUpper();
            objPms.UNIT_CODE = cmbUnit.SelectedValue == null ? 0 : Convert.ToInt32(cmbUnit.SelectedValue);
            objPms.F_IGST = gst;
            // GST is split evenly: a rate of 18 gives CGST 9 and SGST 9, and a rate of 5 gives 2.5
            // and 2.5.
            objPms.F_CGST = gst / 2;
            objPms.F_SGST = gst / 2;
            int saltId = cmbSalt.SelectedValue == null ? 0 : Convert.ToInt32(cmbSalt.SelectedValue);
            // The blank salt row's 0 becomes null, so "no salt" is stored as a missing link.
            objPms.SALT_ID = saltId == 0 ? (int?)null : saltId;
            objPms.F_STRATE = getDecimal(txtStRate);
            objPms.F_TRADE = getDecimal(txtTrade);
            objPms.F_MRP = getDecimal(txtMrp);
            // Minimum stock is cut to a whole number: "12.9" becomes 12, and an invalid entry
            // becomes 0.
            objPms.F_MINSTOCK = (int)getDecimal(txtMinStock);
        }

        private void clearTxt()
        {
            IsSave = true;
            objPms = new PMS();
            // Only TextBoxes directly inside grpBoxMain are emptied; controls elsewhere keep their
            // text.
            foreach (Control c in grpBoxMain.Controls)
            {
                if (c is TextBox)
                {
                    c.Text = "";
                }
            }
            cmbUnit.SelectedIndex = cmbUnit.Items.Count > 0 ? 0 : -1;
            // Index 0 is the blank salt row inserted in the Load handler, so the salt goes back to
            // none.
            cmbSalt.SelectedIndex = cmbSalt.Items.Count > 0 ? 0 : -1;
            fillGrid();
            txtName.Focus();
        }

        private void BtnRefresh_Click(object sender, EventArgs e)
        {
            clearTxt();
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void modifyOnGridSelect()
        {
            // Nothing happens when the grid is empty or no row is current.
            if (gridMain.CurrentRow != null && gridMain.CurrentRow.Cells["id"].Value != null)
            {
                // IsSave is switched before loading so that the next Save modifies this ID.
                IsSave = false;
                objPms.ID = Convert.ToInt32(gridMain.CurrentRow.Cells["id"].Value);
                objPms.GetPMSDetailByID();
                txtName.Text = objPms.P_NAME;
                txtPacking.Text = objPms.P_PACKING;
                txtMfd.Text = objPms.F_MFD;
                txtDivision.Text = objPms.P_DIVISION;
                cmbUnit.SelectedValue = objPms.UNIT_CODE;
                // The format "0.##" drops trailing zeros, so 18 shows as 18 and 2.5 as 2.5. The
                // rates below always show two decimals.
                txtGst.Text = objPms.F_IGST.ToString("0.##");
                // A null SALT_ID selects the blank row with ID 0.
                cmbSalt.SelectedValue = objPms.SALT_ID ?? 0;
                txtStRate.Text = objPms.F_STRATE.ToString("0.00");
                txtTrade.Text = objPms.F_TRADE.ToString("0.00");
                txtMrp.Text = objPms.F_MRP.ToString("0.00");
                txtMinStock.Text = objPms.F_MINSTOCK.ToString();
                txtName.Focus();
            }
        }

        private void deleteOnGridSelect()
        {
            if (gridMain.CurrentRow != null && gridMain.CurrentRow.Cells["id"].Value != null)
            {
                int id = Convert.ToInt32(gridMain.CurrentRow.Cells["id"].Value);
                // A product that is counted as in use is refused before any confirmation is asked.
                if (clsMasterUsesCount.getProductCount(id) > 0)
                {
                    MessageBox.Show("This Product Is In Use, Unable To Delete.", "Product Master", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (MessageBox.Show("Delete This Product?", "Product Master", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // As in Delete Product Master: its GST structure, discount and old code rows
                    // go with it.
                    System.Data.SqlClient.SqlConnection con = clsConMgr.GetConnecion();
                    try
                    {
                        // One parameterised batch removes the product's GST structure and discount
                        // rows. The old-code row and the product row itself are deleted after
                        // this.
                        System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand("DELETE FROM GSTST WHERE PMS_ID=@PMS_ID;DELETE FROM DIS WHERE PMS_ID=@PMS_ID", con);
                        cmd.Parameters.AddWithValue("@PMS_ID", id);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                    }
                    catch (Exception ex)
                    {
                        // On failure the connection is closed and the full exception text is
                        // shown; the deletes below still run.
                        con.Close();
                        MessageBox.Show(ex.ToString());
                    }
                    PMS_OLD objOldPms = new PMS_OLD();
                    objOldPms.PMS_ID = id;
                    objOldPms.DeletePMS_OLD();
                    objPms.ID = id;
                    objPms.DeletePMS();
                    clearTxt();
                }
            }
        }

        private void gridMain_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            modifyOnGridSelect();
        }

        private void gridMain_KeyDown(object sender, KeyEventArgs e)
        {
            // Handling Enter keeps the grid from moving down to the next row, so the row just
            // loaded stays current.
            if (e.KeyCode == Keys.Return)
            {
                modifyOnGridSelect();
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Delete)
            {
                // Delete goes through the in-use check and the confirmation in deleteOnGridSelect.
                deleteOnGridSelect();
            }
        }

        private void fmProductMaster_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl with one of the shared shortcut keys saves, refreshes or closes, and Escape on
            // its own also closes.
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
