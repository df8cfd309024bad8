/*
 * A pop-up grid of self-breakage rows for one firm and entry. The host sets BNAME_ID, M_ID and
 * F_ENTRY, then calls fillGrid. fillGrid copies these values into objRpt, runs
 * getAllRpt_SelfBreakage_QuestionMark, and binds, shows and focuses the grid only when rows exist.
 * Return or a double-click hides the grid and raises onItemSelect, and the handler reads the
 * current row through GridQuestionMarkList. Escape hides the grid and returns focus to ctr.
 */
using System;
using System.Windows.Forms;
using System.Data;
using GstBilling.DbClass;

namespace GstBilling.UserCustomControl
{
    /// <summary>
    /// Self breakage slips of the firm (fillGrid); the screen reads the chosen slip from
    /// GridQuestionMarkList on onItemSelect.
    /// </summary>
    public partial class ucSelfBreakgeQustionMarkList : UserControl
    {
        public ucSelfBreakgeQustionMarkList()
        {
            InitializeComponent();
        }
        public DataGridView GridQuestionMarkList
        {
            get { return gridQuestionMarkList; }
        }
        internal Control ctr;
        internal int BNAME_ID;
        internal int M_ID;
        internal string F_ENTRY;
        private RPT objRpt = new RPT();

        internal void fillGrid()
        {
            objRpt.BNAME_ID = BNAME_ID;
            objRpt.M_ID = M_ID;
            objRpt.F_ENTRY = F_ENTRY;
            DataTable dt = objRpt.getAllRpt_SelfBreakage_QuestionMark();
            if (dt.Rows.Count > 0)
            {
                gridQuestionMarkList.DataSource = dt;
                // The returned table must have a Remark column, and its width can only be set
                // here, after binding has created the columns.
                gridQuestionMarkList.Columns["Remark"].Width = 250;
                this.Show();
                this.BringToFront();
                gridQuestionMarkList.Focus();
            }
            else
            {
                // With no rows the grid is only hidden, and it keeps its previous DataSource.
                this.Hide();
            }
        }

        private event EventHandler aee;
        /// <summary>
        /// Raised on Return or double-click on a row, after the chosen row is stored.
        /// </summary>
        public event EventHandler onItemSelect
        {
            add { aee += value; }
            remove { aee -= value; }
        }

        private void grid_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                onRowSelect(sender, e);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                this.Hide();
                ctr.Focus();
            }
        }

        private void grid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            onRowSelect(sender, e);
        }

        private void onRowSelect(object sender, EventArgs e)
        {
            // With no subscriber or no current row nothing happens, and the pop-up stays open.
            if (aee != null && gridQuestionMarkList.CurrentRow != null)
            {
                // The control is hidden before aee fires, and the grid's CurrentRow is still there
                // for the handler to read.
                this.Hide();
                aee(this, e);
            }
        }
    }
}
