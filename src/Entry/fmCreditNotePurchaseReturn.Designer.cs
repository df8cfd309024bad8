namespace GstBilling.Entry
{
    partial class fmCreditNotePurchaseReturn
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
            this.lblFirm = new System.Windows.Forms.Label();
            this.cmbFirm = new System.Windows.Forms.ComboBox();
            this.chkIgst = new System.Windows.Forms.CheckBox();
            this.lblParty = new System.Windows.Forms.Label();
            this.cmbParty = new System.Windows.Forms.ComboBox();
            this.lblCrNote = new System.Windows.Forms.Label();
            this.txtCrNote = new System.Windows.Forms.TextBox();
            this.lblDate = new System.Windows.Forms.Label();
            this.dtDate = new System.Windows.Forms.DateTimePicker();
            this.lblTax0 = new System.Windows.Forms.Label();
            this.txtTax0 = new System.Windows.Forms.TextBox();
            this.lblTax5 = new System.Windows.Forms.Label();
            this.txtTax5 = new System.Windows.Forms.TextBox();
            this.lblTax12 = new System.Windows.Forms.Label();
            this.txtTax12 = new System.Windows.Forms.TextBox();
            this.lblTax18 = new System.Windows.Forms.Label();
            this.txtTax18 = new System.Windows.Forms.TextBox();
            this.lblTax28 = new System.Windows.Forms.Label();
            this.txtTax28 = new System.Windows.Forms.TextBox();
            this.lblTotalNarr = new System.Windows.Forms.Label();
            this.lblTotal = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblFirm
            // 
            this.lblFirm.AutoSize = true;
            this.lblFirm.Location = new System.Drawing.Point(12, 15);
            this.lblFirm.Name = "lblFirm";
            this.lblFirm.Text = "Firm :";
            // 
            // cmbFirm
            // 
            this.cmbFirm.Location = new System.Drawing.Point(150, 12);
            this.cmbFirm.Name = "cmbFirm";
            this.cmbFirm.Size = new System.Drawing.Size(260, 24);
            this.cmbFirm.TabIndex = 1;
            this.cmbFirm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // chkIgst
            // 
            this.chkIgst.Location = new System.Drawing.Point(425, 12);
            this.chkIgst.Name = "chkIgst";
            this.chkIgst.Size = new System.Drawing.Size(100, 24);
            this.chkIgst.TabIndex = 2;
            this.chkIgst.Text = "IGST";
            // 
            // lblParty
            // 
            this.lblParty.AutoSize = true;
            this.lblParty.Location = new System.Drawing.Point(12, 48);
            this.lblParty.Name = "lblParty";
            this.lblParty.Text = "Supplier :";
            // 
            // cmbParty
            // 
            this.cmbParty.Location = new System.Drawing.Point(150, 45);
            this.cmbParty.Name = "cmbParty";
            this.cmbParty.Size = new System.Drawing.Size(330, 24);
            this.cmbParty.TabIndex = 4;
            this.cmbParty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lblCrNote
            // 
            this.lblCrNote.AutoSize = true;
            this.lblCrNote.Location = new System.Drawing.Point(12, 81);
            this.lblCrNote.Name = "lblCrNote";
            this.lblCrNote.Text = "Credit Note No. :";
            // 
            // txtCrNote
            // 
            this.txtCrNote.Location = new System.Drawing.Point(150, 78);
            this.txtCrNote.Name = "txtCrNote";
            this.txtCrNote.Size = new System.Drawing.Size(120, 24);
            this.txtCrNote.TabIndex = 6;
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Location = new System.Drawing.Point(285, 81);
            this.lblDate.Name = "lblDate";
            this.lblDate.Text = "Date :";
            // 
            // dtDate
            // 
            this.dtDate.Location = new System.Drawing.Point(345, 78);
            this.dtDate.Name = "dtDate";
            this.dtDate.Size = new System.Drawing.Size(130, 24);
            this.dtDate.TabIndex = 8;
            this.dtDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtDate.CustomFormat = "dd/MM/yyyy";
            // 
            // lblTax0
            // 
            this.lblTax0.AutoSize = true;
            this.lblTax0.Location = new System.Drawing.Point(12, 120);
            this.lblTax0.Name = "lblTax0";
            this.lblTax0.Text = "Taxable 0% :";
            // 
            // txtTax0
            // 
            this.txtTax0.Location = new System.Drawing.Point(150, 117);
            this.txtTax0.Name = "txtTax0";
            this.txtTax0.Size = new System.Drawing.Size(120, 24);
            this.txtTax0.TabIndex = 10;
            // 
            // lblTax5
            // 
            this.lblTax5.AutoSize = true;
            this.lblTax5.Location = new System.Drawing.Point(12, 153);
            this.lblTax5.Name = "lblTax5";
            this.lblTax5.Text = "Taxable 5% :";
            // 
            // txtTax5
            // 
            this.txtTax5.Location = new System.Drawing.Point(150, 150);
            this.txtTax5.Name = "txtTax5";
            this.txtTax5.Size = new System.Drawing.Size(120, 24);
            this.txtTax5.TabIndex = 12;
            // 
            // lblTax12
            // 
            this.lblTax12.AutoSize = true;
            this.lblTax12.Location = new System.Drawing.Point(12, 186);
            this.lblTax12.Name = "lblTax12";
            this.lblTax12.Text = "Taxable 12% :";
            // 
            // txtTax12
            // 
            this.txtTax12.Location = new System.Drawing.Point(150, 183);
            this.txtTax12.Name = "txtTax12";
            this.txtTax12.Size = new System.Drawing.Size(120, 24);
            this.txtTax12.TabIndex = 14;
            // 
            // lblTax18
            // 
            this.lblTax18.AutoSize = true;
            this.lblTax18.Location = new System.Drawing.Point(12, 219);
            this.lblTax18.Name = "lblTax18";
            this.lblTax18.Text = "Taxable 18% :";
            // 
            // txtTax18
            // 
            this.txtTax18.Location = new System.Drawing.Point(150, 216);
            this.txtTax18.Name = "txtTax18";
            this.txtTax18.Size = new System.Drawing.Size(120, 24);
            this.txtTax18.TabIndex = 16;
            // 
            // lblTax28
            // 
            this.lblTax28.AutoSize = true;
            this.lblTax28.Location = new System.Drawing.Point(12, 252);
            this.lblTax28.Name = "lblTax28";
            this.lblTax28.Text = "Taxable 28% :";
            // 
            // txtTax28
            // 
            this.txtTax28.Location = new System.Drawing.Point(150, 249);
            this.txtTax28.Name = "txtTax28";
            this.txtTax28.Size = new System.Drawing.Size(120, 24);
            this.txtTax28.TabIndex = 18;
            // 
            // lblTotalNarr
            // 
            this.lblTotalNarr.AutoSize = true;
            this.lblTotalNarr.Location = new System.Drawing.Point(12, 288);
            this.lblTotalNarr.Name = "lblTotalNarr";
            this.lblTotalNarr.Text = "Total :";
            // 
            // lblTotal
            // 
            this.lblTotal.AutoSize = true;
            this.lblTotal.Location = new System.Drawing.Point(150, 288);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Text = "0.00";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(150, 320);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(90, 28);
            this.btnSave.TabIndex = 21;
            this.btnSave.Text = "S&ave";
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(250, 320);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 28);
            this.btnClose.TabIndex = 22;
            this.btnClose.Text = "&Close";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.txtTax0.TextChanged += new System.EventHandler(this.txtTax_TextChanged);
            this.txtTax5.TextChanged += new System.EventHandler(this.txtTax_TextChanged);
            this.txtTax12.TextChanged += new System.EventHandler(this.txtTax_TextChanged);
            this.txtTax18.TextChanged += new System.EventHandler(this.txtTax_TextChanged);
            this.txtTax28.TextChanged += new System.EventHandler(this.txtTax_TextChanged);
            this.chkIgst.CheckedChanged += new System.EventHandler(this.txtTax_TextChanged);
            this.Load += new System.EventHandler(this.fmCreditNotePurchaseReturn_Load);
            // 
            // fmCreditNotePurchaseReturn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(540, 365);
            this.Controls.Add(this.lblFirm);
            this.Controls.Add(this.cmbFirm);
            this.Controls.Add(this.chkIgst);
            this.Controls.Add(this.lblParty);
            this.Controls.Add(this.cmbParty);
            this.Controls.Add(this.lblCrNote);
            this.Controls.Add(this.txtCrNote);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.dtDate);
            this.Controls.Add(this.lblTax0);
            this.Controls.Add(this.txtTax0);
            this.Controls.Add(this.lblTax5);
            this.Controls.Add(this.txtTax5);
            this.Controls.Add(this.lblTax12);
            this.Controls.Add(this.txtTax12);
            this.Controls.Add(this.lblTax18);
            this.Controls.Add(this.txtTax18);
            this.Controls.Add(this.lblTax28);
            this.Controls.Add(this.txtTax28);
            this.Controls.Add(this.lblTotalNarr);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClose);
            this.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.KeyPreview = true;
            this.Name = "fmCreditNotePurchaseReturn";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Credit Note Of Purchase Return";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblFirm;
        private System.Windows.Forms.ComboBox cmbFirm;
        private System.Windows.Forms.CheckBox chkIgst;
        private System.Windows.Forms.Label lblParty;
        private System.Windows.Forms.ComboBox cmbParty;
        private System.Windows.Forms.Label lblCrNote;
        private System.Windows.Forms.TextBox txtCrNote;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.DateTimePicker dtDate;
        private System.Windows.Forms.Label lblTax0;
        private System.Windows.Forms.TextBox txtTax0;
        private System.Windows.Forms.Label lblTax5;
        private System.Windows.Forms.TextBox txtTax5;
        private System.Windows.Forms.Label lblTax12;
        private System.Windows.Forms.TextBox txtTax12;
        private System.Windows.Forms.Label lblTax18;
        private System.Windows.Forms.TextBox txtTax18;
        private System.Windows.Forms.Label lblTax28;
        private System.Windows.Forms.TextBox txtTax28;
        private System.Windows.Forms.Label lblTotalNarr;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClose;
    }
}
