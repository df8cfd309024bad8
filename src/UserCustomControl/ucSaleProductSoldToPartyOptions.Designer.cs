namespace GstBilling.UserCustomControl
{
    partial class ucSaleProductSoldToPartyOptions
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
            this.btnAllProducct = new System.Windows.Forms.Button();
            this.btnBalanceOnly = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTitle.Location = new System.Drawing.Point(3, 5);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(292, 26);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Products Sold To Party";
            // 
            // btnAllProducct
            // 
            this.btnAllProducct.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnAllProducct.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnAllProducct.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAllProducct.ForeColor = System.Drawing.Color.Black;
            this.btnAllProducct.Location = new System.Drawing.Point(27, 38);
            this.btnAllProducct.Name = "btnAllProducct";
            this.btnAllProducct.Size = new System.Drawing.Size(115, 29);
            this.btnAllProducct.TabIndex = 1;
            this.btnAllProducct.Text = "All Products";
            this.btnAllProducct.UseVisualStyleBackColor = false;
            // 
            // btnBalanceOnly
            // 
            this.btnBalanceOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnBalanceOnly.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnBalanceOnly.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBalanceOnly.ForeColor = System.Drawing.Color.Black;
            this.btnBalanceOnly.Location = new System.Drawing.Point(157, 38);
            this.btnBalanceOnly.Name = "btnBalanceOnly";
            this.btnBalanceOnly.Size = new System.Drawing.Size(115, 29);
            this.btnBalanceOnly.TabIndex = 2;
            this.btnBalanceOnly.Text = "Balance Only";
            this.btnBalanceOnly.UseVisualStyleBackColor = false;
            // 
            // ucSaleProductSoldToPartyOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.btnBalanceOnly);
            this.Controls.Add(this.btnAllProducct);
            this.Controls.Add(this.lblTitle);
            this.Name = "ucSaleProductSoldToPartyOptions";
            this.Size = new System.Drawing.Size(300, 76);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Button btnAllProducct;
        private System.Windows.Forms.Button btnBalanceOnly;
    }
}
