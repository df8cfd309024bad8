namespace GstBilling.UserCustomControl
{
    partial class ucCashBillPaymentToList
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
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblCapBill = new System.Windows.Forms.Label();
            this.lblBillAmt = new System.Windows.Forms.Label();
            this.lblCapAmt = new System.Windows.Forms.Label();
            this.txtAmt = new GstBilling.CustomControl.DecimalTxtBox();
            this.lblCapRet = new System.Windows.Forms.Label();
            this.lblReturn = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTitle.Location = new System.Drawing.Point(3, 5);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(330, 24);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Cash Bill Payment";
            // 
            // lblCapBill
            // 
            this.lblCapBill.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCapBill.Location = new System.Drawing.Point(10, 38);
            this.lblCapBill.Name = "lblCapBill";
            this.lblCapBill.Size = new System.Drawing.Size(130, 22);
            this.lblCapBill.TabIndex = 1;
            this.lblCapBill.Text = "Bill Amount";
            this.lblCapBill.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBillAmt
            // 
            this.lblBillAmt.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBillAmt.Location = new System.Drawing.Point(145, 38);
            this.lblBillAmt.Name = "lblBillAmt";
            this.lblBillAmt.Size = new System.Drawing.Size(120, 22);
            this.lblBillAmt.TabIndex = 2;
            this.lblBillAmt.Text = "0.00";
            this.lblBillAmt.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblBillAmt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCapAmt
            // 
            this.lblCapAmt.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCapAmt.Location = new System.Drawing.Point(10, 66);
            this.lblCapAmt.Name = "lblCapAmt";
            this.lblCapAmt.Size = new System.Drawing.Size(130, 22);
            this.lblCapAmt.TabIndex = 3;
            this.lblCapAmt.Text = "Amount Received";
            this.lblCapAmt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtAmt
            // 
            this.txtAmt.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAmt.Location = new System.Drawing.Point(145, 64);
            this.txtAmt.Name = "txtAmt";
            this.txtAmt.Size = new System.Drawing.Size(120, 23);
            this.txtAmt.TabIndex = 4;
            this.txtAmt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtAmt_KeyDown);
            this.txtAmt.TextChanged += new System.EventHandler(this.txtAmt_TextChanged);
            // 
            // lblCapRet
            // 
            this.lblCapRet.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCapRet.Location = new System.Drawing.Point(10, 94);
            this.lblCapRet.Name = "lblCapRet";
            this.lblCapRet.Size = new System.Drawing.Size(130, 22);
            this.lblCapRet.TabIndex = 5;
            this.lblCapRet.Text = "Amount To Return";
            this.lblCapRet.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblReturn
            // 
            this.lblReturn.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblReturn.Location = new System.Drawing.Point(145, 94);
            this.lblReturn.Name = "lblReturn";
            this.lblReturn.Size = new System.Drawing.Size(120, 22);
            this.lblReturn.TabIndex = 6;
            this.lblReturn.Text = "0.00";
            this.lblReturn.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblReturn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ucCashBillPaymentToList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.lblReturn);
            this.Controls.Add(this.lblCapRet);
            this.Controls.Add(this.txtAmt);
            this.Controls.Add(this.lblCapAmt);
            this.Controls.Add(this.lblBillAmt);
            this.Controls.Add(this.lblCapBill);
            this.Controls.Add(this.lblTitle);
            this.Name = "ucCashBillPaymentToList";
            this.Size = new System.Drawing.Size(340, 128);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblCapBill;
        private System.Windows.Forms.Label lblBillAmt;
        private System.Windows.Forms.Label lblCapAmt;
        private GstBilling.CustomControl.DecimalTxtBox txtAmt;
        private System.Windows.Forms.Label lblCapRet;
        private System.Windows.Forms.Label lblReturn;
    }
}
