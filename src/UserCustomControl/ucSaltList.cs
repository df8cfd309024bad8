/*
 * A hidden pop-up list of salts for a search box. The host calls fillList with the typed text,
 * which puts that text into the shared objSalt, runs Select_Salt_by_Name and shows the control
 * only when rows come back. Entering the control moves focus to the list and selects the first
 * row. Return or a double-click writes the focused row's hidden ID into objSalt.ID, raises
 * onItemSelect and hides the list. Escape hides the list and calls ctr.Focus, so ctr must be set
 * before then.
 */
using System;
using System.Windows.Forms;
using System.Data;
using GstBilling.DbClass;

namespace GstBilling.UserCustomControl
{
    /// <summary>
    /// Salt search list: fillList shows the salts whose name starts with the text typed; the chosen
    /// one is left in objSalt.
    /// </summary>
    public partial class ucSaltList : UserControl
    {
        public ucSaltList()
        {
            InitializeComponent();
            // A single SALT serves every search, so F_SALT holds the last search text and ID holds
            // the last choice until they are overwritten.
            objSalt = new SALT();
        }
        /// <summary>
        /// Receives focus back when Escape closes the list.
        /// </summary>
        internal Control ctr;
        internal SALT objSalt;

        private void uc_Load(object sender, EventArgs e)
        {
            // Stays hidden until a search returns rows.
            this.Hide();
            listView1.Columns.Add("Salt", 450);
            // A width of 0 keeps the ID out of view, while SubItems[1] still carries it for
            // onListViewItemSelect.
            listView1.Columns.Add("ID", 0);
        }

        internal void fillList(string _searchTxt)
        {
            // Empty text hides the list without a query, and the earlier items are left in place.
            if (_searchTxt == "")
            {
                this.Hide();
                return;
            }
            // The list is cleared before the query, so a search with no rows leaves it empty as
            // well as hidden.
            listView1.Items.Clear();
            objSalt.F_SALT = _searchTxt;
            DataTable dt = objSalt.Select_Salt_by_Name();
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    ListViewItem lvwitem = new ListViewItem(dt.Rows[i]["F_SALT"].ToString());
                    lvwitem.SubItems.Add(dt.Rows[i]["ID"].ToString());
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
            if (listView1.Items.Count > 0)
            {
                // Selecting and focusing row 0 lets an immediate Return pick it, because
                // onListViewItemSelect reads FocusedItem.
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
            // With no subscriber or no focused item nothing happens, and the list stays open.
            if (aee != null && listView1.FocusedItem != null)
            {
                int x = listView1.FocusedItem.Index;
                // The ID is stored before aee fires, so handlers can read the chosen salt from
                // objSalt.
                objSalt.ID = Convert.ToInt32(listView1.Items[x].SubItems[1].Text);
                aee(this, e);
                this.Hide();
            }
        }
    }
}
