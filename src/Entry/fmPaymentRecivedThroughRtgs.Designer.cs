namespace GstBilling.Entry
{
    partial class fmPaymentRecivedThroughRtgs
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
            this.label1 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblTotDiscountAmt = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.lblTotPaidAmt = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.listRtgs = new System.Windows.Forms.ListView();
            this.lblTotPaidAmtAuto = new System.Windows.Forms.Label();
            this.txtTotPaidAmt = new GstBilling.CustomControl.DecimalTxtBox();
            this.txtParty = new GstBilling.CustomControl.AlfaCharTxtBox();
            this.recDt = new GstBilling.CustomControl.MaskedDate();
            this.txtBank = new GstBilling.CustomControl.AlfaCharTxtBox();
            this.txtRefNo = new GstBilling.CustomControl.AlfaCharTxtBox();
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).BeginInit();
            this.pnlHead.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridMain
            // 
            this.gridMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridMain.Location = new System.Drawing.Point(7, 111);
            this.gridMain.Name = "gridMain";
            this.gridMain.Size = new System.Drawing.Size(1002, 483);
            this.gridMain.TabIndex = 1;
            this.gridMain.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.gridMain_CellBeginEdit);
            this.gridMain.RowValidating += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.gridMain_RowValidating);
            this.gridMain.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.gridMain_RowPrePaint);
            this.gridMain.RowLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridMain_RowLeave);
            this.gridMain.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.gridMain_CellValidating);
            this.gridMain.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridMain_CellEndEdit);
            this.gridMain.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.gridMain_EditingControlShowing);
            this.gridMain.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridMain_KeyDown);
            this.gridMain.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridMain_CellEnter);
            this.gridMain.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.gridMain_RowsRemoved);
            this.gridMain.SelectionChanged += new System.EventHandler(this.gridMain_SelectionChanged);
            this.gridMain.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridMain_KeyUp);
            // 
            // pnlHead
            // 
            this.pnlHead.BackColor = System.Drawing.Color.Gainsboro;
            this.pnlHead.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlHead.Controls.Add(this.txtTotPaidAmt);
            this.pnlHead.Controls.Add(this.lblTotPaidAmtAuto);
            this.pnlHead.Controls.Add(this.txtParty);
            this.pnlHead.Controls.Add(this.label1);
            this.pnlHead.Controls.Add(this.recDt);
            this.pnlHead.Controls.Add(this.label7);
            this.pnlHead.Controls.Add(this.txtBank);
            this.pnlHead.Controls.Add(this.txtRefNo);
            this.pnlHead.Controls.Add(this.label2);
            this.pnlHead.Controls.Add(this.label3);
            this.pnlHead.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlHead.Location = new System.Drawing.Point(7, 37);
            this.pnlHead.Name = "pnlHead";
            this.pnlHead.Size = new System.Drawing.Size(1002, 69);
            this.pnlHead.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(38, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 18);
            this.label1.TabIndex = 46;
            this.label1.Text = "Party :";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(290, 8);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(119, 18);
            this.label7.TabIndex = 41;
            this.label7.Text = "Recive Date :";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(555, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(61, 18);
            this.label2.TabIndex = 38;
            this.label2.Text = "Bank :";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(88, 18);
            this.label3.TabIndex = 37;
            this.label3.Text = "Ref. No. :";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.Info;
            this.panel2.Controls.Add(this.lblTotDiscountAmt);
            this.panel2.Controls.Add(this.label10);
            this.panel2.Controls.Add(this.lblTotPaidAmt);
            this.panel2.Controls.Add(this.label8);
            this.panel2.Location = new System.Drawing.Point(7, 600);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1002, 38);
            this.panel2.TabIndex = 3;
            // 
            // lblTotDiscountAmt
            // 
            this.lblTotDiscountAmt.AutoSize = true;
            this.lblTotDiscountAmt.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotDiscountAmt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblTotDiscountAmt.Location = new System.Drawing.Point(910, 10);
            this.lblTotDiscountAmt.Name = "lblTotDiscountAmt";
            this.lblTotDiscountAmt.Size = new System.Drawing.Size(47, 18);
            this.lblTotDiscountAmt.TabIndex = 44;
            this.lblTotDiscountAmt.Text = "0.00";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label10.Location = new System.Drawing.Point(739, 10);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(167, 18);
            this.label10.TabIndex = 43;
            this.label10.Text = "Discount Amount :";
            // 
            // lblTotPaidAmt
            // 
            this.lblTotPaidAmt.AutoSize = true;
            this.lblTotPaidAmt.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotPaidAmt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblTotPaidAmt.Location = new System.Drawing.Point(593, 10);
            this.lblTotPaidAmt.Name = "lblTotPaidAmt";
            this.lblTotPaidAmt.Size = new System.Drawing.Size(47, 18);
            this.lblTotPaidAmt.TabIndex = 42;
            this.lblTotPaidAmt.Text = "0.00";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label8.Location = new System.Drawing.Point(460, 10);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(130, 18);
            this.label8.TabIndex = 41;
            this.label8.Text = "Paid Amount :";
            // 
            // listRtgs
            // 
            this.listRtgs.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.listRtgs.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listRtgs.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listRtgs.FullRowSelect = true;
            this.listRtgs.Location = new System.Drawing.Point(7, 111);
            this.listRtgs.MultiSelect = false;
            this.listRtgs.Name = "listRtgs";
            this.listRtgs.Size = new System.Drawing.Size(1002, 524);
            this.listRtgs.TabIndex = 32;
            this.listRtgs.UseCompatibleStateImageBehavior = false;
            this.listRtgs.View = System.Windows.Forms.View.Details;
            this.listRtgs.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listRtgs_MouseDoubleClick);
            this.listRtgs.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listRtgs_KeyDown);
            // 
            // lblTotPaidAmtAuto
            // 
            this.lblTotPaidAmtAuto.AutoSize = true;
            this.lblTotPaidAmtAuto.Location = new System.Drawing.Point(616, 40);
            this.lblTotPaidAmtAuto.Name = "lblTotPaidAmtAuto";
            this.lblTotPaidAmtAuto.Size = new System.Drawing.Size(164, 18);
            this.lblTotPaidAmtAuto.TabIndex = 47;
            this.lblTotPaidAmtAuto.Text = "Tot. Paid Amount :";
            this.lblTotPaidAmtAuto.Click += new System.EventHandler(this.label4_Click);
            // 
            // txtTotPaidAmt
            // 
            this.txtTotPaidAmt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTotPaidAmt.IsDefaultZero = false;
            this.txtTotPaidAmt.IsNegativeOrPositive = false;
            this.txtTotPaidAmt.IsRequired = false;
            this.txtTotPaidAmt.Location = new System.Drawing.Point(786, 35);
            this.txtTotPaidAmt.MaxLength = 12;
            this.txtTotPaidAmt.Name = "txtTotPaidAmt";
            this.txtTotPaidAmt.ShortcutsEnabled = false;
            this.txtTotPaidAmt.Size = new System.Drawing.Size(202, 27);
            this.txtTotPaidAmt.TabIndex = 4;
            // 
            // txtParty
            // 
            this.txtParty.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtParty.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtParty.IsRequired = true;
            this.txtParty.Location = new System.Drawing.Point(104, 36);
            this.txtParty.MaxLength = 32;
            this.txtParty.Name = "txtParty";
            this.txtParty.Size = new System.Drawing.Size(434, 26);
            this.txtParty.TabIndex = 3;
            this.txtParty.TextChanged += new System.EventHandler(this.txtParty_TextChanged);
            this.txtParty.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtParty_KeyDown);
            this.txtParty.Enter += new System.EventHandler(this.txtParty_Enter);
            this.txtParty.Validating += new System.ComponentModel.CancelEventHandler(this.txtParty_Validating);
            // 
            // recDt
            // 
            this.recDt.CustomFormat = "dd/MM/yyyy";
            this.recDt.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.recDt.IsMaxMin = true;
            this.recDt.Location = new System.Drawing.Point(413, 3);
            this.recDt.MaxDate = new System.DateTime(2050, 1, 1, 0, 0, 0, 0);
            this.recDt.MinDate = new System.DateTime(2020, 1, 1, 0, 0, 0, 0);
            this.recDt.Name = "recDt";
            this.recDt.Size = new System.Drawing.Size(130, 26);
            this.recDt.TabIndex = 1;
            this.recDt.Validating += new System.ComponentModel.CancelEventHandler(this.recDt_Validating);
            this.recDt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.recDt_KeyDown);
            // 
            // txtBank
            // 
            this.txtBank.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBank.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBank.IsRequired = true;
            this.txtBank.Location = new System.Drawing.Point(619, 4);
            this.txtBank.MaxLength = 32;
            this.txtBank.Name = "txtBank";
            this.txtBank.Size = new System.Drawing.Size(369, 26);
            this.txtBank.TabIndex = 2;
            this.txtBank.TextChanged += new System.EventHandler(this.txtBank_TextChanged);
            this.txtBank.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBank_KeyDown);
            this.txtBank.Validating += new System.ComponentModel.CancelEventHandler(this.txtBank_Validating);
            // 
            // txtRefNo
            // 
            this.txtRefNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRefNo.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRefNo.IsRequired = true;
            this.txtRefNo.Location = new System.Drawing.Point(104, 4);
            this.txtRefNo.MaxLength = 32;
            this.txtRefNo.Name = "txtRefNo";
            this.txtRefNo.Size = new System.Drawing.Size(155, 26);
            this.txtRefNo.TabIndex = 0;
            this.txtRefNo.TextChanged += new System.EventHandler(this.txtRefNo_TextChanged);
            this.txtRefNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtChequeNo_KeyDown);
            this.txtRefNo.Enter += new System.EventHandler(this.txtRefNo_Enter);
            this.txtRefNo.Validating += new System.ComponentModel.CancelEventHandler(this.txtRefNo_Validating);
            // 
            // fmPaymentRecivedThroughRtgs
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(1016, 640);
            this.ControlBox = false;
            this.Controls.Add(this.listRtgs);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.pnlHead);
            this.Controls.Add(this.gridMain);
            this.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "fmPaymentRecivedThroughRtgs";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "RTGS/NEFT Realisation";
            this.Load += new System.EventHandler(this.fmCashPaidToSupplier_Load);
            this.Shown += new System.EventHandler(this.fmChequeRealisation_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fmPaymentRecivedThroughRtgs_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).EndInit();
            this.pnlHead.ResumeLayout(false);
            this.pnlHead.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.DataGridView gridMain;
        private System.Windows.Forms.Panel pnlHead;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblTotDiscountAmt;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lblTotPaidAmt;
        private System.Windows.Forms.Label label8;
        private GstBilling.CustomControl.AlfaCharTxtBox txtRefNo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private GstBilling.CustomControl.AlfaCharTxtBox txtBank;
        private GstBilling.CustomControl.MaskedDate recDt;
        private System.Windows.Forms.Label label7;
        private GstBilling.CustomControl.AlfaCharTxtBox txtParty;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListView listRtgs;
        private System.Windows.Forms.Label lblTotPaidAmtAuto;
        private GstBilling.CustomControl.DecimalTxtBox txtTotPaidAmt;
    }
}
