namespace GstBilling.Entry
{
    partial class fmPlainSale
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
            this.chkIgst = new System.Windows.Forms.CheckBox();
            this.lblParty = new System.Windows.Forms.Label();
            this.cmbParty = new System.Windows.Forms.ComboBox();
            this.lblBillNo = new System.Windows.Forms.Label();
            this.txtBillNo = new System.Windows.Forms.TextBox();
            this.pnlLocal = new GstBilling.UserCustomControl.ucSaleOutwardIntraState();
            this.pnlIgst = new GstBilling.UserCustomControl.ucSaleOutwardInterState();
            this.gridMain = new System.Windows.Forms.DataGridView();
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
            this.lblDate.Location = new System.Drawing.Point(385, 15);
            this.lblDate.Name = "lblDate";
            this.lblDate.Text = "Date :";
            // 
            // dtDate
            // 
            this.dtDate.Location = new System.Drawing.Point(440, 12);
            this.dtDate.Name = "dtDate";
            this.dtDate.Size = new System.Drawing.Size(130, 24);
            this.dtDate.TabIndex = 3;
            this.dtDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtDate.CustomFormat = "dd/MM/yyyy";
            // 
            // chkIgst
            // 
            this.chkIgst.Location = new System.Drawing.Point(590, 12);
            this.chkIgst.Name = "chkIgst";
            this.chkIgst.Size = new System.Drawing.Size(100, 24);
            this.chkIgst.TabIndex = 4;
            this.chkIgst.Text = "IGST";
            // 
            // lblParty
            // 
            this.lblParty.AutoSize = true;
            this.lblParty.Location = new System.Drawing.Point(12, 48);
            this.lblParty.Name = "lblParty";
            this.lblParty.Text = "Party :";
            // 
            // cmbParty
            // 
            this.cmbParty.Location = new System.Drawing.Point(110, 45);
            this.cmbParty.Name = "cmbParty";
            this.cmbParty.Size = new System.Drawing.Size(330, 24);
            this.cmbParty.TabIndex = 6;
            this.cmbParty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lblBillNo
            // 
            this.lblBillNo.AutoSize = true;
            this.lblBillNo.Location = new System.Drawing.Point(455, 48);
            this.lblBillNo.Name = "lblBillNo";
            this.lblBillNo.Text = "Bill No. :";
            // 
            // txtBillNo
            // 
            this.txtBillNo.Location = new System.Drawing.Point(535, 45);
            this.txtBillNo.Name = "txtBillNo";
            this.txtBillNo.Size = new System.Drawing.Size(130, 24);
            this.txtBillNo.TabIndex = 8;
            // 
            // pnlLocal
            // 
            this.pnlLocal.Location = new System.Drawing.Point(12, 80);
            this.pnlLocal.Name = "pnlLocal";
            this.pnlLocal.Size = new System.Drawing.Size(760, 250);
            this.pnlLocal.TabIndex = 9;
            // 
            // pnlIgst
            // 
            this.pnlIgst.Location = new System.Drawing.Point(12, 80);
            this.pnlIgst.Name = "pnlIgst";
            this.pnlIgst.Size = new System.Drawing.Size(760, 250);
            this.pnlIgst.TabIndex = 10;
            // 
            // gridMain
            // 
            this.gridMain.Location = new System.Drawing.Point(12, 340);
            this.gridMain.Name = "gridMain";
            this.gridMain.Size = new System.Drawing.Size(760, 150);
            this.gridMain.TabIndex = 11;
            this.gridMain.AllowUserToAddRows = false;
            this.gridMain.ReadOnly = true;
            this.gridMain.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(600, 500);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 28);
            this.btnSave.TabIndex = 12;
            this.btnSave.Text = "S&ave";
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(690, 500);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 28);
            this.btnClose.TabIndex = 13;
            this.btnClose.Text = "&Close";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.chkIgst.CheckedChanged += new System.EventHandler(this.chkIgst_CheckedChanged);
            this.dtDate.ValueChanged += new System.EventHandler(this.dtDate_ValueChanged);
            this.gridMain.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridMain_CellDoubleClick);
            this.Load += new System.EventHandler(this.fmPlainSale_Load);
            // 
            // fmPlainSale
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(790, 540);
            this.Controls.Add(this.lblFirm);
            this.Controls.Add(this.cmbFirm);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.dtDate);
            this.Controls.Add(this.chkIgst);
            this.Controls.Add(this.lblParty);
            this.Controls.Add(this.cmbParty);
            this.Controls.Add(this.lblBillNo);
            this.Controls.Add(this.txtBillNo);
            this.Controls.Add(this.pnlLocal);
            this.Controls.Add(this.pnlIgst);
            this.Controls.Add(this.gridMain);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClose);
            this.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.KeyPreview = true;
            this.Name = "fmPlainSale";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Plain Sale Entry";
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblFirm;
        private System.Windows.Forms.ComboBox cmbFirm;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.DateTimePicker dtDate;
        private System.Windows.Forms.CheckBox chkIgst;
        private System.Windows.Forms.Label lblParty;
        private System.Windows.Forms.ComboBox cmbParty;
        private System.Windows.Forms.Label lblBillNo;
        private System.Windows.Forms.TextBox txtBillNo;
        private GstBilling.UserCustomControl.ucSaleOutwardIntraState pnlLocal;
        private GstBilling.UserCustomControl.ucSaleOutwardInterState pnlIgst;
        private System.Windows.Forms.DataGridView gridMain;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClose;
    }
}
