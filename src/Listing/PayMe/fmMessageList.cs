/*
 * Lists WhatsApp messages from MSZ for a date range and one of three states. The constructor
 * creates the header panel itself and wires the report buttons to Show and Close, with print and
 * export hidden. Load sets the type and both dates to today and builds the grid columns once. Each
 * Show clears the rows, sets CRDT and ENDDT on the shared MSZ object, picks one of three queries
 * by the type index, and copies every row in with formatted dates.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.GridClass;

namespace GstBilling.PAYME.Reports
{
    /// <summary>
    /// The WhatsApp messages created between two dates: sent, waiting, or refused with an answer.
    /// </summary>
    public partial class fmMessageList : Form
    {
        /// <summary>
        /// One MSZ object is kept for the form's life, and fillGrid overwrites its CRDT and ENDDT
        /// on every run.
        /// </summary>
        DbClass.MSZ objMsz = new DbClass.MSZ();

        public fmMessageList()
        {
            InitializeComponent();

            // InitializeComponent never creates pnlTitle, so it has to be created and added here
            // before its title is set.
            pnlTitle = new UserCustomControl.ucFormHeaderPanel();
            this.Controls.Add(pnlTitle);
            pnlTitle.LblTitle.Text = "WhatsApp Message List";

            pnlReportBtn.BtnShow.Click += new EventHandler(BtnShow_Click);
            pnlReportBtn.BtnClose.Click += new EventHandler(BtnClose_Click);
            pnlReportBtn.BtnPrint.Hide();
            pnlReportBtn.BtnExport.Hide();
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void BtnShow_Click(object sender, EventArgs e)
        {
            fillGrid();
        }

        /// <summary>
        /// The columns are added by name, and fillGrid fills cells by these names, so renaming one
        /// here breaks it. This runs only once, from Load.
        /// </summary>
        void gridColumn()
        {
            gridMain.Columns.Add("sl", "SL.");
            gridMain.Columns.Add("mob", "Mobile");
            gridMain.Columns.Add("typ", "Type");
            gridMain.Columns.Add("txt", "Text");
            gridMain.Columns.Add("crdt", "Created");
            gridMain.Columns.Add("sntdt", "Sent");
            gridMain.Columns.Add("rsp", "Response");
            clsGridDesign.GridDesignReportWithoudBorder_LowFont(gridMain, true);
            gridMain.Columns["sl"].Width = 50;
            gridMain.Columns["mob"].Width = 130;
            gridMain.Columns["typ"].Width = 60;
            gridMain.Columns["txt"].Width = 250;
            gridMain.Columns["crdt"].Width = 160;
            gridMain.Columns["sntdt"].Width = 160;
            gridMain.Columns["rsp"].Width = 170;
            gridMain.ReadOnly = true;
            gridMain.AllowUserToAddRows = false;
            gridMain.AllowUserToDeleteRows = false;
        }

        private void fmMessageList_Load(object sender, EventArgs e)
        {
            cmbType.SelectedIndex = 0;
            dtStdt.Value = DateTime.Today;
            dtEndDt.Value = DateTime.Today;
            gridColumn();
        }

        internal void fillGrid()
        {
            gridMain.Rows.Clear();
            objMsz.CRDT = dtStdt.Value.Date;
            // The end date takes in the whole of its day.
            objMsz.ENDDT = dtEndDt.Value.Date.AddDays(1).AddSeconds(-1);
            DataTable dt;
            // Indexes 0, 1 and 2 follow the designer's item order: Sent, Unsent, Unsent With
            // Error.
            if (cmbType.SelectedIndex == 0)
            {
                dt = objMsz.SelectAllMSZ_BetweenDate_Sent();
            }
            else if (cmbType.SelectedIndex == 1)
            {
                dt = objMsz.SelectAllMSZ_BetweenDate_UnSent();
            }
            else
            {
                dt = objMsz.SelectAllMSZ_BetweenDate_UnSent_Error();
            }
            foreach (DataRow dr in dt.Rows)
            {
                gridMain.Rows.Add();
                DataGridViewRow row = gridMain.Rows[gridMain.Rows.Count - 1];
                // The row count is taken after the add, so numbering starts at 1.
                row.Cells["sl"].Value = gridMain.Rows.Count;
                row.Cells["mob"].Value = dr["MOB"];
                row.Cells["typ"].Value = dr["TYP"];
                row.Cells["txt"].Value = dr["TXT"];
                row.Cells["crdt"].Value = Convert.ToDateTime(dr["CRDT"]).ToString("dd/MM/yyyy HH:mm");
                // An unsent message has a null SNT_DT and shows a blank sent time.
                row.Cells["sntdt"].Value = dr["SNT_DT"] == DBNull.Value ? "" : Convert.ToDateTime(dr["SNT_DT"]).ToString("dd/MM/yyyy HH:mm");
                row.Cells["rsp"].Value = dr["RSP"];
            }
            // The count is the number of rows shown for the current filter.
            lblCount.Text = gridMain.Rows.Count.ToString();
        }

        private void fmMessageList_KeyDown(object sender, KeyEventArgs e)
        {
            // This is reached even when a child control has focus, because KeyPreview is on.
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        private void fmMessageList_Shown(object sender, EventArgs e)
        {
            cmbType.Focus();
        }
    }
}
