/*
 * Keeps the doctor list: entry boxes sit above a read-only grid of doctors. fillGrid reloads the
 * grid and the shared clsStaticMember.dtDoct after each save, delete or refresh. Enter or double
 * click on a row loads it into objDoct and turns IsSave off, so the next save modifies that row.
 * clearTxt returns the form to add mode with a fresh DOCT.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.EntryStaticMember;
using GstBilling.GridClass;

namespace GstBilling.Master
{
    /// <summary>
    /// Doctor Master: the doctors (DOCT rows of type clsDoctStat.TYP_DOCTOR) that sale bills name.
    /// Enter or double click modifies a row, Delete removes it.
    /// </summary>
    public partial class fmDoctorMaster : Form
    {
        GstBilling.UserCustomControl.ucFormHeaderPanel ucHeader;
        /// <summary>
        /// Record being added or edited; only modifyOnGridSelect and deleteOnGridSelect set its ID,
        /// and clearTxt replaces it.
        /// </summary>
        DOCT objDoct = new DOCT();
        /// <summary>
        /// True: save inserts. False, set by modifyOnGridSelect: save modifies objDoct's row and
        /// the duplicate check ignores that row.
        /// </summary>
        bool IsSave = true;

        public fmDoctorMaster()
        {
            InitializeComponent();

            ucHeader = new GstBilling.UserCustomControl.ucFormHeaderPanel();
            this.Controls.Add(ucHeader);
            ucHeader.LblTitle.Text = "Doctor Master";

            // The save panel is a user control, so its buttons are wired here; the shortcut keys
            // call the same handlers.
            ucSavePnl.BtnSave.Click += new EventHandler(BtnSave_Click);
            ucSavePnl.BtnRefresh.Click += new EventHandler(BtnRefresh_Click);
            ucSavePnl.BtnClose.Click += new EventHandler(BtnClose_Click);
        }

        private void fmDoctorMaster_Load(object sender, EventArgs e)
        {
            gridMain.Columns.Add("name", "Name");
            gridMain.Columns.Add("qual", "Qualification");
            gridMain.Columns.Add("city", "City");
            gridMain.Columns.Add("mob", "Mobile");
            // Hidden id column holds each row's ID; modify, delete and the duplicate check read it
            // by the name "id".
            gridMain.Columns.Add("id", "id");
            gridMain.Columns["name"].Width = 220;
            gridMain.Columns["id"].Visible = false;
            gridMain.ReadOnly = true;
            clsGridDesign.GridDesign_Purchase(gridMain, true);
            gridMain.AllowUserToAddRows = false;
            fillGrid();
        }

        private void fillGrid()
        {
            gridMain.Rows.Clear();
            DOCT objList = new DOCT();
            objList.NAME = "";
            objList.TYP = clsDoctStat.TYP_DOCTOR;
            foreach (DataRow r in objList.SelectAllAMS_By_Name().Rows)
            {
                gridMain.Rows.Add(r["NAME"], r["QUAL"], r["CITY"], r["MOB"], r["ID"]);
            }
            clsStaticMember.dtDoct = objList.SelectAllDOCT();
        }

        private void BtnSave_Click(object sender, EventArgs e)
        {
            // A blank or whitespace-only name is refused without a message; focus returns to the
            // box.
            if (string.IsNullOrEmpty(txtName.Text.Trim()))
            {
                txtName.Focus();
                return;
            }
            foreach (DataGridViewRow row in gridMain.Rows)
            {
                // Names match ignoring case and outer spaces. In add mode any match refuses; in
                // modify mode the row with objDoct.ID is skipped, so a doctor may keep its own
                // name. Example: editing id 7 named "ABC" and saving "abc" passes, while adding
                // "Abc" is refused.
                if (row.Cells["name"].Value.ToString().ToUpper() == txtName.Text.Trim().ToUpper()
                    && (IsSave || Convert.ToInt32(row.Cells["id"].Value) != objDoct.ID))
                {
                    MessageBox.Show("Doctor Already Exists.", "Doctor Master", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtName.Focus();
                    return;
                }
            }
            objDoct.TYP = clsDoctStat.TYP_DOCTOR;
            objDoct.NAME = txtName.Text.Trim();
            objDoct.QUAL = txtQual.Text.Trim();
            objDoct.SPCLST = txtSpclst.Text.Trim();
            objDoct.CLNIC_ADR = txtClinicAdr.Text.Trim();
            objDoct.CITY = txtCity.Text.Trim();
            objDoct.MOB = txtMob.Text.Trim();
            // objDoct still holds the ID loaded by modifyOnGridSelect, so ModifyDOCT writes back
            // to that row.
            if (IsSave)
            {
                objDoct.SaveDOCT();
            }
            else
            {
                objDoct.ModifyDOCT();
            }
            clearTxt();
        }

        private void clearTxt()
        {
            // Resetting here means a save after refresh, delete or save never modifies the
            // previously selected row.
            IsSave = true;
            objDoct = new DOCT();
            foreach (Control c in grpBoxMain.Controls)
            {
                if (c is TextBox)
                {
                    c.Text = "";
                }
            }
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
            if (gridMain.CurrentRow != null && gridMain.CurrentRow.Cells["id"].Value != null)
            {
                IsSave = false;
                objDoct.ID = Convert.ToInt32(gridMain.CurrentRow.Cells["id"].Value);
                // Fills objDoct by ID, and the boxes are filled from it because the grid shows
                // only four of the six fields.
                objDoct.GetDOCTDetailByID();
                txtName.Text = objDoct.NAME;
                txtQual.Text = objDoct.QUAL;
                txtSpclst.Text = objDoct.SPCLST;
                txtClinicAdr.Text = objDoct.CLNIC_ADR;
                txtCity.Text = objDoct.CITY;
                txtMob.Text = objDoct.MOB;
                txtName.Focus();
            }
        }

        private void deleteOnGridSelect()
        {
            if (gridMain.CurrentRow != null && gridMain.CurrentRow.Cells["id"].Value != null
                && MessageBox.Show("Delete This Doctor?", "Doctor Master", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // objDoct is reused for the delete, and clearTxt then replaces it, so any edit in
                // progress is dropped.
                objDoct.ID = Convert.ToInt32(gridMain.CurrentRow.Cells["id"].Value);
                objDoct.DeleteDOCT();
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
                modifyOnGridSelect();
                // Handled so the grid does not also move to the next row on Enter.
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Delete)
            {
                deleteOnGridSelect();
            }
        }

        private void fmDoctorMaster_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so these keys reach the form even while a text box or the grid has
            // focus; Escape alone also closes.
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
