/*
 * Lists the parties that have no transactions, filtered by account type, and deletes the ones the
 * user ticks. Load builds the grid columns once. The Show button fills the rows from
 * clsDeletePartyMaster. Keyboard shortcuts tick rows in bulk, and the Delete button runs
 * deleteSelected. The one objExt instance carries M_ID and BAL_ID for the query and then ID for
 * each delete. Columns must exist before fillGrid runs, because every cell is addressed by column
 * name.
 */
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.CustomControl;
using GstBilling.GridClass;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using static GstBilling.AppClass.GuiExtensionMethods;
using GstBilling.UcDisplay;

namespace GstBilling.Master
{
    public partial class fmDeletePartyMaster : Form
    {
        UserCustomControl.ucFormHeaderPanel ucHeader;
        UcDisplay.ucWaitPanel pnlWait;
        /// <summary>
        /// Shared by fillGrid and deleteSelected; its M_ID, BAL_ID and ID properties are set just
        /// before each call that reads them.
        /// </summary>
        private clsDeletePartyMaster objExt = new clsDeletePartyMaster();
        public fmDeletePartyMaster()
        {
            InitializeComponent();

            // The header panel is created in code and added after InitializeComponent, so it sits
            // on top of the designer controls.
            ucHeader = new UserCustomControl.ucFormHeaderPanel();
            this.Controls.Add(ucHeader);
            ucHeader.LblTitle.Text = "Delete Party Master";

            pnlShow.BtnShow.Click += BtnShow_Click;
            pnlShow.BtnClose.Click += BtnClose_Click;
            pnlShow.BtnRefresh.Click += BtnRefresh_Click;
            // The panel's Refresh button is reused as the Delete button. It stays disabled until
            // fillGrid finds at least one row.
            pnlShow.BtnRefresh.Text = "Delete";
            pnlShow.BtnRefresh.Enabled = false;

            pnlWait = new ucWaitPanel();
            // The wait panel is centred using the form's size at construction time and stays
            // hidden until a delete runs.
            pnlWait.Location = new Point((this.Width - pnlWait.Width) / 2, (this.Height - pnlWait.Height) / 2);
            Controls.Add(pnlWait);
            pnlWait.Hide();

        }

