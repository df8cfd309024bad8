namespace GstBilling.UserCustomControl
{
    partial class ucPurchaseProductListGoodsReturn
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.grdPptProductList = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.grdPptProductList)).BeginInit();
            this.SuspendLayout();
            // 
            // grdPptProductList
            // 
            this.grdPptProductList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdPptProductList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdPptProductList.Location = new System.Drawing.Point(0, 23);
            this.grdPptProductList.Name = "grdPptProductList";
            this.grdPptProductList.Size = new System.Drawing.Size(955, 139);
            this.grdPptProductList.TabIndex = 0;
            this.grdPptProductList.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.grdSptProductList_MouseDoubleClick);
            this.grdPptProductList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdSptProductList_KeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 12.5F);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label1.Location = new System.Drawing.Point(402, -1);
            this.label1.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(151, 20);
            this.label1.TabIndex = 2;
            this.label1.Text = "Purchase Details";
            // 
            // ucPurchaseProductListGoodsReturn
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.grdPptProductList);
            this.Name = "ucPurchaseProductListGoodsReturn";
            this.Size = new System.Drawing.Size(955, 162);
            this.Load += new System.EventHandler(this.ucPartyList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdPptProductList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView grdPptProductList;
        private System.Windows.Forms.Label label1;
    }
}
