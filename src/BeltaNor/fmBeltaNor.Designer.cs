namespace GstBilling.BeltaNor
{
    partial class fmBeltaNor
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.dtStdt = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.dtEndDt = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.txtStockistCode = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtMfd = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtFolder = new System.Windows.Forms.TextBox();
            this.btnMakeFiles = new System.Windows.Forms.Button();
            this.btnUpload = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 48);
            this.label1.Name = "label1";
            this.label1.Text = "From Date";
            // 
            // dtStdt
            // 
            this.dtStdt.CustomFormat = "dd/MM/yyyy";
            this.dtStdt.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtStdt.Location = new System.Drawing.Point(260, 45);
            this.dtStdt.Name = "dtStdt";
            this.dtStdt.Size = new System.Drawing.Size(130, 25);
            this.dtStdt.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 80);
            this.label2.Name = "label2";
            this.label2.Text = "To Date";
            // 
            // dtEndDt
            // 
            this.dtEndDt.CustomFormat = "dd/MM/yyyy";
            this.dtEndDt.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtEndDt.Location = new System.Drawing.Point(260, 77);
            this.dtEndDt.Name = "dtEndDt";
            this.dtEndDt.Size = new System.Drawing.Size(130, 25);
            this.dtEndDt.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 112);
            this.label3.Name = "label3";
            this.label3.Text = "Stockist Code";
            // 
            // txtStockistCode
            // 
            this.txtStockistCode.Location = new System.Drawing.Point(260, 109);
            this.txtStockistCode.Name = "txtStockistCode";
            this.txtStockistCode.Size = new System.Drawing.Size(420, 25);
            this.txtStockistCode.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 144);
            this.label4.Name = "label4";
            this.label4.Text = "Companies (Comma Separated)";
            // 
            // txtMfd
            // 
            this.txtMfd.Location = new System.Drawing.Point(260, 141);
            this.txtMfd.Name = "txtMfd";
            this.txtMfd.Size = new System.Drawing.Size(420, 25);
            this.txtMfd.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 176);
            this.label5.Name = "label5";
            this.label5.Text = "Folder";
            // 
            // txtFolder
            // 
            this.txtFolder.Location = new System.Drawing.Point(260, 173);
            this.txtFolder.Name = "txtFolder";
            this.txtFolder.Size = new System.Drawing.Size(420, 25);
            this.txtFolder.TabIndex = 4;
            // 
            // btnMakeFiles
            // 
            this.btnMakeFiles.Location = new System.Drawing.Point(260, 213);
            this.btnMakeFiles.Name = "btnMakeFiles";
            this.btnMakeFiles.Size = new System.Drawing.Size(120, 30);
            this.btnMakeFiles.TabIndex = 5;
            this.btnMakeFiles.Text = "Make Files";
            this.btnMakeFiles.Click += new System.EventHandler(this.btnMakeFiles_Click);
            // 
            // btnUpload
            // 
            this.btnUpload.Location = new System.Drawing.Point(386, 213);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Size = new System.Drawing.Size(100, 30);
            this.btnUpload.TabIndex = 6;
            this.btnUpload.Text = "Upload";
            this.btnUpload.Click += new System.EventHandler(this.btnUpload_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(492, 213);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 30);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // fmBeltaNor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 255);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dtStdt);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dtEndDt);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtStockistCode);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtMfd);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtFolder);
            this.Controls.Add(this.btnMakeFiles);
            this.Controls.Add(this.btnUpload);
            this.Controls.Add(this.btnClose);
            this.Font = new System.Drawing.Font("Verdana", 10.5F);
            this.Name = "fmBeltaNor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "IMS iDEA";
            this.Load += new System.EventHandler(this.fmBeltaNor_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private UserCustomControl.ucFormHeaderPanel ucHeader;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dtStdt;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtEndDt;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtStockistCode;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtMfd;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtFolder;
        private System.Windows.Forms.Button btnMakeFiles;
        private System.Windows.Forms.Button btnUpload;
        private System.Windows.Forms.Button btnClose;
    }
}
