namespace GstBilling.List
{
    partial class fmWriteToLedger
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblFirm;
        private System.Windows.Forms.ComboBox cmbFirm;
        private System.Windows.Forms.Label lblDate;
        internal System.Windows.Forms.DateTimePicker DtDate;
        internal System.Windows.Forms.Button BtnShow;
        private System.Windows.Forms.DataGridView gridMain;
        private System.Windows.Forms.Label lblParty;
        private System.Windows.Forms.ComboBox cmbParty;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.ComboBox cmbType;
        private System.Windows.Forms.Label lblParticular;
        private System.Windows.Forms.TextBox txtParticular;
        private System.Windows.Forms.Label lblAmount;
        private System.Windows.Forms.TextBox txtAmount;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblTotalNarr;
        private System.Windows.Forms.Label lblTotal;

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
            this.DtDate = new System.Windows.Forms.DateTimePicker();
            this.BtnShow = new System.Windows.Forms.Button();
            this.gridMain = new System.Windows.Forms.DataGridView();
            this.lblParty = new System.Windows.Forms.Label();
            this.cmbParty = new System.Windows.Forms.ComboBox();
            this.lblType = new System.Windows.Forms.Label();
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.lblParticular = new System.Windows.Forms.Label();
            this.txtParticular = new System.Windows.Forms.TextBox();
            this.lblAmount = new System.Windows.Forms.Label();
            this.txtAmount = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblTotalNarr = new System.Windows.Forms.Label();
            this.lblTotal = new System.Windows.Forms.Label();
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
            // DtDate
            // 
            this.DtDate.Location = new System.Drawing.Point(450, 12);
            this.DtDate.Name = "DtDate";
            this.DtDate.Size = new System.Drawing.Size(130, 24);
            this.DtDate.TabIndex = 3;
            this.DtDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DtDate.CustomFormat = "dd/MM/yyyy";
            // 
            // BtnShow
            // 
            this.BtnShow.Location = new System.Drawing.Point(595, 10);
            this.BtnShow.Name = "BtnShow";
            this.BtnShow.Size = new System.Drawing.Size(90, 28);
            this.BtnShow.TabIndex = 4;
            this.BtnShow.Text = "&Show";
            // 
            // gridMain
            // 
            this.gridMain.Location = new System.Drawing.Point(12, 80);
            this.gridMain.Name = "gridMain";
            this.gridMain.Size = new System.Drawing.Size(760, 300);
            this.gridMain.TabIndex = 7;
            this.gridMain.AllowUserToAddRows = false;
            this.gridMain.ReadOnly = true;
            this.gridMain.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            // 
            // lblParty
            // 
            this.lblParty.AutoSize = true;
            this.lblParty.Location = new System.Drawing.Point(12, 395);
            this.lblParty.Name = "lblParty";
            this.lblParty.Text = "Party :";
            // 
            // cmbParty
            // 
            this.cmbParty.Location = new System.Drawing.Point(110, 392);
            this.cmbParty.Name = "cmbParty";
            this.cmbParty.Size = new System.Drawing.Size(300, 24);
            this.cmbParty.TabIndex = 9;
            this.cmbParty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Location = new System.Drawing.Point(425, 395);
            this.lblType.Name = "lblType";
            this.lblType.Text = "Type :";
            // 
            // cmbType
            // 
            this.cmbType.Location = new System.Drawing.Point(480, 392);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(120, 24);
            this.cmbType.TabIndex = 11;
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lblParticular
            // 
            this.lblParticular.AutoSize = true;
            this.lblParticular.Location = new System.Drawing.Point(12, 428);
            this.lblParticular.Name = "lblParticular";
            this.lblParticular.Text = "Particular :";
            // 
            // txtParticular
            // 
            this.txtParticular.Location = new System.Drawing.Point(110, 425);
            this.txtParticular.Name = "txtParticular";
            this.txtParticular.Size = new System.Drawing.Size(300, 24);
            this.txtParticular.TabIndex = 13;
            // 
            // lblAmount
            // 
            this.lblAmount.AutoSize = true;
            this.lblAmount.Location = new System.Drawing.Point(425, 428);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Text = "Amount :";
            // 
            // txtAmount
            // 
            this.txtAmount.Location = new System.Drawing.Point(500, 425);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new System.Drawing.Size(100, 24);
            this.txtAmount.TabIndex = 15;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(610, 392);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 28);
            this.btnSave.TabIndex = 16;
            this.btnSave.Text = "S&ave";
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(610, 425);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(80, 28);
            this.btnDelete.TabIndex = 17;
            this.btnDelete.Text = "&Delete";
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(695, 392);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 28);
            this.btnClose.TabIndex = 18;
            this.btnClose.Text = "&Close";
            // 
            // lblTotalNarr
            // 
            this.lblTotalNarr.AutoSize = true;
            this.lblTotalNarr.Location = new System.Drawing.Point(12, 465);
            this.lblTotalNarr.Name = "lblTotalNarr";
            this.lblTotalNarr.Text = "Day Total :";
            // 
            // lblTotal
            // 
            this.lblTotal.AutoSize = true;
            this.lblTotal.Location = new System.Drawing.Point(160, 465);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Text = "0.00";
            this.BtnShow.Click += new System.EventHandler(this.BtnShow_Click);
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.Load += new System.EventHandler(this.fmWriteToLedger_Load);
            // 
            // fmCashBook
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(790, 500);
            this.Controls.Add(this.lblFirm);
            this.Controls.Add(this.cmbFirm);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.DtDate);
            this.Controls.Add(this.BtnShow);
            this.Controls.Add(this.gridMain);
            this.Controls.Add(this.lblParty);
            this.Controls.Add(this.cmbParty);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.cmbType);
            this.Controls.Add(this.lblParticular);
            this.Controls.Add(this.txtParticular);
            this.Controls.Add(this.lblAmount);
            this.Controls.Add(this.txtAmount);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblTotalNarr);
            this.Controls.Add(this.lblTotal);
            this.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.KeyPreview = true;
            this.Name = "fmWriteToLedger";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Write To Ledger";
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
