/*
 * Shows a pick list of credit notes for purchase returns and reports the chosen one to its host.
 * The host sets BNAME_ID, M_ID, F_EXUP and F_BILLTYPE, then calls fillGrid, which passes them to
 * objPit, loads the matching rows and shows the control only when some exist. A double-click or
 * Tab on the grid stores the hidden ID of the current row in PIT_ID, raises onItemSelect and hides
 * the list, so handlers read PIT_ID while the event runs.
 */
using System;
using System.Windows.Forms;
using System.Data;
namespace GstBilling.UserCustomControl
{
    //parameter F_EXUP,F_BILLTYPE,M_ID,BNAME_ID
    public partial class ucCreditNotePurchaseReturnQM : UserControl
    {
        public ucCreditNotePurchaseReturnQM()
        {
            InitializeComponent();
            // objPit is created once here and reused by every fillGrid call, which overwrites its
            // four filter values each time.
            objPit = new GstBilling.DbClass.PIT();
        }
        internal event EventHandler onItemSelect;
        public DataGridView GridQuestionMarkList { get { return gridQuestinMarkList; } }
        /// <summary>
        /// Used to Column Indexing and set some property to GridQuestion Mark Controll
        /// </summary>
        private void gridColumn()
        {
            gridQuestinMarkList.AllowUserToAddRows = false;
            GridClass.clsGridDesign.GridDesign_QuestionMark(gridQuestinMarkList, false);
            gridQuestinMarkList.ReadOnly = true;
            // Columns are found by name, so the returned table must supply Amount, Credit Note,
            // Party/Address, Date, Rec.Date, ID and AMS_ID; this is why gridColumn runs only after
            // DataSource is set.
            gridQuestinMarkList.Columns["Amount"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridQuestinMarkList.Columns["Credit Note"].Width = 160; gridQuestinMarkList.Columns["Party/Address"].Width = 450;
            gridQuestinMarkList.Columns["Date"].Width = 140; gridQuestinMarkList.Columns["Rec.Date"].Width = 120; gridQuestinMarkList.Columns["Amount"].Width = 110;
            gridQuestinMarkList.AllowUserToDeleteRows = false;
            // ID and AMS_ID stay in the data but are hidden; ID is still read from the current row
            // when an item is picked.
            gridQuestinMarkList.Columns["ID"].Visible = false; gridQuestinMarkList.Columns["AMS_ID"].Visible = false;
        }
        /// <summary>
        /// when First time load the control then it will hide the control
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ucSelfBreakgeQustionMarkList_Load(object sender, EventArgs e)
        {
            // The list starts hidden and appears only when fillGrid finds rows.
            this.Hide();
        }
        public int BNAME_ID { get; set; }
        public int M_ID { get; set; }
        public char F_EXUP { get; set; }
        public char F_BILLTYPE { get; set; }
        internal void fillGrid()
        {
            objPit.BNAME_ID = BNAME_ID;
            objPit.M_ID = M_ID;
            objPit.F_EXUP = F_EXUP;
            objPit.F_BILLTYPE = F_BILLTYPE;
            DataTable dt= objPit.getAllCreditNotePurchaseReturn();
            // With no rows the grid keeps whatever DataSource it had before, and the control is
            // hidden instead.
            if (dt.Rows.Count > 0)
            {
                gridQuestinMarkList.DataSource =dt;
                gridColumn();
                this.Show();
                this.BringToFront();
            }
            else
            {
                this.Hide();
                return;
            }
        }
       
       
        private void onListViewItemSelect(object sender, EventArgs e)
        {
            try
            {
                if (onItemSelect != null)
                {
                    // PIT_ID is written before onItemSelect is raised so handlers can read the
                    // selection; with no subscriber nothing is read and the list is not hidden.
                    this.PIT_ID = Convert.ToInt32(gridQuestinMarkList.CurrentRow.Cells["ID"].Value);
                    onItemSelect(this, e);
                    this.Hide();
                }
            }
            catch
            {
            }
        }
        public int PIT_ID { get; set; }

       
        private void gridQuestinMarkList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                onListViewItemSelect(sender, e);
            }
        }

        private void gridQuestinMarkList_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            onListViewItemSelect(sender, e);
        }
        internal GstBilling.DbClass.PIT objPit;
        private void ucSelfBreakgeQustionMarkList_Enter(object sender, EventArgs e)
        {
            // Focusing the grid and selecting the first row on entry lets Tab or a double-click
            // act at once.
            if (gridQuestinMarkList.Rows.Count > 0)
            {
                gridQuestinMarkList.Focus();
                gridQuestinMarkList.Rows[0].Selected = true;
            }
        }
    }
}
