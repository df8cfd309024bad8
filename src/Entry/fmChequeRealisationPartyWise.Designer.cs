namespace GstBilling.Entry
{
    partial class fmChequeRealisationPartyWise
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
            this.txtPartyName = new GstBilling.CustomControl.AlfaCharTxtBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtParticular = new GstBilling.CustomControl.AlfaCharTxtBox();
            this.label9 = new System.Windows.Forms.Label();
            this.recDt = new GstBilling.CustomControl.MaskedDate();
            this.label7 = new System.Windows.Forms.Label();
            this.txtSheetNO = new GstBilling.CustomControl.IntTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtBank = new GstBilling.CustomControl.AlfaCharTxtBox();
            this.txtChequeNo = new GstBilling.CustomControl.AlfaCharTxtBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.chqDt = new GstBilling.CustomControl.MaskedDate();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblTotDiscountAmt = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.lblTotPaidAmt = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.listChq = new System.Windows.Forms.ListView();
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).BeginInit();
            this.pnlHead.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridMain
            // 
            this.gridMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridMain.Location = new System.Drawing.Point(7, 144);
            this.gridMain.Name = "gridMain";
            this.gridMain.Size = new System.Drawing.Size(1002, 446);
            this.gridMain.TabIndex = 2;
            this.gridMain.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.gridMain_CellBeginEdit);
            this.gridMain.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridMain_RowEnter);
            this.gridMain.RowValidating += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.gridMain_RowValidating);
            this.gridMain.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.gridMain_CellValidating);
            this.gridMain.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridMain_CellEndEdit);
            this.gridMain.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.gridMain_EditingControlShowing);
            this.gridMain.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridMain_KeyDown);
            this.gridMain.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridMain_CellEnter);
            this.gridMain.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridMain_KeyUp);
            // 
            // pnlHead
            // 
            this.pnlHead.BackColor = System.Drawing.Color.Gainsboro;
            this.pnlHead.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlHead.Controls.Add(this.txtPartyName);
            this.pnlHead.Controls.Add(this.label4);
            this.pnlHead.Controls.Add(this.txtParticular);
            this.pnlHead.Controls.Add(this.label9);
            this.pnlHead.Controls.Add(this.recDt);
            this.pnlHead.Controls.Add(this.label7);
            this.pnlHead.Controls.Add(this.txtSheetNO);
            this.pnlHead.Controls.Add(this.label5);
            this.pnlHead.Controls.Add(this.txtBank);
            this.pnlHead.Controls.Add(this.txtChequeNo);
            this.pnlHead.Controls.Add(this.label2);
            this.pnlHead.Controls.Add(this.label3);
            this.pnlHead.Controls.Add(this.chqDt);
            this.pnlHead.Controls.Add(this.label1);
            this.pnlHead.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlHead.Location = new System.Drawing.Point(7, 37);
            this.pnlHead.Name = "pnlHead";
            this.pnlHead.Size = new System.Drawing.Size(1002, 101);
            this.pnlHead.TabIndex = 0;
            // 
            // txtPartyName
            // 
            this.txtPartyName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPartyName.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPartyName.IsRequired = true;
            this.txtPartyName.Location = new System.Drawing.Point(592, 38);
            this.txtPartyName.MaxLength = 100;
            this.txtPartyName.Name = "txtPartyName";
            this.txtPartyName.Size = new System.Drawing.Size(394, 26);
            this.txtPartyName.TabIndex = 5;
            this.txtPartyName.TextChanged += new System.EventHandler(this.txtPartyName_TextChanged);
            this.txtPartyName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPartyName_KeyDown);
            this.txtPartyName.Enter += new System.EventHandler(this.txtPartyName_Enter);
            this.txtPartyName.Validating += new System.ComponentModel.CancelEventHandler(this.txtPartyName_Validating);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(526, 43);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(63, 18);
            this.label4.TabIndex = 46;
            this.label4.Text = "Party :";
            // 
            // txtParticular
            // 
            this.txtParticular.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtParticular.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtParticular.IsRequired = false;
            this.txtParticular.Location = new System.Drawing.Point(120, 69);
            this.txtParticular.MaxLength = 50;
            this.txtParticular.Name = "txtParticular";
            this.txtParticular.Size = new System.Drawing.Size(323, 26);
            this.txtParticular.TabIndex = 6;
            this.txtParticular.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtParticular_KeyDown);
            this.txtParticular.Validating += new System.ComponentModel.CancelEventHandler(this.txtParticular_Validating);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(35, 73);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(82, 18);
            this.label9.TabIndex = 44;
            this.label9.Text = "Remark :";
            // 
            // recDt
            // 
            this.recDt.CustomFormat = "dd/MM/yyyy";
            this.recDt.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.recDt.IsMaxMin = true;
            this.recDt.Location = new System.Drawing.Point(871, 8);
            this.recDt.MaxDate = new System.DateTime(2050, 1, 1, 0, 0, 0, 0);
            this.recDt.MinDate = new System.DateTime(2020, 1, 1, 0, 0, 0, 0);
            this.recDt.Name = "recDt";
            this.recDt.Size = new System.Drawing.Size(125, 26);
            this.recDt.TabIndex = 3;
            this.recDt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.recDt_KeyDown);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(750, 12);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(119, 18);
            this.label7.TabIndex = 41;
            this.label7.Text = "Recive Date :";
            // 
            // txtSheetNO
            // 
            this.txtSheetNO.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSheetNO.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSheetNO.IsRequired = false;
            this.txtSheetNO.Location = new System.Drawing.Point(120, 8);
            this.txtSheetNO.MaxLength = 6;
            this.txtSheetNO.Name = "txtSheetNO";
            this.txtSheetNO.Size = new System.Drawing.Size(50, 26);
            this.txtSheetNO.TabIndex = 0;
            this.txtSheetNO.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSheetNO_KeyDown);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(15, 12);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(102, 18);
            this.label5.TabIndex = 40;
            this.label5.Text = "Sheet No. :";
            // 
            // txtBank
            // 
            this.txtBank.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBank.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBank.IsRequired = true;
            this.txtBank.Location = new System.Drawing.Point(120, 39);
            this.txtBank.MaxLength = 32;
            this.txtBank.Name = "txtBank";
            this.txtBank.Size = new System.Drawing.Size(323, 26);
            this.txtBank.TabIndex = 4;
            this.txtBank.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBank_KeyDown);
            // 
            // txtChequeNo
            // 
            this.txtChequeNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtChequeNo.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtChequeNo.IsRequired = true;
            this.txtChequeNo.Location = new System.Drawing.Point(298, 9);
            this.txtChequeNo.MaxLength = 32;
            this.txtChequeNo.Name = "txtChequeNo";
            this.txtChequeNo.Size = new System.Drawing.Size(143, 26);
            this.txtChequeNo.TabIndex = 1;
            this.txtChequeNo.TextChanged += new System.EventHandler(this.txtChequeNo_TextChanged);
            this.txtChequeNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtChequeNo_KeyDown);
            this.txtChequeNo.Validating += new System.ComponentModel.CancelEventHandler(this.txtChequeNo_Validating);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(56, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(61, 18);
            this.label2.TabIndex = 38;
            this.label2.Text = "Bank :";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(179, 13);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(116, 18);
            this.label3.TabIndex = 37;
            this.label3.Text = "Cheque No. :";
            // 
            // chqDt
            // 
            this.chqDt.CustomFormat = "dd/MM/yyyy";
            this.chqDt.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chqDt.IsMaxMin = true;
            this.chqDt.Location = new System.Drawing.Point(592, 9);
            this.chqDt.MaxDate = new System.DateTime(2050, 1, 1, 0, 0, 0, 0);
            this.chqDt.MinDate = new System.DateTime(2020, 1, 1, 0, 0, 0, 0);
            this.chqDt.Name = "chqDt";
            this.chqDt.Size = new System.Drawing.Size(125, 26);
            this.chqDt.TabIndex = 2;
            this.chqDt.Validating += new System.ComponentModel.CancelEventHandler(this.chqDt_Validating);
            this.chqDt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chqDt_KeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(462, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(127, 18);
            this.label1.TabIndex = 0;
            this.label1.Text = "Cheque Date :";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.Info;
            this.panel2.Controls.Add(this.lblTotDiscountAmt);
            this.panel2.Controls.Add(this.label10);
            this.panel2.Controls.Add(this.lblTotPaidAmt);
            this.panel2.Controls.Add(this.label8);
            this.panel2.Location = new System.Drawing.Point(7, 596);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1002, 42);
            this.panel2.TabIndex = 2;
            // 
            // lblTotDiscountAmt
            // 
            this.lblTotDiscountAmt.AutoSize = true;
            this.lblTotDiscountAmt.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotDiscountAmt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblTotDiscountAmt.Location = new System.Drawing.Point(898, 12);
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
            this.label10.Location = new System.Drawing.Point(727, 12);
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
            this.lblTotPaidAmt.Location = new System.Drawing.Point(570, 12);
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
            this.label8.Location = new System.Drawing.Point(437, 12);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(130, 18);
            this.label8.TabIndex = 41;
            this.label8.Text = "Paid Amount :";
            // 
            // listChq
            // 
            this.listChq.BackColor = System.Drawing.SystemColors.Info;
            this.listChq.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listChq.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.listChq.FullRowSelect = true;
            this.listChq.Location = new System.Drawing.Point(14, 208);
            this.listChq.MultiSelect = false;
            this.listChq.Name = "listChq";
            this.listChq.Size = new System.Drawing.Size(988, 225);
            this.listChq.TabIndex = 31;
            this.listChq.UseCompatibleStateImageBehavior = false;
            this.listChq.View = System.Windows.Forms.View.Details;
            this.listChq.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listChq_MouseDoubleClick);
            this.listChq.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listChq_KeyDown);
            // 
            // fmChequeRealisationPartyWise
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(1016, 640);
            this.ControlBox = false;
            this.Controls.Add(this.listChq);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.pnlHead);
            this.Controls.Add(this.gridMain);
            this.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "fmChequeRealisationPartyWise";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Cheque Realisation Party Wise";
            this.Load += new System.EventHandler(this.fmCashPaidToSupplier_Load);
            this.Shown += new System.EventHandler(this.fmChequeRealisation_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).EndInit();
            this.pnlHead.ResumeLayout(false);
            this.pnlHead.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView gridMain;
        private System.Windows.Forms.Panel pnlHead;
        private GstBilling.CustomControl.MaskedDate chqDt;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblTotDiscountAmt;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lblTotPaidAmt;
        private System.Windows.Forms.Label label8;
        private GstBilling.CustomControl.AlfaCharTxtBox txtChequeNo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private GstBilling.CustomControl.AlfaCharTxtBox txtBank;
        private System.Windows.Forms.ListView listChq;
        private GstBilling.CustomControl.MaskedDate recDt;
        private System.Windows.Forms.Label label7;
        private GstBilling.CustomControl.IntTextBox txtSheetNO;
        private System.Windows.Forms.Label label5;
        private GstBilling.CustomControl.AlfaCharTxtBox txtParticular;
        private System.Windows.Forms.Label label9;
        private GstBilling.CustomControl.AlfaCharTxtBox txtPartyName;
        private System.Windows.Forms.Label label4;
    }
}
