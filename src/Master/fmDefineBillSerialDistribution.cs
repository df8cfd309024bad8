/*
 * Edits one bill serial per company in an unbound grid whose three columns are added on load.
 * fillGrid first lets DOL1 take in new companies, then clears the grid and refills it from
 * SelectAllDOL1. Save writes the serial of every row, changed or not, through the single objDol1,
 * then reloads the grid.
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
    /// Define Bill Serial For Distribution: one row per company (DOL1, filled from the companies
    /// of PMS on load), with the bill serial that company's distribution bills take.
    /// </summary>
    public partial class fmDefineBillSerialDistribution : Form
    {
        GstBilling.UserCustomControl.ucFormHeaderPanel ucHeader;
        /// <summary>
        /// Reused for the sync, the listing and every row's save; ID and F_SERIAL are overwritten
        /// per row.
        /// </summary>
        DOL1 objDol1 = new DOL1();

        public fmDefineBillSerialDistribution()
        {
            InitializeComponent();

            ucHeader = new GstBilling.UserCustomControl.ucFormHeaderPanel();
            this.Controls.Add(ucHeader);
            ucHeader.LblTitle.Text = "Define Bill Serial For Distribution";

            ucSavePnl.BtnSave.Click += new EventHandler(BtnSave_Click);
            ucSavePnl.BtnRefresh.Click += new EventHandler(BtnRefresh_Click);
            ucSavePnl.BtnClose.Click += new EventHandler(BtnClose_Click);
        }

        private void fmDefineBillSerialDistribution_Load(object sender, EventArgs e)
        {
            // fillGrid adds cell values in this column order (company, serial, id), so a change
            // here must be matched there.
            gridMain.Columns.Add("mfd", "Company");
            gridMain.Columns.Add("srl", "Serial");
            gridMain.Columns.Add("id", "id");
            gridMain.Columns["mfd"].Width = 380;
            gridMain.Columns["mfd"].ReadOnly = true;
            gridMain.Columns["id"].Visible = false;
            clsGridDesign.GridDesign_Purchase(gridMain, true);
            gridMain.AllowUserToAddRows = false;
            gridMain.AllowUserToDeleteRows = false;
            fillGrid();
        }

        private void fillGrid()
        {
            // Companies added to the product master since the last visit get a row first.
            objDol1.UpdateDol1WithNewMfd();
            // Clearing first keeps a refresh or save from duplicating rows.
            gridMain.Rows.Clear();
            DataTable dt = objDol1.SelectAllDOL1();
            foreach (DataRow r in dt.Rows)
            {
                gridMain.Rows.Add(r["F_MFD"], r["F_SERIAL"], r["ID"]);
            }
        }

        private void BtnSave_Click(object sender, EventArgs e)
        {
            gridMain.EndEdit();
            foreach (DataGridViewRow row in gridMain.Rows)
            {
                // The hidden id cell identifies the DOL1 record each row saves to.
                objDol1.ID = Convert.ToInt32(row.Cells["id"].Value);
                // An empty cell is saved as "", and other text is trimmed and upper-cased, so " a1
                // " is stored as "A1".
                objDol1.F_SERIAL = row.Cells["srl"].Value == null ? "" : row.Cells["srl"].Value.ToString().Trim().ToUpper();
                objDol1.ModifyDOL1();
            }
            // Reloading shows the values as stored. The message that follows appears whatever
            // ModifyDOL1 returned.
            fillGrid();
            MessageBox.Show("Saved Successfully.", "Define Bill Serial For Distribution", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void BtnRefresh_Click(object sender, EventArgs e)
        {
            fillGrid();
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void fmDefineBillSerialDistribution_KeyDown(object sender, KeyEventArgs e)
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
