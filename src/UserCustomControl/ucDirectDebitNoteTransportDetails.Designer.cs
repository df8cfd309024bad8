namespace GstBilling.UserCustomControl
{
    partial class ucDirectDebitNoteTransportDetails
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
            this.label1 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtRemark = new GstBilling.CustomControl.AlfaCharTxtBox();
            this.txtTransport = new GstBilling.CustomControl.AlfaCharTxtBox();
            this.txtNoOfCase = new GstBilling.CustomControl.IntTextBox();
            this.dtGrDate = new GstBilling.CustomControl.customDtTmPick();
            this.txtGrNo = new GstBilling.CustomControl.IntTextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(82, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(78, 18);
            this.label1.TabIndex = 1;
            this.label1.Text = "G.R.No. :";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(312, 12);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(92, 18);
            this.label5.TabIndex = 3;
            this.label5.Text = "G.R. Date :";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(564, 11);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(110, 18);
            this.label2.TabIndex = 4;
            this.label2.Text = "No. Of Case :";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(19, 43);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(141, 18);
            this.label3.TabIndex = 7;
            this.label3.Text = "Transport Name :";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(82, 75);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(78, 18);
            this.label4.TabIndex = 9;
            this.label4.Text = "Remark :";
            // 
            // txtRemark
            // 
            this.txtRemark.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRemark.IsRequired = false;
            this.txtRemark.Location = new System.Drawing.Point(164, 71);
            this.txtRemark.MaxLength = 100;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(359, 26);
            this.txtRemark.TabIndex = 8;
            this.txtRemark.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtRemark_KeyDown);
            // 
            // txtTransport
            // 
            this.txtTransport.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTransport.IsRequired = false;
            this.txtTransport.Location = new System.Drawing.Point(164, 39);
            this.txtTransport.MaxLength = 100;
            this.txtTransport.Name = "txtTransport";
            this.txtTransport.Size = new System.Drawing.Size(359, 26);
            this.txtTransport.TabIndex = 6;
            this.txtTransport.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTransport_KeyDown);
            // 
            // txtNoOfCase
            // 
            this.txtNoOfCase.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNoOfCase.IsRequired = false;
            this.txtNoOfCase.Location = new System.Drawing.Point(681, 7);
            this.txtNoOfCase.MaxLength = 5;
            this.txtNoOfCase.Name = "txtNoOfCase";
            this.txtNoOfCase.Size = new System.Drawing.Size(59, 26);
            this.txtNoOfCase.TabIndex = 5;
            this.txtNoOfCase.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNoOfCase_KeyDown);
            // 
            // dtGrDate
            // 
            this.dtGrDate.CustomFormat = "dd/MM/yyyy";
            this.dtGrDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtGrDate.IsMaxMin = true;
            this.dtGrDate.Location = new System.Drawing.Point(408, 7);
            this.dtGrDate.Name = "dtGrDate";
            this.dtGrDate.Size = new System.Drawing.Size(115, 26);
            this.dtGrDate.TabIndex = 2;
            // 
            // txtGrNo
            // 
            this.txtGrNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtGrNo.IsRequired = false;
            this.txtGrNo.Location = new System.Drawing.Point(164, 7);
            this.txtGrNo.MaxLength = 9;
            this.txtGrNo.Name = "txtGrNo";
            this.txtGrNo.Size = new System.Drawing.Size(89, 26);
            this.txtGrNo.TabIndex = 10;
            this.txtGrNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtGrNo_KeyDown);
            // 
            // ucDirectDebitNoteTransportDetails
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.BurlyWood;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.txtGrNo);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtRemark);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtTransport);
            this.Controls.Add(this.txtNoOfCase);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dtGrDate);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ucDirectDebitNoteTransportDetails";
            this.Size = new System.Drawing.Size(758, 104);
            this.Load += new System.EventHandler(this.ucDirectDebitNoteTransportDetails_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private GstBilling.CustomControl.customDtTmPick dtGrDate;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label2;
        private GstBilling.CustomControl.IntTextBox txtNoOfCase;
        private System.Windows.Forms.Label label3;
        private GstBilling.CustomControl.AlfaCharTxtBox txtTransport;
        private System.Windows.Forms.Label label4;
        private GstBilling.CustomControl.AlfaCharTxtBox txtRemark;
        private GstBilling.CustomControl.IntTextBox txtGrNo;
    }
}
