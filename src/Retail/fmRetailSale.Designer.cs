using GstBilling.CustomControl;
using GstBilling.UserCustomControl;

namespace GstBilling.Retail
{
    partial class fmRetailSale
    {
        private System.Windows.Forms.DataGridView gridMain;
        private System.Windows.Forms.Panel pnlHead;
        private System.Windows.Forms.Label lblLasCashTax1;
        private System.Windows.Forms.Label label7;
        private CustomComboBox cmbInvType;
        private System.Windows.Forms.Label label9;
        private customDtTmPick dtInvDate;
        private AlfaCharTxtBox txtInvNo;
        private System.Windows.Forms.Label lblPartyPatient;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private AlfaCharTxtBox txtPartyName;
        private ucSaleFooterPnl pnlFooter;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel pnlBillOrChallanSelection;
        private System.Windows.Forms.Button btnSave;
        private CustomComboBox cmbBillFormat;
        private System.Windows.Forms.Panel pnlHeadLastBill;
        private System.Windows.Forms.Panel pnlModifyPartyDateWise;
        private System.Windows.Forms.Button btnModifyDateWise;
        private System.Windows.Forms.Button btnModifyPartyWise;
        private System.Windows.Forms.Panel pnlSingleAllSeries;
        private System.Windows.Forms.Button btnAllSeries;
        private System.Windows.Forms.Button btnSingleSeries;
        private System.Windows.Forms.DataGridView gridQuestion;
        private AlfaCharTxtBox txtDoctor;
        private System.Windows.Forms.Label lblAc;
        private AlfaCharTxtBox txtAcOf;
        private AlfaCharTxtBox txtMobile;
        private System.Windows.Forms.Label lblExpiry;

