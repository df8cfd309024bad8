namespace GstBilling.SpecialManagement
{
    partial class fmSaleProductListScrollSett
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.gridMain = new System.Windows.Forms.DataGridView();
            this.cname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.indx = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.hide = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).BeginInit();
            this.SuspendLayout();
            // 
            // gridMain
            // 
            this.gridMain.AllowUserToAddRows = false;
            this.gridMain.AllowUserToDeleteRows = false;
            this.gridMain.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cname,
            this.indx,
            this.hide});
            this.gridMain.Location = new System.Drawing.Point(12, 45);
            this.gridMain.Name = "gridMain";
            this.gridMain.Size = new System.Drawing.Size(400, 400);
            this.gridMain.TabIndex = 0;
            // 
            // cname
            // 
            this.cname.HeaderText = "Column";
            this.cname.Name = "cname";
            this.cname.ReadOnly = true;
            this.cname.Width = 180;
            // 
            // indx
            // 
            this.indx.HeaderText = "Index";
            this.indx.Name = "indx";
            this.indx.Width = 80;
            // 
            // hide
            // 
            this.hide.HeaderText = "Hide";
            this.hide.Name = "hide";
            this.hide.Width = 80;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(232, 455);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(85, 25);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "&Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(327, 455);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(85, 25);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "&Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // fmSaleProductListScrollSett
            // 
            this.ClientSize = new System.Drawing.Size(424, 490);
            this.Controls.Add(this.gridMain);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClose);
            this.Name = "fmSaleProductListScrollSett";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Sale Product List Scroll Setting";
            this.Load += new System.EventHandler(this.fmSaleProductListScrollSett_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.DataGridView gridMain;
        private System.Windows.Forms.DataGridViewTextBoxColumn cname;
        private System.Windows.Forms.DataGridViewTextBoxColumn indx;
        private System.Windows.Forms.DataGridViewCheckBoxColumn hide;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClose;
    }
}
