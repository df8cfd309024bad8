namespace GstBilling.UserCustomControl
{
    partial class ucProductListStock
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
            this.grdPrdLst = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.grdPrdLst)).BeginInit();
            this.SuspendLayout();
            // 
            // grdPrdLst
            // 
            this.grdPrdLst.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdPrdLst.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdPrdLst.Location = new System.Drawing.Point(2, 2);
            this.grdPrdLst.Name = "grdPrdLst";
            this.grdPrdLst.Size = new System.Drawing.Size(883, 160);
            this.grdPrdLst.TabIndex = 0;
            this.grdPrdLst.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdPrdLst_CellEndEdit);
            this.grdPrdLst.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.grdPrdLst_EditingControlShowing);
            this.grdPrdLst.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdPrdLst_KeyDown);
            // 
            // ucProductListStock
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.SystemColors.Highlight;
            this.Controls.Add(this.grdPrdLst);
            this.Name = "ucProductListStock";
            this.Padding = new System.Windows.Forms.Padding(2);
            this.Size = new System.Drawing.Size(887, 164);
            this.Load += new System.EventHandler(this.ucPartyList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdPrdLst)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView grdPrdLst;
    }
}
