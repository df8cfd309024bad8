using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

namespace GstBilling.UserCustomControl
{
	public class ucGdrListOfParty : System.Windows.Forms.UserControl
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
		private System.Windows.Forms.DataGridView gridList;
		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		private void InitializeComponent()
		{
            this.gridList = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.gridList)).BeginInit();
            this.SuspendLayout();
            // 
            // gridList
            // 
            this.gridList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridList.Location = new System.Drawing.Point(0, 0);
            this.gridList.MultiSelect = false;
            this.gridList.Name = "gridList";
            this.gridList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridList.Size = new System.Drawing.Size(689, 346);
            this.gridList.TabIndex = 2;
            this.gridList.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.gridQuestinMarkList_MouseDoubleClick);
            this.gridList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridQuestinMarkList_KeyDown);
            this.gridList.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridList_CellContentClick);
            // 
            // ucGdrListOfParty
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.gridList);
            this.Name = "ucGdrListOfParty";
            this.Size = new System.Drawing.Size(689, 346);
            this.Load += new System.EventHandler(this.ucSelfBreakgeQustionMarkList_Load);
            this.Enter += new System.EventHandler(this.ucSelfBreakgeQustionMarkList_Enter);
            ((System.ComponentModel.ISupportInitialize)(this.gridList)).EndInit();
            this.ResumeLayout(false);
        }
		internal event EventHandler onItemSelect;
#endregion
		internal bool IsIgst;
		internal System.Windows.Forms.Control ctr;
		internal GstBilling.DbClass.RPT objRpt;
		public ucGdrListOfParty()
		{
			InitializeComponent();
			objRpt = new GstBilling.DbClass.RPT();
		}
		internal int BNAME_ID;
		internal string F_ENTRY;
		internal int M_ID;
		internal int AMS_ID;

		public DataGridView GridList {
			get { return gridList; }
		}

		private void gridColumn()
		{
			GstBilling.GridClass.clsGridAddColumn.CheckBoxColumnInsert(gridList, 0, "chk", false);
			gridList.AllowUserToAddRows = false;
			GstBilling.GridClass.clsGridDesign.GridDesign_QuestionMark(gridList, false);
			gridList.Columns["Amount"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			gridList.Columns["chk"].Width = 45;
			gridList.Columns["Date"].Width = 125;
			gridList.Columns["RPT No."].Width = 115;
			gridList.Columns["Amount"].Width = 120;
			gridList.Columns["Remark"].Width = 245;
			gridList.AllowUserToDeleteRows = false;
			gridList.Columns["Date"].ReadOnly = true;
			gridList.Columns["RPT No."].ReadOnly = true;
			gridList.Columns["Amount"].ReadOnly = true;
			gridList.Columns["Remark"].ReadOnly = true;
		}
		private void ucSelfBreakgeQustionMarkList_Load(object sender, System.EventArgs e)
		{
			this.Hide();
		}

		internal void fillGrid()
		{
			if (gridList.Columns.Count > 0) {
				gridList.Columns.Clear();
			}
			objRpt.BNAME_ID = BNAME_ID;
			objRpt.M_ID = M_ID;
			objRpt.F_ENTRY = F_ENTRY;
			objRpt.AMS_ID = AMS_ID;
			if (IsIgst) {
				objRpt.F_STHCHAR = AppClass.clsRptEntryMember.F_STHCHAR_IGST;
			} else {
				objRpt.F_STHCHAR = AppClass.clsRptEntryMember.F_STHCHAR_LOCAL;
			}
			DataTable dt = objRpt.getGdrListOfParty();
			if (dt.Rows.Count > 0) {
				gridList.DataSource = dt;
				gridColumn();
				this.Show();
				this.BringToFront();
			} else {
				this.Hide();
			}
		}
		private void onListViewItemSelect(object sender, System.EventArgs e)
		{
			if ((onItemSelect != null)) {
				this.gridList.ClearSelection();
				gridList.EndEdit();
				F_RPTNO_SELECTED = "";
				if (GstBilling.GridClass.clsGridCalculation.getCheckedRowCount(gridList, "chk") > 0) {
					for (int i = 0; i <= GridList.Rows.Count - 1; i++) {
						if (System.Convert.ToBoolean(GridList.Rows[i].Cells[0].Value)) {
								F_RPTNO_SELECTED = F_RPTNO_SELECTED + ",'" + GridList.Rows[i].Cells["RPT No."].Value.ToString() + "'";
						}
					}
					F_RPTNO_SELECTED = F_RPTNO_SELECTED.Remove(0, 1);
				}
				onItemSelect(this, e);
				this.Hide();
			}
		}
		internal string F_RPTNO_SELECTED;

		private void gridQuestinMarkList_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if ((e.KeyCode == Keys.Escape)) {
				this.onListViewItemSelect(sender, e);
				this.Hide();
				ctr.Focus();
			}
		}

		private void gridQuestinMarkList_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
		}

		private void ucSelfBreakgeQustionMarkList_Enter(object sender, System.EventArgs e)
		{
			if (gridList.Rows.Count > 0) {
				gridList.Focus();
				gridList.Rows[0].Selected = true;
			}
		}

		private void gridList_CellContentClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			gridList.CommitEdit(DataGridViewDataErrorContexts.Commit);
		}
	}
}
