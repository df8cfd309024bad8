namespace GstBilling.Entry
{
    partial class fmChequeDipositInBank
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.gridMain = new System.Windows.Forms.DataGridView();
            this.pnlHead = new System.Windows.Forms.Panel();
            this.btnShow = new System.Windows.Forms.Button();
            this.dtDate = new GstBilling.CustomControl.MaskedDate();
            this.label7 = new System.Windows.Forms.Label();
            this.txtBank = new GstBilling.CustomControl.AlfaCharTxtBox();
            this.label2 = new System.Windows.Forms.Label();
            this.ucSavePanel11 = new GstBilling.UserCustomControl.ucSavePanel1();
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).BeginInit();
            this.pnlHead.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridMain
            // 
            this.gridMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridMain.Location = new System.Drawing.Point(135, 98);
            this.gridMain.Name = "gridMain";
            this.gridMain.Size = new System.Drawing.Size(746, 494);
            this.gridMain.TabIndex = 1;
            this.gridMain.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.gridMain_CellFormatting);
            this.gridMain.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.gridMain_CellValidating);
            this.gridMain.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.gridMain_EditingControlShowing);
            this.gridMain.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridMain_KeyDown);
            // 
            // pnlHead
            // 
            this.pnlHead.BackColor = System.Drawing.Color.Gainsboro;
            this.pnlHead.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlHead.Controls.Add(this.btnShow);
            this.pnlHead.Controls.Add(this.dtDate);
            this.pnlHead.Controls.Add(this.label7);
            this.pnlHead.Controls.Add(this.txtBank);
            this.pnlHead.Controls.Add(this.label2);
            this.pnlHead.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlHead.Location = new System.Drawing.Point(135, 42);
            this.pnlHead.Name = "pnlHead";
            this.pnlHead.Size = new System.Drawing.Size(746, 50);
            this.pnlHead.TabIndex = 0;
            // 
            // btnShow
            // 
            this.btnShow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.btnShow.BackColor = System.Drawing.Color.Gold;
            this.btnShow.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnShow.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnShow.ForeColor = System.Drawing.Color.Black;
            this.btnShow.Location = new System.Drawing.Point(664, 11);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new System.Drawing.Size(73, 27);
            this.btnShow.TabIndex = 2;
            this.btnShow.Text = "Show";
            this.btnShow.UseVisualStyleBackColor = false;
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            // 
            // dtDate
            // 
            this.dtDate.CustomFormat = "dd/MM/yyyy";
            this.dtDate.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtDate.IsMaxMin = true;
            this.dtDate.Location = new System.Drawing.Point(537, 11);
            this.dtDate.MaxDate = new System.DateTime(2050, 1, 1, 0, 0, 0, 0);
            this.dtDate.MinDate = new System.DateTime(2020, 1, 1, 0, 0, 0, 0);
            this.dtDate.Name = "dtDate";
            this.dtDate.Size = new System.Drawing.Size(125, 26);
            this.dtDate.TabIndex = 1;
            this.dtDate.Validating += new System.ComponentModel.CancelEventHandler(this.dtDate_Validating);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(415, 16);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(119, 18);
            this.label7.TabIndex = 41;
            this.label7.Text = "Recive Date :";
            // 
            // txtBank
            // 
            this.txtBank.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBank.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBank.IsRequired = true;
            this.txtBank.Location = new System.Drawing.Point(77, 11);
            this.txtBank.MaxLength = 32;
            this.txtBank.Name = "txtBank";
            this.txtBank.Size = new System.Drawing.Size(323, 26);
            this.txtBank.TabIndex = 0;
            this.txtBank.TextChanged += new System.EventHandler(this.txtBank_TextChanged);
            this.txtBank.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBank_KeyDown);
            this.txtBank.Enter += new System.EventHandler(this.txtBank_Enter);
            this.txtBank.Validating += new System.ComponentModel.CancelEventHandler(this.txtBank_Validating);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(61, 18);
            this.label2.TabIndex = 38;
            this.label2.Text = "Bank :";
            // 
            // ucSavePanel11
            // 
            this.ucSavePanel11.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ucSavePanel11.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ucSavePanel11.Font = new System.Drawing.Font("Verdana", 10.5F);
            this.ucSavePanel11.Location = new System.Drawing.Point(326, 595);
            this.ucSavePanel11.Name = "ucSavePanel11";
            this.ucSavePanel11.Size = new System.Drawing.Size(364, 41);
            this.ucSavePanel11.TabIndex = 2;
            // 
            // fmChequeDipositInBank
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(1016, 640);
            this.ControlBox = false;
            this.Controls.Add(this.ucSavePanel11);
            this.Controls.Add(this.pnlHead);
            this.Controls.Add(this.gridMain);
            this.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "fmChequeDipositInBank";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Cheque Deposit In Bank";
            this.Load += new System.EventHandler(this.fmChequeDipositInBank_Load);
            this.Shown += new System.EventHandler(this.fmChequeDipositInBank_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fmChequeDipositInBank_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).EndInit();
            this.pnlHead.ResumeLayout(false);
            this.pnlHead.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.DataGridView gridMain;
        private System.Windows.Forms.Panel pnlHead;
        private System.Windows.Forms.Button btnShow;
        private GstBilling.CustomControl.MaskedDate dtDate;
        private System.Windows.Forms.Label label7;
        private GstBilling.CustomControl.AlfaCharTxtBox txtBank;
        private System.Windows.Forms.Label label2;
        private GstBilling.UserCustomControl.ucSavePanel1 ucSavePanel11;
    }
}
