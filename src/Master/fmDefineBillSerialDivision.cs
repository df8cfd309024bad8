/*
 * Edits one bill serial per product division in an unbound grid whose three columns are added on
 * load. fillGrid first lets DOL2 take in divisions from the product master, then clears and
 * refills the grid from SelectAllDOL2, and publishes that table in clsStaticMember.dtDol2. Save
 * writes the serial of every row through the single objDol2, then reloads, which also refreshes
 * dtDol2.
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
    /// Define Bill Serial For Division: one row per product division (DOL2, filled from PMS on
    /// load); the serial typed beside a division is the one clsStaticMember.getSerialByDivision
    /// gives division-wise sale bills.
    /// </summary>
    public partial class fmDefineBillSerialDivision : Form
    {
        GstBilling.UserCustomControl.ucFormHeaderPanel ucHeader;
        /// <summary>
        /// One instance serves the sync, the listing and every row's save; ID and F_SRL are
        /// overwritten per row.
        /// </summary>
        DOL2 objDol2 = new DOL2();

        public fmDefineBillSerialDivision()
        {
            InitializeComponent();

            ucHeader = new GstBilling.UserCustomControl.ucFormHeaderPanel();
            this.Controls.Add(ucHeader);
            ucHeader.LblTitle.Text = "Define Bill Serial For Division";

            ucSavePnl.BtnSave.Click += new EventHandler(BtnSave_Click);
            ucSavePnl.BtnRefresh.Click += new EventHandler(BtnRefresh_Click);
            ucSavePnl.BtnClose.Click += new EventHandler(BtnClose_Click);
        }

        private void fmDefineBillSerialDivision_Load(object sender, EventArgs e)
        {
            // fillGrid adds cell values in this column order (division, serial, id).
            gridMain.Columns.Add("div", "Division");
            gridMain.Columns.Add("srl", "Serial");
            gridMain.Columns.Add("id", "id");
            gridMain.Columns["div"].Width = 380;
            gridMain.Columns["div"].ReadOnly = true;
            gridMain.Columns["id"].Visible = false;
            clsGridDesign.GridDesign_Purchase(gridMain, true);
            gridMain.AllowUserToAddRows = false;
            gridMain.AllowUserToDeleteRows = false;
            fillGrid();
        }

        private void fillGrid()
        {
            // Divisions added to the product master since the last visit get a row first.
            objDol2.UpdateDol2FromPmsDiv();
            // Clearing first keeps a refresh or save from duplicating rows.
            gridMain.Rows.Clear();
            DataTable dt = objDol2.SelectAllDOL2();
            // Other code reading clsStaticMember.dtDol2 sees the table from the last fill; after a
            // save that table holds the saved serials.
            clsStaticMember.dtDol2 = dt;
            foreach (DataRow r in dt.Rows)
            {
                gridMain.Rows.Add(r["F_DIV"], r["F_SRL"], r["ID"]);
            }
        }

        private void BtnSave_Click(object sender, EventArgs e)
        {
            gridMain.EndEdit();
            foreach (DataGridViewRow row in gridMain.Rows)
            {
                // The hidden id cell identifies the DOL2 record; every row is written, even when
                // unchanged.
                objDol2.ID = Convert.ToInt32(row.Cells["id"].Value);
                // An empty cell is saved as "", and other text is trimmed and upper-cased, so " d2
                // " is stored as "D2".
                objDol2.F_SRL = row.Cells["srl"].Value == null ? "" : row.Cells["srl"].Value.ToString().Trim().ToUpper();
                objDol2.ModifyDOL2();
            }
            // Reloading shows the stored values and refreshes dtDol2 before the message appears.
            fillGrid();
            MessageBox.Show("Saved Successfully.", "Define Bill Serial For Division", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void BtnRefresh_Click(object sender, EventArgs e)
        {
            fillGrid();
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void fmDefineBillSerialDivision_KeyDown(object sender, KeyEventArgs e)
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
