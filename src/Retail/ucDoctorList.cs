using GstBilling.DbClass;
using GstBilling.EntryStaticMember;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace GstBilling.Retail
{
    /// <summary>
    /// Search list of doctors (DOCT rows of the doctor type) for the retail sale. fillList shows
    /// the names that start with the typed text; Enter or a double-click picks one, sets objDoct
    /// and raises onItemSelect.
    /// </summary>
    public class ucDoctorList : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private ListView listView1;

        internal Control ctr;
        internal DOCT objDoct;
        internal event EventHandler onItemSelect;

        public ucDoctorList()
        {
            InitializeComponent();
            objDoct = new DOCT();
            listView1.Columns.Add("Doctor Name", 400);
            listView1.Columns.Add("Address", 330);
            listView1.Columns.Add("ID", 0);
            listView1.HeaderStyle = ColumnHeaderStyle.None;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.listView1 = new System.Windows.Forms.ListView();
            this.SuspendLayout();
            this.listView1.BackColor = System.Drawing.Color.LightYellow;
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.Font = new System.Drawing.Font("Verdana", 12F);
            this.listView1.FullRowSelect = true;
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseDoubleClick);
            this.listView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listView1_KeyDown);
            this.BackColor = System.Drawing.Color.Navy;
            this.Controls.Add(this.listView1);
            this.Name = "ucDoctorList";
            this.Padding = new System.Windows.Forms.Padding(2);
            this.Size = new System.Drawing.Size(740, 201);
            this.Enter += new System.EventHandler(this.ucDoctorList_Enter);
            this.ResumeLayout(false);
        }

        internal void fillList(string _searchTxt)
        {
            listView1.Items.Clear();
            objDoct.NAME = _searchTxt;
            objDoct.TYP = clsDoctStat.TYP_DOCTOR;
            DataTable dt = objDoct.SelectAllAMS_By_Name();
            if (dt.Rows.Count == 0)
            {
                this.Hide();
                return;
            }
            foreach (DataRow dr in dt.Rows)
            {
                ListViewItem item = new ListViewItem(dr["NAME"].ToString());
                item.SubItems.Add(dr["CLNIC_ADR"].ToString());
                item.SubItems.Add(dr["ID"].ToString());
                listView1.Items.Add(item);
            }
            listView1.Items[0].Selected = true;
            this.Show();
            this.BringToFront();
        }

        private void ucDoctorList_Enter(object sender, EventArgs e)
        {
            listView1.Focus();
        }

        private void listView1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                selectItem();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                this.Hide();
                if (ctr != null)
                {
                    ctr.Focus();
                }
            }
        }

        private void listView1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            selectItem();
        }

        private void selectItem()
        {
            if (listView1.SelectedItems.Count == 0)
            {
                return;
            }
            objDoct.ID = Convert.ToInt32(listView1.SelectedItems[0].SubItems[2].Text);
            if (onItemSelect != null)
            {
                onItemSelect(this, EventArgs.Empty);
            }
        }
    }
}
