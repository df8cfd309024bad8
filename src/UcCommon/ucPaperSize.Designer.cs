namespace GstBilling.UcCommon
{
    partial class ucPaperSize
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
            this.btn6Inch = new System.Windows.Forms.Button();
            this.btn8Inch = new System.Windows.Forms.Button();
            this.btn12Inch = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTitle.Location = new System.Drawing.Point(3, 5);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(408, 26);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Select Paper Size";
            // 
            // btn6Inch
            // 
            this.btn6Inch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btn6Inch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn6Inch.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn6Inch.ForeColor = System.Drawing.Color.Black;
            this.btn6Inch.Location = new System.Drawing.Point(20, 38);
            this.btn6Inch.Name = "btn6Inch";
            this.btn6Inch.Size = new System.Drawing.Size(115, 29);
            this.btn6Inch.TabIndex = 1;
            this.btn6Inch.Text = "6 Inch";
            this.btn6Inch.UseVisualStyleBackColor = false;
            // 
            // btn8Inch
            // 
            this.btn8Inch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btn8Inch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn8Inch.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn8Inch.ForeColor = System.Drawing.Color.Black;
            this.btn8Inch.Location = new System.Drawing.Point(150, 38);
            this.btn8Inch.Name = "btn8Inch";
            this.btn8Inch.Size = new System.Drawing.Size(115, 29);
            this.btn8Inch.TabIndex = 2;
            this.btn8Inch.Text = "8 Inch";
            this.btn8Inch.UseVisualStyleBackColor = false;
            // 
            // btn12Inch
            // 
            this.btn12Inch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btn12Inch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn12Inch.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn12Inch.ForeColor = System.Drawing.Color.Black;
            this.btn12Inch.Location = new System.Drawing.Point(280, 38);
            this.btn12Inch.Name = "btn12Inch";
            this.btn12Inch.Size = new System.Drawing.Size(115, 29);
            this.btn12Inch.TabIndex = 3;
            this.btn12Inch.Text = "12 Inch";
            this.btn12Inch.UseVisualStyleBackColor = false;
            // 
            // ucPaperSize
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.btn12Inch);
            this.Controls.Add(this.btn8Inch);
            this.Controls.Add(this.btn6Inch);
            this.Controls.Add(this.lblTitle);
            this.Name = "ucPaperSize";
            this.Size = new System.Drawing.Size(416, 76);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Button btn6Inch;
        private System.Windows.Forms.Button btn8Inch;
        private System.Windows.Forms.Button btn12Inch;
    }
}
