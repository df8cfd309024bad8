namespace GstBilling.DayBook
{
    partial class fmDailyBill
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
            this.gridMain = new System.Windows.Forms.DataGridView();
            this.pnlHead2 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.txtSerial = new GstBilling.CustomControl.AlfaCharTxtBox();
            this.pnlReportBtn = new GstBilling.UserCustomControl.ucReportButton();
            this.label2 = new System.Windows.Forms.Label();
            this.txtCompany = new GstBilling.CustomControl.AlfaCharTxtBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtEndBill = new GstBilling.CustomControl.AlfaCharTxtBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtStBill = new GstBilling.CustomControl.AlfaCharTxtBox();
            this.dtDate = new GstBilling.CustomControl.MaskedDate();
            this.label5 = new System.Windows.Forms.Label();
            this.lblTotalBills = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblSelectedBills = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).BeginInit();
            this.pnlHead2.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridMain
            // 
            this.gridMain.AllowUserToAddRows = false;
            this.gridMain.AllowUserToDeleteRows = false;
            this.gridMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridMain.Location = new System.Drawing.Point(4, 109);
            this.gridMain.Name = "gridMain";
            this.gridMain.Size = new System.Drawing.Size(1008, 502);
            this.gridMain.TabIndex = 5;
            this.gridMain.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridMain_CellValueChanged);
            this.gridMain.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridMain_CellContentClick);
            // 
            // pnlHead2
            // 
            this.pnlHead2.BackColor = System.Drawing.SystemColors.Info;
            this.pnlHead2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlHead2.Controls.Add(this.label3);
            this.pnlHead2.Controls.Add(this.txtSerial);
            this.pnlHead2.Controls.Add(this.pnlReportBtn);
            this.pnlHead2.Controls.Add(this.label2);
            this.pnlHead2.Controls.Add(this.txtCompany);
            this.pnlHead2.Controls.Add(this.label1);
            this.pnlHead2.Controls.Add(this.txtEndBill);
            this.pnlHead2.Controls.Add(this.label8);
            this.pnlHead2.Controls.Add(this.txtStBill);
            this.pnlHead2.Controls.Add(this.dtDate);
            this.pnlHead2.Controls.Add(this.label5);
            this.pnlHead2.Font = new System.Drawing.Font("Verdana", 10.5F);
            this.pnlHead2.Location = new System.Drawing.Point(4, 33);
            this.pnlHead2.Name = "pnlHead2";
            this.pnlHead2.Size = new System.Drawing.Size(1008, 73);
            this.pnlHead2.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(863, 10);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(81, 17);
            this.label3.TabIndex = 42;
            this.label3.Text = "Bill Serial :";
            // 
            // txtSerial
            // 
            this.txtSerial.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSerial.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.txtSerial.IsRequired = false;
            this.txtSerial.Location = new System.Drawing.Point(949, 6);
            this.txtSerial.MaxLength = 1;
            this.txtSerial.Name = "txtSerial";
            this.txtSerial.Size = new System.Drawing.Size(34, 26);
            this.txtSerial.TabIndex = 41;
            // 
            // pnlReportBtn
            // 
            this.pnlReportBtn.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlReportBtn.BackColor = System.Drawing.Color.Transparent;
            this.pnlReportBtn.Font = new System.Drawing.Font("Verdana", 10.5F);
            this.pnlReportBtn.Location = new System.Drawing.Point(302, 34);
            this.pnlReportBtn.Name = "pnlReportBtn";
            this.pnlReportBtn.Size = new System.Drawing.Size(403, 34);
            this.pnlReportBtn.TabIndex = 8;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(437, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(85, 17);
            this.label2.TabIndex = 40;
            this.label2.Text = "Company :";
            // 
            // txtCompany
            // 
            this.txtCompany.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCompany.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.txtCompany.IsRequired = false;
            this.txtCompany.Location = new System.Drawing.Point(527, 6);
            this.txtCompany.MaxLength = 6;
            this.txtCompany.Name = "txtCompany";
            this.txtCompany.Size = new System.Drawing.Size(106, 26);
            this.txtCompany.TabIndex = 39;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(235, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(61, 17);
            this.label1.TabIndex = 38;
            this.label1.Text = "To Bill :";
            // 
            // txtEndBill
            // 
            this.txtEndBill.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtEndBill.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.txtEndBill.IsRequired = false;
            this.txtEndBill.Location = new System.Drawing.Point(300, 6);
            this.txtEndBill.MaxLength = 6;
            this.txtEndBill.Name = "txtEndBill";
            this.txtEndBill.Size = new System.Drawing.Size(106, 26);
            this.txtEndBill.TabIndex = 37;
            this.txtEndBill.Validating += new System.ComponentModel.CancelEventHandler(this.txtEndBill_Validating);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(25, 10);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(79, 17);
            this.label8.TabIndex = 36;
            this.label8.Text = "From Bill :";
            // 
            // txtStBill
            // 
            this.txtStBill.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtStBill.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.txtStBill.IsRequired = false;
            this.txtStBill.Location = new System.Drawing.Point(108, 6);
            this.txtStBill.MaxLength = 6;
            this.txtStBill.Name = "txtStBill";
            this.txtStBill.Size = new System.Drawing.Size(106, 26);
            this.txtStBill.TabIndex = 7;
            this.txtStBill.Validating += new System.ComponentModel.CancelEventHandler(this.txtStBill_Validating);
            // 
            // dtDate
            // 
            this.dtDate.CustomFormat = "dd/MM/yyyy";
            this.dtDate.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.dtDate.IsMaxMin = true;
            this.dtDate.Location = new System.Drawing.Point(723, 6);
            this.dtDate.MaxDate = new System.DateTime(2050, 1, 1, 0, 0, 0, 0);
            this.dtDate.MinDate = new System.DateTime(2020, 1, 1, 0, 0, 0, 0);
            this.dtDate.Name = "dtDate";
            this.dtDate.Size = new System.Drawing.Size(125, 26);
            this.dtDate.TabIndex = 2;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(665, 10);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(52, 17);
            this.label5.TabIndex = 30;
            this.label5.Text = "Date :";
            // 
            // lblTotalBills
            // 
            this.lblTotalBills.AutoSize = true;
            this.lblTotalBills.Font = new System.Drawing.Font("Verdana", 12.5F);
            this.lblTotalBills.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblTotalBills.Location = new System.Drawing.Point(123, 614);
            this.lblTotalBills.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblTotalBills.Name = "lblTotalBills";
            this.lblTotalBills.Size = new System.Drawing.Size(20, 20);
            this.lblTotalBills.TabIndex = 7;
            this.lblTotalBills.Text = "0";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Verdana", 12.5F);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label4.Location = new System.Drawing.Point(8, 614);
            this.label4.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(113, 20);
            this.label4.TabIndex = 6;
            this.label4.Text = "No Of Bills :";
            // 
            // lblSelectedBills
            // 
            this.lblSelectedBills.AutoSize = true;
            this.lblSelectedBills.Font = new System.Drawing.Font("Verdana", 12.5F);
            this.lblSelectedBills.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblSelectedBills.Location = new System.Drawing.Point(441, 614);
            this.lblSelectedBills.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblSelectedBills.Name = "lblSelectedBills";
            this.lblSelectedBills.Size = new System.Drawing.Size(20, 20);
            this.lblSelectedBills.TabIndex = 9;
            this.lblSelectedBills.Text = "0";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Verdana", 12.5F);
            this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label7.Location = new System.Drawing.Point(298, 614);
            this.label7.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(139, 20);
            this.label7.TabIndex = 8;
            this.label7.Text = "Selected Bills :";
            // 
            // fmDailyBill
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(1016, 640);
            this.ControlBox = false;
            this.Controls.Add(this.lblSelectedBills);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.lblTotalBills);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.gridMain);
            this.Controls.Add(this.pnlHead2);
            this.Font = new System.Drawing.Font("Verdana", 11.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "fmDailyBill";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Print Daily Bills";
            this.Load += new System.EventHandler(this.fmDailyBillDetail_Load);
            this.Shown += new System.EventHandler(this.fmDailyBill_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fmDailyBill_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).EndInit();
            this.pnlHead2.ResumeLayout(false);
            this.pnlHead2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView gridMain;
        private System.Windows.Forms.Panel pnlHead2;
        private System.Windows.Forms.Label label8;
        private GstBilling.CustomControl.AlfaCharTxtBox txtStBill;
        private GstBilling.CustomControl.MaskedDate dtDate;
        private System.Windows.Forms.Label label5;
        private GstBilling.UserCustomControl.ucReportButton pnlReportBtn;
        private System.Windows.Forms.Label label3;
        private GstBilling.CustomControl.AlfaCharTxtBox txtSerial;
        private System.Windows.Forms.Label label2;
        private GstBilling.CustomControl.AlfaCharTxtBox txtCompany;
        private System.Windows.Forms.Label label1;
        private GstBilling.CustomControl.AlfaCharTxtBox txtEndBill;
        private System.Windows.Forms.Label lblTotalBills;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblSelectedBills;
        private System.Windows.Forms.Label label7;
        private GstBilling.UserCustomControl.ucFormHeaderPanel pnlTitle;
    }
}
