namespace GstBilling.Listing
{
    partial class fmProductListing
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblCountNrr = new System.Windows.Forms.Label();
            this.lblCount = new System.Windows.Forms.Label();
            this.gridMain = new System.Windows.Forms.DataGridView();
            this.pnlHead2 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbType = new GstBilling.CustomControl.CustomComboBox();
            this.lblCompany = new System.Windows.Forms.Label();
            this.txtCompany = new GstBilling.CustomControl.AlfaCharTxtBox();
            this.pnlReportBtn = new GstBilling.UserCustomControl.ucReportButton();
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).BeginInit();
            this.pnlHead2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblCountNrr
            // 
            this.lblCountNrr.AutoSize = true;
            this.lblCountNrr.Font = new System.Drawing.Font("Verdana", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCountNrr.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblCountNrr.Location = new System.Drawing.Point(700, 612);
            this.lblCountNrr.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblCountNrr.Name = "lblCountNrr";
            this.lblCountNrr.Size = new System.Drawing.Size(110, 23);
            this.lblCountNrr.Text = "Products :";
            // 
            // lblCount
            // 
            this.lblCount.AutoSize = true;
            this.lblCount.Font = new System.Drawing.Font("Verdana", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCount.ForeColor = System.Drawing.Color.Blue;
            this.lblCount.Location = new System.Drawing.Point(815, 612);
            this.lblCount.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(53, 23);
            this.lblCount.Text = "0";
            // 
            // gridMain
            // 
            this.gridMain.AllowUserToAddRows = false;
            this.gridMain.AllowUserToDeleteRows = false;
            this.gridMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridMain.Location = new System.Drawing.Point(7, 93);
            this.gridMain.Name = "gridMain";
            this.gridMain.Size = new System.Drawing.Size(1002, 516);
            this.gridMain.TabIndex = 9;
            // 
            // pnlHead2
            // 
            this.pnlHead2.BackColor = System.Drawing.Color.Gainsboro;
            this.pnlHead2.Controls.Add(this.label6);
            this.pnlHead2.Controls.Add(this.cmbType);
            this.pnlHead2.Controls.Add(this.lblCompany);
            this.pnlHead2.Controls.Add(this.txtCompany);
            this.pnlHead2.Controls.Add(this.pnlReportBtn);
            this.pnlHead2.Font = new System.Drawing.Font("Verdana", 10.5F);
            this.pnlHead2.Location = new System.Drawing.Point(4, 36);
            this.pnlHead2.Name = "pnlHead2";
            this.pnlHead2.Size = new System.Drawing.Size(1008, 51);
            this.pnlHead2.TabIndex = 8;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(40, 17);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 17);
            this.label6.Text = "Type :";
            // 
            // cmbType
            // 
            this.cmbType.BackColor = System.Drawing.Color.Yellow;
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.cmbType.FormattingEnabled = true;
            this.cmbType.Items.AddRange(new object[] {
            "List Only",
            "Other Information Also"});
            this.cmbType.Location = new System.Drawing.Point(94, 13);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(250, 26);
            this.cmbType.TabIndex = 0;
            // 
            // lblCompany
            // 
            this.lblCompany.AutoSize = true;
            this.lblCompany.Location = new System.Drawing.Point(360, 17);
            this.lblCompany.Name = "lblCompany";
            this.lblCompany.Size = new System.Drawing.Size(80, 17);
            this.lblCompany.Text = "Company :";
            // 
            // txtCompany
            // 
            this.txtCompany.BackColor = System.Drawing.Color.Yellow;
            this.txtCompany.Location = new System.Drawing.Point(445, 13);
            this.txtCompany.Name = "txtCompany";
            this.txtCompany.Size = new System.Drawing.Size(140, 26);
            this.txtCompany.TabIndex = 1;
            // 
            // pnlReportBtn
            // 
            this.pnlReportBtn.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlReportBtn.BackColor = System.Drawing.Color.Transparent;
            this.pnlReportBtn.Font = new System.Drawing.Font("Verdana", 10.5F);
            this.pnlReportBtn.Location = new System.Drawing.Point(590, 5);
            this.pnlReportBtn.Name = "pnlReportBtn";
            this.pnlReportBtn.Size = new System.Drawing.Size(413, 41);
            this.pnlReportBtn.TabIndex = 2;
            // 
            // fmProductListing
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(1016, 640);
            this.ControlBox = false;
            this.Controls.Add(this.lblCountNrr);
            this.Controls.Add(this.lblCount);
            this.Controls.Add(this.gridMain);
            this.Controls.Add(this.pnlHead2);
            this.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "fmProductListing";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Product Listing";
            this.Load += new System.EventHandler(this.fmProductListing_Load);
            this.Shown += new System.EventHandler(this.fmProductListing_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fmProductListing_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).EndInit();
            this.pnlHead2.ResumeLayout(false);
            this.pnlHead2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblCountNrr;
        private System.Windows.Forms.Label lblCount;
        private System.Windows.Forms.DataGridView gridMain;
        private System.Windows.Forms.Panel pnlHead2;
        private System.Windows.Forms.Label label6;
        private GstBilling.CustomControl.CustomComboBox cmbType;
        private System.Windows.Forms.Label lblCompany;
        private GstBilling.CustomControl.AlfaCharTxtBox txtCompany;
        private GstBilling.UserCustomControl.ucReportButton pnlReportBtn;
        private GstBilling.UserCustomControl.ucFormHeaderPanel pnlTitle;
        private GstBilling.UcCommon.ucPaperSize pnlPaperSize;
        private GstBilling.UcCommon.ucExport pnlExport;
    }
}
