namespace GstBilling.UserCustomControl
{
    partial class ucSaleProductListGoodsReturn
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
            this.gridSaleItem = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.gridSaleItem)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTitle.Location = new System.Drawing.Point(2, 2);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(694, 24);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Sold To Party";
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            // 
            // gridSaleItem
            // 
            this.gridSaleItem.AllowUserToAddRows = false;
            this.gridSaleItem.AllowUserToDeleteRows = false;
            this.gridSaleItem.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridSaleItem.ReadOnly = true;
            this.gridSaleItem.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridSaleItem.Location = new System.Drawing.Point(2, 28);
            this.gridSaleItem.Name = "gridSaleItem";
            this.gridSaleItem.Size = new System.Drawing.Size(694, 248);
            this.gridSaleItem.TabIndex = 1;
            this.gridSaleItem.BackgroundColor = System.Drawing.Color.LightYellow;
            this.gridSaleItem.RowHeadersVisible = false;
            this.gridSaleItem.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grid_KeyDown);
            this.gridSaleItem.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_CellDoubleClick);
            // 
            // ucSaleProductListGoodsReturn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(128)))));
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.gridSaleItem);
            this.Controls.Add(this.lblTitle);
            this.Name = "ucSaleProductListGoodsReturn";
            this.Size = new System.Drawing.Size(700, 280);
            ((System.ComponentModel.ISupportInitialize)(this.gridSaleItem)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.DataGridView gridSaleItem;
    }
}
