namespace GstBilling.Entry
{
    partial class fmPlainDebitNote
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlHead2;
        private CustomControl.IntTextBox txtCrNote;
        private CustomControl.AlfaCharTxtBox txtPartyName;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label1;
        private CustomControl.MaskedDate dtDate;
        private System.Windows.Forms.Label label2;
        private CustomControl.AlfaCharTxtBox txtAccount;
        private System.Windows.Forms.Label label3;
        private CustomControl.AlfaCharTxtBox txtBillNo;
        private System.Windows.Forms.Label label7;
        private CustomControl.DecimalTxtBox txtAmt;
        private System.Windows.Forms.Label label5;
        private CustomControl.AlfaCharTxtBox txtNarration;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DataGridView gridMain;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClose;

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
            this.pnlHead2 = new System.Windows.Forms.Panel();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.txtBillNo = new GstBilling.CustomControl.AlfaCharTxtBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtAmt = new GstBilling.CustomControl.DecimalTxtBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtNarration = new GstBilling.CustomControl.AlfaCharTxtBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtAccount = new GstBilling.CustomControl.AlfaCharTxtBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtCrNote = new GstBilling.CustomControl.IntTextBox();
            this.txtPartyName = new GstBilling.CustomControl.AlfaCharTxtBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.dtDate = new GstBilling.CustomControl.MaskedDate();
            this.label2 = new System.Windows.Forms.Label();
            this.gridMain = new System.Windows.Forms.DataGridView();
            this.pnlHead2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlHead2
            // 
            this.pnlHead2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(254)))), ((int)(((byte)(228)))));
            this.pnlHead2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlHead2.Controls.Add(this.btnSave);
            this.pnlHead2.Controls.Add(this.btnClose);
            this.pnlHead2.Controls.Add(this.txtBillNo);
            this.pnlHead2.Controls.Add(this.label7);
            this.pnlHead2.Controls.Add(this.txtAmt);
            this.pnlHead2.Controls.Add(this.label5);
            this.pnlHead2.Controls.Add(this.txtNarration);
            this.pnlHead2.Controls.Add(this.label4);
            this.pnlHead2.Controls.Add(this.txtAccount);
            this.pnlHead2.Controls.Add(this.label3);
            this.pnlHead2.Controls.Add(this.txtCrNote);
            this.pnlHead2.Controls.Add(this.txtPartyName);
            this.pnlHead2.Controls.Add(this.label6);
            this.pnlHead2.Controls.Add(this.label1);
            this.pnlHead2.Controls.Add(this.dtDate);
            this.pnlHead2.Controls.Add(this.label2);
            this.pnlHead2.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlHead2.Location = new System.Drawing.Point(8, 34);
            this.pnlHead2.Name = "pnlHead2";
            this.pnlHead2.Size = new System.Drawing.Size(996, 214);
            this.pnlHead2.TabIndex = 0;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSave.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.ForeColor = System.Drawing.Color.Black;
            this.btnSave.Location = new System.Drawing.Point(288, 176);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(84, 29);
            this.btnSave.TabIndex = 7;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnClose.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = System.Drawing.Color.Black;
            this.btnClose.Location = new System.Drawing.Point(388, 176);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(84, 29);
            this.btnClose.TabIndex = 8;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click_1);
            // 
            // txtBillNo
            // 
            this.txtBillNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBillNo.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.txtBillNo.IsRequired = false;
            this.txtBillNo.Location = new System.Drawing.Point(288, 139);
            this.txtBillNo.MaxLength = 100;
            this.txtBillNo.Name = "txtBillNo";
            this.txtBillNo.Size = new System.Drawing.Size(133, 26);
            this.txtBillNo.TabIndex = 5;
            this.txtBillNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBillNo_KeyDown);
            this.txtBillNo.Enter += new System.EventHandler(this.txtBillNo_Enter);
            this.txtBillNo.Validating += new System.ComponentModel.CancelEventHandler(this.txtBillNo_Validating);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(204, 143);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(81, 18);
            this.label7.TabIndex = 29;
            this.label7.Text = "Bill No. :";
            // 
            // txtAmt
            // 
            this.txtAmt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAmt.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.txtAmt.IsDefaultZero = false;
            this.txtAmt.IsNegativeOrPositive = false;
            this.txtAmt.IsRequired = true;
            this.txtAmt.Location = new System.Drawing.Point(621, 139);
            this.txtAmt.MaxLength = 10;
            this.txtAmt.Name = "txtAmt";
            this.txtAmt.ShortcutsEnabled = false;
            this.txtAmt.Size = new System.Drawing.Size(122, 26);
            this.txtAmt.TabIndex = 6;
            this.txtAmt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtAmt_KeyDown);
            this.txtAmt.Enter += new System.EventHandler(this.txtAmt_Enter);
            this.txtAmt.Validating += new System.ComponentModel.CancelEventHandler(this.txtAmt_Validating);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(534, 143);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(84, 18);
            this.label5.TabIndex = 26;
            this.label5.Text = "Amount :";
            // 
            // txtNarration
            // 
            this.txtNarration.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNarration.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.txtNarration.IsRequired = false;
            this.txtNarration.Location = new System.Drawing.Point(288, 106);
            this.txtNarration.MaxLength = 100;
            this.txtNarration.Name = "txtNarration";
            this.txtNarration.Size = new System.Drawing.Size(571, 26);
            this.txtNarration.TabIndex = 4;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(188, 110);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(97, 18);
            this.label4.TabIndex = 25;
            this.label4.Text = "Narration :";
            // 
            // txtAccount
            // 
            this.txtAccount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAccount.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.txtAccount.IsRequired = true;
            this.txtAccount.Location = new System.Drawing.Point(288, 73);
            this.txtAccount.MaxLength = 100;
            this.txtAccount.Name = "txtAccount";
            this.txtAccount.Size = new System.Drawing.Size(571, 26);
            this.txtAccount.TabIndex = 3;
            this.txtAccount.TextChanged += new System.EventHandler(this.txtAccount_TextChanged);
            this.txtAccount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtAccount_KeyDown);
            this.txtAccount.Validating += new System.ComponentModel.CancelEventHandler(this.txtAccount_Validating);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(165, 77);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(120, 18);
            this.label3.TabIndex = 23;
            this.label3.Text = "A/c to Debit :";
            // 
            // txtCrNote
            // 
            this.txtCrNote.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCrNote.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.txtCrNote.IsRequired = true;
            this.txtCrNote.Location = new System.Drawing.Point(288, 7);
            this.txtCrNote.MaxLength = 4;
            this.txtCrNote.Name = "txtCrNote";
            this.txtCrNote.Size = new System.Drawing.Size(66, 26);
            this.txtCrNote.TabIndex = 0;
            this.txtCrNote.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCrNote_KeyDown);
            this.txtCrNote.Validating += new System.ComponentModel.CancelEventHandler(this.txtCrNote_Validating);
            // 
            // txtPartyName
            // 
            this.txtPartyName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPartyName.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.txtPartyName.IsRequired = true;
            this.txtPartyName.Location = new System.Drawing.Point(288, 40);
            this.txtPartyName.MaxLength = 100;
            this.txtPartyName.Name = "txtPartyName";
            this.txtPartyName.Size = new System.Drawing.Size(571, 26);
            this.txtPartyName.TabIndex = 2;
            this.txtPartyName.TextChanged += new System.EventHandler(this.txtPartyName_TextChanged);
            this.txtPartyName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPartyName_KeyDown);
            this.txtPartyName.Validating += new System.ComponentModel.CancelEventHandler(this.txtPartyName_Validating);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(147, 44);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(138, 18);
            this.label6.TabIndex = 21;
            this.label6.Text = "Name of Party :";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(141, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(144, 18);
            this.label1.TabIndex = 17;
            this.label1.Text = "Debit Note No. :";
            // 
            // dtDate
            // 
            this.dtDate.CustomFormat = "dd/MM/yyyy";
            this.dtDate.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.dtDate.IsMaxMin = true;
            this.dtDate.Location = new System.Drawing.Point(537, 7);
            this.dtDate.MaxDate = new System.DateTime(2050, 1, 1, 0, 0, 0, 0);
            this.dtDate.MinDate = new System.DateTime(2020, 1, 1, 0, 0, 0, 0);
            this.dtDate.Name = "dtDate";
            this.dtDate.Size = new System.Drawing.Size(125, 26);
            this.dtDate.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(471, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 18);
            this.label2.TabIndex = 1;
            this.label2.Text = "Date :";
            // 
            // gridMain
            // 
            this.gridMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridMain.Location = new System.Drawing.Point(8, 250);
            this.gridMain.Name = "gridMain";
            this.gridMain.Size = new System.Drawing.Size(996, 390);
            this.gridMain.TabIndex = 1;
            // 
            // fmPlainDebitNote
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(1016, 640);
            this.ControlBox = false;
            this.Controls.Add(this.gridMain);
            this.Controls.Add(this.pnlHead2);
            this.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "fmPlainDebitNote";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Plain Debit Note";
            this.Load += new System.EventHandler(this.fmPlainCreditNote_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fmPlainCreditNote_KeyDown);
            this.pnlHead2.ResumeLayout(false);
            this.pnlHead2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
