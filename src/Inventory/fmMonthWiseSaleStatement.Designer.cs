namespace GstBilling.Inventory
{
    partial class fmMonthWiseSaleStatement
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
            this.txtDivision = new GstBilling.CustomControl.AlfaCharTxtBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtProduct = new GstBilling.CustomControl.AlfaCharTxtBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtMfd = new GstBilling.CustomControl.AlfaCharTxtBox();
            this.label1 = new System.Windows.Forms.Label();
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
            this.gridMain.Location = new System.Drawing.Point(4, 111);
            this.gridMain.Name = "gridMain";
            this.gridMain.Size = new System.Drawing.Size(1008, 517);
            this.gridMain.TabIndex = 1;
            // 
            // pnlHead2
            // 
            this.pnlHead2.BackColor = System.Drawing.SystemColors.Info;
            this.pnlHead2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlHead2.Controls.Add(this.txtDivision);
            this.pnlHead2.Controls.Add(this.label6);
            this.pnlHead2.Controls.Add(this.txtProduct);
            this.pnlHead2.Controls.Add(this.label2);
            this.pnlHead2.Controls.Add(this.txtMfd);
            this.pnlHead2.Controls.Add(this.label1);
            this.pnlHead2.Controls.Add(this.pnlReportBtn);
            this.pnlHead2.Font = new System.Drawing.Font("Verdana", 10.5f);
            this.pnlHead2.Location = new System.Drawing.Point(4, 31);
            this.pnlHead2.Name = "pnlHead2";
            this.pnlHead2.Size = new System.Drawing.Size(1000, 74);
            this.pnlHead2.TabIndex = 0;
            this.pnlHead2.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlHead2_Paint);
            // 
            // txtDivision
            // 
            this.txtDivision.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDivision.Font = new System.Drawing.Font("Verdana", 11.25f, System.Drawing.FontStyle.Bold);
            this.txtDivision.IsRequired = false;
            this.txtDivision.Location = new System.Drawing.Point(869, 7);
            this.txtDivision.MaxLength = 100;
            this.txtDivision.Name = "txtDivision";
            this.txtDivision.Size = new System.Drawing.Size(90, 26);
            this.txtDivision.TabIndex = 2;
            this.txtDivision.TextChanged += new System.EventHandler(this.txtDivision_TextChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Verdana", 10.5f);
            this.label6.Location = new System.Drawing.Point(790, 11);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(73, 17);
            this.label6.TabIndex = 45;
            this.label6.Text = "Division :";
            // 
            // txtProduct
            // 
            this.txtProduct.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtProduct.Font = new System.Drawing.Font("Verdana", 11.25f, System.Drawing.FontStyle.Bold);
            this.txtProduct.IsRequired = false;
            this.txtProduct.Location = new System.Drawing.Point(114, 7);
            this.txtProduct.MaxLength = 50;
            this.txtProduct.Name = "txtProduct";
            this.txtProduct.Size = new System.Drawing.Size(335, 26);
            this.txtProduct.TabIndex = 0;
            this.txtProduct.TextChanged += new System.EventHandler(this.txtProduct_TextChanged);
            this.txtProduct.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtProduct_KeyDown);
            this.txtProduct.Validating += new System.ComponentModel.CancelEventHandler(this.txtProduct_Validating);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(39, 11);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(73, 17);
            this.label2.TabIndex = 37;
            this.label2.Text = "Product :";
            // 
            // txtMfd
            // 
            this.txtMfd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMfd.Font = new System.Drawing.Font("Verdana", 11.25f, System.Drawing.FontStyle.Bold);
            this.txtMfd.IsRequired = false;
            this.txtMfd.Location = new System.Drawing.Point(569, 7);
            this.txtMfd.MaxLength = 50;
            this.txtMfd.Name = "txtMfd";
            this.txtMfd.Size = new System.Drawing.Size(184, 26);
            this.txtMfd.TabIndex = 1;
            this.txtMfd.TextChanged += new System.EventHandler(this.txtMfd_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(482, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(85, 17);
            this.label1.TabIndex = 35;
            this.label1.Text = "Company :";
            // 
            // pnlReportBtn
            // 
            this.pnlReportBtn.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlReportBtn.BackColor = System.Drawing.Color.Transparent;
            this.pnlReportBtn.Font = new System.Drawing.Font("Verdana", 10.5f);
            this.pnlReportBtn.Location = new System.Drawing.Point(347, 35);
            this.pnlReportBtn.Name = "pnlReportBtn";
            this.pnlReportBtn.Size = new System.Drawing.Size(304, 34);
            this.pnlReportBtn.TabIndex = 3;
            // 
            // fmMonthWiseSaleStatement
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
            this.Name = "fmMonthWiseSaleStatement";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Month-Wise Sale Statement";
            this.Load += new System.EventHandler(this.fmProductPartyWiseSaleWithValue_Load);
            this.Shown += new System.EventHandler(this.fmSoldDealDetail_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fmSoldDealDetail_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).EndInit();
            this.pnlHead2.ResumeLayout(false);
            this.pnlHead2.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView gridMain;
        private System.Windows.Forms.Panel pnlHead2;
        private GstBilling.CustomControl.AlfaCharTxtBox txtMfd;
        private System.Windows.Forms.Label label1;
        private GstBilling.UserCustomControl.ucReportButton pnlReportBtn;
        private GstBilling.CustomControl.AlfaCharTxtBox txtProduct;
        private System.Windows.Forms.Label label2;
        private GstBilling.CustomControl.AlfaCharTxtBox txtDivision;
        private System.Windows.Forms.Label label6;
    }
}
