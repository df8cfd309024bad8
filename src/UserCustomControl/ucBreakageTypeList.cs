/*
 * Fills a list box with breakage types and hands the chosen type's ID back to the host. When
 * Return or a double-click picks a row, the ID goes into SELECTED_VAL, the panel hides and
 * onItemSelect fires. Escape hides the panel and puts focus back on ctr. Setting IsFresh reloads
 * the list from the other table call.
 */
using System;
using System.Windows.Forms;
using System.Data;
using GstBilling.CustomBindControl;

namespace GstBilling.UserCustomControl
{
    /// <summary>
    /// Pick list of breakage types; IsFresh adds the Fresh type. The chosen type code is left in
    /// SELECTED_VAL.
    /// </summary>
    public partial class ucBreakageTypeList : UserControl
    {
        public ucBreakageTypeList()
        {
            InitializeComponent();
            // _isFresh is still false here, so the list starts without the Fresh type.
            fillList();
        }
        internal Control ctr;
        internal string SELECTED_VAL;
        private bool _isFresh;

        /// <summary>
        /// Refills the list: with Fresh among the types when true.
        /// </summary>
        internal bool IsFresh
        {
            get { return _isFresh; }
            set
            {
                _isFresh = value;
                fillList();
            }
        }

        private void fillList()
        {
            clsBreakageType objType = new clsBreakageType();
            DataTable dt = _isFresh ? objType.getBreakageType_Fresh() : objType.getBreakageType();
            lstItem.DataSource = dt;
            // The table must have TXT and ID columns, because SelectedValue later reads ID.
            lstItem.DisplayMember = "TXT";
            lstItem.ValueMember = "ID";
        }

        private event EventHandler aee;
        /// <summary>
        /// Raised on Return or double-click, after the chosen value is stored.
        /// </summary>
        public event EventHandler onItemSelect
        {
            add { aee += value; }
            remove { aee -= value; }
        }

        private void uc_Enter(object sender, EventArgs e)
        {
            lstItem.Focus();
            // Preselects the first row, so Return works at once; with SelectedIndex at -1,
            // onItemSelected would do nothing.
            if (lstItem.Items.Count > 0 && lstItem.SelectedIndex < 0)
            {
                lstItem.SelectedIndex = 0;
            }
        }

        private void lstItem_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                onItemSelected(sender, e);
            }
            else if (e.KeyCode == Keys.Escape && ctr != null)
            {
                // Escape does nothing when ctr is null, and the panel stays shown.
                this.Hide();
                ctr.Focus();
            }
        }

        private void lstItem_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            onItemSelected(sender, e);
        }

        private void onItemSelected(object sender, EventArgs e)
        {
            // With no handler attached or no row selected, nothing happens and SELECTED_VAL keeps
            // its old value.
            if (aee != null && lstItem.SelectedIndex >= 0)
            {
                // The value is stored before the event fires, so handlers can read it.
                SELECTED_VAL = lstItem.SelectedValue.ToString();
                this.Hide();
                aee(this, e);
            }
        }
    }
}
