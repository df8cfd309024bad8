namespace GstBilling.DayBook
{
    partial class fmCashBalances : System.Windows.Forms.Form
    {
        System.ComponentModel.IContainer components;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        internal System.Windows.Forms.DataGridView gridMain;

        internal System.Windows.Forms.Label lblHead;
        internal System.Windows.Forms.DataGridView gridDetails;

        internal GstBilling.UserCustomControl.ucFormHeaderPanel pnlTitle;
        internal GstBilling.UserCustomControl.ucFirmSelectSingle pnlFirmList;
        private void InitializeComponent()
        {
            this.gridMain = new System.Windows.Forms.DataGridView();
            this.lblHead = new System.Windows.Forms.Label();
            this.gridDetails = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridDetails)).BeginInit();
            this.SuspendLayout();
            // 
            // gridMain
            // 
            this.gridMain.AllowUserToAddRows = false;
            this.gridMain.AllowUserToDeleteRows = false;
            this.gridMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridMain.Location = new System.Drawing.Point(218, 75);
            this.gridMain.Name = "gridMain";
            this.gridMain.Size = new System.Drawing.Size(580, 436);
            this.gridMain.TabIndex = 5;
            this.gridMain.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.gridMain_MouseDoubleClick);
            this.gridMain.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridMain_KeyDown);
            // 
            // lblHead
            // 
            this.lblHead.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHead.ForeColor = System.Drawing.Color.Maroon;
            this.lblHead.Location = new System.Drawing.Point(80, 33);
            this.lblHead.Name = "lblHead";
            this.lblHead.Size = new System.Drawing.Size(856, 27);
            this.lblHead.TabIndex = 6;
            this.lblHead.Text = "label1";
            this.lblHead.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // gridDetails
            // 
            this.gridDetails.AllowUserToAddRows = false;
            this.gridDetails.AllowUserToDeleteRows = false;
            this.gridDetails.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridDetails.Location = new System.Drawing.Point(218, 75);
            this.gridDetails.Name = "gridDetails";
            this.gridDetails.Size = new System.Drawing.Size(580, 564);
            this.gridDetails.TabIndex = 7;
            this.gridDetails.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.gridDetails_MouseDoubleClick);
            this.gridDetails.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridDetails_KeyDown);
            // 
            // fmCashBalances
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(1016, 640);
            this.ControlBox = false;
            this.Controls.Add(this.gridDetails);
            this.Controls.Add(this.lblHead);
            this.Controls.Add(this.gridMain);
            this.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "fmCashBalances";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Cash Balances";
            this.Load += new System.EventHandler(this.fmCashBalances_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fmCashBalances_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridDetails)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
