/*
 * Lists the bills of one party chosen from the creditor list within a date range, showing each
 * bill's amount, paid amount and pending balance, plus a pending total. The constructor fixes the
 * firm: with more than one firm it shows a firm picker, and otherwise it takes the single firm at
 * once. It also sets up a party lookup list and a payment detail panel. Show checks the inputs,
 * getDataFromDb loads the bills, and fillGrid works out each bill's paid amount with a second
 * query. Clicking a grid cell opens that bill's payment entries, and Escape closes them.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.CustomControl;
using GstBilling.DbClass;
using GstBilling.EntryStaticMember;
using GstBilling.GridClass;
using GstBilling.UserControlTool;
using GstBilling.UserCustomControl;

namespace GstBilling.DatabaseTools
{
	public class fmCreditorPaymentDetail : Form
	{
		/// <summary>
		/// Holds the selected party. Its ID stays 0 until a party is picked from the list, and
		/// BtnShow_Click uses that to refuse the query.
		/// </summary>
		private AMS objAms = new AMS();

		private ucFormHeaderPanel pnlTitle;

		private ucFirmSelectSingle pnlFirmList;

		private ucPartyListSimple pnlPartyList;

		private ucPaymentCheckFAT pnlFat;

		private char? F_STTYPE;

		/// <summary>
		/// A value of 0 means getDataFromDb adds no firm filter.
		/// </summary>
		private int BNAME_ID;

		private System.ComponentModel.IContainer components = null;

		private Label lblPendingTotal;

		private Label label11;

		private DataGridView gridMain;

		private Panel pnlHead2;

		private AlfaCharTxtBox txtPartyName;

		private Label label3;

		private customDtTmPick dtEndDt;

		private Label label4;

		private customDtTmPick dtStdt;

		private Label label5;

		private ucReportButton pnlReportBtn;

		private Font dateAndTotalFont = new Font("Verdana", 10.75f, FontStyle.Bold);

		public fmCreditorPaymentDetail()
		{
			InitializeComponent();
			pnlTitle = new ucFormHeaderPanel();
			base.Controls.Add(pnlTitle);
			pnlTitle.LblTitle.Text = "Payment Register";
			// The firm picker is created only when the firm table has more than one row. Otherwise
			// pnlFirmList stays null, and Load goes straight to the date field.
			if (clsStaticMember.dtFirmMain.Rows.Count > 1)
			{
				pnlFirmList = new ucFirmSelectSingle();
				pnlFirmList.IsMultiFirm = true;
				pnlFirmList.Location = new Point((base.Width - pnlFirmList.Width) / 2, (base.Height - pnlFirmList.Height) / 2);
				base.Controls.Add(pnlFirmList);
				pnlFirmList.Show();
				pnlFirmList.BringToFront();
				pnlFirmList.onItemSelect += pnlFirmList_onItemSelect;
			}
			else
			{
				BNAME_ID = clsStaticMember.getFirmIdSingleCompany();
				F_STTYPE = clsStaticMember.getFirmSttype(BNAME_ID);
			}
			pnlPartyList = new ucPartyListSimple();
			pnlPartyList.Location = new Point((base.Width - pnlPartyList.Width) / 2, (base.Height - pnlPartyList.Height) / 2);
			base.Controls.Add(pnlPartyList);
			// Ties the lookup list to the party textbox it serves.
			pnlPartyList.ctr = txtPartyName;
			pnlPartyList.Hide();
			pnlPartyList.onItemSelect += pnlPartyList_onItemSelect;
			pnlReportBtn.BtnShow.Click += BtnShow_Click;
			pnlReportBtn.BtnClose.Click += BtnClose_Click;
			pnlFat = new ucPaymentCheckFAT();
			pnlFat.Location = new Point((base.Width - pnlFat.Width) / 2, (base.Height - pnlFat.Height) / 2);
			base.Controls.Add(pnlFat);
			pnlFat.Hide();
			pnlFat.GridFat.KeyDown += GridFat_KeyDown;
		}

		/// <summary>
		/// Escape hides the payment detail panel and returns focus to the main grid.
		/// </summary>
		private void GridFat_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				pnlFat.Hide();
				gridMain.Focus();
			}
		}

		private void BtnClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Checks run in order: an end date before the start date is rejected first, then a missing
		/// party, and the query runs only when both checks pass.
		/// </summary>
		private void BtnShow_Click(object sender, EventArgs e)
		{
			DateTime date = dtEndDt.Value.Date;
			if (date < dtStdt.Value.Date)
			{
				this.ShowMessage("Please Fill Valid Date.");
				dtEndDt.Focus();
			}
			else if (objAms.ID == 0)
			{
				this.ShowMessage("Please Fill Party Name.");
			}
			else
			{
				getDataFromDb();
			}
		}

		private void pnlPartyList_onItemSelect(object sender, EventArgs e)
		{
			objAms.ID = pnlPartyList.objAms.ID;
			objAms.GetAMSDetailByID();
			txtPartyName.Text = objAms.A_NAME + "," + objAms.A_ADR;
			pnlReportBtn.BtnShow.Focus();
		}

		private void pnlFirmList_onItemSelect(object sender, EventArgs e)
		{
			// The firm name is added to the title on each selection.
			pnlTitle.LblTitle.Text = pnlTitle.LblTitle.Text + " (" + pnlFirmList.FIRM_NAME + ")";
			F_STTYPE = pnlFirmList.F_STTYPE;
			BNAME_ID = pnlFirmList.BNAME_ID;
			// A firm id of 0 clears F_STTYPE as well.
			if (BNAME_ID == 0)
			{
				F_STTYPE = null;
			}
			// Re-enables the form, which Load disabled while the firm picker was waiting for a
			// choice.
			this.Enable(enable: true);
			dtStdt.Focus();
		}

		private void gridColumn()
		{
			gridMain.Columns.Add("billNo", "Bill No.");
			gridMain.Columns.Add("pname", "Party Name/Address");
			gridMain.Columns.Add("billAmt", "Bill Amt.");
			gridMain.Columns.Add("paidAmt", "Paid Amt");
			gridMain.Columns.Add("pendingAmt", "Pending Amt");
			gridMain.Columns.Add("ID", "ID");
			clsGridDesign.GridDesignReportWithoudBorder_LowFont(gridMain, IsCellBorder: false);
			gridMain.ReadOnly = true;
			gridMain.Columns["ID"].Visible = false;
			gridMain.Columns["billNo"].Width = 120;
			gridMain.Columns["pname"].Width = 480;
			gridMain.Columns["billAmt"].Width = 125;
			gridMain.Columns["paidAmt"].Width = 125;
			gridMain.Columns["pendingAmt"].Width = 135;
			gridMain.Columns["billAmt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			gridMain.Columns["paidAmt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			gridMain.Columns["pendingAmt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
		}

		private void txtPartyName_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Down)
			{
				pnlPartyList.Focus();
			}
			else if (e.KeyCode == Keys.Escape)
			{
				pnlPartyList.Hide();
			}
		}

		/// <summary>
		/// Builds the grid columns before any query can run. While the firm picker is visible, the
		/// whole form is disabled except that picker, so a firm must be chosen first.
		/// </summary>
		private void fmPaymentRegister_Load(object sender, EventArgs e)
		{
			gridColumn();
			if (pnlFirmList != null && pnlFirmList.Visible)
			{
				this.Enable(enable: false);
				pnlFirmList.Enable(enable: true);
			}
			else
			{
				dtStdt.Focus();
			}
		}

		private void txtPartyName_TextChanged(object sender, EventArgs e)
		{
			// Text that is blank after trimming hides the list instead of searching.
			if (txtPartyName.Text.Trim() != "")
			{
				pnlPartyList.fillList(txtPartyName.Text, PARTY_TYPE.ALL_CREDTOR);
			}
			else
			{
				pnlPartyList.Hide();
			}
		}

		/// <summary>
		/// Selects bills for the current M_ID dated between the two dates, for the selected party,
		/// with F_CACR 'R' and excluding the purchase-return bill type, ordered by invoice date.
		/// The firm filter is added only when BNAME_ID is not 0. The total sums the grid's
		/// pendingAmt column after filling, and an empty result resets it to 0.00.
		/// </summary>
		private void getDataFromDb()
		{
			gridMain.Rows.Clear();
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append("SELECT  PIT.ID,PIT.AMS_ID, (AMS.A_NAME+', '+AMS.A_ADR) AS ADR,PIT.INVOICE_NO, PIT.INV_TOT_AM, PIT.F_PDAMT FROM AMS INNER JOIN PIT ON AMS.ID = PIT.AMS_ID WHERE PIT.M_ID='" + clsStaticMember.M_ID + "' AND (INV_DATE BETWEEN '" + dtStdt.Value.Date + "' AND '" + dtEndDt.Value.Date + "') AND PIT.AMS_ID='" + objAms.ID + "' AND PIT.F_CACR='R' AND PIT.F_BILLTYPE!='" + clsPitEntryMember.F_BILLTYPE_PURCHASE_RETRUN + "'");
			if (BNAME_ID != 0)
			{
				stringBuilder.Append(" AND PIT.BNAME_ID='" + BNAME_ID + "'");
			}
			stringBuilder.Append(" ORDER BY PIT.INV_DATE");
			DataTable dataTable = clsQueryClass.getDataTable(stringBuilder.ToString());
			if (dataTable.Rows.Count > 0)
			{
				fillGrid(dataTable);
				lblPendingTotal.Text = clsGridCalculation.ColumnValue(gridMain, "pendingAmt").ToString("0.00");
			}
			else
			{
				lblPendingTotal.Text = "0.00";
				this.ShowMessage("No Record Found.");
			}
		}

		/// <summary>
		/// For each bill, paid is the negated sum of FAT AMOUNT rows for the same party, M_ID and
		/// bill number, leaving out entries of type RP. Pending is the bill amount minus paid. For
		/// example, a bill of 1000 with FAT entries summing to -600 gives paid 600 and pending 400.
		/// Single quotes in the bill number are doubled so the SQL literal stays intact.
		/// </summary>
		private void fillGrid(DataTable dt)
		{
			for (int i = 0; i < dt.Rows.Count; i++)
			{
				DataRow dataRow = dt.Rows[i];
				decimal billAmt = default(decimal);
				decimal paidAmt = default(decimal);
				billAmt = Convert.ToDecimal(dataRow["INV_TOT_AM"]);
				_ = Convert.ToDecimal(dataRow["F_PDAMT"]);
				paidAmt = -clsQueryClass.ExecuteScalerDecimal("SELECT SUM(AMOUNT) FROM FAT WHERE A_CODE='" + dataRow["AMS_ID"] + "' AND M_ID='" + clsStaticMember.M_ID + "' AND F_BILLNO='" + dataRow["INVOICE_NO"].ToString().Replace("'", "''") + "' AND ENTRY!='RP'");
				gridMain.Rows.Add();
				// The row just added is always the last one.
				DataGridViewRow dataGridViewRow = gridMain.Rows[gridMain.Rows.Count - 1];
				dataGridViewRow.Cells["pname"].Value = dataRow["ADR"];
				dataGridViewRow.Cells["billNo"].Value = dataRow["INVOICE_NO"];
				dataGridViewRow.Cells["billAmt"].Value = dataRow["INV_TOT_AM"];
				dataGridViewRow.Cells["pendingAmt"].Value = billAmt - paidAmt;
				dataGridViewRow.Cells["paidAmt"].Value = paidAmt;
				// The hidden ID column carries PIT.ID for gridMain_CellContentClick.
				dataGridViewRow.Cells["ID"].Value = dataRow["ID"];
			}
		}

		private void fmPaymentRegister_KeyDown(object sender, KeyEventArgs e)
		{
			_ = e.KeyCode;
		}

		/// <summary>
		/// Leaving the party box while the list is open moves focus into the list.
		/// </summary>
		private void txtPartyName_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (pnlPartyList.Visible)
			{
				pnlPartyList.Focus();
			}
		}

		private void fmPaymentRegister_Shown(object sender, EventArgs e)
		{
			dtStdt.Focus();
		}

		/// <summary>
		/// Uses the current row, not the clicked index. The panel is filled before it is shown, and
		/// focus goes to its grid so its Escape handler works.
		/// </summary>
		private void gridMain_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			DataGridViewRow dataGridViewRow = gridMain.CurrentRow;
			if (dataGridViewRow != null)
			{
				pnlFat.Is_Sale = false;
				pnlFat.SBT_ID = Convert.ToInt32(dataGridViewRow.Cells["ID"].Value);
				pnlFat.fillGrid();
				pnlFat.Show();
				pnlFat.BringToFront();
				pnlFat.GridFat.Focus();
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// KeyPreview sends key presses to the form's KeyDown handler before they reach the focused
		/// control.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblPendingTotal = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.gridMain = new System.Windows.Forms.DataGridView();
			this.pnlHead2 = new System.Windows.Forms.Panel();
			this.txtPartyName = new GstBilling.CustomControl.AlfaCharTxtBox();
			this.label3 = new System.Windows.Forms.Label();
			this.dtEndDt = new GstBilling.CustomControl.customDtTmPick();
			this.label4 = new System.Windows.Forms.Label();
			this.dtStdt = new GstBilling.CustomControl.customDtTmPick();
			this.label5 = new System.Windows.Forms.Label();
			this.pnlReportBtn = new GstBilling.UserCustomControl.ucReportButton();
			((System.ComponentModel.ISupportInitialize)this.gridMain).BeginInit();
			this.pnlHead2.SuspendLayout();
			base.SuspendLayout();
			this.lblPendingTotal.AutoSize = true;
			this.lblPendingTotal.Font = new System.Drawing.Font("Lucida Fax", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.lblPendingTotal.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
			this.lblPendingTotal.Location = new System.Drawing.Point(847, 618);
			this.lblPendingTotal.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.lblPendingTotal.Name = "lblPendingTotal";
			this.lblPendingTotal.Size = new System.Drawing.Size(43, 18);
			this.lblPendingTotal.TabIndex = 21;
			this.lblPendingTotal.Text = "0.00";
			this.label11.AutoSize = true;
			this.label11.Font = new System.Drawing.Font("Lucida Fax", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.label11.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
			this.label11.Location = new System.Drawing.Point(707, 618);
			this.label11.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(130, 18);
			this.label11.TabIndex = 20;
			this.label11.Text = "Pending Total :";
			this.gridMain.AllowUserToAddRows = false;
			this.gridMain.AllowUserToDeleteRows = false;
			this.gridMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.gridMain.Location = new System.Drawing.Point(4, 105);
			this.gridMain.Name = "gridMain";
			this.gridMain.Size = new System.Drawing.Size(1008, 508);
			this.gridMain.TabIndex = 1;
			this.gridMain.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(gridMain_CellContentClick);
			this.pnlHead2.BackColor = System.Drawing.SystemColors.Info;
			this.pnlHead2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlHead2.Controls.Add(this.txtPartyName);
			this.pnlHead2.Controls.Add(this.label3);
			this.pnlHead2.Controls.Add(this.dtEndDt);
			this.pnlHead2.Controls.Add(this.label4);
			this.pnlHead2.Controls.Add(this.dtStdt);
			this.pnlHead2.Controls.Add(this.label5);
			this.pnlHead2.Controls.Add(this.pnlReportBtn);
			this.pnlHead2.Font = new System.Drawing.Font("Verdana", 10.5f);
			this.pnlHead2.Location = new System.Drawing.Point(4, 31);
			this.pnlHead2.Name = "pnlHead2";
			this.pnlHead2.Size = new System.Drawing.Size(1008, 70);
			this.pnlHead2.TabIndex = 0;
			this.txtPartyName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtPartyName.IsRequired = false;
			this.txtPartyName.Location = new System.Drawing.Point(559, 7);
			this.txtPartyName.MaxLength = 100;
			this.txtPartyName.Name = "txtPartyName";
			this.txtPartyName.Size = new System.Drawing.Size(425, 25);
			this.txtPartyName.TabIndex = 2;
			this.txtPartyName.TextChanged += new System.EventHandler(txtPartyName_TextChanged);
			this.txtPartyName.KeyDown += new System.Windows.Forms.KeyEventHandler(txtPartyName_KeyDown);
			this.txtPartyName.Validating += new System.ComponentModel.CancelEventHandler(txtPartyName_Validating);
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(498, 11);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(55, 17);
			this.label3.TabIndex = 38;
			this.label3.Text = "Party :";
			this.dtEndDt.CustomFormat = "dd/MM/yyyy";
			this.dtEndDt.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtEndDt.IsMaxMin = false;
			this.dtEndDt.Location = new System.Drawing.Point(337, 5);
			this.dtEndDt.MaxDate = new System.DateTime(2050, 1, 1, 0, 0, 0, 0);
			this.dtEndDt.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
			this.dtEndDt.Name = "dtEndDt";
			this.dtEndDt.Size = new System.Drawing.Size(115, 25);
			this.dtEndDt.TabIndex = 1;
			this.dtEndDt.Value = new System.DateTime(2021, 9, 8, 0, 0, 0, 0);
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(258, 9);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(75, 17);
			this.label4.TabIndex = 32;
			this.label4.Text = "To Date :";
			this.dtStdt.CustomFormat = "dd/MM/yyyy";
			this.dtStdt.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtStdt.IsMaxMin = false;
			this.dtStdt.Location = new System.Drawing.Point(112, 5);
			this.dtStdt.MaxDate = new System.DateTime(2050, 1, 1, 0, 0, 0, 0);
			this.dtStdt.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
			this.dtStdt.Name = "dtStdt";
			this.dtStdt.Size = new System.Drawing.Size(115, 25);
			this.dtStdt.TabIndex = 0;
			this.dtStdt.Value = new System.DateTime(2021, 9, 8, 0, 0, 0, 0);
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(13, 9);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(93, 17);
			this.label5.TabIndex = 30;
			this.label5.Text = "From Date :";
			this.pnlReportBtn.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.pnlReportBtn.BackColor = System.Drawing.Color.Transparent;
			this.pnlReportBtn.Font = new System.Drawing.Font("Verdana", 10.5f);
			this.pnlReportBtn.Location = new System.Drawing.Point(302, 33);
			this.pnlReportBtn.Name = "pnlReportBtn";
			this.pnlReportBtn.Size = new System.Drawing.Size(403, 34);
			this.pnlReportBtn.TabIndex = 3;
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			base.ClientSize = new System.Drawing.Size(1016, 640);
			base.ControlBox = false;
			base.Controls.Add(this.lblPendingTotal);
			base.Controls.Add(this.label11);
			base.Controls.Add(this.gridMain);
			base.Controls.Add(this.pnlHead2);
			base.Font = new System.Drawing.Font("Verdana", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			base.KeyPreview = true;
			base.Name = "fmCreditorPaymentDetail";
			base.ShowIcon = false;
			base.ShowInTaskbar = false;
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Payment Register";
			base.Load += new System.EventHandler(fmPaymentRegister_Load);
			base.Shown += new System.EventHandler(fmPaymentRegister_Shown);
			base.KeyDown += new System.Windows.Forms.KeyEventHandler(fmPaymentRegister_KeyDown);
			((System.ComponentModel.ISupportInitialize)this.gridMain).EndInit();
			this.pnlHead2.ResumeLayout(false);
			this.pnlHead2.PerformLayout();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
