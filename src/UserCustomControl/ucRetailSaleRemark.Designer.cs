namespace GstBilling.UserCustomControl
{
    partial class ucRetailSaleRemark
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.lblBillAddLess = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.grpBill = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.lblGrandTotalPakka = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.grpEstimate = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.lblGrandTotalKacha = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtDisAmt2 = new GstBilling.CustomControl.DecimalTxtBox();
            this.txtRemark2 = new GstBilling.CustomControl.AlfaCharTxtBox();
            this.txtDisPer2 = new GstBilling.CustomControl.DecimalTxtBox();
            this.txtDiagnosis = new GstBilling.CustomControl.AlfaCharTxtBox();
            this.txtDisAmt1 = new GstBilling.CustomControl.DecimalTxtBox();
            this.txtRemark1 = new GstBilling.CustomControl.AlfaCharTxtBox();
            this.txtDisPer1 = new GstBilling.CustomControl.DecimalTxtBox();
            this.grpBill.SuspendLayout();
            this.grpEstimate.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(446, 64);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 18);
            this.label1.TabIndex = 0;
            this.label1.Text = "Remark :";
            // 
            // lblBillAddLess
            // 
            this.lblBillAddLess.AutoSize = true;
            this.lblBillAddLess.Location = new System.Drawing.Point(11, 30);
            this.lblBillAddLess.Name = "lblBillAddLess";
            this.lblBillAddLess.Size = new System.Drawing.Size(107, 18);
            this.lblBillAddLess.TabIndex = 55;
            this.lblBillAddLess.Text = "Disc. In % :";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(209, 30);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(129, 18);
            this.label2.TabIndex = 58;
            this.label2.Text = "Disc. In Amt. :";
            // 
            // grpBill
            // 
            this.grpBill.Controls.Add(this.label8);
            this.grpBill.Controls.Add(this.lblGrandTotalPakka);
            this.grpBill.Controls.Add(this.label6);
            this.grpBill.Controls.Add(this.txtDiagnosis);
            this.grpBill.Controls.Add(this.lblBillAddLess);
            this.grpBill.Controls.Add(this.label2);
            this.grpBill.Controls.Add(this.label1);
            this.grpBill.Controls.Add(this.txtDisAmt1);
            this.grpBill.Controls.Add(this.txtRemark1);
            this.grpBill.Controls.Add(this.txtDisPer1);
            this.grpBill.Location = new System.Drawing.Point(5, 5);
            this.grpBill.Name = "grpBill";
            this.grpBill.Size = new System.Drawing.Size(794, 94);
            this.grpBill.TabIndex = 59;
            this.grpBill.TabStop = false;
            this.grpBill.Text = "Bill";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(528, 26);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(115, 18);
            this.label8.TabIndex = 61;
            this.label8.Text = "Grand Total :";
            // 
            // lblGrandTotalPakka
            // 
            this.lblGrandTotalPakka.AutoSize = true;
            this.lblGrandTotalPakka.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGrandTotalPakka.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblGrandTotalPakka.Location = new System.Drawing.Point(649, 24);
            this.lblGrandTotalPakka.Name = "lblGrandTotalPakka";
            this.lblGrandTotalPakka.Size = new System.Drawing.Size(59, 23);
            this.lblGrandTotalPakka.TabIndex = 60;
            this.lblGrandTotalPakka.Text = "0.00";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(17, 64);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(101, 18);
            this.label6.TabIndex = 59;
            this.label6.Text = "Diagnosis :";
            // 
            // grpEstimate
            // 
            this.grpEstimate.Controls.Add(this.label7);
            this.grpEstimate.Controls.Add(this.lblGrandTotalKacha);
            this.grpEstimate.Controls.Add(this.label3);
            this.grpEstimate.Controls.Add(this.label4);
            this.grpEstimate.Controls.Add(this.label5);
            this.grpEstimate.Controls.Add(this.txtDisAmt2);
            this.grpEstimate.Controls.Add(this.txtRemark2);
            this.grpEstimate.Controls.Add(this.txtDisPer2);
            this.grpEstimate.Location = new System.Drawing.Point(5, 105);
            this.grpEstimate.Name = "grpEstimate";
            this.grpEstimate.Size = new System.Drawing.Size(794, 86);
            this.grpEstimate.TabIndex = 60;
            this.grpEstimate.TabStop = false;
            this.grpEstimate.Text = "Estimate";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(528, 17);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(115, 18);
            this.label7.TabIndex = 63;
            this.label7.Text = "Grand Total :";
            // 
            // lblGrandTotalKacha
            // 
            this.lblGrandTotalKacha.AutoSize = true;
            this.lblGrandTotalKacha.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGrandTotalKacha.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblGrandTotalKacha.Location = new System.Drawing.Point(649, 15);
            this.lblGrandTotalKacha.Name = "lblGrandTotalKacha";
            this.lblGrandTotalKacha.Size = new System.Drawing.Size(59, 23);
            this.lblGrandTotalKacha.TabIndex = 62;
            this.lblGrandTotalKacha.Text = "0.00";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(11, 51);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(107, 18);
            this.label3.TabIndex = 55;
            this.label3.Text = "Disc. In % :";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(209, 51);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(129, 18);
            this.label4.TabIndex = 58;
            this.label4.Text = "Disc. In Amt. :";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(446, 51);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(82, 18);
            this.label5.TabIndex = 0;
            this.label5.Text = "Remark :";
            // 
            // txtDisAmt2
            // 
            this.txtDisAmt2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDisAmt2.IsDefaultZero = true;
            this.txtDisAmt2.IsNegativeOrPositive = false;
            this.txtDisAmt2.IsRequired = true;
            this.txtDisAmt2.Location = new System.Drawing.Point(340, 47);
            this.txtDisAmt2.MaxLength = 8;
            this.txtDisAmt2.Name = "txtDisAmt2";
            this.txtDisAmt2.ShortcutsEnabled = false;
            this.txtDisAmt2.Size = new System.Drawing.Size(81, 27);
            this.txtDisAmt2.TabIndex = 1;
            this.txtDisAmt2.TextChanged += new System.EventHandler(this.txtDisAmt2_TextChanged);
            this.txtDisAmt2.Validating += new System.ComponentModel.CancelEventHandler(this.txtDisAmt2_Validating);
            // 
            // txtRemark2
            // 
            this.txtRemark2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRemark2.IsRequired = false;
            this.txtRemark2.Location = new System.Drawing.Point(531, 47);
            this.txtRemark2.MaxLength = 100;
            this.txtRemark2.Name = "txtRemark2";
            this.txtRemark2.Size = new System.Drawing.Size(252, 27);
            this.txtRemark2.TabIndex = 2;
            this.txtRemark2.Validating += new System.ComponentModel.CancelEventHandler(this.txtRemark2_Validating);
            // 
            // txtDisPer2
            // 
            this.txtDisPer2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDisPer2.IsDefaultZero = true;
            this.txtDisPer2.IsNegativeOrPositive = false;
            this.txtDisPer2.IsRequired = true;
            this.txtDisPer2.Location = new System.Drawing.Point(120, 47);
            this.txtDisPer2.MaxLength = 5;
            this.txtDisPer2.Name = "txtDisPer2";
            this.txtDisPer2.ShortcutsEnabled = false;
            this.txtDisPer2.Size = new System.Drawing.Size(60, 27);
            this.txtDisPer2.TabIndex = 0;
            this.txtDisPer2.TextChanged += new System.EventHandler(this.txtDiscountPercent2_TextChanged);
            this.txtDisPer2.Validating += new System.ComponentModel.CancelEventHandler(this.txtDiscountPercent2_Validating);
            // 
            // txtDiagnosis
            // 
            this.txtDiagnosis.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDiagnosis.IsRequired = false;
            this.txtDiagnosis.Location = new System.Drawing.Point(121, 60);
            this.txtDiagnosis.MaxLength = 100;
            this.txtDiagnosis.Name = "txtDiagnosis";
            this.txtDiagnosis.Size = new System.Drawing.Size(300, 27);
            this.txtDiagnosis.TabIndex = 2;
            // 
            // txtDisAmt1
            // 
            this.txtDisAmt1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDisAmt1.IsDefaultZero = true;
            this.txtDisAmt1.IsNegativeOrPositive = false;
            this.txtDisAmt1.IsRequired = true;
            this.txtDisAmt1.Location = new System.Drawing.Point(340, 26);
            this.txtDisAmt1.MaxLength = 8;
            this.txtDisAmt1.Name = "txtDisAmt1";
            this.txtDisAmt1.ShortcutsEnabled = false;
            this.txtDisAmt1.Size = new System.Drawing.Size(81, 27);
            this.txtDisAmt1.TabIndex = 1;
            this.txtDisAmt1.TextChanged += new System.EventHandler(this.txtDiscountRupees1_TextChanged);
            this.txtDisAmt1.Validating += new System.ComponentModel.CancelEventHandler(this.txtDiscountRupees1_Validating);
            // 
            // txtRemark1
            // 
            this.txtRemark1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRemark1.IsRequired = false;
            this.txtRemark1.Location = new System.Drawing.Point(531, 60);
            this.txtRemark1.MaxLength = 100;
            this.txtRemark1.Name = "txtRemark1";
            this.txtRemark1.Size = new System.Drawing.Size(252, 27);
            this.txtRemark1.TabIndex = 3;
            this.txtRemark1.Validating += new System.ComponentModel.CancelEventHandler(this.txtRemark1_Validating);
            // 
            // txtDisPer1
            // 
            this.txtDisPer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDisPer1.IsDefaultZero = true;
            this.txtDisPer1.IsNegativeOrPositive = false;
            this.txtDisPer1.IsRequired = true;
            this.txtDisPer1.Location = new System.Drawing.Point(120, 26);
            this.txtDisPer1.MaxLength = 5;
            this.txtDisPer1.Name = "txtDisPer1";
            this.txtDisPer1.ShortcutsEnabled = false;
            this.txtDisPer1.Size = new System.Drawing.Size(60, 27);
            this.txtDisPer1.TabIndex = 0;
            this.txtDisPer1.TextChanged += new System.EventHandler(this.txtDiscountPercent1_TextChanged);
            this.txtDisPer1.Validating += new System.ComponentModel.CancelEventHandler(this.txtDiscountPercent1_Validating);
            // 
            // ucRetailSaleRemark
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Honeydew;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.grpEstimate);
            this.Controls.Add(this.grpBill);
            this.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Black;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "ucRetailSaleRemark";
            this.Padding = new System.Windows.Forms.Padding(2);
            this.Size = new System.Drawing.Size(805, 204);
            this.grpBill.ResumeLayout(false);
            this.grpBill.PerformLayout();
            this.grpEstimate.ResumeLayout(false);
            this.grpEstimate.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private GstBilling.CustomControl.AlfaCharTxtBox txtRemark1;
        private System.Windows.Forms.Label lblBillAddLess;
        private GstBilling.CustomControl.DecimalTxtBox txtDisPer1;
        private GstBilling.CustomControl.DecimalTxtBox txtDisAmt1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox grpBill;
        private System.Windows.Forms.GroupBox grpEstimate;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private GstBilling.CustomControl.DecimalTxtBox txtDisAmt2;
        private GstBilling.CustomControl.AlfaCharTxtBox txtRemark2;
        private GstBilling.CustomControl.DecimalTxtBox txtDisPer2;
        private System.Windows.Forms.Label label6;
        private GstBilling.CustomControl.AlfaCharTxtBox txtDiagnosis;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lblGrandTotalPakka;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblGrandTotalKacha;
    }
}
