/*
 * Shows the purchase invoices of the current M_ID whose invoice date falls in the chosen range,
 * each row carrying a Delete button and the invoice ID in a hidden column. Show checks the dates
 * and rebuilds the grid. A confirmed Delete loads the invoice into the shared PIT object and, only
 * when F_PDAMT is zero, removes its FAT entry, its PPT rows and the PIT record, after which the
 * grid is reloaded. The three model objects are form fields reused for every deletion, with their
 * keys set again each time.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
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

		PIT objPit = new PIT();
		PPT objPpt = new PPT();
		FAT objFat = new FAT();

		public fmDeletePurchaseInvoice()
		{
			InitializeComponent();
			//================Add Event on Report Button
			pnlReportBtn.BtnShow.Click += BtnShow_Click;
			pnlReportBtn.BtnClose.Click += BtnClose_Click;
		}
		private void fmDeleteBill_Load(object sender, EventArgs e)
		{
			gridColumnDeleteBill();
		}

		#region GRID COLUMN DELETE BILL
		/// <summary>
		/// Runs once on load. The click handler finds the button column by the name "Delete", and
		/// fillGrid fills cells by the column names given here.
		/// </summary>
		private void gridColumnDeleteBill()
		{
			this.gridDeleteBill.Columns.Add("sl", "Sl.");
			this.gridDeleteBill.Columns.Add("invNo", "Invoice No.");
			this.gridDeleteBill.Columns.Add("invDt", "Inv.Date");
			this.gridDeleteBill.Columns.Add("recDt", "Rec.Date");
			this.gridDeleteBill.Columns.Add("pname", "Party Name/Address");
			this.gridDeleteBill.Columns.Add("amt", "Amount");
			clsGridAddColumn.ButtonColumnInsert(this.gridDeleteBill, 6, "Delete");
			this.gridDeleteBill.Columns.Add("id", "");
			clsGridDesign.GridDesignReportWithoudBorder_LowFont(this.gridDeleteBill, false);
			this.gridDeleteBill.ReadOnly = true;
			this.gridDeleteBill.Columns["sl"].Width = 40;
			this.gridDeleteBill.Columns["invNo"].Width = 100;
			this.gridDeleteBill.Columns["invDt"].Width = 110;
			this.gridDeleteBill.Columns["recDt"].Width = 110;
			this.gridDeleteBill.Columns["pname"].Width = 400;
			this.gridDeleteBill.Columns["amt"].Width = 90;
			this.gridDeleteBill.Columns["id"].Visible = false;

			this.gridDeleteBill.Columns["sl"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			this.gridDeleteBill.DefaultCellStyle.BackColor = Color.FromArgb(242, 255, 240);

		}
		#endregion

		#region BUTTON EVENT
		private void BtnClose_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void BtnShow_Click(object sender, EventArgs e)
		{
			DateTime dt1 = dtEndDt.Value;
			// Only the date parts are compared, so equal dates are accepted. An end of 09/05 with
			// a start of 10/05 is rejected, and focus returns to the end date.
			if (dt1.Date < dtStdt.Value.Date)
			{
				this.ShowMessage("Please Fill Valid Date.");
				dtEndDt.Focus();
				return;
			}
			else
			{
				this.fillGrid();
			}
		}
		#endregion

		#region FILL DELETE BILL GRID
		private void fillGrid()
		{
			// Rows are cleared first so that a reload after a deletion or a new search never shows
			// old invoices.
			this.gridDeleteBill.Rows.Clear();

			StringBuilder qry = new StringBuilder();
			qry.Append("SELECT PIT.ID, PIT.INVOICE_NO,CONVERT(VARCHAR(10),PIT.INV_DATE,103) AS INV_DATE,CONVERT(VARCHAR(10),PIT.F_RECDT,103) AS F_RECDT,(AMS.A_NAME+', '+AMS.A_ADR) AS ADR,PIT.INV_TOT_AM FROM PIT INNER JOIN AMS ON PIT.AMS_ID = AMS.ID ");
			qry.Append(" WHERE ");
			// BETWEEN includes both ends of the range. Rows come back newest ID first, and the Sl.
			// column numbers them 1, 2, 3 in that display order.
			qry.Append(" PIT.INV_DATE BETWEEN '" + dtStdt.Value.Date + "' AND '" + dtEndDt.Value.Date + "'");
			qry.Append(" AND PIT.M_ID='" + clsStaticMember.M_ID + "' ");
			qry.Append(" ORDER BY PIT.ID DESC");
			DataTable dtbl = clsQueryClass.getDataTable(qry.ToString());
			DataGridViewRow griddRow;
			DataRow row;
			if (dtbl.Rows.Count > 0)
			{
				for (int i = 0; i < dtbl.Rows.Count; i++)
				{
					row = dtbl.Rows[i];
					this.gridDeleteBill.Rows.Add();
					griddRow = this.gridDeleteBill.Rows[this.gridDeleteBill.Rows.Count - 1];
					griddRow.Cells["sl"].Value = i + 1;
					griddRow.Cells["invNo"].Value = row["INVOICE_NO"];
					griddRow.Cells["invDt"].Value = row["INV_DATE"];
					griddRow.Cells["recDt"].Value = row["F_RECDT"];
					griddRow.Cells["pname"].Value = row["ADR"];
					griddRow.Cells["amt"].Value = row["INV_TOT_AM"];
					griddRow.Cells["id"].Value = row["ID"];
				}
				this.gridDeleteBill.Focus();
			}
			else
			{
				this.ShowMessage("There Are No Bill Found Between Date.");
			}
		}
		#endregion

		#region GRID EVENT
		private void gridDeleteBill_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			String colName = this.gridDeleteBill.Columns[e.ColumnIndex].Name;
			// Clicks on the header row give a RowIndex of -1 and are ignored.
			if (colName == "Delete" && e.RowIndex >= 0)
			{
				// The invoice id comes from the hidden "id" column of the clicked row. It is read
				// before the confirmation dialog is shown.
				int pitId = Convert.ToInt32(this.gridDeleteBill.Rows[e.RowIndex].Cells["id"].Value);
				DialogResult dlgResult = MessageBox.Show("Are You Sure Want To Delete This Bill?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if (dlgResult == DialogResult.Yes)
				{
					this.deleteInvoice(pitId);
					this.fillGrid();
				}
			}
		}

		#endregion

		#region DELETE INVOICE
		private void deleteInvoice(int pitId)
		{
			objPpt.PIT_ID = pitId;
			objPit.ID = pitId;
			// The invoice is read again from the database here, so the paid-amount check and the
			// FAT values use stored data rather than the grid contents.
			objPit.GetPITDetailByID();
			if (objPit.F_PDAMT == 0)
			{

                objFat.M_ID = objPit.M_ID;
                objFat.F_DATE = objPit.F_RECDT.Date;
                objFat.V_NO = objPit.AMS_ID;
                // An F_CACR of 'C' selects the cash purchase entry type, and any other value
                // selects the credit purchase type.
                if (objPit.F_CACR == 'C' && objPit.F_CACR != null)
				{
					objFat.ENTRY = clsFatStaticMember.CASH_PURCHASE;
				}
				else
				{
					objFat.ENTRY = clsFatStaticMember.CREDIT_PURCHASE;
				}
				objFat.F_COMP = objPit.F_STTYPE;
				objFat.F_BDATE = objPit.INV_DATE.Date;
				objFat.F_BILLNO = objPit.INVOICE_NO;
				// DeleteFat_Purchase works from the FAT values set above, and all of them come
				// from the invoice loaded by GetPITDetailByID.
				objFat.DeleteFat_Purchase();
				objPpt.DeletePPT_By_PitId();
				objPit.DeletePIT();
				MessageBox.Show("Invoice Delete Successfully.", "Delete Purchase Invoice", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			else
			{
				// Nothing is deleted in this case, and the caller still reloads the grid
				// afterwards.
				MessageBox.Show("Payment Transaction Exists,Unable To Delete.", "Delete Purchase Invoice", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}


		}
		#endregion
	}
}
