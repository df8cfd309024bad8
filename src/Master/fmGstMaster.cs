/*
 * Keeps the GST rate table: CGST, SGST and IGST percentages with a start date, entered above a
 * read-only grid of all rates. fillGrid reloads the grid and publishes the same table as
 * clsStaticMember.dtGstMain, so the shared copy follows every save and delete. Selecting a row
 * loads it into objGst and turns IsSave off, so the next save modifies it. clearTxt returns the
 * form to add mode.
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
    /// GST Master: the GST rates in force (GSTMAIN), which clsStaticMember.IsGstValid checks
    /// entered rates against. Enter or double click modifies a row, Delete removes it.
    /// </summary>
    public partial class fmGstMaster : Form
    {
        GstBilling.UserCustomControl.ucFormHeaderPanel ucHeader;
        /// <summary>
        /// Rate being added or edited; clearTxt replaces it, dropping any ID loaded for modify.
        /// </summary>
        GSTMAIN objGst = new GSTMAIN();
        bool IsSave = true;

        public fmGstMaster()
        {
            InitializeComponent();

            ucHeader = new GstBilling.UserCustomControl.ucFormHeaderPanel();
            this.Controls.Add(ucHeader);
            ucHeader.LblTitle.Text = "GST Master";

            ucSavePnl.BtnSave.Click += new EventHandler(BtnSave_Click);
            ucSavePnl.BtnRefresh.Click += new EventHandler(BtnRefresh_Click);
            ucSavePnl.BtnClose.Click += new EventHandler(BtnClose_Click);
        }

        private void fmGstMaster_Load(object sender, EventArgs e)
        {
            gridMain.Columns.Add("cgst", "CGST %");
            gridMain.Columns.Add("sgst", "SGST %");
            gridMain.Columns.Add("igst", "IGST %");
            gridMain.Columns.Add("dt", "From");
            // Hidden id column supplies the ID for modify and delete.
            gridMain.Columns.Add("id", "id");
            gridMain.Columns["id"].Visible = false;
            gridMain.ReadOnly = true;
            clsGridDesign.GridDesign_Purchase(gridMain, true);
            gridMain.AllowUserToAddRows = false;
            fillGrid();
        }

        private void fillGrid()
        {
            gridMain.Rows.Clear();
            // The shared member gets the very table read here; the grid gets its values copied row
            // by row.
            DataTable dt = objGst.SelectAllGSTMAIN();
            clsStaticMember.dtGstMain = dt;
            foreach (DataRow r in dt.Rows)
            {
                gridMain.Rows.Add(r["F_CGST"], r["F_SGST"], r["F_IGST"], r["DT"], r["ID"]);
            }
        }

        private void BtnSave_Click(object sender, EventArgs e)
        {
            decimal cgst, sgst, igst;
            // Each rate must parse as a decimal with the current culture's number format. The
            // first box that fails gets focus, and nothing is saved.
            if (!decimal.TryParse(txtCgst.Text, out cgst))
            {
                txtCgst.Focus();
                return;
            }
            if (!decimal.TryParse(txtSgst.Text, out sgst))
            {
                txtSgst.Focus();
                return;
            }
            if (!decimal.TryParse(txtIgst.Text, out igst))
            {
                txtIgst.Focus();
                return;
            }
            objGst.F_CGST = cgst;
            objGst.F_SGST = sgst;
            objGst.F_IGST = igst;
            // .Date drops the time of day, so a picker value at 10:30 on a day is stored as
            // midnight of that day.
            objGst.F_STDATE = dtStart.Value.Date;
            // The same rates from the same date are refused.
            if (objGst.getCountId() > 0)
            {
                MessageBox.Show("GST Rate Already Exists.", "GST Master", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtCgst.Focus();
                return;
            }
            // In modify mode objGst still carries the ID loaded by modifyOnGridSelect, so
            // ModifyGSTMAIN updates that row.
            if (IsSave)
            {
                objGst.SaveGSTMAIN();
            }
            else
            {
                objGst.ModifyGSTMAIN();
            }
            clearTxt();
        }

        private void clearTxt()
        {
            IsSave = true;
            objGst = new GSTMAIN();
            txtCgst.Clear();
            txtSgst.Clear();
            txtIgst.Clear();
            // The picker goes back to clsStaticMember.STDT rather than to today.
            dtStart.Value = clsStaticMember.STDT;
            fillGrid();
            txtCgst.Focus();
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
                objGst.ID = Convert.ToInt32(gridMain.CurrentRow.Cells["id"].Value);
                // Loads the stored fields into objGst by its ID before the boxes are filled from
                // it.
                objGst.GetGSTMAINDetailByID();
                // Rates are shown with two decimals, e.g. 9 as "9.00" and 2.5 as "2.50"; saving
                // parses them back to the same values.
                txtCgst.Text = objGst.F_CGST.ToString("0.00");
                txtSgst.Text = objGst.F_SGST.ToString("0.00");
                txtIgst.Text = objGst.F_IGST.ToString("0.00");
                dtStart.Value = objGst.F_STDATE;
                txtCgst.Focus();
            }
        }

        private void deleteOnGridSelect()
        {
            if (gridMain.CurrentRow != null && gridMain.CurrentRow.Cells["id"].Value != null
                && MessageBox.Show("Delete This GST Rate?", "GST Master", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Reuses objGst for the delete; clearTxt afterwards replaces it and reloads the
                // grid and dtGstMain.
                objGst.ID = Convert.ToInt32(gridMain.CurrentRow.Cells["id"].Value);
                objGst.DeleteGSTMAIN();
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
                // Handled so Enter does not also move the grid to the next row.
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Delete)
            {
                deleteOnGridSelect();
            }
        }

        private void fmGstMaster_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview on the form sends these keys here before the focused control. Ctrl with
            // SaveKey saves, Ctrl with RestKey clears, and Escape or Ctrl with CloseKey closes.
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
