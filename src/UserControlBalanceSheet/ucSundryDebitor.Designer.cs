namespace GstBilling.UserControlBalanceSheet
{
    partial class ucSundryDebitor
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
            this.gridSundryDebitor = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.gridSundryDebitor)).BeginInit();
            this.SuspendLayout();
            // 
            // gridSundryDebitor
            // 
            this.gridSundryDebitor.AllowUserToAddRows = false;
            this.gridSundryDebitor.AllowUserToDeleteRows = false;
            this.gridSundryDebitor.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridSundryDebitor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridSundryDebitor.Location = new System.Drawing.Point(0, 0);
            this.gridSundryDebitor.Name = "gridSundryDebitor";
            this.gridSundryDebitor.Size = new System.Drawing.Size(1013, 605);
            this.gridSundryDebitor.TabIndex = 11;
            this.gridSundryDebitor.Enter += new System.EventHandler(this.grid_Enter);
            // 
            // ucSundryDebitor
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.gridSundryDebitor);
            this.Name = "ucSundryDebitor";
            this.Size = new System.Drawing.Size(1013, 605);
            this.Load += new System.EventHandler(this.uc_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridSundryDebitor)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView gridSundryDebitor;


    }
}
