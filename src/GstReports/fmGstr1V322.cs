/*
 * Runs the same GSTR-1 flow as the 3.2.1 form, except that HSN rows are split into two grids. One
 * is filled from tax invoices and one from sale invoices, and each is exported separately. Show
 * writes the firm, state type, dates and check box options into clsGstReportStaticMember before
 * eight grids are filled. The 3.2.2 option panels then drive the exports through
 * BtnJsonExport_Click and BtnExcelExport_Click. getJson reads a tick flag per section, with one
 * for each HSN grid, and takes rows from the grids, so Show must run before any export.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.Json;
using GstBilling.MemoryTable;

namespace GstBilling.GstReports
{
    /// <summary>
    /// GSTR-1 (offline tool version 3.2.2): as fmGstr1V322, with the HSN summary in two grids, the
    /// tax invoices (B2B) and the sale invoices (B2C), and the JSON file of version 3.2.2.
    /// </summary>
    public class fmGstr1V322 : Form
    {
        private Panel panel1;
        private Label label1;
        private Label label2;
        private DateTimePicker picker1;
        private DateTimePicker picker2;
        private CheckBox chkZeroGst;
        private CheckBox chkCN;
        private Button btnShow;
        private TabControl tabMain;
        private DataGridView gridB2B;
        private DataGridView gridB2CS;
        private DataGridView gridCDNR;
        private DataGridView gridCDNUR;
        private DataGridView gridExemp;
        /// <summary>
        /// Holds HSN rows from tax invoices only, while gridHsnB2c holds those from sale invoices.
        /// </summary>
        private DataGridView gridHsnB2b;
        private DataGridView gridHsnB2c;
        private DataGridView gridDoc;
        private Panel pnlFoot;
        private Button btnJson;
        private Button btnExcel;
        private Button btnClose;
        private UserCustomControl.ucFormHeaderPanel pnlTitle;
        private UserCustomControl.ucFirmSelectSingle pnlFirmList;
        private ucJsonlExportOption_V322 pnlJson;
        private ucExcelExportOption_V322 pnlExcel;
        private char? F_STTYPE;
        private int BNAME_ID;

        /// <summary>
        /// tabMain is created before addTab is used. HSN B2B and HSN B2C become separate tabs
        /// between EXEMP and DOCS.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.label1 = new Label();
            this.label2 = new Label();
            this.picker1 = new DateTimePicker();
            this.picker2 = new DateTimePicker();
            this.chkZeroGst = new CheckBox();
            this.chkCN = new CheckBox();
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
            this.panel1.Controls.Add(this.chkCN);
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
            this.chkZeroGst.Text = "0% GST In B2B";
            this.chkCN.AutoSize = true;
            this.chkCN.Location = new Point(660, 10);
            this.chkCN.Name = "chkCN";
            this.chkCN.TabIndex = 3;
            this.chkCN.Text = "Less Goods Return";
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
            this.gridB2CS = addTab("B2CS", "gridB2CS");
            this.gridCDNR = addTab("CDNR", "gridCDNR");
            this.gridCDNUR = addTab("CDNUR", "gridCDNUR");
            this.gridExemp = addTab("EXEMP", "gridExemp");
            this.gridHsnB2b = addTab("HSN B2B", "gridHsnB2b");
            this.gridHsnB2c = addTab("HSN B2C", "gridHsnB2c");
            this.gridDoc = addTab("DOCS", "gridDoc");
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
            // fmGstr1V322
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
            this.Name = "fmGstr1V322";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "GSTR-1";
            this.Load += new EventHandler(this.fmGstr1V322_Load);
            this.KeyDown += new KeyEventHandler(this.fmGstr1V322_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlFoot.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Each grid fills its page, is read-only and has no blank new-row line, so Rows.Count
        /// counts data rows only.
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

        public fmGstr1V322()
        {
            InitializeComponent();
            pnlTitle = new UserCustomControl.ucFormHeaderPanel();
            Controls.Add(pnlTitle);
            this.pnlTitle.LblTitle.Text = "GSTR-1 (Version 3.2.2)";

            // Several firms bring up the centred list, and its selection event sets the firm. A
            // single firm is set here and leaves pnlFirmList null.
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

            // These 3.2.2 panels take a separate row count for each HSN grid. Both start centred
            // and hidden, and their close buttons only hide them.
            pnlJson = new ucJsonlExportOption_V322();
            pnlJson.Location = new Point((Width - pnlJson.Width) / 2, (Height - pnlJson.Height) / 2);
            this.Controls.Add(pnlJson);
            pnlJson.Hide();
            pnlJson.BtnJsonExport.Click += BtnJsonExport_Click;
            pnlJson.BtnJsonClose.Click += (s, e) => pnlJson.Hide();

            pnlExcel = new ucExcelExportOption_V322();
            pnlExcel.Location = new Point((Width - pnlExcel.Width) / 2, (Height - pnlExcel.Height) / 2);
            this.Controls.Add(pnlExcel);
            pnlExcel.Hide();
            pnlExcel.BtnExport.Click += BtnExcelExport_Click;
            pnlExcel.BtnClose.Click += (s, e) => pnlExcel.Hide();
        }

        /// <summary>
        /// Records the firm's id and state type for Show, adds its name to the title and enables
        /// the form that Load disabled.
        /// </summary>
        private void pnlFirmList_onItemSelect(object sender, EventArgs e)
        {
            pnlTitle.LblTitle.Text = pnlTitle.LblTitle.Text + " (" + pnlFirmList.FIRM_NAME + ")";
            F_STTYPE = pnlFirmList.F_STTYPE;
            BNAME_ID = pnlFirmList.BNAME_ID;
            this.Enable();
            picker1.Focus();
        }

        private void fmGstr1V322_Load(object sender, EventArgs e)
        {
            // Start is the first of the previous month, and end is one month later less a day, its
            // last day.
            picker1.Value = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(-1);
            picker2.Value = picker1.Value.AddMonths(1).AddDays(-1);
            // Until a firm is picked, only the list stays enabled.
            if (pnlFirmList != null && pnlFirmList.Visible)
            {
                this.Enable(false);
                pnlFirmList.Enable();
            }
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            // Same guard as the other forms: a reversed range or no firm stops Show with the date
            // message.
            if (picker2.Value.Date < picker1.Value.Date || F_STTYPE == null)
            {
                this.ShowMessage("Please Fill Valid Date.");
                return;
            }
            // These are the same shared members the 3.2.1 form sets, so whichever form last
            // pressed Show decides what they hold.
            clsGstReportStaticMember.BNAME_ID = BNAME_ID;
            clsGstReportStaticMember.F_STTYPE = F_STTYPE.Value;
            clsGstReportStaticMember.stDt_Gstr1 = picker1.Value.Date;
            clsGstReportStaticMember.endDt_Gstr1 = picker2.Value.Date;
            clsGstReportStaticMember.IsZeroGst_Gstr1 = chkZeroGst.Checked;
            clsGstReportStaticMember.IsCN_Gstr1 = chkCN.Checked;
            new clsB2BData().fillB2b(gridB2B);
            new clsB2CSData().fillB2cs(gridB2CS);
            new clsCDNRData().fillCdnr(gridCDNR);
            new clsCDNURData().fillCdnur(gridCDNUR);
            new clsEXEMPData().fillExemp(gridExemp);
            // The same class fills both HSN grids: TAX_INV for the B2B grid and SALE_INV for the
            // B2C grid.
            new clsHSNData().fillHSN(gridHsnB2b, clsSbtEntryMember.InvType.TAX_INV);
            new clsHSNData().fillHSN(gridHsnB2c, clsSbtEntryMember.InvType.SALE_INV);
            new clsDOCData().fillDoc(gridDoc);
        }

        private void btnJson_Click(object sender, EventArgs e)
        {
            // Both HSN counts go to the panel separately. The rows themselves are read from the
            // grids only at export.
            pnlJson.B2bCount = gridB2B.Rows.Count;
            pnlJson.B2csCount = gridB2CS.Rows.Count;
            pnlJson.ExmpCount = gridExemp.Rows.Count;
            pnlJson.DocsCount = gridDoc.Rows.Count;
            pnlJson.HsnCountB2b = gridHsnB2b.Rows.Count;
            pnlJson.HsnCountB2c = gridHsnB2c.Rows.Count;
            pnlJson.Show();
            pnlJson.BringToFront();
        }

        private void BtnJsonExport_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "Json File|*.json";
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                // Any existing file at the path is replaced. The panel closes and the message
                // appears only after writing.
                File.WriteAllText(sfd.FileName, getJson());
                pnlJson.Hide();
                MessageBox.Show("Json Created Successfully.", "GSTR-1", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void btnExcel_Click(object sender, EventArgs e)
        {
            pnlExcel.Show();
            pnlExcel.BringToFront();
        }

        /// <summary>
        /// A copy of the blank GSTR-1 workbook with the ticked sections' rows in their sheets.
        /// </summary>
        private void BtnExcelExport_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = clsFileFilter.ExcelFile;
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                // The 3.2.2 blank workbook overwrites any file at the chosen path. The B2B HSN
                // grid goes in the HSN slot and the B2C HSN grid in the final slot, which the
                // 3.2.1 form leaves null.
                File.Copy(clsFileNames.GSTR1_BLANK_FILE_V322, sfd.FileName, true);
                new clsGstr1ExcelWrite(sfd.FileName).invoke(gridB2B, gridB2CS, gridCDNR, gridCDNUR, gridExemp, gridHsnB2b, gridDoc, gridHsnB2c);
                pnlExcel.Hide();
                MessageBox.Show("Excel Created Successfully.", "GSTR-1", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// The header line, then each ticked section with rows, each section's own outer braces
        /// dropped so that all sit in the one object.
        /// </summary>
        internal string getJson()
        {
            clsBnameMemory.getDetailByBnameId(BNAME_ID);
            // The last argument is true here and false in the 3.2.1 form. The GSTIN and the end
            // date as MMyyyy are used the same way, and the object stays open until the final
            // brace.
            string json = clsJsonStartLine_Gstr1.getStartLine(clsBnameMemory.N_GSTIN, picker2.Value.ToString("MMyyyy"), true);
            if (clsGstReportStaticMember.IsB2bJson_GSTR1 && gridB2B.Rows.Count > 0)
                json += "," + inner(clsB2Bjson_Gstr1.b2b(table(gridB2B), clsGstReportStaticMember.IsDelete_Gstr1));
            if (clsGstReportStaticMember.IsB2csJson_GSTR1 && gridB2CS.Rows.Count > 0)
                json += "," + inner(clsB2CSjson_Gstr1.b2cs(table(gridB2CS)));
            if (clsGstReportStaticMember.IsExempJson_GSTR1 && gridExemp.Rows.Count > 0)
                json += "," + inner(clsExempJson_Gstr1.exemp(table(gridExemp)));
            // Unlike the other sections, the HSN outputs do not pass through inner, and each is
            // placed whole inside one hsn object. With B2B output X and B2C output Y this becomes
            // ,"hsn":{X,Y}. With only Y it becomes ,"hsn":{Y}, because the conditional skips the
            // comma. With neither, no hsn member is written.
            string hsn = "";
            if (clsGstReportStaticMember.IsHsnJson_GSTR1_B2B && gridHsnB2b.Rows.Count > 0)
                hsn = clsHsnJson_Gstr1.hsn(table(gridHsnB2b), clsSbtEntryMember.InvType.TAX_INV);
            if (clsGstReportStaticMember.IsHsnJson_GSTR1_B2C && gridHsnB2c.Rows.Count > 0)
                hsn += (hsn == "" ? "" : ",") + clsHsnJson_Gstr1.hsn(table(gridHsnB2c), clsSbtEntryMember.InvType.SALE_INV);
            if (hsn != "")
                json += ",\"hsn\":{" + hsn + "}";
            // DOCS still comes last, keeping the 3.2.1 section order.
            if (clsGstReportStaticMember.IsDocsJson_GSTR1 && gridDoc.Rows.Count > 0)
                json += "," + inner(clsDocJson_Gstr1.docs(table(gridDoc)));
            return json + "}";
        }

        private static string inner(string section)
        {
            // Strips the outer braces so the section becomes members of the open object. Input
            // shorter than two characters makes Substring throw.
            return section.Substring(1, section.Length - 2);
        }

        /// <summary>
        /// A copy of the grid's table with the values written into its cells after binding.
        /// </summary>
        private static DataTable table(DataGridView grid)
        {
            // The cast requires a DataTable as the grid's data source, and any other source throws
            // here.
            DataTable dt = (DataTable)grid.DataSource;
            foreach (DataRow dr in dt.Rows)
            {
                // Commits any values still pending from BeginEdit, so the copy handed to the JSON
                // builders carries them and the grid's table stays untouched.
                dr.EndEdit();
            }
            return dt.Copy();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void fmGstr1V322_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Escape closes the JSON panel, otherwise the Excel panel, and closes the form
                // only when neither is showing.
                if (pnlJson.Visible)
                {
                    pnlJson.Hide();
                }
                else if (pnlExcel.Visible)
                {
                    pnlExcel.Hide();
                }
                else
                {
                    this.Close();
                }
            }
        }
    }
}
