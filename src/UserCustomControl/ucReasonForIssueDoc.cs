/*
 * Pops up a list of reasons bound from a table. Enter or a double-click stores the chosen ID in
 * SELECTED_VAL, raises onItemSelect, hides the list and returns focus to ctr. Escape hides the
 * list without selecting.
 */
using System;
using System.Data;
using System.Windows.Forms;
namespace GstBilling.UserCustomControl
{
    public partial class ucReasonForIssueDoc : UserControl
    {
        /// <summary>
        /// Backing delegate for onItemSelect; the add and remove accessors combine and remove
        /// handlers on it.
        /// </summary>
        EventHandler vs;

        public event EventHandler onItemSelect
        {
            add
            {
                vs = (EventHandler)Delegate.Combine(vs, value);
            }
            remove
            {
                vs = (EventHandler)Delegate.Remove(vs, value);
            }
        }

        public string SELECTED_VAL;
        /// <summary>
        /// Must be set before the user picks or cancels, since both paths call ctr.Focus().
        /// </summary>
        public Control ctr;
        public ucReasonForIssueDoc()
        {
            InitializeComponent();
        }

        private void ucReasonForIssueDoc_Load(object sender, EventArgs e)
        {
            // Starts hidden on load; the owner shows it when it is needed.
            this.Hide();
            DataTable dtReason = new GstBilling.CustomBindControl.clsReasonForIssueDocCombox().getTable();
            lstReason.DataSource = dtReason;
            lstReason.DisplayMember = "TXT";
            lstReason.ValueMember = "ID";
        }

        private void onListViewItemSelect(object sender, EventArgs e)
        {
            // With no subscriber, a pick does nothing: the list stays visible and SELECTED_VAL is
            // unchanged.
            if (this.vs != null)
            {
                // Set before the event is raised, so handlers can read the chosen ID.
                SELECTED_VAL = lstReason.SelectedValue.ToString();
                this.vs(this, e);
                this.Hide();
                ctr.Focus();
            }
        }

        private void lstBoxBreakageType_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            onListViewItemSelect(sender, e);
        }

        private void lstBoxBreakageType_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                onListViewItemSelect(sender, e);
            else if (e.KeyCode == Keys.Escape)
            {
                this.Hide();
                ctr.Focus();
            }
        }
    }
}
