/*
 * Shows database log entries that fall between two picked dates in a borderless form. The
 * constructor wires the report panel's Show and Close buttons, and Load builds the two grid
 * columns. Show copies both picker values into a DBLOG object, runs its between-dates query and
 * fills the grid by column name, so the columns must exist before Show runs.
 */
using GstBilling.AppClass;
using GstBilling.DbClass;
using System;
using System.Data;
using System.Windows.Forms;

namespace GstBilling.DatabaseTools
{
    public class fmDbLog : Form
    {
        #region Dispose Method ...

        private System.ComponentModel.IContainer components;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region "Generated Code"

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
            // 
            // gridMain
            // 
            this.gridMain.AllowUserToAddRows = false;
            this.gridMain.AllowUserToDeleteRows = false;
            this.gridMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridMain.Location = new System.Drawing.Point(5, 71);
            this.gridMain.Name = "gridMain";
            this.gridMain.Size = new System.Drawing.Size(1006, 553);
            this.gridMain.TabIndex = 10;
            // 
            // pnlHead2
            // 
            this.pnlHead2.BackColor = System.Drawing.SystemColors.Info;
            this.pnlHead2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlHead2.Controls.Add(this.dtEndDt);
            this.pnlHead2.Controls.Add(this.label4);
            this.pnlHead2.Controls.Add(this.dtStdt);
            this.pnlHead2.Controls.Add(this.label5);
            this.pnlHead2.Controls.Add(this.pnlReportBtn);
            this.pnlHead2.Font = new System.Drawing.Font("Verdana", 10.5F);
            this.pnlHead2.Location = new System.Drawing.Point(124, 16);
            this.pnlHead2.Name = "pnlHead2";
            this.pnlHead2.Size = new System.Drawing.Size(768, 49);
            this.pnlHead2.TabIndex = 9;
            // 
            // dtEndDt
            // 
            this.dtEndDt.CustomFormat = "dd/MM/yyyy";
            this.dtEndDt.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtEndDt.IsMaxMin = true;
            this.dtEndDt.Location = new System.Drawing.Point(327, 11);
            this.dtEndDt.MaxDate = new System.DateTime(2050, 1, 1, 0, 0, 0, 0);
            this.dtEndDt.MinDate = new System.DateTime(2020, 1, 1, 0, 0, 0, 0);
            this.dtEndDt.Name = "dtEndDt";
            this.dtEndDt.Size = new System.Drawing.Size(115, 25);
            this.dtEndDt.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(248, 15);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(75, 17);
            this.label4.TabIndex = 32;
            this.label4.Text = "To Date :";
            // 
            // dtStdt
            // 
            this.dtStdt.CustomFormat = "dd/MM/yyyy";
            this.dtStdt.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtStdt.IsMaxMin = true;
            this.dtStdt.Location = new System.Drawing.Point(102, 11);
            this.dtStdt.MaxDate = new System.DateTime(2050, 1, 1, 0, 0, 0, 0);
            this.dtStdt.MinDate = new System.DateTime(2020, 1, 1, 0, 0, 0, 0);
            this.dtStdt.Name = "dtStdt";
            this.dtStdt.Size = new System.Drawing.Size(115, 25);
            this.dtStdt.TabIndex = 2;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(3, 15);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(93, 17);
            this.label5.TabIndex = 30;
            this.label5.Text = "From Date :";
            // 
            // pnlReportBtn
            // 
            this.pnlReportBtn.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlReportBtn.BackColor = System.Drawing.Color.Transparent;
            this.pnlReportBtn.Font = new System.Drawing.Font("Verdana", 10.5F);
            this.pnlReportBtn.Location = new System.Drawing.Point(450, 6);
            this.pnlReportBtn.Name = "pnlReportBtn";
            this.pnlReportBtn.Size = new System.Drawing.Size(313, 34);
            this.pnlReportBtn.TabIndex = 8;
            // 
            // fmDbLog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(1016, 640);
            this.ControlBox = false;
            this.Controls.Add(this.gridMain);
            this.Controls.Add(this.pnlHead2);
            this.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "fmDbLog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DB Log";
            this.Load += new System.EventHandler(this.fmDbLog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).EndInit();
            this.pnlHead2.ResumeLayout(false);
            this.pnlHead2.PerformLayout();
            this.ResumeLayout(false);
        }

        private DataGridView gridMain;
        private System.Windows.Forms.Panel pnlHead2;
        private GstBilling.CustomControl.customDtTmPick dtEndDt;
        private System.Windows.Forms.Label label4;
        private GstBilling.CustomControl.customDtTmPick dtStdt;
        private System.Windows.Forms.Label label5;
        private UserCustomControl.ucReportButton pnlReportBtn;
        #endregion



        /// <summary>
        /// Shared query object whose F_DATE and ENDDT are overwritten on every Show click before it
        /// queries.
        /// </summary>
        DBLOG objDbLog = new DBLOG();
        public fmDbLog()
        {
            InitializeComponent();
            pnlReportBtn.BtnShow.Click += BtnShow_Click;
            pnlReportBtn.BtnClose.Click += BtnClose_Click;
        }//End Constructor

        /// <summary>
        /// Runs once from Load; a second call would add duplicate "date" and "log" columns.
        /// </summary>
        void gridCol()
        {
            gridMain.Columns.Add("date", "Date/Time");
            gridMain.Columns.Add("log", "Log");
            gridMain.Columns["date"].Width = 210;
            gridMain.Columns["log"].Width = 770;
            GridClass.clsGridDesign.GridDesign_Purchase(gridMain, true);
            // Set after the shared design call, so these values are the last ones applied.
            gridMain.AllowUserToAddRows = false;
            gridMain.AllowUserToDeleteRows = false;
        }
        #region Button Event ...

        private void BtnClose_Click(object sender, EventArgs e)
        {
            Close();
        }//End Method.

        private void BtnShow_Click(object sender, EventArgs e)
        {
            // Clearing first keeps grid row indexes in step with the DataTable row indexes used
            // below.
            gridMain.Rows.Clear();
            objDbLog.F_DATE = dtStdt.Value;
            objDbLog.ENDDT = dtEndDt.Value;
            DataTable dt = objDbLog.SelectAllDBLOGBetweenDate();
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    gridMain.Rows.Add();
                    // F_DATE text is parsed by clsDate, then shown as day, short month name, year
                    // and 12-hour time.
                    gridMain.Rows[i].Cells["date"].Value = clsDate.getDateFormStr_American(dt.Rows[i]["F_DATE"].ToString()).ToString("dd/MMM/yyyy h:mm tt");
                    gridMain.Rows[i].Cells["log"].Value = dt.Rows[i]["F_LOG"];
                }
            }
            else
            {
                // An empty result leaves the grid cleared and only shows a warning.
                MessageBox.Show("No Log Found.", "DB Log", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        #endregion

        private void fmDbLog_Load(object sender, EventArgs e)
        {
            gridCol();
        }
    }
}
