namespace GstBilling.UcCommon
{
    partial class ucWantClose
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
            this.btnCloseYes = new System.Windows.Forms.Button();
            this.btnClosetNo = new System.Windows.Forms.Button();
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
            this.lblTitle.Text = "Do You Want To Close?";
            // 
            // btnCloseYes
            // 
            this.btnCloseYes.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnCloseYes.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCloseYes.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCloseYes.ForeColor = System.Drawing.Color.Black;
            this.btnCloseYes.Location = new System.Drawing.Point(27, 38);
            this.btnCloseYes.Name = "btnCloseYes";
            this.btnCloseYes.Size = new System.Drawing.Size(115, 29);
            this.btnCloseYes.TabIndex = 1;
            this.btnCloseYes.Text = "Yes";
            this.btnCloseYes.UseVisualStyleBackColor = false;
            // 
            // btnClosetNo
            // 
            this.btnClosetNo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnClosetNo.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnClosetNo.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClosetNo.ForeColor = System.Drawing.Color.Black;
            this.btnClosetNo.Location = new System.Drawing.Point(157, 38);
            this.btnClosetNo.Name = "btnClosetNo";
            this.btnClosetNo.Size = new System.Drawing.Size(115, 29);
            this.btnClosetNo.TabIndex = 2;
            this.btnClosetNo.Text = "No";
            this.btnClosetNo.UseVisualStyleBackColor = false;
            // 
            // ucWantClose
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.btnClosetNo);
            this.Controls.Add(this.btnCloseYes);
            this.Controls.Add(this.lblTitle);
            this.Name = "ucWantClose";
            this.Size = new System.Drawing.Size(300, 76);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Button btnCloseYes;
        private System.Windows.Forms.Button btnClosetNo;
    }
}
