namespace GstBilling.UserCustomControl
{
    partial class ucCashBookSetting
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
            this.chkCas1 = new System.Windows.Forms.CheckBox();
            this.chkCas2 = new System.Windows.Forms.CheckBox();
            this.chkCas3 = new System.Windows.Forms.CheckBox();
            this.chkCas4 = new System.Windows.Forms.CheckBox();
            this.chkCas5 = new System.Windows.Forms.CheckBox();
            this.chkCas6 = new System.Windows.Forms.CheckBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTitle.Location = new System.Drawing.Point(3, 5);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(360, 24);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Cash Book Setting: Entries To Show";
            // 
            // chkCas1
            // 
            this.chkCas1.Location = new System.Drawing.Point(20, 36);
            this.chkCas1.Name = "chkCas1";
            this.chkCas1.Size = new System.Drawing.Size(320, 22);
            this.chkCas1.TabIndex = 1;
            this.chkCas1.Text = "Cash Realisation Discount";
            // 
            // chkCas2
            // 
            this.chkCas2.Location = new System.Drawing.Point(20, 62);
            this.chkCas2.Name = "chkCas2";
            this.chkCas2.Size = new System.Drawing.Size(320, 22);
            this.chkCas2.TabIndex = 2;
            this.chkCas2.Text = "Cheque Deposit In Bank";
            // 
            // chkCas3
            // 
            this.chkCas3.Location = new System.Drawing.Point(20, 88);
            this.chkCas3.Name = "chkCas3";
            this.chkCas3.Size = new System.Drawing.Size(320, 22);
            this.chkCas3.TabIndex = 3;
            this.chkCas3.Text = "Credit Purchase";
            // 
            // chkCas4
            // 
            this.chkCas4.Location = new System.Drawing.Point(20, 114);
            this.chkCas4.Name = "chkCas4";
            this.chkCas4.Size = new System.Drawing.Size(320, 22);
            this.chkCas4.TabIndex = 4;
            this.chkCas4.Text = "Cheque Issue To Supplier";
            // 
            // chkCas5
            // 
            this.chkCas5.Location = new System.Drawing.Point(20, 140);
            this.chkCas5.Name = "chkCas5";
            this.chkCas5.Size = new System.Drawing.Size(320, 22);
            this.chkCas5.TabIndex = 5;
            this.chkCas5.Text = "Credit Note Adjustment On Bill";
            // 
            // chkCas6
            // 
            this.chkCas6.Location = new System.Drawing.Point(20, 166);
            this.chkCas6.Name = "chkCas6";
            this.chkCas6.Size = new System.Drawing.Size(320, 22);
            this.chkCas6.TabIndex = 6;
            this.chkCas6.Text = "Credit Sale";
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSave.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.ForeColor = System.Drawing.Color.Black;
            this.btnSave.Location = new System.Drawing.Point(70, 200);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(110, 29);
            this.btnSave.TabIndex = 7;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnClose.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = System.Drawing.Color.Black;
            this.btnClose.Location = new System.Drawing.Point(190, 200);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(110, 29);
            this.btnClose.TabIndex = 8;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            // 
            // ucCashBookSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.chkCas6);
            this.Controls.Add(this.chkCas5);
            this.Controls.Add(this.chkCas4);
            this.Controls.Add(this.chkCas3);
            this.Controls.Add(this.chkCas2);
            this.Controls.Add(this.chkCas1);
            this.Controls.Add(this.lblTitle);
            this.Name = "ucCashBookSetting";
            this.Size = new System.Drawing.Size(370, 240);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.CheckBox chkCas1;
        private System.Windows.Forms.CheckBox chkCas2;
        private System.Windows.Forms.CheckBox chkCas3;
        private System.Windows.Forms.CheckBox chkCas4;
        private System.Windows.Forms.CheckBox chkCas5;
        private System.Windows.Forms.CheckBox chkCas6;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClose;
    }
}
