namespace GstBilling.UserControlBalanceSheet
{
    partial class ucBalanceSheet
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
            this.gridBalanceSheet = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.gridBalanceSheet)).BeginInit();
            this.SuspendLayout();
            // 
            // gridBalanceSheet
            // 
            this.gridBalanceSheet.AllowUserToAddRows = false;
            this.gridBalanceSheet.AllowUserToDeleteRows = false;
            this.gridBalanceSheet.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridBalanceSheet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridBalanceSheet.Location = new System.Drawing.Point(0, 0);
            this.gridBalanceSheet.Name = "gridBalanceSheet";
            this.gridBalanceSheet.Size = new System.Drawing.Size(1013, 605);
            this.gridBalanceSheet.TabIndex = 11;
            this.gridBalanceSheet.Enter += new System.EventHandler(this.gridBalanceSheet_Enter);
            this.gridBalanceSheet.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridBalanceSheet_KeyDown);
            // 
            // ucBalanceSheet
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.gridBalanceSheet);
            this.Name = "ucBalanceSheet";
            this.Size = new System.Drawing.Size(1013, 605);
            this.Load += new System.EventHandler(this.ucTrading_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridBalanceSheet)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
