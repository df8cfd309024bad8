namespace GstBilling.Entry
{
    partial class fmSelfBreakage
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
            this.gridMain = new System.Windows.Forms.DataGridView();
            this.pnlHead2 = new System.Windows.Forms.Panel();
            this.lblLastSerialNo = new System.Windows.Forms.Label();
            this.txtRemark = new GstBilling.CustomControl.AlfaCharTxtBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtRpt = new GstBilling.CustomControl.AlfaCharTxtBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dtDate = new GstBilling.CustomControl.MaskedDate();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlAutoExpiry = new System.Windows.Forms.Panel();
            this.btnSearchExpiry = new System.Windows.Forms.Button();
            this.dtEndDt = new GstBilling.CustomControl.MaskedDate();
            this.label6 = new System.Windows.Forms.Label();
            this.dtStdt = new GstBilling.CustomControl.MaskedDate();
            this.label5 = new System.Windows.Forms.Label();
            this.pnlTotalAmount = new GstBilling.UserCustomControl.ucTotalAmountPnl();
            this.pnlTotalItem = new GstBilling.UserCustomControl.ucTotalItemPnl();
            this.pnlSave = new GstBilling.UserCustomControl.ucSavePanel1();
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).BeginInit();
            this.pnlHead2.SuspendLayout();
            this.pnlAutoExpiry.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridMain
            // 
            this.gridMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridMain.Location = new System.Drawing.Point(7, 83);
            this.gridMain.Name = "gridMain";
            this.gridMain.Size = new System.Drawing.Size(1002, 498);
            this.gridMain.TabIndex = 1;
            this.gridMain.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.gridMain_CellBeginEdit);
            this.gridMain.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.gridMain_CellFormatting);
            this.gridMain.RowLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridMain_RowLeave);
            this.gridMain.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.gridMain_CellValidating);
            this.gridMain.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridMain_CellEndEdit);
            this.gridMain.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.gridMain_EditingControlShowing);
            this.gridMain.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridMain_KeyDown);
            this.gridMain.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridMain_CellEnter);
            // 
            // pnlHead2
            // 
            this.pnlHead2.BackColor = System.Drawing.Color.Gainsboro;
            this.pnlHead2.Controls.Add(this.lblLastSerialNo);
            this.pnlHead2.Controls.Add(this.txtRemark);
            this.pnlHead2.Controls.Add(this.label4);
            this.pnlHead2.Controls.Add(this.label3);
            this.pnlHead2.Controls.Add(this.txtRpt);
            this.pnlHead2.Controls.Add(this.label1);
            this.pnlHead2.Controls.Add(this.dtDate);
            this.pnlHead2.Controls.Add(this.label2);
            this.pnlHead2.Font = new System.Drawing.Font("Verdana", 10.5F);
            this.pnlHead2.Location = new System.Drawing.Point(6, 38);
            this.pnlHead2.Name = "pnlHead2";
            this.pnlHead2.Size = new System.Drawing.Size(1004, 39);
            this.pnlHead2.TabIndex = 0;
            // 
            // lblLastSerialNo
            // 
            this.lblLastSerialNo.AutoSize = true;
            this.lblLastSerialNo.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLastSerialNo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblLastSerialNo.Location = new System.Drawing.Point(911, 10);
            this.lblLastSerialNo.Name = "lblLastSerialNo";
            this.lblLastSerialNo.Size = new System.Drawing.Size(62, 18);
            this.lblLastSerialNo.TabIndex = 19;
            this.lblLastSerialNo.Text = ".........";
            // 
            // txtRemark
            // 
            this.txtRemark.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRemark.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.txtRemark.IsRequired = false;
            this.txtRemark.Location = new System.Drawing.Point(491, 7);
            this.txtRemark.MaxLength = 100;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(258, 26);
            this.txtRemark.TabIndex = 2;
            this.txtRemark.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtRemark_KeyDown);
            this.txtRemark.Validating += new System.ComponentModel.CancelEventHandler(this.txtRemark_Validating);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label4.Location = new System.Drawing.Point(775, 10);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(142, 18);
            this.label4.TabIndex = 18;
            this.label4.Text = "Last Serial No. :";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(415, 11);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(72, 17);
            this.label3.TabIndex = 19;
            this.label3.Text = "Remark :";
            // 
            // txtRpt
            // 
            this.txtRpt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRpt.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.txtRpt.IsRequired = false;
            this.txtRpt.Location = new System.Drawing.Point(96, 7);
            this.txtRpt.MaxLength = 6;
            this.txtRpt.Name = "txtRpt";
            this.txtRpt.Size = new System.Drawing.Size(100, 26);
            this.txtRpt.TabIndex = 0;
            this.txtRpt.TextChanged += new System.EventHandler(this.txtRpt_TextChanged);
            this.txtRpt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtRpt_KeyDown);
            this.txtRpt.Enter += new System.EventHandler(this.txtRpt_Enter);
            this.txtRpt.Validating += new System.ComponentModel.CancelEventHandler(this.txtRpt_Validating);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(86, 17);
            this.label1.TabIndex = 17;
            this.label1.Text = "Serial No. :";
            // 
            // dtDate
            // 
            this.dtDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dtDate.CustomFormat = "dd/MM/yyyy";
            this.dtDate.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.dtDate.IsMaxMin = true;
            this.dtDate.Location = new System.Drawing.Point(270, 7);
            this.dtDate.Mask = "00/00/0000";
            this.dtDate.MaxDate = new System.DateTime(2050, 1, 1, 0, 0, 0, 0);
            this.dtDate.MinDate = new System.DateTime(2020, 1, 1, 0, 0, 0, 0);
            this.dtDate.Name = "dtDate";
            this.dtDate.Size = new System.Drawing.Size(125, 26);
            this.dtDate.TabIndex = 1;
            this.dtDate.Text = "01012018";
            this.dtDate.Value = new System.DateTime(2018, 1, 1, 0, 0, 0, 0);
            this.dtDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtDate_KeyDown);
            this.dtDate.Validating += new System.ComponentModel.CancelEventHandler(this.dtDate_Validating);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(215, 11);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(52, 17);
            this.label2.TabIndex = 1;
            this.label2.Text = "Date :";
            // 
            // pnlAutoExpiry
            // 
            this.pnlAutoExpiry.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlAutoExpiry.Controls.Add(this.btnSearchExpiry);
            this.pnlAutoExpiry.Controls.Add(this.dtEndDt);
            this.pnlAutoExpiry.Controls.Add(this.label6);
            this.pnlAutoExpiry.Controls.Add(this.dtStdt);
            this.pnlAutoExpiry.Controls.Add(this.label5);
            this.pnlAutoExpiry.Location = new System.Drawing.Point(184, 286);
            this.pnlAutoExpiry.Name = "pnlAutoExpiry";
            this.pnlAutoExpiry.Size = new System.Drawing.Size(649, 68);
            this.pnlAutoExpiry.TabIndex = 0;
            // 
            // btnSearchExpiry
            // 
            this.btnSearchExpiry.BackColor = System.Drawing.Color.Gold;
            this.btnSearchExpiry.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSearchExpiry.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSearchExpiry.ForeColor = System.Drawing.Color.Black;
            this.btnSearchExpiry.Location = new System.Drawing.Point(542, 18);
            this.btnSearchExpiry.Name = "btnSearchExpiry";
            this.btnSearchExpiry.Size = new System.Drawing.Size(89, 30);
            this.btnSearchExpiry.TabIndex = 2;
            this.btnSearchExpiry.Text = "Search";
            this.btnSearchExpiry.UseVisualStyleBackColor = false;
            this.btnSearchExpiry.Click += new System.EventHandler(this.btnSearchExpiry_Click);
            // 
            // dtEndDt
            // 
            this.dtEndDt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dtEndDt.CustomFormat = "dd/MM/yyyy";
            this.dtEndDt.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.dtEndDt.IsMaxMin = false;
            this.dtEndDt.Location = new System.Drawing.Point(398, 20);
            this.dtEndDt.Mask = "00/00/0000";
            this.dtEndDt.MaxDate = new System.DateTime(2050, 1, 1, 0, 0, 0, 0);
            this.dtEndDt.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dtEndDt.Name = "dtEndDt";
            this.dtEndDt.Size = new System.Drawing.Size(125, 26);
            this.dtEndDt.TabIndex = 1;
            this.dtEndDt.Text = "07102024";
            this.dtEndDt.Value = new System.DateTime(2024, 10, 7, 0, 0, 0, 0);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(316, 24);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(79, 18);
            this.label6.TabIndex = 36;
            this.label6.Text = "To Date :";
            // 
            // dtStdt
            // 
            this.dtStdt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dtStdt.CustomFormat = "dd/MM/yyyy";
            this.dtStdt.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.dtStdt.IsMaxMin = false;
            this.dtStdt.Location = new System.Drawing.Point(170, 20);
            this.dtStdt.Mask = "00/00/0000";
            this.dtStdt.MaxDate = new System.DateTime(2050, 1, 1, 0, 0, 0, 0);
            this.dtStdt.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dtStdt.Name = "dtStdt";
            this.dtStdt.Size = new System.Drawing.Size(125, 26);
            this.dtStdt.TabIndex = 0;
            this.dtStdt.Text = "07102024";
            this.dtStdt.Value = new System.DateTime(2024, 10, 7, 0, 0, 0, 0);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(16, 24);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(150, 18);
            this.label5.TabIndex = 0;
            this.label5.Text = "Expiry Date From :";
            // 
            // pnlTotalAmount
            // 
            this.pnlTotalAmount.Font = new System.Drawing.Font("Verdana", 12F);
            this.pnlTotalAmount.Location = new System.Drawing.Point(730, 585);
            this.pnlTotalAmount.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.pnlTotalAmount.Name = "pnlTotalAmount";
            this.pnlTotalAmount.Size = new System.Drawing.Size(280, 27);
            this.pnlTotalAmount.TabIndex = 4;
            // 
            // pnlTotalItem
            // 
            this.pnlTotalItem.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlTotalItem.Location = new System.Drawing.Point(7, 585);
            this.pnlTotalItem.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.pnlTotalItem.Name = "pnlTotalItem";
            this.pnlTotalItem.Size = new System.Drawing.Size(187, 27);
            this.pnlTotalItem.TabIndex = 3;
            // 
            // pnlSave
            // 
            this.pnlSave.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlSave.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlSave.Font = new System.Drawing.Font("Verdana", 10.5F);
            this.pnlSave.Location = new System.Drawing.Point(332, 587);
            this.pnlSave.Name = "pnlSave";
            this.pnlSave.Size = new System.Drawing.Size(364, 41);
            this.pnlSave.TabIndex = 2;
            // 
            // fmSelfBreakage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(1016, 640);
            this.ControlBox = false;
            this.Controls.Add(this.pnlAutoExpiry);
            this.Controls.Add(this.pnlTotalAmount);
            this.Controls.Add(this.pnlTotalItem);
            this.Controls.Add(this.pnlSave);
            this.Controls.Add(this.pnlHead2);
            this.Controls.Add(this.gridMain);
            this.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "fmSelfBreakage";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Self Breakage";
            this.Load += new System.EventHandler(this.fmSelfBreakage_Load);
            this.Shown += new System.EventHandler(this.fmSelfBreakage_Shown);
            this.Activated += new System.EventHandler(this.fmSelfBreakage_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.fmSelfBreakage_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.fmSelfBreakage_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fmSelfBreakage_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).EndInit();
            this.pnlHead2.ResumeLayout(false);
            this.pnlHead2.PerformLayout();
            this.pnlAutoExpiry.ResumeLayout(false);
            this.pnlAutoExpiry.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.DataGridView gridMain;
        private System.Windows.Forms.Panel pnlHead2;
        private System.Windows.Forms.Label label1;
        private GstBilling.CustomControl.MaskedDate dtDate;
        private System.Windows.Forms.Label label2;
        private GstBilling.CustomControl.AlfaCharTxtBox txtRemark;
        private System.Windows.Forms.Label label3;
        private GstBilling.CustomControl.AlfaCharTxtBox txtRpt;
        private GstBilling.UserCustomControl.ucSavePanel1 pnlSave;
        private GstBilling.UserCustomControl.ucTotalItemPnl pnlTotalItem;
        private GstBilling.UserCustomControl.ucTotalAmountPnl pnlTotalAmount;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblLastSerialNo;
        private System.Windows.Forms.Panel pnlAutoExpiry;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnSearchExpiry;
        private GstBilling.CustomControl.MaskedDate dtEndDt;
        private System.Windows.Forms.Label label6;
        private GstBilling.CustomControl.MaskedDate dtStdt;
    }
}
