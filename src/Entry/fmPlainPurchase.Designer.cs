namespace GstBilling.Entry
{
    partial class fmPlainPurchase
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
            this.pnlHead2 = new System.Windows.Forms.Panel();
            this.dtDueDate = new GstBilling.CustomControl.MaskedDate();
            this.label5 = new System.Windows.Forms.Label();
            this.lblGstin = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.cmbInvType = new GstBilling.CustomControl.CustomComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtPartyName = new GstBilling.CustomControl.AlfaCharTxtBox();
            this.dtRecDate = new GstBilling.CustomControl.MaskedDate();
            this.dtInvDate = new GstBilling.CustomControl.MaskedDate();
            this.txtInvNo = new GstBilling.CustomControl.AlfaCharTxtBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.gridMain = new System.Windows.Forms.DataGridView();
            this.ucSavePanel11 = new GstBilling.UserCustomControl.ucSavePanel1();
            this.pnlHead2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlHead2
            // 
            this.pnlHead2.BackColor = System.Drawing.Color.Gainsboro;
            this.pnlHead2.Controls.Add(this.dtDueDate);
            this.pnlHead2.Controls.Add(this.label5);
            this.pnlHead2.Controls.Add(this.lblGstin);
            this.pnlHead2.Controls.Add(this.label11);
            this.pnlHead2.Controls.Add(this.cmbInvType);
            this.pnlHead2.Controls.Add(this.label9);
            this.pnlHead2.Controls.Add(this.txtPartyName);
            this.pnlHead2.Controls.Add(this.dtRecDate);
            this.pnlHead2.Controls.Add(this.dtInvDate);
            this.pnlHead2.Controls.Add(this.txtInvNo);
            this.pnlHead2.Controls.Add(this.label6);
            this.pnlHead2.Controls.Add(this.label3);
            this.pnlHead2.Controls.Add(this.label2);
            this.pnlHead2.Controls.Add(this.label1);
            this.pnlHead2.Font = new System.Drawing.Font("Verdana", 10.5F);
            this.pnlHead2.Location = new System.Drawing.Point(1, 35);
            this.pnlHead2.Name = "pnlHead2";
            this.pnlHead2.Size = new System.Drawing.Size(1014, 71);
            this.pnlHead2.TabIndex = 92;
            // 
            // dtDueDate
            // 
            this.dtDueDate.CustomFormat = "dd/MM/yyyy";
            this.dtDueDate.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.dtDueDate.IsMaxMin = false;
            this.dtDueDate.Location = new System.Drawing.Point(613, 36);
            this.dtDueDate.MaxDate = new System.DateTime(2050, 1, 1, 0, 0, 0, 0);
            this.dtDueDate.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dtDueDate.Name = "dtDueDate";
            this.dtDueDate.Size = new System.Drawing.Size(125, 26);
            this.dtDueDate.TabIndex = 5;
            this.dtDueDate.Value = new System.DateTime(2021, 12, 31, 0, 0, 0, 0);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(525, 40);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(85, 17);
            this.label5.TabIndex = 20;
            this.label5.Text = "Due Date :";
            // 
            // lblGstin
            // 
            this.lblGstin.AutoSize = true;
            this.lblGstin.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGstin.Location = new System.Drawing.Point(827, 40);
            this.lblGstin.Name = "lblGstin";
            this.lblGstin.Size = new System.Drawing.Size(44, 18);
            this.lblGstin.TabIndex = 17;
            this.lblGstin.Text = "......";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(760, 40);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(64, 17);
            this.label11.TabIndex = 16;
            this.label11.Text = "GSTIN :";
            // 
            // cmbInvType
            // 
            this.cmbInvType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInvType.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.cmbInvType.FormattingEnabled = true;
            this.cmbInvType.Location = new System.Drawing.Point(144, 7);
            this.cmbInvType.Name = "cmbInvType";
            this.cmbInvType.Size = new System.Drawing.Size(121, 26);
            this.cmbInvType.TabIndex = 0;
            this.cmbInvType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbInvType_KeyDown);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(34, 11);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(107, 17);
            this.label9.TabIndex = 14;
            this.label9.Text = "Invoice Type :";
            // 
            // txtPartyName
            // 
            this.txtPartyName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPartyName.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.txtPartyName.IsRequired = true;
            this.txtPartyName.Location = new System.Drawing.Point(144, 38);
            this.txtPartyName.Name = "txtPartyName";
            this.txtPartyName.Size = new System.Drawing.Size(359, 26);
            this.txtPartyName.TabIndex = 4;
            this.txtPartyName.TextChanged += new System.EventHandler(this.txtPartyName_TextChanged);
            this.txtPartyName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPartyName_KeyDown);
            this.txtPartyName.Leave += new System.EventHandler(this.txtPartyName_Leave);
            // 
            // dtRecDate
            // 
            this.dtRecDate.CustomFormat = "dd/MM/yyyy";
            this.dtRecDate.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.dtRecDate.IsMaxMin = true;
            this.dtRecDate.Location = new System.Drawing.Point(830, 6);
            this.dtRecDate.MaxDate = new System.DateTime(2050, 1, 1, 0, 0, 0, 0);
            this.dtRecDate.MinDate = new System.DateTime(2020, 1, 1, 0, 0, 0, 0);
            this.dtRecDate.Name = "dtRecDate";
            this.dtRecDate.Size = new System.Drawing.Size(125, 26);
            this.dtRecDate.TabIndex = 3;
            this.dtRecDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtRecDate_KeyDown);
            // 
            // dtInvDate
            // 
            this.dtInvDate.CustomFormat = "dd/MM/yyyy";
            this.dtInvDate.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.dtInvDate.IsMaxMin = false;
            this.dtInvDate.Location = new System.Drawing.Point(613, 7);
            this.dtInvDate.MaxDate = new System.DateTime(2050, 1, 1, 0, 0, 0, 0);
            this.dtInvDate.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dtInvDate.Name = "dtInvDate";
            this.dtInvDate.Size = new System.Drawing.Size(125, 26);
            this.dtInvDate.TabIndex = 2;
            this.dtInvDate.Value = new System.DateTime(2021, 12, 31, 0, 0, 0, 0);
            this.dtInvDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtInvDate_KeyDown);
            // 
            // txtInvNo
            // 
            this.txtInvNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtInvNo.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.txtInvNo.IsRequired = false;
            this.txtInvNo.Location = new System.Drawing.Point(384, 6);
            this.txtInvNo.Name = "txtInvNo";
            this.txtInvNo.Size = new System.Drawing.Size(119, 26);
            this.txtInvNo.TabIndex = 1;
            this.txtInvNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtInvNo_KeyDown);
            this.txtInvNo.Validating += new System.ComponentModel.CancelEventHandler(this.txtInvNo_Validating);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(86, 42);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(55, 17);
            this.label6.TabIndex = 5;
            this.label6.Text = "Party :";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(744, 10);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(82, 17);
            this.label3.TabIndex = 2;
            this.label3.Text = "Rec.Date :";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(531, 11);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(79, 17);
            this.label2.TabIndex = 1;
            this.label2.Text = "Inv.Date :";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(283, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(97, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "Invoice No. :";
            // 
            // gridMain
            // 
            this.gridMain.AllowUserToAddRows = false;
            this.gridMain.AllowUserToDeleteRows = false;
            this.gridMain.AllowUserToResizeRows = false;
            this.gridMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridMain.Location = new System.Drawing.Point(4, 112);
            this.gridMain.Name = "gridMain";
            this.gridMain.Size = new System.Drawing.Size(1009, 315);
            this.gridMain.TabIndex = 93;
            this.gridMain.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.gridMain_MouseDoubleClick);
            this.gridMain.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridMain_KeyDown);
            // 
            // ucSavePanel11
            // 
            this.ucSavePanel11.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ucSavePanel11.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ucSavePanel11.Font = new System.Drawing.Font("Verdana", 10.5F);
            this.ucSavePanel11.Location = new System.Drawing.Point(326, 433);
            this.ucSavePanel11.Name = "ucSavePanel11";
            this.ucSavePanel11.Size = new System.Drawing.Size(364, 41);
            this.ucSavePanel11.TabIndex = 0;
            // 
            // fmPlainPurchase
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(1016, 640);
            this.ControlBox = false;
            this.Controls.Add(this.gridMain);
            this.Controls.Add(this.pnlHead2);
            this.Controls.Add(this.ucSavePanel11);
            this.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "fmPlainPurchase";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Plain Purchase";
            this.Load += new System.EventHandler(this.fmInwardServices_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fmInwardServices_KeyDown);
            this.pnlHead2.ResumeLayout(false);
            this.pnlHead2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).EndInit();
            this.ResumeLayout(false);

        }

        private GstBilling.UserCustomControl.ucSavePanel1 ucSavePanel11;
        private System.Windows.Forms.Panel pnlHead2;
        private System.Windows.Forms.Label lblGstin;
        private System.Windows.Forms.Label label11;
        private GstBilling.CustomControl.CustomComboBox cmbInvType;
        private System.Windows.Forms.Label label9;
        private GstBilling.CustomControl.AlfaCharTxtBox txtPartyName;
        private GstBilling.CustomControl.MaskedDate dtRecDate;
        private GstBilling.CustomControl.MaskedDate dtInvDate;
        private GstBilling.CustomControl.AlfaCharTxtBox txtInvNo;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private GstBilling.CustomControl.MaskedDate dtDueDate;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.DataGridView gridMain;
    }
}
