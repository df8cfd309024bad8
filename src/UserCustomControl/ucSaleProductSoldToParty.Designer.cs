namespace GstBilling.UserCustomControl
{
    partial class ucSaleProductSoldToParty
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
            this.gridSoldProduct = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.gridSoldProduct)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTitle.Location = new System.Drawing.Point(2, 2);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(634, 24);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Products Sold To Party";
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            // 
            // gridSoldProduct
            // 
            this.gridSoldProduct.AllowUserToAddRows = false;
            this.gridSoldProduct.AllowUserToDeleteRows = false;
            this.gridSoldProduct.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridSoldProduct.ReadOnly = true;
            this.gridSoldProduct.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridSoldProduct.Location = new System.Drawing.Point(2, 28);
            this.gridSoldProduct.Name = "gridSoldProduct";
            this.gridSoldProduct.Size = new System.Drawing.Size(634, 288);
            this.gridSoldProduct.TabIndex = 1;
            this.gridSoldProduct.BackgroundColor = System.Drawing.Color.LightYellow;
            this.gridSoldProduct.RowHeadersVisible = false;
            // 
            // ucSaleProductSoldToParty
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(128)))));
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.gridSoldProduct);
            this.Controls.Add(this.lblTitle);
            this.Name = "ucSaleProductSoldToParty";
            this.Size = new System.Drawing.Size(640, 320);
            ((System.ComponentModel.ISupportInitialize)(this.gridSoldProduct)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        internal System.Windows.Forms.DataGridView gridSoldProduct;
    }
}
