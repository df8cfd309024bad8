namespace GstBilling.UserCustomControl
{
    partial class ucSaleProfitTotal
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
            this.gridMainProfitDetail = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.gridMainProfitDetail)).BeginInit();
            this.lblTotal = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTitle.Location = new System.Drawing.Point(2, 2);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(414, 24);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Profit";
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            // 
            // gridMainProfitDetail
            // 
            this.gridMainProfitDetail.AllowUserToAddRows = false;
            this.gridMainProfitDetail.AllowUserToDeleteRows = false;
            this.gridMainProfitDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridMainProfitDetail.ReadOnly = true;
            this.gridMainProfitDetail.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridMainProfitDetail.Location = new System.Drawing.Point(2, 28);
            this.gridMainProfitDetail.Name = "gridMainProfitDetail";
            this.gridMainProfitDetail.Size = new System.Drawing.Size(414, 202);
            this.gridMainProfitDetail.TabIndex = 1;
            this.gridMainProfitDetail.BackgroundColor = System.Drawing.Color.LightYellow;
            this.gridMainProfitDetail.RowHeadersVisible = false;
            this.gridMainProfitDetail.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grid_KeyDown);
            // 
            // lblTotal
            // 
            this.lblTotal.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblTotal.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotal.ForeColor = System.Drawing.Color.White;
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(418, 24);
            this.lblTotal.TabIndex = 2;
            // 
            // ucSaleProfitTotal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(128)))));
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.gridMainProfitDetail);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.lblTitle);
            this.Name = "ucSaleProfitTotal";
            this.Size = new System.Drawing.Size(420, 260);
            ((System.ComponentModel.ISupportInitialize)(this.gridMainProfitDetail)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        internal System.Windows.Forms.DataGridView gridMainProfitDetail;
        private System.Windows.Forms.Label lblTotal;
    }
}
