/*
 * Lists the firm's uncancelled bills of one kind within a date range, with a tick column, and
 * writes the ticked ones to a JSON file. With several firms, a firm must first be picked from a
 * panel, which sets BNAME_ID. Show fills the grid from billTable, and Make Json hands the same
 * grid to the JSON builder matching the listed kind. billTable and createJson are virtual, so a
 * derived screen can list other bills and write another file over the same layout.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.DbClass;

namespace GstBilling.GstReports.E_Invoice
{
    /// <summary>
    /// e-Invoice: the tax invoices, credit notes or debit notes of registered parties of the
    /// chosen firm and period; the ticked ones ("sel.") go into one e-invoice JSON file
    /// (clsCreateEinvJson, clsCreateEinvJsonCN, clsCreateEinvJsonDBN) for the portal's bulk upload.
    /// EwayBill.fmEwayBill is this screen on the e-way bill's bills and JSON.
    /// </summary>
    public class fmEinvoice : Form
    {
        private Panel panel1;
        protected DateTimePicker picker1;
        protected DateTimePicker picker2;
        protected ComboBox cmbType;
        private CheckBox chkAll;
        private Button btnShow;
        protected DataGridView gridMain;
        private Panel pnlFoot;
        private Button btnJson;
        private Button btnClose;
        protected UserCustomControl.ucFormHeaderPanel pnlTitle;
        private UserCustomControl.ucFirmSelectSingle pnlFirmList;
        /// <summary>
        /// The firm whose bills are listed and passed to the builders. It is set in the constructor
        /// for a single firm, or by pnlFirmList_onItemSelect.
        /// </summary>
        protected int BNAME_ID;

        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.picker1 = new DateTimePicker();
            this.picker2 = new DateTimePicker();
            this.cmbType = new ComboBox();
            this.chkAll = new CheckBox();
            this.btnShow = new Button();
            this.gridMain = new DataGridView();
            this.pnlFoot = new Panel();
            this.btnJson = new Button();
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
            this.panel1.Controls.Add(this.cmbType);
            this.panel1.Controls.Add(this.chkAll);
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
            this.cmbType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbType.Items.AddRange(new object[] { "Tax Invoice", "Credit Note", "Debit Note" });
            this.cmbType.Location = new Point(290, 8);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new Size(180, 26);
            this.cmbType.TabIndex = 2;
            this.chkAll.AutoSize = true;
            this.chkAll.Location = new Point(490, 10);
            this.chkAll.Name = "chkAll";
            this.chkAll.TabIndex = 3;
            this.chkAll.Text = "Select All";
            this.chkAll.CheckedChanged += new EventHandler(this.chkAll_CheckedChanged);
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
            // gridMain
            // 
            this.gridMain.AllowUserToAddRows = false;
            this.gridMain.AllowUserToDeleteRows = false;
            this.gridMain.Location = new Point(10, 80);
            this.gridMain.Name = "gridMain";
            this.gridMain.Size = new Size(997, 506);
            this.gridMain.TabIndex = 1;
            // 
            // pnlFoot
            // 
            this.pnlFoot.BackColor = Color.FromArgb(192, 255, 255);
            this.pnlFoot.BorderStyle = BorderStyle.FixedSingle;
            this.pnlFoot.Controls.Add(this.btnJson);
            this.pnlFoot.Controls.Add(this.btnClose);
            this.pnlFoot.Location = new Point(367, 592);
            this.pnlFoot.Name = "pnlFoot";
            this.pnlFoot.Size = new Size(282, 42);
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
            // fmEinvoice
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.WhiteSmoke;
            this.ClientSize = new Size(1016, 640);
            this.ControlBox = false;
            this.Controls.Add(this.gridMain);
            this.Controls.Add(this.pnlFoot);
            this.Controls.Add(this.panel1);
            this.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "fmEinvoice";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "e-Invoice";
            this.Load += new EventHandler(this.fmEinvoice_Load);
            this.KeyDown += new KeyEventHandler(this.fmEinvoice_KeyDown);
            this.panel1.ResumeLayout(false);
            this.pnlFoot.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public fmEinvoice()
        {
            InitializeComponent();
            pnlTitle = new UserCustomControl.ucFormHeaderPanel();
            Controls.Add(pnlTitle);
            this.pnlTitle.LblTitle.Text = "e-Invoice";

            // With more than one firm, the choice panel is centred over the form and the firm is
            // taken from it.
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
            }
        }

        private void pnlFirmList_onItemSelect(object sender, EventArgs e)
        {
            pnlTitle.LblTitle.Text = pnlTitle.LblTitle.Text + " (" + pnlFirmList.FIRM_NAME + ")";
            BNAME_ID = pnlFirmList.BNAME_ID;
            this.Enable();
            picker1.Focus();
        }

        private void fmEinvoice_Load(object sender, EventArgs e)
        {
            picker1.Value = DateTime.Today;
            picker2.Value = DateTime.Today;
            cmbType.SelectedIndex = 0;
            // Until a firm is picked the form is disabled and only the panel is enabled;
            // pnlFirmList_onItemSelect enables the form again.
            if (pnlFirmList != null && pnlFirmList.Visible)
            {
                this.Enable(false);
                pnlFirmList.Enable();
            }
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            DataTable dt = billTable();
            // The JSON builders read the tick from "sel." and the bill from "id".
            dt.Columns.Add("sel.", typeof(bool)).SetOrdinal(0);
            dt.Columns["ID"].ColumnName = "id";
            foreach (DataRow dr in dt.Rows)
            {
                dr["sel."] = chkAll.Checked;
            }
            gridMain.DataSource = dt;
            // These columns are hidden rather than removed, so their values stay in each grid row.
            gridMain.Columns["id"].Visible = false;
            gridMain.Columns["AMS_ID"].Visible = false;
            if (dt.Rows.Count == 0)
            {
                this.ShowMessage("No Record Found...");
            }
        }

        /// <summary>
        /// The bills of the period of the listed kind.
        /// </summary>
        protected virtual DataTable billTable()
        {
            DataTable dt;
            // Index 0 lists tax invoices, 1 credit notes, and any other index debit notes, in the
            // same order getJson uses. Cancelled bills are excluded for every kind.
            if (cmbType.SelectedIndex == 0)
            {
                SBT objSbt = new SBT();
                objSbt.M_ID = clsStaticMember.M_ID;
                objSbt.BNAME_ID = BNAME_ID;
                objSbt.BIL_TAXABL = clsSbtEntryMember.BIL_TAXABL_TAX_INV;
                objSbt.F_CANCEL = false;
                objSbt.F_DATE = picker1.Value.Date;
                objSbt.ENDDT = picker2.Value.Date;
                dt = objSbt.getAllTaxInvBetweenDate();
            }
            else if (cmbType.SelectedIndex == 1)
            {
                RBT objRbt = new RBT();
                objRbt.M_ID = clsStaticMember.M_ID;
                objRbt.BNAME_ID = BNAME_ID;
                objRbt.F_CANCEL = false;
                objRbt.F_DATE = picker1.Value.Date;
                objRbt.ENDDT = picker2.Value.Date;
                dt = objRbt.getAllTaxCnBetweenDateEinv();
            }
            else
            {
                DBT objDbt = new DBT();
                objDbt.M_ID = clsStaticMember.M_ID;
                objDbt.BNAME_ID = BNAME_ID;
                objDbt.F_CANCEL = false;
                objDbt.F_DATE = picker1.Value.Date;
                objDbt.ENDDT = picker2.Value.Date;
                dt = objDbt.getAllTaxDbnBetweenDate_EINV();
            }
            return dt;
        }

        private void chkAll_CheckedChanged(object sender, EventArgs e)
        {
            // The grid has no new row, so every row here is a listed bill; before Show the loop
            // does nothing.
            foreach (DataGridViewRow row in gridMain.Rows)
            {
                row.Cells["sel."].Value = chkAll.Checked;
            }
        }

        private void btnJson_Click(object sender, EventArgs e)
        {
            // Commits a tick still being edited so that the builder sees it.
            gridMain.EndEdit();
            createJson();
        }

        protected virtual void createJson()
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "Json File|*.json";
            // The dialog opens only when the grid has rows, and a file of the chosen name is
            // overwritten.
            if (gridMain.Rows.Count > 0 && sfd.ShowDialog() == DialogResult.OK)
            {
                File.WriteAllText(sfd.FileName, getJson().ToString());
                MessageBox.Show("Json Created Successfully.", "e-Invoice", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// The ticked rows as one e-invoice array, by the builder of the listed kind.
        /// </summary>
        internal StringBuilder getJson()
        {
            // The kind is read from the box at this moment, in the same index order as billTable.
            if (cmbType.SelectedIndex == 0)
            {
                return clsCreateEinvJson.getJson(gridMain, BNAME_ID);
            }
            if (cmbType.SelectedIndex == 1)
            {
                return clsCreateEinvJsonCN.getJson(gridMain, BNAME_ID);
            }
            return clsCreateEinvJsonDBN.getJson(gridMain, BNAME_ID);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void fmEinvoice_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview makes Escape close the form from any control.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }
    }
}
