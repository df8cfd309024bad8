/*
 * Keeps a remark for each of the keys F1 to F12 of the cash book entry, one FUNKEY row per key.
 * The grid doubles as the lookup table, since getKeyId scans its rows to decide whether Save
 * inserts or updates and which row Delete removes. For that reason fillGrid runs after every
 * successful change, together with clsMdiLoad().fillFunkey.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.EntryStaticMember;

namespace GstBilling.Setting
{
    /// <summary>
    /// Define Function Key: the remark each function key puts in the cash book entry (FUNKEY rows
    /// of the entry F_ENTRY_CASHBOOK).
    /// </summary>
    public partial class fmFunctionKey : Form
    {
        private FUNKEY objFunkey = new FUNKEY();

        public fmFunctionKey()
        {
            InitializeComponent();
        }

        private void fmFunctionKey_Load(object sender, EventArgs e)
        {
            for (int i = 1; i <= 12; i++)
            {
                cmbKey.Items.Add("F" + i);
            }
            // Setting the index raises SelectedIndexChanged, so the F1 remark is shown before the
            // grid is filled.
            cmbKey.SelectedIndex = 0;
            fillGrid();
        }

        private void fillGrid()
        {
            objFunkey.F_ENTRY = clsFUNKEYEntryMember.F_ENTRY_CASHBOOK;
            gridKeys.DataSource = objFunkey.SelectAllFUNKEYbyEntry();
            // The ID column is hidden but stays in the rows, because getKeyId reads it.
            gridKeys.Columns["ID"].Visible = false;
        }

        /// <summary>
        /// Returns the ID of the grid row whose F_KEY equals key, or 0 when that key has no row;
        /// for example, F3 with no row gives 0, so Save inserts instead of modifying.
        /// </summary>
        private int getKeyId(string key)
        {
            foreach (DataGridViewRow row in gridKeys.Rows)
            {
                if (row.Cells["F_KEY"].Value.ToString() == key)
                    return Convert.ToInt32(row.Cells["ID"].Value);
            }
            return 0;
        }

        private void cmbKey_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The remark shown comes from clsStaticMember, not from the grid.
            txtRemark.Text = clsStaticMember.getRemarkByKeyAndEntry(clsFUNKEYEntryMember.F_ENTRY_CASHBOOK, cmbKey.Text);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            objFunkey.ID = getKeyId(cmbKey.Text);
            objFunkey.F_ENTRY = clsFUNKEYEntryMember.F_ENTRY_CASHBOOK;
            objFunkey.F_KEY = cmbKey.Text;
            objFunkey.REMARK = txtRemark.Text.Trim();
            int result = objFunkey.ID == 0 ? objFunkey.SaveFUNKEY() : objFunkey.ModifyFUNKEY();
            if (result > 0)
            {
                new clsMdiLoad().fillFunkey();
                fillGrid();
                lblStatus.Text = "Saved.";
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            objFunkey.ID = getKeyId(cmbKey.Text);
            // Short-circuit evaluation means DeleteFUNKEY is not called for a key that has no row.
            if (objFunkey.ID != 0 && objFunkey.DeleteFUNKEY() > 0)
            {
                new clsMdiLoad().fillFunkey();
                fillGrid();
                txtRemark.Text = "";
                lblStatus.Text = "Deleted.";
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
