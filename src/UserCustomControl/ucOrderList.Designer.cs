namespace GstBilling.UserCustomControl
{
    partial class ucOrderList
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
            this.gridOrd = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.gridOrd)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTitle.Location = new System.Drawing.Point(2, 2);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(754, 24);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Pending Orders";
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            // 
            // gridOrd
            // 
            this.gridOrd.AllowUserToAddRows = false;
            this.gridOrd.AllowUserToDeleteRows = false;
            this.gridOrd.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridOrd.ReadOnly = true;
            this.gridOrd.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridOrd.Location = new System.Drawing.Point(2, 28);
            this.gridOrd.Name = "gridOrd";
            this.gridOrd.Size = new System.Drawing.Size(754, 288);
            this.gridOrd.TabIndex = 1;
            this.gridOrd.BackgroundColor = System.Drawing.Color.LightYellow;
            this.gridOrd.RowHeadersVisible = false;
            // 
            // ucOrderList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(128)))));
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.gridOrd);
            this.Controls.Add(this.lblTitle);
            this.Name = "ucOrderList";
            this.VisibleChanged += new System.EventHandler(this.uc_VisibleChanged);
            this.Size = new System.Drawing.Size(760, 320);
            ((System.ComponentModel.ISupportInitialize)(this.gridOrd)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.DataGridView gridOrd;
    }
}
