namespace GstBilling.Entry
{
    public partial class fmSale : System.Windows.Forms.Form, System.Windows.Forms.IMessageFilter
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridMain = new System.Windows.Forms.DataGridView();
            this.pnlHead = new System.Windows.Forms.Panel();
            this.lblGstin = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.lblPartyBalance = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbInvType = new GstBilling.CustomControl.CustomComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtPartyName = new GstBilling.CustomControl.AlfaCharTxtBox();
            this.dtInvDate = new GstBilling.CustomControl.customDtTmPick();
            this.txtInvNo = new GstBilling.CustomControl.AlfaCharTxtBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblLastVisit = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblLasCashTax1 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lblLastCreditTax1 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.pnlBillOrChallanSelection = new System.Windows.Forms.Panel();
            this.btnSave = new System.Windows.Forms.Button();
            this.cmbBillFormat = new GstBilling.CustomControl.CustomComboBox();
            this.pnlHeadLastBill = new System.Windows.Forms.Panel();
            this.lblSecondFirmLastCreditTax = new System.Windows.Forms.Label();
            this.lblLastCreditTax2 = new System.Windows.Forms.Label();
            this.lblSecondFirmLastCashTax = new System.Windows.Forms.Label();
            this.lblLasCashTax2 = new System.Windows.Forms.Label();
            this.pnlModifyPartyDateWise = new System.Windows.Forms.Panel();
            this.btnModifyDateWise = new System.Windows.Forms.Button();
            this.btnModifyPartyWise = new System.Windows.Forms.Button();
            this.pnlSingleAllSeries = new System.Windows.Forms.Panel();
            this.btnAllSeries = new System.Windows.Forms.Button();
            this.btnSingleSeries = new System.Windows.Forms.Button();
            this.gridQuestion = new System.Windows.Forms.DataGridView();
            this.pnlSalesman = new System.Windows.Forms.Panel();
            this.txtSalesman = new GstBilling.CustomControl.AlfaCharTxtBox();
            this.label4 = new System.Windows.Forms.Label();
            this.lblTotalCashSale = new System.Windows.Forms.Label();
            this.lblTotalCashSaleNarr = new System.Windows.Forms.Label();
            this.pnlFooter = new GstBilling.UserCustomControl.ucSaleFooterPnl();
            this.ucSavePnl = new GstBilling.UserCustomControl.ucSavePanel1();
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).BeginInit();
            this.pnlHead.SuspendLayout();
            this.pnlBillOrChallanSelection.SuspendLayout();
            this.pnlHeadLastBill.SuspendLayout();
            this.pnlModifyPartyDateWise.SuspendLayout();
            this.pnlSingleAllSeries.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridQuestion)).BeginInit();
            this.pnlSalesman.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridMain
            // 
            this.gridMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridMain.Location = new System.Drawing.Point(6, 125);
            this.gridMain.Name = "gridMain";
            this.gridMain.Size = new System.Drawing.Size(1004, 424);
            this.gridMain.TabIndex = 99;
            this.gridMain.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridMain_CellValueChanged);
            this.gridMain.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.gridMain_CellBeginEdit);
            this.gridMain.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridMain_CellLeave);
            this.gridMain.RowValidating += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.gridMain_RowValidating);
            this.gridMain.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.gridMain_RowPrePaint);
            this.gridMain.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.gridMain_CellFormatting);
            this.gridMain.RowLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridMain_RowLeave);
            this.gridMain.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.gridMain_CellValidating);
            this.gridMain.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.gridMain_RowsAdded);
            this.gridMain.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridMain_CellEndEdit);
            this.gridMain.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gridMain_CellMouseDoubleClick);
            this.gridMain.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.gridMain_EditingControlShowing);
            this.gridMain.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridMain_KeyDown);
            this.gridMain.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridMain_CellEnter);
            this.gridMain.SelectionChanged += new System.EventHandler(this.gridMain_SelectionChanged);
            this.gridMain.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridMain_KeyUp);
            // 
            // pnlHead
            // 
            this.pnlHead.BackColor = System.Drawing.Color.Tan;
            this.pnlHead.Controls.Add(this.lblGstin);
            this.pnlHead.Controls.Add(this.label12);
            this.pnlHead.Controls.Add(this.lblPartyBalance);
            this.pnlHead.Controls.Add(this.label8);
            this.pnlHead.Controls.Add(this.cmbInvType);
            this.pnlHead.Controls.Add(this.label9);
            this.pnlHead.Controls.Add(this.txtPartyName);
            this.pnlHead.Controls.Add(this.dtInvDate);
            this.pnlHead.Controls.Add(this.txtInvNo);
            this.pnlHead.Controls.Add(this.label6);
            this.pnlHead.Controls.Add(this.label2);
            this.pnlHead.Controls.Add(this.label1);
            this.pnlHead.Font = new System.Drawing.Font("Verdana", 10.5F);
            this.pnlHead.Location = new System.Drawing.Point(6, 52);
            this.pnlHead.Name = "pnlHead";
            this.pnlHead.Size = new System.Drawing.Size(1004, 75);
            this.pnlHead.TabIndex = 98;
            this.pnlHead.EnabledChanged += new System.EventHandler(this.pnlHead_EnabledChanged);
            // 
            // lblGstin
            // 
            this.lblGstin.AutoSize = true;
            this.lblGstin.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGstin.ForeColor = System.Drawing.Color.Blue;
            this.lblGstin.Location = new System.Drawing.Point(781, 41);
            this.lblGstin.Name = "lblGstin";
            this.lblGstin.Size = new System.Drawing.Size(122, 23);
            this.lblGstin.TabIndex = 20;
            this.lblGstin.Text = "................";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Verdana", 12F);
            this.label12.ForeColor = System.Drawing.Color.Red;
            this.label12.Location = new System.Drawing.Point(713, 44);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(72, 18);
            this.label12.TabIndex = 19;
            this.label12.Text = "GSTIN :";
            // 
            // lblPartyBalance
            // 
            this.lblPartyBalance.AutoSize = true;
            this.lblPartyBalance.Font = new System.Drawing.Font("Verdana", 14.25F);
            this.lblPartyBalance.ForeColor = System.Drawing.Color.Blue;
            this.lblPartyBalance.Location = new System.Drawing.Point(845, 8);
            this.lblPartyBalance.Name = "lblPartyBalance";
            this.lblPartyBalance.Size = new System.Drawing.Size(53, 23);
            this.lblPartyBalance.TabIndex = 18;
            this.lblPartyBalance.Text = "0.00";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Verdana", 12F);
            this.label8.ForeColor = System.Drawing.Color.Red;
            this.label8.Location = new System.Drawing.Point(715, 11);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(133, 18);
            this.label8.TabIndex = 17;
            this.label8.Text = "Party Balance :";
            // 
            // cmbInvType
            // 
            this.cmbInvType.BackColor = System.Drawing.Color.Yellow;
            this.cmbInvType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInvType.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbInvType.FormattingEnabled = true;
            this.cmbInvType.Location = new System.Drawing.Point(595, 5);
            this.cmbInvType.Name = "cmbInvType";
            this.cmbInvType.Size = new System.Drawing.Size(104, 26);
            this.cmbInvType.TabIndex = 2;
            this.cmbInvType.Validating += new System.ComponentModel.CancelEventHandler(this.cmbInvType_Validating);
            this.cmbInvType.SelectionChangeCommitted += new System.EventHandler(this.cmbInvType_SelectionChangeCommitted);
            this.cmbInvType.SelectedIndexChanged += new System.EventHandler(this.cmbInvType_SelectedIndexChanged);
            this.cmbInvType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbInvType_KeyDown);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Verdana", 12F);
            this.label9.Location = new System.Drawing.Point(500, 9);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(90, 18);
            this.label9.TabIndex = 14;
            this.label9.Text = "Bill Type :";
            // 
            // txtPartyName
            // 
            this.txtPartyName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPartyName.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.txtPartyName.IsRequired = true;
            this.txtPartyName.Location = new System.Drawing.Point(116, 37);
            this.txtPartyName.MaxLength = 100;
            this.txtPartyName.Name = "txtPartyName";
            this.txtPartyName.Size = new System.Drawing.Size(583, 26);
            this.txtPartyName.TabIndex = 4;
            this.txtPartyName.TextChanged += new System.EventHandler(this.txtPartyName_TextChanged);
            this.txtPartyName.Validated += new System.EventHandler(this.txtPartyName_Validated);
            this.txtPartyName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPartyName_KeyDown);
            this.txtPartyName.Leave += new System.EventHandler(this.txtPartyName_Leave);
            this.txtPartyName.Enter += new System.EventHandler(this.txtPartyName_Enter);
            this.txtPartyName.Validating += new System.ComponentModel.CancelEventHandler(this.txtPartyName_Validating);
            // 
            // dtInvDate
            // 
            this.dtInvDate.CustomFormat = "dd/MM/yyyy";
            this.dtInvDate.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.dtInvDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtInvDate.IsMaxMin = true;
            this.dtInvDate.Location = new System.Drawing.Point(116, 5);
            this.dtInvDate.MaxDate = new System.DateTime(2018, 1, 1, 0, 0, 0, 0);
            this.dtInvDate.MinDate = new System.DateTime(2018, 1, 1, 0, 0, 0, 0);
            this.dtInvDate.Name = "dtInvDate";
            this.dtInvDate.Size = new System.Drawing.Size(134, 26);
            this.dtInvDate.TabIndex = 0;
            this.dtInvDate.Value = new System.DateTime(2018, 1, 1, 0, 0, 0, 0);
            this.dtInvDate.Validating += new System.ComponentModel.CancelEventHandler(this.dtInvDate_Validating);
            this.dtInvDate.Enter += new System.EventHandler(this.dtInvDate_Enter);
            this.dtInvDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtInvDate_KeyDown);
            // 
            // txtInvNo
            // 
            this.txtInvNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtInvNo.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.txtInvNo.IsRequired = false;
            this.txtInvNo.Location = new System.Drawing.Point(354, 6);
            this.txtInvNo.Name = "txtInvNo";
            this.txtInvNo.Size = new System.Drawing.Size(97, 26);
            this.txtInvNo.TabIndex = 1;
            this.txtInvNo.MaxLength = 6;
            this.txtInvNo.TextChanged += new System.EventHandler(this.txtInvNo_TextChanged);
            this.txtInvNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtInvNo_KeyDown);
            this.txtInvNo.Validating += new System.ComponentModel.CancelEventHandler(this.txtInvNo_Validating);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Verdana", 12F);
            this.label6.Location = new System.Drawing.Point(50, 41);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(63, 18);
            this.label6.TabIndex = 5;
            this.label6.Text = "Party :";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Verdana", 12F);
            this.label2.Location = new System.Drawing.Point(53, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 18);
            this.label2.TabIndex = 1;
            this.label2.Text = "Date :";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 12F);
            this.label1.Location = new System.Drawing.Point(270, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(81, 18);
            this.label1.TabIndex = 0;
            this.label1.Text = "Bill No. :";
            // 
            // lblLastVisit
            // 
            this.lblLastVisit.AutoSize = true;
            this.lblLastVisit.Font = new System.Drawing.Font("Verdana", 12F);
            this.lblLastVisit.Location = new System.Drawing.Point(134, 607);
            this.lblLastVisit.Name = "lblLastVisit";
            this.lblLastVisit.Size = new System.Drawing.Size(102, 18);
            this.lblLastVisit.TabIndex = 16;
            this.lblLastVisit.Text = "00/00/0000";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Verdana", 12F);
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(10, 607);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(119, 18);
            this.label3.TabIndex = 15;
            this.label3.Text = "Last Visited :";
            // 
            // lblLasCashTax1
            // 
            this.lblLasCashTax1.AutoSize = true;
            this.lblLasCashTax1.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLasCashTax1.ForeColor = System.Drawing.Color.White;
            this.lblLasCashTax1.Location = new System.Drawing.Point(102, 2);
            this.lblLasCashTax1.Name = "lblLasCashTax1";
            this.lblLasCashTax1.Size = new System.Drawing.Size(38, 18);
            this.lblLasCashTax1.TabIndex = 18;
            this.lblLasCashTax1.Text = "......";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.White;
            this.label7.Location = new System.Drawing.Point(6, 2);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(93, 18);
            this.label7.TabIndex = 17;
            this.label7.Text = "Last Cash :";
            // 
            // lblLastCreditTax1
            // 
            this.lblLastCreditTax1.AutoSize = true;
            this.lblLastCreditTax1.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLastCreditTax1.ForeColor = System.Drawing.Color.White;
            this.lblLastCreditTax1.Location = new System.Drawing.Point(606, 2);
            this.lblLastCreditTax1.Name = "lblLastCreditTax1";
            this.lblLastCreditTax1.Size = new System.Drawing.Size(38, 18);
            this.lblLastCreditTax1.TabIndex = 20;
            this.lblLastCreditTax1.Text = "......";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.ForeColor = System.Drawing.Color.White;
            this.label10.Location = new System.Drawing.Point(505, 2);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(100, 18);
            this.label10.TabIndex = 19;
            this.label10.Text = "Last Credit :";
            // 
            // pnlBillOrChallanSelection
            // 
            this.pnlBillOrChallanSelection.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.pnlBillOrChallanSelection.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlBillOrChallanSelection.Controls.Add(this.btnSave);
            this.pnlBillOrChallanSelection.Controls.Add(this.cmbBillFormat);
            this.pnlBillOrChallanSelection.Location = new System.Drawing.Point(336, 290);
            this.pnlBillOrChallanSelection.Name = "pnlBillOrChallanSelection";
            this.pnlBillOrChallanSelection.Size = new System.Drawing.Size(344, 61);
            this.pnlBillOrChallanSelection.TabIndex = 102;
            this.pnlBillOrChallanSelection.VisibleChanged += new System.EventHandler(this.pnlBillOrChallanSelection_VisibleChanged);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnSave.BackColor = System.Drawing.Color.Gold;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.btnSave.ForeColor = System.Drawing.Color.Black;
            this.btnSave.Location = new System.Drawing.Point(215, 11);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(101, 36);
            this.btnSave.TabIndex = 27;
            this.btnSave.Text = "Continue";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click_1);
            // 
            // cmbBillFormat
            // 
            this.cmbBillFormat.BackColor = System.Drawing.Color.Yellow;
            this.cmbBillFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBillFormat.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.cmbBillFormat.FormattingEnabled = true;
            this.cmbBillFormat.Items.AddRange(new object[] {
            "Bill + Challan",
            "Bill Only",
            "Challan Only"});
            this.cmbBillFormat.Location = new System.Drawing.Point(27, 14);
            this.cmbBillFormat.Name = "cmbBillFormat";
            this.cmbBillFormat.Size = new System.Drawing.Size(182, 32);
            this.cmbBillFormat.TabIndex = 0;
            this.cmbBillFormat.SelectionChangeCommitted += new System.EventHandler(this.cmbBillFormat_SelectionChangeCommitted);
            // 
            // pnlHeadLastBill
            // 
            this.pnlHeadLastBill.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.pnlHeadLastBill.Controls.Add(this.lblSecondFirmLastCreditTax);
            this.pnlHeadLastBill.Controls.Add(this.lblLastCreditTax2);
            this.pnlHeadLastBill.Controls.Add(this.lblSecondFirmLastCashTax);
            this.pnlHeadLastBill.Controls.Add(this.lblLasCashTax2);
            this.pnlHeadLastBill.Controls.Add(this.label10);
            this.pnlHeadLastBill.Controls.Add(this.label7);
            this.pnlHeadLastBill.Controls.Add(this.lblLasCashTax1);
            this.pnlHeadLastBill.Controls.Add(this.lblLastCreditTax1);
            this.pnlHeadLastBill.Font = new System.Drawing.Font("Verdana", 9F);
            this.pnlHeadLastBill.Location = new System.Drawing.Point(6, 31);
            this.pnlHeadLastBill.Name = "pnlHeadLastBill";
            this.pnlHeadLastBill.Size = new System.Drawing.Size(1004, 21);
            this.pnlHeadLastBill.TabIndex = 103;
            // 
            // lblSecondFirmLastCreditTax
            // 
            this.lblSecondFirmLastCreditTax.AutoSize = true;
            this.lblSecondFirmLastCreditTax.Font = new System.Drawing.Font("Verdana", 11.25F);
            this.lblSecondFirmLastCreditTax.ForeColor = System.Drawing.Color.White;
            this.lblSecondFirmLastCreditTax.Location = new System.Drawing.Point(753, 1);
            this.lblSecondFirmLastCreditTax.Name = "lblSecondFirmLastCreditTax";
            this.lblSecondFirmLastCreditTax.Size = new System.Drawing.Size(100, 18);
            this.lblSecondFirmLastCreditTax.TabIndex = 23;
            this.lblSecondFirmLastCreditTax.Text = "Last Credit :";
            // 
            // lblLastCreditTax2
            // 
            this.lblLastCreditTax2.AutoSize = true;
            this.lblLastCreditTax2.Font = new System.Drawing.Font("Verdana", 11.25F);
            this.lblLastCreditTax2.ForeColor = System.Drawing.Color.White;
            this.lblLastCreditTax2.Location = new System.Drawing.Point(858, 1);
            this.lblLastCreditTax2.Name = "lblLastCreditTax2";
            this.lblLastCreditTax2.Size = new System.Drawing.Size(38, 18);
            this.lblLastCreditTax2.TabIndex = 24;
            this.lblLastCreditTax2.Text = "......";
            // 
            // lblSecondFirmLastCashTax
            // 
            this.lblSecondFirmLastCashTax.AutoSize = true;
            this.lblSecondFirmLastCashTax.Font = new System.Drawing.Font("Verdana", 11.25F);
            this.lblSecondFirmLastCashTax.ForeColor = System.Drawing.Color.White;
            this.lblSecondFirmLastCashTax.Location = new System.Drawing.Point(250, 1);
            this.lblSecondFirmLastCashTax.Name = "lblSecondFirmLastCashTax";
            this.lblSecondFirmLastCashTax.Size = new System.Drawing.Size(93, 18);
            this.lblSecondFirmLastCashTax.TabIndex = 21;
            this.lblSecondFirmLastCashTax.Text = "Last Cash :";
            // 
            // lblLasCashTax2
            // 
            this.lblLasCashTax2.AutoSize = true;
            this.lblLasCashTax2.Font = new System.Drawing.Font("Verdana", 11.25F);
            this.lblLasCashTax2.ForeColor = System.Drawing.Color.White;
            this.lblLasCashTax2.Location = new System.Drawing.Point(348, 1);
            this.lblLasCashTax2.Name = "lblLasCashTax2";
            this.lblLasCashTax2.Size = new System.Drawing.Size(38, 18);
            this.lblLasCashTax2.TabIndex = 22;
            this.lblLasCashTax2.Text = "......";
            // 
            // pnlModifyPartyDateWise
            // 
            this.pnlModifyPartyDateWise.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.pnlModifyPartyDateWise.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlModifyPartyDateWise.Controls.Add(this.btnModifyDateWise);
            this.pnlModifyPartyDateWise.Controls.Add(this.btnModifyPartyWise);
            this.pnlModifyPartyDateWise.Location = new System.Drawing.Point(349, 223);
            this.pnlModifyPartyDateWise.Name = "pnlModifyPartyDateWise";
            this.pnlModifyPartyDateWise.Size = new System.Drawing.Size(319, 61);
            this.pnlModifyPartyDateWise.TabIndex = 104;
            this.pnlModifyPartyDateWise.VisibleChanged += new System.EventHandler(this.pnlModifyPartyDateWise_VisibleChanged);
            // 
            // btnModifyDateWise
            // 
            this.btnModifyDateWise.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnModifyDateWise.BackColor = System.Drawing.Color.Gold;
            this.btnModifyDateWise.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnModifyDateWise.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.btnModifyDateWise.ForeColor = System.Drawing.Color.Black;
            this.btnModifyDateWise.Location = new System.Drawing.Point(166, 11);
            this.btnModifyDateWise.Name = "btnModifyDateWise";
            this.btnModifyDateWise.Size = new System.Drawing.Size(120, 36);
            this.btnModifyDateWise.TabIndex = 29;
            this.btnModifyDateWise.Text = "Date Wise";
            this.btnModifyDateWise.UseVisualStyleBackColor = false;
            this.btnModifyDateWise.Click += new System.EventHandler(this.btnModifyDateWise_Click);
            this.btnModifyDateWise.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnModifyDateWise_KeyDown);
            // 
            // btnModifyPartyWise
            // 
            this.btnModifyPartyWise.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnModifyPartyWise.BackColor = System.Drawing.Color.Gold;
            this.btnModifyPartyWise.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnModifyPartyWise.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.btnModifyPartyWise.ForeColor = System.Drawing.Color.Black;
            this.btnModifyPartyWise.Location = new System.Drawing.Point(30, 11);
            this.btnModifyPartyWise.Name = "btnModifyPartyWise";
            this.btnModifyPartyWise.Size = new System.Drawing.Size(120, 36);
            this.btnModifyPartyWise.TabIndex = 28;
            this.btnModifyPartyWise.Text = "Party Wise";
            this.btnModifyPartyWise.UseVisualStyleBackColor = false;
            this.btnModifyPartyWise.Click += new System.EventHandler(this.btnModifyPartyWise_Click);
            // 
            // pnlSingleAllSeries
            // 
            this.pnlSingleAllSeries.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.pnlSingleAllSeries.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlSingleAllSeries.Controls.Add(this.btnAllSeries);
            this.pnlSingleAllSeries.Controls.Add(this.btnSingleSeries);
            this.pnlSingleAllSeries.Location = new System.Drawing.Point(330, 341);
            this.pnlSingleAllSeries.Name = "pnlSingleAllSeries";
            this.pnlSingleAllSeries.Size = new System.Drawing.Size(356, 86);
            this.pnlSingleAllSeries.TabIndex = 105;
            // 
            // btnAllSeries
            // 
            this.btnAllSeries.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnAllSeries.BackColor = System.Drawing.Color.Gold;
            this.btnAllSeries.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnAllSeries.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAllSeries.ForeColor = System.Drawing.Color.Black;
            this.btnAllSeries.Location = new System.Drawing.Point(193, 24);
            this.btnAllSeries.Name = "btnAllSeries";
            this.btnAllSeries.Size = new System.Drawing.Size(129, 36);
            this.btnAllSeries.TabIndex = 29;
            this.btnAllSeries.Text = "All Series";
            this.btnAllSeries.UseVisualStyleBackColor = false;
            this.btnAllSeries.Click += new System.EventHandler(this.btnAllSeries_Click);
            // 
            // btnSingleSeries
            // 
            this.btnSingleSeries.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnSingleSeries.BackColor = System.Drawing.Color.Gold;
            this.btnSingleSeries.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSingleSeries.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSingleSeries.ForeColor = System.Drawing.Color.Black;
            this.btnSingleSeries.Location = new System.Drawing.Point(33, 24);
            this.btnSingleSeries.Name = "btnSingleSeries";
            this.btnSingleSeries.Size = new System.Drawing.Size(143, 36);
            this.btnSingleSeries.TabIndex = 28;
            this.btnSingleSeries.Text = "Single Series";
            this.btnSingleSeries.UseVisualStyleBackColor = false;
            this.btnSingleSeries.Click += new System.EventHandler(this.btnSingleSeries_Click);
            // 
            // gridQuestion
            // 
            this.gridQuestion.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridQuestion.Location = new System.Drawing.Point(6, 125);
            this.gridQuestion.Name = "gridQuestion";
            this.gridQuestion.Size = new System.Drawing.Size(1004, 470);
            this.gridQuestion.TabIndex = 106;
            this.gridQuestion.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.gridQuestion_MouseDoubleClick);
            this.gridQuestion.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridQuestion_KeyDown);
            // 
            // pnlSalesman
            // 
            this.pnlSalesman.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.pnlSalesman.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlSalesman.Controls.Add(this.txtSalesman);
            this.pnlSalesman.Controls.Add(this.label4);
            this.pnlSalesman.Location = new System.Drawing.Point(243, 145);
            this.pnlSalesman.Name = "pnlSalesman";
            this.pnlSalesman.Size = new System.Drawing.Size(556, 61);
            this.pnlSalesman.TabIndex = 107;
            // 
            // txtSalesman
            // 
            this.txtSalesman.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSalesman.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.txtSalesman.IsRequired = false;
            this.txtSalesman.Location = new System.Drawing.Point(167, 16);
            this.txtSalesman.MaxLength = 100;
            this.txtSalesman.Name = "txtSalesman";
            this.txtSalesman.Size = new System.Drawing.Size(370, 26);
            this.txtSalesman.TabIndex = 19;
            this.txtSalesman.TextChanged += new System.EventHandler(this.txtSalesman_TextChanged);
            this.txtSalesman.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSalesman_KeyDown);
            this.txtSalesman.Leave += new System.EventHandler(this.txtSalesman_Leave);
            this.txtSalesman.Validating += new System.ComponentModel.CancelEventHandler(this.txtSalesman_Validating);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Verdana", 12F);
            this.label4.Location = new System.Drawing.Point(17, 20);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(153, 18);
            this.label4.TabIndex = 20;
            this.label4.Text = "Salesman Name :";
            // 
            // lblTotalCashSale
            // 
            this.lblTotalCashSale.AutoSize = true;
            this.lblTotalCashSale.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.lblTotalCashSale.Location = new System.Drawing.Point(890, 607);
            this.lblTotalCashSale.Name = "lblTotalCashSale";
            this.lblTotalCashSale.Size = new System.Drawing.Size(47, 18);
            this.lblTotalCashSale.TabIndex = 109;
            this.lblTotalCashSale.Text = "0.00";
            // 
            // lblTotalCashSaleNarr
            // 
            this.lblTotalCashSaleNarr.AutoSize = true;
            this.lblTotalCashSaleNarr.Font = new System.Drawing.Font("Verdana", 12F);
            this.lblTotalCashSaleNarr.ForeColor = System.Drawing.Color.Red;
            this.lblTotalCashSaleNarr.Location = new System.Drawing.Point(680, 607);
            this.lblTotalCashSaleNarr.Name = "lblTotalCashSaleNarr";
            this.lblTotalCashSaleNarr.Size = new System.Drawing.Size(199, 18);
            this.lblTotalCashSaleNarr.TabIndex = 108;
            this.lblTotalCashSaleNarr.Text = "Tot. Cash Sale On Day:";
            // 
            // pnlFooter
            // 
            this.pnlFooter.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlFooter.BackColor = System.Drawing.Color.Tan;
            this.pnlFooter.Batch = "00000";
            this.pnlFooter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlFooter.CurrentTotal = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.pnlFooter.Expiry = "00/00";
            this.pnlFooter.Font = new System.Drawing.Font("Verdana", 10.5F);
            this.pnlFooter.GradTotal = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.pnlFooter.GstRate = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.pnlFooter.Location = new System.Drawing.Point(6, 551);
            this.pnlFooter.Mrp = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.SingleQtyAmt = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.pnlFooter.Size = new System.Drawing.Size(1004, 50);
            this.pnlFooter.TabIndex = 101;
            this.pnlFooter.TotalItems = 0;
            // 
            // ucSavePnl
            // 
            this.ucSavePnl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ucSavePnl.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ucSavePnl.Font = new System.Drawing.Font("Verdana", 10.5F);
            this.ucSavePnl.Location = new System.Drawing.Point(324, 597);
            this.ucSavePnl.Name = "ucSavePnl";
            this.ucSavePnl.Size = new System.Drawing.Size(279, 41);
            this.ucSavePnl.TabIndex = 100;
            // 
            // fmSale
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(1016, 640);
            this.ControlBox = false;
            this.Controls.Add(this.lblTotalCashSale);
            this.Controls.Add(this.lblTotalCashSaleNarr);
            this.Controls.Add(this.pnlSalesman);
            this.Controls.Add(this.pnlSingleAllSeries);
            this.Controls.Add(this.lblLastVisit);
            this.Controls.Add(this.pnlModifyPartyDateWise);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.pnlHeadLastBill);
            this.Controls.Add(this.pnlBillOrChallanSelection);
            this.Controls.Add(this.pnlFooter);
            this.Controls.Add(this.ucSavePnl);
            this.Controls.Add(this.pnlHead);
            this.Controls.Add(this.gridMain);
            this.Controls.Add(this.gridQuestion);
            this.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "fmSale";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Sale";
            this.Load += new System.EventHandler(this.fmSale_Load);
            this.Shown += new System.EventHandler(this.fmSale_Shown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.fmSale_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.fmSale_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fmSale_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).EndInit();
            this.pnlHead.ResumeLayout(false);
            this.pnlHead.PerformLayout();
            this.pnlBillOrChallanSelection.ResumeLayout(false);
            this.pnlHeadLastBill.ResumeLayout(false);
            this.pnlHeadLastBill.PerformLayout();
            this.pnlModifyPartyDateWise.ResumeLayout(false);
            this.pnlSingleAllSeries.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridQuestion)).EndInit();
            this.pnlSalesman.ResumeLayout(false);
            this.pnlSalesman.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
