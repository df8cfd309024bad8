/*
 * Adding, modifying and deleting parties all run on one shared edit state: the AMS object in
 * objAms and the IsSave flag. clearTxt resets both to add mode, clears the fields, sets the
 * default head and state, and refills the grid. Selecting a row loads that party into objAms and
 * the fields and sets IsSave to false. Saving validates the entry, copies the fields into the same
 * object, then inserts or updates by IsSave and clears again. The duplicate name check reads the
 * grid rows, so the grid must be refilled after every change.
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
    /// Party Master: adds and modifies the accounts (AMS) that bills and vouchers name. Enter or
    /// double click on a row loads it for modifying; Delete removes it unless a transaction uses
    /// it. A name is not taken twice; a GSTIN must be valid, belong to the state chosen and not be
    /// another party's.
    /// </summary>
    public partial class fmPartyMaster : Form
    {
        /// <summary>
        /// Created in code, not by the designer, and added after InitializeComponent so it joins
        /// the form's controls.
        /// </summary>
        GstBilling.UserCustomControl.ucFormHeaderPanel ucHeader;
        /// <summary>
        /// The party being added or edited; after a row is loaded its ID is what the modify and
        /// GSTIN checks go by, and clearTxt replaces it with a fresh object.
        /// </summary>
        AMS objAms = new AMS();
        /// <summary>
        /// True means the next save inserts; set to false only when a grid row is loaded for
        /// modifying.
        /// </summary>
        bool IsSave = true;

        public fmPartyMaster()
        {
            InitializeComponent();

            ucHeader = new GstBilling.UserCustomControl.ucFormHeaderPanel();
            this.Controls.Add(ucHeader);
            ucHeader.LblTitle.Text = "Party Master";

            txtName.MaxLength = 100;
            txtGstin.MaxLength = 15;
            txtGstin.CharacterCasing = CharacterCasing.Upper;
            txtPan.CharacterCasing = CharacterCasing.Upper;
            // The save panel's buttons are wired here, and the keyboard shortcuts reuse the same
            // handlers.
            ucSavePnl.BtnSave.Click += new EventHandler(BtnSave_Click);
            ucSavePnl.BtnRefresh.Click += new EventHandler(BtnRefresh_Click);
            ucSavePnl.BtnClose.Click += new EventHandler(BtnClose_Click);
        }

        private void fmPartyMaster_Load(object sender, EventArgs e)
        {
            // The hidden id column carries each party's key for modify, delete and the duplicate
            // name check.
            gridMain.Columns.Add("name", "Party Name");
            gridMain.Columns.Add("adr", "Address");
            gridMain.Columns.Add("city", "City");
            gridMain.Columns.Add("gstin", "GSTIN");
            gridMain.Columns.Add("id", "id");
            gridMain.Columns["name"].Width = 300;
            gridMain.Columns["adr"].Width = 220;
            gridMain.Columns["gstin"].Width = 170;
            gridMain.Columns["id"].Visible = false;
            gridMain.ReadOnly = true;
            clsGridDesign.GridDesign_Purchase(gridMain, true);
            // Without the placeholder new row, every row the name loop in IsValidEntry reads holds
            // a value.
            gridMain.AllowUserToAddRows = false;

            new CustomBindControl.clsBalTypeCombox().fillCombo(cmbHead);
            new CustomBindControl.clsSateListComboBox().fillStateList(cmbState);
            // Runs after both combos are filled, because clearTxt sets their SelectedValue and
            // loads the grid.
            clearTxt();
        }

        private void fillGrid()
        {
            gridMain.Rows.Clear();
            DataTable dt = objAms.SelectAllAMS();
            // The party lists the entry screens read are kept in step with the table.
            clsStaticMember.dtAms = dt;
            clsStaticMember.dtAmsNameAdrCityGstinCombo = objAms.SelectAllAMSNameAdrCityGstin();
            // The grid shows parties ordered by name, whatever order the query returns.
            dt.DefaultView.Sort = "A_NAME";
            foreach (DataRowView r in dt.DefaultView)
            {
                gridMain.Rows.Add(r["A_NAME"], r["A_ADR"], r["A_CITY"], r["A_GSTIN"], r["ID"]);
            }
        }

        /// <summary>
        /// The checks a party must pass before it is saved; false after showing why.
        /// </summary>
        internal bool IsValidEntry()
        {
            if (string.IsNullOrEmpty(txtName.Text.Trim()))
            {
                txtName.Focus();
                return false;
            }
            // A missing head or state blocks the save with no message.
            if (cmbHead.SelectedValue == null || cmbState.SelectedValue == null)
            {
                return false;
            }
            // Names are compared in upper case. Adding "abc" while "ABC" is listed fails;
            // modifying party 7 whose own row reads "ABC" passes, since that row's id equals
            // objAms.ID.
            foreach (DataGridViewRow row in gridMain.Rows)
            {
                if (row.Cells["name"].Value.ToString().ToUpper() == txtName.Text.Trim().ToUpper()
                    && (IsSave || Convert.ToInt32(row.Cells["id"].Value) != objAms.ID))
                {
                    MessageBox.Show("Party Already Exists.", "Party Master", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtName.Focus();
                    return false;
                }
            }
            string gstin = txtGstin.Text.Trim();
            if (gstin != "")
            {
                if (!GSTIN.IsValid(gstin))
                {
                    MessageBox.Show("Wrong GSTIN Number.", "Party Master", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtGstin.Focus();
                    return false;
                }
                // The first two digits of a GSTIN are the code of the party's state.
                if (Convert.ToInt32(gstin.Substring(0, 2)) != clsStaticMember.getStateCodeById(Convert.ToInt32(cmbState.SelectedValue)))
                {
                    MessageBox.Show("GSTIN Does Not Belong To The State Selected.", "Party Master", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    cmbState.Focus();
                    return false;
                }
                // The party's own row (ID 0 while adding) is left out of the search.
                objAms.A_GSTIN = gstin;
                // A positive result is the ID of some other party already holding this GSTIN.
                if (objAms.getIdByGstinAndsAmsId() > 0)
                {
                    MessageBox.Show("GSTIN Already Given To Another Party.", "Party Master", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtGstin.Focus();
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// TryParse leaves 0 in d when the text is empty or not a number, so "" and "abc" both give
        /// 0.
        /// </summary>
        private decimal getDecimal(TextBox txt)
        {
            decimal d;
            decimal.TryParse(txt.Text, out d);
            return d;
        }

        private void BtnSave_Click(object sender, EventArgs e)
        {
            if (!IsValidEntry())
            {
                return;
            }
            // Runs only after validation passes; fields are copied into the object that still
            // holds the ID loaded for modifying.
            memberValSet();
            if (IsSave)
            {
                objAms.SaveAMS();
            }
            else
            {
                objAms.ModifyAMS();
            }
            // Returns to add mode and reloads the grid, so a name just saved is counted by the
            // next duplicate check.
            clearTxt();
        }

        private void memberValSet()
        {
            objAms.M_ID = clsStaticMember.M_ID;
            objAms.BAL_ID = Convert.ToInt32(cmbHead.SelectedValue);
            objAms.STATE_CD = Convert.ToInt32(cmbState.SelectedValue);
            // Names, addresses, city and district are stored in upper case, matching how the
            // duplicate check compares them.
            objAms.A_NAME = txtName.Text.Trim().ToUpper();
            objAms.A_ADR = txtAdr.Text.Trim().ToUpper();
            objAms.A_CITY = txtCity.Text.Trim().ToUpper();
            objAms.A_DIST = txtDist.Text.Trim().ToUpper();
            objAms.A_PIN = txtPin.Text.Trim();
            objAms.A_GSTIN = txtGstin.Text.Trim();
            objAms.A_DL_NO = txtDlNo.Text.Trim();
            objAms.A_DL_NO2 = txtDlNo2.Text.Trim();
            objAms.A_MOBILE = txtMobile.Text.Trim();
            objAms.A_PH_OFF = txtPhone.Text.Trim();
            objAms.A_EMAIL = txtEmail.Text.Trim();
            // The cast drops any fraction, so "10.7" becomes 10 days.
            objAms.A_DUEDT = (int)getDecimal(txtDueDays);
            objAms.A_LIMIT = getDecimal(txtLimit);
            objAms.A_PAN = txtPan.Text.Trim();
            // Only a new party gets these defaults; on modify, the values GetAMSDetailByID loaded
            // stay in the object.
            if (IsSave)
            {
                objAms.A_AREA = "";
                objAms.A_OTHRID = "";
                objAms.A_RET_DL_NO = "";
                objAms.A_RET_DL_NO2 = "";
                objAms.A_FOODLIC = "";
                objAms.PARTY_TYP = "W";
                objAms.IS_ACT = true;
                // The insert takes the licence validity dates as they are; an update stores today
                // for a missing one, and so does a new party.
                objAms.A_DL_VAL = DateTime.Now.Date;
                objAms.A_RET_DL_VAL = DateTime.Now.Date;
            }
        }

        private void clearTxt()
        {
            IsSave = true;
            // A fresh object drops any loaded ID, so the next save cannot update the party last
            // selected.
            objAms = new AMS();
            // Only text boxes placed directly in the group box are cleared; the combos are reset
            // below.
            foreach (Control c in grpBoxMain.Controls)
            {
                if (c is TextBox)
                {
                    c.Text = "";
                }
            }
            // New parties default to the sundry debtor head and the firm's own state.
            cmbHead.SelectedValue = clsStaticMember.getBalIdByGlCode(clsBalStaticMember.SUNDRY_DEBTOR_AC);
            cmbState.SelectedValue = clsStaticMember.getStateIdByCode(clsStaticMember.STATE_CODE);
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
            // Does nothing when no row is current or the row has no key.
            if (gridMain.CurrentRow != null && gridMain.CurrentRow.Cells["id"].Value != null)
            {
                IsSave = false;
                objAms.ID = Convert.ToInt32(gridMain.CurrentRow.Cells["id"].Value);
                // Fills objAms from the database by ID; the fields below are then set from it.
                objAms.GetAMSDetailByID();
                txtName.Text = objAms.A_NAME;
                cmbHead.SelectedValue = objAms.BAL_ID;
                txtAdr.Text = objAms.A_ADR;
                txtPin.Text = objAms.A_PIN;
                txtCity.Text = objAms.A_CITY;
                txtDist.Text = objAms.A_DIST;
                cmbState.SelectedValue = objAms.STATE_CD;
                txtGstin.Text = objAms.A_GSTIN;
                txtDlNo.Text = objAms.A_DL_NO;
                txtDlNo2.Text = objAms.A_DL_NO2;
                txtMobile.Text = objAms.A_MOBILE;
                txtPhone.Text = objAms.A_PH_OFF;
                txtEmail.Text = objAms.A_EMAIL;
                txtDueDays.Text = objAms.A_DUEDT.ToString();
                // Shown with two decimals, for example 5000 as "5000.00".
                txtLimit.Text = objAms.A_LIMIT.ToString("0.00");
                txtPan.Text = objAms.A_PAN;
                txtName.Focus();
            }
        }

        private void deleteOnGridSelect()
        {
            if (gridMain.CurrentRow != null && gridMain.CurrentRow.Cells["id"].Value != null)
            {
                int id = Convert.ToInt32(gridMain.CurrentRow.Cells["id"].Value);
                // The in-use check runs before asking, so a party that transactions name is never
                // offered for deletion.
                if (clsMasterUsesCount.getPartyCount(id) > 0)
                {
                    MessageBox.Show("This Party Is In Use, Unable To Delete.", "Party Master", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (MessageBox.Show("Delete This Party?", "Party Master", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // As in Delete Party Master: the old code row goes with the party.
                    AMS_OLD objAmsOld = new AMS_OLD();
                    objAmsOld.AMS_ID = id;
                    objAmsOld.DeleteAMS_OLD();
                    objAms.ID = id;
                    objAms.DeleteAMS(true);
                    // Resets to add mode and reloads the grid and the shared party tables, so the
                    // deleted party no longer appears.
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
            if (e.KeyCode == Keys.Return)
            {
                modifyOnGridSelect();
                // Marking the key handled keeps the grid from moving to the next row, so the row
                // just loaded stays current.
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Delete)
            {
                deleteOnGridSelect();
            }
        }

        private void fmPartyMaster_KeyDown(object sender, KeyEventArgs e)
        {
            // Save, refresh and close take Ctrl with the keys set in clsShortKeys; Escape alone
            // also closes.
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
