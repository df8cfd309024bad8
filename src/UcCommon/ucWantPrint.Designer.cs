namespace GstBilling.UcCommon
{
    partial class ucWantPrint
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
            this.btnPrintYes = new System.Windows.Forms.Button();
            this.btnPrintNo = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTitle.Location = new System.Drawing.Point(3, 5);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(292, 26);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Do You Want To Print?";
            // 
            // btnPrintYes
            // 
            this.btnPrintYes.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnPrintYes.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnPrintYes.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrintYes.ForeColor = System.Drawing.Color.Black;
            this.btnPrintYes.Location = new System.Drawing.Point(27, 38);
            this.btnPrintYes.Name = "btnPrintYes";
            this.btnPrintYes.Size = new System.Drawing.Size(115, 29);
            this.btnPrintYes.TabIndex = 1;
            this.btnPrintYes.Text = "Yes";
            this.btnPrintYes.UseVisualStyleBackColor = false;
            // 
            // btnPrintNo
            // 
            this.btnPrintNo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnPrintNo.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnPrintNo.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrintNo.ForeColor = System.Drawing.Color.Black;
            this.btnPrintNo.Location = new System.Drawing.Point(157, 38);
            this.btnPrintNo.Name = "btnPrintNo";
            this.btnPrintNo.Size = new System.Drawing.Size(115, 29);
            this.btnPrintNo.TabIndex = 2;
            this.btnPrintNo.Text = "No";
            this.btnPrintNo.UseVisualStyleBackColor = false;
            // 
            // ucWantPrint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.btnPrintNo);
            this.Controls.Add(this.btnPrintYes);
            this.Controls.Add(this.lblTitle);
            this.Name = "ucWantPrint";
            this.Size = new System.Drawing.Size(300, 76);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Button btnPrintYes;
        private System.Windows.Forms.Button btnPrintNo;
    }
}
