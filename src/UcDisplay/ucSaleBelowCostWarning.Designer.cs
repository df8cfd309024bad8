namespace GstBilling.UcDisplay
{
    partial class ucSaleBelowCostWarning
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
            this.btnBelowCastOK = new System.Windows.Forms.Button();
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
            this.lblTitle.Text = "Sale Rate Is Below Cost";
            // 
            // btnBelowCastOK
            // 
            this.btnBelowCastOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnBelowCastOK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnBelowCastOK.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBelowCastOK.ForeColor = System.Drawing.Color.Black;
            this.btnBelowCastOK.Location = new System.Drawing.Point(92, 38);
            this.btnBelowCastOK.Name = "btnBelowCastOK";
            this.btnBelowCastOK.Size = new System.Drawing.Size(115, 29);
            this.btnBelowCastOK.TabIndex = 1;
            this.btnBelowCastOK.Text = "OK";
            this.btnBelowCastOK.UseVisualStyleBackColor = false;
            // 
            // ucSaleBelowCostWarning
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.btnBelowCastOK);
            this.Controls.Add(this.lblTitle);
            this.Name = "ucSaleBelowCostWarning";
            this.Size = new System.Drawing.Size(300, 76);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Button btnBelowCastOK;
    }
}
