using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.Properties;
namespace GstBilling.Inventory
{
	partial class fmShortListII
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
			if (disposing && (components != null)) {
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
			this.gridMain = new System.Windows.Forms.DataGridView();
			this.pnlHead = new System.Windows.Forms.Panel();
			this.label5 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.btnSave = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.lblTotal = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.lnkSettings = new System.Windows.Forms.LinkLabel();
			this.pnlSettings = new System.Windows.Forms.Panel();
			this.chkSaleOnly = new System.Windows.Forms.CheckBox();
			this.chkPurchaseDetail = new System.Windows.Forms.CheckBox();
			this.txtMfd = new GstBilling.CustomControl.AlfaCharTxtBox();
			this.txtStockDays = new GstBilling.CustomControl.IntTextBox();
			this.txtSaleDay = new GstBilling.CustomControl.AlfaCharTxtBox();
			((System.ComponentModel.ISupportInitialize)(this.gridMain)).BeginInit();
			this.pnlHead.SuspendLayout();
			this.pnlSettings.SuspendLayout();
			this.SuspendLayout();
			// 
			// gridMain
			// 
			this.gridMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.gridMain.Location = new System.Drawing.Point(6, 80);
			this.gridMain.Name = "gridMain";
			this.gridMain.Size = new System.Drawing.Size(1004, 518);
			this.gridMain.TabIndex = 1;
			this.gridMain.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridMain_CellValueChanged);
			this.gridMain.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridMain_CellContentClick);
			// 
			// pnlHead
			// 
			this.pnlHead.BackColor = System.Drawing.Color.WhiteSmoke;
			this.pnlHead.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlHead.Controls.Add(this.txtMfd);
			this.pnlHead.Controls.Add(this.txtStockDays);
			this.pnlHead.Controls.Add(this.label5);
			this.pnlHead.Controls.Add(this.label3);
			this.pnlHead.Controls.Add(this.txtSaleDay);
			this.pnlHead.Controls.Add(this.label1);
			this.pnlHead.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.pnlHead.Location = new System.Drawing.Point(6, 38);
			this.pnlHead.Name = "pnlHead";
			this.pnlHead.Size = new System.Drawing.Size(1004, 41);
			this.pnlHead.TabIndex = 0;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(757, 10);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(96, 18);
			this.label5.TabIndex = 114;
			this.label5.Text = "Company :";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(413, 10);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(266, 18);
			this.label3.TabIndex = 5;
			this.label3.Text = "Total No. of Days for Stocking :";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(4, 11);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(319, 18);
			this.label1.TabIndex = 3;
			this.label1.Text = "How Many Days of Sale To Calculate :";
			// 
			// btnSave
			// 
			this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
			this.btnSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
			this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnSave.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.btnSave.ForeColor = System.Drawing.Color.Black;
			this.btnSave.Location = new System.Drawing.Point(428, 602);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(65, 29);
			this.btnSave.TabIndex = 2;
			this.btnSave.Text = "Save";
			this.btnSave.UseVisualStyleBackColor = false;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnClose
			// 
			this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
			this.btnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
			this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnClose.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnClose.ForeColor = System.Drawing.Color.Black;
			this.btnClose.Location = new System.Drawing.Point(524, 602);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(65, 29);
			this.btnClose.TabIndex = 3;
			this.btnClose.Text = "Close";
			this.btnClose.UseVisualStyleBackColor = false;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// lblTotal
			// 
			this.lblTotal.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTotal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
			this.lblTotal.Location = new System.Drawing.Point(877, 602);
			this.lblTotal.Name = "lblTotal";
			this.lblTotal.Size = new System.Drawing.Size(132, 22);
			this.lblTotal.TabIndex = 109;
			this.lblTotal.Text = "0.00";
			this.lblTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
			this.label8.Location = new System.Drawing.Point(670, 602);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(201, 23);
			this.label8.TabIndex = 108;
			this.label8.Text = "Estimated Amount :";
			// 
			// lnkSettings
			// 
			this.lnkSettings.AutoSize = true;
			this.lnkSettings.Location = new System.Drawing.Point(6, 602);
			this.lnkSettings.Name = "lnkSettings";
			this.lnkSettings.Size = new System.Drawing.Size(68, 18);
			this.lnkSettings.TabIndex = 110;
			this.lnkSettings.TabStop = true;
			this.lnkSettings.Text = "Settings";
			this.lnkSettings.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkSettings_LinkClicked);
			// 
			// pnlSettings
			// 
			this.pnlSettings.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlSettings.Controls.Add(this.chkPurchaseDetail);
			this.pnlSettings.Controls.Add(this.chkSaleOnly);
			this.pnlSettings.Location = new System.Drawing.Point(244, 258);
			this.pnlSettings.Name = "pnlSettings";
			this.pnlSettings.Size = new System.Drawing.Size(528, 63);
			this.pnlSettings.TabIndex = 111;
			// 
			// chkSaleOnly
			// 
			this.chkSaleOnly.AutoSize = true;
			this.chkSaleOnly.Location = new System.Drawing.Point(65, 21);
			this.chkSaleOnly.Name = "chkSaleOnly";
			this.chkSaleOnly.Size = new System.Drawing.Size(159, 22);
			this.chkSaleOnly.TabIndex = 0;
			this.chkSaleOnly.Text = "Sold Product Only";
			this.chkSaleOnly.UseVisualStyleBackColor = true;
			this.chkSaleOnly.CheckedChanged += new System.EventHandler(this.chkSaleOnly_CheckedChanged);
			// 
			// chkPurchaseDetail
			// 
			this.chkPurchaseDetail.AutoSize = true;
			this.chkPurchaseDetail.Location = new System.Drawing.Point(274, 21);
			this.chkPurchaseDetail.Name = "chkPurchaseDetail";
			this.chkPurchaseDetail.Size = new System.Drawing.Size(187, 22);
			this.chkPurchaseDetail.TabIndex = 1;
			this.chkPurchaseDetail.Text = "Purchase Detail Show";
			this.chkPurchaseDetail.UseVisualStyleBackColor = true;
			this.chkPurchaseDetail.CheckedChanged += new System.EventHandler(this.chkPurchaseDetail_CheckedChanged);
			this.chkPurchaseDetail.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chkPurchaseDetail_KeyDown);
			// 
			// txtMfd
			// 
			this.txtMfd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtMfd.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
			this.txtMfd.IsRequired = false;
			this.txtMfd.Location = new System.Drawing.Point(858, 6);
			this.txtMfd.MaxLength = 50;
			this.txtMfd.Name = "txtMfd";
			this.txtMfd.Size = new System.Drawing.Size(140, 26);
			this.txtMfd.TabIndex = 2;
			this.txtMfd.Validating += new System.ComponentModel.CancelEventHandler(this.txtMfd_Validating);
			// 
			// txtStockDays
			// 
			this.txtStockDays.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtStockDays.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
			this.txtStockDays.IsRequired = true;
			this.txtStockDays.Location = new System.Drawing.Point(684, 6);
			this.txtStockDays.MaxLength = 3;
			this.txtStockDays.Name = "txtStockDays";
			this.txtStockDays.Size = new System.Drawing.Size(46, 26);
			this.txtStockDays.TabIndex = 1;
			this.txtStockDays.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtStockDays_KeyDown);
			// 
			// txtSaleDay
			// 
			this.txtSaleDay.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtSaleDay.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
			this.txtSaleDay.IsRequired = true;
			this.txtSaleDay.Location = new System.Drawing.Point(328, 6);
			this.txtSaleDay.MaxLength = 3;
			this.txtSaleDay.Name = "txtSaleDay";
			this.txtSaleDay.Size = new System.Drawing.Size(59, 26);
			this.txtSaleDay.TabIndex = 0;
			this.txtSaleDay.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSaleDay_KeyDown);
			// 
			// fmShortListII
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.ClientSize = new System.Drawing.Size(1016, 640);
			this.ControlBox = false;
			this.Controls.Add(this.pnlSettings);
			this.Controls.Add(this.lnkSettings);
			this.Controls.Add(this.lblTotal);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.gridMain);
			this.Controls.Add(this.pnlHead);
			this.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.KeyPreview = true;
			this.Name = "fmShortListII";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Short List II";
			this.Load += new System.EventHandler(this.fmShortListII_Load);
			this.Shown += new System.EventHandler(this.fmShortListII_Shown);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fmShortListII_KeyDown);
			((System.ComponentModel.ISupportInitialize)(this.gridMain)).EndInit();
			this.pnlHead.ResumeLayout(false);
			this.pnlHead.PerformLayout();
			this.pnlSettings.ResumeLayout(false);
			this.pnlSettings.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private Label label3;
		private GstBilling.CustomControl.AlfaCharTxtBox txtSaleDay;
		private Label label1;
		private Button btnSave;
		private Button btnClose;
		private Label label5;
		private Label lblTotal;
		private Label label8;
		private LinkLabel lnkSettings;
		private Panel pnlSettings;
		private CheckBox chkPurchaseDetail;
		private CheckBox chkSaleOnly;
		#region Variables declaration - do not modify
		private GstBilling.CustomControl.IntTextBox txtStockDays;
		private GstBilling.CustomControl.AlfaCharTxtBox txtMfd;
		private DataGridView gridMain;
		private Panel pnlHead;
		#endregion
	}
}
