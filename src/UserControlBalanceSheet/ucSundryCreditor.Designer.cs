namespace GstBilling.UserControlBalanceSheet
{
    partial class ucSundryCreditor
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
            this.gridSundryCreditor = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.gridSundryCreditor)).BeginInit();
            this.SuspendLayout();
            // 
            // gridSundryCreditor
            // 
            this.gridSundryCreditor.AllowUserToAddRows = false;
            this.gridSundryCreditor.AllowUserToDeleteRows = false;
            this.gridSundryCreditor.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridSundryCreditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridSundryCreditor.Location = new System.Drawing.Point(0, 0);
            this.gridSundryCreditor.Name = "gridSundryCreditor";
            this.gridSundryCreditor.Size = new System.Drawing.Size(1013, 605);
            this.gridSundryCreditor.TabIndex = 11;
            this.gridSundryCreditor.Enter += new System.EventHandler(this.gridTrading_Enter);
            // 
            // ucSundryCreditor
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.gridSundryCreditor);
            this.Name = "ucSundryCreditor";
            this.Size = new System.Drawing.Size(1013, 605);
            this.Load += new System.EventHandler(this.ucTrading_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridSundryCreditor)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView gridSundryCreditor;


    }
}
