namespace GstBilling.UcCommon
{
    partial class ucCashBookPrint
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
            this.btnSaveAsPdf = new System.Windows.Forms.Button();
            this.btnPrintOne = new System.Windows.Forms.Button();
            this.btnNotPrint = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnSaveAsPdf
            // 
            this.btnSaveAsPdf.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom));
            this.btnSaveAsPdf.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnSaveAsPdf.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSaveAsPdf.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSaveAsPdf.ForeColor = System.Drawing.Color.Black;
            this.btnSaveAsPdf.Location = new System.Drawing.Point(286, 38);
            this.btnSaveAsPdf.Name = "btnSaveAsPdf";
            this.btnSaveAsPdf.Size = new System.Drawing.Size(115, 29);
            this.btnSaveAsPdf.TabIndex = 2;
            this.btnSaveAsPdf.Text = "Save As  PDF";
            this.btnSaveAsPdf.UseVisualStyleBackColor = false;
            this.btnSaveAsPdf.Leave += new System.EventHandler(this.btnSaveAsPdf_Leave);
            this.btnSaveAsPdf.Enter += new System.EventHandler(this.btnSaveAsPdf_Enter);
            // 
            // btnPrintOne
            // 
            this.btnPrintOne.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom));
            this.btnPrintOne.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnPrintOne.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnPrintOne.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrintOne.ForeColor = System.Drawing.Color.Black;
            this.btnPrintOne.Location = new System.Drawing.Point(156, 38);
            this.btnPrintOne.Name = "btnPrintOne";
            this.btnPrintOne.Size = new System.Drawing.Size(115, 29);
            this.btnPrintOne.TabIndex = 1;
            this.btnPrintOne.Text = "Print One Copy";
            this.btnPrintOne.UseVisualStyleBackColor = false;
            this.btnPrintOne.Leave += new System.EventHandler(this.btnPrintOne_Leave);
            this.btnPrintOne.Enter += new System.EventHandler(this.btnPrintOne_Enter);
            // 
            // btnNotPrint
            // 
            this.btnNotPrint.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom));
            this.btnNotPrint.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnNotPrint.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnNotPrint.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNotPrint.ForeColor = System.Drawing.Color.Black;
            this.btnNotPrint.Location = new System.Drawing.Point(26, 38);
            this.btnNotPrint.Name = "btnNotPrint";
            this.btnNotPrint.Size = new System.Drawing.Size(115, 29);
            this.btnNotPrint.TabIndex = 0;
            this.btnNotPrint.Text = "Not Print";
            this.btnNotPrint.UseVisualStyleBackColor = false;
            this.btnNotPrint.Leave += new System.EventHandler(this.btnNotPrint_Leave);
            this.btnNotPrint.Enter += new System.EventHandler(this.btnNotPrint_Enter);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Blue;
            this.label1.Location = new System.Drawing.Point(12, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(403, 18);
            this.label1.TabIndex = 0;
            this.label1.Text = "Give The Printing Status (Choose One Of Them)";
            // 
            // ucCashBookPrint
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnSaveAsPdf);
            this.Controls.Add(this.btnPrintOne);
            this.Controls.Add(this.btnNotPrint);
            this.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ucCashBookPrint";
            this.Size = new System.Drawing.Size(426, 82);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Drawing.Color btnBackColor = System.Drawing.Color.FromArgb(192, 255, 192),
            btnForeColor = System.Drawing.Color.Black,
            btnHoverBackColor = System.Drawing.Color.FromArgb(251, 36, 101),
            btnHoverForeColor = System.Drawing.Color.White;
        private System.Windows.Forms.Button btnSaveAsPdf;
        private System.Windows.Forms.Button btnPrintOne;
        private System.Windows.Forms.Button btnNotPrint;
        private System.Windows.Forms.Label label1;
    }
}
