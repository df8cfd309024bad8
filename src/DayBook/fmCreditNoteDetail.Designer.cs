namespace GstBilling.DayBook
{
    partial class fmCreditNoteDetail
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
            this.label8 = new System.Windows.Forms.Label();
            this.txtArea = new GstBilling.CustomControl.AlfaCharTxtBox();
            this.pnlReportBtn = new GstBilling.UserCustomControl.ucReportButton();
            this.cmbAdjusted = new GstBilling.CustomControl.CustomComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbLocalExup = new GstBilling.CustomControl.CustomComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtPartyName = new GstBilling.CustomControl.AlfaCharTxtBox();
            this.label3 = new System.Windows.Forms.Label();
            this.dtEndDt = new GstBilling.CustomControl.MaskedDate();
            this.label4 = new System.Windows.Forms.Label();
            this.dtStdt = new GstBilling.CustomControl.MaskedDate();
            this.label5 = new System.Windows.Forms.Label();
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
            this.gridMain.Location = new System.Drawing.Point(4, 148);
            this.gridMain.Name = "gridMain";
            this.gridMain.Size = new System.Drawing.Size(1008, 463);
            this.gridMain.TabIndex = 1;
            this.gridMain.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridMain_KeyDown);
            // 
            // pnlHead2
            // 
            this.pnlHead2.BackColor = System.Drawing.SystemColors.Info;
            this.pnlHead2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlHead2.Controls.Add(this.label8);
            this.pnlHead2.Controls.Add(this.txtArea);
            this.pnlHead2.Controls.Add(this.pnlReportBtn);
            this.pnlHead2.Controls.Add(this.cmbAdjusted);
            this.pnlHead2.Controls.Add(this.label2);
            this.pnlHead2.Controls.Add(this.cmbLocalExup);
            this.pnlHead2.Controls.Add(this.label1);
            this.pnlHead2.Controls.Add(this.txtPartyName);
            this.pnlHead2.Controls.Add(this.label3);
            this.pnlHead2.Controls.Add(this.dtEndDt);
            this.pnlHead2.Controls.Add(this.label4);
            this.pnlHead2.Controls.Add(this.dtStdt);
            this.pnlHead2.Controls.Add(this.label5);
            this.pnlHead2.Font = new System.Drawing.Font("Verdana", 10.5F);
            this.pnlHead2.Location = new System.Drawing.Point(4, 37);
            this.pnlHead2.Name = "pnlHead2";
            this.pnlHead2.Size = new System.Drawing.Size(1008, 108);
            this.pnlHead2.TabIndex = 0;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(562, 40);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(51, 17);
            this.label8.TabIndex = 44;
            this.label8.Text = "Area :";
            // 
            // txtArea
            // 
            this.txtArea.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtArea.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.txtArea.IsRequired = false;
            this.txtArea.Location = new System.Drawing.Point(617, 36);
            this.txtArea.MaxLength = 50;
            this.txtArea.Name = "txtArea";
            this.txtArea.Size = new System.Drawing.Size(117, 26);
            this.txtArea.TabIndex = 5;
            // 
            // pnlReportBtn
            // 
            this.pnlReportBtn.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlReportBtn.BackColor = System.Drawing.Color.Transparent;
            this.pnlReportBtn.Font = new System.Drawing.Font("Verdana", 10.5F);
            this.pnlReportBtn.Location = new System.Drawing.Point(302, 67);
            this.pnlReportBtn.Name = "pnlReportBtn";
            this.pnlReportBtn.Size = new System.Drawing.Size(403, 34);
            this.pnlReportBtn.TabIndex = 6;
            // 
            // cmbAdjusted
            // 
            this.cmbAdjusted.BackColor = System.Drawing.Color.Yellow;
            this.cmbAdjusted.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAdjusted.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.cmbAdjusted.FormattingEnabled = true;
            this.cmbAdjusted.Items.AddRange(new object[] {
            "Adjusted",
            "Non Adjusted/Cancel ",
            "Both"});
            this.cmbAdjusted.Location = new System.Drawing.Point(859, 6);
            this.cmbAdjusted.Name = "cmbAdjusted";
            this.cmbAdjusted.Size = new System.Drawing.Size(109, 26);
            this.cmbAdjusted.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(751, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(105, 17);
            this.label2.TabIndex = 42;
            this.label2.Text = "Choose One :";
            // 
            // cmbLocalExup
            // 
            this.cmbLocalExup.BackColor = System.Drawing.Color.Yellow;
            this.cmbLocalExup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLocalExup.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.cmbLocalExup.FormattingEnabled = true;
            this.cmbLocalExup.Items.AddRange(new object[] {
            "Intra State",
            "Inter State",
            "Both"});
            this.cmbLocalExup.Location = new System.Drawing.Point(617, 5);
            this.cmbLocalExup.Name = "cmbLocalExup";
            this.cmbLocalExup.Size = new System.Drawing.Size(117, 26);
            this.cmbLocalExup.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(509, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(105, 17);
            this.label1.TabIndex = 40;
            this.label1.Text = "Choose One :";
            // 
            // txtPartyName
            // 
            this.txtPartyName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPartyName.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.txtPartyName.IsRequired = false;
            this.txtPartyName.Location = new System.Drawing.Point(137, 37);
            this.txtPartyName.MaxLength = 100;
            this.txtPartyName.Name = "txtPartyName";
            this.txtPartyName.Size = new System.Drawing.Size(340, 26);
            this.txtPartyName.TabIndex = 4;
            this.txtPartyName.TextChanged += new System.EventHandler(this.txtPartyName_TextChanged);
            this.txtPartyName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPartyName_KeyDown);
            this.txtPartyName.Validating += new System.ComponentModel.CancelEventHandler(this.txtPartyName_Validating);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(76, 41);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(55, 17);
            this.label3.TabIndex = 38;
            this.label3.Text = "Party :";
            // 
            // dtEndDt
            // 
            this.dtEndDt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dtEndDt.CustomFormat = "dd/MM/yyyy";
            this.dtEndDt.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.dtEndDt.IsMaxMin = true;
            this.dtEndDt.Location = new System.Drawing.Point(362, 5);
            this.dtEndDt.Mask = "00/00/0000";
            this.dtEndDt.MaxDate = new System.DateTime(2050, 1, 1, 0, 0, 0, 0);
            this.dtEndDt.MinDate = new System.DateTime(2020, 1, 1, 0, 0, 0, 0);
            this.dtEndDt.Name = "dtEndDt";
            this.dtEndDt.Size = new System.Drawing.Size(125, 26);
            this.dtEndDt.TabIndex = 1;
            this.dtEndDt.Text = "01012018";
            this.dtEndDt.Value = new System.DateTime(2018, 1, 1, 0, 0, 0, 0);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(283, 9);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(73, 17);
            this.label4.TabIndex = 32;
            this.label4.Text = "To Date :";
            // 
            // dtStdt
            // 
            this.dtStdt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dtStdt.CustomFormat = "dd/MM/yyyy";
            this.dtStdt.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.dtStdt.IsMaxMin = false;
            this.dtStdt.Location = new System.Drawing.Point(137, 5);
            this.dtStdt.Mask = "00/00/0000";
            this.dtStdt.MaxDate = new System.DateTime(2050, 1, 1, 0, 0, 0, 0);
            this.dtStdt.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dtStdt.Name = "dtStdt";
            this.dtStdt.Size = new System.Drawing.Size(125, 26);
            this.dtStdt.TabIndex = 0;
            this.dtStdt.Text = "21042025";
            this.dtStdt.Value = new System.DateTime(2025, 4, 21, 0, 0, 0, 0);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(38, 9);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(93, 17);
            this.label5.TabIndex = 30;
            this.label5.Text = "From Date :";
            // 
            // lblGrandTotal
            // 
            this.lblGrandTotal.AutoSize = true;
            this.lblGrandTotal.Font = new System.Drawing.Font("Lucida Fax", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGrandTotal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblGrandTotal.Location = new System.Drawing.Point(838, 615);
            this.lblGrandTotal.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblGrandTotal.Name = "lblGrandTotal";
            this.lblGrandTotal.Size = new System.Drawing.Size(52, 22);
            this.lblGrandTotal.TabIndex = 23;
            this.lblGrandTotal.Text = "0.00";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Lucida Fax", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label11.Location = new System.Drawing.Point(701, 615);
            this.label11.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(137, 22);
            this.label11.TabIndex = 22;
            this.label11.Text = "Grand Total :";
            // 
            // fmCreditNoteDetail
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
            this.Name = "fmCreditNoteDetail";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Credit Note Detail";
            this.Load += new System.EventHandler(this.fmCreditNoteDetail_Load);
            this.Shown += new System.EventHandler(this.fmCreditNoteDetail_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fmCreditNoteDetail_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).EndInit();
            this.pnlHead2.ResumeLayout(false);
            this.pnlHead2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView gridMain;
        private System.Windows.Forms.Panel pnlHead2;
        private CustomControl.AlfaCharTxtBox txtPartyName;
        private System.Windows.Forms.Label label3;
        private CustomControl.MaskedDate dtEndDt;
        private System.Windows.Forms.Label label4;
        private CustomControl.MaskedDate dtStdt;
        private System.Windows.Forms.Label label5;
        private UserCustomControl.ucReportButton pnlReportBtn;
        private CustomControl.CustomComboBox cmbLocalExup;
        private System.Windows.Forms.Label label1;
        private CustomControl.CustomComboBox cmbAdjusted;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label8;
        private CustomControl.AlfaCharTxtBox txtArea;
        private System.Windows.Forms.Label lblGrandTotal;
        private System.Windows.Forms.Label label11;
    }
}
