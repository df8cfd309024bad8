using System;
using System.Windows.Forms;
using System.Data;
using GstBilling.DbClass;

namespace GstBilling.UserCustomControl
{
    /// <summary>
    /// Checklist of the product divisions with their company; the screen reads the ticked rows of
    /// dt (CHK, DEV).
    /// </summary>
    public partial class ucProductDivisionListChk : UserControl
    {
        public ucProductDivisionListChk()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Receives focus back when the list closes. Row i of dt backs item i of the list; CHK
        /// holds its tick.
        /// </summary>
        public Control ctr;
        public DataTable dt;
        private bool IsCheckAll;
        private PMS objPms = new PMS();

        private EventHandler itemSelectHandler;
        /// <summary>
        /// Raised when the list is closed with Escape or the Close button.
        /// </summary>
        public event EventHandler onItemSelect
        {
            add { itemSelectHandler += value; }
            remove { itemSelectHandler -= value; }
        }

        public CheckedListBox ChkBoxLst
        {
            get { return chkFieldList; }
        }

        /// <summary>
        /// Rebuilds the list from a fresh division table and adds a bool CHK column, starting every
        /// row unchecked.
        /// </summary>
        internal void fillFieldList()
        {
            chkFieldList.Items.Clear();
            dt = objPms.SelectAll_Only_DevisionAndMfd();
            dt.Columns.Add("CHK", typeof(bool));
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dt.Rows[i]["CHK"] = false;
                chkFieldList.Items.Add(dt.Rows[i]["DEV"].ToString(), false);
            }
        }

        private void chkFieldList_Enter(object sender, EventArgs e)
        {
            chkFieldList.Focus();
        }

        /// <summary>
        /// Escape closes the panel, Enter toggles the selected item, Ctrl+A flips between all and
        /// none.
        /// </summary>
        private void chkFieldList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                onOk(sender, e);
            }
            else if (e.KeyCode == Keys.Return)
            {
                if (chkFieldList.SelectedIndex < 0)
                {
                    return;
                }
                chkFieldList.SetItemChecked(chkFieldList.SelectedIndex, !chkFieldList.GetItemChecked(chkFieldList.SelectedIndex));
            }
            else if (e.Control && e.KeyCode == Keys.A)
            {
                IsCheckAll = !IsCheckAll;
                checkAll(IsCheckAll);
            }
        }

        private void chkFieldList_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            dt.Rows[e.Index]["CHK"] = e.NewValue == CheckState.Checked;
        }

        private void linkSelectAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            checkAll(true);
        }

        private void linkDeSelectAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            checkAll(false);
        }

        private void checkAll(bool chk)
        {
            for (int i = 0; i < chkFieldList.Items.Count; i++)
            {
                chkFieldList.SetItemChecked(i, chk);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            onOk(sender, e);
        }

        /// <summary>
        /// With no subscriber the panel stays open.
        /// </summary>
        private void onOk(object sender, EventArgs e)
        {
            if (itemSelectHandler == null)
            {
                return;
            }
            ctr.Focus();
            this.Hide();
            itemSelectHandler(this, e);
        }
    }
}
