namespace GstBilling.UserControlBalanceSheet
{
    partial class ucTrading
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.gridTrading = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.gridTrading)).BeginInit();
            this.SuspendLayout();
            // 
            // gridTrading
            // 
            this.gridTrading.AllowUserToAddRows = false;
            this.gridTrading.AllowUserToDeleteRows = false;
            this.gridTrading.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridTrading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridTrading.Location = new System.Drawing.Point(0, 0);
            this.gridTrading.Name = "gridTrading";
            this.gridTrading.Size = new System.Drawing.Size(1013, 605);
            this.gridTrading.TabIndex = 11;
            this.gridTrading.Enter += new System.EventHandler(this.gridTrading_Enter);
            // 
            // ucTrading
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.gridTrading);
            this.Name = "ucTrading";
            this.Size = new System.Drawing.Size(1013, 605);
            this.Load += new System.EventHandler(this.ucTrading_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridTrading)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.DataGridView gridTrading;
    }
}
