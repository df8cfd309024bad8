/*
 * Shows a list of firms and lets the user pick one. When the control loads, it fills the list from
 * shared static tables: managers see every firm, plus an "All Company" row with ID 0 when
 * IsMultiFirm is set, and other users see a narrower table. Each time the control becomes visible,
 * it focuses the list and preselects the default firm or the first row. Enter or a double-click
 * stores the selected ID, the display text and, for non-zero IDs, the firm's type code, raises
 * onItemSelect if it has subscribers, and then hides the control.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GstBilling.DbClass;
using GstBilling.Reports;
using GstBilling.AppClass;

namespace GstBilling.UserCustomControl
{
    public partial class ucFirmSelectSingle : UserControl
    {
        public ucFirmSelectSingle()
        {
            InitializeComponent();
        }

        public string FIRM_NAME
        {
            get { return this._COMPANY_NAME; }
        }

        public event EventHandler onItemSelect;

        public bool IsMultiFirm
        {
            get { return this._IsMultiFirm; }
            set { this._IsMultiFirm = value; }
        }
        public char F_STTYPE
        {
            get { return this._F_STTYPE; }
        }
        public int BNAME_ID
        {
            get { return this._BNAME_ID; }
        }
        public ListBox LstBxFirm
        {
            get { return this.listBox1;}
        }

        private char _F_STTYPE;
        private int _BNAME_ID;
        private bool _IsMultiFirm;

        private void ucFirmSelectSingle_Load(object sender, EventArgs e)
        {
            fillListBox();
        }


        /// <summary>
        /// /2)Making & Setting ListBox Properties.
        /// </summary>
        /// 


        private void fillListBox()
        {
            DataTable dtNames = new DataTable();

            if (clsStaticMember.IsManager)
            {
                // The shared table is copied so that adding the "All Company" row changes only
                // this control's list.
                dtNames = clsStaticMember.dtFirmNameIdOnlyAllFirm.Copy();
                // IsMultiFirm is read only here, during Load, so it must be set before the control
                // first loads.
                if (this.IsMultiFirm)
                {
                    DataRow newRow = dtNames.NewRow();
                    newRow["N_NAME"] = "All Company";
                    // The ID 0 marks all companies. Selecting it skips the type lookup, so
                    // F_STTYPE keeps whatever value it had before.
                    newRow["ID"] = 0;
                    dtNames.Rows.Add(newRow);
                }

            }
            else
            {
                dtNames = clsStaticMember.dtFirmNameIdOnlyPakkaOnly.Copy();

            }

            // With ValueMember set to "ID", SelectedValue returns the ID column and GetItemText
            // returns the N_NAME column.
            listBox1.DataSource = dtNames;
            listBox1.DisplayMember = "N_NAME";
            listBox1.ValueMember = "ID";

        }

        private string _COMPANY_NAME;

        private void listBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.onListViewItemSelect(sender, e);
            }
            else if (e.KeyCode == Keys.Escape && this.ParentForm != null)
            {
                this.ParentForm.Close();
            }
        }

        private void onListViewItemSelect(object sender, EventArgs e)
        {
            if (onItemSelect != null)
            {
                if (listBox1.SelectedItems.Count > 0)
                {
                    // For example, picking the "All Company" row gives 0 here.
                    this._BNAME_ID = Convert.ToInt32(listBox1.SelectedValue);
                    if (this._BNAME_ID != 0)
                    {
                        this._F_STTYPE = clsStaticMember.getFirmSttype(this.BNAME_ID);
                    }
                    this._COMPANY_NAME = listBox1.GetItemText(listBox1.SelectedItem);
                    // The fields are filled before the event is raised so that handlers can read
                    // BNAME_ID, F_STTYPE and FIRM_NAME.
                    onItemSelect(this, e);
                    this.Hide();
                }

            }
            else
            {
                // Without subscribers the same fields are still filled, so the owner can read them
                // after the control hides.
                if (listBox1.SelectedItems.Count > 0)
                {
                    this._BNAME_ID = Convert.ToInt32(listBox1.SelectedValue);
                    if (this._BNAME_ID != 0)
                    {
                        this._F_STTYPE = clsStaticMember.getFirmSttype(this.BNAME_ID);
                    }
                    this._COMPANY_NAME = listBox1.GetItemText(listBox1.SelectedItem);
                    this.Hide();
                }
            }

        }

        private void listBox1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.onListViewItemSelect(sender, e);
        }

        /// <summary>
        /// VisibleChanged fires on both show and hide, so this work runs only on show and resets
        /// the selection each time.
        /// </summary>
        private void ucFirmSelectSingle_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                this.listBox1.Focus();
                if (clsStaticMember.DEFLT_FIRM.HasValue)
                    this.listBox1.SelectedValue = clsStaticMember.DEFLT_FIRM;
                else
                    this.listBox1.SelectedIndex = 0;
            }
        }

    }
}
