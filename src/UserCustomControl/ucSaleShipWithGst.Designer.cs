namespace GstBilling.UserCustomControl
{
    partial class ucSaleShipWithGst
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
            this.lblCapVal = new System.Windows.Forms.Label();
            this.txtShipVal = new GstBilling.CustomControl.DecimalTxtBox();
            this.lblCapRate = new System.Windows.Forms.Label();
            this.txtGstRate = new GstBilling.CustomControl.DecimalTxtBox();
            this.lblCapTax = new System.Windows.Forms.Label();
            this.lblTax = new System.Windows.Forms.Label();
            this.lblCapTot = new System.Windows.Forms.Label();
            this.lblTotal = new System.Windows.Forms.Label();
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
            this.lblTitle.Text = "Shipping Charges With GST";
            // 
            // lblCapVal
            // 
            this.lblCapVal.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCapVal.Location = new System.Drawing.Point(10, 38);
            this.lblCapVal.Name = "lblCapVal";
            this.lblCapVal.Size = new System.Drawing.Size(130, 22);
            this.lblCapVal.TabIndex = 1;
            this.lblCapVal.Text = "Shipping Value";
            this.lblCapVal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtShipVal
            // 
            this.txtShipVal.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtShipVal.Location = new System.Drawing.Point(145, 36);
            this.txtShipVal.Name = "txtShipVal";
            this.txtShipVal.Size = new System.Drawing.Size(120, 23);
            this.txtShipVal.TabIndex = 2;
            this.txtShipVal.Validated += new System.EventHandler(this.ship_Validated);
            // 
            // lblCapRate
            // 
            this.lblCapRate.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCapRate.Location = new System.Drawing.Point(10, 66);
            this.lblCapRate.Name = "lblCapRate";
            this.lblCapRate.Size = new System.Drawing.Size(130, 22);
            this.lblCapRate.TabIndex = 3;
            this.lblCapRate.Text = "GST %";
            this.lblCapRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtGstRate
            // 
            this.txtGstRate.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGstRate.Location = new System.Drawing.Point(145, 64);
            this.txtGstRate.Name = "txtGstRate";
            this.txtGstRate.Size = new System.Drawing.Size(120, 23);
            this.txtGstRate.TabIndex = 4;
            this.txtGstRate.Validated += new System.EventHandler(this.ship_Validated);
            this.txtGstRate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtGstRate_KeyDown);
            // 
            // lblCapTax
            // 
            this.lblCapTax.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCapTax.Location = new System.Drawing.Point(10, 94);
            this.lblCapTax.Name = "lblCapTax";
            this.lblCapTax.Size = new System.Drawing.Size(130, 22);
            this.lblCapTax.TabIndex = 5;
            this.lblCapTax.Text = "GST Amount";
            this.lblCapTax.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTax
            // 
            this.lblTax.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTax.Location = new System.Drawing.Point(145, 94);
            this.lblTax.Name = "lblTax";
            this.lblTax.Size = new System.Drawing.Size(120, 22);
            this.lblTax.TabIndex = 6;
            this.lblTax.Text = "0.00";
            this.lblTax.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCapTot
            // 
            this.lblCapTot.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCapTot.Location = new System.Drawing.Point(10, 122);
            this.lblCapTot.Name = "lblCapTot";
            this.lblCapTot.Size = new System.Drawing.Size(130, 22);
            this.lblCapTot.TabIndex = 7;
            this.lblCapTot.Text = "Total Shipping";
            this.lblCapTot.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTotal
            // 
            this.lblTotal.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotal.Location = new System.Drawing.Point(145, 122);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(120, 22);
            this.lblTotal.TabIndex = 8;
            this.lblTotal.Text = "0.00";
            this.lblTotal.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ucSaleShipWithGst
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.lblCapTot);
            this.Controls.Add(this.lblTax);
            this.Controls.Add(this.lblCapTax);
            this.Controls.Add(this.txtGstRate);
            this.Controls.Add(this.lblCapRate);
            this.Controls.Add(this.txtShipVal);
            this.Controls.Add(this.lblCapVal);
            this.Controls.Add(this.lblTitle);
            this.Name = "ucSaleShipWithGst";
            this.Size = new System.Drawing.Size(340, 155);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblCapVal;
        private GstBilling.CustomControl.DecimalTxtBox txtShipVal;
        private System.Windows.Forms.Label lblCapRate;
        private GstBilling.CustomControl.DecimalTxtBox txtGstRate;
        private System.Windows.Forms.Label lblCapTax;
        private System.Windows.Forms.Label lblTax;
        private System.Windows.Forms.Label lblCapTot;
        private System.Windows.Forms.Label lblTotal;
    }
}
