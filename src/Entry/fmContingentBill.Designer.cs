namespace GstBilling.Entry
{
    partial class fmContingentBill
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.pnlHead = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.btnShow = new System.Windows.Forms.Button();
            this.pnlSearchBill = new System.Windows.Forms.Panel();
            this.gridMain = new System.Windows.Forms.DataGridView();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.pnlQuestion = new System.Windows.Forms.Panel();
            this.gridQuestion = new System.Windows.Forms.DataGridView();
            this.label7 = new System.Windows.Forms.Label();
            this.pnlTotalSelectedItem = new GstBilling.UserCustomControl.ucTotalSelectedItemPnl();
            this.pnlTotalAmount = new GstBilling.UserCustomControl.ucTotalAmountPnl();
            this.pnlTotalItem = new GstBilling.UserCustomControl.ucTotalItemPnl();
            this.dtEnd = new GstBilling.CustomControl.MaskedDate();
            this.dtSt = new GstBilling.CustomControl.MaskedDate();
            this.txtStation = new GstBilling.CustomControl.AlfaCharTxtBox();
            this.dtVoucherDate = new GstBilling.CustomControl.MaskedDate();
            this.dtContigentDate = new GstBilling.CustomControl.MaskedDate();
            this.txtContigentBill = new GstBilling.CustomControl.AlfaCharTxtBox();
            this.txtVoucherNo = new GstBilling.CustomControl.AlfaCharTxtBox();
            this.pnlHead.SuspendLayout();
            this.pnlSearchBill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).BeginInit();
            this.pnlQuestion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridQuestion)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlHead
            // 
            this.pnlHead.BackColor = System.Drawing.Color.Cornsilk;
            this.pnlHead.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlHead.Controls.Add(this.label7);
            this.pnlHead.Controls.Add(this.txtStation);
            this.pnlHead.Controls.Add(this.dtVoucherDate);
            this.pnlHead.Controls.Add(this.dtContigentDate);
            this.pnlHead.Controls.Add(this.label3);
            this.pnlHead.Controls.Add(this.label4);
            this.pnlHead.Controls.Add(this.txtContigentBill);
            this.pnlHead.Controls.Add(this.label2);
            this.pnlHead.Controls.Add(this.txtVoucherNo);
            this.pnlHead.Controls.Add(this.label1);
            this.pnlHead.Font = new System.Drawing.Font("Verdana", 10.5F);
            this.pnlHead.Location = new System.Drawing.Point(6, 39);
            this.pnlHead.Name = "pnlHead";
            this.pnlHead.Size = new System.Drawing.Size(1005, 72);
            this.pnlHead.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(525, 42);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(115, 18);
            this.label3.TabIndex = 8;
            this.label3.Text = "Conti. Bill Dt. :";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(6, 42);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(119, 18);
            this.label4.TabIndex = 6;
            this.label4.Text = "Conti. Bill No. :";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(532, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(108, 18);
            this.label2.TabIndex = 1;
            this.label2.Text = "Voucher Dt. :";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(13, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(112, 18);
            this.label1.TabIndex = 0;
            this.label1.Text = "Voucher No. :";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(11, 13);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(100, 18);
            this.label5.TabIndex = 13;
            this.label5.Text = "From Date :";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(247, 13);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(79, 18);
            this.label6.TabIndex = 14;
            this.label6.Text = "To Date :";
            // 
            // btnShow
            // 
            this.btnShow.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnShow.BackColor = System.Drawing.Color.Gold;
            this.btnShow.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnShow.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnShow.ForeColor = System.Drawing.Color.Black;
            this.btnShow.Location = new System.Drawing.Point(474, 9);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new System.Drawing.Size(70, 26);
            this.btnShow.TabIndex = 2;
            this.btnShow.Text = "Show";
            this.btnShow.UseVisualStyleBackColor = false;
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            // 
            // pnlSearchBill
            // 
            this.pnlSearchBill.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.pnlSearchBill.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlSearchBill.Controls.Add(this.btnShow);
            this.pnlSearchBill.Controls.Add(this.label6);
            this.pnlSearchBill.Controls.Add(this.label5);
            this.pnlSearchBill.Controls.Add(this.dtEnd);
            this.pnlSearchBill.Controls.Add(this.dtSt);
            this.pnlSearchBill.Font = new System.Drawing.Font("Verdana", 10.5F);
            this.pnlSearchBill.Location = new System.Drawing.Point(228, 117);
            this.pnlSearchBill.Name = "pnlSearchBill";
            this.pnlSearchBill.Size = new System.Drawing.Size(560, 47);
            this.pnlSearchBill.TabIndex = 1;
            // 
            // gridMain
            // 
            this.gridMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridMain.Location = new System.Drawing.Point(6, 170);
            this.gridMain.Name = "gridMain";
            this.gridMain.Size = new System.Drawing.Size(1004, 398);
            this.gridMain.TabIndex = 2;
            this.gridMain.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridMain_CellValueChanged);
            this.gridMain.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridMain_CellEndEdit);
            // 
            // button1
            // 
            this.button1.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.button1.BackColor = System.Drawing.Color.Gold;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button1.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.ForeColor = System.Drawing.Color.Black;
            this.button1.Location = new System.Drawing.Point(372, 574);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(80, 28);
            this.button1.TabIndex = 4;
            this.button1.Text = "Save";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.button2.BackColor = System.Drawing.Color.Gold;
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button2.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button2.ForeColor = System.Drawing.Color.Black;
            this.button2.Location = new System.Drawing.Point(564, 574);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(80, 28);
            this.button2.TabIndex = 5;
            this.button2.Text = "Close";
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnRefresh.BackColor = System.Drawing.Color.Gold;
            this.btnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnRefresh.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRefresh.ForeColor = System.Drawing.Color.Black;
            this.btnRefresh.Location = new System.Drawing.Point(468, 574);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(80, 28);
            this.btnRefresh.TabIndex = 31;
            this.btnRefresh.Text = "Clear";
            this.btnRefresh.UseVisualStyleBackColor = false;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // pnlQuestion
            // 
            this.pnlQuestion.BackColor = System.Drawing.SystemColors.Highlight;
            this.pnlQuestion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlQuestion.Controls.Add(this.gridQuestion);
            this.pnlQuestion.Location = new System.Drawing.Point(26, 114);
            this.pnlQuestion.Name = "pnlQuestion";
            this.pnlQuestion.Size = new System.Drawing.Size(965, 319);
            this.pnlQuestion.TabIndex = 32;
            // 
            // gridQuestion
            // 
            this.gridQuestion.BackgroundColor = System.Drawing.SystemColors.Control;
            this.gridQuestion.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridQuestion.Location = new System.Drawing.Point(3, 3);
            this.gridQuestion.Name = "gridQuestion";
            this.gridQuestion.Size = new System.Drawing.Size(957, 311);
            this.gridQuestion.TabIndex = 0;
            this.gridQuestion.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.gridQuestion_MouseDoubleClick);
            this.gridQuestion.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridQuestion_KeyDown);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(793, 40);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(73, 18);
            this.label7.TabIndex = 10;
            this.label7.Text = "Station :";
            // 
            // pnlTotalSelectedItem
            // 
            this.pnlTotalSelectedItem.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlTotalSelectedItem.Location = new System.Drawing.Point(6, 597);
            this.pnlTotalSelectedItem.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.pnlTotalSelectedItem.Name = "pnlTotalSelectedItem";
            this.pnlTotalSelectedItem.Size = new System.Drawing.Size(269, 27);
            this.pnlTotalSelectedItem.TabIndex = 30;
            // 
            // pnlTotalAmount
            // 
            this.pnlTotalAmount.Font = new System.Drawing.Font("Verdana", 12F);
            this.pnlTotalAmount.Location = new System.Drawing.Point(731, 572);
            this.pnlTotalAmount.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.pnlTotalAmount.Name = "pnlTotalAmount";
            this.pnlTotalAmount.Size = new System.Drawing.Size(280, 27);
            this.pnlTotalAmount.TabIndex = 29;
            // 
            // pnlTotalItem
            // 
            this.pnlTotalItem.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlTotalItem.Location = new System.Drawing.Point(6, 572);
            this.pnlTotalItem.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.pnlTotalItem.Name = "pnlTotalItem";
            this.pnlTotalItem.Size = new System.Drawing.Size(187, 27);
            this.pnlTotalItem.TabIndex = 28;
            // 
            // dtEnd
            // 
            this.dtEnd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dtEnd.CustomFormat = null;
            this.dtEnd.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.dtEnd.IsMaxMin = true;
            this.dtEnd.Location = new System.Drawing.Point(329, 9);
            this.dtEnd.Mask = "00/00/0000";
            this.dtEnd.MaxDate = new System.DateTime(0L);
            this.dtEnd.MinDate = new System.DateTime(0L);
            this.dtEnd.Name = "dtEnd";
            this.dtEnd.Size = new System.Drawing.Size(130, 26);
            this.dtEnd.TabIndex = 1;
            this.dtEnd.Text = "01012018";
            this.dtEnd.Value = new System.DateTime(2018, 1, 1, 0, 0, 0, 0);
            // 
            // dtSt
            // 
            this.dtSt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dtSt.CustomFormat = null;
            this.dtSt.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.dtSt.IsMaxMin = true;
            this.dtSt.Location = new System.Drawing.Point(114, 9);
            this.dtSt.Mask = "00/00/0000";
            this.dtSt.MaxDate = new System.DateTime(0L);
            this.dtSt.MinDate = new System.DateTime(0L);
            this.dtSt.Name = "dtSt";
            this.dtSt.Size = new System.Drawing.Size(130, 26);
            this.dtSt.TabIndex = 0;
            this.dtSt.Text = "01012018";
            this.dtSt.Value = new System.DateTime(2018, 1, 1, 0, 0, 0, 0);
            // 
            // txtStation
            // 
            this.txtStation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtStation.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.txtStation.IsRequired = false;
            this.txtStation.Location = new System.Drawing.Point(872, 36);
            this.txtStation.MaxLength = 32;
            this.txtStation.Name = "txtStation";
            this.txtStation.Size = new System.Drawing.Size(125, 26);
            this.txtStation.TabIndex = 4;
            // 
            // dtVoucherDate
            // 
            this.dtVoucherDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dtVoucherDate.CustomFormat = null;
            this.dtVoucherDate.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.dtVoucherDate.IsMaxMin = true;
            this.dtVoucherDate.Location = new System.Drawing.Point(645, 6);
            this.dtVoucherDate.Mask = "00/00/0000";
            this.dtVoucherDate.MaxDate = new System.DateTime(0L);
            this.dtVoucherDate.MinDate = new System.DateTime(0L);
            this.dtVoucherDate.Name = "dtVoucherDate";
            this.dtVoucherDate.Size = new System.Drawing.Size(130, 26);
            this.dtVoucherDate.TabIndex = 1;
            this.dtVoucherDate.Text = "01012018";
            this.dtVoucherDate.Value = new System.DateTime(2018, 1, 1, 0, 0, 0, 0);
            // 
            // dtContigentDate
            // 
            this.dtContigentDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dtContigentDate.CustomFormat = null;
            this.dtContigentDate.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.dtContigentDate.IsMaxMin = true;
            this.dtContigentDate.Location = new System.Drawing.Point(645, 38);
            this.dtContigentDate.Mask = "00/00/0000";
            this.dtContigentDate.MaxDate = new System.DateTime(0L);
            this.dtContigentDate.MinDate = new System.DateTime(0L);
            this.dtContigentDate.Name = "dtContigentDate";
            this.dtContigentDate.Size = new System.Drawing.Size(130, 26);
            this.dtContigentDate.TabIndex = 3;
            this.dtContigentDate.Text = "01012018";
            this.dtContigentDate.Value = new System.DateTime(2018, 1, 1, 0, 0, 0, 0);
            // 
            // txtContigentBill
            // 
            this.txtContigentBill.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtContigentBill.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.txtContigentBill.IsRequired = false;
            this.txtContigentBill.Location = new System.Drawing.Point(128, 38);
            this.txtContigentBill.MaxLength = 64;
            this.txtContigentBill.Name = "txtContigentBill";
            this.txtContigentBill.Size = new System.Drawing.Size(391, 26);
            this.txtContigentBill.TabIndex = 2;
            // 
            // txtVoucherNo
            // 
            this.txtVoucherNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtVoucherNo.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.txtVoucherNo.IsRequired = false;
            this.txtVoucherNo.Location = new System.Drawing.Point(128, 6);
            this.txtVoucherNo.MaxLength = 64;
            this.txtVoucherNo.Name = "txtVoucherNo";
            this.txtVoucherNo.Size = new System.Drawing.Size(391, 26);
            this.txtVoucherNo.TabIndex = 0;
            this.txtVoucherNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtVoucherNo_KeyDown);
            this.txtVoucherNo.Validating += new System.ComponentModel.CancelEventHandler(this.txtVoucherNo_Validating);
            // 
            // fmContingentBill
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(1016, 640);
            this.ControlBox = false;
            this.Controls.Add(this.pnlQuestion);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.pnlTotalSelectedItem);
            this.Controls.Add(this.pnlTotalAmount);
            this.Controls.Add(this.pnlTotalItem);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.gridMain);
            this.Controls.Add(this.pnlSearchBill);
            this.Controls.Add(this.pnlHead);
            this.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "fmContingentBill";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Contingent Bill";
            this.Load += new System.EventHandler(this.fmSale_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fmSale_KeyDown);
            this.pnlHead.ResumeLayout(false);
            this.pnlHead.PerformLayout();
            this.pnlSearchBill.ResumeLayout(false);
            this.pnlSearchBill.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).EndInit();
            this.pnlQuestion.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridQuestion)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlHead;
        private GstBilling.CustomControl.AlfaCharTxtBox txtVoucherNo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private GstBilling.CustomControl.MaskedDate dtContigentDate;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private GstBilling.CustomControl.AlfaCharTxtBox txtContigentBill;
        private GstBilling.CustomControl.MaskedDate dtEnd;
        private GstBilling.CustomControl.MaskedDate dtSt;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private GstBilling.CustomControl.MaskedDate dtVoucherDate;
        private System.Windows.Forms.Button btnShow;
        private System.Windows.Forms.Panel pnlSearchBill;
        private System.Windows.Forms.DataGridView gridMain;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private GstBilling.UserCustomControl.ucTotalSelectedItemPnl pnlTotalSelectedItem;
        private GstBilling.UserCustomControl.ucTotalAmountPnl pnlTotalAmount;
        private GstBilling.UserCustomControl.ucTotalItemPnl pnlTotalItem;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Panel pnlQuestion;
        private System.Windows.Forms.DataGridView gridQuestion;
        private System.Windows.Forms.Label label7;
        private GstBilling.CustomControl.AlfaCharTxtBox txtStation;
    }
}
