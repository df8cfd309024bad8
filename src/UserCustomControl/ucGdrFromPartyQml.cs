/*
 * Shows a read-only popup list of records for one query and hands the chosen row back to the host.
 * The host sets BNAME_ID, M_ID and F_ENTRY, plus ctr for Escape, and then calls fillGrid. fillGrid
 * passes the three values to the RPT object, binds the returned table, and shows the control only
 * when there are rows. Tab or a double-click raises onItemSelect and then hides the list; Escape
 * hides it and returns focus to ctr.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using GstBilling.DbClass;
using GstBilling.GridClass;

namespace GstBilling.UserCustomControl
{
    public class ucGdrFromPartyQml : UserControl
    {
        /// <summary>
        /// This control gets focus back on Escape, so it must be set before Escape is pressed or
        /// the Focus call throws on null.
        /// </summary>
        internal Control ctr;
        internal DbClass.RPT objRpt;
        internal int BNAME_ID;
        internal string F_ENTRY;
        internal int M_ID;

        public ucGdrFromPartyQml()
        {
            InitializeComponent();
            objRpt = new RPT();
        }
        /// <summary>
        /// The onItemSelect subscriber can read the selected row through this, since the event
        /// passes this control as sender.
        /// </summary>
        public DataGridView GridQuestionMarkList
        {
            get
            {
                return gridQuestinMarkList;
            }
        }
        /// <summary>
        /// Columns are looked up by header name, so this must run after DataSource is set and the
        /// table must have these names; a missing name gives null and its width line throws.
        /// </summary>
        private void gridColumn()
        {
            gridQuestinMarkList.AllowUserToAddRows = false;
            clsGridDesign.GridDesign_QuestionMark(gridQuestinMarkList, false);
            gridQuestinMarkList.ReadOnly = true;
            gridQuestinMarkList.Columns["Amount"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridQuestinMarkList.Columns["Date"].Width = 120;
            gridQuestinMarkList.Columns["RPT No."].Width = 110;
            gridQuestinMarkList.Columns["Amount"].Width = 110;
            gridQuestinMarkList.Columns["Party/Address"].Width = 310;
            gridQuestinMarkList.Columns["Remark"].Width = 150;
            gridQuestinMarkList.AllowUserToDeleteRows = false;
        }
        /// <summary>
        /// Keeps the list hidden from first load until fillGrid finds rows.
        /// </summary>
        private void ucSelfBreakgeQustionMarkList_Load(object sender, EventArgs e)
        {
            this.Hide();
        }
        internal void fillGrid()
        {
            objRpt.BNAME_ID = BNAME_ID;
            objRpt.M_ID = M_ID;
            objRpt.F_ENTRY = F_ENTRY;
            DataTable dt = objRpt.getAllRpt_GoodsReturnFromParty_QuestionMark();
            if (dt.Rows.Count > 0)
            {
                gridQuestinMarkList.DataSource = dt;
                gridColumn();
                this.Show();
                this.BringToFront();
            }
            else
            {
                this.Hide();
            }            
        }

        internal event EventHandler onItemSelect;        
        /// <summary>
        /// The list hides only when a subscriber exists and returns normally; an exception from the
        /// subscriber is swallowed and the list stays visible.
        /// </summary>
        private void onListViewItemSelect(object sender, EventArgs e)
        {
            try
            {
                if (onItemSelect != null)
                {
                    onItemSelect(this, e);
                    this.Hide();
                }
            }
            catch (Exception)
            {
            }
        }
        private void gridQuestinMarkList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                onListViewItemSelect(sender, e);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                this.Hide();
                ctr.Focus();
            }
        }
        private void gridQuestinMarkList_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            onListViewItemSelect(sender, e);
        }
        /// <summary>
        /// Moves focus into the grid and selects row 0, so Tab and Escape act on a row right away.
        /// </summary>
        private void ucSelfBreakgeQustionMarkList_Enter(object sender, EventArgs e)
        {
            if (gridQuestinMarkList.Rows.Count > 0)
            {
                gridQuestinMarkList.Focus();
                gridQuestinMarkList.Rows[0].Selected = true;
            }
        }

        private IContainer components;
        private DataGridView gridQuestinMarkList;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.gridQuestinMarkList = new DataGridView();
            ((ISupportInitialize)(this.gridQuestinMarkList)).BeginInit();
            this.SuspendLayout();
            // 
            // gridQuestinMarkList
            // 
            this.gridQuestinMarkList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridQuestinMarkList.Dock = DockStyle.Fill;
            this.gridQuestinMarkList.Location = new Point(0, 0);
            this.gridQuestinMarkList.MultiSelect = false;
            this.gridQuestinMarkList.Name = "gridQuestinMarkList";
            this.gridQuestinMarkList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gridQuestinMarkList.Size = new Size(823, 346);
            this.gridQuestinMarkList.TabIndex = 2;
            this.gridQuestinMarkList.MouseDoubleClick += new MouseEventHandler(this.gridQuestinMarkList_MouseDoubleClick);
            this.gridQuestinMarkList.KeyDown += new KeyEventHandler(this.gridQuestinMarkList_KeyDown);
            // 
            // ucGdrFromPartyQml
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(this.gridQuestinMarkList);
            this.Name = "ucGdrFromPartyQml";
            this.Size = new Size(823, 346);
            this.Load += new EventHandler(this.ucSelfBreakgeQustionMarkList_Load);
            this.Enter += new EventHandler(this.ucSelfBreakgeQustionMarkList_Enter);
            ((ISupportInitialize)(this.gridQuestinMarkList)).EndInit();
            this.ResumeLayout(false);
        }
    }    
}
