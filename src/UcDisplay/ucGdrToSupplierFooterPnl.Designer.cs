namespace GstBilling.UcDisplay
{
    partial class ucGdrToSupplierFooterPnl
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
            this.lblCapPurchaseFrom = new System.Windows.Forms.Label();
            this.lblPurchaseFrom = new System.Windows.Forms.Label();
            this.lblCapReturnFrom = new System.Windows.Forms.Label();
            this.lblReturnFrom = new System.Windows.Forms.Label();
            this.lblCapInvDt = new System.Windows.Forms.Label();
            this.lblInvDt = new System.Windows.Forms.Label();
            this.lblCapPurchaseDeal = new System.Windows.Forms.Label();
            this.lblPurchaseDeal = new System.Windows.Forms.Label();
            this.lblCapStRate = new System.Windows.Forms.Label();
            this.lblStRate = new System.Windows.Forms.Label();
            this.lblCapPacking = new System.Windows.Forms.Label();
            this.lblPacking = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblCapPurchaseFrom
            // 
            this.lblCapPurchaseFrom.Location = new System.Drawing.Point(5, 7);
            this.lblCapPurchaseFrom.Name = "lblCapPurchaseFrom";
            this.lblCapPurchaseFrom.Size = new System.Drawing.Size(110, 20);
            this.lblCapPurchaseFrom.TabIndex = 0;
            this.lblCapPurchaseFrom.Text = "Purchase From";
            this.lblCapPurchaseFrom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCapPurchaseFrom.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // lblPurchaseFrom
            // 
            this.lblPurchaseFrom.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPurchaseFrom.Location = new System.Drawing.Point(115, 5);
            this.lblPurchaseFrom.Name = "lblPurchaseFrom";
            this.lblPurchaseFrom.Size = new System.Drawing.Size(330, 22);
            this.lblPurchaseFrom.TabIndex = 1;
            this.lblPurchaseFrom.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblPurchaseFrom.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // lblCapReturnFrom
            // 
            this.lblCapReturnFrom.Location = new System.Drawing.Point(460, 7);
            this.lblCapReturnFrom.Name = "lblCapReturnFrom";
            this.lblCapReturnFrom.Size = new System.Drawing.Size(110, 20);
            this.lblCapReturnFrom.TabIndex = 2;
            this.lblCapReturnFrom.Text = "Return From";
            this.lblCapReturnFrom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCapReturnFrom.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // lblReturnFrom
            // 
            this.lblReturnFrom.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblReturnFrom.Location = new System.Drawing.Point(570, 5);
            this.lblReturnFrom.Name = "lblReturnFrom";
            this.lblReturnFrom.Size = new System.Drawing.Size(330, 22);
            this.lblReturnFrom.TabIndex = 3;
            this.lblReturnFrom.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblReturnFrom.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // lblCapInvDt
            // 
            this.lblCapInvDt.Location = new System.Drawing.Point(5, 33);
            this.lblCapInvDt.Name = "lblCapInvDt";
            this.lblCapInvDt.Size = new System.Drawing.Size(110, 20);
            this.lblCapInvDt.TabIndex = 4;
            this.lblCapInvDt.Text = "Invoice Date";
            this.lblCapInvDt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCapInvDt.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // lblInvDt
            // 
            this.lblInvDt.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInvDt.Location = new System.Drawing.Point(115, 31);
            this.lblInvDt.Name = "lblInvDt";
            this.lblInvDt.Size = new System.Drawing.Size(330, 22);
            this.lblInvDt.TabIndex = 5;
            this.lblInvDt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblInvDt.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // lblCapPurchaseDeal
            // 
            this.lblCapPurchaseDeal.Location = new System.Drawing.Point(460, 33);
            this.lblCapPurchaseDeal.Name = "lblCapPurchaseDeal";
            this.lblCapPurchaseDeal.Size = new System.Drawing.Size(110, 20);
            this.lblCapPurchaseDeal.TabIndex = 6;
            this.lblCapPurchaseDeal.Text = "Purchase Deal";
            this.lblCapPurchaseDeal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCapPurchaseDeal.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // lblPurchaseDeal
            // 
            this.lblPurchaseDeal.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPurchaseDeal.Location = new System.Drawing.Point(570, 31);
            this.lblPurchaseDeal.Name = "lblPurchaseDeal";
            this.lblPurchaseDeal.Size = new System.Drawing.Size(330, 22);
            this.lblPurchaseDeal.TabIndex = 7;
            this.lblPurchaseDeal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblPurchaseDeal.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // lblCapStRate
            // 
            this.lblCapStRate.Location = new System.Drawing.Point(5, 59);
            this.lblCapStRate.Name = "lblCapStRate";
            this.lblCapStRate.Size = new System.Drawing.Size(110, 20);
            this.lblCapStRate.TabIndex = 8;
            this.lblCapStRate.Text = "St. Rate";
            this.lblCapStRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCapStRate.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // lblStRate
            // 
            this.lblStRate.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStRate.Location = new System.Drawing.Point(115, 57);
            this.lblStRate.Name = "lblStRate";
            this.lblStRate.Size = new System.Drawing.Size(330, 22);
            this.lblStRate.TabIndex = 9;
            this.lblStRate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblStRate.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // lblCapPacking
            // 
            this.lblCapPacking.Location = new System.Drawing.Point(460, 59);
            this.lblCapPacking.Name = "lblCapPacking";
            this.lblCapPacking.Size = new System.Drawing.Size(110, 20);
            this.lblCapPacking.TabIndex = 10;
            this.lblCapPacking.Text = "Packing";
            this.lblCapPacking.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCapPacking.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // lblPacking
            // 
            this.lblPacking.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPacking.Location = new System.Drawing.Point(570, 57);
            this.lblPacking.Name = "lblPacking";
            this.lblPacking.Size = new System.Drawing.Size(330, 22);
            this.lblPacking.TabIndex = 11;
            this.lblPacking.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblPacking.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // ucGdrToSupplierFooterPnl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.lblPacking);
            this.Controls.Add(this.lblCapPacking);
            this.Controls.Add(this.lblStRate);
            this.Controls.Add(this.lblCapStRate);
            this.Controls.Add(this.lblPurchaseDeal);
            this.Controls.Add(this.lblCapPurchaseDeal);
            this.Controls.Add(this.lblInvDt);
            this.Controls.Add(this.lblCapInvDt);
            this.Controls.Add(this.lblReturnFrom);
            this.Controls.Add(this.lblCapReturnFrom);
            this.Controls.Add(this.lblPurchaseFrom);
            this.Controls.Add(this.lblCapPurchaseFrom);
            this.Name = "ucGdrToSupplierFooterPnl";
            this.Size = new System.Drawing.Size(920, 88);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblCapPurchaseFrom;
        private System.Windows.Forms.Label lblPurchaseFrom;
        private System.Windows.Forms.Label lblCapReturnFrom;
        private System.Windows.Forms.Label lblReturnFrom;
        private System.Windows.Forms.Label lblCapInvDt;
        private System.Windows.Forms.Label lblInvDt;
        private System.Windows.Forms.Label lblCapPurchaseDeal;
        private System.Windows.Forms.Label lblPurchaseDeal;
        private System.Windows.Forms.Label lblCapStRate;
        private System.Windows.Forms.Label lblStRate;
        private System.Windows.Forms.Label lblCapPacking;
        private System.Windows.Forms.Label lblPacking;
    }
}
