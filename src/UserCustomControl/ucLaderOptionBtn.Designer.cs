namespace GstBilling.UserCustomControl
{
    partial class ucLaderOptionBtn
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
            this.btnThisMonthOnly = new System.Windows.Forms.Button();
            this.btnUptoThisMonth = new System.Windows.Forms.Button();
            this.btnWholeYear = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTitle.Location = new System.Drawing.Point(3, 5);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(483, 26);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Ledger";
            // 
            // btnThisMonthOnly
            // 
            this.btnThisMonthOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnThisMonthOnly.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnThisMonthOnly.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnThisMonthOnly.ForeColor = System.Drawing.Color.Black;
            this.btnThisMonthOnly.Location = new System.Drawing.Point(20, 38);
            this.btnThisMonthOnly.Name = "btnThisMonthOnly";
            this.btnThisMonthOnly.Size = new System.Drawing.Size(140, 29);
            this.btnThisMonthOnly.TabIndex = 1;
            this.btnThisMonthOnly.Text = "This Month Only";
            this.btnThisMonthOnly.UseVisualStyleBackColor = false;
            // 
            // btnUptoThisMonth
            // 
            this.btnUptoThisMonth.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnUptoThisMonth.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnUptoThisMonth.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUptoThisMonth.ForeColor = System.Drawing.Color.Black;
            this.btnUptoThisMonth.Location = new System.Drawing.Point(175, 38);
            this.btnUptoThisMonth.Name = "btnUptoThisMonth";
            this.btnUptoThisMonth.Size = new System.Drawing.Size(140, 29);
            this.btnUptoThisMonth.TabIndex = 2;
            this.btnUptoThisMonth.Text = "Upto This Month";
            this.btnUptoThisMonth.UseVisualStyleBackColor = false;
            // 
            // btnWholeYear
            // 
            this.btnWholeYear.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnWholeYear.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnWholeYear.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnWholeYear.ForeColor = System.Drawing.Color.Black;
            this.btnWholeYear.Location = new System.Drawing.Point(330, 38);
            this.btnWholeYear.Name = "btnWholeYear";
            this.btnWholeYear.Size = new System.Drawing.Size(140, 29);
            this.btnWholeYear.TabIndex = 3;
            this.btnWholeYear.Text = "Whole Year";
            this.btnWholeYear.UseVisualStyleBackColor = false;
            // 
            // ucLaderOptionBtn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.btnWholeYear);
            this.Controls.Add(this.btnUptoThisMonth);
            this.Controls.Add(this.btnThisMonthOnly);
            this.Controls.Add(this.lblTitle);
            this.Name = "ucLaderOptionBtn";
            this.Size = new System.Drawing.Size(491, 76);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Button btnThisMonthOnly;
        private System.Windows.Forms.Button btnUptoThisMonth;
        private System.Windows.Forms.Button btnWholeYear;
    }
}