        private void BtnRefresh_Click(object sender, EventArgs e)
        {
            deleteSelected();
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void BtnShow_Click(object sender, EventArgs e)
        {
            fillGrid();
        }

        private void gridColumn()
        {
            // The checkbox column goes in at index 0 as "Select"; deleteSelected and the marking
            // shortcuts read this cell.
            clsGridAddColumn.CheckBoxColumnInsert(gridMain, 0, "Select", false);
            gridMain.Columns.Add("name", "Party Name");
            gridMain.Columns.Add("adr", "Address");
            gridMain.Columns.Add("city", "City");
            gridMain.Columns.Add("dist", "District");
            gridMain.Columns.Add("dlno", "D.L.No.");
            gridMain.Columns.Add("gstin", "GSTIN");
            gridMain.Columns.Add("id", "id");

            clsGridDesign.GridDesignReportWithoudBorder_LowFont(this.gridMain, true);

            gridMain.Columns["Select"].Width = 30;
            gridMain.Columns["name"].Width = 290;
            gridMain.Columns["adr"].Width = 200;
            gridMain.Columns["city"].Width = 110;
            gridMain.Columns["dist"].Width = 110;
            gridMain.Columns["dlno"].Width = 100;
            gridMain.Columns["gstin"].Width = 170;

            // Only these text columns are read-only; the Select checkbox stays editable so rows
            // can be ticked by hand.
            gridMain.Columns["name"].ReadOnly = true;
            gridMain.Columns["adr"].ReadOnly = true;
            gridMain.Columns["city"].ReadOnly = true;
            gridMain.Columns["dist"].ReadOnly = true;
            gridMain.Columns["gstin"].ReadOnly = true;
             
            // The hidden id column holds the record ID that deleteSelected passes to the usage
            // check and the delete calls.
            gridMain.Columns["id"].Visible = false;

            this.gridMain.AllowUserToAddRows = false;
            this.gridMain.AllowUserToDeleteRows = false;

        }

        private void fmListOfAccount_Load(object sender, EventArgs e)
        {
            // Index 0 ("All") is chosen before the columns are built, so the first Show lists
            // every party without a transaction.
            cmbType.SelectedIndex = 0;
            gridColumn();
        }

        private void fillGrid()
        {
            // The rows are cleared before the type is checked, so choosing General Master also
            // leaves the grid empty.
            gridMain.Rows.Clear();

            DataTable dt = null;
            objExt.M_ID = clsStaticMember.M_ID;

            // The combo indexes follow the designer's item order: 0 All, 1 General Master, 2
            // Creditor Master, 3 Debtor Master.
            if (cmbType.SelectedIndex == 0)
            {
                dt = objExt.getPartyListNoTransection_All();
            }
            else if (cmbType.SelectedIndex == 1)
            {
                MessageBox.Show("User,\n You Don't Have Access To Delete Genral Master.", "Delete Party Master",
                  MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else if (cmbType.SelectedIndex == 2)
            {
                // Creditors and debtors share one query; only BAL_ID, looked up from the sundry
                // group's GL code, tells them apart.
                objExt.BAL_ID = clsStaticMember.getBalIdByGlCode(clsBalStaticMember.SUNDRY_CREADITORS);
                dt = objExt.getPartyListNoTransection_Debitro_Or_Creditor();
            }
            else if (cmbType.SelectedIndex == 3)
            {
                objExt.BAL_ID = clsStaticMember.getBalIdByGlCode(clsBalStaticMember.SUNDRY_DEBTOR_AC);
                dt = objExt.getPartyListNoTransection_Debitro_Or_Creditor();
            }

            if (dt.Rows.Count > 0)
            {
                pnlShow.BtnRefresh.Enabled = true;
                foreach (DataRow dr in dt.Rows)
                {
                    gridMain.Rows.Add();
                    // The row just added is the last one, because AllowUserToAddRows is false and
                    // there is no trailing new-row placeholder.
                    DataGridViewRow row = gridMain.Rows[gridMain.Rows.Count - 1];

                    row.Cells["name"].Value = dr["A_NAME"];
                    row.Cells["adr"].Value = dr["A_ADR"];
                    row.Cells["city"].Value = dr["A_CITY"];
                    row.Cells["dist"].Value = dr["A_DIST"];
                    row.Cells["dlno"].Value = dr["A_DL_NO"];
                    row.Cells["gstin"].Value = dr["A_GSTIN"];

                    row.Cells["id"].Value = dr["ID"];
                }
            }
            else
            {
                pnlShow.BtnRefresh.Enabled = false;
                this.ShowMessage("No Record Found.");
            }
        }

        /// <summary>
        /// Compares every pair of rows (i, j &gt; i). If rows 0, 1 and 2 share a GSTIN, pairs
        /// (0,1), (0,2) and (1,2) turn all three pink but tick only rows 0 and 1. The last copy
        /// stays unticked. Blank GSTINs are skipped; the equality test does not trim.
        /// </summary>
        private void duplicateColorGstin()
        {
            for (int i = 0; i < gridMain.Rows.Count; i++)
            {
                if (gridMain.Rows[i].Cells["gstin"].Value.ToString().Trim() != "")
                {
                    for (int j = i + 1; j < gridMain.Rows.Count; j++)
                    {
                        if (gridMain.Rows[i].Cells["gstin"].Value.ToString() == gridMain.Rows[j].Cells["gstin"].Value.ToString())
                        {
                            gridMain.Rows[i].DefaultCellStyle.BackColor = Color.LightPink;
                            gridMain.Rows[j].DefaultCellStyle.BackColor = Color.LightPink;
                            gridMain.Rows[i].Cells["Select"].Value = true;
                        }
                    }
                }
            }
        }

        private void fmListOfAccount_Shown(object sender, EventArgs e)
        {
            cmbType.Focus();
        }

        private void fmListOfAccount_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        private void deleteSelected()
        {
            pnlWait.Show();
            pnlWait.BringToFront();
            pnlWait.Enable(true);
            // Refresh paints the wait panel now, because the delete loop below runs on the UI
            // thread and blocks repainting.
            Refresh();

            int count = 0;
            AMS_OLD AMSOldClass = new AMS_OLD();
            List<DataGridViewRow> l = new List<DataGridViewRow>();

            for (int i = 0; i < gridMain.Rows.Count; i++)
            {
                DataGridViewRow rw = gridMain.Rows[i];

                if (Convert.ToBoolean(rw.Cells["Select"].Value))
                {
                    this.objExt.ID = Convert.ToInt32(rw.Cells["id"].Value);

                    // A party is deleted only when its usage count is zero. Ticked parties that
                    // are in use are skipped silently and stay in the grid, still ticked.
                    if (clsMasterUsesCount.getPartyCount(this.objExt.ID) == 0)
                    {
                        AMSOldClass.AMS_ID = this.objExt.ID;
                        // The AMS_OLD row is removed before the party row itself.
                        AMSOldClass.DeleteAMS_OLD();

                        // A row counts as deleted when the party's own row is deleted; only the
                        // old-data imports make an AMS_OLD row for it.
                        if (this.objExt.DeleteAMS(false) == 1)
                        {
                            count += 1;
                            l.Add(rw);
                        }
                    }
                }
            }

            // Removal waits until after the index loop, because removing rows inside it would
            // shift the indexes and skip rows.
            l.ForEach(d => { gridMain.Rows.Remove(d); });
            pnlWait.Hide();

            // The count covers only the rows whose DeleteAMS returned 1, not every ticked row.
            MessageBox.Show(count + " : Deleted Successfully", "Delete Party Master",
                  MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void gridMain_KeyDown(object sender, KeyEventArgs e)
        {
            // A toggles every checkbox. It writes 1 or 0, which Convert.ToBoolean in
            // deleteSelected reads as true or false. IsAllChkd tracks only the last A press, not
            // ticks made by hand, so the first press after manual edits may tick rather than
            // clear.
            if (e.KeyCode == Keys.A)
            {
                if (IsAllChkd)
                {
                    for (int i = 0; i < gridMain.Rows.Count; i++)
                    {
                        gridMain.Rows[i].Cells["select"].Value = 0;
                    }

                    IsAllChkd = false;
                }
                else
                {
                    for (int i = 0; i < gridMain.Rows.Count; i++)
                    {
                        gridMain.Rows[i].Cells["select"].Value = 1;
                    }

                    IsAllChkd = true;
                }
            }
            else if (e.KeyCode == Keys.F2)
            {
                // F2, F3 and F4 only add ticks and pink colour. Rows already ticked stay ticked,
                // and earlier colouring is never reset.
                duplicateColorGstin();
            }
            else if (e.KeyCode == Keys.F3)
            {
                duplicateColorDl();
            }
            else if (e.KeyCode == Keys.F4)
            {
                blankGstin();
            }
        }

        /// <summary>
        /// Ticks and colours every row whose GSTIN is empty or whitespace, so such parties can be
        /// deleted in one go.
        /// </summary>
        private void blankGstin()
        {
            for (int i = 0; i < gridMain.Rows.Count; i++)
            {
                if (gridMain.Rows[i].Cells["gstin"].Value.ToString().Trim() == "")
                {
                    gridMain.Rows[i].DefaultCellStyle.BackColor = Color.LightPink;
                    gridMain.Rows[i].Cells["Select"].Value = true;
                }
            }
        }

        /// <summary>
        /// Follows the same pairwise rule as duplicateColorGstin, applied to the D.L.No. column:
        /// within a group of equal numbers, every row but the last is ticked.
        /// </summary>
        private void duplicateColorDl()
        {
            for (int i = 0; i < gridMain.Rows.Count; i++)
            {
                if (gridMain.Rows[i].Cells["dlNo"].Value.ToString().Trim() != "")
                {
                    for (int j = i + 1; j < gridMain.Rows.Count; j++)
                    {
                        if (gridMain.Rows[i].Cells["dlNo"].Value.ToString() == gridMain.Rows[j].Cells["dlNo"].Value.ToString())
                        {
                            gridMain.Rows[i].DefaultCellStyle.BackColor = Color.LightPink;
                            gridMain.Rows[j].DefaultCellStyle.BackColor = Color.LightPink;
                            gridMain.Rows[i].Cells["Select"].Value = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Starts false, so the first A press ticks every row.
        /// </summary>
        private bool IsAllChkd = false;

        private void pnlShow_Load(object sender, EventArgs e)
        {

        }
    }
}
