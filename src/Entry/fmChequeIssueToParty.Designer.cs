namespace GstBilling.Entry
{
    partial class fmChequeIssueToParty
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
            this.lblParty = new System.Windows.Forms.Label();
            this.cmbParty = new System.Windows.Forms.ComboBox();
            this.btnShow = new System.Windows.Forms.Button();
            this.lblBank = new System.Windows.Forms.Label();
            this.cmbBank = new System.Windows.Forms.ComboBox();
            this.lblChequeNo = new System.Windows.Forms.Label();
            this.txtChequeNo = new System.Windows.Forms.TextBox();
            this.gridMain = new System.Windows.Forms.DataGridView();
            this.lblTotalNarr = new System.Windows.Forms.Label();
            this.lblTotal = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).BeginInit();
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
            this.cmbFirm.Location = new System.Drawing.Point(110, 12);
            this.cmbFirm.Name = "cmbFirm";
            this.cmbFirm.Size = new System.Drawing.Size(260, 24);
            this.cmbFirm.TabIndex = 1;
            this.cmbFirm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Location = new System.Drawing.Point(390, 15);
            this.lblDate.Name = "lblDate";
            this.lblDate.Text = "Date :";
            // 
            // dtDate
            // 
            this.dtDate.Location = new System.Drawing.Point(450, 12);
            this.dtDate.Name = "dtDate";
            this.dtDate.Size = new System.Drawing.Size(130, 24);
            this.dtDate.TabIndex = 3;
            this.dtDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtDate.CustomFormat = "dd/MM/yyyy";
            // 
            // lblParty
            // 
            this.lblParty.AutoSize = true;
            this.lblParty.Location = new System.Drawing.Point(12, 48);
            this.lblParty.Name = "lblParty";
            this.lblParty.Text = "Supplier :";
            // 
            // cmbParty
            // 
            this.cmbParty.Location = new System.Drawing.Point(110, 45);
            this.cmbParty.Name = "cmbParty";
            this.cmbParty.Size = new System.Drawing.Size(330, 24);
            this.cmbParty.TabIndex = 5;
            this.cmbParty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // btnShow
            // 
            this.btnShow.Location = new System.Drawing.Point(450, 43);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new System.Drawing.Size(80, 28);
            this.btnShow.TabIndex = 6;
            this.btnShow.Text = "&Show";
            // 
            // lblBank
            // 
            this.lblBank.AutoSize = true;
            this.lblBank.Location = new System.Drawing.Point(12, 81);
            this.lblBank.Name = "lblBank";
            this.lblBank.Text = "Bank :";
            // 
            // cmbBank
            // 
            this.cmbBank.Location = new System.Drawing.Point(110, 78);
            this.cmbBank.Name = "cmbBank";
            this.cmbBank.Size = new System.Drawing.Size(330, 24);
            this.cmbBank.TabIndex = 8;
            this.cmbBank.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lblChequeNo
            // 
            this.lblChequeNo.AutoSize = true;
            this.lblChequeNo.Location = new System.Drawing.Point(450, 81);
            this.lblChequeNo.Name = "lblChequeNo";
            this.lblChequeNo.Text = "Cheque No. :";
            // 
            // txtChequeNo
            // 
            this.txtChequeNo.Location = new System.Drawing.Point(560, 78);
            this.txtChequeNo.Name = "txtChequeNo";
            this.txtChequeNo.Size = new System.Drawing.Size(140, 24);
            this.txtChequeNo.TabIndex = 10;
            // 
            // gridMain
            // 
            this.gridMain.Location = new System.Drawing.Point(12, 115);
            this.gridMain.Name = "gridMain";
            this.gridMain.Size = new System.Drawing.Size(760, 280);
            this.gridMain.TabIndex = 11;
            this.gridMain.AllowUserToAddRows = false;
            this.gridMain.ReadOnly = true;
            this.gridMain.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            // 
            // lblTotalNarr
            // 
            this.lblTotalNarr.AutoSize = true;
            this.lblTotalNarr.Location = new System.Drawing.Point(12, 410);
            this.lblTotalNarr.Name = "lblTotalNarr";
            this.lblTotalNarr.Text = "Total Paid :";
            // 
            // lblTotal
            // 
            this.lblTotal.AutoSize = true;
            this.lblTotal.Location = new System.Drawing.Point(120, 410);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Text = "0.00";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(600, 405);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 28);
            this.btnSave.TabIndex = 14;
            this.btnSave.Text = "S&ave";
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(690, 405);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 28);
            this.btnClose.TabIndex = 15;
            this.btnClose.Text = "&Close";
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.gridMain.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridMain_CellEndEdit);
            this.Load += new System.EventHandler(this.fmChequeIssueToParty_Load);
            // 
            // fmChequeIssueToParty
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(790, 445);
            this.Controls.Add(this.lblFirm);
            this.Controls.Add(this.cmbFirm);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.dtDate);
            this.Controls.Add(this.lblParty);
            this.Controls.Add(this.cmbParty);
            this.Controls.Add(this.btnShow);
            this.Controls.Add(this.lblBank);
            this.Controls.Add(this.cmbBank);
            this.Controls.Add(this.lblChequeNo);
            this.Controls.Add(this.txtChequeNo);
            this.Controls.Add(this.gridMain);
            this.Controls.Add(this.lblTotalNarr);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClose);
            this.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.KeyPreview = true;
            this.Name = "fmChequeIssueToParty";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Cheque Issue To Supplier";
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblFirm;
        private System.Windows.Forms.ComboBox cmbFirm;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.DateTimePicker dtDate;
        private System.Windows.Forms.Label lblParty;
        private System.Windows.Forms.ComboBox cmbParty;
        private System.Windows.Forms.Button btnShow;
        private System.Windows.Forms.Label lblBank;
        private System.Windows.Forms.ComboBox cmbBank;
        private System.Windows.Forms.Label lblChequeNo;
        private System.Windows.Forms.TextBox txtChequeNo;
        private System.Windows.Forms.DataGridView gridMain;
        private System.Windows.Forms.Label lblTotalNarr;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClose;
    }
}
