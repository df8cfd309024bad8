using System;
using System.Windows.Forms;
using System.Data;
using GstBilling.AppClass;
using GstBilling.DbClass;

namespace GstBilling.UserCustomControl
{
    /// <summary>
    /// Pending purchase bills of a party (fillList); the chosen bill is left in PIT_ID.
    /// </summary>
    public partial class ucPartyPendingBill : UserControl
    {
        public ucPartyPendingBill()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Receives focus back when Escape closes the list.
        /// </summary>
        internal Control ctr;
        private PIT objPit = new PIT();
        internal int PIT_ID;

        private void uc_Load(object sender, EventArgs e)
        {
            // Loads on its first show, from fillList: a Hide here would hide the bills just
            // listed. Its callers hide it when they add it.
            listView1.Columns.Add("Invoice No.", 150);
            listView1.Columns.Add("Date", 120);
            listView1.Columns.Add("Amount", 130);
            listView1.Columns.Add("Balance", 130);
            listView1.Columns.Add("ID", 0);
        }

        internal int AMS_ID;
        internal int BNAME_ID;

        /// <summary>
        /// Lists the bills of AMS_ID that still have a balance; the list stays hidden when there
        /// are none.
        /// </summary>
        internal void fillList()
        {
            listView1.Items.Clear();
            objPit.M_ID = clsStaticMember.M_ID;
            objPit.AMS_ID = AMS_ID;
            objPit.BNAME_ID = BNAME_ID;
            objPit.F_CACR = clsPitEntryMember.F_CACR_CREDIT;
            objPit.F_BILLTYPE = clsPitEntryMember.F_BILLTYPE_PURCHASE_RETRUN;
            DataTable dt = objPit.getPendingBillList();
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow dr = dt.Rows[i];
                    ListViewItem lvwitem = new ListViewItem(dr["INVOICE_NO"].ToString());
                    lvwitem.SubItems.Add(dr["INVDATE"].ToString());
                    lvwitem.SubItems.Add(Convert.ToDecimal(dr["INV_TOT_AM"]).ToString("0.00"));
                    lvwitem.SubItems.Add(Convert.ToDecimal(dr["BAL"]).ToString("0.00"));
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
            if (aee != null && listView1.FocusedItem != null)
            {
                int x = listView1.FocusedItem.Index;
                PIT_ID = Convert.ToInt32(listView1.Items[x].SubItems[4].Text);
                aee(this, e);
                this.Hide();
            }
        }
    }
}
