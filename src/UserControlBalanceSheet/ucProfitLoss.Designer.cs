namespace GstBilling.UserControlBalanceSheet
{
    partial class ucProfitLoss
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
            this.gridProfitLoss = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.gridProfitLoss)).BeginInit();
            this.SuspendLayout();
            // 
            // gridProfitLoss
            // 
            this.gridProfitLoss.AllowUserToAddRows = false;
            this.gridProfitLoss.AllowUserToDeleteRows = false;
            this.gridProfitLoss.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridProfitLoss.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridProfitLoss.Location = new System.Drawing.Point(0, 0);
            this.gridProfitLoss.Name = "gridProfitLoss";
            this.gridProfitLoss.Size = new System.Drawing.Size(1013, 605);
            this.gridProfitLoss.TabIndex = 11;
            this.gridProfitLoss.Enter += new System.EventHandler(this.grid_Enter);
            // 
            // ucProfitLoss
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.gridProfitLoss);
            this.Name = "ucProfitLoss";
            this.Size = new System.Drawing.Size(1013, 605);
            this.Load += new System.EventHandler(this.uc_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridProfitLoss)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView gridProfitLoss;


    }
}
