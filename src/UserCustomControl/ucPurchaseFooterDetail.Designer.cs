namespace GstBilling.UserCustomControl
{
    partial class ucPurchaseFooterDetail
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
            this.lblCapLastMrp = new System.Windows.Forms.Label();
            this.lblLastMrp = new System.Windows.Forms.Label();
            this.lblCapLastStRate = new System.Windows.Forms.Label();
            this.lblLastStRate = new System.Windows.Forms.Label();
            this.lblCapLastTrade = new System.Windows.Forms.Label();
            this.lblLastTrade = new System.Windows.Forms.Label();
            this.lblCapGst = new System.Windows.Forms.Label();
            this.lblGst = new System.Windows.Forms.Label();
            this.lblCapExpiry = new System.Windows.Forms.Label();
            this.lblExpiry = new System.Windows.Forms.Label();
            this.lblCapPrestStRate = new System.Windows.Forms.Label();
            this.lblPrestStRate = new System.Windows.Forms.Label();
            this.lblCapPrestTrade = new System.Windows.Forms.Label();
            this.lblPrestTrade = new System.Windows.Forms.Label();
            this.lblCapDistributionRate = new System.Windows.Forms.Label();
            this.lblDistributionRate = new System.Windows.Forms.Label();
            this.lblCapSMarg = new System.Windows.Forms.Label();
            this.lblSMarg = new System.Windows.Forms.Label();
            this.lblCapTMarg = new System.Windows.Forms.Label();
            this.lblTMarg = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblCapLastMrp
            // 
            this.lblCapLastMrp.Location = new System.Drawing.Point(5, 7);
            this.lblCapLastMrp.Name = "lblCapLastMrp";
            this.lblCapLastMrp.Size = new System.Drawing.Size(100, 20);
            this.lblCapLastMrp.TabIndex = 0;
            this.lblCapLastMrp.Text = "Last MRP";
            this.lblCapLastMrp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCapLastMrp.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // lblLastMrp
            // 
            this.lblLastMrp.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLastMrp.Location = new System.Drawing.Point(105, 5);
            this.lblLastMrp.Name = "lblLastMrp";
            this.lblLastMrp.Size = new System.Drawing.Size(80, 22);
            this.lblLastMrp.TabIndex = 1;
            this.lblLastMrp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblLastMrp.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // lblCapLastStRate
            // 
            this.lblCapLastStRate.Location = new System.Drawing.Point(200, 7);
            this.lblCapLastStRate.Name = "lblCapLastStRate";
            this.lblCapLastStRate.Size = new System.Drawing.Size(100, 20);
            this.lblCapLastStRate.TabIndex = 2;
            this.lblCapLastStRate.Text = "Last St. Rate";
            this.lblCapLastStRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCapLastStRate.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // lblLastStRate
            // 
            this.lblLastStRate.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLastStRate.Location = new System.Drawing.Point(300, 5);
            this.lblLastStRate.Name = "lblLastStRate";
            this.lblLastStRate.Size = new System.Drawing.Size(80, 22);
            this.lblLastStRate.TabIndex = 3;
            this.lblLastStRate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblLastStRate.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // lblCapLastTrade
            // 
            this.lblCapLastTrade.Location = new System.Drawing.Point(395, 7);
            this.lblCapLastTrade.Name = "lblCapLastTrade";
            this.lblCapLastTrade.Size = new System.Drawing.Size(100, 20);
            this.lblCapLastTrade.TabIndex = 4;
            this.lblCapLastTrade.Text = "Last Trade";
            this.lblCapLastTrade.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCapLastTrade.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // lblLastTrade
            // 
            this.lblLastTrade.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLastTrade.Location = new System.Drawing.Point(495, 5);
            this.lblLastTrade.Name = "lblLastTrade";
            this.lblLastTrade.Size = new System.Drawing.Size(80, 22);
            this.lblLastTrade.TabIndex = 5;
            this.lblLastTrade.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblLastTrade.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // lblCapGst
            // 
            this.lblCapGst.Location = new System.Drawing.Point(590, 7);
            this.lblCapGst.Name = "lblCapGst";
            this.lblCapGst.Size = new System.Drawing.Size(100, 20);
            this.lblCapGst.TabIndex = 6;
            this.lblCapGst.Text = "GST %";
            this.lblCapGst.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCapGst.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // lblGst
            // 
            this.lblGst.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGst.Location = new System.Drawing.Point(690, 5);
            this.lblGst.Name = "lblGst";
            this.lblGst.Size = new System.Drawing.Size(80, 22);
            this.lblGst.TabIndex = 7;
            this.lblGst.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblGst.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // lblCapExpiry
            // 
            this.lblCapExpiry.Location = new System.Drawing.Point(785, 7);
            this.lblCapExpiry.Name = "lblCapExpiry";
            this.lblCapExpiry.Size = new System.Drawing.Size(100, 20);
            this.lblCapExpiry.TabIndex = 8;
            this.lblCapExpiry.Text = "Expiry";
            this.lblCapExpiry.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCapExpiry.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // lblExpiry
            // 
            this.lblExpiry.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExpiry.Location = new System.Drawing.Point(885, 5);
            this.lblExpiry.Name = "lblExpiry";
            this.lblExpiry.Size = new System.Drawing.Size(80, 22);
            this.lblExpiry.TabIndex = 9;
            this.lblExpiry.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblExpiry.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // lblCapPrestStRate
            // 
            this.lblCapPrestStRate.Location = new System.Drawing.Point(5, 33);
            this.lblCapPrestStRate.Name = "lblCapPrestStRate";
            this.lblCapPrestStRate.Size = new System.Drawing.Size(100, 20);
            this.lblCapPrestStRate.TabIndex = 10;
            this.lblCapPrestStRate.Text = "Present St. Rate";
            this.lblCapPrestStRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCapPrestStRate.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // lblPrestStRate
            // 
            this.lblPrestStRate.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPrestStRate.Location = new System.Drawing.Point(105, 31);
            this.lblPrestStRate.Name = "lblPrestStRate";
            this.lblPrestStRate.Size = new System.Drawing.Size(80, 22);
            this.lblPrestStRate.TabIndex = 11;
            this.lblPrestStRate.Text = "0.00";
            this.lblPrestStRate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblPrestStRate.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // lblCapPrestTrade
            // 
            this.lblCapPrestTrade.Location = new System.Drawing.Point(200, 33);
            this.lblCapPrestTrade.Name = "lblCapPrestTrade";
            this.lblCapPrestTrade.Size = new System.Drawing.Size(100, 20);
            this.lblCapPrestTrade.TabIndex = 12;
            this.lblCapPrestTrade.Text = "Present Trade";
            this.lblCapPrestTrade.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCapPrestTrade.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // lblPrestTrade
            // 
            this.lblPrestTrade.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPrestTrade.Location = new System.Drawing.Point(300, 31);
            this.lblPrestTrade.Name = "lblPrestTrade";
            this.lblPrestTrade.Size = new System.Drawing.Size(80, 22);
            this.lblPrestTrade.TabIndex = 13;
            this.lblPrestTrade.Text = "0.00";
            this.lblPrestTrade.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblPrestTrade.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // lblCapDistributionRate
            // 
            this.lblCapDistributionRate.Location = new System.Drawing.Point(395, 33);
            this.lblCapDistributionRate.Name = "lblCapDistributionRate";
            this.lblCapDistributionRate.Size = new System.Drawing.Size(100, 20);
            this.lblCapDistributionRate.TabIndex = 14;
            this.lblCapDistributionRate.Text = "Dist. Rate";
            this.lblCapDistributionRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCapDistributionRate.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // lblDistributionRate
            // 
            this.lblDistributionRate.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDistributionRate.Location = new System.Drawing.Point(495, 31);
            this.lblDistributionRate.Name = "lblDistributionRate";
            this.lblDistributionRate.Size = new System.Drawing.Size(80, 22);
            this.lblDistributionRate.TabIndex = 15;
            this.lblDistributionRate.Text = "0.00";
            this.lblDistributionRate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDistributionRate.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // lblCapSMarg
            // 
            this.lblCapSMarg.Location = new System.Drawing.Point(590, 33);
            this.lblCapSMarg.Name = "lblCapSMarg";
            this.lblCapSMarg.Size = new System.Drawing.Size(100, 20);
            this.lblCapSMarg.TabIndex = 16;
            this.lblCapSMarg.Text = "St. Margin";
            this.lblCapSMarg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCapSMarg.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // lblSMarg
            // 
            this.lblSMarg.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSMarg.Location = new System.Drawing.Point(690, 31);
            this.lblSMarg.Name = "lblSMarg";
            this.lblSMarg.Size = new System.Drawing.Size(80, 22);
            this.lblSMarg.TabIndex = 17;
            this.lblSMarg.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSMarg.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // lblCapTMarg
            // 
            this.lblCapTMarg.Location = new System.Drawing.Point(785, 33);
            this.lblCapTMarg.Name = "lblCapTMarg";
            this.lblCapTMarg.Size = new System.Drawing.Size(100, 20);
            this.lblCapTMarg.TabIndex = 18;
            this.lblCapTMarg.Text = "Trade Margin";
            this.lblCapTMarg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCapTMarg.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // lblTMarg
            // 
            this.lblTMarg.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTMarg.Location = new System.Drawing.Point(885, 31);
            this.lblTMarg.Name = "lblTMarg";
            this.lblTMarg.Size = new System.Drawing.Size(80, 22);
            this.lblTMarg.TabIndex = 19;
            this.lblTMarg.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTMarg.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // ucPurchaseFooterDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.lblTMarg);
            this.Controls.Add(this.lblCapTMarg);
            this.Controls.Add(this.lblSMarg);
            this.Controls.Add(this.lblCapSMarg);
            this.Controls.Add(this.lblDistributionRate);
            this.Controls.Add(this.lblCapDistributionRate);
            this.Controls.Add(this.lblPrestTrade);
            this.Controls.Add(this.lblCapPrestTrade);
            this.Controls.Add(this.lblPrestStRate);
            this.Controls.Add(this.lblCapPrestStRate);
            this.Controls.Add(this.lblExpiry);
            this.Controls.Add(this.lblCapExpiry);
            this.Controls.Add(this.lblGst);
            this.Controls.Add(this.lblCapGst);
            this.Controls.Add(this.lblLastTrade);
            this.Controls.Add(this.lblCapLastTrade);
            this.Controls.Add(this.lblLastStRate);
            this.Controls.Add(this.lblCapLastStRate);
            this.Controls.Add(this.lblLastMrp);
            this.Controls.Add(this.lblCapLastMrp);
            this.Name = "ucPurchaseFooterDetail";
            this.Size = new System.Drawing.Size(985, 62);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblCapLastMrp;
        private System.Windows.Forms.Label lblLastMrp;
        private System.Windows.Forms.Label lblCapLastStRate;
        private System.Windows.Forms.Label lblLastStRate;
        private System.Windows.Forms.Label lblCapLastTrade;
        private System.Windows.Forms.Label lblLastTrade;
        private System.Windows.Forms.Label lblCapGst;
        private System.Windows.Forms.Label lblGst;
        private System.Windows.Forms.Label lblCapExpiry;
        private System.Windows.Forms.Label lblExpiry;
        private System.Windows.Forms.Label lblCapPrestStRate;
        private System.Windows.Forms.Label lblPrestStRate;
        private System.Windows.Forms.Label lblCapPrestTrade;
        private System.Windows.Forms.Label lblPrestTrade;
        private System.Windows.Forms.Label lblCapDistributionRate;
        private System.Windows.Forms.Label lblDistributionRate;
        private System.Windows.Forms.Label lblCapSMarg;
        private System.Windows.Forms.Label lblSMarg;
        private System.Windows.Forms.Label lblCapTMarg;
        private System.Windows.Forms.Label lblTMarg;
    }
}
