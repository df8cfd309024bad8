/*
 * Maintains the salt table through one screen laid out like the product screen. A grid lists every
 * salt, one text box edits the salt held in objSalt, and IsSave chooses between SaveSALT and
 * ModifySALT. modifyOnGridSelect loads the current row and sets IsSave to false. Every save,
 * refresh and delete ends in clearTxt, which returns the form to add mode and reloads the grid.
 * The same SelectAllSALT list also fills the salt choices on the product screen.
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
    /// Salt Master: adds, modifies (Enter or double click on a row) and deletes (Delete on a row)
    /// the salts that products are linked to.
    /// </summary>
    public partial class fmSaltMaster : Form
    {
        GstBilling.UserCustomControl.ucFormHeaderPanel ucHeader;
        /// <summary>
        /// Holds the salt being added or modified; clearTxt replaces it with a fresh SALT.
        /// </summary>
        SALT objSalt = new SALT();
        /// <summary>
        /// True adds a new salt. False modifies objSalt.ID, which the duplicate check then leaves
        /// out.
        /// </summary>
        bool IsSave = true;

        public fmSaltMaster()
        {
            InitializeComponent();

            ucHeader = new GstBilling.UserCustomControl.ucFormHeaderPanel();
            this.Controls.Add(ucHeader);
            ucHeader.LblTitle.Text = "Salt Master";

            ucSavePnl.BtnSave.Click += new EventHandler(BtnSave_Click);
            ucSavePnl.BtnRefresh.Click += new EventHandler(BtnRefresh_Click);
            ucSavePnl.BtnClose.Click += new EventHandler(BtnClose_Click);
        }

        private void fmSaltMaster_Load(object sender, EventArgs e)
        {
            gridMain.Columns.Add("salt", "Salt");
            // This hidden column carries each salt's ID for modify, delete and the duplicate
            // check.
            gridMain.Columns.Add("id", "id");
            gridMain.Columns["salt"].Width = 500;
            gridMain.Columns["id"].Visible = false;
            gridMain.ReadOnly = true;
            clsGridDesign.GridDesign_Purchase(gridMain, true);
            // No blank new row is allowed, because its empty cell would make the ToString in the
            // duplicate check fail.
            gridMain.AllowUserToAddRows = false;
            fillGrid();
        }

        private void fillGrid()
        {
            gridMain.Rows.Clear();
            // Rows appear in the order SelectAllSALT returns them; unlike the product grid, no
            // sort is applied.
            foreach (DataRow r in objSalt.SelectAllSALT().Rows)
            {
                gridMain.Rows.Add(r["F_SALT"], r["ID"]);
            }
        }

        private void BtnSave_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtSalt.Text.Trim()))
            {
                txtSalt.Focus();
                return;
            }
            // A name already in the list (another row when modifying) is refused.
            foreach (DataGridViewRow row in gridMain.Rows)
            {
                // The comparison is case-insensitive on the trimmed text. With "Paracetamol"
                // listed, "PARACETAMOL " is refused unless that row is the one being modified.
                if (row.Cells["salt"].Value.ToString().ToUpper() == txtSalt.Text.Trim().ToUpper()
                    && (IsSave || Convert.ToInt32(row.Cells["id"].Value) != objSalt.ID))
                {
                    MessageBox.Show("Salt Already Exists.", "Salt Master", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtSalt.Focus();
                    return;
                }
            }
            // The salt is stored trimmed but in the case that was typed, whereas the product
            // screen upper-cases its names.
            objSalt.F_SALT = txtSalt.Text.Trim();
            if (IsSave)
            {
                objSalt.SaveSALT();
            }
            else
            {
                objSalt.ModifySALT();
            }
            clearTxt();
        }

        private void clearTxt()
        {
            IsSave = true;
            // A fresh SALT drops the ID of a modified row, so the next save adds a new salt.
            objSalt = new SALT();
            txtSalt.Clear();
            fillGrid();
            txtSalt.Focus();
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
            if (gridMain.CurrentRow != null && gridMain.CurrentRow.Cells["id"].Value != null)
            {
                // Setting IsSave before loading makes the next Save modify this ID.
                IsSave = false;
                objSalt.ID = Convert.ToInt32(gridMain.CurrentRow.Cells["id"].Value);
                objSalt.GetSALTDetailByID();
                txtSalt.Text = objSalt.F_SALT;
                txtSalt.Focus();
            }
        }

        private void deleteOnGridSelect()
        {
            // Because && stops at the first false, the confirmation appears only when a row with
            // an id is current.
            if (gridMain.CurrentRow != null && gridMain.CurrentRow.Cells["id"].Value != null
                && MessageBox.Show("Delete This Salt?", "Salt Master", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                objSalt.ID = Convert.ToInt32(gridMain.CurrentRow.Cells["id"].Value);
                objSalt.DeleteSALT();
                clearTxt();
            }
        }

        private void gridMain_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            modifyOnGridSelect();
        }

        private void gridMain_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Handling Enter stops the grid from moving down a row after loading.
                modifyOnGridSelect();
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Delete)
            {
                deleteOnGridSelect();
            }
        }

        private void fmSaltMaster_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl with one of the shared shortcut keys saves, refreshes or closes, and Escape on
            // its own also closes. The designer's KeyPreview lets the form see these keys before
            // the focused control does.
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
