using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.CustomControl;
using GstBilling.DbClass;
using GstBilling.GridClass;
using GstBilling.UserCustomControl;

namespace GstBilling.DatabaseTools
{
	public partial class fmDeletePurchaseInvoice : Form
	{

		// Form overrides dispose to clean up the component list.
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		// NOTE: The following procedure is required by the Windows Form Designer
		// It can be modified using the Windows Form Designer.  
		// Do not modify it using the code editor.
		private Panel pnlHead2;
		private customDtTmPick dtEndDt;
		private Label label4;
		private customDtTmPick dtStdt;
		private Label label5;
		private ucReportButton pnlReportBtn;
		private DataGridView gridDeleteBill;
		private IContainer components; //NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		private void InitializeComponent()
		{
			this.pnlHead2 = new System.Windows.Forms.Panel();
			this.dtEndDt = new CustomControl.customDtTmPick();
			this.label4 = new System.Windows.Forms.Label();
			this.dtStdt = new CustomControl.customDtTmPick();
			this.label5 = new System.Windows.Forms.Label();
			this.pnlReportBtn = new UserCustomControl.ucReportButton();
			this.gridDeleteBill = new System.Windows.Forms.DataGridView();
			this.pnlHead2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridDeleteBill)).BeginInit();
			this.SuspendLayout();
			//
			//pnlHead2
			//
			this.pnlHead2.BackColor = System.Drawing.SystemColors.Info;
			this.pnlHead2.BorderStyle = BorderStyle.FixedSingle;
			this.pnlHead2.Controls.Add(this.dtEndDt);
			this.pnlHead2.Controls.Add(this.label4);
			this.pnlHead2.Controls.Add(this.dtStdt);
			this.pnlHead2.Controls.Add(this.label5);
			this.pnlHead2.Controls.Add(this.pnlReportBtn);
			this.pnlHead2.Font = new Font("Verdana", 10.5f);
			this.pnlHead2.Location = new Point(124, 20);
			this.pnlHead2.Name = "pnlHead2";
			this.pnlHead2.Size = new Size(768, 49);
			this.pnlHead2.TabIndex = 7;
			//
			//dtEndDt
			//
			this.dtEndDt.CustomFormat = "dd/MM/yyyy";
			this.dtEndDt.Format = DateTimePickerFormat.Custom;
			this.dtEndDt.IsMaxMin = true;
			this.dtEndDt.Location = new Point(327, 11);
			this.dtEndDt.MaxDate = new DateTime(2050, 1, 1, 0, 0, 0, 0);
			this.dtEndDt.MinDate = new DateTime(2020, 1, 1, 0, 0, 0, 0);
			this.dtEndDt.Name = "dtEndDt";
			this.dtEndDt.Size = new Size(115, 25);
			this.dtEndDt.TabIndex = 3;
			//
			//label4
			//
			this.label4.AutoSize = true;
			this.label4.Location = new Point(248, 15);
			this.label4.Name = "label4";
			this.label4.Size = new Size(75, 17);
			this.label4.TabIndex = 32;
			this.label4.Text = "To Date :";
			//
			//dtStdt
			//
			this.dtStdt.CustomFormat = "dd/MM/yyyy";
			this.dtStdt.Format = DateTimePickerFormat.Custom;
			this.dtStdt.IsMaxMin = true;
			this.dtStdt.Location = new Point(102, 11);
			this.dtStdt.MaxDate = new DateTime(2050, 1, 1, 0, 0, 0, 0);
			this.dtStdt.MinDate = new DateTime(2020, 1, 1, 0, 0, 0, 0);
			this.dtStdt.Name = "dtStdt";
			this.dtStdt.Size = new Size(115, 25);
			this.dtStdt.TabIndex = 2;
			//
			//label5
			//
			this.label5.AutoSize = true;
			this.label5.Location = new Point(3, 15);
			this.label5.Name = "label5";
			this.label5.Size = new Size(93, 17);
			this.label5.TabIndex = 30;
			this.label5.Text = "From Date :";
			//
			//pnlReportBtn
			//
			this.pnlReportBtn.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.pnlReportBtn.BackColor = Color.Transparent;
			this.pnlReportBtn.Font = new Font("Verdana", 10.5f);
			this.pnlReportBtn.Location = new Point(450, 6);
			this.pnlReportBtn.Name = "pnlReportBtn";
			this.pnlReportBtn.Size = new Size(313, 34);
			this.pnlReportBtn.TabIndex = 8;
			//
			//gridDeleteBill
			//
			this.gridDeleteBill.AllowUserToAddRows = false;
			this.gridDeleteBill.AllowUserToDeleteRows = false;
			this.gridDeleteBill.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.gridDeleteBill.Location = new Point(5, 75);
			this.gridDeleteBill.Name = "gridDeleteBill";
			this.gridDeleteBill.Size = new Size(1006, 553);
			this.gridDeleteBill.TabIndex = 8;
			this.gridDeleteBill.CellContentClick += new DataGridViewCellEventHandler(this.gridDeleteBill_CellContentClick);
			//
			//fmDeletePurchaseInvoice
			//
			this.AutoScaleMode = AutoScaleMode.None;
			this.BackColor = Color.WhiteSmoke;
			this.ClientSize = new Size(1016, 640);
			this.ControlBox = false;
			this.Controls.Add(this.gridDeleteBill);
			this.Controls.Add(this.pnlHead2);
			this.Font = new System.Drawing.Font("Verdana", 11.25f, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(0));
			this.FormBorderStyle = FormBorderStyle.None;
			this.KeyPreview = true;
			this.Name = "fmDeletePurchaseInvoice";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Delete Purchase Invoice";
			this.Load += new EventHandler(this.fmDeleteBill_Load);
			this.pnlHead2.ResumeLayout(false);
			this.pnlHead2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridDeleteBill)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
