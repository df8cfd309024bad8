/*
 * Lists SBT bills between two picked dates for the current M_ID, each with a Delete button, and
 * deletes the clicked bill after a Yes confirmation. The constructor hooks the Show and Close
 * buttons of the report-button panel. Load builds the grid columns once. Each Show, and each
 * completed delete, calls fillGrid, which clears only the rows and refills them from the database,
 * so the serial numbers are rebuilt every time.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.Entry;
using GstBilling.DbClass;
using GstBilling.GridClass;

namespace GstBilling.DatabaseTools
{
    public class fmDeleteBill : Form
    {
        Entry.clsSaleExtension objSaleExt = new clsSaleExtension();
        /// <summary>
        /// Holds only the ID of the clicked bill between reading it from the grid and passing it to
        /// deleteBill.
        /// </summary>
        SBT objSbt = new SBT();
       private IContainer components;
        private Panel pnlHead2;
        private CustomControl.customDtTmPick dtEndDt;
        private Label label4;
        private CustomControl.customDtTmPick dtStdt;
        private Label label5;
        private UserCustomControl.ucReportButton pnlReportBtn;
        private DataGridView gridDeleteBill;
        public fmDeleteBill()
        {
            InitializeComponent();
            // These handlers are attached after InitializeComponent, because pnlReportBtn does not
            // exist until that call creates it.
            pnlReportBtn.BtnShow.Click += BtnShow_Click;
            pnlReportBtn.BtnClose.Click += BtnClose_Click;
        }

        private void fmDeleteBill_Load(object sender, EventArgs e)
        {
            gridColumnDeleteBill();
        }

        /// <summary>
        /// Must run once only, since a second run would add duplicate columns. Cells are reached by
        /// column name, so the order can change without breaking fillGrid.
        /// </summary>
        private void gridColumnDeleteBill()
        {
            gridDeleteBill.Columns.Add("sl", "Sl.");
            gridDeleteBill.Columns.Add("billNo", "Bill No.");
            gridDeleteBill.Columns.Add("date", "Date");
            gridDeleteBill.Columns.Add("pname", "Party Name/Address");
            // The click handler recognises this column only by the Name "Delete".
            clsGridAddColumn.ButtonColumnInsert(gridDeleteBill, 4, "Delete");
            // Hidden column holding SBT.ID, which the Delete click reads back.
            gridDeleteBill.Columns.Add("id", "");

            clsGridDesign.GridDesignReportWithoudBorder_LowFont(gridDeleteBill, false);
            gridDeleteBill.ReadOnly = true;
            gridDeleteBill.Columns["sl"].Width = 40;
            gridDeleteBill.Columns["billNo"].Width = 100;
            gridDeleteBill.Columns["date"].Width = 110;
            gridDeleteBill.Columns["pname"].Width = 600;
            gridDeleteBill.Columns["id"].Visible = false;
            gridDeleteBill.Columns["sl"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridDeleteBill.DefaultCellStyle.BackColor = Color.FromArgb(242, 255, 240);

        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void BtnShow_Click(object sender, EventArgs e)
        {
            DateTime dt = dtEndDt.Value;
            // Only the date parts are compared, so the same day for both pickers is accepted,
            // while an end date before the start is rejected.
            if (dt.Date < dtStdt.Value.Date)
            {
                this.ShowMessage("Please Fill Valid Date.");
                this.dtEndDt.Focus();
                return;
            }

            fillGrid();
        }

        private void fillGrid()
        {
            // Clearing first keeps a repeated Show, or the refill after a delete, from appending
            // duplicate rows.
            gridDeleteBill.Rows.Clear();
            StringBuilder query = new StringBuilder();
            // Style 103 makes the date text dd/mm/yyyy. The party column joins name and address
            // with ", ".
            query.Append("SELECT SBT.ID,SBT.BILL_NO,CONVERT(VARCHAR(10),SBT.F_DATE,103) AS F_DATE, (AMS.A_NAME+', '+AMS.A_ADR) AS ADR FROM   SBT INNER JOIN AMS ON SBT.AMS_ID = AMS.ID ");
            query.Append(" WHERE ");
            query.Append(" SBT.F_DATE BETWEEN '" + dtStdt.Value.Date + "' AND '" + dtEndDt.Value.Date + "'");
            query.Append(" AND SBT.M_ID='" + clsStaticMember.M_ID + "'");
            // Highest ID first, so the latest bills appear at the top.
            query.Append(" ORDER BY SBT.ID DESC");
            DataTable dtb = DbClass.clsQueryClass.getDataTable(query.ToString());
            if (dtb.Rows.Count > 0)
            {
                for (int i = 0; i < dtb.Rows.Count; i++)
                {
                    DataRow dr = dtb.Rows[i];
                    gridDeleteBill.Rows.Add();
                    // AllowUserToAddRows is false, so there is no blank new-row slot and Count - 1
                    // is the row just added.
                    DataGridViewRow row = gridDeleteBill.Rows[gridDeleteBill.Rows.Count - 1];
                    row.Cells["sl"].Value = i + 1;
                    row.Cells["billNo"].Value = dr["BILL_NO"];
                    row.Cells["date"].Value = dr["F_DATE"];
                    row.Cells["pname"].Value = dr["ADR"];
                    row.Cells["id"].Value = dr["ID"];
                }

                gridDeleteBill.Focus();
            }
           else
            {
                this.ShowMessage("There Are No Bill Found Between Date.");
            }
            
        }

        private void gridDeleteBill_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            string nm = gridDeleteBill.Columns[e.ColumnIndex].Name;
            // RowIndex is -1 for the header, so a header click is ignored.
            if (nm == "Delete" && e.RowIndex >= 0)
            {
                // The id is read from the clicked row before the user is asked to confirm.
                objSbt.ID = Convert.ToInt32(gridDeleteBill.Rows[e.RowIndex].Cells["id"].Value);
                DialogResult result = MessageBox.Show("Are You Sure Want To Delete This Bill?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result== System.Windows.Forms.DialogResult.Yes)
                {
                    objSaleExt.deleteBill(objSbt.ID, false);
                    // The refill removes the deleted bill and renumbers the serial column.
                    fillGrid();
                }
               
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pnlHead2 = new System.Windows.Forms.Panel();
            this.dtEndDt = new GstBilling.CustomControl.customDtTmPick();
            this.label4 = new System.Windows.Forms.Label();
            this.dtStdt = new GstBilling.CustomControl.customDtTmPick();
            this.label5 = new System.Windows.Forms.Label();
            this.pnlReportBtn = new GstBilling.UserCustomControl.ucReportButton();
            this.gridDeleteBill = new System.Windows.Forms.DataGridView();
            this.pnlHead2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridDeleteBill)).BeginInit();
            this.SuspendLayout();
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
            this.pnlHead2.Font = new System.Drawing.Font("Verdana", 10.5f);
            this.pnlHead2.Location = new System.Drawing.Point(124, 20);
            this.pnlHead2.Name = "pnlHead2";
            this.pnlHead2.Size = new System.Drawing.Size(768, 49);
            this.pnlHead2.TabIndex = 7;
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
            this.pnlReportBtn.Font = new System.Drawing.Font("Verdana", 10.5f);
            this.pnlReportBtn.Location = new System.Drawing.Point(450, 6);
            this.pnlReportBtn.Name = "pnlReportBtn";
            this.pnlReportBtn.Size = new System.Drawing.Size(313, 34);
            this.pnlReportBtn.TabIndex = 8;
            // 
            // gridDeleteBill
            // 
            this.gridDeleteBill.AllowUserToAddRows = false;
            this.gridDeleteBill.AllowUserToDeleteRows = false;
            this.gridDeleteBill.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridDeleteBill.Location = new System.Drawing.Point(25, 75);
            this.gridDeleteBill.Name = "gridDeleteBill";
            this.gridDeleteBill.Size = new System.Drawing.Size(966, 553);
            this.gridDeleteBill.TabIndex = 8;
            this.gridDeleteBill.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridDeleteBill_CellContentClick);
            // 
            // fmDeleteBill
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(1016, 640);
            this.ControlBox = false;
            this.Controls.Add(this.gridDeleteBill);
            this.Controls.Add(this.pnlHead2);
            this.Font = new System.Drawing.Font("Verdana", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "fmDeleteBill";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Delete Sale Bill";
            this.Load += new System.EventHandler(this.fmDeleteBill_Load);
            this.pnlHead2.ResumeLayout(false);
            this.pnlHead2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridDeleteBill)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
