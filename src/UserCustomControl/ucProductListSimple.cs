/*
 * Searches products by typed text and shows the matches in a ListView that hides itself when
 * nothing matches. fillList fills the rows; Return or a double-click on the focused row writes its
 * ID into objPms.ID and then raises onItemSelect, while Escape hides the list and returns focus to
 * ctr.
 */
using System;
using System.Windows.Forms;
using System.Data;
using GstBilling.DbClass;

namespace GstBilling.UserCustomControl
{
    /// <summary>
    /// Product search list: fillList shows the products whose name starts with the text typed; the
    /// chosen one is left in objPms.
    /// </summary>
    public partial class ucProductListSimple : UserControl
    {
        public ucProductListSimple()
        {
            InitializeComponent();
            // One PMS instance serves both the search, through P_NAME, and the result, through ID,
            // so the screen reads the chosen product from the same object.
            objPms = new PMS();
        }
        /// <summary>
        /// Receives focus back when Escape closes the list.
        /// </summary>
        internal Control ctr;
        internal PMS objPms;

        private void uc_Load(object sender, EventArgs e)
        {
            // Stays hidden until a search returns rows.
            this.Hide();
            listView1.Columns.Add("Product Name", 400);
            listView1.Columns.Add("Packing", 120);
            listView1.Columns.Add("Company", 150);
            // The zero-width ID column keeps the row ID out of sight; onListViewItemSelect reads
            // it as SubItems[3], so this column order must match the sub-items added in fillList.
            listView1.Columns.Add("ID", 0);
        }

        internal void fillList(string _searchTxt)
        {
            // An empty search hides the list without clearing its rows.
            if (_searchTxt == "")
            {
                this.Hide();
                return;
            }
            // Old rows are cleared before querying, so a search with no match leaves the list
            // empty as well as hidden.
            listView1.Items.Clear();
            objPms.P_NAME = _searchTxt;
            DataTable dt = objPms.Select_PMS_by_Name();
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow dr = dt.Rows[i];
                    // Columns are read by name, so the query must return P_NAME, P_PACKING, F_MFD
                    // and ID.
                    ListViewItem lvwitem = new ListViewItem(dr["P_NAME"].ToString());
                    lvwitem.SubItems.Add(dr["P_PACKING"].ToString());
                    lvwitem.SubItems.Add(dr["F_MFD"].ToString());
                    lvwitem.SubItems.Add(dr["ID"].ToString());
                    listView1.Items.Add(lvwitem);
                }
                this.Show();
                this.BringToFront();
            }
            else
            {
                this.Hide();
            }
        }

        private event EventHandler aee;
        /// <summary>
        /// Raised on Return or double-click, after the chosen row is stored.
        /// </summary>
        public event EventHandler onItemSelect
        {
            add { aee += value; }
            remove { aee -= value; }
        }

        private void uc_Enter(object sender, EventArgs e)
        {
            listView1.Focus();
            // Selecting and focusing the first row lets Return pick it straight away, because the
            // pick uses FocusedItem rather than the selection.
            if (listView1.Items.Count > 0)
            {
                listView1.Items[0].Selected = true;
                listView1.Items[0].Focused = true;
            }
        }

        private void listView1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                onListViewItemSelect(sender, e);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                this.Hide();
                ctr.Focus();
            }
        }

        private void listView1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            onListViewItemSelect(sender, e);
        }

        private void onListViewItemSelect(object sender, EventArgs e)
        {
            // With no subscriber or no focused row nothing happens and the list stays open. ID is
            // stored before the event so handlers see it, and the list hides only after they
            // return; a focused row whose hidden ID reads 57 sets objPms.ID to 57.
            if (aee != null && listView1.FocusedItem != null)
            {
                int x = listView1.FocusedItem.Index;
                objPms.ID = Convert.ToInt32(listView1.Items[x].SubItems[3].Text);
                aee(this, e);
                this.Hide();
            }
        }
    }
}
