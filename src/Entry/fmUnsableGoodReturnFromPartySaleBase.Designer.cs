using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace GstBilling.Entry
{
	public class fmUnsableGoodReturnFromPartySaleBase : System.Windows.Forms.Form, System.Windows.Forms.IMessageFilter
	{
		private const uint WM_KEYDOWN = 256u;

		//Form overrides dispose to clean up the component list.
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			pnlHead2 = new System.Windows.Forms.Panel();
			txtPartyName = new GstBilling.CustomControl.AlfaCharTxtBox();
			label6 = new System.Windows.Forms.Label();
			txtRemark = new GstBilling.CustomControl.AlfaCharTxtBox();
			label3 = new System.Windows.Forms.Label();
			txtRpt = new GstBilling.CustomControl.AlfaCharTxtBox();
			label4 = new System.Windows.Forms.Label();
			lblLastSerialNo = new System.Windows.Forms.Label();
			label1 = new System.Windows.Forms.Label();
			dtDate = new GstBilling.CustomControl.MaskedDate();
			label2 = new System.Windows.Forms.Label();
			gridMain = new System.Windows.Forms.DataGridView();
			pnlSave = new GstBilling.UserCustomControl.ucSavePanel1();
			pnlTotalAmount = new GstBilling.UserCustomControl.ucTotalAmountPnl();
			pnlTotalItem = new GstBilling.UserCustomControl.ucTotalItemPnl();
			pnlHead2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)gridMain).BeginInit();
			SuspendLayout();
			//
			//pnlHead2
			//
			pnlHead2.BackColor = System.Drawing.Color.Gainsboro;
			pnlHead2.Controls.Add(txtPartyName);
			pnlHead2.Controls.Add(label6);
			pnlHead2.Controls.Add(txtRemark);
			pnlHead2.Controls.Add(label3);
			pnlHead2.Controls.Add(txtRpt);
			pnlHead2.Controls.Add(label4);
			pnlHead2.Controls.Add(lblLastSerialNo);
			pnlHead2.Controls.Add(label1);
			pnlHead2.Controls.Add(dtDate);
			pnlHead2.Controls.Add(label2);
			pnlHead2.Font = new System.Drawing.Font("Verdana", 10.5f);
			pnlHead2.Location = new System.Drawing.Point(53, 33);
			pnlHead2.Name = "pnlHead2";
			pnlHead2.Size = new System.Drawing.Size(925, 70);
			pnlHead2.TabIndex = 0;
			//
			//txtPartyName
			//
			txtPartyName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			txtPartyName.Font = new System.Drawing.Font("Verdana", 11.25f, System.Drawing.FontStyle.Bold);
			txtPartyName.IsRequired = true;
			txtPartyName.Location = new System.Drawing.Point(536, 5);
			txtPartyName.MaxLength = 100;
			txtPartyName.Name = "txtPartyName";
			txtPartyName.Size = new System.Drawing.Size(379, 26);
			txtPartyName.TabIndex = 2;
			txtPartyName.TextChanged += new System.EventHandler(this.txtPartyName_TextChanged);
			txtPartyName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPartyName_KeyDown);
			txtPartyName.Enter += new System.EventHandler(this.txtPartyName_Enter);
			txtPartyName.Validating += new System.ComponentModel.CancelEventHandler(this.txtPartyName_Validating);
			//
			//label6
			//
			label6.AutoSize = true;
			label6.Font = new System.Drawing.Font("Verdana", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			label6.Location = new System.Drawing.Point(470, 9);
			label6.Name = "label6";
			label6.Size = new System.Drawing.Size(63, 18);
			label6.TabIndex = 21;
			label6.Text = "Party :";
			//
			//txtRemark
			//
			txtRemark.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			txtRemark.Font = new System.Drawing.Font("Verdana", 11.25f, System.Drawing.FontStyle.Bold);
			txtRemark.IsRequired = false;
			txtRemark.Location = new System.Drawing.Point(114, 39);
			txtRemark.MaxLength = 100;
			txtRemark.Name = "txtRemark";
			txtRemark.Size = new System.Drawing.Size(332, 26);
			txtRemark.TabIndex = 3;
			txtRemark.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtRemark_KeyDown);
			//
			//label3
			//
			label3.AutoSize = true;
			label3.Font = new System.Drawing.Font("Verdana", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			label3.Location = new System.Drawing.Point(29, 43);
			label3.Name = "label3";
			label3.Size = new System.Drawing.Size(82, 18);
			label3.TabIndex = 19;
			label3.Text = "Remark :";
			//
			//txtRpt
			//
			txtRpt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			txtRpt.Font = new System.Drawing.Font("Verdana", 11.25f, System.Drawing.FontStyle.Bold);
			txtRpt.IsRequired = false;
			txtRpt.Location = new System.Drawing.Point(114, 5);
			txtRpt.MaxLength = 6;
			txtRpt.Name = "txtRpt";
			txtRpt.Size = new System.Drawing.Size(100, 26);
			txtRpt.TabIndex = 0;
			txtRpt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtRpt_KeyDown);
			txtRpt.Validating += new System.ComponentModel.CancelEventHandler(this.txtRpt_Validating);
			//
			//label4
			//
			label4.AutoSize = true;
			label4.Font = new System.Drawing.Font("Verdana", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			label4.ForeColor = System.Drawing.Color.FromArgb(Conversions.ToInteger(Conversions.ToByte(192)), Conversions.ToInteger(Conversions.ToByte(0)), Conversions.ToInteger(Conversions.ToByte(0)));
			label4.Location = new System.Drawing.Point(533, 43);
			label4.Name = "label4";
			label4.Size = new System.Drawing.Size(142, 18);
			label4.TabIndex = 18;
			label4.Text = "Last Serial No. :";
			//
			//lblLastSerialNo
			//
			lblLastSerialNo.AutoSize = true;
			lblLastSerialNo.Font = new System.Drawing.Font("Verdana", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			lblLastSerialNo.ForeColor = System.Drawing.Color.FromArgb(Conversions.ToInteger(Conversions.ToByte(192)), Conversions.ToInteger(Conversions.ToByte(0)), Conversions.ToInteger(Conversions.ToByte(0)));
			lblLastSerialNo.Location = new System.Drawing.Point(672, 43);
			lblLastSerialNo.Name = "lblLastSerialNo";
			lblLastSerialNo.Size = new System.Drawing.Size(62, 18);
			lblLastSerialNo.TabIndex = 19;
			lblLastSerialNo.Text = ".........";
			//
			//label1
			//
			label1.AutoSize = true;
			label1.Font = new System.Drawing.Font("Verdana", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			label1.Location = new System.Drawing.Point(10, 9);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(101, 18);
			label1.TabIndex = 17;
			label1.Text = "Serial No. :";
			//
			//dtDate
			//
			dtDate.CustomFormat = "dd/MM/yyyy";
			dtDate.Font = new System.Drawing.Font("Verdana", 11.25f, System.Drawing.FontStyle.Bold);
			dtDate.IsMaxMin = true;
			dtDate.Location = new System.Drawing.Point(321, 5);
			dtDate.MaxDate = new System.DateTime(2050, 1, 1, 0, 0, 0, 0);
			dtDate.MinDate = new System.DateTime(2020, 1, 1, 0, 0, 0, 0);
			dtDate.Name = "dtDate";
			dtDate.Size = new System.Drawing.Size(130, 26);
			dtDate.TabIndex = 1;
			dtDate.Validating += new System.ComponentModel.CancelEventHandler(this.dtDate_Validating);
			dtDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtDate_KeyDown);
			//
			//label2
			//
			label2.AutoSize = true;
			label2.Font = new System.Drawing.Font("Verdana", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			label2.Location = new System.Drawing.Point(258, 10);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size(60, 18);
			label2.TabIndex = 1;
			label2.Text = "Date :";
			//
			//gridMain
			//
			gridMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			gridMain.Location = new System.Drawing.Point(7, 107);
			gridMain.Name = "gridMain";
			gridMain.Size = new System.Drawing.Size(1002, 462);
			gridMain.TabIndex = 1;
			gridMain.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.gridMain_CellBeginEdit);
			gridMain.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridMain_RowEnter);
			gridMain.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.gridMain_CellFormatting);
			gridMain.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.gridMain_CellValidating);
			gridMain.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridMain_CellEndEdit);
			gridMain.RowValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridMain_RowValidated);
			gridMain.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.gridMain_EditingControlShowing);
			gridMain.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridMain_KeyDown);
			gridMain.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridMain_CellEnter);
			gridMain.SelectionChanged += new System.EventHandler(this.gridMain_SelectionChanged);
			gridMain.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridMain_KeyUp);
			gridMain.RowStateChanged += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.gridMain_RowStateChanged);
			//
			//pnlSave
			//
			pnlSave.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			pnlSave.BackColor = System.Drawing.Color.WhiteSmoke;
			pnlSave.Font = new System.Drawing.Font("Verdana", 10.5f);
			pnlSave.Location = new System.Drawing.Point(326, 573);
			pnlSave.Name = "pnlSave";
			pnlSave.Size = new System.Drawing.Size(364, 41);
			pnlSave.TabIndex = 2;
			//
			//pnlTotalAmount
			//
			pnlTotalAmount.Font = new System.Drawing.Font("Verdana", 12f);
			pnlTotalAmount.Location = new System.Drawing.Point(730, 573);
			pnlTotalAmount.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
			pnlTotalAmount.Name = "pnlTotalAmount";
			pnlTotalAmount.Size = new System.Drawing.Size(280, 27);
			pnlTotalAmount.TabIndex = 22;
			//
			//pnlTotalItem
			//
			pnlTotalItem.Font = new System.Drawing.Font("Verdana", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			pnlTotalItem.Location = new System.Drawing.Point(7, 573);
			pnlTotalItem.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
			pnlTotalItem.Name = "pnlTotalItem";
			pnlTotalItem.Size = new System.Drawing.Size(187, 27);
			pnlTotalItem.TabIndex = 21;
			//
			//fmUnsableGoodReturnFromPartySaleBase
			//
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			BackColor = System.Drawing.Color.WhiteSmoke;
			ClientSize = new System.Drawing.Size(1016, 640);
			ControlBox = false;
			Controls.Add(pnlSave);
			Controls.Add(pnlTotalAmount);
			Controls.Add(pnlTotalItem);
			Controls.Add(gridMain);
			Controls.Add(pnlHead2);
			Font = new System.Drawing.Font("Verdana", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			KeyPreview = true;
			Name = "fmUnsableGoodReturnFromPartySaleBase";
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			Text = "Un-Saleable Goods Retrun From Party";
			this.Load += new System.EventHandler(this.fmUnsableGoodReturnFromPartySaleBase_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fmUnsableGoodReturnFromPartySaleBase_KeyDown);
			pnlHead2.ResumeLayout(false);
			pnlHead2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)gridMain).EndInit();
			ResumeLayout(false);
		}

		public bool PreFilterMessage(ref System.Windows.Forms.Message m)
		{
			if (m.Msg == WM_KEYDOWN) {
				Keys keyCode = (Keys)(m.WParam.ToInt32() & Conversions.ToInteger(Keys.KeyCode));
				if ((keyCode == Keys.Down) | (keyCode == Keys.Tab) | (keyCode == Keys.Up) | (keyCode == Keys.Left) | (keyCode == Keys.Right)) {
					if (pnlProductList.Visible)
						pnlProductList.Focus();
					return false;
				}

			}
			return false;


		}


		private GstBilling.UserCustomControl.ucFirmSelectSingle pnlFirmList;
		private clsGdrFromPartySaleBaseExtension objExt = new clsGdrFromPartySaleBaseExtension();
		private GstBilling.UserCustomControl.ucFormHeaderPanel ucHeader;
		private GstBilling.DbClass.AMS objAms = new GstBilling.DbClass.AMS();
		private GstBilling.DbClass.PPT objPpt = new GstBilling.DbClass.PPT();
		private GstBilling.DbClass.SPT objSpt = new GstBilling.DbClass.SPT();
		private GstBilling.DbClass.RPT objRpt = new GstBilling.DbClass.RPT();
		private GstBilling.DbClass.PMS objPms = new GstBilling.DbClass.PMS();
		private GstBilling.DbClass.RBT objRbtPrint = new GstBilling.DbClass.RBT();

		private GstBilling.UserCustomControl.ucInteraVsInterState pnlStateSelction;

		private GstBilling.UserCustomControl.ucPartyListSimple pnlPartyList;
		private GstBilling.UserCustomControl.ucProductListSimple pnlProductList;
		private GstBilling.UserCustomControl.ucBreakageTypeList pnlBrakgTyp;
		private GstBilling.UserCustomControl.ucSaleProductListGoodsReturn pnlSaleProductList;
		private GstBilling.UserCustomControl.ucPurchaseProductListGoodsReturn pnlPurchaseProductList;
		private GstBilling.UserCustomControl.ucIsRefundList pnlIsRefund;
		private GstBilling.UserCustomControl.ucGdrFromPartyQml pnlQuestionList;
		private GstBilling.UserCustomControl.ucAlreadyExitsCommanPnl pnlAlreadyExits;
		private GstBilling.UcCommon.ucWantPrint pnlWantPrint;
		private GstBilling.UcCommon.ucPaperSize pnlPaperSize;
		private GstBilling.UserCustomControl.ucWantCN pnlWantCN;
		private GstBilling.UcCommon.ucWantPrintPdf pnlWantPrint_CN;
		private GstBilling.UcCommon.ucPaperSize pnlPaperSize_CN;

		private bool IsSave = true;
		private System.Windows.Forms.Panel pnlHead2;
		private System.Windows.Forms.Label lblLastSerialNo;
		private GstBilling.CustomControl.AlfaCharTxtBox txtRemark;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private GstBilling.CustomControl.AlfaCharTxtBox txtRpt;
		private System.Windows.Forms.Label label1;
		private GstBilling.CustomControl.MaskedDate dtDate;
		private System.Windows.Forms.Label label2;
		private GstBilling.CustomControl.AlfaCharTxtBox txtPartyName;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.DataGridView gridMain;
		private GstBilling.UserCustomControl.ucTotalAmountPnl pnlTotalAmount;
		private GstBilling.UserCustomControl.ucTotalItemPnl pnlTotalItem;
		private GstBilling.UserCustomControl.ucSavePanel1 pnlSave;

		private string LAST_RPTNO;
		private System.DateTime LAST_F_DATE;
		private int LAST_AMS_ID;
		private bool IsIgst;
		private int BNAME_ID;
		private char F_STTYPE;
		private bool IsPurchaseBased;

		public fmUnsableGoodReturnFromPartySaleBase()
		{
			InitializeComponent();
			this.gridMain.GotFocus += this.gridMain_GotFocus;
			this.gridMain.LostFocus += this.gridMain_LostFocus;
			ucHeader = new GstBilling.UserCustomControl.ucFormHeaderPanel();
			Controls.Add(ucHeader);
			ucHeader.LblTitle.Text = "Un-Salable Goods Retrun From Party";
			pnlSave.BtnSave.Click += this.BtnSave_Click;
			pnlSave.BtnRefresh.Click += this.BtnRefresh_Click;
			pnlSave.BtnClose.Click += this.BtnClose_Click;

			pnlStateSelction = new GstBilling.UserCustomControl.ucInteraVsInterState();
			pnlStateSelction.Location = new System.Drawing.Point((this.Width - pnlStateSelction.Width) / 2, (this.Height - pnlStateSelction.Height) / 2);
			Controls.Add(pnlStateSelction);
			pnlStateSelction.Hide();
			pnlStateSelction.VisibleChanged += this.pnlStateSelction_VisibleChanged;
			pnlStateSelction.BtnLocal.Click += this.BtnLocal_Click;
			pnlStateSelction.BtnExup.Click += this.BtnExup_Click;


			pnlPartyList = new GstBilling.UserCustomControl.ucPartyListSimple();
			pnlPartyList.Location = new System.Drawing.Point((this.Width - pnlPartyList.Width) / 2, (this.Height - pnlPartyList.Height) / 2);
			Controls.Add(pnlPartyList);
			pnlPartyList.ctr = txtPartyName;
			pnlPartyList.Hide();
			pnlPartyList.onItemSelect += this.pnlPartyList_onItemSelect;

			pnlProductList = new GstBilling.UserCustomControl.ucProductListSimple();
			Controls.Add(pnlProductList);
			pnlProductList.ctr = gridMain;
			pnlProductList.Hide();
			pnlProductList.onItemSelect += this.productList_onItemSelect;

			pnlBrakgTyp = new GstBilling.UserCustomControl.ucBreakageTypeList();
			pnlBrakgTyp.IsFresh = true;
			pnlBrakgTyp.Location = new System.Drawing.Point((this.Width - pnlBrakgTyp.Width) / 2, (this.Height - pnlBrakgTyp.Height) / 2);
			Controls.Add(pnlBrakgTyp);
			pnlBrakgTyp.ctr = gridMain;
			pnlBrakgTyp.onItemSelect += this.pnlBrakgTyp_onItemSelect;

			pnlSaleProductList = new GstBilling.UserCustomControl.ucSaleProductListGoodsReturn();
			pnlSaleProductList.Height = 250;
			Controls.Add(pnlSaleProductList);
			pnlSaleProductList.Location = new System.Drawing.Point((this.Width - pnlSaleProductList.Width) / 2, (this.Height - pnlSaleProductList.Height) / 2);
			pnlSaleProductList.ctr = gridMain;
			pnlSaleProductList.Hide();
			pnlSaleProductList.VisibleChanged += this.pnlSaleProductList_VisibleChanged;
			pnlSaleProductList.onItemSelect += this.pnlSaleProductList_onItemSelect;

			pnlPurchaseProductList = new GstBilling.UserCustomControl.ucPurchaseProductListGoodsReturn();
			pnlPurchaseProductList.Height = 250;
			Controls.Add(pnlPurchaseProductList);
			pnlPurchaseProductList.Location = new System.Drawing.Point((this.Width - pnlPurchaseProductList.Width) / 2, (this.Height - pnlPurchaseProductList.Height) / 2);
			pnlPurchaseProductList.ctr = gridMain;
			pnlPurchaseProductList.Hide();
			pnlPurchaseProductList.VisibleChanged += this.pnlPurchaseProductList_VisibleChanged;
			pnlPurchaseProductList.onItemSelect += this.pnlPurchaseProductList_onItemSelect;

			pnlIsRefund = new GstBilling.UserCustomControl.ucIsRefundList();
			pnlIsRefund.Location = new System.Drawing.Point((this.Width - pnlIsRefund.Width) / 2, (this.Height - pnlIsRefund.Height) / 2);
			Controls.Add(pnlIsRefund);
			pnlIsRefund.ctr = gridMain;
			pnlIsRefund.Hide();
			pnlIsRefund.onItemSelect += this.pnlIsRefund_onItemSelect;

			pnlQuestionList = new GstBilling.UserCustomControl.ucGdrFromPartyQml();
			pnlQuestionList.ctr = txtRpt;
			pnlQuestionList.Location = new System.Drawing.Point((this.Width - pnlQuestionList.Width) / 2, (this.Height - pnlQuestionList.Height) / 2);
			Controls.Add(pnlQuestionList);
			pnlQuestionList.onItemSelect += this.pnlQuestionList_onItemSelect;
			pnlQuestionList.VisibleChanged += this.pnlQuestionList_VisibleChanged;

			pnlAlreadyExits = new GstBilling.UserCustomControl.ucAlreadyExitsCommanPnl();
			pnlAlreadyExits.Title = "Goods Return Serial No. Already Exits.";
			pnlAlreadyExits.Location = new System.Drawing.Point((this.Width - pnlAlreadyExits.Width) / 2, (this.Height - pnlAlreadyExits.Height) / 2);
			Controls.Add(pnlAlreadyExits);
			pnlAlreadyExits.BtnCorrect.Click += this.AlreadyExitsBtnCorrect_Click;
			pnlAlreadyExits.BtnClose.Click += this.AlreadyExitsBtnClose_Click;
			pnlAlreadyExits.BtnDelete.Click += this.AlreadyExitsBtnDelete_Click;


			if (GstBilling.AppClass.clsStaticMember.dtFirmMain.Rows.Count > 1) {
				pnlFirmList = new GstBilling.UserCustomControl.ucFirmSelectSingle();
				pnlFirmList.Location = new System.Drawing.Point((this.Width - pnlFirmList.Width) / 2, (this.Height - pnlFirmList.Height) / 2);
				Controls.Add(pnlFirmList);
				pnlFirmList.Show();
				pnlFirmList.BringToFront();
				pnlFirmList.onItemSelect += this.pnlFirmList_onItemSelect;
			} else {
				BNAME_ID = GstBilling.AppClass.clsStaticMember.getFirmIdSingleCompany();
				F_STTYPE = GstBilling.AppClass.clsStaticMember.getFirmSttype(BNAME_ID);
				pnlStateSelction.Show();
				pnlStateSelction.BringToFront();
				rptDefaultMemberSet();
			}

			pnlWantPrint = new GstBilling.UcCommon.ucWantPrint();
			pnlWantPrint.Location = new System.Drawing.Point((this.Width - pnlWantPrint.Width) / 2, (this.Height - pnlWantPrint.Height) / 2);
			Controls.Add(pnlWantPrint);
			pnlWantPrint.Hide();
			pnlWantPrint.BtnPrintYes.Click += this.BtnPrintYes_Click;
			pnlWantPrint.BtnPrintNo.Click += this.BtnPrintNo_Click;

			pnlPaperSize = new GstBilling.UcCommon.ucPaperSize();
			pnlPaperSize.Location = new System.Drawing.Point((this.Width - pnlPaperSize.Width) / 2, (this.Height - pnlPaperSize.Height) / 2);
			Controls.Add(pnlPaperSize);
			pnlPaperSize.Hide();
			pnlPaperSize.Btn6Inch.Click += this.Btn6Inch_Click;
			pnlPaperSize.Btn8Inch.Click += this.Btn8Inch_Click;
			pnlPaperSize.Btn12Inch.Click += this.Btn12Inch_Click;

			pnlWantCN = new GstBilling.UserCustomControl.ucWantCN();
			pnlWantCN.Location = new System.Drawing.Point((this.Width - pnlWantCN.Width) / 2, (this.Height - pnlWantCN.Height) / 2);
			Controls.Add(pnlWantCN);
			pnlWantCN.Hide();
			pnlWantCN.BtnCnYes.Click += this.BtnCnYes_Click;
			pnlWantCN.BtnCnNo.Click += this.BtnCnNo_Click;

			pnlWantPrint_CN = new GstBilling.UcCommon.ucWantPrintPdf();
			pnlWantPrint_CN.Location = new System.Drawing.Point((this.Width - pnlWantPrint_CN.Width) / 2, (this.Height - pnlWantPrint_CN.Height) / 2);
			Controls.Add(pnlWantPrint_CN);
			pnlWantPrint_CN.Hide();
			pnlWantPrint_CN.BtnNotPrint.Click += this.BtnPrintNo_Click_CN;
			pnlWantPrint_CN.BtnPrint.Click += this.BtnPrintYes_Click_CN;
			pnlWantPrint_CN.BtnPdf.Click += this.BtnPdf_Click_CN;

			pnlPaperSize_CN = new GstBilling.UcCommon.ucPaperSize();
			pnlPaperSize_CN.Location = new System.Drawing.Point((this.Width - pnlPaperSize_CN.Width) / 2, (this.Height - pnlPaperSize_CN.Height) / 2);
			Controls.Add(pnlPaperSize_CN);
			pnlPaperSize_CN.Hide();
			pnlPaperSize_CN.Btn6Inch.Click += this.Btn6Inch_Click_CN;
			pnlPaperSize_CN.Btn8Inch.Click += this.Btn8Inch_Click_CN;
			pnlPaperSize_CN.Btn12Inch.Click += this.Btn12Inch_Click_CN;
		}

		private void pnlPurchaseProductList_VisibleChanged(object sender, System.EventArgs e)
		{
			if (!pnlPurchaseProductList.Visible) {
				GstBilling.AppClass.GuiExtensionMethods.Enable(this, true);
				GstBilling.AppClass.GuiExtensionMethods.Enable(pnlHead2, false);
				gridMain.Focus();
			}
		}

		private void pnlSaleProductList_VisibleChanged(object sender, System.EventArgs e)
		{
			if (!pnlSaleProductList.Visible) {
				GstBilling.AppClass.GuiExtensionMethods.Enable(this, true);
				GstBilling.AppClass.GuiExtensionMethods.Enable(pnlHead2, false);
				gridMain.Focus();
			}
		}


		private void printBill_CN(int paperSize, int noOfCopy)
		{
			GstBilling.Printing.clsCreditNotePrint prnBill = new GstBilling.Printing.clsCreditNotePrint();
			prnBill.printToPrinter(objRbtPrint, paperSize, noOfCopy);
			clearTxt();
		}

		private void BtnPdf_Click_CN(object sender, System.EventArgs e)
		{
			System.Windows.Forms.SaveFileDialog dialog = new System.Windows.Forms.SaveFileDialog();
			dialog.Filter = GstBilling.AppClass.clsFileFilter.PdfFile;
			if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
				pnlWantPrint_CN.Hide();
				GstBilling.Printing.clsCreditNotePrint printBill = new GstBilling.Printing.clsCreditNotePrint();
				System.Text.StringBuilder convertedStr = printBill.genratePrn(objRbtPrint, 12);
				GstBilling.AppClass.clsSaveFiles.savePdf(convertedStr, dialog.FileName);
				clearTxt();
			}
		}

		private void BtnPrintYes_Click_CN(object sender, System.EventArgs e)
		{
			pnlWantPrint_CN.Hide();
			pnlPaperSize_CN.Show();
			GstBilling.AppClass.GuiExtensionMethods.Enable(pnlPaperSize_CN, true);
			pnlPaperSize_CN.BringToFront();
			pnlPaperSize_CN.Btn6Inch.Focus();
		}

		private void BtnPrintNo_Click_CN(object sender, System.EventArgs e)
		{
			pnlPaperSize_CN.Hide();
			clearTxt();
		}

		private void Btn12Inch_Click_CN(object sender, System.EventArgs e)
		{
			printBill_CN(12, 1);
		}

		private void Btn8Inch_Click_CN(object sender, System.EventArgs e)
		{
			printBill_CN(8, 1);
		}

		private void Btn6Inch_Click_CN(object sender, System.EventArgs e)
		{
			printBill_CN(6, 1);
		}

		private void BtnCnNo_Click(object sender, System.EventArgs e)
		{
			pnlWantCN.Hide();
			clearTxt();
		}

		private void BtnCnYes_Click(object sender, System.EventArgs e)
		{
			pnlWantCN.Hide();

			clsDirectCN prnCn = new clsDirectCN();
			prnCn.RPT_F_RPTNO = LAST_RPTNO;
			prnCn.RPT_F_DATE = LAST_F_DATE;
			prnCn.IsIgst = IsIgst;
			prnCn.AMS_ID = LAST_AMS_ID;
			prnCn.BNAME_ID = BNAME_ID;
			objRbtPrint = prnCn.createCN();


			GstBilling.DbClass.FatEntry.clsCreditNoteFat.deleteFat(objRbtPrint);
			GstBilling.DbClass.FatEntry.clsCreditNoteFat.fatSave(objRbtPrint);


			pnlWantPrint_CN.LblMsz.Text = "What Do You Want For Credit Note-> " + objRbtPrint.F_CRNOTE.ToString() + "?";
			pnlWantPrint_CN.Show();
			GstBilling.AppClass.GuiExtensionMethods.Enable(pnlWantPrint_CN, true);
			pnlWantPrint_CN.BringToFront();
			pnlWantPrint_CN.BtnNotPrint.Focus();
		}

		private void gridMain_LostFocus(object sender, System.EventArgs e)
		{
		}

		private void gridMain_GotFocus(object sender, System.EventArgs e)
		{
		}

		private void printBill(int paperSize, int noOfCopy)
		{
			objRpt.F_RPTNO = LAST_RPTNO;

			GstBilling.Printing.clsUnsaleGoodsReciptPrint prnBill = new GstBilling.Printing.clsUnsaleGoodsReciptPrint();
			prnBill.printToPrinter(objRpt, paperSize, noOfCopy);
			if (IsWantCN()) {
				wantCnPnlShow();
			} else {
				txtRpt.Focus();
			}
		}

		private void Btn12Inch_Click(object sender, System.EventArgs e)
		{
			pnlPaperSize.Hide();
			printBill(12, 1);
		}

		private void Btn8Inch_Click(object sender, System.EventArgs e)
		{
			pnlPaperSize.Hide();
			printBill(8, 1);
		}

		private void Btn6Inch_Click(object sender, System.EventArgs e)
		{
			pnlPaperSize.Hide();
			printBill(6, 1);
		}

		private void BtnPrintNo_Click(object sender, System.EventArgs e)
		{
			pnlWantPrint.Hide();
			if (IsWantCN()) {
				wantCnPnlShow();
			} else {
				txtRpt.Focus();
			}
		}

		private void BtnPrintYes_Click(object sender, System.EventArgs e)
		{
			pnlWantPrint.Hide();
			GstBilling.AppClass.GuiExtensionMethods.Enable(pnlPaperSize, true);
			pnlPaperSize.Show();
			pnlPaperSize.BringToFront();
			pnlPaperSize.Btn6Inch.Focus();
		}
		private void wantCnPnlShow()
		{
			pnlWantCN.LblMsz.Text = "Do You Want To Create Credit Note Of " + LAST_RPTNO + "?";
			pnlWantCN.Show();
			GstBilling.AppClass.GuiExtensionMethods.Enable(pnlWantCN, true);
			pnlWantCN.BringToFront();
			pnlWantCN.BtnCnNo.Focus();
		}

		private bool IsWantCN()
		{
			GstBilling.DbClass.RPT objRpt = new GstBilling.DbClass.RPT();
			objRpt.AMS_ID = LAST_AMS_ID;
			objRpt.F_ENTRY = GstBilling.AppClass.clsRptEntryMember.F_ENTRY_GOODS_RETURN_FROM_PARTY_SALE_BASE;
			objRpt.BNAME_ID = BNAME_ID;
			objRpt.M_ID = GstBilling.AppClass.clsStaticMember.M_ID;
			objRpt.F_RPTNO = LAST_RPTNO;
			if (objRpt.coutCnOfRpt() == 0) {
				return true;
			}
			return false;
		}

		private void pnlFirmList_onItemSelect(object sender, System.EventArgs e)
		{
			ucHeader.LblTitle.Text = ucHeader.LblTitle.Text + " (" + pnlFirmList.FIRM_NAME + ")";
			F_STTYPE = pnlFirmList.F_STTYPE;
			BNAME_ID = pnlFirmList.BNAME_ID;
			GstBilling.AppClass.GuiExtensionMethods.Enable(this, false);
			GstBilling.AppClass.GuiExtensionMethods.Enable(pnlStateSelction, true);
			pnlStateSelction.Show();
			pnlStateSelction.BringToFront();
			rptDefaultMemberSet();
		}

		private void AlreadyExitsBtnDelete_Click(object sender, System.EventArgs e)
		{
			DialogResult result1 = MessageBox.Show("Are You Sure Want To Delete?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
			if (result1 == DialogResult.No)
				return;
			objRpt.F_RPTNO = txtRpt.Text;
			objRpt.get_Date_By_RptNo();
			dtDate.Value = objRpt.F_DATE;
			objRpt.get_Remark_By_RptNo();
			txtRemark.Text = objRpt.F_REMARK;

			objRpt.F_STAT = 'F';
			decimal stk = objRpt.getFreshSoldItemStk();
			if (stk > 0) {
				MessageBox.Show("Fresh Item Sold, Unable To Delete.", "Goods Return", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}

			int CNT = objRpt.getCreidtNoteItemCount();
			if (CNT > 0) {
				MessageBox.Show("Credit Note Item Exits, Unable To Delete.", "Goods Return", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			int CNT1 = objRpt.getCancelItemCount();
			if (CNT1 > 0) {
				MessageBox.Show("Cancel Item Exits, Unable To Delete.", "Goods Return", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}

			System.Data.DataTable dtRecsto = objRpt.getResctoQnt_RptNo();
			for (int i = 0; i <= dtRecsto.Rows.Count - 1; i++) {
				objPpt.F_RECSTO = Conversions.ToInteger(dtRecsto.Rows[i]["F_RECSTO"]);
				objPpt.DeletePPT_By_Recsto(); //Delete Fresh Stock
			}

			objRpt.DeleteRPT_RptNo();

			pnlAlreadyExits.Hide();
			GstBilling.AppClass.GuiExtensionMethods.Enable(this, true);
			txtRpt.Clear();
			txtPartyName.Clear();
			objAms.ID = 0;
			txtRpt.Focus();
		}

		private void AlreadyExitsBtnClose_Click(object sender, System.EventArgs e)
		{
			pnlAlreadyExits.Hide();
			GstBilling.AppClass.GuiExtensionMethods.Enable(this, true);
			txtRpt.Focus();
		}

		private void AlreadyExitsBtnCorrect_Click(object sender, System.EventArgs e)
		{
			if (objAms.ID == 0) {
				objRpt.F_RPTNO = txtRpt.Text;
				objRpt.get_AmsId_By_RptNo();
				objRpt.get_Date_By_RptNo();
				dtDate.Value = objRpt.F_DATE;
				objRpt.get_Remark_By_RptNo();
				txtRemark.Text = objRpt.F_REMARK;
				objAms.ID = objRpt.AMS_ID.Value;
				objAms.GetAMSDetailByID();
				txtPartyName.Text = objAms.A_NAME + "," + objAms.A_ADR;
			}
			fillGrid();

			IsSave = false;
			pnlAlreadyExits.Hide();
			pnlQuestionList.Hide();
			GstBilling.AppClass.GuiExtensionMethods.Enable(this, true);
			GstBilling.AppClass.GuiExtensionMethods.Enable(pnlHead2, false);
			gridMain.Focus();
			gridMain.CurrentCell = gridMain.Rows[gridMain.Rows.Count - 1].Cells["pname"];
			gridMain.BeginEdit(false);
			showGrandTotal();
		}

		private void pnlQuestionList_onItemSelect(object sender, System.EventArgs e)
		{
			try {
				GstBilling.AppClass.GuiExtensionMethods.Enable(this, false);
				txtRpt.Text = pnlQuestionList.GridQuestionMarkList.CurrentRow.Cells["RPT No."].Value.ToString();
				txtRemark.Text = pnlQuestionList.GridQuestionMarkList.CurrentRow.Cells["Remark"].Value.ToString();
				dtDate.Value = GstBilling.AppClass.clsDate.getDateFormStr_British(pnlQuestionList.GridQuestionMarkList.CurrentRow.Cells["Date"].Value.ToString());
				objRpt.F_RPTNO = txtRpt.Text;
				objRpt.get_AmsId_By_RptNo();
				objAms.ID = objRpt.AMS_ID.Value;
				objAms.GetAMSDetailByID();
				txtPartyName.Text = objAms.A_NAME + "," + objAms.A_ADR;
				txtRpt.Focus();
			} catch (Exception ex) {
				MessageBox.Show(ex.ToString());
			}
		}

		private void pnlQuestionList_VisibleChanged(object sender, System.EventArgs e)
		{
			if (!pnlQuestionList.Visible) {
				GstBilling.AppClass.GuiExtensionMethods.Enable(this, true);
				txtRpt.Focus();
			}
		}

		private void BtnClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void BtnRefresh_Click(object sender, System.EventArgs e)
		{
			clearTxt();
		}

		private void BtnSave_Click(object sender, System.EventArgs e)
		{
			gridMain.EndEdit();
			if (pnlWantPrint.Visible)
				return;
			if (string.IsNullOrEmpty(txtRpt.Text)) {
				txtRpt.Focus();
				return;
			}
			if (objAms.ID == 0) {
				txtPartyName.Focus();
				return;
			}
			if (string.IsNullOrEmpty(txtPartyName.Text)) {
				txtPartyName.Focus();
				return;
			}
			DataGridViewRow gr = gridMain.CurrentRow;
			if (gr != null && gr.Index != gridMain.Rows.Count - 1) {
				GstBilling.AppClass.GuiExtensionMethods.ShowMessage(this, "Please Complete The Row...");
				return;
			}
			if (IsSave) {
				recalculateAmount();
			}
			try {
				memberValPpt();
				memberValRpt();
			} catch {
				return;
			}
			clearTxt();
			GstBilling.AppClass.GuiExtensionMethods.Enable(pnlWantPrint, true);
			pnlWantPrint.Show();
			pnlWantPrint.BringToFront();
			pnlWantPrint.BtnPrintNo.Focus();

		}

		private void pnlPurchaseProductList_onItemSelect(object sender, System.EventArgs e)
		{
			GstBilling.AppClass.GuiExtensionMethods.Enable(this, true);
			GstBilling.AppClass.GuiExtensionMethods.Enable(pnlHead2, false);
			objExt.fillPptDetailToGrid(pnlPurchaseProductList.PPT_ID, gridMain, IsPurchaseBased, objAms.ID);
			pnlPurchaseProductList.Hide();
			gridMain.Focus();
			if (IsPurchaseBased) {
				gridMain.CurrentCell = gridMain.CurrentRow.Cells["batNo"];
			}
		}

		private void pnlIsRefund_onItemSelect(object sender, System.EventArgs e)
		{
			gridMain.Enabled = true;
			gridMain.CurrentRow.Cells["IsRefund"].Value = pnlIsRefund.SELECTED_VAL;

			objExt.gridCalculation(gridMain.CurrentRow, IsIgst);

			showGrandTotal();
		}

		private void pnlStateSelction_VisibleChanged(object sender, System.EventArgs e)
		{
			if (pnlStateSelction.Visible) {
				pnlStateSelction.BtnLocal.Focus();
			}
		}

		private void pnlSaleProductList_onItemSelect(object sender, System.EventArgs e)
		{
			objExt.fillSptDetailToGrid(pnlSaleProductList.SPT_ID, gridMain);
			pnlSaleProductList.Hide();

			pnlPurchaseProductList.fillList(objPms.ID, F_STTYPE);
			if (pnlPurchaseProductList.Visible) {
				GstBilling.AppClass.GuiExtensionMethods.Enable(pnlPurchaseProductList, true);
				pnlPurchaseProductList.GridSaleItem.Focus();
			}
		}

		private void pnlBrakgTyp_onItemSelect(object sener, System.EventArgs e)
		{
			gridMain.Enabled = true;
			gridMain.CurrentRow.Cells["typ"].Value = pnlBrakgTyp.SELECTED_VAL;
		}

		private void productList_onItemSelect(object sender, System.EventArgs e)
		{
			objPms.ID = pnlProductList.objPms.ID;
			objPms.GetPMSDetailByID();
			gridMain.CurrentRow.Cells["pname"].Value = objPms.P_NAME;
			gridMain.CurrentRow.Cells["pack"].Value = objPms.P_PACKING;
			gridMain.CurrentRow.Cells["pmsId"].Value = objPms.ID;
			pnlSaleProductList.fillList(objPms.ID, objAms.ID);

			if (pnlSaleProductList.Visible) {
				IsPurchaseBased = false;
				GstBilling.AppClass.GuiExtensionMethods.Enable(this, false);
				GstBilling.AppClass.GuiExtensionMethods.Enable(pnlSaleProductList, true);
				gridMain.CurrentCell = gridMain.CurrentRow.Cells["batNo"];
				pnlSaleProductList.GridSaleItem.Focus();
			} else {
				IsPurchaseBased = true;
				MessageBox.Show("Given Item Never Sold To This Party.", "Goods Return", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				pnlPurchaseProductList.fillList(objPms.ID, F_STTYPE);
				if (pnlPurchaseProductList.Visible) {
					GstBilling.AppClass.GuiExtensionMethods.Enable(pnlPurchaseProductList, true);
					pnlPurchaseProductList.GridSaleItem.Focus();
				} else {
					MessageBox.Show("Given Item Never Purchased.", "Goods Return", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					GstBilling.GridClass.clsGridExt.revertRowChanges(gridMain.CurrentRow, grCloned);
					gridMain.CurrentRow.Cells["pname"].Value = "";
					gridMain.CurrentRow.Cells["pack"].Value = "";
					gridMain.CurrentRow.Cells["pmsId"].Value = null;
					gridMain.Focus();
					gridMain.CurrentCell = gridMain.CurrentRow.Cells["pname"];
					gridMain.BeginEdit(true);
				}
			}
		}

		private void pnlPartyList_onItemSelect(object sender, System.EventArgs e)
		{
			objAms.ID = pnlPartyList.objAms.ID;
			objAms.GetAMSDetailByID();
			txtPartyName.Text = objAms.A_NAME + "," + objAms.A_ADR;
			txtRemark.Focus();

			if (GstBilling.AppClass.clsStaticMember.getStateCodeById(objAms.STATE_CD) == GstBilling.AppClass.clsStaticMember.STATE_CODE) {
				if (IsIgst) {
					statCodeNotMatched();
				}
			} else if (!IsIgst) {
				statCodeNotMatched();
			}
		}
		private void statCodeNotMatched()
		{
			MessageBox.Show("State Code Not Matched. Select Party Again.", "Goods Return", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			objAms.ID = 0;
			txtPartyName.Clear();
			txtPartyName.Focus();
		}

		private void BtnExup_Click(object sender, System.EventArgs e)
		{
			IsIgst = true;
			pnlStateSelction.Hide();
			GstBilling.AppClass.GuiExtensionMethods.Enable(this, true);
			txtRpt.Focus();
		}

		private void BtnLocal_Click(object sender, System.EventArgs e)
		{
			IsIgst = false;
			pnlStateSelction.Hide();
			GstBilling.AppClass.GuiExtensionMethods.Enable(this, true);
			txtRpt.Focus();
		}

		private void rptDefaultMemberSet()
		{
			pnlQuestionList.F_ENTRY = GstBilling.AppClass.clsRptEntryMember.F_ENTRY_GOODS_RETURN_FROM_PARTY_SALE_BASE;
			pnlQuestionList.M_ID = GstBilling.AppClass.clsStaticMember.M_ID;
			pnlQuestionList.BNAME_ID = BNAME_ID;

			objRpt.F_ENTRY = GstBilling.AppClass.clsRptEntryMember.F_ENTRY_GOODS_RETURN_FROM_PARTY_SALE_BASE;
			objRpt.M_ID = GstBilling.AppClass.clsStaticMember.M_ID;
			objRpt.BNAME_ID = BNAME_ID;
			showLastSerial();
		}

		private void showLastSerial()
		{
			if (!objRpt.IsSelfBrkgeFirstEntry()) {
				objRpt.F_RPTNO = objRpt.getSelfBrkgSerial();
				lblLastSerialNo.Text = objRpt.getMaxBillNo();
			}
		}
		private void fmUnsableGoodReturnFromPartySaleBase_Load(object sender, System.EventArgs e)
		{
			Application.AddMessageFilter(this);
			objExt.gridColumn(gridMain);
			if (pnlFirmList != null) {
				GstBilling.AppClass.GuiExtensionMethods.Enable(this, false);
				GstBilling.AppClass.GuiExtensionMethods.Enable(pnlFirmList, true);
			} else {
				GstBilling.AppClass.GuiExtensionMethods.Enable(this, false);
				GstBilling.AppClass.GuiExtensionMethods.Enable(pnlStateSelction, true);
			}
		}

		protected override void OnFormClosed(System.Windows.Forms.FormClosedEventArgs e)
		{
			Application.RemoveMessageFilter(this);
			base.OnFormClosed(e);
		}

		private void txtPartyName_TextChanged(object sender, System.EventArgs e)
		{
			if (txtPartyName.Text.Trim() != "") {
				pnlPartyList.fillList(txtPartyName.Text, GstBilling.EntryStaticMember.PARTY_TYPE.ALL_DEBTOR);
			} else {
				pnlPartyList.Hide();
			}
		}

		private void txtPartyName_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Down) {
				pnlPartyList.Focus();
				return;
			}

			if (e.KeyCode == Keys.Escape) {
				if (pnlPartyList.Visible) {
					pnlPartyList.Hide();
				} else {
					txtPartyName.IsRequired = false;
					this.Close();
				}
			}
		}

		private void gridMain_EditingControlShowing(object sender, System.Windows.Forms.DataGridViewEditingControlShowingEventArgs e)
		{
			System.Windows.Forms.TextBox canswim = e.Control as System.Windows.Forms.TextBox;
			if (canswim != null) {
				// We set up the event handler here instead of in initialize component.  This gives us a little more 
				// control over the handler.
				canswim.TextChanged -= this.textBox_TextChanged;
				canswim.TextChanged += this.textBox_TextChanged;
				canswim.KeyPress -= this.txtBox_KeyPress;
				canswim.KeyPress += this.txtBox_KeyPress;
			}
		}

		private void textBox_TextChanged(object sender, System.EventArgs e)
		{
			try {
				if (gridMain.CurrentCell.OwningColumn.Name == "pname") {
					if (objAms.ID != 0) {
						if (gridMain.CurrentCell.ColumnIndex == 0) {
							string str = ((System.Windows.Forms.TextBox)sender).Text.Trim();
							if (str != "") {
								pnlProductList.fillList(str);
								pnlProductList.BringToFront();
							} else {
								pnlProductList.Hide();
							}
						}
					} else {
						MessageBox.Show("Please Fill Party First.");
					}
				}
			} catch {
			}
		}

		private void txtBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (gridMain.CurrentRow == null)
				return;
			string colName = gridMain.CurrentCell.OwningColumn.Name;
			if (colName == "qnt" | colName == "rate" | colName == "mrp") {
				GstBilling.GridClass.clsGridCellValidation.decimalValueKeyPress(sender, e);
			} else if (colName == "typ") {
				GstBilling.GridClass.clsGridCellValidation.charValue_GoodsReturnType_KeyPress(sender, e);
			} else if (colName == "IsRefund") {
				GstBilling.GridClass.clsGridCellValidation.charValue_YesNO_KeyPress(sender, e);
			}
		}

		private void gridMain_CellBeginEdit(object sender, System.Windows.Forms.DataGridViewCellCancelEventArgs e)
		{
			DataGridViewRow gr = gridMain.Rows[e.RowIndex];
			if (gr == null)
				return;
			gr.Cells["isValid"].Value = 0;
			gridMain.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = GstBilling.AppClass.clsColor.CcEditingBackClr;
			gridMain.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = GstBilling.AppClass.clsColor.CcEditingForeClr;

			string colName = gridMain.Columns[e.ColumnIndex].Name;
			if (colName == "pname") {
				GstBilling.GridClass.clsGridCellFormating.setControlLocationBelowCell(gridMain, pnlProductList);
			}
		}

		private void gridMain_CellEndEdit(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			string colName = gridMain.CurrentCell.OwningColumn.Name;
			gridMain.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = GstBilling.AppClass.clsColor.CcEndEditBackClr;
			gridMain.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = GstBilling.AppClass.clsColor.CcEndEditForeClr;

			if (colName == "qnt" | colName == "rate" | colName == "free" | colName == "IsRefund" | colName == "sptDisc") {
				objExt.gridCalculation(gridMain.Rows[e.RowIndex], IsIgst);
				showGrandTotal();
			}

		}

		private void gridMain_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try {
				if (e.KeyCode == Keys.Escape) {
					if ((!pnlProductList.Visible)) {
						DialogResult result1 = MessageBox.Show("Do You Want To Escape From Entering Mode?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
						if (result1 == DialogResult.Yes) {
							BtnRefresh_Click(sender, e);
							return;
						}
					}
				} else if (e.Control && e.KeyCode == GstBilling.AppClass.clsShortKeys.Sale_RecacluateMainGrid) {
					DialogResult result1 = MessageBox.Show("Want To Re-Calculate Amount?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
					if (result1 == DialogResult.Yes) {
						recalculateAmount();
					}
				}

				if (gridMain.CurrentCell.OwningColumn.Name == "pname") {
					if (e.KeyCode == Keys.Down) {
						if (pnlProductList.Visible)
							pnlProductList.Focus();
					} else if (e.KeyCode == Keys.Up) {
						if (pnlProductList.Visible)
							pnlProductList.Focus();
					} else if (e.KeyCode == Keys.Left) {
						if (pnlProductList.Visible)
							pnlProductList.Focus();
					} else if (e.KeyCode == Keys.Right) {
						if (pnlProductList.Visible)
							pnlProductList.Focus();
					} else if (e.KeyCode == Keys.Enter) {
						if (pnlProductList.Visible)
							pnlProductList.Focus();
					} else if (e.KeyCode == Keys.Escape) {
						if (pnlProductList.Visible)
							pnlProductList.Hide();
					}
				}
			} catch {
			}
		}
		private void recalculateAmount()
		{
			DataGridViewRow gr;
			for (int i = 0; i < gridMain.Rows.Count; i++) {
				gr = gridMain.Rows[i];
				if (!(gr.Cells["pmsid"].Value == null) & !(gr.Cells["qnt"].Value == null)) {
					objExt.gridCalculation(gr, IsIgst);
				}
			}
			showGrandTotal();
		}

		private void gridMain_CellValidating(object sender, System.Windows.Forms.DataGridViewCellValidatingEventArgs e)
		{
			string colName = gridMain.CurrentCell.OwningColumn.Name;

			if (colName == "typ") {
				if (!gridMain.CurrentCell.ReadOnly & string.IsNullOrEmpty(e.FormattedValue.ToString())) {
					gridMain.Enabled = false;
					GstBilling.AppClass.GuiExtensionMethods.Enable(pnlBrakgTyp, true);
					pnlBrakgTyp.Show();
					pnlBrakgTyp.Focus();
					pnlBrakgTyp.BringToFront();
					return;
				}
			} else if (colName == "IsRefund") {
				if (!gridMain.CurrentCell.ReadOnly & string.IsNullOrEmpty(e.FormattedValue.ToString())) {
					gridMain.Enabled = false;
					GstBilling.AppClass.GuiExtensionMethods.Enable(pnlIsRefund, true);
					pnlIsRefund.Show();
					pnlIsRefund.Focus();
					pnlIsRefund.BringToFront();
					return;
				}
			} else if (colName == "sptInvDt") {
				return;
			} else if (colName == "qnt" || colName == "pname") {
				if (gridMain.IsCurrentCellInEditMode && !gridMain.CurrentCell.ReadOnly && string.IsNullOrEmpty(e.FormattedValue.ToString())) {
					gridMain.BeginEdit(true);
					e.Cancel = true;
				}
			}
		}

		private void clearTxt()
		{
			pnlWantPrint.Hide();
			pnlWantPrint_CN.Hide();
			pnlPaperSize.Hide();
			pnlPaperSize_CN.Hide();
			IsSave = true;
			showLastSerial();
			pnlTotalAmount.LblTotalAmount.Text = "0.00";
			pnlTotalItem.LblTotalItem.Text = "00";
			objAms.ID = 0;
			GstBilling.AppClass.GuiExtensionMethods.Enable(this, true);
			gridMain.Rows.Clear();
			txtRpt.Clear();
			GstBilling.AppClass.clsDate.setCurrentMasked(dtDate);
			txtPartyName.Clear();
			txtRemark.Clear();
			txtRpt.Focus();
		}

		private void showGrandTotal()
		{
			pnlTotalAmount.LblTotalAmount.Text = GstBilling.GridClass.clsGridCalculation.ColumnValue(gridMain, "amt").ToString("0.00");
			pnlTotalItem.LblTotalItem.Text = (gridMain.Rows.Count - 1).ToString();
			GstBilling.AppClass.GuiExtensionMethods.Enable(pnlTotalItem, true);
			GstBilling.AppClass.GuiExtensionMethods.Enable(pnlTotalAmount, true);
		}

		private void memberValRpt()
		{
			try {
				LAST_RPTNO = txtRpt.Text;
				LAST_F_DATE = dtDate.Value;
				LAST_AMS_ID = objAms.ID;
				objRpt.F_RPTNO = txtRpt.Text;
				objRpt.F_DATE = dtDate.Value.Date;
				objRpt.F_REMARK = txtRemark.Text;
				objRpt.F_ENTRY = GstBilling.AppClass.clsRptEntryMember.F_ENTRY_GOODS_RETURN_FROM_PARTY_SALE_BASE;
				if (IsIgst) {
					objRpt.F_STHCHAR = GstBilling.AppClass.clsRptEntryMember.F_STHCHAR_IGST;
				} else {
					objRpt.F_STHCHAR = GstBilling.AppClass.clsRptEntryMember.F_STHCHAR_LOCAL;
				}
				DataGridViewRow gr;
				for (int i = 0; i < gridMain.Rows.Count; i++) {
					gr = gridMain.Rows[i];
					if (!(gr.Cells["pmsid"].Value == null) & !(gr.Cells["qnt"].Value == null) & !(gr.Cells["typ"].Value == null)) {
						objRpt.F_CANCEL = (gr.Cells["rptCancel"].Value == null || gr.Cells["rptCancel"].Value == System.DBNull.Value) ? false : Conversions.ToBoolean(gr.Cells["rptCancel"].Value);
						objRpt.PMS_ID = Conversions.ToInteger(gr.Cells["pmsid"].Value);
						objRpt.BAT_NO = (gr.Cells["batNo"].Value == null || gr.Cells["batNo"].Value == System.DBNull.Value) ? "" : Conversions.ToString(gr.Cells["batNo"].Value);
						objRpt.S_QNT = Conversions.ToDecimal(gr.Cells["qnt"].Value);
						objRpt.F_QNT = (gr.Cells["free"].Value == null || gr.Cells["free"].Value == System.DBNull.Value) ? null : gr.Cells["free"].Value.ToString();
						objRpt.AMOUNT = System.Convert.ToDecimal(gr.Cells["amt"].Value);
						objRpt.F_DISC = (gr.Cells["sptDisc"].Value == null || gr.Cells["sptDisc"].Value == System.DBNull.Value) ? 0 : Conversions.ToDecimal(gr.Cells["sptDisc"].Value);
						objRpt.F_REATE = Conversions.ToDecimal(gr.Cells["rate"].Value);
						objRpt.F_MRP = Conversions.ToDecimal(gr.Cells["mrp"].Value);
						objRpt.F_EXP = (gr.Cells["exp"].Value == null || gr.Cells["exp"].Value == System.DBNull.Value) ? "" : Conversions.ToString(gr.Cells["exp"].Value);
						objRpt.F_STAT = gr.Cells["typ"].FormattedValue.ToString()[0];
						objRpt.F_TAX = gr.Cells["IsRefund"].Value.ToString() == "Y" ? true : false;

						objRpt.AMS_ID = Conversions.ToInteger(gr.Cells["saleAmsId"].Value);
						objRpt.F_PDISC = (gr.Cells["pptDisc"].Value == null || gr.Cells["pptDisc"].Value == System.DBNull.Value) ? 0 : Conversions.ToDecimal(gr.Cells["pptDisc"].Value);
						objRpt.F_INVNO = gr.Cells["sptInvNo"].Value == null ? "" : gr.Cells["sptInvNo"].Value.ToString();
						objRpt.F_RECSTO = gr.Cells["pptSaveRecsto"].Value == null ? 0 : Conversions.ToInteger(gr.Cells["pptSaveRecsto"].Value);
						objRpt.F_TRADE = Conversions.ToDecimal(gr.Cells["pptTrade"].Value);
						objRpt.F_PINVNO = gr.Cells["pptInvNo"].Value.ToString();
						objRpt.F_PINVDT = GstBilling.AppClass.clsDate.getDateFormStr_American(gr.Cells["pptInvDt"].Value.ToString());
						objRpt.F_DBCODE = Conversions.ToInteger(gr.Cells["pptAmsId"].Value);
						objRpt.F_PDEAL = (gr.Cells["pptDeal"].Value == null || gr.Cells["pptDeal"].Value == System.DBNull.Value) ? null : Conversions.ToString(gr.Cells["pptDeal"].Value);
						objRpt.BNAME_ID = BNAME_ID;
						objRpt.F_STRATE = Conversions.ToDecimal(gr.Cells["pptStRate"].Value);
						objRpt.F_INVDT = GstBilling.AppClass.clsDate.getDateFormStr_British(gr.Cells["sptInvDt"].Value.ToString());
						objRpt.F_TOT_AMT = Conversions.ToDecimal(gr.Cells["amt"].Value);
						if (IsIgst) {
							objRpt.F_IGSTRATE = Conversions.ToDecimal(gr.Cells["sptIgst"].Value);
							objRpt.F_IGST = Conversions.ToDecimal(gr.Cells["amtIgst"].Value);
							objRpt.F_CGSTRATE = objRpt.F_SGSTRATE = objRpt.F_CGST = objRpt.F_SGST = 0;
						} else {
							objRpt.F_CGSTRATE = Conversions.ToDecimal(gr.Cells["sptCgst"].Value);
							objRpt.F_SGSTRATE = Conversions.ToDecimal(gr.Cells["sptSgst"].Value);
							objRpt.F_CGST = Conversions.ToDecimal(gr.Cells["amtCgst"].Value);
							objRpt.F_SGST = Conversions.ToDecimal(gr.Cells["amtSgst"].Value);
							objRpt.F_IGSTRATE = objRpt.F_IGST = 0;
						}

						objRpt.F_GSTAMT = Conversions.ToDecimal(gr.Cells["amtAfterDis1"].Value);
						if (gr.Cells["F_CRNOTE"].Value == null || gr.Cells["F_CRNOTE"].Value == System.DBNull.Value) {
							objRpt.F_CRNOTE = null;
						} else {
							objRpt.F_CRNOTE = Conversions.ToInteger(gr.Cells["F_CRNOTE"].Value);
						}
						if (gr.Cells["F_CRDATE"].Value == null || gr.Cells["F_CRDATE"].Value == System.DBNull.Value) {
							objRpt.F_CRDATE = null;
						} else {
							objRpt.F_CRDATE = GstBilling.AppClass.clsDate.getDateFormStr_British(gr.Cells["F_CRDATE"].Value.ToString());
						}

						objRpt.F_HSN = gr.Cells["hsn"].Value == null ? "" : gr.Cells["hsn"].Value.ToString();
						if (gr.Cells["rptid"].Value == null) {
							if (objRpt.S_QNT != 0) {
								// Kept on the row, so a save retried after a failed row does not add it twice.
								objRpt.ID = 0;
								objRpt.SaveRPT();
								if (objRpt.ID != 0)
									gr.Cells["rptid"].Value = objRpt.ID;
							}
						} else {
							objRpt.ID = Conversions.ToInteger(gr.Cells["rptid"].Value);
							if (objRpt.S_QNT != 0) {
								objRpt.ModifyRPT();
							} else {
								objRpt.DeleteRPT();
							}
						}
					}
				}
			} catch (Exception ex) {
				MessageBox.Show(ex.ToString());
				throw;
			}
		}

		private void memberValPpt()
		{
			try {
				DataGridViewRow RowLoop;
				decimal qnt;
				for (int i = 0; i < gridMain.Rows.Count; i++) {
					RowLoop = gridMain.Rows[i];
					if (!(RowLoop.Cells["pmsid"].Value == null) & !(RowLoop.Cells["qnt"].Value == null) & !(RowLoop.Cells["typ"].Value == null)) {
						qnt = Conversions.ToDecimal(RowLoop.Cells["qnt"].Value);
						if (RowLoop.Cells["typ"].FormattedValue.ToString() == "F") {
							if (qnt > 0) {

								if (RowLoop.Cells["pptSaveRecsto"].Value == null || Conversions.ToInteger(RowLoop.Cells["pptSaveRecsto"].Value) == 0) {
									objPpt.ID = Conversions.ToInteger(RowLoop.Cells["pptId"].Value);
									objPpt.GetPPTDetailByID();
									objPpt.F_RECSTO = objPpt.getNextRecsto();
									objPpt.F_QNT13 = 0;
									objPpt.F_BQNT13 = 0;
								} else {
									objPpt.F_RECSTO = Conversions.ToInteger(RowLoop.Cells["pptSaveRecsto"].Value);
									objPpt.GetPPTDetailBy_Recsto();
								}
								objPpt.PIT_ID = null;
								objPpt.M_ID = GstBilling.AppClass.clsStaticMember.M_ID;
								objPpt.P_QNT = qnt;
								objPpt.AMOUNT = Conversions.ToDecimal(RowLoop.Cells["amt"].Value);
								objPpt.F_STTYPE = F_STTYPE;
								objPpt.F_CHALAN = GstBilling.EntryExupStaticMember.clsPptEntryMember.F_CHALAN_RETURN;
								objPpt.F_NORMAL = GstBilling.EntryExupStaticMember.clsPptEntryMember.F_NORMAL_UNSALEBLE_FRESH_GOODS_RET;
								objPpt.F_RECDT = dtDate.Value.Date;
								objPpt.PUR_QNT = qnt;
								objPpt.BAT_NO = RowLoop.Cells["batNo"].Value == null ? "" : Conversions.ToString(RowLoop.Cells["batNo"].Value);
								objPpt.F_MRP = RowLoop.Cells["mrp"].Value == null ? 0 : Conversions.ToDecimal(RowLoop.Cells["mrp"].Value);
								if (IsIgst) {
									objPpt.F_CGSTRATE = objPpt.F_CGSTAMT = objPpt.F_CGST = objPpt.F_SGSTRATE = objPpt.F_SGSTAMT = objPpt.F_SGST = 0;
									objPpt.F_IGSTAMT = Conversions.ToDecimal(RowLoop.Cells["amtAfterDis1"].Value);
									objPpt.F_IGST = Conversions.ToDecimal(RowLoop.Cells["amtIgst"].Value);
									if (objPpt.F_IGSTRATE != 0) {
										objPpt.F_CGSTRATE = objPpt.F_IGSTRATE / 2;
										objPpt.F_SGSTRATE = objPpt.F_IGSTRATE / 2;
									}
								} else {
									objPpt.F_IGSTRATE = objPpt.F_IGSTAMT = objPpt.F_IGST = 0;
									objPpt.F_CGSTAMT = Conversions.ToDecimal(RowLoop.Cells["amtAfterDis1"].Value);
									objPpt.F_SGSTAMT = Conversions.ToDecimal(RowLoop.Cells["amtAfterDis1"].Value);
									objPpt.F_CGST = Conversions.ToDecimal(RowLoop.Cells["amtCgst"].Value);
									objPpt.F_SGST = Conversions.ToDecimal(RowLoop.Cells["amtSgst"].Value);
									if (objPpt.F_CGSTRATE != 0) {
										objPpt.F_IGSTRATE = objPpt.F_CGSTRATE * 2;
									}
								}

								objPpt.F_HSN = RowLoop.Cells["hsn"].Value == null ? "" : RowLoop.Cells["hsn"].Value.ToString();

								if (RowLoop.Cells["pptSaveRecsto"].Value == null || Conversions.ToInteger(RowLoop.Cells["pptSaveRecsto"].Value) == 0) {
									objPpt.SavePPT();
									RowLoop.Cells["pptSaveRecsto"].Value = objPpt.F_RECSTO;
								} else {
									objPpt.ModifyPPT();
								}

							} else {
								if (RowLoop.Cells["pptSaveRecsto"].Value != null) {
									objPpt.F_RECSTO = Conversions.ToInteger(RowLoop.Cells["pptSaveRecsto"].Value);
									objPpt.DeletePPT_By_Recsto();
								}
							}
						} else {
							if (RowLoop.Cells["pptSaveRecsto"].Value != null) {
								objPpt.F_RECSTO = Conversions.ToInteger(RowLoop.Cells["pptSaveRecsto"].Value);
								objPpt.DeletePPT_By_Recsto();
							}
						}
					}
				}
			} catch (Exception ex) {
				MessageBox.Show(ex.ToString());
				throw;
			}
		}

		private void txtRpt_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (string.IsNullOrEmpty(txtRpt.Text.Trim())) {
				if (!objRpt.IsSelfBrkgeFirstEntry()) {
					txtRpt.Text = getNewRptNo(objRpt.getSelfBrkgSerial()[0]);
				} else {
					MessageBox.Show("Please Define Serial No.", "Goods Return", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					e.Cancel = true;
				}

			} else if (txtRpt.Text == "?") {
				gridMain.Enabled = false;
				pnlQuestionList.fillGrid();
				if (pnlQuestionList.Visible) {
					GstBilling.AppClass.GuiExtensionMethods.Enable(this, false);
					GstBilling.AppClass.GuiExtensionMethods.Enable(ucHeader, true);
					GstBilling.AppClass.GuiExtensionMethods.Enable(pnlQuestionList, true);
					pnlQuestionList.GridQuestionMarkList.Focus();
				} else {
					gridMain.Enabled = true;
					MessageBox.Show("No Record Found.", "Goods Return", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					txtRpt.Focus();
				}
			} else {
				txtRpt.Text = txtRpt.Text.ToUpper();
				if (txtRpt.Text.Length == 1) {
					if (!GstBilling.AppClass.clsRegex.IsSingleCharOrInt(txtRpt.Text)) {
						MessageBox.Show("Must Start With Single Char (A-Z/1-9).", "Goods Return", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						txtRpt.Focus();
						return;
					}

					if (objRpt.IsSelfBrkgeFirstEntry()) {
						txtRpt.Text = getNewRptNo(txtRpt.Text[0]);
					} else {
						if (txtRpt.Text == objRpt.getSelfBrkgSerial()) {
							txtRpt.Text = getNewRptNo(txtRpt.Text[0]);
						} else {
							MessageBox.Show("First Entry Will Defined Serial.", "Goods Return", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
							txtRpt.Focus();
						}
					}

				} else if (txtRpt.Text.Length == 6) {
					if (!GstBilling.AppClass.clsRegex.IsBillNumberMatchedFirstCharIntOrString(txtRpt.Text)) {
						txtRpt.Focus();
						return;
					}
					if (objRpt.IsSelfBrkgeFirstEntry()) {
						txtRpt.Text = getNewRptNo(txtRpt.Text[0]);
					} else {
						if (txtRpt.Text[0] == objRpt.getSelfBrkgSerial()[0]) {
							if (txtRpt.Text != getNewRptNo(txtRpt.Text[0])) {
								validateBillNoInDb();
							}
						} else {
							MessageBox.Show("Wrong Serial No.", "Goods Return", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
							txtRpt.Focus();
						}
					}
				} else {
					MessageBox.Show("Wrong Serial No., Length Should Be 6 Characters.", "Goods Return", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					e.Cancel = true;
				}

			}
		}

		private string getNewRptNo(char rptNo)
		{
			objRpt.F_RPTNO = rptNo.ToString();
			return GstBilling.AppClass.clsBillGenrate.getNextBillNo_StartinCharInt(objRpt.getMaxBillNo(), rptNo.ToString());
		}

		private void validateBillNoInDb()
		{
			objRpt.F_RPTNO = txtRpt.Text;
			if (objRpt.IsSelfBrkgeAlreadyExits()) {
				gridMain.Enabled = false;

				GstBilling.AppClass.GuiExtensionMethods.Enable(this, false);
				GstBilling.AppClass.GuiExtensionMethods.Enable(ucHeader, true);
				pnlAlreadyExits.Show();
				pnlAlreadyExits.BringToFront();
				GstBilling.AppClass.GuiExtensionMethods.Enable(pnlAlreadyExits, true);
				pnlAlreadyExits.BtnCorrect.Focus();
			} else {
				MessageBox.Show("Next Goods Return No. Not Matching.", "Goods Return", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				txtRpt.Clear();
				txtRpt.Focus();
			}
		}

		private void fillGrid()
		{
			gridMain.Rows.Clear();

			objRpt.F_RPTNO = txtRpt.Text;
			objRpt.F_DATE = dtDate.Value.Date;

			System.Data.DataTable dtRpt = objRpt.getAllRpt_GdrFromPartySaleBase_By_RptNo();
			if (dtRpt.Rows.Count > 0) {
				gridMain.CellValidating -= this.gridMain_CellValidating;
				DataRow dr1;
				DataGridViewRow gr;
				for (int i = 0; i <= dtRpt.Rows.Count - 1; i++) {
					gridMain.Rows.Add();
					gr = gridMain.Rows[i];
					dr1 = dtRpt.Rows[i];
					gr.Cells["rptId"].Value = dr1["ID"];
					gr.Cells["pname"].Value = dr1["P_NAME"];
					gr.Cells["pack"].Value = dr1["P_PACKING"];
					gr.Cells["pmsId"].Value = dr1["PMS_ID"];
					gr.Cells["batNo"].Value = dr1["BAT_NO"];
					gr.Cells["qnt"].Value = dr1["S_QNT"];
					gr.Cells["free"].Value = dr1["F_QNT"];
					gr.Cells["amt"].Value = dr1["AMOUNT"];
					gr.Cells["sptDisc"].Value = dr1["F_DISC"];
					gr.Cells["rate"].Value = dr1["F_REATE"];
					gr.Cells["mrp"].Value = dr1["F_MRP"];
					gr.Cells["exp"].Value = dr1["F_EXP"];
					gr.Cells["typ"].Value = dr1["F_STAT"];
					gr.Cells["IsRefund"].Value = Conversions.ToBoolean(dr1["F_TAX"]) == true ? "Y" : "N";

					gr.Cells["saleAmsId"].Value = dr1["AMS_ID"];
					gr.Cells["pptDisc"].Value = dr1["F_PDISC"];
					gr.Cells["sptInvNo"].Value = dr1["F_INVNO"];
					gr.Cells["pptSaveRecsto"].Value = dr1["F_RECSTO"];
					gr.Cells["pptTrade"].Value = dr1["F_TRADE"];
					gr.Cells["pptInvNo"].Value = dr1["F_PINVNO"];
					gr.Cells["pptInvDt"].Value = dr1["F_PINVDT"];
					gr.Cells["pptAmsId"].Value = dr1["F_DBCODE"];
					gr.Cells["pptDeal"].Value = dr1["F_PDEAL"];
					gr.Cells["pptStRate"].Value = dr1["F_STRATE"];
					gr.Cells["sptInvDt"].Value = Conversions.ToString(GstBilling.AppClass.clsDate.getDateFormStr_American(dr1["F_INVDT"].ToString()).ToString("dd/MM/yyy"));
					gr.Cells["amt"].Value = dr1["F_TOT_AMT"];
					gr.Cells["sptCgst"].Value = dr1["F_CGSTRATE"];
					gr.Cells["sptSgst"].Value = dr1["F_SGSTRATE"];
					gr.Cells["sptIgst"].Value = dr1["F_IGSTRATE"];
					gr.Cells["amtCgst"].Value = dr1["F_CGST"];
					gr.Cells["amtSgst"].Value = dr1["F_SGST"];
					gr.Cells["amtIgst"].Value = dr1["F_IGST"];
					gr.Cells["amtAfterDis1"].Value = dr1["F_GSTAMT"];
					gr.Cells["F_CRNOTE"].Value = dr1["F_CRNOTE"];
					gr.Cells["F_CRDATE"].Value = dr1["F_CRDATE"];
					gr.Cells["rptCancel"].Value = dr1["F_CANCEL"];
					if (dr1["F_STAT"].ToString() == "F") {
						objPpt.F_RECSTO = Conversions.ToInteger(dr1["F_RECSTO"]);
						gr.Cells["orgStock"].Value = objPpt.getSaleQntByRecsto();
					}

					gr.Cells["hsn"].Value = dr1["F_HSN"];

					gr.Cells["isValid"].Value = 1;
					gr.ReadOnly = true;
				}
				gridMain.PerformLayout();
				gridMain.CellValidating += this.gridMain_CellValidating;
			}
		}

		private void fmUnsableGoodReturnFromPartySaleBase_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.Control) {
				if (e.KeyCode == GstBilling.AppClass.clsShortKeys.SaveKey | e.KeyCode == Keys.End) {
					BtnSave_Click(sender, e);
					return;
				}
			}

			if (e.Control & (e.KeyCode == GstBilling.AppClass.clsShortKeys.CloseKey)) {
				BtnClose_Click(sender, e);
			}
		}

		private void gridMain_CellEnter(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			if (gridMain.Rows[e.RowIndex].ReadOnly) {
				gridMain.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
				gridMain.Rows[e.RowIndex].Selected = true;
			} else {
				gridMain.SelectionMode = DataGridViewSelectionMode.CellSelect;
			}
			if (!gridMain.Rows[e.RowIndex].ReadOnly) {
				string colName = gridMain.CurrentCell.OwningColumn.Name;
				if (colName == "qnt" | colName == "typ" | colName == "IsRefund") {
					if (string.IsNullOrEmpty(gridMain.CurrentRow.Cells["pname"].FormattedValue.ToString())) {
						gridMain.CurrentCell.ReadOnly = true;
					} else {
						gridMain.CurrentCell.ReadOnly = false;
					}
				}
				if (colName == "pname" || colName == "qnt" || colName == "typ" || colName == "IsRefund") {
					if (string.IsNullOrEmpty(gridMain.CurrentRow.Cells[colName].FormattedValue.ToString()) && !gridMain.CurrentCell.ReadOnly) {
						gridMain.BeginEdit(true);
					}
				}
			}
		}

		private void txtRpt_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape) {
				txtRpt.CausesValidation = false;
				this.Close();
			}
		}

		private void dtDate_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape) {
				dtDate.CausesValidation = false;
				this.Close();
			}
		}

		private void txtRemark_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape) {
				this.Close();
			}
		}

		private void txtPartyName_Enter(object sender, System.EventArgs e)
		{
			txtPartyName.IsRequired = true;
		}

		private void txtPartyName_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (pnlPartyList.Visible) {
				pnlPartyList.Focus();
			}
		}

		private void gridMain_RowEnter(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			DataGridViewRow gr = gridMain.Rows[e.RowIndex];
			if (gr == null)
				return;
			if (gr.Cells["rptId"].Value != null || gr.Cells["rptId"].Value != System.DBNull.Value) {
				if (grCloned == null || Conversions.ToInteger(grCloned.Cells[38].Value) != Conversions.ToInteger(gr.Cells["rptId"].Value)) {
					grCloned = GstBilling.GridClass.clsGridExt.CloneWithValues(gridMain.Rows[e.RowIndex]);
				}
			}
		}

		private void gridMain_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
		}

		private System.Windows.Forms.DataGridViewRow grCloned;

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if ((keyData == Keys.Tab)) {
				if ((gridMain.CurrentRow != null && gridMain.CurrentRow.ReadOnly)) {
					gridMain.CurrentCell = gridMain.CurrentRow.Cells["pname"];
					gridMain.CurrentRow.ReadOnly = false;
					gridMain.CurrentCell.ReadOnly = false;
					gridMain.BeginEdit(true);
					return true;
				}
				return false;
			}

			return base.ProcessCmdKey(ref msg, keyData);
		}

		private void gridMain_RowValidated(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			DataGridViewRow gr = gridMain.Rows[e.RowIndex];
			if (gr == null)
				return;
			bool IsValid = string.IsNullOrEmpty(gr.Cells["isValid"].Value as string) && Conversions.ToBoolean(gr.Cells["isValid"].Value);
			if (!pnlProductList.Visible & !pnlSaleProductList.Visible & !pnlPurchaseProductList.Visible & !pnlBrakgTyp.Visible & !pnlIsRefund.Visible) {
				if (!IsSave && IsValid == false) {
					if (grCloned.Cells[gr.Cells["rptId"].OwningColumn.Index].Value != null) {
						bool IsCnExits = true;

						if (grCloned.Cells[gr.Cells["F_CRNOTE"].OwningColumn.Index].Value == null || grCloned.Cells[gr.Cells["F_CRNOTE"].OwningColumn.Index].Value == System.DBNull.Value || string.IsNullOrEmpty(grCloned.Cells[gr.Cells["F_CRNOTE"].OwningColumn.Index].Value.ToString())) {
							IsCnExits = false;
						}

						if (IsCnExits) {
							MessageBox.Show("Credit Note Exists Of Current Item, Unable To Change", "Goods Return", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
							GstBilling.GridClass.clsGridExt.revertRowChanges(gr, grCloned);
							gr.Cells["isValid"].Value = 1;
							return;
						}

						bool IsCancel = grCloned.Cells[gr.Cells["rptCancel"].OwningColumn.Index].Value != null && Conversions.ToBoolean(grCloned.Cells[gr.Cells["rptCancel"].OwningColumn.Index].Value);
						if (IsCancel) {
							MessageBox.Show("Current Item Cancelled, Unable To Change", "Goods Return", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
							GstBilling.GridClass.clsGridExt.revertRowChanges(gr, grCloned);
							gr.Cells["isValid"].Value = 1;
							return;
						}

						bool KntClFresh = false;
						bool KntFresh = false;
						if (grCloned.Cells[gr.Cells["typ"].OwningColumn.Index].FormattedValue.ToString() == "F") {
							KntClFresh = true;
						}
						if (gr.Cells["typ"].FormattedValue.ToString() == "F") {
							KntFresh = true;
						}

						if (KntClFresh) {
							if (KntFresh) {
								//Item Code Matching
								int pmsIdCl = grCloned.Cells[gr.Cells["pmsId"].OwningColumn.Index].Value == null ? 0 : Conversions.ToInteger(grCloned.Cells[gr.Cells["pmsId"].OwningColumn.Index].Value);
								int pmsId = gr.Cells["pmsId"].Value == null ? 0 : Conversions.ToInteger(gr.Cells["pmsId"].Value);
								if (pmsIdCl != pmsId) {
									MessageBox.Show("Current Item Code Note Maching, Unable To Change.", "Goods Return", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
									GstBilling.GridClass.clsGridExt.revertRowChanges(gr, grCloned);
									gr.Cells["isValid"].Value = 1;
									return;
								}
							} else {
								MessageBox.Show("Current Item Is Fresh, Unable To Change.", "Goods Return", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
								GstBilling.GridClass.clsGridExt.revertRowChanges(gr, grCloned);
								gr.Cells["isValid"].Value = 1;
								return;
							}
						}
						//Stock Sold Or Not

						decimal soldQnt = Conversions.ToDecimal(grCloned.Cells[gr.Cells["orgStock"].OwningColumn.Index].Value);
						decimal qnt = gr.Cells["qnt"].Value == null ? 0 : Conversions.ToDecimal(gr.Cells["qnt"].Value);
						if (qnt < soldQnt) {
							MessageBox.Show("Current Item Sold, Unable To Change.", "Goods Return", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
							GstBilling.GridClass.clsGridExt.revertRowChanges(gr, grCloned);
							gr.Cells["isValid"].Value = 1;
							return;
						}
						decimal pmsIdClone = Conversions.ToInteger(grCloned.Cells[gr.Cells["pmsId"].OwningColumn.Index].Value);
						decimal pmsId1 = Conversions.ToInteger(gr.Cells["pmsId"].Value);
						if (pmsIdClone != pmsId1 && soldQnt > 0) {
							MessageBox.Show("Current Item Sold, Unable To Change.", "Goods Return", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
							GstBilling.GridClass.clsGridExt.revertRowChanges(gr, grCloned);
							gr.Cells["isValid"].Value = 1;
							return;
						}

						decimal cloneRecsto = Conversions.ToInteger(grCloned.Cells[gr.Cells["pptRecsto"].OwningColumn.Index].Value);
						if (cloneRecsto != 0 && soldQnt != 0) {
							if (gr.Cells["typ"].FormattedValue.ToString() != "F") {
								MessageBox.Show("Current Item Sold, Unable To Change.", "Goods Return", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
								GstBilling.GridClass.clsGridExt.revertRowChanges(gr, grCloned);
								gr.Cells["isValid"].Value = 1;
								return;
							}
						}
					}
				}
				gr.Cells["isValid"].Value = 1;
				gr.ReadOnly = true;
			}
		}

		private void gridMain_CellFormatting(object sender, System.Windows.Forms.DataGridViewCellFormattingEventArgs e)
		{
			string colName = gridMain.Rows[e.RowIndex].Cells[e.ColumnIndex].OwningColumn.Name;
			if (colName == "typ" || colName == "IsRefund") {
				if (e.Value != null) {
					e.Value = e.Value.ToString().ToUpper();
					e.FormattingApplied = true;
				}
			}
		}
		private void gridMain_SelectionChanged(object sender, System.EventArgs e)
		{
		}

		private void gridMain_RowStateChanged(object sender, System.Windows.Forms.DataGridViewRowStateChangedEventArgs e)
		{
		}

		private void dtDate_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (IsSave) {
				DateTime SystemDate = DateTime.Now;
				if (SystemDate.Date != dtDate.Value.Date) {
					DialogResult result1 = MessageBox.Show("System Date Not Matching, Want To Continue?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
					if (result1 == DialogResult.No) {
						e.Cancel = true;
					}
				}
			}
		}
	}
}
