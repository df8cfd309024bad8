/*
 * Lists the employees from EMP.SelectEmpNameAndIdOnly, showing EMPNAME and keeping ID as the
 * value. When the control is entered, the list takes focus and the first row is selected. Return
 * or double-click stores the chosen ID in EMP_ID, hides the control and raises onItemSelect.
 * Escape only hides it, so a handler of onItemSelect is where EMP_ID should be read.
 */
using System;
using System.Windows.Forms;
using System.Data;
using GstBilling.DbClass;

namespace GstBilling.UserCustomControl
{
    /// <summary>
    /// List of the users (employees); the chosen one is left in EMP_ID.
    /// </summary>
    public partial class ucUserList : UserControl
    {
        public ucUserList()
        {
            InitializeComponent();
            // The list is filled once, when the control is built, so employees added later appear
            // only in a new instance.
            fillList();
        }
        /// <summary>
        /// Stays 0 until the first choice, then keeps the last chosen ID, even after Escape.
        /// </summary>
        internal int EMP_ID;

        private void fillList()
        {
            lstItem.DataSource = new EMP().SelectEmpNameAndIdOnly();
            lstItem.DisplayMember = "EMPNAME";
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
            // Selecting row 0 lets Return pick an employee at once without moving through the
            // list.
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
            // With no subscriber, or no row selected, nothing happens: EMP_ID is kept and the
            // control stays visible.
            if (aee != null && lstItem.SelectedIndex >= 0)
            {
                EMP_ID = Convert.ToInt32(lstItem.SelectedValue);
                this.Hide();
                aee(this, e);
            }
        }
    }
}
