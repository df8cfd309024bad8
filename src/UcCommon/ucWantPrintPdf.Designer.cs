namespace GstBilling.UcCommon
{
    partial class ucWantPrintPdf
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
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnPdf = new System.Windows.Forms.Button();
            this.btnNotPrint = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblMsz
            // 
            this.lblMsz.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMsz.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblMsz.Location = new System.Drawing.Point(3, 5);
            this.lblMsz.Name = "lblMsz";
            this.lblMsz.Size = new System.Drawing.Size(408, 26);
            this.lblMsz.TabIndex = 0;
            this.lblMsz.Text = "Do You Want To Print?";
            // 
            // btnPrint
            // 
            this.btnPrint.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnPrint.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrint.ForeColor = System.Drawing.Color.Black;
            this.btnPrint.Location = new System.Drawing.Point(20, 38);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(115, 29);
            this.btnPrint.TabIndex = 1;
            this.btnPrint.Text = "Print";
            this.btnPrint.UseVisualStyleBackColor = false;
            // 
            // btnPdf
            // 
            this.btnPdf.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnPdf.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnPdf.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPdf.ForeColor = System.Drawing.Color.Black;
            this.btnPdf.Location = new System.Drawing.Point(150, 38);
            this.btnPdf.Name = "btnPdf";
            this.btnPdf.Size = new System.Drawing.Size(115, 29);
            this.btnPdf.TabIndex = 2;
            this.btnPdf.Text = "PDF";
            this.btnPdf.UseVisualStyleBackColor = false;
            // 
            // btnNotPrint
            // 
            this.btnNotPrint.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnNotPrint.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnNotPrint.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNotPrint.ForeColor = System.Drawing.Color.Black;
            this.btnNotPrint.Location = new System.Drawing.Point(280, 38);
            this.btnNotPrint.Name = "btnNotPrint";
            this.btnNotPrint.Size = new System.Drawing.Size(115, 29);
            this.btnNotPrint.TabIndex = 3;
            this.btnNotPrint.Text = "Not Print";
            this.btnNotPrint.UseVisualStyleBackColor = false;
            // 
            // ucWantPrintPdf
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.btnNotPrint);
            this.Controls.Add(this.btnPdf);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.lblMsz);
            this.Name = "ucWantPrintPdf";
            this.Size = new System.Drawing.Size(416, 76);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblMsz;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnPdf;
        private System.Windows.Forms.Button btnNotPrint;
    }
}
