namespace GstBilling.YearTransfer
{
    partial class fmBalanceTransfer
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
            this.grpDebotr = new System.Windows.Forms.GroupBox();
            this.txtDebtor = new GstBilling.CustomControl.AlfaCharTxtBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbBillYesNo = new GstBilling.CustomControl.CustomComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.grpCreditor = new System.Windows.Forms.GroupBox();
            this.txtCreditor = new GstBilling.CustomControl.AlfaCharTxtBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbInvoceYesNO = new GstBilling.CustomControl.CustomComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.lblTo = new System.Windows.Forms.Label();
            this.lblFrom = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.btnYes = new System.Windows.Forms.Button();
            this.btnNo = new System.Windows.Forms.Button();
            this.lnkListOfPartyNotFound = new System.Windows.Forms.LinkLabel();
            this.lnkLastPaidTrnfer = new System.Windows.Forms.LinkLabel();
            this.grpDebotr.SuspendLayout();
            this.grpCreditor.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpDebotr
            // 
            this.grpDebotr.Controls.Add(this.txtDebtor);
            this.grpDebotr.Controls.Add(this.label2);
            this.grpDebotr.Controls.Add(this.cmbBillYesNo);
            this.grpDebotr.Controls.Add(this.label1);
            this.grpDebotr.Font = new System.Drawing.Font("Lucida Console", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpDebotr.Location = new System.Drawing.Point(171, 123);
            this.grpDebotr.Name = "grpDebotr";
            this.grpDebotr.Size = new System.Drawing.Size(675, 182);
            this.grpDebotr.TabIndex = 0;
            this.grpDebotr.TabStop = false;
            this.grpDebotr.Text = "Sundry Debtors";
            // 
            // txtDebtor
            // 
            this.txtDebtor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDebtor.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDebtor.IsRequired = true;
            this.txtDebtor.Location = new System.Drawing.Point(543, 141);
            this.txtDebtor.MaxLength = 1;
            this.txtDebtor.Name = "txtDebtor";
            this.txtDebtor.Size = new System.Drawing.Size(44, 27);
            this.txtDebtor.TabIndex = 1;
            this.txtDebtor.Validated += new System.EventHandler(this.txtDebtor_Validated);
            this.txtDebtor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDebtor_KeyDown);
            this.txtDebtor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDebtor_KeyPress);
            this.txtDebtor.Enter += new System.EventHandler(this.txtDebtor_Enter);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Lucida Console", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(53, 117);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(496, 62);
            this.label2.TabIndex = 2;
            this.label2.Text = "On Books Which Balance You Want To Transfer, \r\nIn Case Book And Bill Balance Is D" +
    "ifferent Type \r\n\'B\' For Book Balance  Or \'D\' For Bill Balance :";
            // 
            // cmbBillYesNo
            // 
            this.cmbBillYesNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBillYesNo.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbBillYesNo.FormattingEnabled = true;
            this.cmbBillYesNo.Location = new System.Drawing.Point(543, 57);
            this.cmbBillYesNo.Name = "cmbBillYesNo";
            this.cmbBillYesNo.Size = new System.Drawing.Size(88, 26);
            this.cmbBillYesNo.TabIndex = 0;
            this.cmbBillYesNo.Validating += new System.ComponentModel.CancelEventHandler(this.cmbBillYesNo_Validating);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Lucida Console", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(53, 45);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(496, 49);
            this.label1.TabIndex = 0;
            this.label1.Text = "Do You Want To Transfer Every Individual Bills Which Are Unpaid This Year         " +
    "           :";
            // 
            // grpCreditor
            // 
            this.grpCreditor.Controls.Add(this.txtCreditor);
            this.grpCreditor.Controls.Add(this.label3);
            this.grpCreditor.Controls.Add(this.cmbInvoceYesNO);
            this.grpCreditor.Controls.Add(this.label4);
            this.grpCreditor.Font = new System.Drawing.Font("Lucida Console", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpCreditor.Location = new System.Drawing.Point(171, 337);
            this.grpCreditor.Name = "grpCreditor";
            this.grpCreditor.Size = new System.Drawing.Size(675, 181);
            this.grpCreditor.TabIndex = 1;
            this.grpCreditor.TabStop = false;
            this.grpCreditor.Text = "Sundry Creditors";
            // 
            // txtCreditor
            // 
            this.txtCreditor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCreditor.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCreditor.IsRequired = true;
            this.txtCreditor.Location = new System.Drawing.Point(563, 136);
            this.txtCreditor.MaxLength = 1;
            this.txtCreditor.Name = "txtCreditor";
            this.txtCreditor.Size = new System.Drawing.Size(44, 27);
            this.txtCreditor.TabIndex = 1;
            this.txtCreditor.Validated += new System.EventHandler(this.txtCreditor_Validated);
            this.txtCreditor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCreditor_KeyDown);
            this.txtCreditor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCreditor_KeyPress);
            this.txtCreditor.Enter += new System.EventHandler(this.txtCreditor_Enter);
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Lucida Console", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(53, 117);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(518, 62);
            this.label3.TabIndex = 2;
            this.label3.Text = "On Books Which Balance You Want To Transfer, \r\nIn Case Book And Invoice Balance" +
    " Is Different Type \r\n\'B\' For Book Balance  Or \'D\' For Invoice Balance :";
            // 
            // cmbInvoceYesNO
            // 
            this.cmbInvoceYesNO.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInvoceYesNO.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbInvoceYesNO.FormattingEnabled = true;
            this.cmbInvoceYesNO.Location = new System.Drawing.Point(563, 58);
            this.cmbInvoceYesNO.Name = "cmbInvoceYesNO";
            this.cmbInvoceYesNO.Size = new System.Drawing.Size(88, 26);
            this.cmbInvoceYesNO.TabIndex = 0;
            this.cmbInvoceYesNO.Validating += new System.ComponentModel.CancelEventHandler(this.cmbInvoceYesNO_Validating);
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Lucida Console", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(53, 45);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(518, 49);
            this.label4.TabIndex = 0;
            this.label4.Text = "Do You Want To Transfer Every Individual Invoice Which Are Unpaid This Year       " +
    "              :";
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.Font = new System.Drawing.Font("Lucida Console", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.lblTo.Location = new System.Drawing.Point(577, 80);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(238, 16);
            this.lblTo.TabIndex = 48;
            this.lblTo.Text = "01/04/2019 - 31/03/2020";
            this.lblTo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblFrom
            // 
            this.lblFrom.AutoSize = true;
            this.lblFrom.Font = new System.Drawing.Font("Lucida Console", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFrom.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.lblFrom.Location = new System.Drawing.Point(201, 80);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(238, 16);
            this.lblFrom.TabIndex = 47;
            this.lblFrom.Text = "01/04/2019 - 31/03/2020";
            this.lblFrom.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Lucida Console", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.label5.Location = new System.Drawing.Point(597, 52);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(198, 16);
            this.label5.TabIndex = 46;
            this.label5.Text = "Next Financial Year";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Lucida Console", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.label6.Location = new System.Drawing.Point(206, 52);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(228, 16);
            this.label6.TabIndex = 45;
            this.label6.Text = "Current Financial Year";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnYes
            // 
            this.btnYes.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnYes.BackColor = System.Drawing.Color.Gold;
            this.btnYes.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnYes.Font = new System.Drawing.Font("Lucida Console", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnYes.ForeColor = System.Drawing.Color.Black;
            this.btnYes.Location = new System.Drawing.Point(385, 545);
            this.btnYes.Name = "btnYes";
            this.btnYes.Size = new System.Drawing.Size(119, 33);
            this.btnYes.TabIndex = 2;
            this.btnYes.Text = "Transfer";
            this.btnYes.UseVisualStyleBackColor = false;
            this.btnYes.Click += new System.EventHandler(this.btnYes_Click);
            // 
            // btnNo
            // 
            this.btnNo.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnNo.BackColor = System.Drawing.Color.Gold;
            this.btnNo.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnNo.Font = new System.Drawing.Font("Lucida Console", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNo.ForeColor = System.Drawing.Color.Black;
            this.btnNo.Location = new System.Drawing.Point(526, 545);
            this.btnNo.Name = "btnNo";
            this.btnNo.Size = new System.Drawing.Size(106, 33);
            this.btnNo.TabIndex = 3;
            this.btnNo.Text = "Close";
            this.btnNo.UseVisualStyleBackColor = false;
            this.btnNo.Click += new System.EventHandler(this.btnNo_Click);
            // 
            // lnkListOfPartyNotFound
            // 
            this.lnkListOfPartyNotFound.AutoSize = true;
            this.lnkListOfPartyNotFound.Location = new System.Drawing.Point(171, 525);
            this.lnkListOfPartyNotFound.Name = "lnkListOfPartyNotFound";
            this.lnkListOfPartyNotFound.Size = new System.Drawing.Size(182, 18);
            this.lnkListOfPartyNotFound.TabIndex = 49;
            this.lnkListOfPartyNotFound.TabStop = true;
            this.lnkListOfPartyNotFound.Text = "List Of Party Not Found";
            this.lnkListOfPartyNotFound.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkListOfPartyNotFound_LinkClicked);
            // 
            // lnkLastPaidTrnfer
            // 
            this.lnkLastPaidTrnfer.AutoSize = true;
            this.lnkLastPaidTrnfer.Location = new System.Drawing.Point(651, 525);
            this.lnkLastPaidTrnfer.Name = "lnkLastPaidTrnfer";
            this.lnkLastPaidTrnfer.Size = new System.Drawing.Size(195, 18);
            this.lnkLastPaidTrnfer.TabIndex = 50;
            this.lnkLastPaidTrnfer.TabStop = true;
            this.lnkLastPaidTrnfer.Text = "Debtor Last Paid Transfer";
            this.lnkLastPaidTrnfer.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkLastPaidTrnfer_LinkClicked);
            // 
            // fmBalanceTransfer
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(1016, 640);
            this.ControlBox = false;
            this.Controls.Add(this.lnkLastPaidTrnfer);
            this.Controls.Add(this.lnkListOfPartyNotFound);
            this.Controls.Add(this.btnYes);
            this.Controls.Add(this.btnNo);
            this.Controls.Add(this.lblTo);
            this.Controls.Add(this.lblFrom);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.grpCreditor);
            this.Controls.Add(this.grpDebotr);
            this.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "fmBalanceTransfer";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Balance Transfer";
            this.Load += new System.EventHandler(this.fmBalanceTransfer_Load);
            this.Shown += new System.EventHandler(this.fmBalanceTransfer_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fmBalanceTransfer_KeyDown);
            this.grpDebotr.ResumeLayout(false);
            this.grpDebotr.PerformLayout();
            this.grpCreditor.ResumeLayout(false);
            this.grpCreditor.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox grpDebotr;
        private System.Windows.Forms.Label label1;
        private GstBilling.CustomControl.CustomComboBox cmbBillYesNo;
        private System.Windows.Forms.Label label2;
        private GstBilling.CustomControl.AlfaCharTxtBox txtDebtor;
        private System.Windows.Forms.GroupBox grpCreditor;
        private GstBilling.CustomControl.AlfaCharTxtBox txtCreditor;
        private System.Windows.Forms.Label label3;
        private GstBilling.CustomControl.CustomComboBox cmbInvoceYesNO;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btnYes;
        private System.Windows.Forms.Button btnNo;
        private System.Windows.Forms.LinkLabel lnkListOfPartyNotFound;
        private System.Windows.Forms.LinkLabel lnkLastPaidTrnfer;
    }
}
