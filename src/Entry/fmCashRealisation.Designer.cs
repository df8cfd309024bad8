namespace GstBilling.Entry
{
    partial class fmCashRealisation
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
            this.lblFirm = new System.Windows.Forms.Label();
            this.cmbFirm = new System.Windows.Forms.ComboBox();
            this.lblBillNo = new System.Windows.Forms.Label();
            this.txtBillNo = new System.Windows.Forms.TextBox();
            this.btnFind = new System.Windows.Forms.Button();
            this.lblPartyNarr = new System.Windows.Forms.Label();
            this.lblParty = new System.Windows.Forms.Label();
            this.lblBalanceNarr = new System.Windows.Forms.Label();
            this.lblBalance = new System.Windows.Forms.Label();
            this.lblDate = new System.Windows.Forms.Label();
            this.dtDate = new System.Windows.Forms.DateTimePicker();
            this.lblAmount = new System.Windows.Forms.Label();
            this.txtAmount = new System.Windows.Forms.TextBox();
            this.lblDisc = new System.Windows.Forms.Label();
            this.txtDisc = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblFirm
            // 
            this.lblFirm.AutoSize = true;
            this.lblFirm.Location = new System.Drawing.Point(12, 15);
            this.lblFirm.Name = "lblFirm";
            this.lblFirm.Text = "Firm :";
            // 
            // cmbFirm
            // 
            this.cmbFirm.Location = new System.Drawing.Point(130, 12);
            this.cmbFirm.Name = "cmbFirm";
            this.cmbFirm.Size = new System.Drawing.Size(260, 24);
            this.cmbFirm.TabIndex = 1;
            this.cmbFirm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lblBillNo
            // 
            this.lblBillNo.AutoSize = true;
            this.lblBillNo.Location = new System.Drawing.Point(12, 48);
            this.lblBillNo.Name = "lblBillNo";
            this.lblBillNo.Text = "Bill No. :";
            // 
            // txtBillNo
            // 
            this.txtBillNo.Location = new System.Drawing.Point(130, 45);
            this.txtBillNo.Name = "txtBillNo";
            this.txtBillNo.Size = new System.Drawing.Size(150, 24);
            this.txtBillNo.TabIndex = 3;
            // 
            // btnFind
            // 
            this.btnFind.Location = new System.Drawing.Point(290, 43);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(80, 28);
            this.btnFind.TabIndex = 4;
            this.btnFind.Text = "&Find";
            // 
            // lblPartyNarr
            // 
            this.lblPartyNarr.AutoSize = true;
            this.lblPartyNarr.Location = new System.Drawing.Point(12, 81);
            this.lblPartyNarr.Name = "lblPartyNarr";
            this.lblPartyNarr.Text = "Party :";
            // 
            // lblParty
            // 
            this.lblParty.AutoSize = true;
            this.lblParty.Location = new System.Drawing.Point(130, 81);
            this.lblParty.Name = "lblParty";
            this.lblParty.Text = "";
            // 
            // lblBalanceNarr
            // 
            this.lblBalanceNarr.AutoSize = true;
            this.lblBalanceNarr.Location = new System.Drawing.Point(12, 110);
            this.lblBalanceNarr.Name = "lblBalanceNarr";
            this.lblBalanceNarr.Text = "Balance :";
            // 
            // lblBalance
            // 
            this.lblBalance.AutoSize = true;
            this.lblBalance.Location = new System.Drawing.Point(130, 110);
            this.lblBalance.Name = "lblBalance";
            this.lblBalance.Text = "0.00";
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Location = new System.Drawing.Point(12, 143);
            this.lblDate.Name = "lblDate";
            this.lblDate.Text = "Date :";
            // 
            // dtDate
            // 
            this.dtDate.Location = new System.Drawing.Point(130, 140);
            this.dtDate.Name = "dtDate";
            this.dtDate.Size = new System.Drawing.Size(130, 24);
            this.dtDate.TabIndex = 10;
            this.dtDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtDate.CustomFormat = "dd/MM/yyyy";
            // 
            // lblAmount
            // 
            this.lblAmount.AutoSize = true;
            this.lblAmount.Location = new System.Drawing.Point(12, 176);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Text = "Received :";
            // 
            // txtAmount
            // 
            this.txtAmount.Location = new System.Drawing.Point(130, 173);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new System.Drawing.Size(120, 24);
            this.txtAmount.TabIndex = 12;
            // 
            // lblDisc
            // 
            this.lblDisc.AutoSize = true;
            this.lblDisc.Location = new System.Drawing.Point(12, 209);
            this.lblDisc.Name = "lblDisc";
            this.lblDisc.Text = "Discount :";
            // 
            // txtDisc
            // 
            this.txtDisc.Location = new System.Drawing.Point(130, 206);
            this.txtDisc.Name = "txtDisc";
            this.txtDisc.Size = new System.Drawing.Size(120, 24);
            this.txtDisc.TabIndex = 14;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(130, 245);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(90, 28);
            this.btnSave.TabIndex = 15;
            this.btnSave.Text = "S&ave";
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(230, 245);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 28);
            this.btnClose.TabIndex = 16;
            this.btnClose.Text = "&Close";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.Load += new System.EventHandler(this.fmCashRealisation_Load);
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            // 
            // fmCashRealisation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 290);
            this.Controls.Add(this.lblFirm);
            this.Controls.Add(this.cmbFirm);
            this.Controls.Add(this.lblBillNo);
            this.Controls.Add(this.txtBillNo);
            this.Controls.Add(this.btnFind);
            this.Controls.Add(this.lblPartyNarr);
            this.Controls.Add(this.lblParty);
            this.Controls.Add(this.lblBalanceNarr);
            this.Controls.Add(this.lblBalance);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.dtDate);
            this.Controls.Add(this.lblAmount);
            this.Controls.Add(this.txtAmount);
            this.Controls.Add(this.lblDisc);
            this.Controls.Add(this.txtDisc);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClose);
            this.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.KeyPreview = true;
            this.Name = "fmCashRealisation";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Cash Realisation";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblFirm;
        private System.Windows.Forms.ComboBox cmbFirm;
        private System.Windows.Forms.Label lblBillNo;
        private System.Windows.Forms.TextBox txtBillNo;
        private System.Windows.Forms.Button btnFind;
        private System.Windows.Forms.Label lblPartyNarr;
        private System.Windows.Forms.Label lblParty;
        private System.Windows.Forms.Label lblBalanceNarr;
        private System.Windows.Forms.Label lblBalance;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.DateTimePicker dtDate;
        private System.Windows.Forms.Label lblAmount;
        private System.Windows.Forms.TextBox txtAmount;
        private System.Windows.Forms.Label lblDisc;
        private System.Windows.Forms.TextBox txtDisc;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClose;
    }
}
