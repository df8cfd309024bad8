/*
 * Shows a firm's GSTR-2 inward supplies for a chosen period and exports them as the return's JSON
 * or as an Excel workbook. The firm comes from a selection panel when more than one firm exists,
 * otherwise straight from the single company; the form stays disabled until it is known. Show
 * copies the firm, period and 0% choice into shared static members, then fills the four grids one
 * after another. JSON and Excel both read back whatever the grids hold, so they reflect the last
 * Show. Escape hides the JSON panel first and closes the form only when that panel is not visible.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.GstReports.Gstr2;
using GstBilling.MemoryTable;

namespace GstBilling.GstReports
{
    /// <summary>
    /// GSTR-2: the inward supplies (purchases) of the chosen firm and period in one grid a section
    /// (B2B, B2BUR, EXEMP, HSN), and the return's JSON file made of the sections ticked in the JSON
    /// export panel; its Excel workbook holds all four.
    /// </summary>
    public class fmGstr2 : Form
    {
        private Panel panel1;
        private Label label1;
        private Label label2;
        private DateTimePicker picker1;
        private DateTimePicker picker2;
        private CheckBox chkZeroGst;
        private Button btnShow;
        private TabControl tabMain;
        private DataGridView gridB2B;
        private DataGridView gridB2BUR;
        private DataGridView gridExemp;
        private DataGridView gridHsn;
        private Panel pnlFoot;
        private Button btnJson;
        private Button btnExcel;
        private Button btnClose;
        private UserCustomControl.ucFormHeaderPanel pnlTitle;
        private UserCustomControl.ucFirmSelectSingle pnlFirmList;
        private ucGstr2JsonlExportOption pnlJson;
        /// <summary>
        /// Null until a firm is known; Show refuses to run while it is null.
        /// </summary>
        private char? F_STTYPE;
        private int BNAME_ID;

        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.label1 = new Label();
            this.label2 = new Label();
            this.picker1 = new DateTimePicker();
            this.picker2 = new DateTimePicker();
            this.chkZeroGst = new CheckBox();
            this.btnShow = new Button();
            this.tabMain = new TabControl();
            this.pnlFoot = new Panel();
            this.btnJson = new Button();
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
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.picker1);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.picker2);
            this.panel1.Controls.Add(this.chkZeroGst);
            this.panel1.Controls.Add(this.btnShow);
            this.panel1.Location = new Point(10, 32);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(997, 44);
            this.panel1.TabIndex = 0;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(10, 12);
            this.label1.Text = "St. Date :";
            this.picker1.CustomFormat = "dd/MM/yyyy";
            this.picker1.Format = DateTimePickerFormat.Custom;
            this.picker1.Location = new Point(100, 8);
            this.picker1.Name = "picker1";
            this.picker1.Size = new Size(130, 26);
            this.picker1.TabIndex = 0;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(245, 12);
            this.label2.Text = "End Date :";
            this.picker2.CustomFormat = "dd/MM/yyyy";
            this.picker2.Format = DateTimePickerFormat.Custom;
            this.picker2.Location = new Point(340, 8);
            this.picker2.Name = "picker2";
            this.picker2.Size = new Size(130, 26);
            this.picker2.TabIndex = 1;
            this.chkZeroGst.AutoSize = true;
            this.chkZeroGst.Location = new Point(495, 10);
            this.chkZeroGst.Name = "chkZeroGst";
            this.chkZeroGst.TabIndex = 2;
            this.chkZeroGst.Text = "0% GST";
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
            // tabMain
            // 
            this.gridB2B = addTab("B2B", "gridB2B");
            this.gridB2BUR = addTab("B2BUR", "gridB2BUR");
            this.gridExemp = addTab("EXEMP", "gridExemp");
            this.gridHsn = addTab("HSN", "gridHsn");
            this.tabMain.Location = new Point(10, 80);
            this.tabMain.Name = "tabMain";
            this.tabMain.Size = new Size(997, 506);
            this.tabMain.TabIndex = 1;
            // 
            // pnlFoot
            // 
            this.pnlFoot.BackColor = Color.FromArgb(192, 255, 255);
            this.pnlFoot.BorderStyle = BorderStyle.FixedSingle;
            this.pnlFoot.Controls.Add(this.btnJson);
            this.pnlFoot.Controls.Add(this.btnExcel);
            this.pnlFoot.Controls.Add(this.btnClose);
            this.pnlFoot.Location = new Point(298, 592);
            this.pnlFoot.Name = "pnlFoot";
            this.pnlFoot.Size = new Size(420, 42);
            this.pnlFoot.TabIndex = 2;
            this.btnJson.BackColor = Color.Gold;
            this.btnJson.FlatStyle = FlatStyle.Flat;
            this.btnJson.Location = new Point(27, 4);
            this.btnJson.Name = "btnJson";
            this.btnJson.Size = new Size(117, 32);
            this.btnJson.TabIndex = 0;
            this.btnJson.Text = "Make Json";
            this.btnJson.UseVisualStyleBackColor = false;
            this.btnJson.Click += new EventHandler(this.btnJson_Click);
            this.btnExcel.BackColor = Color.Gold;
            this.btnExcel.FlatStyle = FlatStyle.Flat;
            this.btnExcel.Location = new Point(166, 4);
            this.btnExcel.Name = "btnExcel";
            this.btnExcel.Size = new Size(117, 32);
            this.btnExcel.TabIndex = 1;
            this.btnExcel.Text = "Make Excel";
            this.btnExcel.UseVisualStyleBackColor = false;
            this.btnExcel.Click += new EventHandler(this.btnExcel_Click);
            this.btnClose.BackColor = Color.Gold;
            this.btnClose.FlatStyle = FlatStyle.Flat;
            this.btnClose.Location = new Point(305, 4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(87, 32);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // fmGstr2
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.WhiteSmoke;
            this.ClientSize = new Size(1016, 640);
            this.ControlBox = false;
            this.Controls.Add(this.tabMain);
            this.Controls.Add(this.pnlFoot);
            this.Controls.Add(this.panel1);
            this.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "fmGstr2";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "GSTR-2";
            this.Load += new EventHandler(this.fmGstr2_Load);
            this.KeyDown += new KeyEventHandler(this.fmGstr2_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlFoot.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Each section grid is read-only and has no new-row placeholder, so Rows.Count counts only
        /// data rows, which getJson uses to skip empty sections.
        /// </summary>
        private DataGridView addTab(string text, string name)
        {
            TabPage page = new TabPage(text);
            DataGridView grid = new DataGridView();
            grid.Name = name;
            grid.Dock = DockStyle.Fill;
            grid.AllowUserToAddRows = false;
            grid.ReadOnly = true;
            page.Controls.Add(grid);
            this.tabMain.TabPages.Add(page);
            return grid;
        }

        public fmGstr2()
        {
            InitializeComponent();
            // The header is added after InitializeComponent, so the Width and Height used below
            // are the 1016x640 client size of the borderless form.
            pnlTitle = new UserCustomControl.ucFormHeaderPanel();
            Controls.Add(pnlTitle);
            this.pnlTitle.LblTitle.Text = "GSTR-2";

            // The firm picker appears only when the firm table has more than one row; with one
            // firm, the ID and state type are looked up at once and the form is never disabled.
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

            pnlJson = new ucGstr2JsonlExportOption();
            pnlJson.Location = new Point((Width - pnlJson.Width) / 2, (Height - pnlJson.Height) / 2);
            this.Controls.Add(pnlJson);
            pnlJson.Hide();
            pnlJson.BtnJsonExport.Click += BtnJsonExport_Click;
            pnlJson.BtnJsonClose.Click += (s, e) => pnlJson.Hide();
        }

        private void pnlFirmList_onItemSelect(object sender, EventArgs e)
        {
            // Each selection appends the firm name to the current title text.
            pnlTitle.LblTitle.Text = pnlTitle.LblTitle.Text + " (" + pnlFirmList.FIRM_NAME + ")";
            F_STTYPE = pnlFirmList.F_STTYPE;
            BNAME_ID = pnlFirmList.BNAME_ID;
            // Re-enables the form that Load disabled while the firm panel was showing.
            this.Enable();
            picker1.Focus();
        }

        private void fmGstr2_Load(object sender, EventArgs e)
        {
            // Defaults to the whole previous month: run on any day in March, picker1 becomes 1
            // February and picker2 is 1 March minus one day, the last day of February.
            picker1.Value = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(-1);
            picker2.Value = picker1.Value.AddMonths(1).AddDays(-1);
            if (pnlFirmList != null && pnlFirmList.Visible)
            {
                // Everything except the firm panel stays disabled until a firm is picked.
                this.Enable(false);
                pnlFirmList.Enable();
            }
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            // An end date before the start date is rejected, and so is a run with no firm chosen
            // yet (F_STTYPE still null); both give the same message.
            if (picker2.Value.Date < picker1.Value.Date || F_STTYPE == null)
            {
                this.ShowMessage("Please Fill Valid Date.");
                return;
            }
            // The firm, period and 0% flag go into static members rather than arguments, and they
            // are written before the four fill calls. They stay set after this form closes.
            clsGstReportStaticMember.BNAME_ID_GSTR2 = BNAME_ID;
            clsGstReportStaticMember.F_STTYPE_GSTR2 = F_STTYPE.Value;
            clsGstReportStaticMember.stDt_Gstr2 = picker1.Value.Date;
            clsGstReportStaticMember.endDt_Gstr2 = picker2.Value.Date;
            clsGstReportStaticMember.IsZeroGst_Gstr2 = chkZeroGst.Checked;
            new clsB2BDataGstr2().fillB2b(gridB2B);
            new clsB2BURGstr2().fillB2bur(gridB2BUR);
            new clsExempGstr2().fillExemp(gridExemp);
            new clsHsnGstr2().fillHSN(gridHsn);
        }

        private void btnJson_Click(object sender, EventArgs e)
        {
            pnlJson.Show();
            pnlJson.BringToFront();
        }

        private void BtnJsonExport_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "Json File|*.json";
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                // The file is written only after the dialog returns OK; cancelling leaves the
                // panel open.
                File.WriteAllText(sfd.FileName, getJson());
                pnlJson.Hide();
                MessageBox.Show("Json Created Successfully.", "GSTR-2", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// A copy of the blank GSTR-2 workbook with the rows of every section in their sheets.
        /// </summary>
        private void btnExcel_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = clsFileFilter.ExcelFile;
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                // The third argument overwrites an existing file of the chosen name with a fresh
                // copy of the blank template.
                File.Copy(clsFileNames.GSTR2_BLANK_FILE, sfd.FileName, true);
                // Unlike the JSON export, which goes by the panel's ticks, the workbook always
                // turns on all four section flags.
                clsGstReportStaticMember.IsB2b_GSTR2_EXL = clsGstReportStaticMember.IsB2bur_GSTR2_EXL = clsGstReportStaticMember.IsExemp_GSTR2_EXL = clsGstReportStaticMember.IsHsn_GSTR2_EXL = true;
                new clsGstr2ExcelWrite(sfd.FileName).invoke(clsDataTableWork.getObjectArrayFromGrid(gridB2B), clsDataTableWork.getObjectArrayFromGrid(gridB2BUR), clsDataTableWork.getObjectArrayFromGrid(gridExemp), clsDataTableWork.getObjectArrayFromGrid(gridHsn));
                MessageBox.Show("Excel Created Successfully.", "GSTR-2", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// The header line, then each ticked section with rows, each section's own outer braces
        /// dropped so that all sit in the one object.
        /// </summary>
        internal string getJson()
        {
            // This call must come first: it loads the firm's details into clsBnameMemory, and
            // N_GSTIN is read from there next.
            clsBnameMemory.getDetailByBnameId(BNAME_ID);
            // The return period is the end date as month and year, so an end date in January gives
            // "01" followed by the four-digit year.
            string json = cls_Gstr2_Json_StartLine.getStartLine(clsBnameMemory.N_GSTIN, picker2.Value.ToString("MMyyyy"));
            // Only B2B, EXEMP and HSN are added, and each one only when it is ticked and its grid
            // has rows. An unfilled grid has no rows, so it is skipped and table never casts its
            // missing DataSource.
            if (clsGstReportStaticMember.IsB2bJson_GSTR2 && gridB2B.Rows.Count > 0)
                json += "," + inner(cls_Gstr2_B2b_Json.b2b(table(gridB2B), clsGstReportStaticMember.IsDelete_Gstr2));
            if (clsGstReportStaticMember.IsExempJson_GSTR2 && gridExemp.Rows.Count > 0)
                json += "," + inner(cls_Gstr2_Exemp_Json.exemp(table(gridExemp)));
            if (clsGstReportStaticMember.IsHsnJson_GSTR2 && gridHsn.Rows.Count > 0)
                json += "," + inner(cls_Gstr2_Hsn_Json.hsn(table(gridHsn)));
            // The start line is left open, and this brace closes the one object that holds all the
            // sections.
            return json + "}";
        }

        private static string inner(string section)
        {
            // Drops the first and last character, e.g. {"hsn":[...]} becomes "hsn":[...]. A string
            // shorter than two characters makes Substring throw.
            return section.Substring(1, section.Length - 2);
        }

        /// <summary>
        /// A copy of the grid's table with the values written into its cells after binding.
        /// </summary>
        private static DataTable table(DataGridView grid)
        {
            DataTable dt = (DataTable)grid.DataSource;
            foreach (DataRow dr in dt.Rows)
            {
                // Commits any pending edit on each bound row so that Copy takes the current
                // values.
                dr.EndEdit();
            }
            // The section builders get a detached copy, so nothing they do to it reaches the
            // grid's table.
            return dt.Copy();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void fmGstr2_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets Escape reach the form even when a grid or button has focus. With no
            // control box or border, Escape and Close are the only ways out.
            if (e.KeyCode == Keys.Escape)
            {
                if (pnlJson.Visible)
                {
                    pnlJson.Hide();
                }
                else
                {
                    this.Close();
                }
            }
        }
    }
}
