/*
 * Lists party accounts in a borderless WinForms screen, filtered by account type and optionally by
 * whether each party has transactions. Load picks the first entry in both combo boxes and builds
 * the grid columns. The Show button runs fillGrid, which chooses a query on objExt from the type
 * index and copies the rows into the grid. The Export button reveals an overlay whose Excel button
 * reads the grid back into a DataTable and saves it. Escape or Close shuts the form.
 */
using GstBilling.CSV;
using GstBilling.CSV.List;
using GstBilling.GridClass;

namespace GstBilling.Listing {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Data;
    using AppClass;
    using DbClass;

    public class fmListOfAccount : Form {
        private IContainer components = null;
        private Panel pnlHead2;
        private CustomControl.CustomComboBox cmbTransection;
        private CustomControl.CustomComboBox cmbType;
        private UserCustomControl.ucReportButton pnlReportBtn;
        private Label label6;
        private Label lblDate;
        private DataGridView gridMain;
        private UserCustomControl.ucFormHeaderPanel ucHeader;
        private UcDisplay.ucWaitPanel pnlWait;
        private UcCommon.ucExport pnlExport;

        /// <summary>
        /// Holds M_ID and BAL_ID between queries; fillGrid sets them before each call that reads
        /// them.
        /// </summary>
        clsListOfAccountExt objExt = new clsListOfAccountExt();
        public fmListOfAccount() {
            InitializeComponent();
            ucHeader = new UserCustomControl.ucFormHeaderPanel();
            this.Controls.Add(this.ucHeader);
            this.ucHeader.LblTitle.Text = "List Of Account";

            pnlWait = new UcDisplay.ucWaitPanel();
            // Centring uses this.Width and this.Height, which InitializeComponent has already
            // fixed through ClientSize, so these panels must be created after it.
            pnlWait.Location = new Point((this.Width - pnlWait.Width) / 2, (this.Height - pnlWait.Height) / 2);
            this.Controls.Add(this.pnlWait);
            this.pnlWait.Hide();

            pnlExport = new UcCommon.ucExport();
            pnlExport.Location = new Point((this.Width - pnlExport.Width) / 2, (this.Height - pnlExport.Height) / 2);
            this.Controls.Add(this.pnlExport);
            this.pnlExport.Hide();
            this.pnlExport.BtnExcel.Click += BtnExcel_Click;

            // pnlReportBtn only exists once InitializeComponent has run, so these subscriptions
            // must stay after that call.
            pnlReportBtn.BtnShow.Click += BtnShow_Click;
            pnlReportBtn.BtnClose.Click += BtnClose_Click;
            pnlReportBtn.BtnExport.Click += new EventHandler(BtnExport_Click);
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// fillGrid's index checks depend on the item order of cmbType and cmbTransection set here,
        /// so reordering either Items array changes which query or filter runs.
        /// </summary>
        private void InitializeComponent() {
            this.pnlHead2 = new Panel();
            this.cmbTransection = new CustomControl.CustomComboBox();
            this.cmbType = new CustomControl.CustomComboBox();
            this.pnlReportBtn = new UserCustomControl.ucReportButton();
            this.label6 = new Label();
            this.lblDate = new Label();
            this.gridMain = new DataGridView();
            this.pnlHead2.SuspendLayout();
            ((ISupportInitialize)(this.gridMain)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlHead2
            // 
            this.pnlHead2.BackColor = Color.Gainsboro;
            this.pnlHead2.Controls.Add(this.cmbTransection);
            this.pnlHead2.Controls.Add(this.cmbType);
            this.pnlHead2.Controls.Add(this.pnlReportBtn);
            this.pnlHead2.Controls.Add(this.label6);
            this.pnlHead2.Controls.Add(this.lblDate);
            this.pnlHead2.Font = new Font("Verdana", 10.5F);
            this.pnlHead2.Location = new Point(4, 34);
            this.pnlHead2.Name = "pnlHead2";
            this.pnlHead2.Size = new Size(1008, 51);
            this.pnlHead2.TabIndex = 0;
            // 
            // cmbTransection
            // 
            this.cmbTransection.BackColor = Color.Yellow;
            this.cmbTransection.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbTransection.Font = new Font("Verdana", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.cmbTransection.FormattingEnabled = true;
            this.cmbTransection.Items.AddRange(new object[] {
            "Transection",
            "All"});
            this.cmbTransection.Location = new Point(465, 13);
            this.cmbTransection.Name = "cmbTransection";
            this.cmbTransection.Size = new Size(149, 26);
            this.cmbTransection.TabIndex = 1;
            // 
            // cmbType
            // 
            this.cmbType.BackColor = Color.Yellow;
            this.cmbType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbType.Font = new Font("Verdana", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.cmbType.FormattingEnabled = true;
            this.cmbType.Items.AddRange(new object[] {
            "All",
            "General Master",
            "Creditor Master",
            "Debtor Master"});
            this.cmbType.Location = new Point(160, 13);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new Size(204, 26);
            this.cmbType.TabIndex = 0;
            // 
            // pnlReportBtn
            // 
            this.pnlReportBtn.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.pnlReportBtn.BackColor = Color.Transparent;
            this.pnlReportBtn.Font = new Font("Verdana", 10.5F);
            this.pnlReportBtn.Location = new Point(637, 5);
            this.pnlReportBtn.Name = "pnlReportBtn";
            this.pnlReportBtn.Size = new Size(345, 41);
            this.pnlReportBtn.TabIndex = 2;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new Font("Verdana", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new Point(27, 17);
            this.label6.Name = "label6";
            this.label6.Size = new Size(130, 18);
            this.label6.TabIndex = 21;
            this.label6.Text = "Account Type :";
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Font = new Font("Verdana", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblDate.Location = new Point(391, 17);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new Size(71, 18);
            this.lblDate.TabIndex = 1;
            this.lblDate.Text = "Select :";
            // 
            // gridMain
            // 
            this.gridMain.AllowUserToAddRows = false;
            this.gridMain.AllowUserToDeleteRows = false;
            this.gridMain.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridMain.Location = new Point(1, 88);
            this.gridMain.Name = "gridMain";
            this.gridMain.Size = new Size(1014, 547);
            this.gridMain.TabIndex = 1;
            // 
            // fmListOfAccount
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.WhiteSmoke;
            this.ClientSize = new Size(1016, 640);
            this.ControlBox = false;
            this.Controls.Add(this.gridMain);
            this.Controls.Add(this.pnlHead2);
            this.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "fmListOfAccount";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Lis Of Account";
            this.Load += new EventHandler(this.fmListOfAccount_Load);
            this.Shown += new EventHandler(this.fmListOfAccount_Shown);
            this.KeyDown += new KeyEventHandler(this.fmListOfAccount_KeyDown);
            this.pnlHead2.ResumeLayout(false);
            this.pnlHead2.PerformLayout();
            ((ISupportInitialize)(this.gridMain)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// BringToFront puts the overlay above the grid, and focus goes to the Excel button so
        /// Enter triggers it.
        /// </summary>
        private void BtnExport_Click(object sender, EventArgs e) {
            pnlExport.Show();
            pnlExport.Enabled = true;
            pnlExport.BringToFront();
            pnlExport.BtnExcel.Focus();
        }

        private void BtnExcel_Click(object sender, EventArgs e) {
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Filter = AppClass.clsFileFilter.XmlFile;
            if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                // dtData is read from the grid as it stands, so the export holds whatever the last
                // Show produced, SL column included. If the dialog is cancelled, the overlay stays
                // visible.
                clsListOfAccount obj = new clsListOfAccount {
                    BNAME_ID = clsStaticMember.getFirmIdOfFirstPakaa(),
                    dtData = clsDataTableWork.GetDataTableFromGrid(gridMain),
                };
                clsSaveFiles.saveExcel(obj.genrateCsv(), saveFileDialog1.FileName);
                this.pnlExport.Hide();
                cmbType.Focus();
            }
        }

        private void BtnClose_Click(object sender, EventArgs e) {
            this.Close();
        }

        private void BtnShow_Click(object sender, EventArgs e) {
            fillGrid();
        }

        /// <summary>
        /// Called once from Load; the column names added here are the cell keys fillGrid writes to.
        /// Widths are set after the design helper runs.
        /// </summary>
        void gridColumn() {
            gridMain.Columns.Add("sl", "SL.");
            gridMain.Columns.Add("name", "Party Name");
            gridMain.Columns.Add("adr", "Address");
            gridMain.Columns.Add("city", "City");
            gridMain.Columns.Add("dist", "District");
            gridMain.Columns.Add("gstin", "GSTIN");
            gridMain.Columns.Add("mob", "Mobile");
            clsGridDesign.GridDesignReportWithoudBorder_LowFont(gridMain, true);
            gridMain.Columns["sl"].Width = 60;
            gridMain.Columns["name"].Width = 290;
            gridMain.Columns["adr"].Width = 250;
            gridMain.Columns["city"].Width = 110;
            gridMain.Columns["dist"].Width = 110;
            gridMain.Columns["gstin"].Width = 170;
            gridMain.Columns["mob"].Width = 110;
            gridMain.Columns["sl"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.ReadOnly = true;
            gridMain.AllowUserToAddRows = false;
            gridMain.AllowUserToDeleteRows = false;
        }
        /// <summary>
        /// Setting both indices here means fillGrid sees a valid selection on the first Show.
        /// </summary>
        private void fmListOfAccount_Load(object sender, EventArgs e) {
            cmbType.SelectedIndex = 0;
            cmbTransection.SelectedIndex = 0;
            gridColumn();
        }

        void fillGrid() {
            // Only rows are cleared; the columns from gridColumn are kept.
            gridMain.Rows.Clear();
            DataTable dtbl = null;
            objExt.M_ID = clsStaticMember.M_ID;
            if (cmbType.SelectedIndex == 0) {
                dtbl = objExt.getPartyListNoTransection_All();
            }
            else if (cmbType.SelectedIndex == 1) {
                // Passes a quoted, comma-separated pair of balance ids; if the creditor id were 5
                // and the debtor id 9, the argument would be '5','9'.
                dtbl = objExt.getPartyListNoTransection_Genral("'" + clsStaticMember.getBalIdByGlCode(clsBalStaticMember.SUNDRY_CREADITORS) + "','" + clsStaticMember.getBalIdByGlCode(clsBalStaticMember.SUNDRY_DEBTOR_AC) + "'");
            }
            else if (cmbType.SelectedIndex == 2) {
                // Indices 2 and 3 share one query and differ only in the BAL_ID set first.
                objExt.BAL_ID = clsStaticMember.getBalIdByGlCode(clsBalStaticMember.SUNDRY_CREADITORS);
                dtbl = objExt.getPartyListNoTransection_Debitro_Or_Creditor();
            }
            else if (cmbType.SelectedIndex == 3) {
                objExt.BAL_ID = clsStaticMember.getBalIdByGlCode(clsBalStaticMember.SUNDRY_DEBTOR_AC);
                dtbl = objExt.getPartyListNoTransection_Debitro_Or_Creditor();
            }
            if (dtbl.Rows.Count > 0)
            {
                // Refresh paints the wait panel before the loop, which holds the UI thread until
                // every row is processed.
                this.pnlWait.Show();
                this.pnlWait.BringToFront();
                this.Refresh();
                foreach (DataRow dr in dtbl.Rows) {
                    // With "Transection" selected, parties whose usage count is zero are skipped;
                    // "All" keeps every row. Each row makes its own count call.
                    if (cmbTransection.SelectedIndex == 0 && clsMasterUsesCount.getPartyCount_FAT(Convert.ToInt32(dr["ID"])) == 0) {
                        continue;
                    }
                    gridMain.Rows.Add();
                    DataGridViewRow newRow = gridMain.Rows[gridMain.Rows.Count - 1];
                    // The number comes from the row's grid index, so it stays contiguous after
                    // skips: if the second of three rows is skipped, the shown rows read 1 and 2.
                    newRow.Cells["sl"].Value = newRow.Index + 1;
                    newRow.Cells["name"].Value = dr["A_NAME"];
                    newRow.Cells["adr"].Value = dr["A_ADR"];
                    newRow.Cells["city"].Value = dr["A_CITY"];
                    newRow.Cells["dist"].Value = dr["A_DIST"];
                    newRow.Cells["gstin"].Value = dr["A_GSTIN"];
                    newRow.Cells["mob"].Value = dr["A_MOBILE"];
                }
                this.pnlWait.Hide();
            }
            else {
                // Shown only when the query returns no rows; if every row is filtered out, the
                // grid is simply left empty.
                this.ShowMessage("No Record Found.");
            }
        }

        private void fmListOfAccount_Shown(object sender, EventArgs e) {
            cmbType.Focus();
        }

        /// <summary>
        /// KeyPreview is set in InitializeComponent, so the form sees Escape even while a combo box
        /// or the grid has focus.
        /// </summary>
        private void fmListOfAccount_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Escape) {
                this.Close();
            }
        }
    }
}
