/*
 * Shows the rows from clsSaleRateList as a keyboard pick list and passes the chosen ID to whoever
 * subscribed to onItemSelect. The list is bound once in the constructor. Entering the control
 * moves focus to the list and preselects the first row. Return or a double-click stores the
 * selected ID in SELECTED_VAL, hides the control and then raises the event, while Escape only
 * hides it.
 */
using System;
using System.Windows.Forms;
using System.Data;
using GstBilling.CustomBindControl;

namespace GstBilling.UserCustomControl
{
    /// <summary>
    /// Pick list of the three sale rates; the chosen rate number is left in SELECTED_VAL.
    /// </summary>
    public partial class ucSaleRateList : UserControl
    {
        public ucSaleRateList()
        {
            InitializeComponent();
            fillList();
        }
        internal int SELECTED_VAL;

        private void fillList()
        {
            lstItem.DataSource = new clsSaleRateList().getList();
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
            else if (e.KeyCode == Keys.Escape)
            {
                this.Hide();
            }
        }

        private void lstItem_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            onItemSelected(sender, e);
        }

        private void onItemSelected(object sender, EventArgs e)
        {
            // With no subscriber or no selected row nothing happens: the value is not stored and
            // the control stays visible.
            if (aee != null && lstItem.SelectedIndex >= 0)
            {
                // SelectedValue comes from the ID column because of ValueMember, and it is stored
                // before the event fires so handlers read the new value.
                SELECTED_VAL = Convert.ToInt32(lstItem.SelectedValue);
                this.Hide();
                aee(this, e);
            }
        }
    }
}
