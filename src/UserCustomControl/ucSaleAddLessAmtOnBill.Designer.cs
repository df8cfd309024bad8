namespace GstBilling.UserCustomControl
{
    partial class ucSaleAddLessAmtOnBill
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblBillAddLess = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.pnlBill = new System.Windows.Forms.Panel();
            this.txtAccount = new GstBilling.CustomControl.AlfaCharTxtBox();
            this.lblAccount = new System.Windows.Forms.Label();
            this.lblBillCrDr = new System.Windows.Forms.Label();
            this.cmbDebitCredit = new GstBilling.CustomControl.CustomComboBox();
            this.txtRemark1 = new GstBilling.CustomControl.AlfaCharTxtBox();
            this.txtAmt1 = new GstBilling.CustomControl.DecimalTxtBox();
            this.pnlEstimate = new System.Windows.Forms.Panel();
            this.txtRemark2 = new GstBilling.CustomControl.AlfaCharTxtBox();
            this.txtAmt2 = new GstBilling.CustomControl.DecimalTxtBox();
            this.pnlBill.SuspendLayout();
            this.pnlEstimate.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(25, 78);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(143, 18);
            this.label1.TabIndex = 0;
            this.label1.Text = "Remark On Bill :";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 19);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(161, 18);
            this.label2.TabIndex = 1;
            this.label2.Text = "Remark Estimate :";
            // 
            // lblBillAddLess
            // 
            this.lblBillAddLess.AutoSize = true;
            this.lblBillAddLess.Location = new System.Drawing.Point(25, 9);
            this.lblBillAddLess.Name = "lblBillAddLess";
            this.lblBillAddLess.Size = new System.Drawing.Size(143, 18);
            this.lblBillAddLess.TabIndex = 55;
            this.lblBillAddLess.Text = "Add/Less (+/-) :";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(26, 51);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(143, 18);
            this.label3.TabIndex = 57;
            this.label3.Text = "Add/Less (+/-) :";
            // 
            // pnlBill
            // 
            this.pnlBill.BackColor = System.Drawing.SystemColors.Info;
            this.pnlBill.Controls.Add(this.txtAccount);
            this.pnlBill.Controls.Add(this.lblAccount);
            this.pnlBill.Controls.Add(this.lblBillCrDr);
            this.pnlBill.Controls.Add(this.cmbDebitCredit);
            this.pnlBill.Controls.Add(this.txtRemark1);
            this.pnlBill.Controls.Add(this.label1);
            this.pnlBill.Controls.Add(this.lblBillAddLess);
            this.pnlBill.Controls.Add(this.txtAmt1);
            this.pnlBill.Location = new System.Drawing.Point(5, 4);
            this.pnlBill.Name = "pnlBill";
            this.pnlBill.Size = new System.Drawing.Size(623, 110);
            this.pnlBill.TabIndex = 0;
            // 
            // txtAccount
            // 
            this.txtAccount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAccount.IsRequired = false;
            this.txtAccount.Location = new System.Drawing.Point(173, 39);
            this.txtAccount.Name = "txtAccount";
            this.txtAccount.Size = new System.Drawing.Size(440, 27);
            this.txtAccount.TabIndex = 2;
            this.txtAccount.TextChanged += new System.EventHandler(this.txtAccount_TextChanged);
            this.txtAccount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtAccount_KeyDown);
            this.txtAccount.Leave += new System.EventHandler(this.txtAccount_Leave);
            this.txtAccount.Validating += new System.ComponentModel.CancelEventHandler(this.txtAccount_Validating);
            // 
            // lblAccount
            // 
            this.lblAccount.AutoSize = true;
            this.lblAccount.Location = new System.Drawing.Point(82, 43);
            this.lblAccount.Name = "lblAccount";
            this.lblAccount.Size = new System.Drawing.Size(85, 18);
            this.lblAccount.TabIndex = 58;
            this.lblAccount.Text = "Account :";
            // 
            // lblBillCrDr
            // 
            this.lblBillCrDr.AutoSize = true;
            this.lblBillCrDr.Location = new System.Drawing.Point(431, 9);
            this.lblBillCrDr.Name = "lblBillCrDr";
            this.lblBillCrDr.Size = new System.Drawing.Size(73, 18);
            this.lblBillCrDr.TabIndex = 57;
            this.lblBillCrDr.Text = "CR/DR :";
            // 
            // cmbDebitCredit
            // 
            this.cmbDebitCredit.BackColor = System.Drawing.Color.Yellow;
            this.cmbDebitCredit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDebitCredit.FormattingEnabled = true;
            this.cmbDebitCredit.Location = new System.Drawing.Point(509, 5);
            this.cmbDebitCredit.Name = "cmbDebitCredit";
            this.cmbDebitCredit.Size = new System.Drawing.Size(104, 26);
            this.cmbDebitCredit.TabIndex = 1;
            // 
            // txtRemark1
            // 
            this.txtRemark1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRemark1.IsRequired = false;
            this.txtRemark1.Location = new System.Drawing.Point(174, 74);
            this.txtRemark1.Name = "txtRemark1";
            this.txtRemark1.Size = new System.Drawing.Size(441, 27);
            this.txtRemark1.TabIndex = 3;
            this.txtRemark1.Validating += new System.ComponentModel.CancelEventHandler(this.txtRemark1_Validating);
            // 
            // txtAmt1
            // 
            this.txtAmt1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAmt1.IsDefaultZero = true;
            this.txtAmt1.IsNegativeOrPositive = true;
            this.txtAmt1.IsRequired = true;
            this.txtAmt1.Location = new System.Drawing.Point(174, 5);
            this.txtAmt1.MaxLength = 12;
            this.txtAmt1.Name = "txtAmt1";
            this.txtAmt1.ShortcutsEnabled = false;
            this.txtAmt1.Size = new System.Drawing.Size(79, 27);
            this.txtAmt1.TabIndex = 0;
            this.txtAmt1.Text = "0.00";
            this.txtAmt1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAmt1.Validating += new System.ComponentModel.CancelEventHandler(this.txtAmt1_Validating);
            // 
            // pnlEstimate
            // 
            this.pnlEstimate.BackColor = System.Drawing.SystemColors.Info;
            this.pnlEstimate.Controls.Add(this.label2);
            this.pnlEstimate.Controls.Add(this.txtRemark2);
            this.pnlEstimate.Controls.Add(this.txtAmt2);
            this.pnlEstimate.Controls.Add(this.label3);
            this.pnlEstimate.Location = new System.Drawing.Point(5, 118);
            this.pnlEstimate.Name = "pnlEstimate";
            this.pnlEstimate.Size = new System.Drawing.Size(623, 88);
            this.pnlEstimate.TabIndex = 1;
            // 
            // txtRemark2
            // 
            this.txtRemark2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRemark2.IsRequired = false;
            this.txtRemark2.Location = new System.Drawing.Point(173, 15);
            this.txtRemark2.Name = "txtRemark2";
            this.txtRemark2.Size = new System.Drawing.Size(440, 27);
            this.txtRemark2.TabIndex = 0;
            // 
            // txtAmt2
            // 
            this.txtAmt2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAmt2.IsDefaultZero = true;
            this.txtAmt2.IsNegativeOrPositive = true;
            this.txtAmt2.IsRequired = true;
            this.txtAmt2.Location = new System.Drawing.Point(174, 47);
            this.txtAmt2.MaxLength = 12;
            this.txtAmt2.Name = "txtAmt2";
            this.txtAmt2.ShortcutsEnabled = false;
            this.txtAmt2.Size = new System.Drawing.Size(79, 27);
            this.txtAmt2.TabIndex = 1;
            this.txtAmt2.Text = "0.00";
            this.txtAmt2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAmt2.Validating += new System.ComponentModel.CancelEventHandler(this.txtAmt2_Validating);
            // 
            // ucSaleAddLessAmtOnBill
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Info;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.pnlEstimate);
            this.Controls.Add(this.pnlBill);
            this.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Black;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "ucSaleAddLessAmtOnBill";
            this.Padding = new System.Windows.Forms.Padding(2);
            this.Size = new System.Drawing.Size(633, 210);
            this.Load += new System.EventHandler(this.ucSaleAddLessAmtOnBill_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ucSaleAddLessAmtOnBill_KeyDown);
            this.pnlBill.ResumeLayout(false);
            this.pnlBill.PerformLayout();
            this.pnlEstimate.ResumeLayout(false);
            this.pnlEstimate.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private CustomControl.AlfaCharTxtBox txtRemark1;
        private CustomControl.AlfaCharTxtBox txtRemark2;
        private CustomControl.DecimalTxtBox txtAmt1;
        private System.Windows.Forms.Label lblBillAddLess;
        private CustomControl.DecimalTxtBox txtAmt2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel pnlBill;
        private System.Windows.Forms.Panel pnlEstimate;
        private System.Windows.Forms.Label lblBillCrDr;
        private CustomControl.CustomComboBox cmbDebitCredit;
        private GstBilling.CustomControl.AlfaCharTxtBox txtAccount;
        private System.Windows.Forms.Label lblAccount;
        private ucPartyListSimple pnlPartyList;
    }
}
