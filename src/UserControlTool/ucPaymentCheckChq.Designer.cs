namespace GstBilling.UserControlTool
{
    partial class ucPaymentCheckChq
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
            this.gridChq = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.gridChq)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTitle.Location = new System.Drawing.Point(2, 2);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(514, 24);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Cheques Of The Bill";
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            // 
            // gridChq
            // 
            this.gridChq.AllowUserToAddRows = false;
            this.gridChq.AllowUserToDeleteRows = false;
            this.gridChq.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridChq.ReadOnly = true;
            this.gridChq.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridChq.Location = new System.Drawing.Point(2, 28);
            this.gridChq.Name = "gridChq";
            this.gridChq.Size = new System.Drawing.Size(514, 228);
            this.gridChq.TabIndex = 1;
            this.gridChq.BackgroundColor = System.Drawing.Color.LightYellow;
            this.gridChq.RowHeadersVisible = false;
            // 
            // ucPaymentCheckChq
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(128)))));
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.gridChq);
            this.Controls.Add(this.lblTitle);
            this.Name = "ucPaymentCheckChq";
            this.Size = new System.Drawing.Size(520, 260);
            ((System.ComponentModel.ISupportInitialize)(this.gridChq)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.DataGridView gridChq;
    }
}
