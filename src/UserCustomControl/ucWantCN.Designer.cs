namespace GstBilling.UserCustomControl
{
    partial class ucWantCN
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
            this.lblMsz = new System.Windows.Forms.Label();
            this.btnCnYes = new System.Windows.Forms.Button();
            this.btnCnNo = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblMsz
            // 
            this.lblMsz.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMsz.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblMsz.Location = new System.Drawing.Point(3, 5);
            this.lblMsz.Name = "lblMsz";
            this.lblMsz.Size = new System.Drawing.Size(292, 26);
            this.lblMsz.TabIndex = 0;
            this.lblMsz.Text = "Do You Want To Make Credit Note?";
            // 
            // btnCnYes
            // 
            this.btnCnYes.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnCnYes.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCnYes.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCnYes.ForeColor = System.Drawing.Color.Black;
            this.btnCnYes.Location = new System.Drawing.Point(27, 38);
            this.btnCnYes.Name = "btnCnYes";
            this.btnCnYes.Size = new System.Drawing.Size(115, 29);
            this.btnCnYes.TabIndex = 1;
            this.btnCnYes.Text = "Yes";
            this.btnCnYes.UseVisualStyleBackColor = false;
            // 
            // btnCnNo
            // 
            this.btnCnNo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnCnNo.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCnNo.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCnNo.ForeColor = System.Drawing.Color.Black;
            this.btnCnNo.Location = new System.Drawing.Point(157, 38);
            this.btnCnNo.Name = "btnCnNo";
            this.btnCnNo.Size = new System.Drawing.Size(115, 29);
            this.btnCnNo.TabIndex = 2;
            this.btnCnNo.Text = "No";
            this.btnCnNo.UseVisualStyleBackColor = false;
            // 
            // ucWantCN
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.btnCnNo);
            this.Controls.Add(this.btnCnYes);
            this.Controls.Add(this.lblMsz);
            this.Name = "ucWantCN";
            this.Size = new System.Drawing.Size(300, 76);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblMsz;
        private System.Windows.Forms.Button btnCnYes;
        private System.Windows.Forms.Button btnCnNo;
    }
}
