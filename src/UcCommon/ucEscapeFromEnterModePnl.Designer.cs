namespace GstBilling.UcCommon
{
    partial class ucEscapeFromEnterModePnl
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
            this.btnYesEscpeFromEntering = new System.Windows.Forms.Button();
            this.btnNoEscpeFromEntering = new System.Windows.Forms.Button();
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
            this.lblTitle.Text = "Do You Want To Escape From Entering?";
            // 
            // btnYesEscpeFromEntering
            // 
            this.btnYesEscpeFromEntering.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnYesEscpeFromEntering.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnYesEscpeFromEntering.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnYesEscpeFromEntering.ForeColor = System.Drawing.Color.Black;
            this.btnYesEscpeFromEntering.Location = new System.Drawing.Point(27, 38);
            this.btnYesEscpeFromEntering.Name = "btnYesEscpeFromEntering";
            this.btnYesEscpeFromEntering.Size = new System.Drawing.Size(115, 29);
            this.btnYesEscpeFromEntering.TabIndex = 1;
            this.btnYesEscpeFromEntering.Text = "Yes";
            this.btnYesEscpeFromEntering.UseVisualStyleBackColor = false;
            // 
            // btnNoEscpeFromEntering
            // 
            this.btnNoEscpeFromEntering.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnNoEscpeFromEntering.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnNoEscpeFromEntering.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNoEscpeFromEntering.ForeColor = System.Drawing.Color.Black;
            this.btnNoEscpeFromEntering.Location = new System.Drawing.Point(157, 38);
            this.btnNoEscpeFromEntering.Name = "btnNoEscpeFromEntering";
            this.btnNoEscpeFromEntering.Size = new System.Drawing.Size(115, 29);
            this.btnNoEscpeFromEntering.TabIndex = 2;
            this.btnNoEscpeFromEntering.Text = "No";
            this.btnNoEscpeFromEntering.UseVisualStyleBackColor = false;
            // 
            // ucEscapeFromEnterModePnl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.btnNoEscpeFromEntering);
            this.Controls.Add(this.btnYesEscpeFromEntering);
            this.Controls.Add(this.lblTitle);
            this.Name = "ucEscapeFromEnterModePnl";
            this.Size = new System.Drawing.Size(300, 76);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Button btnYesEscpeFromEntering;
        private System.Windows.Forms.Button btnNoEscpeFromEntering;
    }
}
