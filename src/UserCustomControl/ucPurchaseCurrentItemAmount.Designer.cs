namespace GstBilling.UserCustomControl
{
    partial class ucPurchaseCurrentItemAmount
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
            this.lblCap1 = new System.Windows.Forms.Label();
            this.lblQntRate = new System.Windows.Forms.Label();
            this.lblCap2 = new System.Windows.Forms.Label();
            this.lblAfterDealDiscount = new System.Windows.Forms.Label();
            this.lblCap3 = new System.Windows.Forms.Label();
            this.lblFinalAmt = new System.Windows.Forms.Label();
            this.lblCap4 = new System.Windows.Forms.Label();
            this.lblGrandTotal = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblCap1
            // 
            this.lblCap1.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCap1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCap1.Location = new System.Drawing.Point(3, 3);
            this.lblCap1.Name = "lblCap1";
            this.lblCap1.Size = new System.Drawing.Size(150, 22);
            this.lblCap1.TabIndex = 0;
            this.lblCap1.Text = "Qnt x Rate";
            // 
            // lblQntRate
            // 
            this.lblQntRate.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQntRate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblQntRate.Location = new System.Drawing.Point(156, 3);
            this.lblQntRate.Name = "lblQntRate";
            this.lblQntRate.Size = new System.Drawing.Size(110, 22);
            this.lblQntRate.TabIndex = 1;
            this.lblQntRate.Text = "0.00";
            // 
            // lblCap2
            // 
            this.lblCap2.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCap2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCap2.Location = new System.Drawing.Point(3, 27);
            this.lblCap2.Name = "lblCap2";
            this.lblCap2.Size = new System.Drawing.Size(150, 22);
            this.lblCap2.TabIndex = 2;
            this.lblCap2.Text = "After Deal/Discount";
            // 
            // lblAfterDealDiscount
            // 
            this.lblAfterDealDiscount.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAfterDealDiscount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblAfterDealDiscount.Location = new System.Drawing.Point(156, 27);
            this.lblAfterDealDiscount.Name = "lblAfterDealDiscount";
            this.lblAfterDealDiscount.Size = new System.Drawing.Size(110, 22);
            this.lblAfterDealDiscount.TabIndex = 3;
            this.lblAfterDealDiscount.Text = "0.00";
            // 
            // lblCap3
            // 
            this.lblCap3.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCap3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCap3.Location = new System.Drawing.Point(3, 51);
            this.lblCap3.Name = "lblCap3";
            this.lblCap3.Size = new System.Drawing.Size(150, 22);
            this.lblCap3.TabIndex = 4;
            this.lblCap3.Text = "Final Amount";
            // 
            // lblFinalAmt
            // 
            this.lblFinalAmt.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFinalAmt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblFinalAmt.Location = new System.Drawing.Point(156, 51);
            this.lblFinalAmt.Name = "lblFinalAmt";
            this.lblFinalAmt.Size = new System.Drawing.Size(110, 22);
            this.lblFinalAmt.TabIndex = 5;
            this.lblFinalAmt.Text = "0.00";
            // 
            // lblCap4
            // 
            this.lblCap4.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCap4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCap4.Location = new System.Drawing.Point(3, 75);
            this.lblCap4.Name = "lblCap4";
            this.lblCap4.Size = new System.Drawing.Size(150, 22);
            this.lblCap4.TabIndex = 6;
            this.lblCap4.Text = "Grand Total";
            // 
            // lblGrandTotal
            // 
            this.lblGrandTotal.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGrandTotal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblGrandTotal.Location = new System.Drawing.Point(156, 75);
            this.lblGrandTotal.Name = "lblGrandTotal";
            this.lblGrandTotal.Size = new System.Drawing.Size(110, 22);
            this.lblGrandTotal.TabIndex = 7;
            this.lblGrandTotal.Text = "0.00";
            // 
            // ucPurchaseCurrentItemAmount
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.lblGrandTotal);
            this.Controls.Add(this.lblCap4);
            this.Controls.Add(this.lblFinalAmt);
            this.Controls.Add(this.lblCap3);
            this.Controls.Add(this.lblAfterDealDiscount);
            this.Controls.Add(this.lblCap2);
            this.Controls.Add(this.lblQntRate);
            this.Controls.Add(this.lblCap1);
            this.Name = "ucPurchaseCurrentItemAmount";
            this.Size = new System.Drawing.Size(272, 102);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblCap1;
        private System.Windows.Forms.Label lblQntRate;
        private System.Windows.Forms.Label lblCap2;
        private System.Windows.Forms.Label lblAfterDealDiscount;
        private System.Windows.Forms.Label lblCap3;
        private System.Windows.Forms.Label lblFinalAmt;
        private System.Windows.Forms.Label lblCap4;
        private System.Windows.Forms.Label lblGrandTotal;
    }
}
