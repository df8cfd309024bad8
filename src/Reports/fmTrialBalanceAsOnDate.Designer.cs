namespace GstBilling.Reports
{
    partial class fmTrialBalanceAsOnDate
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
            this.lblDbNrr = new System.Windows.Forms.Label();
            this.lblDebit = new System.Windows.Forms.Label();
            this.lblCrNrr = new System.Windows.Forms.Label();
            this.lblCredit = new System.Windows.Forms.Label();
            this.gridMain = new System.Windows.Forms.DataGridView();
            this.pnlHead2 = new System.Windows.Forms.Panel();
            this.lblDate = new System.Windows.Forms.Label();
            this.dtDate = new GstBilling.CustomControl.MaskedDate();
            this.pnlReportBtn = new GstBilling.UserCustomControl.ucReportButton();
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).BeginInit();
            this.pnlHead2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblDbNrr
            // 
            this.lblDbNrr.AutoSize = true;
            this.lblDbNrr.Font = new System.Drawing.Font("Verdana", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDbNrr.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblDbNrr.Location = new System.Drawing.Point(500, 612);
            this.lblDbNrr.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblDbNrr.Name = "lblDbNrr";
            this.lblDbNrr.Size = new System.Drawing.Size(77, 23);
            this.lblDbNrr.Text = "Debit :";
            // 
            // lblDebit
            // 
            this.lblDebit.AutoSize = true;
            this.lblDebit.Font = new System.Drawing.Font("Verdana", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDebit.ForeColor = System.Drawing.Color.Blue;
            this.lblDebit.Location = new System.Drawing.Point(578, 612);
            this.lblDebit.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblDebit.Name = "lblDebit";
            this.lblDebit.Size = new System.Drawing.Size(53, 23);
            this.lblDebit.Text = "0.00";
            // 
            // lblCrNrr
            // 
            this.lblCrNrr.AutoSize = true;
            this.lblCrNrr.Font = new System.Drawing.Font("Verdana", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCrNrr.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblCrNrr.Location = new System.Drawing.Point(752, 612);
            this.lblCrNrr.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblCrNrr.Name = "lblCrNrr";
            this.lblCrNrr.Size = new System.Drawing.Size(83, 23);
            this.lblCrNrr.Text = "Credit :";
            // 
            // lblCredit
            // 
            this.lblCredit.AutoSize = true;
            this.lblCredit.Font = new System.Drawing.Font("Verdana", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCredit.ForeColor = System.Drawing.Color.Blue;
            this.lblCredit.Location = new System.Drawing.Point(836, 612);
            this.lblCredit.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblCredit.Name = "lblCredit";
            this.lblCredit.Size = new System.Drawing.Size(53, 23);
            this.lblCredit.Text = "0.00";
            // 
            // gridMain
            // 
            this.gridMain.AllowUserToAddRows = false;
            this.gridMain.AllowUserToDeleteRows = false;
            this.gridMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridMain.Location = new System.Drawing.Point(7, 93);
            this.gridMain.Name = "gridMain";
            this.gridMain.Size = new System.Drawing.Size(1002, 516);
            this.gridMain.TabIndex = 9;
            // 
            // pnlHead2
            // 
            this.pnlHead2.BackColor = System.Drawing.Color.Gainsboro;
            this.pnlHead2.Controls.Add(this.lblDate);
            this.pnlHead2.Controls.Add(this.dtDate);
            this.pnlHead2.Controls.Add(this.pnlReportBtn);
            this.pnlHead2.Font = new System.Drawing.Font("Verdana", 10.5F);
            this.pnlHead2.Location = new System.Drawing.Point(4, 36);
            this.pnlHead2.Name = "pnlHead2";
            this.pnlHead2.Size = new System.Drawing.Size(1008, 51);
            this.pnlHead2.TabIndex = 8;
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Location = new System.Drawing.Point(40, 17);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(52, 17);
            this.lblDate.Text = "Date :";
            // 
            // dtDate
            // 
            this.dtDate.CustomFormat = "dd/MM/yyyy";
            this.dtDate.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.dtDate.IsMaxMin = true;
            this.dtDate.MaxDate = new System.DateTime(2050, 1, 1, 0, 0, 0, 0);
            this.dtDate.MinDate = new System.DateTime(2020, 1, 1, 0, 0, 0, 0);
            this.dtDate.Location = new System.Drawing.Point(100, 13);
            this.dtDate.Name = "dtDate";
            this.dtDate.Size = new System.Drawing.Size(130, 26);
            this.dtDate.TabIndex = 0;
            // 
            // pnlReportBtn
            // 
            this.pnlReportBtn.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlReportBtn.BackColor = System.Drawing.Color.Transparent;
            this.pnlReportBtn.Font = new System.Drawing.Font("Verdana", 10.5F);
            this.pnlReportBtn.Location = new System.Drawing.Point(590, 5);
            this.pnlReportBtn.Name = "pnlReportBtn";
            this.pnlReportBtn.Size = new System.Drawing.Size(413, 41);
            this.pnlReportBtn.TabIndex = 1;
            // 
            // fmTrialBalanceAsOnDate
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(1016, 640);
            this.ControlBox = false;
            this.Controls.Add(this.lblDbNrr);
            this.Controls.Add(this.lblDebit);
            this.Controls.Add(this.lblCrNrr);
            this.Controls.Add(this.lblCredit);
            this.Controls.Add(this.gridMain);
            this.Controls.Add(this.pnlHead2);
            this.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "fmTrialBalanceAsOnDate";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Trial Balance As On Date";
            this.Load += new System.EventHandler(this.fmTrialBalanceAsOnDate_Load);
            this.Shown += new System.EventHandler(this.fmTrialBalanceAsOnDate_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fmTrialBalanceAsOnDate_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).EndInit();
            this.pnlHead2.ResumeLayout(false);
            this.pnlHead2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblDbNrr;
        private System.Windows.Forms.Label lblDebit;
        private System.Windows.Forms.Label lblCrNrr;
        private System.Windows.Forms.Label lblCredit;
        private System.Windows.Forms.DataGridView gridMain;
        private System.Windows.Forms.Panel pnlHead2;
        private System.Windows.Forms.Label lblDate;
        private GstBilling.CustomControl.MaskedDate dtDate;
        private GstBilling.UserCustomControl.ucReportButton pnlReportBtn;
        private GstBilling.UserCustomControl.ucFormHeaderPanel pnlTitle;
        private GstBilling.UserCustomControl.ucFirmSelectSingle pnlFirmList;
        private GstBilling.UcCommon.ucPaperSize pnlPaperSize;
        private GstBilling.UcCommon.ucExport pnlExport;
    }
}
