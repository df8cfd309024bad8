namespace GstBilling.GstReports.Gstr2
{
    partial class ucGstr2JsonlExportOption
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
            this.chkB2b = new System.Windows.Forms.CheckBox();
            this.lblFirm = new System.Windows.Forms.Label();
            this.chkB2UR = new System.Windows.Forms.CheckBox();
            this.chkExemp = new System.Windows.Forms.CheckBox();
            this.chkHsn = new System.Windows.Forms.CheckBox();
            this.btnJsonClose = new System.Windows.Forms.Button();
            this.btnJsonExport = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // chkB2b
            // 
            this.chkB2b.AutoSize = true;
            this.chkB2b.Location = new System.Drawing.Point(63, 61);
            this.chkB2b.Margin = new System.Windows.Forms.Padding(4);
            this.chkB2b.Name = "chkB2b";
            this.chkB2b.Size = new System.Drawing.Size(51, 20);
            this.chkB2b.TabIndex = 5;
            this.chkB2b.Text = "B2B";
            this.chkB2b.UseVisualStyleBackColor = true;
            this.chkB2b.CheckedChanged += new System.EventHandler(this.chkB2b_CheckedChanged);
            // 
            // lblFirm
            // 
            this.lblFirm.BackColor = System.Drawing.Color.OrangeRed;
            this.lblFirm.Font = new System.Drawing.Font("Calibri", 14.25F);
            this.lblFirm.ForeColor = System.Drawing.Color.White;
            this.lblFirm.Location = new System.Drawing.Point(0, 1);
            this.lblFirm.Name = "lblFirm";
            this.lblFirm.Size = new System.Drawing.Size(464, 26);
            this.lblFirm.TabIndex = 75;
            this.lblFirm.Text = "Choose Json To Export";
            this.lblFirm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chkB2UR
            // 
            this.chkB2UR.AutoSize = true;
            this.chkB2UR.Location = new System.Drawing.Point(148, 61);
            this.chkB2UR.Margin = new System.Windows.Forms.Padding(4);
            this.chkB2UR.Name = "chkB2UR";
            this.chkB2UR.Size = new System.Drawing.Size(68, 20);
            this.chkB2UR.TabIndex = 76;
            this.chkB2UR.Text = "B2BUR";
            this.chkB2UR.UseVisualStyleBackColor = true;
            this.chkB2UR.CheckedChanged += new System.EventHandler(this.chkB2cs_CheckedChanged);
            // 
            // chkExemp
            // 
            this.chkExemp.AutoSize = true;
            this.chkExemp.Location = new System.Drawing.Point(243, 61);
            this.chkExemp.Margin = new System.Windows.Forms.Padding(4);
            this.chkExemp.Name = "chkExemp";
            this.chkExemp.Size = new System.Drawing.Size(71, 20);
            this.chkExemp.TabIndex = 77;
            this.chkExemp.Text = "EXEMP";
            this.chkExemp.UseVisualStyleBackColor = true;
            this.chkExemp.CheckedChanged += new System.EventHandler(this.chkExemp_CheckedChanged);
            // 
            // chkHsn
            // 
            this.chkHsn.AutoSize = true;
            this.chkHsn.Location = new System.Drawing.Point(348, 61);
            this.chkHsn.Margin = new System.Windows.Forms.Padding(4);
            this.chkHsn.Name = "chkHsn";
            this.chkHsn.Size = new System.Drawing.Size(54, 20);
            this.chkHsn.TabIndex = 79;
            this.chkHsn.Text = "HSN";
            this.chkHsn.UseVisualStyleBackColor = true;
            this.chkHsn.CheckedChanged += new System.EventHandler(this.chkHsn_CheckedChanged);
            // 
            // btnJsonClose
            // 
            this.btnJsonClose.BackColor = System.Drawing.Color.Gold;
            this.btnJsonClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnJsonClose.Font = new System.Drawing.Font("Calibri", 12F);
            this.btnJsonClose.ForeColor = System.Drawing.Color.Black;
            this.btnJsonClose.Location = new System.Drawing.Point(247, 103);
            this.btnJsonClose.Name = "btnJsonClose";
            this.btnJsonClose.Size = new System.Drawing.Size(87, 34);
            this.btnJsonClose.TabIndex = 80;
            this.btnJsonClose.Text = "Close";
            this.btnJsonClose.UseVisualStyleBackColor = false;
            // 
            // btnJsonExport
            // 
            this.btnJsonExport.BackColor = System.Drawing.Color.Gold;
            this.btnJsonExport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnJsonExport.Font = new System.Drawing.Font("Calibri", 12F);
            this.btnJsonExport.ForeColor = System.Drawing.Color.Black;
            this.btnJsonExport.Location = new System.Drawing.Point(130, 103);
            this.btnJsonExport.Name = "btnJsonExport";
            this.btnJsonExport.Size = new System.Drawing.Size(87, 34);
            this.btnJsonExport.TabIndex = 81;
            this.btnJsonExport.Text = "Export";
            this.btnJsonExport.UseVisualStyleBackColor = false;
            // 
            // ucGstr2JsonlExportOption
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.btnJsonExport);
            this.Controls.Add(this.btnJsonClose);
            this.Controls.Add(this.chkHsn);
            this.Controls.Add(this.chkExemp);
            this.Controls.Add(this.chkB2UR);
            this.Controls.Add(this.lblFirm);
            this.Controls.Add(this.chkB2b);
            this.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "ucGstr2JsonlExportOption";
            this.Size = new System.Drawing.Size(465, 143);
            this.Load += new System.EventHandler(this.ucGstr2JsonlExportOption_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.CheckBox chkB2b;
        private System.Windows.Forms.Label lblFirm;
        private System.Windows.Forms.CheckBox chkB2UR;
        private System.Windows.Forms.CheckBox chkExemp;
        private System.Windows.Forms.CheckBox chkHsn;
        private System.Windows.Forms.Button btnJsonClose;
        private System.Windows.Forms.Button btnJsonExport;
        public System.Windows.Forms.Button BtnJsonExport
        {
            get { return btnJsonExport; }
        }

        public System.Windows.Forms.Button BtnJsonClose
        {
            get { return btnJsonClose; }
        }
    }
}
