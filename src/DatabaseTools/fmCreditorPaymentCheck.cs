/*
 * Lists PIT bills whose F_CACR is 'R', either all of them or only those of one creditor picked
 * from a popup party list. For each bill it compares the stored paid amount F_PDAMT with a total
 * rebuilt from FAT ledger rows (cash, cheque and journal) plus matching credit-note rows in PIT,
 * and shows only the bills that disagree, with pink cells marking the suspicious parts. The Show
 * button must run loadTable before fillGridMain, because the payment methods read the cached dtFat
 * and the shared objPit rather than taking parameters. Editing the Paid Amt. cell writes the new
 * value straight back to PIT.
 */
using GstBilling.AppClass;
using GstBilling.CustomControl;
using GstBilling.DbClass;
using GstBilling.EntryStaticMember;
using GstBilling.GridClass;
using GstBilling.UserCustomControl;
using GstBilling.UserControlTool;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace GstBilling.DatabaseTools
{
	public class fmCreditorPaymentCheck : Form
	{
		private ucPartyListSimple pnlPartyList;

		private ucPaymentCheckChq pnlChq;

		private ucPaymentCheckFAT pnlFat;

		private GstBilling.UcDisplay.ucWaitPanel pnlWait;

		private IContainer components;

		private DataGridView gridMain;

		private Button btnClose;

		private Button btnShow;

		private AlfaCharTxtBox txtPartyName;

		private Label label6;

		/// <summary>
		/// Reloaded for each bill in fillGridMain; getCashRealisationPayment,
		/// getChequeRealisationPayment and getJournalPayment read its AMS_ID, INVOICE_NO, INV_DATE,
		/// ID and F_STTYPE, so it must be loaded before they are called.
		/// </summary>
		private PIT objPit = new PIT();

		/// <summary>
		/// Holds the party last chosen from the list; fillGridMain filters by its ID whenever the
		/// party text box is not blank.
		/// </summary>
		private AMS objAms = new AMS();

		/// <summary>
		/// FAT ledger rows cached by loadTable and filtered in memory once per bill, which avoids a
		/// query per bill for each payment kind.
		/// </summary>
		private DataTable dtFat = new DataTable();

		public fmCreditorPaymentCheck()
		{
			InitializeComponent();
			pnlPartyList = new ucPartyListSimple();
			// Width and Height already reflect the ClientSize set in InitializeComponent, so each
			// popup is centred on the form.
			pnlPartyList.Location = new Point((Width - pnlPartyList.Width) / 2, (Height - pnlPartyList.Height) / 2);
			base.Controls.Add(pnlPartyList);
			pnlPartyList.ctr = txtPartyName;
			pnlPartyList.Hide();
			pnlPartyList.onItemSelect += pnlPartyList_onItemSelect;
			pnlChq = new ucPaymentCheckChq();
			pnlChq.Location = new Point((Width - pnlChq.Width) / 2, (Height - pnlChq.Height) / 2);
			base.Controls.Add(pnlChq);
			pnlChq.Hide();
			// Escape on a popup grid hides it and returns focus to the main grid.
			pnlChq.GridChq.KeyDown += GridChq_KeyDown;
			pnlFat = new ucPaymentCheckFAT();
			pnlFat.Location = new Point((Width - pnlFat.Width) / 2, (Height - pnlFat.Height) / 2);
			base.Controls.Add(pnlFat);
			pnlFat.Hide();
			pnlFat.GridFat.KeyDown += GridFat_KeyDown;
			pnlWait = new GstBilling.UcDisplay.ucWaitPanel();
			pnlWait.Location = new System.Drawing.Point((Width - pnlWait.Width) / 2, (Height - pnlWait.Height) / 2);
			this.Controls.Add(pnlWait);
			pnlWait.Hide();
		}

		private void GridChq_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				pnlChq.Hide();
				gridMain.Focus();
			}
		}

		private void GridFat_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				pnlFat.Hide();
				gridMain.Focus();
			}
		}

		private void pnlPartyList_onItemSelect(object sender, EventArgs e)
		{
			// Copies the picked ID and reloads the full record, so the text box shows
			// "name,address".
			objAms.ID = pnlPartyList.objAms.ID;
			objAms.GetAMSDetailByID();
			txtPartyName.Text = objAms.A_NAME + "," + objAms.A_ADR;
		}

		private void btnShow_Click(object sender, EventArgs e)
		{
			// Refresh forces the wait panel to paint before the synchronous load blocks the UI
			// thread.
			pnlWait.Show();
			pnlWait.BringToFront();
			Refresh();
			// Must run before fillGridMain, which reads dtFat through the payment methods.
			loadTable();
			fillGridMain();
			pnlWait.Hide();
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void gridCol()
		{
			gridMain.Columns.Add("sl", "SL.");
			gridMain.Columns.Add("pitid", "ID");
			gridMain.Columns.Add("billno", "Bill No.");
			gridMain.Columns.Add("pname", "Party Name");
			gridMain.Columns.Add("amt", "Amount");
			gridMain.Columns.Add("pdamt", "Paid Amt.");
			gridMain.Columns.Add("cash", "Cash");
			gridMain.Columns.Add("chq", "Cheque");
			gridMain.Columns.Add("journal", "Journal");
			gridMain.Columns.Add("cn", "CN");
			gridMain.Columns.Add("totPay", "Tot.Payment");
			// Hidden, but gridMain_CellEndEdit reads it to find which PIT row to update.
			gridMain.Columns["pitid"].Visible = false;
			clsGridDesign.GridDesign_Purchase_FillColumn(gridMain, isBorder: false);
			gridMain.AllowUserToAddRows = false;
			// pdamt is the only visible column left editable.
			gridMain.Columns["sl"].ReadOnly = true;
			gridMain.Columns["billno"].ReadOnly = true;
			gridMain.Columns["pname"].ReadOnly = true;
			gridMain.Columns["amt"].ReadOnly = true;
			gridMain.Columns["cash"].ReadOnly = true;
			gridMain.Columns["chq"].ReadOnly = true;
			gridMain.Columns["journal"].ReadOnly = true;
			gridMain.Columns["cn"].ReadOnly = true;
			gridMain.Columns["totPay"].ReadOnly = true;
		}

		private void fillGridMain()
		{
			gridMain.Rows.Clear();
			string sQry = "";
			if (txtPartyName.Text.Trim() != "")
			{
				// Ordering by AMS_ID keeps each party's bills together in the grid.
				sQry = "SELECT PIT.ID, PIT.INVOICE_NO, AMS.A_NAME, PIT.INV_TOT_AM, PIT.F_PDAMT FROM PIT INNER JOIN AMS ON PIT.AMS_ID = AMS.ID WHERE PIT.F_CACR='R' AND PIT.AMS_ID='" + objAms.ID + "' ORDER BY PIT.AMS_ID";
			}
			else
			{
				sQry = "SELECT PIT.ID, PIT.INVOICE_NO, AMS.A_NAME, PIT.INV_TOT_AM, PIT.F_PDAMT FROM PIT INNER JOIN AMS ON PIT.AMS_ID = AMS.ID WHERE PIT.F_CACR='R' ORDER BY PIT.AMS_ID";
			}
			DataTable dt = clsQueryClass.getDataTable(sQry);
			if (dt.Rows.Count > 0)
			{
				decimal billAmt = 0m;
				decimal totalPaid = 0m;
				decimal cashPayment = 0m;
				decimal chqPayment = 0m;
				decimal journalPayment = 0m;
				decimal cnPayment = 0m;
				decimal totalPayment;
				int sl = 0;
				int i = 0;
				while (i < dt.Rows.Count)
				{
					DataRow dr = dt.Rows[i];
					objPit.ID = Convert.ToInt32(dr["ID"]);
					// Loads the fields that the payment methods match on.
					objPit.GetPITDetailByID();
					billAmt = Convert.ToDecimal(dr["INV_TOT_AM"]);
					totalPaid = Convert.ToDecimal(dr["F_PDAMT"]);
					cashPayment = getCashRealisationPayment();
					chqPayment = getChequeRealisationPayment();
					journalPayment = getJournalPayment();
					cnPayment = getCNPayment(objPit);
					totalPayment = cashPayment + chqPayment + journalPayment + cnPayment;
					// A bill is kept when its paid amount differs from the bill amount or from the
					// rebuilt total. For example, with bill 1000, paid 1000 and payments 1000 it
					// is skipped, while with bill 1000, paid 600 and payments 600 it is kept
					// because 600 ≠ 1000.
					if (totalPaid != billAmt || !(totalPaid == totalPayment))
					{
						// Drops bills where both the paid amount and the rebuilt total are zero,
						// such as an untouched bill of 500 with paid 0.
						if (!(totalPayment == 0m) || !(totalPaid == 0m))
						{
							gridMain.Rows.Add();
							DataGridViewRow dgvr = gridMain.Rows[gridMain.Rows.Count - 1];
							sl++;
							dgvr.Cells["sl"].Value = sl;
							dgvr.Cells["cash"].Value = cashPayment.ToString("0.00");
							dgvr.Cells["chq"].Value = chqPayment.ToString("0.00");
							dgvr.Cells["journal"].Value = journalPayment.ToString("0.00");
							dgvr.Cells["cn"].Value = cnPayment.ToString("0.00");
							dgvr.Cells["pitid"].Value = dr["ID"];
							dgvr.Cells["billno"].Value = dr["INVOICE_NO"];
							dgvr.Cells["pname"].Value = dr["A_NAME"];
							dgvr.Cells["amt"].Value = dr["INV_TOT_AM"];
							dgvr.Cells["pdamt"].Value = dr["F_PDAMT"];
							dgvr.Cells["totPay"].Value = totalPayment.ToString("0.00");
							// Pink marks any single payment kind, or the total, that exceeds the
							// recorded paid amount.
							if (cashPayment > totalPaid)
							{
								dgvr.Cells["cash"].Style.BackColor = Color.LightPink;
							}
							if (chqPayment > totalPaid)
							{
								dgvr.Cells["chq"].Style.BackColor = Color.LightPink;
							}
							if (journalPayment > totalPaid)
							{
								dgvr.Cells["journal"].Style.BackColor = Color.LightPink;
							}
							if (cnPayment > totalPaid)
							{
								dgvr.Cells["cn"].Style.BackColor = Color.LightPink;
							}
							if (totalPayment > totalPaid)
							{
								dgvr.Cells["totPay"].Style.BackColor = Color.LightPink;
							}
							// Flags a paid amount of zero even though ledger payments exist.
							if (totalPaid == 0m && totalPayment > 0m)
							{
								dgvr.Cells["pdamt"].Style.BackColor = Color.LightPink;
							}
						}
					}
					i++;
				}
				gridMain.PerformLayout();
			}
		}

		private void loadTable()
		{
			// Loads the FAT rows for four entry kinds in one query; each payment method then
			// narrows them by entry kind.
			dtFat = clsQueryClass.getDataTable("SELECT * FROM FAT WHERE ENTRY='" + clsFatStaticMember.CASH_PAID_SUPPLIER_PAID_AMT + "' OR ENTRY='" + clsFatStaticMember.CHEQUE_ISSUE_TO_SUPPLIER_PAID_AMT + "' OR ENTRY='" + clsFatStaticMember.JOURNAL_BOOK + "'  OR ENTRY='" + clsFatStaticMember.DEBIT_NOTE_PLAIN + "'");
			// Nulls are replaced so that the Field<T> reads in the LINQ filters get values rather
			// than DBNull.
			dtFat = clsDataTableWork.ReplaceNullTo(dtFat, "F_BILLNO", "");
			dtFat = clsDataTableWork.ReplaceNullTo(dtFat, "F_CONTROL", "0");
			dtFat = clsDataTableWork.ReplaceNullTo(dtFat, "REF_NO", "");
		}

		private void fmPaymentCheck_Load(object sender, EventArgs e)
		{
			gridCol();
		}

		private void txtPartyName_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Down)
			{
				if (pnlPartyList.Visible)
				{
					pnlPartyList.Focus();
				}
			}
			else if (e.KeyCode == Keys.Escape && pnlPartyList.Visible)
			{
				pnlPartyList.Hide();
			}
		}

		private void txtPartyName_TextChanged(object sender, EventArgs e)
		{
			if (txtPartyName.Text.Trim() != "")
			{
				// Refills the popup list with creditor parties matching the typed text.
				pnlPartyList.fillList(txtPartyName.Text, PARTY_TYPE.ALL_CREDTOR);
			}
			else
			{
				pnlPartyList.Hide();
			}
		}

		private decimal getCashRealisationPayment()
		{
			decimal cashPaymentAmt = 0m;
			try
			{
				// A row counts only if it has the bill's party, the cash entry kind, the debit
				// side "D", the same bill number and date, and F_COMP equal to the bill's F_STTYPE
				// text.
				var query =
				from x in dtFat.AsEnumerable()
				where ((x.Field<int>("A_CODE") == objPit.AMS_ID) &&
					   (x.Field<string>("ENTRY") == clsFatStaticMember.CASH_PAID_SUPPLIER_PAID_AMT) &&
					   (x.Field<string>("DBT_CDT") == "D") && (x.Field<string>("F_BILLNO") == objPit.INVOICE_NO && x.Field<DateTime?>("F_BDATE") == objPit.INV_DATE && x.Field<string>("F_COMP") == objPit.F_STTYPE.ToString()))
				select x;
				// The query is lazy, so cast errors raised by Field<T> surface in this Sum, inside
				// the try. The result is negated, so AMOUNT values of -250 and -150 give 400.
				return (-query.Sum(x => x.Field<decimal>("AMOUNT")));
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.ToString());
				// On error the message is shown and zero is returned, so the bill is still
				// evaluated with this payment kind counted as nothing.
				return (-cashPaymentAmt);
			}
		}

		private decimal getJournalPayment()
		{
			decimal journalPaymentAmt = 0m;
			try
			{
				// Journal rows are tied to the bill through F_CONTROL equal to PIT.ID, not through
				// the bill date.
				var query =
				from x in dtFat.AsEnumerable()
				where ((x.Field<int>("A_CODE") == objPit.AMS_ID) &&
					   (x.Field<string>("ENTRY") == clsFatStaticMember.JOURNAL_BOOK) &&
					   (x.Field<string>("DBT_CDT") == "D") && (x.Field<string>("F_BILLNO") == objPit.INVOICE_NO && x.Field<int>("F_CONTROL") == objPit.ID && x.Field<string>("F_COMP") == objPit.F_STTYPE.ToString()))
				select x;
				return (-query.Sum(x => x.Field<decimal>("AMOUNT")));
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.ToString());
				return (-journalPaymentAmt);
			}
		}

		private decimal getCNPayment(PIT objPit)
		{
			// Sums the PIT rows of the same party whose F_CRNOTE and F_CRDATE point at this bill's
			// number and date. Single quotes in the number are doubled for the SQL literal, and
			// unlike the FAT sums the result is not negated.
			return clsQueryClass.ExecuteScalerDecimal("SELECT SUM(INV_TOT_AM) FROM PIT WHERE AMS_ID='" + objPit.AMS_ID + "' AND F_CRNOTE='" + (objPit.INVOICE_NO ?? "").Replace("'", "''") + "' AND F_CRDATE='" + objPit.INV_DATE + "'");
		}

		private decimal getChequeRealisationPayment()
		{
			decimal chqPaymentAmt = 0m;
			try
			{
				// Cheque rows are matched without the bill date.
				var query =
				from x in dtFat.AsEnumerable()
				where ((x.Field<int>("A_CODE") == objPit.AMS_ID) &&
					   (x.Field<string>("ENTRY") == clsFatStaticMember.CHEQUE_ISSUE_TO_SUPPLIER_PAID_AMT) &&
					   (x.Field<string>("DBT_CDT") == "D") && (x.Field<string>("F_BILLNO") == objPit.INVOICE_NO && x.Field<string>("F_COMP") == objPit.F_STTYPE.ToString()))
				select x;
				return (-query.Sum(x => x.Field<decimal>("AMOUNT")));
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.ToString());
				return (-chqPaymentAmt);
			}
		}

		private void gridMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			// Only edits to the Paid Amt. column are saved.
			string columnName = gridMain.Rows[e.RowIndex].Cells[e.ColumnIndex].OwningColumn.Name;
			if (columnName == "pdamt")
			{
				decimal paidAmt;
				// Text that does not parse as a decimal is left in the cell and nothing is
				// written.
				if (decimal.TryParse(Convert.ToString(gridMain.Rows[e.RowIndex].Cells["pdamt"].Value), out paidAmt))
				{
					// Invariant culture keeps '.' as the decimal separator whatever the locale.
					// The grid's highlights and totals are not recalculated until Show is pressed
					// again.
					clsQueryClass.ExcuteQuery("UPDATE PIT SET F_PDAMT='" + paidAmt.ToString(CultureInfo.InvariantCulture) + "' WHERE ID='" + Convert.ToInt32(gridMain.Rows[e.RowIndex].Cells["pitid"].Value) + "'");
				}
			}
		}

		private void gridMain_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
		}

		/// <summary>
		/// KeyPreview is set in InitializeComponent, so Escape reaches this handler even when a
		/// child control has focus.
		/// </summary>
		private void fmPaymentCheck_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				pnlChq.Hide();
				pnlFat.Hide();
			}
		}

		private void fmPaymentCheck_Shown(object sender, EventArgs e)
		{
			// Focus is set in Shown rather than Load because the controls are visible by then.
			txtPartyName.Focus();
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
		/// The form is borderless and has no control box, so btnClose is the on-screen way to close
		/// it.
		/// </summary>
		private void InitializeComponent()
		{
			gridMain = new DataGridView();
			btnClose = new Button();
			btnShow = new Button();
			label6 = new Label();
			txtPartyName = new AlfaCharTxtBox();
			((ISupportInitialize)gridMain).BeginInit();
			SuspendLayout();
			gridMain.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			gridMain.Location = new Point(9, 72);
			gridMain.Name = "gridMain";
			gridMain.Size = new Size(999, 556);
			gridMain.TabIndex = 5;
			gridMain.CellContentDoubleClick += gridMain_CellContentDoubleClick;
			gridMain.CellEndEdit += gridMain_CellEndEdit;
			btnClose.BackColor = Color.DarkSlateBlue;
			btnClose.ForeColor = Color.White;
			btnClose.Location = new Point(729, 32);
			btnClose.Name = "btnClose";
			btnClose.Size = new Size(87, 31);
			btnClose.TabIndex = 2;
			btnClose.Text = "Close";
			btnClose.UseVisualStyleBackColor = false;
			btnClose.Click += btnClose_Click;
			btnShow.BackColor = Color.DarkSlateBlue;
			btnShow.ForeColor = Color.White;
			btnShow.Location = new Point(620, 32);
			btnShow.Name = "btnShow";
			btnShow.Size = new Size(87, 31);
			btnShow.TabIndex = 1;
			btnShow.Text = "Show";
			btnShow.UseVisualStyleBackColor = false;
			btnShow.Click += btnShow_Click;
			label6.AutoSize = true;
			label6.Location = new Point(201, 39);
			label6.Name = "label6";
			label6.Size = new Size(59, 18);
			label6.TabIndex = 23;
			label6.Text = "Party :";
			txtPartyName.BorderStyle = BorderStyle.FixedSingle;
			txtPartyName.IsRequired = false;
			txtPartyName.Location = new Point(263, 35);
			txtPartyName.MaxLength = 100;
			txtPartyName.Name = "txtPartyName";
			txtPartyName.Size = new Size(339, 26);
			txtPartyName.TabIndex = 0;
			txtPartyName.TextChanged += txtPartyName_TextChanged;
			txtPartyName.KeyDown += txtPartyName_KeyDown;
			AutoScaleMode = AutoScaleMode.None;
			BackColor = Color.WhiteSmoke;
			ClientSize = new Size(1016, 640);
			ControlBox = false;
			Controls.Add(txtPartyName);
			Controls.Add(label6);
			Controls.Add(btnShow);
			Controls.Add(btnClose);
			Controls.Add(gridMain);
			Font = new Font("Verdana", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			FormBorderStyle = FormBorderStyle.None;
			KeyPreview = true;
			Name = "fmPaymentCheck";
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Payment Check";
			Load += fmPaymentCheck_Load;
			Shown += fmPaymentCheck_Shown;
			KeyDown += fmPaymentCheck_KeyDown;
			((ISupportInitialize)gridMain).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
