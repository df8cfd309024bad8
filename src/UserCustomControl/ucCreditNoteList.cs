/*
 * Shows credit notes in a grid as a pick list that stays hidden until fillGrid finds rows for the
 * filter values a host puts in its internal fields. Tab or a double-click copies the current row's
 * number, date and AMS_ID into the *_SELECTED fields, raises onItemSelect and hides the list.
 * Escape raises the same event without reading a row, hides the list and gives focus back to ctr.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.ComponentModel;

namespace GstBilling.UserCustomControl
{
    public class ucCreditNoteList : System.Windows.Forms.UserControl
    {
        #region Private Number

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.DataGridView gridList;

        /// <summary>
        /// Control that gets focus back when Escape closes the list.
        /// </summary>
        internal Control ctr;
        internal DbClass.RBT objRbt;
        /// <summary>
        /// BNAME_ID and M_ID are inputs to fillGrid; CRNO_SELECTED and AMS_ID_SELECTED are outputs,
        /// reset to 0 by each fillGrid and set when a row is picked.
        /// </summary>
        internal int BNAME_ID, M_ID, CRNO_SELECTED,AMS_ID_SELECTED;
        internal string F_ENTRY;
        internal char F_EXUP;
        internal DateTime CR_DATE_SELECTED;
        /// <summary>
        /// Backing delegate for onItemSelect; while it is null, Tab and double-click select
        /// nothing.
        /// </summary>
        private EventHandler acd;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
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

        #endregion

        #region Event Creation
        internal event EventHandler onItemSelect
        {
            add { acd += value; }
            remove { acd -= value; }
        }
        #endregion

        #region Controller Events
        public ucCreditNoteList()
        {
            InitializeComponent();
            objRbt = new DbClass.RBT();
        }
        
        public DataGridView GridList
        {
            get { return gridList; }
        }
        /// <summary>
        /// Column names must match the table from CreditNoteList_NoteAdject, and this runs after
        /// binding because the columns come from the DataSource. The widths add to 655 pixels
        /// inside the 689-pixel control; AMS_ID stays bound but hidden so a pick can still read it.
        /// </summary>
        private void gridColumn()
        {
            gridList.AllowUserToDeleteRows = false;
            gridList.AllowUserToAddRows = false;

            GridClass.clsGridDesign.GridDesign_QuestionMark(gridList, false);

            gridList.Columns["Cr.No."].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            gridList.Columns["Amount"].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;

            gridList.Columns["Cr.No."].Width = 60;
            gridList.Columns["Date"].Width = 135;
            gridList.Columns["Party Name/Address"].Width = 360;
            gridList.Columns["Amount"].Width = 100;

            gridList.Columns["AMS_ID"].Visible = false;
        }
        #endregion

        /// <summary>
        /// Hidden at load so the list appears only after fillGrid finds rows.
        /// </summary>
        private void ucSelfBreakgeQustionMarkList_Load(object sender, EventArgs e)
        {            
            this.Hide();
        }

        internal void fillGrid()
        {
            CRNO_SELECTED = 0;
            AMS_ID_SELECTED = 0;
            objRbt.BNAME_ID = BNAME_ID;
            objRbt.M_ID = M_ID;
            objRbt.F_ENTRY = F_ENTRY;
            objRbt.F_EXUP = F_EXUP;
            
            // An empty result hides the list rather than showing an empty grid.
            DataTable dt = objRbt.CreditNoteList_NoteAdject();
            if (dt.Rows.Count > 0)
            {
                gridList.DataSource = dt;
                gridColumn();
                this.Show();
                this.BringToFront();
            }
            else
            {
                this.Hide();
            }
            
        }

        private void onListViewItemSelect(object sender, EventArgs e)
        {
            if (acd != null)
            {
                gridList.ClearSelection();
                gridList.EndEdit();

                // Values come from CurrentRow, which ClearSelection leaves unchanged, and are set
                // before the event fires so handlers can read them.
                CRNO_SELECTED = Convert.ToInt32(gridList.CurrentRow.Cells["Cr.No."].Value);
                CR_DATE_SELECTED = AppClass.clsDate.getDateFormStr_British(gridList.CurrentRow.Cells["Date"].Value.ToString());
                AMS_ID_SELECTED = Convert.ToInt32(gridList.CurrentRow.Cells["AMS_ID"].Value);
                acd(this, e);
                this.Hide();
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
                // Handlers run with the selected fields untouched, still holding fillGrid's zeros
                // or an earlier pick.
                acd(this, e);
                this.Hide();
                ctr.Focus();
            }
        }

        private void gridQuestinMarkList_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            onListViewItemSelect(sender, e);
        }

        private void ucSelfBreakgeQustionMarkList_Enter(object sender, EventArgs e)
        {
            // Entering the control puts focus in the grid and highlights the first row so keyboard
            // picking can start at once.
            if (gridList.Rows.Count > 0)
            {
                gridList.Focus();
                gridList.Rows[0].Selected = true;
            }
        }

        private void gridList_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            gridList.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }
    }
}
