namespace GstBilling.UcCommon
{
    partial class ucEnterNextSheet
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
            this.btnYesNextSheet = new System.Windows.Forms.Button();
            this.btnNoNextSheet = new System.Windows.Forms.Button();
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
            this.lblTitle.Text = "Do You Want To Enter Next Sheet?";
            // 
            // btnYesNextSheet
            // 
            this.btnYesNextSheet.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnYesNextSheet.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnYesNextSheet.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnYesNextSheet.ForeColor = System.Drawing.Color.Black;
            this.btnYesNextSheet.Location = new System.Drawing.Point(27, 38);
            this.btnYesNextSheet.Name = "btnYesNextSheet";
            this.btnYesNextSheet.Size = new System.Drawing.Size(115, 29);
            this.btnYesNextSheet.TabIndex = 1;
            this.btnYesNextSheet.Text = "Yes";
            this.btnYesNextSheet.UseVisualStyleBackColor = false;
            // 
            // btnNoNextSheet
            // 
            this.btnNoNextSheet.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnNoNextSheet.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnNoNextSheet.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNoNextSheet.ForeColor = System.Drawing.Color.Black;
            this.btnNoNextSheet.Location = new System.Drawing.Point(157, 38);
            this.btnNoNextSheet.Name = "btnNoNextSheet";
            this.btnNoNextSheet.Size = new System.Drawing.Size(115, 29);
            this.btnNoNextSheet.TabIndex = 2;
            this.btnNoNextSheet.Text = "No";
            this.btnNoNextSheet.UseVisualStyleBackColor = false;
            // 
            // ucEnterNextSheet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.btnNoNextSheet);
            this.Controls.Add(this.btnYesNextSheet);
            this.Controls.Add(this.lblTitle);
            this.Name = "ucEnterNextSheet";
            this.Size = new System.Drawing.Size(300, 76);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Button btnYesNextSheet;
        private System.Windows.Forms.Button btnNoNextSheet;
    }
}
