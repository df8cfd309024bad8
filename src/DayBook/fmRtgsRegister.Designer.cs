namespace GstBilling.DayBook
{
    partial class fmRtgsRegister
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
            this.txtBank = new GstBilling.CustomControl.AlfaCharTxtBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtPartyName = new GstBilling.CustomControl.AlfaCharTxtBox();
            this.label3 = new System.Windows.Forms.Label();
            this.dtEndDt = new GstBilling.CustomControl.MaskedDate();
            this.label4 = new System.Windows.Forms.Label();
            this.dtStdt = new GstBilling.CustomControl.MaskedDate();
            this.label5 = new System.Windows.Forms.Label();
            this.pnlReportBtn = new GstBilling.UserCustomControl.ucReportButton();
            this.lblGrandTotal = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).BeginInit();
            this.pnlHead2.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridMain
            // 
            this.gridMain.AllowUserToAddRows = false;
            this.gridMain.AllowUserToDeleteRows = false;
            this.gridMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridMain.Location = new System.Drawing.Point(4, 106);
            this.gridMain.Name = "gridMain";
            this.gridMain.Size = new System.Drawing.Size(1008, 505);
            this.gridMain.TabIndex = 1;
            // 
            // pnlHead2
            // 
            this.pnlHead2.BackColor = System.Drawing.SystemColors.Info;
            this.pnlHead2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlHead2.Controls.Add(this.txtBank);
            this.pnlHead2.Controls.Add(this.label1);
            this.pnlHead2.Controls.Add(this.txtPartyName);
            this.pnlHead2.Controls.Add(this.label3);
            this.pnlHead2.Controls.Add(this.dtEndDt);
            this.pnlHead2.Controls.Add(this.label4);
            this.pnlHead2.Controls.Add(this.dtStdt);
            this.pnlHead2.Controls.Add(this.label5);
            this.pnlHead2.Controls.Add(this.pnlReportBtn);
            this.pnlHead2.Font = new System.Drawing.Font("Verdana", 10.5F);
            this.pnlHead2.Location = new System.Drawing.Point(4, 32);
            this.pnlHead2.Name = "pnlHead2";
            this.pnlHead2.Size = new System.Drawing.Size(1008, 71);
            this.pnlHead2.TabIndex = 0;
            // 
            // txtBank
            // 
            this.txtBank.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBank.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.txtBank.IsRequired = false;
            this.txtBank.Location = new System.Drawing.Point(132, 37);
            this.txtBank.MaxLength = 100;
            this.txtBank.Name = "txtBank";
            this.txtBank.Size = new System.Drawing.Size(340, 26);
            this.txtBank.TabIndex = 3;
            this.txtBank.TextChanged += new System.EventHandler(this.txtBank_TextChanged);
            this.txtBank.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBank_KeyDown);
            this.txtBank.Validating += new System.ComponentModel.CancelEventHandler(this.txtBank_Validating);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(74, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 17);
            this.label1.TabIndex = 40;
            this.label1.Text = "Bank :";
            // 
            // txtPartyName
            // 
            this.txtPartyName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPartyName.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.txtPartyName.IsRequired = false;
            this.txtPartyName.Location = new System.Drawing.Point(573, 5);
            this.txtPartyName.MaxLength = 100;
            this.txtPartyName.Name = "txtPartyName";
            this.txtPartyName.Size = new System.Drawing.Size(398, 26);
            this.txtPartyName.TabIndex = 2;
            this.txtPartyName.TextChanged += new System.EventHandler(this.txtPartyName_TextChanged);
            this.txtPartyName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPartyName_KeyDown);
            this.txtPartyName.Validating += new System.ComponentModel.CancelEventHandler(this.txtPartyName_Validating);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(512, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(55, 17);
            this.label3.TabIndex = 38;
            this.label3.Text = "Party :";
            // 
            // dtEndDt
            // 
            this.dtEndDt.CustomFormat = "dd/MM/yyyy";
            this.dtEndDt.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.dtEndDt.IsMaxMin = true;
            this.dtEndDt.Location = new System.Drawing.Point(357, 5);
            this.dtEndDt.MaxDate = new System.DateTime(2050, 1, 1, 0, 0, 0, 0);
            this.dtEndDt.MinDate = new System.DateTime(2020, 1, 1, 0, 0, 0, 0);
            this.dtEndDt.Name = "dtEndDt";
            this.dtEndDt.Size = new System.Drawing.Size(125, 26);
            this.dtEndDt.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(278, 9);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(75, 17);
            this.label4.TabIndex = 32;
            this.label4.Text = "To Date :";
            // 
            // dtStdt
            // 
            this.dtStdt.CustomFormat = "dd/MM/yyyy";
            this.dtStdt.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.dtStdt.IsMaxMin = true;
            this.dtStdt.Location = new System.Drawing.Point(132, 5);
            this.dtStdt.MaxDate = new System.DateTime(2050, 1, 1, 0, 0, 0, 0);
            this.dtStdt.MinDate = new System.DateTime(2020, 1, 1, 0, 0, 0, 0);
            this.dtStdt.Name = "dtStdt";
            this.dtStdt.Size = new System.Drawing.Size(125, 26);
            this.dtStdt.TabIndex = 0;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(35, 9);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(93, 17);
            this.label5.TabIndex = 30;
            this.label5.Text = "From Date :";
            // 
            // pnlReportBtn
            // 
            this.pnlReportBtn.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlReportBtn.BackColor = System.Drawing.Color.Transparent;
            this.pnlReportBtn.Font = new System.Drawing.Font("Verdana", 10.5F);
            this.pnlReportBtn.Location = new System.Drawing.Point(568, 33);
            this.pnlReportBtn.Name = "pnlReportBtn";
            this.pnlReportBtn.Size = new System.Drawing.Size(307, 34);
            this.pnlReportBtn.TabIndex = 4;
            // 
            // lblGrandTotal
            // 
            this.lblGrandTotal.AutoSize = true;
            this.lblGrandTotal.Font = new System.Drawing.Font("Lucida Fax", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGrandTotal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblGrandTotal.Location = new System.Drawing.Point(809, 615);
            this.lblGrandTotal.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblGrandTotal.Name = "lblGrandTotal";
            this.lblGrandTotal.Size = new System.Drawing.Size(52, 22);
            this.lblGrandTotal.TabIndex = 15;
            this.lblGrandTotal.Text = "0.00";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Lucida Fax", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label11.Location = new System.Drawing.Point(669, 615);
            this.label11.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(137, 22);
            this.label11.TabIndex = 14;
            this.label11.Text = "Grand Total :";
            // 
            // fmRtgsRegister
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(1016, 640);
            this.ControlBox = false;
            this.Controls.Add(this.lblGrandTotal);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.gridMain);
            this.Controls.Add(this.pnlHead2);
            this.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "fmRtgsRegister";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "RTGS Register";
            this.Load += new System.EventHandler(this.fmChequeRealisationRegister_Load);
            this.Shown += new System.EventHandler(this.fmChequeRealisationRegister_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fmChequeRealisationRegister_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).EndInit();
            this.pnlHead2.ResumeLayout(false);
            this.pnlHead2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView gridMain;
        private System.Windows.Forms.Panel pnlHead2;
        private GstBilling.CustomControl.AlfaCharTxtBox txtPartyName;
        private System.Windows.Forms.Label label3;
        private GstBilling.CustomControl.MaskedDate dtEndDt;
        private System.Windows.Forms.Label label4;
        private GstBilling.CustomControl.MaskedDate dtStdt;
        private System.Windows.Forms.Label label5;
        private UserCustomControl.ucReportButton pnlReportBtn;
        private CustomControl.AlfaCharTxtBox txtBank;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblGrandTotal;
        private System.Windows.Forms.Label label11;

    }
}
