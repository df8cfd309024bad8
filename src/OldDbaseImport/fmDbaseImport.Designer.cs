namespace GstBilling.OldDbaseImport
{
    partial class fmDbaseImport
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.txtDbfPath = new System.Windows.Forms.TextBox();
            this.btnBrowseDbf = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.txtYear = new System.Windows.Forms.TextBox();
            this.chkRetail = new System.Windows.Forms.CheckBox();
            this.chkMaster = new System.Windows.Forms.CheckBox();
            this.chkOpening = new System.Windows.Forms.CheckBox();
            this.chkPurchase = new System.Windows.Forms.CheckBox();
            this.chkSale = new System.Windows.Forms.CheckBox();
            this.chkAccounts = new System.Windows.Forms.CheckBox();
            this.btnImport = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            this.bgWorker = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 50);
            this.label1.Name = "label1";
            this.label1.Text = "DBF Folder";
            // 
            // txtDbfPath
            // 
            this.txtDbfPath.Location = new System.Drawing.Point(110, 47);
            this.txtDbfPath.Name = "txtDbfPath";
            this.txtDbfPath.Size = new System.Drawing.Size(300, 20);
            this.txtDbfPath.TabIndex = 1;
            // 
            // btnBrowseDbf
            // 
            this.btnBrowseDbf.Location = new System.Drawing.Point(415, 46);
            this.btnBrowseDbf.Name = "btnBrowseDbf";
            this.btnBrowseDbf.Size = new System.Drawing.Size(30, 22);
            this.btnBrowseDbf.TabIndex = 2;
            this.btnBrowseDbf.Text = "...";
            this.btnBrowseDbf.Click += new System.EventHandler(this.btnBrowseDbf_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 80);
            this.label2.Name = "label2";
            this.label2.Text = "Year (Table Suffix)";
            // 
            // txtYear
            // 
            this.txtYear.Location = new System.Drawing.Point(130, 77);
            this.txtYear.Name = "txtYear";
            this.txtYear.Size = new System.Drawing.Size(60, 20);
            this.txtYear.TabIndex = 4;
            // 
            // chkRetail
            // 
            this.chkRetail.AutoSize = true;
            this.chkRetail.Location = new System.Drawing.Point(210, 79);
            this.chkRetail.Name = "chkRetail";
            this.chkRetail.TabIndex = 5;
            this.chkRetail.Text = "Retail Data";
            // 
            // chkMaster
            // 
            this.chkMaster.AutoSize = true;
            this.chkMaster.Location = new System.Drawing.Point(30, 110);
            this.chkMaster.Name = "chkMaster";
            this.chkMaster.TabIndex = 6;
            this.chkMaster.Text = "Party, Product And Doctor Master";
            // 
            // chkOpening
            // 
            this.chkOpening.AutoSize = true;
            this.chkOpening.Location = new System.Drawing.Point(30, 135);
            this.chkOpening.Name = "chkOpening";
            this.chkOpening.TabIndex = 7;
            this.chkOpening.Text = "Opening Balance And Pending Bills";
            // 
            // chkPurchase
            // 
            this.chkPurchase.AutoSize = true;
            this.chkPurchase.Location = new System.Drawing.Point(30, 160);
            this.chkPurchase.Name = "chkPurchase";
            this.chkPurchase.TabIndex = 8;
            this.chkPurchase.Text = "Purchase And Supplier Accounts";
            // 
            // chkSale
            // 
            this.chkSale.AutoSize = true;
            this.chkSale.Location = new System.Drawing.Point(30, 185);
            this.chkSale.Name = "chkSale";
            this.chkSale.TabIndex = 9;
            this.chkSale.Text = "Sale, Returns And Realisation";
            // 
            // chkAccounts
            // 
            this.chkAccounts.AutoSize = true;
            this.chkAccounts.Location = new System.Drawing.Point(30, 210);
            this.chkAccounts.Name = "chkAccounts";
            this.chkAccounts.TabIndex = 10;
            this.chkAccounts.Text = "Cash Book And Journal";
            // 
            // btnImport
            // 
            this.btnImport.Location = new System.Drawing.Point(270, 240);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(85, 25);
            this.btnImport.TabIndex = 11;
            this.btnImport.Text = "&Import";
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(360, 240);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(85, 25);
            this.btnClose.TabIndex = 12;
            this.btnClose.Text = "&Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new System.Drawing.Point(12, 275);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(430, 20);
            // 
            // bgWorker
            // 
            this.bgWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgWorker_DoWork);
            this.bgWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgWorker_ProgressChanged);
            this.bgWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgWorker_RunWorkerCompleted);
            // 
            // fmDbaseImport
            // 
            this.ClientSize = new System.Drawing.Size(460, 305);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtDbfPath);
            this.Controls.Add(this.btnBrowseDbf);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtYear);
            this.Controls.Add(this.chkRetail);
            this.Controls.Add(this.chkMaster);
            this.Controls.Add(this.chkOpening);
            this.Controls.Add(this.chkPurchase);
            this.Controls.Add(this.chkSale);
            this.Controls.Add(this.chkAccounts);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblStatus);
            this.Name = "fmDbaseImport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "d-Base Import";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtDbfPath;
        private System.Windows.Forms.Button btnBrowseDbf;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtYear;
        private System.Windows.Forms.CheckBox chkRetail;
        private System.Windows.Forms.CheckBox chkMaster;
        private System.Windows.Forms.CheckBox chkOpening;
        private System.Windows.Forms.CheckBox chkPurchase;
        private System.Windows.Forms.CheckBox chkSale;
        private System.Windows.Forms.CheckBox chkAccounts;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblStatus;
        private System.ComponentModel.BackgroundWorker bgWorker;
    }
}
