namespace GstBilling.DayBook
{
    partial class fmSaleCumPurchaseChart
    {
        private System.ComponentModel.IContainer components = null;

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
            this.gridMain = new System.Windows.Forms.DataGridView();
            this.pnlHead2 = new System.Windows.Forms.Panel();
            this.cmbSaleType = new GstBilling.CustomControl.CustomComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.pnlReportBtn = new GstBilling.UserCustomControl.ucReportButton();
            this.cmbLocalExup = new GstBilling.CustomControl.CustomComboBox();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).BeginInit();
            this.pnlHead2.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridMain
            // 
            this.gridMain.AllowUserToAddRows = false;
            this.gridMain.AllowUserToDeleteRows = false;
            this.gridMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridMain.Location = new System.Drawing.Point(4, 81);
            this.gridMain.Name = "gridMain";
            this.gridMain.Size = new System.Drawing.Size(1008, 436);
            this.gridMain.TabIndex = 3;
            // 
            // pnlHead2
            // 
            this.pnlHead2.BackColor = System.Drawing.SystemColors.Info;
            this.pnlHead2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlHead2.Controls.Add(this.cmbSaleType);
            this.pnlHead2.Controls.Add(this.label6);
            this.pnlHead2.Controls.Add(this.pnlReportBtn);
            this.pnlHead2.Controls.Add(this.cmbLocalExup);
            this.pnlHead2.Controls.Add(this.label1);
            this.pnlHead2.Font = new System.Drawing.Font("Verdana", 10.5F);
            this.pnlHead2.Location = new System.Drawing.Point(50, 33);
            this.pnlHead2.Name = "pnlHead2";
            this.pnlHead2.Size = new System.Drawing.Size(916, 44);
            this.pnlHead2.TabIndex = 2;
            // 
            // cmbSaleType
            // 
            this.cmbSaleType.BackColor = System.Drawing.Color.Yellow;
            this.cmbSaleType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSaleType.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.cmbSaleType.FormattingEnabled = true;
            this.cmbSaleType.Items.AddRange(new object[] {
            "Sale",
            "Outward"});
            this.cmbSaleType.Location = new System.Drawing.Point(108, 9);
            this.cmbSaleType.Name = "cmbSaleType";
            this.cmbSaleType.Size = new System.Drawing.Size(125, 26);
            this.cmbSaleType.TabIndex = 41;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(18, 13);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(87, 17);
            this.label6.TabIndex = 42;
            this.label6.Text = "Sale Type :";
            // 
            // pnlReportBtn
            // 
            this.pnlReportBtn.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlReportBtn.BackColor = System.Drawing.Color.Transparent;
            this.pnlReportBtn.Font = new System.Drawing.Font("Verdana", 10.5F);
            this.pnlReportBtn.Location = new System.Drawing.Point(494, 4);
            this.pnlReportBtn.Name = "pnlReportBtn";
            this.pnlReportBtn.Size = new System.Drawing.Size(403, 34);
            this.pnlReportBtn.TabIndex = 6;
            // 
            // cmbLocalExup
            // 
            this.cmbLocalExup.BackColor = System.Drawing.Color.Yellow;
            this.cmbLocalExup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLocalExup.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.cmbLocalExup.FormattingEnabled = true;
            this.cmbLocalExup.Items.AddRange(new object[] {
            "Intra State",
            "Inter State"});
            this.cmbLocalExup.Location = new System.Drawing.Point(365, 9);
            this.cmbLocalExup.Name = "cmbLocalExup";
            this.cmbLocalExup.Size = new System.Drawing.Size(117, 26);
            this.cmbLocalExup.TabIndex = 2;
            this.cmbLocalExup.SelectedIndexChanged += new System.EventHandler(this.cmbLocalExup_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(257, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(105, 17);
            this.label1.TabIndex = 40;
            this.label1.Text = "Choose One :";
            // 
            // fmSaleCumPurchaseChart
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
            this.Name = "fmSaleCumPurchaseChart";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Sale Cum Purchase Chart";
            this.Load += new System.EventHandler(this.fmMonthlySale_Load);
            this.Shown += new System.EventHandler(this.fmSaleCumPurchaseChart_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fmSaleCumPurchaseChart_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).EndInit();
            this.pnlHead2.ResumeLayout(false);
            this.pnlHead2.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView gridMain;
        private System.Windows.Forms.Panel pnlHead2;
        private GstBilling.UserCustomControl.ucReportButton pnlReportBtn;
        private GstBilling.CustomControl.CustomComboBox cmbLocalExup;
        private System.Windows.Forms.Label label1;
        private GstBilling.CustomControl.CustomComboBox cmbSaleType;
        private System.Windows.Forms.Label label6;
    }
}
