/*
 * Shows, in a borderless window, the sale bills modified within a chosen date range. The
 * constructor wires the report panel's Show and Close buttons. Load locks the grid and applies a
 * shared column design. Shown puts focus on the start date. Show queries the sale log joined to
 * account names and binds the result to the grid, with a message when nothing matches.
 */
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.GridClass;
using System;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
namespace GstBilling.DatabaseTools
{
    public class fmSaleLog : System.Windows.Forms.Form
    {
        private IContainer components;
        private GstBilling.CustomControl.customDtTmPick dtEndDt;
        private System.Windows.Forms.Label label4;
        private GstBilling.CustomControl.customDtTmPick dtStdt;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.DataGridView gridMain;
        private System.Windows.Forms.Panel pnlHead2;
        private UserCustomControl.ucReportButton pnlReportBtn;
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.gridMain = new System.Windows.Forms.DataGridView();
            this.pnlHead2 = new System.Windows.Forms.Panel();
            this.dtEndDt = new GstBilling.CustomControl.customDtTmPick();
            this.label4 = new System.Windows.Forms.Label();
            this.dtStdt = new GstBilling.CustomControl.customDtTmPick();
            this.label5 = new System.Windows.Forms.Label();
            this.pnlReportBtn = new GstBilling.UserCustomControl.ucReportButton();
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).BeginInit();
            this.pnlHead2.SuspendLayout();
            this.SuspendLayout();
            this.gridMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridMain.Location = new System.Drawing.Point(9, 72);
            this.gridMain.Name = "gridMain";
            this.gridMain.Size = new System.Drawing.Size(999, 556);
            this.gridMain.TabIndex = 5;
            this.pnlHead2.BackColor = System.Drawing.SystemColors.Info;
            this.pnlHead2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlHead2.Controls.Add(this.dtEndDt);
            this.pnlHead2.Controls.Add(this.label4);
            this.pnlHead2.Controls.Add(this.dtStdt);
            this.pnlHead2.Controls.Add(this.label5);
            this.pnlHead2.Controls.Add(this.pnlReportBtn);
            this.pnlHead2.Font = new System.Drawing.Font("Verdana", 10.5F);
            this.pnlHead2.Location = new System.Drawing.Point(124, 17);
            this.pnlHead2.Name = "pnlHead2";
            this.pnlHead2.Size = new System.Drawing.Size(768, 49);
            this.pnlHead2.TabIndex = 8;
            this.dtEndDt.CustomFormat = "dd/MM/yyyy";
            this.dtEndDt.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtEndDt.IsMaxMin = true;
            this.dtEndDt.Location = new System.Drawing.Point(327, 11);
            this.dtEndDt.MaxDate = new System.DateTime(2050, 1, 1, 0, 0, 0, 0);
            this.dtEndDt.MinDate = new System.DateTime(2020, 1, 1, 0, 0, 0, 0);
            this.dtEndDt.Name = "dtEndDt";
            this.dtEndDt.Size = new System.Drawing.Size(115, 25);
            this.dtEndDt.TabIndex = 3;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(248, 15);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(75, 17);
            this.label4.TabIndex = 32;
            this.label4.Text = "To Date :";
            this.dtStdt.CustomFormat = "dd/MM/yyyy";
            this.dtStdt.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtStdt.IsMaxMin = true;
            this.dtStdt.Location = new System.Drawing.Point(102, 11);
            this.dtStdt.MaxDate = new System.DateTime(2050, 1, 1, 0, 0, 0, 0);
            this.dtStdt.MinDate = new System.DateTime(2020, 1, 1, 0, 0, 0, 0);
            this.dtStdt.Name = "dtStdt";
            this.dtStdt.Size = new System.Drawing.Size(115, 25);
            this.dtStdt.TabIndex = 2;
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(3, 15);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(93, 17);
            this.label5.TabIndex = 30;
            this.label5.Text = "From Date :";
            this.pnlReportBtn.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlReportBtn.BackColor = System.Drawing.Color.Transparent;
            this.pnlReportBtn.Font = new System.Drawing.Font("Verdana", 10.5F);
            this.pnlReportBtn.Location = new System.Drawing.Point(450, 6);
            this.pnlReportBtn.Name = "pnlReportBtn";
            this.pnlReportBtn.Size = new System.Drawing.Size(313, 34);
            this.pnlReportBtn.TabIndex = 8;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(1016, 640);
            this.ControlBox = false;
            this.Controls.Add(this.pnlHead2);
            this.Controls.Add(this.gridMain);
            this.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "fmSaleLog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Sale Log";
            this.Load += new System.EventHandler(this.fmSaleLog_Load);
            this.Shown += new System.EventHandler(this.fmSaleLog_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).EndInit();
            this.pnlHead2.ResumeLayout(false);
            this.pnlHead2.PerformLayout();
            this.ResumeLayout(false);
        }
        public fmSaleLog()
        {
            InitializeComponent();
            // Handlers are attached only after InitializeComponent, because the report panel and
            // its buttons do not exist before it.
            pnlReportBtn.BtnShow.Click += BtnShow_Click;
            pnlReportBtn.BtnClose.Click += BtnClose_Click;
        }
        private void BtnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void BtnShow_Click(object sender, EventArgs e)
        {
            // The upper bound is the day after the end date, compared with a strict less-than, so
            // modifications at any time on the end day are included. Dates are written as yyyyMMdd
            // with the invariant culture, so the text does not change with the machine's culture.
            DataTable dt = clsQueryClass.getDataTable("SELECT CONVERT(VARCHAR(20), SBT_LOG.F_MOD_DATE,0) AS MODIFY_DATE,MOD_NRR, CONVERT(VARCHAR(10),SBT_LOG.F_DATE,103) AS F_DATE, SBT_LOG.BILL_NO, AMS.A_NAME, SBT_LOG.CASH_CRDT, SBT_LOG.BIL_TOT_AM, SBT_LOG.BIL_TAXABL, SBT_LOG.F_COMP FROM AMS INNER JOIN SBT_LOG ON AMS.ID = SBT_LOG.AMS_ID WHERE F_MOD_DATE >= '" + dtStdt.Value.Date.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + "' AND F_MOD_DATE < '" + dtEndDt.Value.Date.AddDays(1).ToString("yyyyMMdd", CultureInfo.InvariantCulture) + "'");
            gridMain.DataSource = dt;
            // The grid is rebound before this check, so an empty result also clears rows from an
            // earlier search.
            if (dt.Rows.Count == 0)
            {
                this.ShowMessage("No Bill Modified Between Given Date.");
            }
        }
        private void fmSaleLog_Shown(object sender, EventArgs e)
        {
            dtStdt.Focus();
        }
        private void fmSaleLog_Load(object sender, EventArgs e)
        {
            // The log is view-only: editing, adding and deleting rows are turned off before the
            // shared design is applied.
            gridMain.ReadOnly = true;
            gridMain.AllowUserToAddRows = false;
            gridMain.AllowUserToDeleteRows = false;
            clsGridDesign.GridDesign_Purchase_FillColumn(gridMain, true);
        }
    }
}
