namespace GstBilling.Setting
{
    partial class fmApplicationSetting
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
            this.lblAppType = new System.Windows.Forms.Label();
            this.cmbAppType = new System.Windows.Forms.ComboBox();
            this.lblFirm = new System.Windows.Forms.Label();
            this.cmbFirm = new System.Windows.Forms.ComboBox();
            this.chkSaleGstRate = new System.Windows.Forms.CheckBox();
            this.chkCrDiff = new System.Windows.Forms.CheckBox();
            this.chkPurPDeal = new System.Windows.Forms.CheckBox();
            this.chkPurSDeal = new System.Windows.Forms.CheckBox();
            this.chkSaleDeal = new System.Windows.Forms.CheckBox();
            this.chkSlfBrkg = new System.Windows.Forms.CheckBox();
            this.chkUnsaleble = new System.Windows.Forms.CheckBox();
            this.chkPlnPurchase = new System.Windows.Forms.CheckBox();
            this.chkPlnSale = new System.Windows.Forms.CheckBox();
            this.chkPlnCn = new System.Windows.Forms.CheckBox();
            this.chkPlnDn = new System.Windows.Forms.CheckBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblAppType
            // 
            this.lblAppType.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblAppType.Location = new System.Drawing.Point(20, 20);
            this.lblAppType.Name = "lblAppType";
            this.lblAppType.Size = new System.Drawing.Size(150, 20);
            this.lblAppType.TabIndex = 0;
            this.lblAppType.Text = "Application Type";
            // 
            // cmbAppType
            // 
            this.cmbAppType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAppType.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.cmbAppType.Location = new System.Drawing.Point(180, 17);
            this.cmbAppType.Name = "cmbAppType";
            this.cmbAppType.Size = new System.Drawing.Size(250, 23);
            this.cmbAppType.TabIndex = 1;
            // 
            // lblFirm
            // 
            this.lblFirm.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblFirm.Location = new System.Drawing.Point(20, 52);
            this.lblFirm.Name = "lblFirm";
            this.lblFirm.Size = new System.Drawing.Size(150, 20);
            this.lblFirm.TabIndex = 2;
            this.lblFirm.Text = "Default Firm";
            // 
            // cmbFirm
            // 
            this.cmbFirm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFirm.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.cmbFirm.Location = new System.Drawing.Point(180, 49);
            this.cmbFirm.Name = "cmbFirm";
            this.cmbFirm.Size = new System.Drawing.Size(250, 23);
            this.cmbFirm.TabIndex = 3;
            // 
            // chkSaleGstRate
            // 
            this.chkSaleGstRate.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.chkSaleGstRate.Location = new System.Drawing.Point(20, 88);
            this.chkSaleGstRate.Name = "chkSaleGstRate";
            this.chkSaleGstRate.Size = new System.Drawing.Size(210, 24);
            this.chkSaleGstRate.TabIndex = 4;
            this.chkSaleGstRate.Text = "GST Rate In Sale";
            // 
            // chkCrDiff
            // 
            this.chkCrDiff.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.chkCrDiff.Location = new System.Drawing.Point(240, 88);
            this.chkCrDiff.Name = "chkCrDiff";
            this.chkCrDiff.Size = new System.Drawing.Size(210, 24);
            this.chkCrDiff.TabIndex = 5;
            this.chkCrDiff.Text = "Credit Difference";
            // 
            // chkPurPDeal
            // 
            this.chkPurPDeal.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.chkPurPDeal.Location = new System.Drawing.Point(20, 116);
            this.chkPurPDeal.Name = "chkPurPDeal";
            this.chkPurPDeal.Size = new System.Drawing.Size(210, 24);
            this.chkPurPDeal.TabIndex = 6;
            this.chkPurPDeal.Text = "Purchase Deal In Purchase";
            // 
            // chkPurSDeal
            // 
            this.chkPurSDeal.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.chkPurSDeal.Location = new System.Drawing.Point(240, 116);
            this.chkPurSDeal.Name = "chkPurSDeal";
            this.chkPurSDeal.Size = new System.Drawing.Size(210, 24);
            this.chkPurSDeal.TabIndex = 7;
            this.chkPurSDeal.Text = "Sale Deal In Purchase";
            // 
            // chkSaleDeal
            // 
            this.chkSaleDeal.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.chkSaleDeal.Location = new System.Drawing.Point(20, 144);
            this.chkSaleDeal.Name = "chkSaleDeal";
            this.chkSaleDeal.Size = new System.Drawing.Size(210, 24);
            this.chkSaleDeal.TabIndex = 8;
            this.chkSaleDeal.Text = "Deal In Sale";
            // 
            // chkSlfBrkg
            // 
            this.chkSlfBrkg.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.chkSlfBrkg.Location = new System.Drawing.Point(240, 144);
            this.chkSlfBrkg.Name = "chkSlfBrkg";
            this.chkSlfBrkg.Size = new System.Drawing.Size(210, 24);
            this.chkSlfBrkg.TabIndex = 9;
            this.chkSlfBrkg.Text = "Self Breakage";
            // 
            // chkUnsaleble
            // 
            this.chkUnsaleble.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.chkUnsaleble.Location = new System.Drawing.Point(20, 172);
            this.chkUnsaleble.Name = "chkUnsaleble";
            this.chkUnsaleble.Size = new System.Drawing.Size(210, 24);
            this.chkUnsaleble.TabIndex = 10;
            this.chkUnsaleble.Text = "Unsaleable Goods";
            // 
            // chkPlnPurchase
            // 
            this.chkPlnPurchase.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.chkPlnPurchase.Location = new System.Drawing.Point(240, 172);
            this.chkPlnPurchase.Name = "chkPlnPurchase";
            this.chkPlnPurchase.Size = new System.Drawing.Size(210, 24);
            this.chkPlnPurchase.TabIndex = 11;
            this.chkPlnPurchase.Text = "Plain Purchase";
            // 
            // chkPlnSale
            // 
            this.chkPlnSale.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.chkPlnSale.Location = new System.Drawing.Point(20, 200);
            this.chkPlnSale.Name = "chkPlnSale";
            this.chkPlnSale.Size = new System.Drawing.Size(210, 24);
            this.chkPlnSale.TabIndex = 12;
            this.chkPlnSale.Text = "Plain Sale";
            // 
            // chkPlnCn
            // 
            this.chkPlnCn.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.chkPlnCn.Location = new System.Drawing.Point(240, 200);
            this.chkPlnCn.Name = "chkPlnCn";
            this.chkPlnCn.Size = new System.Drawing.Size(210, 24);
            this.chkPlnCn.TabIndex = 13;
            this.chkPlnCn.Text = "Plain Credit Note";
            // 
            // chkPlnDn
            // 
            this.chkPlnDn.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.chkPlnDn.Location = new System.Drawing.Point(20, 228);
            this.chkPlnDn.Name = "chkPlnDn";
            this.chkPlnDn.Size = new System.Drawing.Size(210, 24);
            this.chkPlnDn.TabIndex = 14;
            this.chkPlnDn.Text = "Plain Debit Note";
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.Gold;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSave.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnSave.Location = new System.Drawing.Point(180, 266);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 30);
            this.btnSave.TabIndex = 15;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Gold;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnClose.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnClose.Location = new System.Drawing.Point(300, 266);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 30);
            this.btnClose.TabIndex = 16;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblStatus.ForeColor = System.Drawing.Color.Maroon;
            this.lblStatus.Location = new System.Drawing.Point(20, 306);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(420, 22);
            this.lblStatus.TabIndex = 17;
            // 
            // fmApplicationSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(464, 341);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.chkPlnDn);
            this.Controls.Add(this.chkPlnCn);
            this.Controls.Add(this.chkPlnSale);
            this.Controls.Add(this.chkPlnPurchase);
            this.Controls.Add(this.chkUnsaleble);
            this.Controls.Add(this.chkSlfBrkg);
            this.Controls.Add(this.chkSaleDeal);
            this.Controls.Add(this.chkPurSDeal);
            this.Controls.Add(this.chkPurPDeal);
            this.Controls.Add(this.chkCrDiff);
            this.Controls.Add(this.chkSaleGstRate);
            this.Controls.Add(this.cmbFirm);
            this.Controls.Add(this.lblFirm);
            this.Controls.Add(this.cmbAppType);
            this.Controls.Add(this.lblAppType);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "fmApplicationSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Application Settings";
            this.Load += new System.EventHandler(this.fmApplicationSetting_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblAppType;
        private System.Windows.Forms.ComboBox cmbAppType;
        private System.Windows.Forms.Label lblFirm;
        private System.Windows.Forms.ComboBox cmbFirm;
        private System.Windows.Forms.CheckBox chkSaleGstRate;
        private System.Windows.Forms.CheckBox chkCrDiff;
        private System.Windows.Forms.CheckBox chkPurPDeal;
        private System.Windows.Forms.CheckBox chkPurSDeal;
        private System.Windows.Forms.CheckBox chkSaleDeal;
        private System.Windows.Forms.CheckBox chkSlfBrkg;
        private System.Windows.Forms.CheckBox chkUnsaleble;
        private System.Windows.Forms.CheckBox chkPlnPurchase;
        private System.Windows.Forms.CheckBox chkPlnSale;
        private System.Windows.Forms.CheckBox chkPlnCn;
        private System.Windows.Forms.CheckBox chkPlnDn;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblStatus;
    }
}
