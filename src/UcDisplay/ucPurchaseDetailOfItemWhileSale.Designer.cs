namespace GstBilling.UcDisplay
{
    partial class ucPurchaseDetailOfItemWhileSale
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
            this.lblCapSupplier = new System.Windows.Forms.Label();
            this.lblSupplier = new System.Windows.Forms.Label();
            this.lblCapInvoiceNo = new System.Windows.Forms.Label();
            this.lblInvoiceNo = new System.Windows.Forms.Label();
            this.lblCapRecDate = new System.Windows.Forms.Label();
            this.lblRecDate = new System.Windows.Forms.Label();
            this.lblCapBatch = new System.Windows.Forms.Label();
            this.lblBatch = new System.Windows.Forms.Label();
            this.lblCapMrp = new System.Windows.Forms.Label();
            this.lblMrp = new System.Windows.Forms.Label();
            this.lblCapStRate = new System.Windows.Forms.Label();
            this.lblStRate = new System.Windows.Forms.Label();
            this.lblCapTrade = new System.Windows.Forms.Label();
            this.lblTrade = new System.Windows.Forms.Label();
            this.lblCapPDeal = new System.Windows.Forms.Label();
            this.lblPDeal = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblCapSupplier
            // 
            this.lblCapSupplier.Location = new System.Drawing.Point(5, 7);
            this.lblCapSupplier.Name = "lblCapSupplier";
            this.lblCapSupplier.Size = new System.Drawing.Size(100, 20);
            this.lblCapSupplier.TabIndex = 0;
            this.lblCapSupplier.Text = "Supplier";
            this.lblCapSupplier.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCapSupplier.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // lblSupplier
            // 
            this.lblSupplier.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSupplier.Location = new System.Drawing.Point(105, 5);
            this.lblSupplier.Name = "lblSupplier";
            this.lblSupplier.Size = new System.Drawing.Size(220, 22);
            this.lblSupplier.TabIndex = 1;
            this.lblSupplier.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSupplier.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // lblCapInvoiceNo
            // 
            this.lblCapInvoiceNo.Location = new System.Drawing.Point(340, 7);
            this.lblCapInvoiceNo.Name = "lblCapInvoiceNo";
            this.lblCapInvoiceNo.Size = new System.Drawing.Size(100, 20);
            this.lblCapInvoiceNo.TabIndex = 2;
            this.lblCapInvoiceNo.Text = "Invoice No.";
            this.lblCapInvoiceNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCapInvoiceNo.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // lblInvoiceNo
            // 
            this.lblInvoiceNo.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInvoiceNo.Location = new System.Drawing.Point(440, 5);
            this.lblInvoiceNo.Name = "lblInvoiceNo";
            this.lblInvoiceNo.Size = new System.Drawing.Size(220, 22);
            this.lblInvoiceNo.TabIndex = 3;
            this.lblInvoiceNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblInvoiceNo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // lblCapRecDate
            // 
            this.lblCapRecDate.Location = new System.Drawing.Point(5, 33);
            this.lblCapRecDate.Name = "lblCapRecDate";
            this.lblCapRecDate.Size = new System.Drawing.Size(100, 20);
            this.lblCapRecDate.TabIndex = 4;
            this.lblCapRecDate.Text = "Received On";
            this.lblCapRecDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCapRecDate.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // lblRecDate
            // 
            this.lblRecDate.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRecDate.Location = new System.Drawing.Point(105, 31);
            this.lblRecDate.Name = "lblRecDate";
            this.lblRecDate.Size = new System.Drawing.Size(220, 22);
            this.lblRecDate.TabIndex = 5;
            this.lblRecDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblRecDate.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // lblCapBatch
            // 
            this.lblCapBatch.Location = new System.Drawing.Point(340, 33);
            this.lblCapBatch.Name = "lblCapBatch";
            this.lblCapBatch.Size = new System.Drawing.Size(100, 20);
            this.lblCapBatch.TabIndex = 6;
            this.lblCapBatch.Text = "Batch";
            this.lblCapBatch.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCapBatch.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // lblBatch
            // 
            this.lblBatch.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBatch.Location = new System.Drawing.Point(440, 31);
            this.lblBatch.Name = "lblBatch";
            this.lblBatch.Size = new System.Drawing.Size(220, 22);
            this.lblBatch.TabIndex = 7;
            this.lblBatch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblBatch.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // lblCapMrp
            // 
            this.lblCapMrp.Location = new System.Drawing.Point(5, 59);
            this.lblCapMrp.Name = "lblCapMrp";
            this.lblCapMrp.Size = new System.Drawing.Size(100, 20);
            this.lblCapMrp.TabIndex = 8;
            this.lblCapMrp.Text = "MRP";
            this.lblCapMrp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCapMrp.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // lblMrp
            // 
            this.lblMrp.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMrp.Location = new System.Drawing.Point(105, 57);
            this.lblMrp.Name = "lblMrp";
            this.lblMrp.Size = new System.Drawing.Size(220, 22);
            this.lblMrp.TabIndex = 9;
            this.lblMrp.Text = "0.00";
            this.lblMrp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblMrp.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // lblCapStRate
            // 
            this.lblCapStRate.Location = new System.Drawing.Point(340, 59);
            this.lblCapStRate.Name = "lblCapStRate";
            this.lblCapStRate.Size = new System.Drawing.Size(100, 20);
            this.lblCapStRate.TabIndex = 10;
            this.lblCapStRate.Text = "St. Rate";
            this.lblCapStRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCapStRate.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // lblStRate
            // 
            this.lblStRate.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStRate.Location = new System.Drawing.Point(440, 57);
            this.lblStRate.Name = "lblStRate";
            this.lblStRate.Size = new System.Drawing.Size(220, 22);
            this.lblStRate.TabIndex = 11;
            this.lblStRate.Text = "0.00";
            this.lblStRate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblStRate.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // lblCapTrade
            // 
            this.lblCapTrade.Location = new System.Drawing.Point(5, 85);
            this.lblCapTrade.Name = "lblCapTrade";
            this.lblCapTrade.Size = new System.Drawing.Size(100, 20);
            this.lblCapTrade.TabIndex = 12;
            this.lblCapTrade.Text = "Trade";
            this.lblCapTrade.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCapTrade.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // lblTrade
            // 
            this.lblTrade.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTrade.Location = new System.Drawing.Point(105, 83);
            this.lblTrade.Name = "lblTrade";
            this.lblTrade.Size = new System.Drawing.Size(220, 22);
            this.lblTrade.TabIndex = 13;
            this.lblTrade.Text = "0.00";
            this.lblTrade.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTrade.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // lblCapPDeal
            // 
            this.lblCapPDeal.Location = new System.Drawing.Point(340, 85);
            this.lblCapPDeal.Name = "lblCapPDeal";
            this.lblCapPDeal.Size = new System.Drawing.Size(100, 20);
            this.lblCapPDeal.TabIndex = 14;
            this.lblCapPDeal.Text = "Purchase Deal";
            this.lblCapPDeal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCapPDeal.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // lblPDeal
            // 
            this.lblPDeal.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPDeal.Location = new System.Drawing.Point(440, 83);
            this.lblPDeal.Name = "lblPDeal";
            this.lblPDeal.Size = new System.Drawing.Size(220, 22);
            this.lblPDeal.TabIndex = 15;
            this.lblPDeal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblPDeal.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // ucPurchaseDetailOfItemWhileSale
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.lblPDeal);
            this.Controls.Add(this.lblCapPDeal);
            this.Controls.Add(this.lblTrade);
            this.Controls.Add(this.lblCapTrade);
            this.Controls.Add(this.lblStRate);
            this.Controls.Add(this.lblCapStRate);
            this.Controls.Add(this.lblMrp);
            this.Controls.Add(this.lblCapMrp);
            this.Controls.Add(this.lblBatch);
            this.Controls.Add(this.lblCapBatch);
            this.Controls.Add(this.lblRecDate);
            this.Controls.Add(this.lblCapRecDate);
            this.Controls.Add(this.lblInvoiceNo);
            this.Controls.Add(this.lblCapInvoiceNo);
            this.Controls.Add(this.lblSupplier);
            this.Controls.Add(this.lblCapSupplier);
            this.Name = "ucPurchaseDetailOfItemWhileSale";
            this.Size = new System.Drawing.Size(680, 114);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblCapSupplier;
        private System.Windows.Forms.Label lblSupplier;
        private System.Windows.Forms.Label lblCapInvoiceNo;
        private System.Windows.Forms.Label lblInvoiceNo;
        private System.Windows.Forms.Label lblCapRecDate;
        private System.Windows.Forms.Label lblRecDate;
        private System.Windows.Forms.Label lblCapBatch;
        private System.Windows.Forms.Label lblBatch;
        private System.Windows.Forms.Label lblCapMrp;
        private System.Windows.Forms.Label lblMrp;
        private System.Windows.Forms.Label lblCapStRate;
        private System.Windows.Forms.Label lblStRate;
        private System.Windows.Forms.Label lblCapTrade;
        private System.Windows.Forms.Label lblTrade;
        private System.Windows.Forms.Label lblCapPDeal;
        private System.Windows.Forms.Label lblPDeal;
    }
}