        private void InitializeComponent()
        {
            this.gridMain = new System.Windows.Forms.DataGridView();
            this.pnlHead = new System.Windows.Forms.Panel();
            this.txtAcOf = new GstBilling.CustomControl.AlfaCharTxtBox();
            this.lblAc = new System.Windows.Forms.Label();
            this.txtDoctor = new GstBilling.CustomControl.AlfaCharTxtBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbInvType = new GstBilling.CustomControl.CustomComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtPartyName = new GstBilling.CustomControl.AlfaCharTxtBox();
            this.dtInvDate = new GstBilling.CustomControl.customDtTmPick();
            this.txtInvNo = new GstBilling.CustomControl.AlfaCharTxtBox();
            this.lblPartyPatient = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtMobile = new GstBilling.CustomControl.AlfaCharTxtBox();
            this.lblLasCashTax1 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.pnlBillOrChallanSelection = new System.Windows.Forms.Panel();
            this.btnSave = new System.Windows.Forms.Button();
            this.cmbBillFormat = new GstBilling.CustomControl.CustomComboBox();
            this.pnlHeadLastBill = new System.Windows.Forms.Panel();
            this.pnlModifyPartyDateWise = new System.Windows.Forms.Panel();
            this.btnModifyDateWise = new System.Windows.Forms.Button();
            this.btnModifyPartyWise = new System.Windows.Forms.Button();
            this.pnlSingleAllSeries = new System.Windows.Forms.Panel();
            this.btnAllSeries = new System.Windows.Forms.Button();
            this.btnSingleSeries = new System.Windows.Forms.Button();
            this.gridQuestion = new System.Windows.Forms.DataGridView();
            this.lblExpiry = new System.Windows.Forms.Label();
            this.pnlFooter = new GstBilling.UserCustomControl.ucSaleFooterPnl();
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).BeginInit();
            this.pnlHead.SuspendLayout();
            this.pnlBillOrChallanSelection.SuspendLayout();
            this.pnlHeadLastBill.SuspendLayout();
            this.pnlModifyPartyDateWise.SuspendLayout();
            this.pnlSingleAllSeries.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridQuestion)).BeginInit();
            this.SuspendLayout();
            // 
            // gridMain
            // 
            this.gridMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridMain.Location = new System.Drawing.Point(6, 135);
            this.gridMain.Name = "gridMain";
            this.gridMain.Size = new System.Drawing.Size(1004, 424);
            this.gridMain.TabIndex = 99;
            this.gridMain.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridMain_CellValueChanged);
            this.gridMain.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.gridMain_CellBeginEdit);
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
            this.pnlHead.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(236)))), ((int)(((byte)(201)))));
            this.pnlHead.Controls.Add(this.txtAcOf);
            this.pnlHead.Controls.Add(this.lblAc);
            this.pnlHead.Controls.Add(this.txtDoctor);
            this.pnlHead.Controls.Add(this.label3);
            this.pnlHead.Controls.Add(this.cmbInvType);
            this.pnlHead.Controls.Add(this.label9);
            this.pnlHead.Controls.Add(this.txtPartyName);
            this.pnlHead.Controls.Add(this.dtInvDate);
            this.pnlHead.Controls.Add(this.txtInvNo);
            this.pnlHead.Controls.Add(this.lblPartyPatient);
            this.pnlHead.Controls.Add(this.label2);
            this.pnlHead.Controls.Add(this.label1);
            this.pnlHead.Controls.Add(this.txtMobile);
            this.pnlHead.Font = new System.Drawing.Font("Verdana", 10.5F);
            this.pnlHead.Location = new System.Drawing.Point(6, 53);
            this.pnlHead.Name = "pnlHead";
            this.pnlHead.Size = new System.Drawing.Size(1004, 76);
            this.pnlHead.TabIndex = 0;
            // 
            // txtAcOf
            // 
            this.txtAcOf.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAcOf.Font = new System.Drawing.Font("Verdana", 12F);
            this.txtAcOf.IsRequired = true;
            this.txtAcOf.Location = new System.Drawing.Point(508, 42);
            this.txtAcOf.MaxLength = 100;
            this.txtAcOf.Name = "txtAcOf";
            this.txtAcOf.Size = new System.Drawing.Size(330, 27);
            this.txtAcOf.TabIndex = 6;
            this.txtAcOf.TextChanged += new System.EventHandler(this.txtAcOf_TextChanged);
            this.txtAcOf.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtAcOf_KeyDown);
            this.txtAcOf.Enter += new System.EventHandler(this.txtAcOf_Enter);
            this.txtAcOf.Validating += new System.ComponentModel.CancelEventHandler(this.txtAcOf_Validating);
            // 
            // lblAc
            // 
            this.lblAc.AutoSize = true;
            this.lblAc.Font = new System.Drawing.Font("Verdana", 12F);
            this.lblAc.Location = new System.Drawing.Point(458, 46);
            this.lblAc.Name = "lblAc";
            this.lblAc.Size = new System.Drawing.Size(47, 18);
            this.lblAc.TabIndex = 21;
            this.lblAc.Text = "A/c :";
            // 
            // txtDoctor
            // 
            this.txtDoctor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDoctor.Font = new System.Drawing.Font("Verdana", 12F);
            this.txtDoctor.IsRequired = false;
            this.txtDoctor.Location = new System.Drawing.Point(80, 42);
            this.txtDoctor.MaxLength = 100;
            this.txtDoctor.Name = "txtDoctor";
            this.txtDoctor.Size = new System.Drawing.Size(322, 27);
            this.txtDoctor.TabIndex = 5;
            this.txtDoctor.TextChanged += new System.EventHandler(this.txtDoctor_TextChanged);
            this.txtDoctor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDoctor_KeyDown);
            this.txtDoctor.Enter += new System.EventHandler(this.txtDoctor_Enter);
            this.txtDoctor.Validating += new System.ComponentModel.CancelEventHandler(this.txtDoctor_Validating);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Verdana", 12F);
            this.label3.Location = new System.Drawing.Point(3, 46);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(74, 18);
            this.label3.TabIndex = 20;
            this.label3.Text = "Doctor :";
            // 
            // cmbInvType
            // 
            this.cmbInvType.BackColor = System.Drawing.Color.Yellow;
            this.cmbInvType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInvType.Font = new System.Drawing.Font("Verdana", 12F);
            this.cmbInvType.FormattingEnabled = true;
            this.cmbInvType.Location = new System.Drawing.Point(508, 8);
            this.cmbInvType.Name = "cmbInvType";
            this.cmbInvType.Size = new System.Drawing.Size(93, 26);
            this.cmbInvType.TabIndex = 2;
            this.cmbInvType.Validating += new System.ComponentModel.CancelEventHandler(this.cmbInvType_Validating);
            this.cmbInvType.SelectionChangeCommitted += new System.EventHandler(this.cmbInvType_SelectionChangeCommitted);
            this.cmbInvType.SelectedIndexChanged += new System.EventHandler(this.cmbInvType_SelectedIndexChanged);
            this.cmbInvType.SelectedValueChanged += new System.EventHandler(this.cmbInvType_SelectedValueChanged);
            this.cmbInvType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbInvType_KeyDown);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Verdana", 12F);
            this.label9.Location = new System.Drawing.Point(413, 12);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(90, 18);
            this.label9.TabIndex = 14;
            this.label9.Text = "Bill Type :";
            // 
            // txtPartyName
            // 
            this.txtPartyName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPartyName.Font = new System.Drawing.Font("Verdana", 12F);
            this.txtPartyName.IsRequired = false;
            this.txtPartyName.Location = new System.Drawing.Point(700, 8);
            this.txtPartyName.MaxLength = 100;
            this.txtPartyName.Name = "txtPartyName";
            this.txtPartyName.Size = new System.Drawing.Size(299, 27);
            this.txtPartyName.TabIndex = 3;
            this.txtPartyName.TextChanged += new System.EventHandler(this.txtPartyName_TextChanged);
            this.txtPartyName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPartyName_KeyDown);
            this.txtPartyName.Enter += new System.EventHandler(this.txtPartyName_Enter);
            this.txtPartyName.Validating += new System.ComponentModel.CancelEventHandler(this.txtPartyName_Validating);
            // 
            // dtInvDate
            // 
            this.dtInvDate.CustomFormat = "dd/MM/yyyy";
            this.dtInvDate.Font = new System.Drawing.Font("Verdana", 12F);
            this.dtInvDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtInvDate.IsMaxMin = true;
            this.dtInvDate.Location = new System.Drawing.Point(80, 8);
            this.dtInvDate.MaxDate = new System.DateTime(2018, 1, 1, 0, 0, 0, 0);
            this.dtInvDate.MinDate = new System.DateTime(2018, 1, 1, 0, 0, 0, 0);
            this.dtInvDate.Name = "dtInvDate";
            this.dtInvDate.Size = new System.Drawing.Size(134, 27);
            this.dtInvDate.TabIndex = 0;
            this.dtInvDate.Value = new System.DateTime(2018, 1, 1, 0, 0, 0, 0);
            this.dtInvDate.Validating += new System.ComponentModel.CancelEventHandler(this.dtInvDate_Validating);
            this.dtInvDate.Enter += new System.EventHandler(this.dtInvDate_Enter);
            this.dtInvDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtInvDate_KeyDown);
            // 
            // txtInvNo
            // 
            this.txtInvNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtInvNo.Font = new System.Drawing.Font("Verdana", 12F);
            this.txtInvNo.IsRequired = false;
            this.txtInvNo.Location = new System.Drawing.Point(300, 8);
            this.txtInvNo.MaxLength = 10;
            this.txtInvNo.Name = "txtInvNo";
            this.txtInvNo.Size = new System.Drawing.Size(102, 27);
            this.txtInvNo.TabIndex = 1;
            this.txtInvNo.TextChanged += new System.EventHandler(this.txtInvNo_TextChanged);
            this.txtInvNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtInvNo_KeyDown);
            this.txtInvNo.Validating += new System.ComponentModel.CancelEventHandler(this.txtInvNo_Validating);
            // 
            // lblPartyPatient
            // 
            this.lblPartyPatient.Font = new System.Drawing.Font("Verdana", 12F);
            this.lblPartyPatient.Location = new System.Drawing.Point(601, 12);
            this.lblPartyPatient.Name = "lblPartyPatient";
            this.lblPartyPatient.Size = new System.Drawing.Size(97, 18);
            this.lblPartyPatient.TabIndex = 5;
            this.lblPartyPatient.Text = "  Party :";
            this.lblPartyPatient.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Verdana", 12F);
            this.label2.Location = new System.Drawing.Point(17, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 18);
            this.label2.TabIndex = 1;
            this.label2.Text = "Date :";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 12F);
            this.label1.Location = new System.Drawing.Point(216, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(81, 18);
            this.label1.TabIndex = 0;
            this.label1.Text = "Bill No. :";
            // 
            // txtMobile
            // 
            this.txtMobile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMobile.Font = new System.Drawing.Font("Verdana", 12F);
            this.txtMobile.IsRequired = false;
            this.txtMobile.Location = new System.Drawing.Point(700, 8);
            this.txtMobile.MaxLength = 100;
            this.txtMobile.Name = "txtMobile";
            this.txtMobile.Size = new System.Drawing.Size(122, 27);
            this.txtMobile.TabIndex = 4;
            this.txtMobile.VisibleChanged += new System.EventHandler(this.txtPatient_VisibleChanged);
            this.txtMobile.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPatient_KeyDown);
            this.txtMobile.Enter += new System.EventHandler(this.txtPatient_Enter);
            this.txtMobile.Validating += new System.ComponentModel.CancelEventHandler(this.txtPatient_Validating);
            // 
            // lblLasCashTax1
            // 
            this.lblLasCashTax1.AutoSize = true;
            this.lblLasCashTax1.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLasCashTax1.ForeColor = System.Drawing.Color.Blue;
            this.lblLasCashTax1.Location = new System.Drawing.Point(118, 2);
            this.lblLasCashTax1.Name = "lblLasCashTax1";
            this.lblLasCashTax1.Size = new System.Drawing.Size(38, 18);
            this.lblLasCashTax1.TabIndex = 18;
            this.lblLasCashTax1.Text = "......";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(6, 2);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(106, 18);
            this.label7.TabIndex = 17;
            this.label7.Text = "Last Bill No. :";
            // 
            // pnlBillOrChallanSelection
            // 
            this.pnlBillOrChallanSelection.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(236)))), ((int)(((byte)(201)))));
            this.pnlBillOrChallanSelection.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlBillOrChallanSelection.Controls.Add(this.btnSave);
            this.pnlBillOrChallanSelection.Controls.Add(this.cmbBillFormat);
            this.pnlBillOrChallanSelection.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlBillOrChallanSelection.Location = new System.Drawing.Point(348, 290);
            this.pnlBillOrChallanSelection.Name = "pnlBillOrChallanSelection";
            this.pnlBillOrChallanSelection.Size = new System.Drawing.Size(321, 61);
            this.pnlBillOrChallanSelection.TabIndex = 102;
            this.pnlBillOrChallanSelection.VisibleChanged += new System.EventHandler(this.pnlBillOrChallanSelection_VisibleChanged);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnSave.BackColor = System.Drawing.Color.Gold;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSave.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.ForeColor = System.Drawing.Color.Black;
            this.btnSave.Location = new System.Drawing.Point(190, 13);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(104, 32);
            this.btnSave.TabIndex = 27;
            this.btnSave.Text = "Continue";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click_1);
            // 
            // cmbBillFormat
            // 
            this.cmbBillFormat.BackColor = System.Drawing.Color.Yellow;
            this.cmbBillFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBillFormat.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbBillFormat.FormattingEnabled = true;
            this.cmbBillFormat.Items.AddRange(new object[] {
            "Bill + Challan",
            "Bill Only",
            "Challan Only"});
            this.cmbBillFormat.Location = new System.Drawing.Point(24, 16);
            this.cmbBillFormat.Name = "cmbBillFormat";
            this.cmbBillFormat.Size = new System.Drawing.Size(151, 26);
            this.cmbBillFormat.TabIndex = 0;
            this.cmbBillFormat.SelectionChangeCommitted += new System.EventHandler(this.cmbBillFormat_SelectionChangeCommitted);
            // 
            // pnlHeadLastBill
            // 
            this.pnlHeadLastBill.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(236)))), ((int)(((byte)(201)))));
            this.pnlHeadLastBill.Controls.Add(this.label7);
            this.pnlHeadLastBill.Controls.Add(this.lblLasCashTax1);
            this.pnlHeadLastBill.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlHeadLastBill.Location = new System.Drawing.Point(6, 33);
            this.pnlHeadLastBill.Name = "pnlHeadLastBill";
            this.pnlHeadLastBill.Size = new System.Drawing.Size(1004, 21);
            this.pnlHeadLastBill.TabIndex = 103;
            // 
            // pnlModifyPartyDateWise
            // 
            this.pnlModifyPartyDateWise.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(236)))), ((int)(((byte)(201)))));
            this.pnlModifyPartyDateWise.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlModifyPartyDateWise.Controls.Add(this.btnModifyDateWise);
            this.pnlModifyPartyDateWise.Controls.Add(this.btnModifyPartyWise);
            this.pnlModifyPartyDateWise.Location = new System.Drawing.Point(311, 223);
            this.pnlModifyPartyDateWise.Name = "pnlModifyPartyDateWise";
            this.pnlModifyPartyDateWise.Size = new System.Drawing.Size(395, 61);
            this.pnlModifyPartyDateWise.TabIndex = 104;
            this.pnlModifyPartyDateWise.VisibleChanged += new System.EventHandler(this.pnlModifyPartyDateWise_VisibleChanged);
            // 
            // btnModifyDateWise
            // 
            this.btnModifyDateWise.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnModifyDateWise.BackColor = System.Drawing.Color.Gold;
            this.btnModifyDateWise.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnModifyDateWise.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnModifyDateWise.ForeColor = System.Drawing.Color.Black;
            this.btnModifyDateWise.Location = new System.Drawing.Point(238, 13);
            this.btnModifyDateWise.Name = "btnModifyDateWise";
            this.btnModifyDateWise.Size = new System.Drawing.Size(138, 32);
            this.btnModifyDateWise.TabIndex = 29;
            this.btnModifyDateWise.Text = "Date Wise";
            this.btnModifyDateWise.UseVisualStyleBackColor = false;
            this.btnModifyDateWise.Click += new System.EventHandler(this.btnModifyDateWise_Click);
            // 
            // btnModifyPartyWise
            // 
            this.btnModifyPartyWise.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnModifyPartyWise.BackColor = System.Drawing.Color.Gold;
            this.btnModifyPartyWise.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnModifyPartyWise.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnModifyPartyWise.ForeColor = System.Drawing.Color.Black;
            this.btnModifyPartyWise.Location = new System.Drawing.Point(16, 13);
            this.btnModifyPartyWise.Name = "btnModifyPartyWise";
            this.btnModifyPartyWise.Size = new System.Drawing.Size(204, 32);
            this.btnModifyPartyWise.TabIndex = 28;
            this.btnModifyPartyWise.Text = "Patient Mob./Name";
            this.btnModifyPartyWise.UseVisualStyleBackColor = false;
            this.btnModifyPartyWise.Click += new System.EventHandler(this.btnModifyPartyWise_Click);
            // 
            // pnlSingleAllSeries
            // 
            this.pnlSingleAllSeries.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(236)))), ((int)(((byte)(201)))));
            this.pnlSingleAllSeries.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlSingleAllSeries.Controls.Add(this.btnAllSeries);
            this.pnlSingleAllSeries.Controls.Add(this.btnSingleSeries);
            this.pnlSingleAllSeries.Location = new System.Drawing.Point(348, 366);
            this.pnlSingleAllSeries.Name = "pnlSingleAllSeries";
            this.pnlSingleAllSeries.Size = new System.Drawing.Size(321, 61);
            this.pnlSingleAllSeries.TabIndex = 105;
            // 
            // btnAllSeries
            // 
            this.btnAllSeries.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnAllSeries.BackColor = System.Drawing.Color.Gold;
            this.btnAllSeries.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnAllSeries.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAllSeries.ForeColor = System.Drawing.Color.Black;
            this.btnAllSeries.Location = new System.Drawing.Point(166, 13);
            this.btnAllSeries.Name = "btnAllSeries";
            this.btnAllSeries.Size = new System.Drawing.Size(129, 32);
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
            this.btnSingleSeries.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSingleSeries.ForeColor = System.Drawing.Color.Black;
            this.btnSingleSeries.Location = new System.Drawing.Point(24, 13);
            this.btnSingleSeries.Name = "btnSingleSeries";
            this.btnSingleSeries.Size = new System.Drawing.Size(129, 32);
            this.btnSingleSeries.TabIndex = 28;
            this.btnSingleSeries.Text = "Single Series";
            this.btnSingleSeries.UseVisualStyleBackColor = false;
            this.btnSingleSeries.Click += new System.EventHandler(this.btnSingleSeries_Click);
            // 
            // gridQuestion
            // 
            this.gridQuestion.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridQuestion.Location = new System.Drawing.Point(6, 135);
            this.gridQuestion.Name = "gridQuestion";
            this.gridQuestion.Size = new System.Drawing.Size(1004, 470);
            this.gridQuestion.TabIndex = 106;
            this.gridQuestion.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.gridQuestion_MouseDoubleClick);
            this.gridQuestion.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridQuestion_KeyDown);
            // 
            // lblExpiry
            // 
            this.lblExpiry.BackColor = System.Drawing.Color.White;
            this.lblExpiry.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExpiry.ForeColor = System.Drawing.Color.DeepPink;
            this.lblExpiry.Location = new System.Drawing.Point(220, 615);
            this.lblExpiry.Name = "lblExpiry";
            this.lblExpiry.Size = new System.Drawing.Size(577, 25);
            this.lblExpiry.TabIndex = 107;
            this.lblExpiry.Text = "..................................";
            this.lblExpiry.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblExpiry.Visible = false;
            // 
            // pnlFooter
            // 
            this.pnlFooter.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlFooter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(236)))), ((int)(((byte)(201)))));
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
            this.pnlFooter.Location = new System.Drawing.Point(6, 561);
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
            // fmRetailSale
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(1016, 640);
            this.ControlBox = false;
            this.Controls.Add(this.lblExpiry);
            this.Controls.Add(this.pnlSingleAllSeries);
            this.Controls.Add(this.pnlModifyPartyDateWise);
            this.Controls.Add(this.pnlHeadLastBill);
            this.Controls.Add(this.pnlBillOrChallanSelection);
            this.Controls.Add(this.pnlFooter);
            this.Controls.Add(this.pnlHead);
            this.Controls.Add(this.gridMain);
            this.Controls.Add(this.gridQuestion);
            this.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "fmRetailSale";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Sale";
            this.Load += new System.EventHandler(this.fmSale_Load);
            this.Shown += new System.EventHandler(this.fmSale_Shown);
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
            this.ResumeLayout(false);
        }
    }
}
