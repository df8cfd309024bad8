/*
 * Takes one firm and a date range, then fills gridHsn from clsHsnSaleSummary. When more than one
 * firm exists, the firm comes from a list panel; otherwise the only firm is read at once. Show
 * writes the firm, its state type and the dates into clsGstReportStaticMember before the grid is
 * filled. Excel then copies whatever the grid holds into a DataTable and passes it, with the firm
 * name and the picker dates, to clsHsnSaleSummaryCsv. Show must run first, because Excel does
 * nothing on an empty grid.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.MemoryTable;

namespace GstBilling.GstReports
{
    /// <summary>
    /// GST rate, HSN sale summary: all the sales of the chosen firm and period, tax and sale
    /// invoices together, by GST rate and within it by HSN code, with each rate's total
    /// (clsHsnSaleSummary), and its Excel file (clsHsnSaleSummaryCsv).
    /// </summary>
    public class fmGstRateHsnSaleSummary : Form
    {
        protected Panel panel1;
        private DateTimePicker picker1;
        private DateTimePicker picker2;
        private Button btnShow;
        protected DataGridView gridHsn;
        private Panel pnlFoot;
        private Button btnExcel;
        private Button btnClose;
        protected UserCustomControl.ucFormHeaderPanel pnlTitle;
        private UserCustomControl.ucFirmSelectSingle pnlFirmList;
        /// <summary>
        /// Null until a firm is known, and btnShow refuses to run while it is null, so with several
        /// firms nothing can be shown before one is picked.
        /// </summary>
        private char? F_STTYPE;
        private int BNAME_ID;

        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.picker1 = new DateTimePicker();
            this.picker2 = new DateTimePicker();
            this.btnShow = new Button();
            this.gridHsn = new DataGridView();
            this.pnlFoot = new Panel();
            this.btnExcel = new Button();
            this.btnClose = new Button();
            this.panel1.SuspendLayout();
            this.pnlFoot.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.FromArgb(192, 255, 255);
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.picker1);
            this.panel1.Controls.Add(this.picker2);
            this.panel1.Controls.Add(this.btnShow);
            this.panel1.Location = new Point(10, 32);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(997, 44);
            this.panel1.TabIndex = 0;
            this.picker1.CustomFormat = "dd/MM/yyyy";
            this.picker1.Format = DateTimePickerFormat.Custom;
            this.picker1.Location = new Point(10, 8);
            this.picker1.Name = "picker1";
            this.picker1.Size = new Size(130, 26);
            this.picker1.TabIndex = 0;
            this.picker2.CustomFormat = "dd/MM/yyyy";
            this.picker2.Format = DateTimePickerFormat.Custom;
            this.picker2.Location = new Point(150, 8);
            this.picker2.Name = "picker2";
            this.picker2.Size = new Size(130, 26);
            this.picker2.TabIndex = 1;
            this.btnShow.BackColor = Color.Gold;
            this.btnShow.FlatStyle = FlatStyle.Flat;
            this.btnShow.Location = new Point(891, 5);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new Size(83, 33);
            this.btnShow.TabIndex = 4;
            this.btnShow.Text = "Show";
            this.btnShow.UseVisualStyleBackColor = false;
            this.btnShow.Click += new EventHandler(this.btnShow_Click);
            // 
            // gridHsn
            // 
            this.gridHsn.AllowUserToAddRows = false;
            this.gridHsn.ReadOnly = true;
            this.gridHsn.Location = new Point(10, 80);
            this.gridHsn.Name = "gridHsn";
            this.gridHsn.Size = new Size(997, 506);
            this.gridHsn.TabIndex = 1;
            // 
            // pnlFoot
            // 
            this.pnlFoot.BackColor = Color.FromArgb(192, 255, 255);
            this.pnlFoot.BorderStyle = BorderStyle.FixedSingle;
            this.pnlFoot.Controls.Add(this.btnExcel);
            this.pnlFoot.Controls.Add(this.btnClose);
            this.pnlFoot.Location = new Point(367, 592);
            this.pnlFoot.Name = "pnlFoot";
            this.pnlFoot.Size = new Size(282, 42);
            this.pnlFoot.TabIndex = 2;
            this.btnExcel.BackColor = Color.Gold;
            this.btnExcel.FlatStyle = FlatStyle.Flat;
            this.btnExcel.Location = new Point(27, 4);
            this.btnExcel.Name = "btnExcel";
            this.btnExcel.Size = new Size(117, 32);
            this.btnExcel.TabIndex = 0;
            this.btnExcel.Text = "Excel";
            this.btnExcel.UseVisualStyleBackColor = false;
            this.btnExcel.Click += new EventHandler(this.btnExcel_Click);
            this.btnClose.BackColor = Color.Gold;
            this.btnClose.FlatStyle = FlatStyle.Flat;
            this.btnClose.Location = new Point(166, 4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(87, 32);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // fmGstRateHsnSaleSummary
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.WhiteSmoke;
            this.ClientSize = new Size(1016, 640);
            this.ControlBox = false;
            this.Controls.Add(this.gridHsn);
            this.Controls.Add(this.pnlFoot);
            this.Controls.Add(this.panel1);
            this.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "fmGstRateHsnSaleSummary";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "GST Rate, HSN Sale Summary";
            this.Load += new EventHandler(this.fmGstRateHsnSaleSummary_Load);
            this.KeyDown += new KeyEventHandler(this.fmGstRateHsnSaleSummary_KeyDown);
            this.panel1.ResumeLayout(false);
            this.pnlFoot.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public fmGstRateHsnSaleSummary()
        {
            InitializeComponent();
            pnlTitle = new UserCustomControl.ucFormHeaderPanel();
            Controls.Add(pnlTitle);
            this.pnlTitle.LblTitle.Text = "GST Rate, HSN Sale Summary";

            // With more than one firm row the user must choose from a single-firm list centred on
            // the form. With one firm, its id and state type are read here, no list is made and
            // pnlFirmList stays null.
            if (clsStaticMember.dtFirmMain.Rows.Count > 1)
            {
                pnlFirmList = new UserCustomControl.ucFirmSelectSingle();
                pnlFirmList.IsMultiFirm = false;
                pnlFirmList.Location = new Point((Width - pnlFirmList.Width) / 2, (Height - pnlFirmList.Height) / 2);
                this.Controls.Add(pnlFirmList);
                pnlFirmList.Show();
                pnlFirmList.BringToFront();
                pnlFirmList.onItemSelect += pnlFirmList_onItemSelect;
            }
            else
            {
                BNAME_ID = clsStaticMember.getFirmIdSingleCompany();
                F_STTYPE = clsStaticMember.getFirmSttype(BNAME_ID);
            }
        }

        private void pnlFirmList_onItemSelect(object sender, EventArgs e)
        {
            // The chosen firm's name is added in brackets to the title, and the form that Load
            // disabled is enabled again so the start picker can take focus.
            pnlTitle.LblTitle.Text = pnlTitle.LblTitle.Text + " (" + pnlFirmList.FIRM_NAME + ")";
            F_STTYPE = pnlFirmList.F_STTYPE;
            BNAME_ID = pnlFirmList.BNAME_ID;
            this.Enable();
            picker1.Focus();
        }

        private void fmGstRateHsnSaleSummary_Load(object sender, EventArgs e)
        {
            // The range defaults to the whole previous month. The first of this month moved back
            // one month gives the start, and one month on less a day gives the end, so a run in
            // March covers all of February, 28 or 29 days.
            picker1.Value = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(-1);
            picker2.Value = picker1.Value.AddMonths(1).AddDays(-1);
            // Load runs after the constructor, so a visible list means no firm has been picked
            // yet. The form stays disabled, with only the list enabled, until its selection event
            // runs.
            if (pnlFirmList != null && pnlFirmList.Visible)
            {
                this.Enable(false);
                pnlFirmList.Enable();
            }
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            // An end date before the start and a missing firm both get this one message. Only the
            // date parts are compared, so a one-day range passes.
            if (picker2.Value.Date < picker1.Value.Date || F_STTYPE == null)
            {
                this.ShowMessage("Please Fill Valid Date.");
                return;
            }
            // These static members are the only way the firm and dates reach fillHSN, whose call
            // passes just the grid and fixed arguments.
            clsGstReportStaticMember.BNAME_ID_HSN_SUMMARY_SALE = BNAME_ID;
            clsGstReportStaticMember.F_STTYPE_HSN_SUMMARY_SALE = F_STTYPE.Value;
            clsGstReportStaticMember.stDt_HSN_SUMMARY_SALE = picker1.Value.Date;
            clsGstReportStaticMember.endDt_HSN_SUMMARY_SALE = picker2.Value.Date;
            fillHSN();
        }

        protected virtual void fillHSN()
        {
            // BOTH takes tax and sale invoices together. Being virtual, a derived form can fill
            // the grid another way and still keep Show's checks.
            new clsHsnSaleSummary().fillHSN(gridHsn, 0, clsSbtEntryMember.InvType.BOTH);
        }

        private void btnExcel_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = clsFileFilter.ExcelFile;
            // The row count is tested first, so with an empty grid the save dialog never opens.
            if (gridHsn.Rows.Count > 0 && sfd.ShowDialog() == DialogResult.OK)
            {
                saveExcel(sfd.FileName);
            }
        }

        /// <summary>
        /// The grid's rows, rate totals included, through clsHsnSaleSummaryCsv into an Excel file.
        /// </summary>
        internal void saveExcel(string fileName)
        {
            // Columns are added by name with no type, so each is a string column, and cells are
            // looked up by the grid's column names.
            DataTable dt = new DataTable();
            foreach (DataGridViewColumn col in gridHsn.Columns)
            {
                dt.Columns.Add(col.Name);
            }
            foreach (DataGridViewRow row in gridHsn.Rows)
            {
                DataRow dr = dt.NewRow();
                foreach (DataGridViewColumn col in gridHsn.Columns)
                {
                    dr[col.Name] = row.Cells[col.Name].Value;
                }
                dt.Rows.Add(dr);
            }
            // This is called before N_NAME is read so that the file carries this firm's name. The
            // dates are read from the pickers as they are now, which can differ from those Show
            // last used.
            clsBnameMemory.getDetailByBnameId(BNAME_ID);
            CSV.GstReports.clsHsnSaleSummaryCsv objCsv = new CSV.GstReports.clsHsnSaleSummaryCsv();
            objCsv.FIRM_NAME = clsBnameMemory.N_NAME;
            objCsv.STDT = picker1.Value.Date;
            objCsv.ENDDT = picker2.Value.Date;
            objCsv.dtData = dt;
            clsSaveFiles.saveExcel(objCsv.genrateCsv(), fileName);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void fmGstRateHsnSaleSummary_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so Escape reaches this handler whichever control has focus.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }
    }
}
