using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

namespace GstBilling.UserCustomControl
{
	public class ucFtenOrderList : System.Windows.Forms.UserControl
	{
		#region Disposer et autres
		//UserControl overrides dispose to clean up the component list.
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if ((components != null)) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ListView listView1;
		private System.Windows.Forms.Label lblPartyBalance;
		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		private void InitializeComponent()
		{
            this.listView1 = new System.Windows.Forms.ListView();
            this.lblPartyBalance = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // listView1
            // 
            this.listView1.Alignment = System.Windows.Forms.ListViewAlignment.Default;
            this.listView1.BackColor = System.Drawing.Color.Ivory;
            this.listView1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listView1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.listView1.Font = new System.Drawing.Font("Courier New", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listView1.FullRowSelect = true;
            this.listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listView1.Location = new System.Drawing.Point(3, 22);
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(412, 422);
            this.listView1.TabIndex = 2;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseDoubleClick);
            this.listView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listView1_KeyDown);
            // 
            // lblPartyBalance
            // 
            this.lblPartyBalance.AutoSize = true;
            this.lblPartyBalance.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPartyBalance.ForeColor = System.Drawing.Color.Black;
            this.lblPartyBalance.Location = new System.Drawing.Point(147, 1);
            this.lblPartyBalance.Name = "lblPartyBalance";
            this.lblPartyBalance.Size = new System.Drawing.Size(124, 18);
            this.lblPartyBalance.TabIndex = 95;
            this.lblPartyBalance.Text = "F10 Order List";
            // 
            // ucFtenOrderList
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.Aquamarine;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.lblPartyBalance);
            this.Controls.Add(this.listView1);
            this.Name = "ucFtenOrderList";
            this.Padding = new System.Windows.Forms.Padding(4);
            this.Size = new System.Drawing.Size(419, 451);
            this.Load += new System.EventHandler(this.ucPartyPendingBill_Load);
            this.Enter += new System.EventHandler(this.ucPartyPendingBill_Enter);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		public event EventHandler onItemSelect;
#endregion
		public int ORDER_NO { get; set; }
		public DateTime DATE { get; set; }
		public System.Windows.Forms.Control ctr;


		private void listColumn()
		{
			listView1.Columns.Add("Order No.", 120, HorizontalAlignment.Right);
			listView1.Columns.Add("Order Date", 130, HorizontalAlignment.Center);
		}
		GstBilling.DbClass.ORDFTEN objOrd = new GstBilling.DbClass.ORDFTEN();
		public ucFtenOrderList()
		{
			InitializeComponent();
		}

		public void fillList()
		{
			DataTable dt = objOrd.getAllOrderList();
			if (dt.Rows.Count > 0) {
				this.Show();
				this.BringToFront();
				listView1.Items.Clear();
				for (int i = 0; i <= dt.Rows.Count - 1; i++) {
					DataRow dr = dt.Rows[i];
					ListViewItem lv = new ListViewItem(dr["F_ORDNO"].ToString());
					lv.SubItems.Add(dr["F_DATE"].ToString());
					listView1.Items.Add(lv);
				}
			} else {
				this.Hide();
			}
		}

		private void ucPartyPendingBill_Load(object sender, System.EventArgs e)
		{
			this.Hide();
			this.listColumn();
		}

		private void ucPartyPendingBill_Enter(object sender, System.EventArgs e)
		{
			listView1.Focus();
			listView1.Items[0].Selected = true;
		}

		private void listView1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if ((e.KeyCode == Keys.Return)) {
				this.onListViewItemSelect(sender, e);
			} else if ((e.KeyCode == Keys.Escape)) {
				ctr.Focus();
				this.Hide();
			}
		}
		private void listView1_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.onListViewItemSelect(sender, e);
		}

		private void onListViewItemSelect(object sender, System.EventArgs e)
		{
			try {
				if ((onItemSelect != null)) {
					int ind = listView1.FocusedItem.Index;
					ORDER_NO = System.Convert.ToInt32(listView1.Items[ind].SubItems[0].Text);
					DATE = GstBilling.AppClass.clsDate.getDateFormStr_British(listView1.Items[ind].SubItems[1].Text);
					onItemSelect(this, e);
					this.Hide();
				}
			} catch {
			}
		}
	}
}
