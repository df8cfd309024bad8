namespace GstBilling.Entry
{
    partial class fmPurchase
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
            this.lblInvType = new System.Windows.Forms.Label();
            this.cmbInvType = new System.Windows.Forms.ComboBox();
            this.lblParty = new System.Windows.Forms.Label();
            this.cmbParty = new System.Windows.Forms.ComboBox();
            this.lblInvNo = new System.Windows.Forms.Label();
            this.txtInvNo = new System.Windows.Forms.TextBox();
            this.lblInvDate = new System.Windows.Forms.Label();
            this.dtInvDate = new System.Windows.Forms.DateTimePicker();
            this.lblRecDate = new System.Windows.Forms.Label();
            this.dtRecDate = new System.Windows.Forms.DateTimePicker();
            this.gridMain = new System.Windows.Forms.DataGridView();
            this.lblTaxableNarr = new System.Windows.Forms.Label();
            this.lblTaxable = new System.Windows.Forms.Label();
            this.lblGstNarr = new System.Windows.Forms.Label();
            this.lblGst = new System.Windows.Forms.Label();
            this.lblTotalNarr = new System.Windows.Forms.Label();
            this.lblTotal = new System.Windows.Forms.Label();
            this.btnPrint = new System.Windows.Forms.Button();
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
            this.cmbFirm.Location = new System.Drawing.Point(120, 12);
            this.cmbFirm.Name = "cmbFirm";
            this.cmbFirm.Size = new System.Drawing.Size(250, 24);
            this.cmbFirm.TabIndex = 1;
            this.cmbFirm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lblInvType
            // 
            this.lblInvType.AutoSize = true;
            this.lblInvType.Location = new System.Drawing.Point(385, 15);
            this.lblInvType.Name = "lblInvType";
            this.lblInvType.Text = "Cash/Credit :";
            // 
            // cmbInvType
            // 
            this.cmbInvType.Location = new System.Drawing.Point(490, 12);
            this.cmbInvType.Name = "cmbInvType";
            this.cmbInvType.Size = new System.Drawing.Size(110, 24);
            this.cmbInvType.TabIndex = 3;
            this.cmbInvType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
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
            this.cmbParty.Location = new System.Drawing.Point(120, 45);
            this.cmbParty.Name = "cmbParty";
            this.cmbParty.Size = new System.Drawing.Size(330, 24);
            this.cmbParty.TabIndex = 5;
            this.cmbParty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lblInvNo
            // 
            this.lblInvNo.AutoSize = true;
            this.lblInvNo.Location = new System.Drawing.Point(465, 48);
            this.lblInvNo.Name = "lblInvNo";
            this.lblInvNo.Text = "Inv. No. :";
            // 
            // txtInvNo
            // 
            this.txtInvNo.Location = new System.Drawing.Point(545, 45);
            this.txtInvNo.Name = "txtInvNo";
            this.txtInvNo.Size = new System.Drawing.Size(120, 24);
            this.txtInvNo.TabIndex = 7;
            // 
            // lblInvDate
            // 
            this.lblInvDate.AutoSize = true;
            this.lblInvDate.Location = new System.Drawing.Point(680, 48);
            this.lblInvDate.Name = "lblInvDate";
            this.lblInvDate.Text = "Inv. Date :";
            // 
            // dtInvDate
            // 
            this.dtInvDate.Location = new System.Drawing.Point(765, 45);
            this.dtInvDate.Name = "dtInvDate";
            this.dtInvDate.Size = new System.Drawing.Size(120, 24);
            this.dtInvDate.TabIndex = 9;
            this.dtInvDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtInvDate.CustomFormat = "dd/MM/yyyy";
            // 
            // lblRecDate
            // 
            this.lblRecDate.AutoSize = true;
            this.lblRecDate.Location = new System.Drawing.Point(680, 15);
            this.lblRecDate.Name = "lblRecDate";
            this.lblRecDate.Text = "Rec. Date :";
            // 
            // dtRecDate
            // 
            this.dtRecDate.Location = new System.Drawing.Point(765, 12);
            this.dtRecDate.Name = "dtRecDate";
            this.dtRecDate.Size = new System.Drawing.Size(120, 24);
            this.dtRecDate.TabIndex = 11;
            this.dtRecDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtRecDate.CustomFormat = "dd/MM/yyyy";
            // 
            // gridMain
            // 
            this.gridMain.Location = new System.Drawing.Point(12, 80);
            this.gridMain.Name = "gridMain";
            this.gridMain.Size = new System.Drawing.Size(880, 330);
            this.gridMain.TabIndex = 12;
            this.gridMain.AllowUserToAddRows = false;
            this.gridMain.ReadOnly = true;
            this.gridMain.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            // 
            // lblTaxableNarr
            // 
            this.lblTaxableNarr.AutoSize = true;
            this.lblTaxableNarr.Location = new System.Drawing.Point(12, 425);
            this.lblTaxableNarr.Name = "lblTaxableNarr";
            this.lblTaxableNarr.Text = "Taxable :";
            // 
            // lblTaxable
            // 
            this.lblTaxable.AutoSize = true;
            this.lblTaxable.Location = new System.Drawing.Point(100, 425);
            this.lblTaxable.Name = "lblTaxable";
            this.lblTaxable.Text = "0.00";
            // 
            // lblGstNarr
            // 
            this.lblGstNarr.AutoSize = true;
            this.lblGstNarr.Location = new System.Drawing.Point(220, 425);
            this.lblGstNarr.Name = "lblGstNarr";
            this.lblGstNarr.Text = "GST :";
            // 
            // lblGst
            // 
            this.lblGst.AutoSize = true;
            this.lblGst.Location = new System.Drawing.Point(280, 425);
            this.lblGst.Name = "lblGst";
            this.lblGst.Text = "0.00";
            // 
            // lblTotalNarr
            // 
            this.lblTotalNarr.AutoSize = true;
            this.lblTotalNarr.Location = new System.Drawing.Point(400, 425);
            this.lblTotalNarr.Name = "lblTotalNarr";
            this.lblTotalNarr.Text = "Total :";
            // 
            // lblTotal
            // 
            this.lblTotal.AutoSize = true;
            this.lblTotal.Location = new System.Drawing.Point(470, 425);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Text = "0.00";
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(615, 420);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(90, 28);
            this.btnPrint.TabIndex = 18;
            this.btnPrint.Text = "&Print";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(710, 420);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(90, 28);
            this.btnSave.TabIndex = 19;
            this.btnSave.Text = "S&ave";
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(805, 420);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 28);
            this.btnClose.TabIndex = 20;
            this.btnClose.Text = "&Close";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.gridMain.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridMain_CellEndEdit);
            this.Load += new System.EventHandler(this.fmPurchase_Load);
            // 
            // fmPurchase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(905, 460);
            this.Controls.Add(this.lblFirm);
            this.Controls.Add(this.cmbFirm);
            this.Controls.Add(this.lblInvType);
            this.Controls.Add(this.cmbInvType);
            this.Controls.Add(this.lblParty);
            this.Controls.Add(this.cmbParty);
            this.Controls.Add(this.lblInvNo);
            this.Controls.Add(this.txtInvNo);
            this.Controls.Add(this.lblInvDate);
            this.Controls.Add(this.dtInvDate);
            this.Controls.Add(this.lblRecDate);
            this.Controls.Add(this.dtRecDate);
            this.Controls.Add(this.gridMain);
            this.Controls.Add(this.lblTaxableNarr);
            this.Controls.Add(this.lblTaxable);
            this.Controls.Add(this.lblGstNarr);
            this.Controls.Add(this.lblGst);
            this.Controls.Add(this.lblTotalNarr);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClose);
            this.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.KeyPreview = true;
            this.Name = "fmPurchase";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Purchase Invoice";
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblFirm;
        private System.Windows.Forms.ComboBox cmbFirm;
        private System.Windows.Forms.Label lblInvType;
        private System.Windows.Forms.ComboBox cmbInvType;
        private System.Windows.Forms.Label lblParty;
        private System.Windows.Forms.ComboBox cmbParty;
        private System.Windows.Forms.Label lblInvNo;
        private System.Windows.Forms.TextBox txtInvNo;
        private System.Windows.Forms.Label lblInvDate;
        private System.Windows.Forms.DateTimePicker dtInvDate;
        private System.Windows.Forms.Label lblRecDate;
        private System.Windows.Forms.DateTimePicker dtRecDate;
        private System.Windows.Forms.DataGridView gridMain;
        private System.Windows.Forms.Label lblTaxableNarr;
        private System.Windows.Forms.Label lblTaxable;
        private System.Windows.Forms.Label lblGstNarr;
        private System.Windows.Forms.Label lblGst;
        private System.Windows.Forms.Label lblTotalNarr;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClose;
    }
}
