namespace GstBilling.Entry
{
    partial class fmPlainCreditNote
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
            this.lblDate = new System.Windows.Forms.Label();
            this.dtDate = new System.Windows.Forms.DateTimePicker();
            this.lblCrNote = new System.Windows.Forms.Label();
            this.txtCrNote = new System.Windows.Forms.TextBox();
            this.lblParty = new System.Windows.Forms.Label();
            this.cmbParty = new System.Windows.Forms.ComboBox();
            this.lblBill = new System.Windows.Forms.Label();
            this.cmbBill = new System.Windows.Forms.ComboBox();
            this.lblAccount = new System.Windows.Forms.Label();
            this.cmbAccount = new System.Windows.Forms.ComboBox();
            this.lblAmount = new System.Windows.Forms.Label();
            this.txtAmt = new System.Windows.Forms.TextBox();
            this.lblNarration = new System.Windows.Forms.Label();
            this.txtNarration = new System.Windows.Forms.TextBox();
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
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Location = new System.Drawing.Point(12, 48);
            this.lblDate.Name = "lblDate";
            this.lblDate.Text = "Date :";
            // 
            // dtDate
            // 
            this.dtDate.Location = new System.Drawing.Point(130, 45);
            this.dtDate.Name = "dtDate";
            this.dtDate.Size = new System.Drawing.Size(130, 24);
            this.dtDate.TabIndex = 3;
            this.dtDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtDate.CustomFormat = "dd/MM/yyyy";
            // 
            // lblCrNote
            // 
            this.lblCrNote.AutoSize = true;
            this.lblCrNote.Location = new System.Drawing.Point(280, 48);
            this.lblCrNote.Name = "lblCrNote";
            this.lblCrNote.Text = "C/N No. :";
            // 
            // txtCrNote
            // 
            this.txtCrNote.Location = new System.Drawing.Point(360, 45);
            this.txtCrNote.Name = "txtCrNote";
            this.txtCrNote.Size = new System.Drawing.Size(80, 24);
            this.txtCrNote.TabIndex = 5;
            // 
            // lblParty
            // 
            this.lblParty.AutoSize = true;
            this.lblParty.Location = new System.Drawing.Point(12, 81);
            this.lblParty.Name = "lblParty";
            this.lblParty.Text = "Party :";
            // 
            // cmbParty
            // 
            this.cmbParty.Location = new System.Drawing.Point(130, 78);
            this.cmbParty.Name = "cmbParty";
            this.cmbParty.Size = new System.Drawing.Size(330, 24);
            this.cmbParty.TabIndex = 7;
            this.cmbParty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lblBill
            // 
            this.lblBill.AutoSize = true;
            this.lblBill.Location = new System.Drawing.Point(12, 114);
            this.lblBill.Name = "lblBill";
            this.lblBill.Text = "Bill :";
            // 
            // cmbBill
            // 
            this.cmbBill.Location = new System.Drawing.Point(130, 111);
            this.cmbBill.Name = "cmbBill";
            this.cmbBill.Size = new System.Drawing.Size(330, 24);
            this.cmbBill.TabIndex = 9;
            this.cmbBill.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lblAccount
            // 
            this.lblAccount.AutoSize = true;
            this.lblAccount.Location = new System.Drawing.Point(12, 147);
            this.lblAccount.Name = "lblAccount";
            this.lblAccount.Text = "Account :";
            // 
            // cmbAccount
            // 
            this.cmbAccount.Location = new System.Drawing.Point(130, 144);
            this.cmbAccount.Name = "cmbAccount";
            this.cmbAccount.Size = new System.Drawing.Size(330, 24);
            this.cmbAccount.TabIndex = 11;
            this.cmbAccount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lblAmount
            // 
            this.lblAmount.AutoSize = true;
            this.lblAmount.Location = new System.Drawing.Point(12, 180);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Text = "Amount :";
            // 
            // txtAmt
            // 
            this.txtAmt.Location = new System.Drawing.Point(130, 177);
            this.txtAmt.Name = "txtAmt";
            this.txtAmt.Size = new System.Drawing.Size(120, 24);
            this.txtAmt.TabIndex = 13;
            // 
            // lblNarration
            // 
            this.lblNarration.AutoSize = true;
            this.lblNarration.Location = new System.Drawing.Point(12, 213);
            this.lblNarration.Name = "lblNarration";
            this.lblNarration.Text = "Narration :";
            // 
            // txtNarration
            // 
            this.txtNarration.Location = new System.Drawing.Point(130, 210);
            this.txtNarration.Name = "txtNarration";
            this.txtNarration.Size = new System.Drawing.Size(330, 24);
            this.txtNarration.TabIndex = 15;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(130, 250);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(90, 28);
            this.btnSave.TabIndex = 16;
            this.btnSave.Text = "S&ave";
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(230, 250);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 28);
            this.btnClose.TabIndex = 17;
            this.btnClose.Text = "&Close";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.cmbFirm.SelectionChangeCommitted += new System.EventHandler(this.cmbFirm_SelectionChangeCommitted);
            this.cmbParty.SelectionChangeCommitted += new System.EventHandler(this.cmbParty_SelectionChangeCommitted);
            this.Load += new System.EventHandler(this.fmPlainCreditNote_Load);
            // 
            // fmPlainCreditNote
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 295);
            this.Controls.Add(this.lblFirm);
            this.Controls.Add(this.cmbFirm);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.dtDate);
            this.Controls.Add(this.lblCrNote);
            this.Controls.Add(this.txtCrNote);
            this.Controls.Add(this.lblParty);
            this.Controls.Add(this.cmbParty);
            this.Controls.Add(this.lblBill);
            this.Controls.Add(this.cmbBill);
            this.Controls.Add(this.lblAccount);
            this.Controls.Add(this.cmbAccount);
            this.Controls.Add(this.lblAmount);
            this.Controls.Add(this.txtAmt);
            this.Controls.Add(this.lblNarration);
            this.Controls.Add(this.txtNarration);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClose);
            this.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.KeyPreview = true;
            this.Name = "fmPlainCreditNote";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Plain Credit Note";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblFirm;
        private System.Windows.Forms.ComboBox cmbFirm;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.DateTimePicker dtDate;
        private System.Windows.Forms.Label lblCrNote;
        private System.Windows.Forms.TextBox txtCrNote;
        private System.Windows.Forms.Label lblParty;
        private System.Windows.Forms.ComboBox cmbParty;
        private System.Windows.Forms.Label lblBill;
        private System.Windows.Forms.ComboBox cmbBill;
        private System.Windows.Forms.Label lblAccount;
        private System.Windows.Forms.ComboBox cmbAccount;
        private System.Windows.Forms.Label lblAmount;
        private System.Windows.Forms.TextBox txtAmt;
        private System.Windows.Forms.Label lblNarration;
        private System.Windows.Forms.TextBox txtNarration;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClose;
    }
}
