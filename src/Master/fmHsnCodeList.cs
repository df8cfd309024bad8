using System;
using System.Data;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.GridClass;

namespace GstBilling.Master
{
    /// <summary>
    /// HSN Code List: the HSN codes with their description (HSNLST), read by
    /// clsStaticMember.getTxtByHsnCode. Enter or double click modifies a row, Delete removes it.
    /// </summary>
    public partial class fmHsnCodeList : Form
    {
        GstBilling.UserCustomControl.ucFormHeaderPanel ucHeader;
        HSNLST objHsn = new HSNLST();
        bool IsSave = true;

        public fmHsnCodeList()
        {
            InitializeComponent();

            ucHeader = new GstBilling.UserCustomControl.ucFormHeaderPanel();
            this.Controls.Add(ucHeader);
            ucHeader.LblTitle.Text = "HSN Code List";

            txtCode.MaxLength = 10;
            txtTxt.MaxLength = 200;
            ucSavePnl.BtnSave.Click += new EventHandler(BtnSave_Click);
            ucSavePnl.BtnRefresh.Click += new EventHandler(BtnRefresh_Click);
            ucSavePnl.BtnClose.Click += new EventHandler(BtnClose_Click);
        }

        private void fmHsnCodeList_Load(object sender, EventArgs e)
        {
            gridMain.Columns.Add("code", "HSN Code");
            gridMain.Columns.Add("txt", "Description");
            gridMain.Columns.Add("id", "id");
            gridMain.Columns["code"].Width = 130;
            gridMain.Columns["txt"].Width = 390;
            gridMain.Columns["id"].Visible = false;
            gridMain.ReadOnly = true;
            clsGridDesign.GridDesign_Purchase(gridMain, true);
            gridMain.AllowUserToAddRows = false;
            fillGrid();
        }

        private void fillGrid()
        {
            gridMain.Rows.Clear();
            DataTable dt = objHsn.SelectAllHSNLST();
            // The list read by the sale and purchase screens is kept in step with the table.
            clsStaticMember.dtHsnLst = dt;
            foreach (DataRow r in dt.Rows)
            {
                gridMain.Rows.Add(r["CODE"], r["TXT"], r["ID"]);
            }
        }

        private void BtnSave_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtCode.Text.Trim()))
            {
                txtCode.Focus();
                return;
            }
            foreach (DataGridViewRow row in gridMain.Rows)
            {
                if (row.Cells["code"].Value.ToString() == txtCode.Text.Trim()
                    && (IsSave || Convert.ToInt32(row.Cells["id"].Value) != objHsn.ID))
                {
                    MessageBox.Show("HSN Code Already Exists.", "HSN Code List", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtCode.Focus();
                    return;
                }
            }
            objHsn.CODE = txtCode.Text.Trim();
            objHsn.TXT = txtTxt.Text.Trim();
            if (IsSave)
            {
                objHsn.SaveHSNLST();
            }
            else
            {
                objHsn.ModifyHSNLST();
            }
            clearTxt();
        }

        private void clearTxt()
        {
            IsSave = true;
            objHsn = new HSNLST();
            txtCode.Clear();
            txtTxt.Clear();
            fillGrid();
            txtCode.Focus();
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
                objHsn.ID = Convert.ToInt32(gridMain.CurrentRow.Cells["id"].Value);
                txtCode.Text = gridMain.CurrentRow.Cells["code"].Value.ToString();
                txtTxt.Text = gridMain.CurrentRow.Cells["txt"].Value.ToString();
                txtCode.Focus();
            }
        }

        private void deleteOnGridSelect()
        {
            if (gridMain.CurrentRow != null && gridMain.CurrentRow.Cells["id"].Value != null
                && MessageBox.Show("Delete This HSN Code?", "HSN Code List", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                objHsn.CODE = gridMain.CurrentRow.Cells["code"].Value.ToString();
                objHsn.DeleteByCode();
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
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Delete)
            {
                deleteOnGridSelect();
            }
        }

        private void fmHsnCodeList_KeyDown(object sender, KeyEventArgs e)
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
