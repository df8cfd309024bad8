namespace GstBilling.YearTransfer {
    partial class fmBreakageExpiryTransfer {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent() {
            grpDebotr = new System.Windows.Forms.GroupBox();
            label4 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            txtTransfer = new GstBilling.CustomControl.AlfaCharTxtBox();
            label2 = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            lblTo = new System.Windows.Forms.Label();
            lblFrom = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            label6 = new System.Windows.Forms.Label();
            btnYes = new System.Windows.Forms.Button();
            btnNo = new System.Windows.Forms.Button();
            grpDebotr.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpDebotr
            // 
            grpDebotr.Controls.Add(label4);
            grpDebotr.Controls.Add(label3);
            grpDebotr.Controls.Add(txtTransfer);
            grpDebotr.Controls.Add(label2);
            grpDebotr.Controls.Add(label1);
            grpDebotr.Font = new System.Drawing.Font("Lucida Console", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            grpDebotr.Location = new System.Drawing.Point(171, 123);
            grpDebotr.Name = "grpDebotr";
            grpDebotr.Size = new System.Drawing.Size(675, 261);
            grpDebotr.TabIndex = 0;
            grpDebotr.TabStop = false;
            grpDebotr.Text = "Breakage/Expiry";
            // 
            // label4
            // 
            label4.Font = new System.Drawing.Font("Lucida Console", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label4.Location = new System.Drawing.Point(87, 206);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(444, 43);
            label4.TabIndex = 4;
            label4.Text = "And The Products Balance For Making Debit Note To Supplier";
            // 
            // label3
            // 
            label3.Font = new System.Drawing.Font("Lucida Console", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label3.Location = new System.Drawing.Point(87, 140);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(444, 61);
            label3.TabIndex = 3;
            label3.Text = "\r\nAlso It Will Transfer The Breakage/Receipt From Customer But Credit Note Not Made Yet";
            // 
            // txtTransfer
            // 
            txtTransfer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtTransfer.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtTransfer.IsRequired = true;
            txtTransfer.Location = new System.Drawing.Point(543, 87);
            txtTransfer.MaxLength = 1;
            txtTransfer.Name = "txtTransfer";
            txtTransfer.Size = new System.Drawing.Size(44, 27);
            txtTransfer.TabIndex = 1;
            txtTransfer.Validated += new System.EventHandler(txtTransfer_Validated);
            txtTransfer.KeyDown += new System.Windows.Forms.KeyEventHandler(txtDebtor_KeyDown);
            txtTransfer.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtTransfer_KeyPress);
            txtTransfer.Enter += new System.EventHandler(txtDebtor_Enter);
            // 
            // label2
            // 
            label2.Location = new System.Drawing.Point(87, 91);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(452, 19);
            label2.TabIndex = 2;
            label2.Text = "Want to Transfer <A>ll or <T>his Year Only :";
            label2.Font = new System.Drawing.Font("Lucida Console", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // label1
            // 
            label1.Location = new System.Drawing.Point(87, 45);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(444, 39);
            label1.TabIndex = 0;
            label1.Text = "It Will Transfer All Credit Note Pending For Deduction On Debtors Bill";
            label1.Font = new System.Drawing.Font("Lucida Console", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // lblTo
            // 
            lblTo.AutoSize = true;
            lblTo.Font = new System.Drawing.Font("Lucida Console", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblTo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            lblTo.Location = new System.Drawing.Point(577, 80);
            lblTo.Name = "lblTo";
            lblTo.Size = new System.Drawing.Size(238, 16);
            lblTo.TabIndex = 48;
            lblTo.Text = "01/04/2019 - 31/03/2020";
            lblTo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblFrom
            // 
            lblFrom.AutoSize = true;
            lblFrom.Font = new System.Drawing.Font("Lucida Console", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblFrom.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            lblFrom.Location = new System.Drawing.Point(201, 80);
            lblFrom.Name = "lblFrom";
            lblFrom.Size = new System.Drawing.Size(238, 16);
            lblFrom.TabIndex = 47;
            lblFrom.Text = "01/04/2019 - 31/03/2020";
            lblFrom.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Font = new System.Drawing.Font("Lucida Console", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            label5.Location = new System.Drawing.Point(597, 52);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(198, 16);
            label5.TabIndex = 46;
            label5.Text = "Next Financial Year";
            label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Font = new System.Drawing.Font("Lucida Console", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            label6.Location = new System.Drawing.Point(206, 52);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(228, 16);
            label6.TabIndex = 45;
            label6.Text = "Current Financial Year";
            label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnYes
            // 
            btnYes.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            btnYes.BackColor = System.Drawing.Color.Gold;
            btnYes.FlatStyle = System.Windows.Forms.FlatStyle.System;
            btnYes.Font = new System.Drawing.Font("Lucida Console", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnYes.ForeColor = System.Drawing.Color.Black;
            btnYes.Location = new System.Drawing.Point(385, 401);
            btnYes.Name = "btnYes";
            btnYes.Size = new System.Drawing.Size(119, 33);
            btnYes.TabIndex = 2;
            btnYes.Text = "Transfer";
            btnYes.UseVisualStyleBackColor = false;
            btnYes.Click += new System.EventHandler(btnYes_Click);
            // 
            // btnNo
            // 
            btnNo.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            btnNo.BackColor = System.Drawing.Color.Gold;
            btnNo.FlatStyle = System.Windows.Forms.FlatStyle.System;
            btnNo.Font = new System.Drawing.Font("Lucida Console", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnNo.ForeColor = System.Drawing.Color.Black;
            btnNo.Location = new System.Drawing.Point(526, 401);
            btnNo.Name = "btnNo";
            btnNo.Size = new System.Drawing.Size(106, 33);
            btnNo.TabIndex = 3;
            btnNo.Text = "Close";
            btnNo.UseVisualStyleBackColor = false;
            btnNo.Click += new System.EventHandler(btnNo_Click);
            // 
            // fmBreakageExpiryTransfer
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            BackColor = System.Drawing.Color.WhiteSmoke;
            ClientSize = new System.Drawing.Size(1016, 640);
            ControlBox = false;
            Controls.Add(btnYes);
            Controls.Add(btnNo);
            Controls.Add(lblTo);
            Controls.Add(lblFrom);
            Controls.Add(label5);
            Controls.Add(label6);
            Controls.Add(grpDebotr);
            Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            KeyPreview = true;
            Name = "fmBreakageExpiryTransfer";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Balance Transfer";
            Load += new System.EventHandler(fmBalanceTransfer_Load);
            Shown += new System.EventHandler(fmBalanceTransfer_Shown);
            KeyDown += new System.Windows.Forms.KeyEventHandler(fmBalanceTransfer_KeyDown);
            grpDebotr.ResumeLayout(false);
            grpDebotr.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private System.Windows.Forms.GroupBox grpDebotr;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private CustomControl.AlfaCharTxtBox txtTransfer;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btnYes;
        private System.Windows.Forms.Button btnNo;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
    }
}
