namespace GstBilling.Listing
{
    partial class fmProductListingSaltWise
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
            this.txtCompany = new GstBilling.CustomControl.AlfaCharTxtBox();
            this.cmbType = new GstBilling.CustomControl.CustomComboBox();
            this.pnlReportBtn = new GstBilling.UserCustomControl.ucReportButton();
            this.label6 = new System.Windows.Forms.Label();
            this.lblDate = new System.Windows.Forms.Label();
            this.txtSalt = new GstBilling.CustomControl.AlfaCharTxtBox();
            this.lblSalt = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).BeginInit();
            this.pnlHead2.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridMain
            // 
            this.gridMain.AllowUserToAddRows = false;
            this.gridMain.AllowUserToDeleteRows = false;
            this.gridMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridMain.Location = new System.Drawing.Point(1, 108);
            this.gridMain.Name = "gridMain";
            this.gridMain.Size = new System.Drawing.Size(1014, 532);
            this.gridMain.TabIndex = 0;
            // 
            // pnlHead2
            // 
            this.pnlHead2.BackColor = System.Drawing.Color.Gainsboro;
            this.pnlHead2.Controls.Add(this.txtSalt);
            this.pnlHead2.Controls.Add(this.lblSalt);
            this.pnlHead2.Controls.Add(this.txtCompany);
            this.pnlHead2.Controls.Add(this.cmbType);
            this.pnlHead2.Controls.Add(this.pnlReportBtn);
            this.pnlHead2.Controls.Add(this.label6);
            this.pnlHead2.Controls.Add(this.lblDate);
            this.pnlHead2.Font = new System.Drawing.Font("Verdana", 10.5F);
            this.pnlHead2.Location = new System.Drawing.Point(4, 32);
            this.pnlHead2.Name = "pnlHead2";
            this.pnlHead2.Size = new System.Drawing.Size(1008, 73);
            this.pnlHead2.TabIndex = 0;
            // 
            // txtCompany
            // 
            this.txtCompany.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCompany.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCompany.IsRequired = false;
            this.txtCompany.Location = new System.Drawing.Point(158, 6);
            this.txtCompany.Name = "txtCompany";
            this.txtCompany.Size = new System.Drawing.Size(228, 26);
            this.txtCompany.TabIndex = 0;
            // 
            // cmbType
            // 
            this.cmbType.BackColor = System.Drawing.Color.Yellow;
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbType.FormattingEnabled = true;
            this.cmbType.Items.AddRange(new object[] {
            "List Only",
            "Other Information Also"});
            this.cmbType.Location = new System.Drawing.Point(482, 6);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(185, 26);
            this.cmbType.TabIndex = 1;
            this.cmbType.SelectedIndexChanged += new System.EventHandler(this.cmbType_SelectedIndexChanged);
            // 
            // pnlReportBtn
            // 
            this.pnlReportBtn.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlReportBtn.BackColor = System.Drawing.Color.Transparent;
            this.pnlReportBtn.Font = new System.Drawing.Font("Verdana", 10.5F);
            this.pnlReportBtn.Location = new System.Drawing.Point(698, 33);
            this.pnlReportBtn.Name = "pnlReportBtn";
            this.pnlReportBtn.Size = new System.Drawing.Size(301, 34);
            this.pnlReportBtn.TabIndex = 3;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 10);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(144, 17);
            this.label6.TabIndex = 21;
            this.label6.Text = "Product Company :";
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Location = new System.Drawing.Point(417, 10);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(61, 17);
            this.lblDate.TabIndex = 1;
            this.lblDate.Text = "Select :";
            // 
            // txtSalt
            // 
            this.txtSalt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSalt.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSalt.IsRequired = false;
            this.txtSalt.Location = new System.Drawing.Point(159, 37);
            this.txtSalt.MaxLength = 50;
            this.txtSalt.Name = "txtSalt";
            this.txtSalt.Size = new System.Drawing.Size(511, 26);
            this.txtSalt.TabIndex = 2;
            this.txtSalt.TextChanged += new System.EventHandler(this.txtSalt_TextChanged);
            this.txtSalt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSalt_KeyDown);
            this.txtSalt.Validating += new System.ComponentModel.CancelEventHandler(this.txtSalt_Validating);
            // 
            // lblSalt
            // 
            this.lblSalt.AutoSize = true;
            this.lblSalt.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSalt.Location = new System.Drawing.Point(106, 40);
            this.lblSalt.Name = "lblSalt";
            this.lblSalt.Size = new System.Drawing.Size(48, 18);
            this.lblSalt.TabIndex = 102;
            this.lblSalt.Text = "Salt :";
            // 
            // fmProductListingSaltWise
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
            this.Name = "fmProductListingSaltWise";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Product Listing Salt Wise";
            this.Load += new System.EventHandler(this.fmProductListing_Load);
            this.Shown += new System.EventHandler(this.fmProductListing_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fmProductListing_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).EndInit();
            this.pnlHead2.ResumeLayout(false);
            this.pnlHead2.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.DataGridView gridMain;
        private System.Windows.Forms.Panel pnlHead2;
        private GstBilling.CustomControl.CustomComboBox cmbType;
        private GstBilling.UserCustomControl.ucReportButton pnlReportBtn;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblDate;
        private GstBilling.CustomControl.AlfaCharTxtBox txtCompany;
        private GstBilling.CustomControl.AlfaCharTxtBox txtSalt;
        private System.Windows.Forms.Label lblSalt;
    }
}
