namespace GstBilling
{
    partial class ucJsonlExportOption_V322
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
            this.chkB2cs = new System.Windows.Forms.CheckBox();
            this.chkExemp = new System.Windows.Forms.CheckBox();
            this.chkDocs = new System.Windows.Forms.CheckBox();
            this.chkHsnB2b = new System.Windows.Forms.CheckBox();
            this.btnJsonClose = new System.Windows.Forms.Button();
            this.btnJsonExport = new System.Windows.Forms.Button();
            this.chkHsnB2c = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // chkB2b
            // 
            this.chkB2b.AutoSize = true;
            this.chkB2b.Location = new System.Drawing.Point(13, 61);
            this.chkB2b.Margin = new System.Windows.Forms.Padding(4);
            this.chkB2b.Name = "chkB2b";
            this.chkB2b.Size = new System.Drawing.Size(51, 20);
            this.chkB2b.TabIndex = 0;
            this.chkB2b.Text = "B2B";
            this.chkB2b.UseVisualStyleBackColor = true;
            this.chkB2b.CheckedChanged += new System.EventHandler(this.chkB2b_CheckedChanged);
            // 
            // lblFirm
            // 
            this.lblFirm.BackColor = System.Drawing.Color.HotPink;
            this.lblFirm.Font = new System.Drawing.Font("Calibri", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFirm.ForeColor = System.Drawing.Color.White;
            this.lblFirm.Location = new System.Drawing.Point(0, 1);
            this.lblFirm.Name = "lblFirm";
            this.lblFirm.Size = new System.Drawing.Size(489, 26);
            this.lblFirm.TabIndex = 75;
            this.lblFirm.Text = "Choose Json To Export";
            this.lblFirm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chkB2cs
            // 
            this.chkB2cs.AutoSize = true;
            this.chkB2cs.Location = new System.Drawing.Point(71, 61);
            this.chkB2cs.Margin = new System.Windows.Forms.Padding(4);
            this.chkB2cs.Name = "chkB2cs";
            this.chkB2cs.Size = new System.Drawing.Size(61, 20);
            this.chkB2cs.TabIndex = 1;
            this.chkB2cs.Text = "B2CS";
            this.chkB2cs.UseVisualStyleBackColor = true;
            this.chkB2cs.CheckedChanged += new System.EventHandler(this.chkB2cs_CheckedChanged);
            // 
            // chkExemp
            // 
            this.chkExemp.AutoSize = true;
            this.chkExemp.Location = new System.Drawing.Point(139, 61);
            this.chkExemp.Margin = new System.Windows.Forms.Padding(4);
            this.chkExemp.Name = "chkExemp";
            this.chkExemp.Size = new System.Drawing.Size(71, 20);
            this.chkExemp.TabIndex = 2;
            this.chkExemp.Text = "EXEMP";
            this.chkExemp.UseVisualStyleBackColor = true;
            this.chkExemp.CheckedChanged += new System.EventHandler(this.chkExemp_CheckedChanged);
            // 
            // chkDocs
            // 
            this.chkDocs.AutoSize = true;
            this.chkDocs.Location = new System.Drawing.Point(217, 61);
            this.chkDocs.Margin = new System.Windows.Forms.Padding(4);
            this.chkDocs.Name = "chkDocs";
            this.chkDocs.Size = new System.Drawing.Size(64, 20);
            this.chkDocs.TabIndex = 3;
            this.chkDocs.Text = "DOCS";
            this.chkDocs.UseVisualStyleBackColor = true;
            this.chkDocs.CheckedChanged += new System.EventHandler(this.chkDocs_CheckedChanged);
            // 
            // chkHsnB2b
            // 
            this.chkHsnB2b.AutoSize = true;
            this.chkHsnB2b.Location = new System.Drawing.Point(288, 61);
            this.chkHsnB2b.Margin = new System.Windows.Forms.Padding(4);
            this.chkHsnB2b.Name = "chkHsnB2b";
            this.chkHsnB2b.Size = new System.Drawing.Size(90, 20);
            this.chkHsnB2b.TabIndex = 4;
            this.chkHsnB2b.Text = "HSN(B2B)";
            this.chkHsnB2b.UseVisualStyleBackColor = true;
            this.chkHsnB2b.CheckedChanged += new System.EventHandler(this.chkHsn_CheckedChanged);
            // 
            // btnJsonClose
            // 
            this.btnJsonClose.BackColor = System.Drawing.Color.Gold;
            this.btnJsonClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnJsonClose.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnJsonClose.ForeColor = System.Drawing.Color.Black;
            this.btnJsonClose.Location = new System.Drawing.Point(259, 103);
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
            this.btnJsonExport.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnJsonExport.ForeColor = System.Drawing.Color.Black;
            this.btnJsonExport.Location = new System.Drawing.Point(142, 103);
            this.btnJsonExport.Name = "btnJsonExport";
            this.btnJsonExport.Size = new System.Drawing.Size(87, 34);
            this.btnJsonExport.TabIndex = 81;
            this.btnJsonExport.Text = "Export";
            this.btnJsonExport.UseVisualStyleBackColor = false;
            // 
            // chkHsnB2c
            // 
            this.chkHsnB2c.AutoSize = true;
            this.chkHsnB2c.Location = new System.Drawing.Point(385, 61);
            this.chkHsnB2c.Margin = new System.Windows.Forms.Padding(4);
            this.chkHsnB2c.Name = "chkHsnB2c";
            this.chkHsnB2c.Size = new System.Drawing.Size(91, 20);
            this.chkHsnB2c.TabIndex = 5;
            this.chkHsnB2c.Text = "HSN(B2C)";
            this.chkHsnB2c.UseVisualStyleBackColor = true;
            this.chkHsnB2c.CheckedChanged += new System.EventHandler(this.chkHsnB2c_CheckedChanged);
            // 
            // ucJsonlExportOption_V322
            // 
#pragma warning disable CS0618 // 'AutoScaleDimensions' is obsolete: 'Automatic scaling is not supported in .NET Core.'
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
#pragma warning restore CS0618 // 'AutoScaleDimensions' is obsolete: 'Automatic scaling is not supported in .NET Core.'
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.chkHsnB2c);
            this.Controls.Add(this.btnJsonExport);
            this.Controls.Add(this.btnJsonClose);
            this.Controls.Add(this.chkHsnB2b);
            this.Controls.Add(this.chkDocs);
            this.Controls.Add(this.chkExemp);
            this.Controls.Add(this.chkB2cs);
            this.Controls.Add(this.lblFirm);
            this.Controls.Add(this.chkB2b);
            this.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "ucJsonlExportOption_V322";
            this.Size = new System.Drawing.Size(488, 143);
            this.Load += new System.EventHandler(this.ucJsonlExportOption_V322_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox chkB2b;
        private System.Windows.Forms.Label lblFirm;
        private System.Windows.Forms.CheckBox chkB2cs;
        private System.Windows.Forms.CheckBox chkExemp;
        private System.Windows.Forms.CheckBox chkDocs;
        private System.Windows.Forms.CheckBox chkHsnB2b;
        private System.Windows.Forms.Button btnJsonClose;
        private System.Windows.Forms.Button btnJsonExport;
        private System.Windows.Forms.CheckBox chkHsnB2c;
    }
}
