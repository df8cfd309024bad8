namespace GstBilling.UserCustomControl
{
    partial class ucSaleFooterPnl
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
            this.lblCapBatch = new System.Windows.Forms.Label();
            this.lblBatch = new System.Windows.Forms.Label();
            this.lblCapExpiry = new System.Windows.Forms.Label();
            this.lblExpiry = new System.Windows.Forms.Label();
            this.lblCapMrp = new System.Windows.Forms.Label();
            this.lblMrp = new System.Windows.Forms.Label();
            this.lblCapGstRate = new System.Windows.Forms.Label();
            this.lblGstRate = new System.Windows.Forms.Label();
            this.lblCapSingleQtyAmt = new System.Windows.Forms.Label();
            this.lblSingleQtyAmt = new System.Windows.Forms.Label();
            this.lblCapCurrentTotal = new System.Windows.Forms.Label();
            this.lblCurrentTotal = new System.Windows.Forms.Label();
            this.lblCapProfit = new System.Windows.Forms.Label();
            this.lblProfit = new System.Windows.Forms.Label();
            this.lblCapTotalProfit = new System.Windows.Forms.Label();
            this.lblTotalProfit = new System.Windows.Forms.Label();
            this.lblCapTotalItems = new System.Windows.Forms.Label();
            this.lblTotalItems = new System.Windows.Forms.Label();
            this.lblCapGradTotal = new System.Windows.Forms.Label();
            this.lblGradTotal = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblCapBatch
            // 
            this.lblCapBatch.Location = new System.Drawing.Point(5, 7);
            this.lblCapBatch.Name = "lblCapBatch";
            this.lblCapBatch.Size = new System.Drawing.Size(95, 20);
            this.lblCapBatch.TabIndex = 0;
            this.lblCapBatch.Text = "Batch";
            this.lblCapBatch.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCapBatch.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // lblBatch
            // 
            this.lblBatch.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBatch.Location = new System.Drawing.Point(100, 5);
            this.lblBatch.Name = "lblBatch";
            this.lblBatch.Size = new System.Drawing.Size(90, 22);
            this.lblBatch.TabIndex = 1;
            this.lblBatch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblBatch.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // lblCapExpiry
            // 
            this.lblCapExpiry.Location = new System.Drawing.Point(205, 7);
            this.lblCapExpiry.Name = "lblCapExpiry";
            this.lblCapExpiry.Size = new System.Drawing.Size(95, 20);
            this.lblCapExpiry.TabIndex = 2;
            this.lblCapExpiry.Text = "Expiry";
            this.lblCapExpiry.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCapExpiry.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // lblExpiry
            // 
            this.lblExpiry.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExpiry.Location = new System.Drawing.Point(300, 5);
            this.lblExpiry.Name = "lblExpiry";
            this.lblExpiry.Size = new System.Drawing.Size(90, 22);
            this.lblExpiry.TabIndex = 3;
            this.lblExpiry.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblExpiry.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // lblCapMrp
            // 
            this.lblCapMrp.Location = new System.Drawing.Point(405, 7);
            this.lblCapMrp.Name = "lblCapMrp";
            this.lblCapMrp.Size = new System.Drawing.Size(95, 20);
            this.lblCapMrp.TabIndex = 4;
            this.lblCapMrp.Text = "MRP";
            this.lblCapMrp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCapMrp.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // lblMrp
            // 
            this.lblMrp.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMrp.Location = new System.Drawing.Point(500, 5);
            this.lblMrp.Name = "lblMrp";
            this.lblMrp.Size = new System.Drawing.Size(90, 22);
            this.lblMrp.TabIndex = 5;
            this.lblMrp.Text = "0.00";
            this.lblMrp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblMrp.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // lblCapGstRate
            // 
            this.lblCapGstRate.Location = new System.Drawing.Point(605, 7);
            this.lblCapGstRate.Name = "lblCapGstRate";
            this.lblCapGstRate.Size = new System.Drawing.Size(95, 20);
            this.lblCapGstRate.TabIndex = 6;
            this.lblCapGstRate.Text = "GST %";
            this.lblCapGstRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCapGstRate.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // lblGstRate
            // 
            this.lblGstRate.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGstRate.Location = new System.Drawing.Point(700, 5);
            this.lblGstRate.Name = "lblGstRate";
            this.lblGstRate.Size = new System.Drawing.Size(90, 22);
            this.lblGstRate.TabIndex = 7;
            this.lblGstRate.Text = "0.00";
            this.lblGstRate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblGstRate.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // lblCapSingleQtyAmt
            // 
            this.lblCapSingleQtyAmt.Location = new System.Drawing.Point(805, 7);
            this.lblCapSingleQtyAmt.Name = "lblCapSingleQtyAmt";
            this.lblCapSingleQtyAmt.Size = new System.Drawing.Size(95, 20);
            this.lblCapSingleQtyAmt.TabIndex = 8;
            this.lblCapSingleQtyAmt.Text = "Rate Per Qty";
            this.lblCapSingleQtyAmt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCapSingleQtyAmt.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // lblSingleQtyAmt
            // 
            this.lblSingleQtyAmt.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSingleQtyAmt.Location = new System.Drawing.Point(900, 5);
            this.lblSingleQtyAmt.Name = "lblSingleQtyAmt";
            this.lblSingleQtyAmt.Size = new System.Drawing.Size(90, 22);
            this.lblSingleQtyAmt.TabIndex = 9;
            this.lblSingleQtyAmt.Text = "0.00";
            this.lblSingleQtyAmt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSingleQtyAmt.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // lblCapCurrentTotal
            // 
            this.lblCapCurrentTotal.Location = new System.Drawing.Point(5, 33);
            this.lblCapCurrentTotal.Name = "lblCapCurrentTotal";
            this.lblCapCurrentTotal.Size = new System.Drawing.Size(95, 20);
            this.lblCapCurrentTotal.TabIndex = 10;
            this.lblCapCurrentTotal.Text = "Item Amount";
            this.lblCapCurrentTotal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCapCurrentTotal.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // lblCurrentTotal
            // 
            this.lblCurrentTotal.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrentTotal.Location = new System.Drawing.Point(100, 31);
            this.lblCurrentTotal.Name = "lblCurrentTotal";
            this.lblCurrentTotal.Size = new System.Drawing.Size(90, 22);
            this.lblCurrentTotal.TabIndex = 11;
            this.lblCurrentTotal.Text = "0.00";
            this.lblCurrentTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCurrentTotal.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // lblCapProfit
            // 
            this.lblCapProfit.Location = new System.Drawing.Point(205, 33);
            this.lblCapProfit.Name = "lblCapProfit";
            this.lblCapProfit.Size = new System.Drawing.Size(95, 20);
            this.lblCapProfit.TabIndex = 12;
            this.lblCapProfit.Text = "Profit";
            this.lblCapProfit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCapProfit.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // lblProfit
            // 
            this.lblProfit.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProfit.Location = new System.Drawing.Point(300, 31);
            this.lblProfit.Name = "lblProfit";
            this.lblProfit.Size = new System.Drawing.Size(90, 22);
            this.lblProfit.TabIndex = 13;
            this.lblProfit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblProfit.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // lblCapTotalProfit
            // 
            this.lblCapTotalProfit.Location = new System.Drawing.Point(405, 33);
            this.lblCapTotalProfit.Name = "lblCapTotalProfit";
            this.lblCapTotalProfit.Size = new System.Drawing.Size(95, 20);
            this.lblCapTotalProfit.TabIndex = 14;
            this.lblCapTotalProfit.Text = "Total Profit";
            this.lblCapTotalProfit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCapTotalProfit.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // lblTotalProfit
            // 
            this.lblTotalProfit.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalProfit.Location = new System.Drawing.Point(500, 31);
            this.lblTotalProfit.Name = "lblTotalProfit";
            this.lblTotalProfit.Size = new System.Drawing.Size(90, 22);
            this.lblTotalProfit.TabIndex = 15;
            this.lblTotalProfit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTotalProfit.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // lblCapTotalItems
            // 
            this.lblCapTotalItems.Location = new System.Drawing.Point(605, 33);
            this.lblCapTotalItems.Name = "lblCapTotalItems";
            this.lblCapTotalItems.Size = new System.Drawing.Size(95, 20);
            this.lblCapTotalItems.TabIndex = 16;
            this.lblCapTotalItems.Text = "Total Items";
            this.lblCapTotalItems.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCapTotalItems.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // lblTotalItems
            // 
            this.lblTotalItems.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalItems.Location = new System.Drawing.Point(700, 31);
            this.lblTotalItems.Name = "lblTotalItems";
            this.lblTotalItems.Size = new System.Drawing.Size(90, 22);
            this.lblTotalItems.TabIndex = 17;
            this.lblTotalItems.Text = "0";
            this.lblTotalItems.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTotalItems.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // lblCapGradTotal
            // 
            this.lblCapGradTotal.Location = new System.Drawing.Point(805, 33);
            this.lblCapGradTotal.Name = "lblCapGradTotal";
            this.lblCapGradTotal.Size = new System.Drawing.Size(95, 20);
            this.lblCapGradTotal.TabIndex = 18;
            this.lblCapGradTotal.Text = "Grand Total";
            this.lblCapGradTotal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCapGradTotal.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // lblGradTotal
            // 
            this.lblGradTotal.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGradTotal.Location = new System.Drawing.Point(900, 31);
            this.lblGradTotal.Name = "lblGradTotal";
            this.lblGradTotal.Size = new System.Drawing.Size(90, 22);
            this.lblGradTotal.TabIndex = 19;
            this.lblGradTotal.Text = "0.00";
            this.lblGradTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblGradTotal.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // ucSaleFooterPnl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.lblGradTotal);
            this.Controls.Add(this.lblCapGradTotal);
            this.Controls.Add(this.lblTotalItems);
            this.Controls.Add(this.lblCapTotalItems);
            this.Controls.Add(this.lblTotalProfit);
            this.Controls.Add(this.lblCapTotalProfit);
            this.Controls.Add(this.lblProfit);
            this.Controls.Add(this.lblCapProfit);
            this.Controls.Add(this.lblCurrentTotal);
            this.Controls.Add(this.lblCapCurrentTotal);
            this.Controls.Add(this.lblSingleQtyAmt);
            this.Controls.Add(this.lblCapSingleQtyAmt);
            this.Controls.Add(this.lblGstRate);
            this.Controls.Add(this.lblCapGstRate);
            this.Controls.Add(this.lblMrp);
            this.Controls.Add(this.lblCapMrp);
            this.Controls.Add(this.lblExpiry);
            this.Controls.Add(this.lblCapExpiry);
            this.Controls.Add(this.lblBatch);
            this.Controls.Add(this.lblCapBatch);
            this.Name = "ucSaleFooterPnl";
            this.Size = new System.Drawing.Size(1010, 62);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblCapBatch;
        private System.Windows.Forms.Label lblBatch;
        private System.Windows.Forms.Label lblCapExpiry;
        private System.Windows.Forms.Label lblExpiry;
        private System.Windows.Forms.Label lblCapMrp;
        private System.Windows.Forms.Label lblMrp;
        private System.Windows.Forms.Label lblCapGstRate;
        private System.Windows.Forms.Label lblGstRate;
        private System.Windows.Forms.Label lblCapSingleQtyAmt;
        private System.Windows.Forms.Label lblSingleQtyAmt;
        private System.Windows.Forms.Label lblCapCurrentTotal;
        private System.Windows.Forms.Label lblCurrentTotal;
        private System.Windows.Forms.Label lblCapProfit;
        private System.Windows.Forms.Label lblProfit;
        private System.Windows.Forms.Label lblCapTotalProfit;
        private System.Windows.Forms.Label lblTotalProfit;
        private System.Windows.Forms.Label lblCapTotalItems;
        private System.Windows.Forms.Label lblTotalItems;
        private System.Windows.Forms.Label lblCapGradTotal;
        private System.Windows.Forms.Label lblGradTotal;
    }
}
