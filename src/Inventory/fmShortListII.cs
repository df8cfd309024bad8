/*
 * Builds a reorder list. For each product it reads the current stock, sums sales over the last N
 * days, turns that into a per-day rate over a stocking period, and proposes an indent quantity
 * with an estimated purchase cost. Overlay panels (firm picker, company checklist, saved-list
 * prompt, save/print, paper size, wait) are shown one at a time while the rest of the form is
 * disabled. Control flows from firm selection to a check for a saved list, then either reloads it
 * or takes days and companies into fillGridFresh. Saving rewrites the ORDTEMP rows for this firm
 * and user and then offers print, PDF or Excel; clearTxt resets the form afterwards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.GridClass;
using GstBilling.Printing;
using GstBilling.Printing.Inventory;
using GstBilling.Properties;
using GstBilling.UserCustomControl;

namespace GstBilling.Inventory
{
	public partial class fmShortListII : Form
	{
		ucFormHeaderPanel ucHeader;
		ucFirmSelectSingle pnlFirmList;
		ucProductCompanyListChk pnlCompanyLst;
		ucShortListIIAlready pnlAlready;
		ucOrderPrintPnl pnlSavePrint;
		UcCommon.ucPaperSize pnlPaperSize;
		UcDisplay.ucWaitPanel pnlWait;
		/// <summary>
		/// A value of 0 means no particular firm: queries then drop the F_STTYPE filter, and
		/// ORDTEMP rows are saved with a null firm.
		/// </summary>
		int BNAME_ID;
		/// <summary>
		/// Null whenever BNAME_ID is 0; otherwise it is the stock type that every firm-specific
		/// query filters on.
		/// </summary>
		char? F_STTYPE;
		/// <summary>
		/// Read only by btnSave_Click, which acts only while this is false; clearTxt sets it back
		/// to false.
		/// </summary>
		bool IsInSave;

		/// <summary>
		/// Filled by setValueToPrintClass just before each printer or PDF output.
		/// </summary>
		clsShortListIIPrint objPrint = new clsShortListIIPrint();
		clsShortListIIExtension objExt = new clsShortListIIExtension();
		/// <summary>
		/// Shared by showAlreadyPnl, fillGridPreivous, deleteOrdTemp and memberValSetOrdTemp; each
		/// sets BNAME_ID and M_ID before calling into it.
		/// </summary>
		ORDTEMP objOrdTemp = new ORDTEMP();

		public fmShortListII()
		{
			InitializeComponent();

			#region " Panel Header "
			ucHeader = new ucFormHeaderPanel();
			this.Controls.Add(ucHeader);
			ucHeader.LblTitle.Text = "Short List II";
			#endregion

			#region " Select Firm Panel "
			// With more than one firm row the user must pick a firm before anything else.
			// Otherwise the single firm's id and stock type are read directly.
			if (clsStaticMember.dtFirmMain.Rows.Count > 1) {
				pnlFirmList = new ucFirmSelectSingle();
				pnlFirmList.IsMultiFirm = true;
				// Centres on the form's fixed size. With the borderless 1016-wide form, a 400-wide
				// panel would get x = (1016 - 400) / 2 = 308.
				pnlFirmList.Location = new Point((this.Width - pnlFirmList.Width) / 2, (this.Height - pnlFirmList.Height) / 2);
				this.Controls.Add(pnlFirmList);
				pnlFirmList.Show();
				pnlFirmList.BringToFront();
				pnlFirmList.onItemSelect += pnlFirmList_onItemSelect;
			} else {
				BNAME_ID = Convert.ToInt32(clsStaticMember.getFirmIdSingleCompany());
				F_STTYPE = Convert.ToChar(clsStaticMember.getFirmSttype(BNAME_ID));
				// The form is not yet visible here, so fmShortListII_Shown sets this focus again.
				txtSaleDay.Focus();
			}
			#endregion

			#region " Select Company Panel "
			pnlCompanyLst = new ucProductCompanyListChk();
			pnlCompanyLst.Location = new Point((this.Width - pnlCompanyLst.Width) / 2, (this.Height - pnlCompanyLst.Height) / 2);
			this.Controls.Add(pnlCompanyLst);
			pnlCompanyLst.ctr = this.txtMfd;
			pnlCompanyLst.Hide();
			pnlCompanyLst.onItemSelect += pnlCompanyLst_onItemSelect;
			#endregion

			#region "Show Already Created Panel "
			pnlAlready = new ucShortListIIAlready();
			pnlAlready.Location = new Point((this.Width - pnlAlready.Width) / 2, (this.Height - pnlAlready.Height) / 2);
			this.Controls.Add(pnlAlready);
			pnlAlready.Hide();
			pnlAlready.BtnPrevious.Click += BtnPrevious_Click;
			pnlAlready.BtnFresh.Click += BtnFresh_Click;
			#endregion

			#region " Save Print Panel "
			pnlSavePrint = new ucOrderPrintPnl();
			pnlSavePrint.Location = new Point((this.Width - pnlSavePrint.Width) / 2, (this.Height - pnlSavePrint.Height) / 2);
			this.Controls.Add(pnlSavePrint);
			pnlSavePrint.BtnPrintPnlNotPrint.Click += BtnPrintPnlNotPrint_Click;
			pnlSavePrint.BtnPrintPnlPrintOne.Click += BtnPrintPnlPrintOne_Click;
			pnlSavePrint.BtnPrintPnlPrintTwo.Click += BtnPrintPnlPrintTwo_Click;
			pnlSavePrint.BtnExcel.Click += BtnExcel_Click;
			pnlSavePrint.BtnPdf.Click += BtnPdf_Click;
			#endregion

			#region " Paper Size "
			pnlPaperSize = new UcCommon.ucPaperSize();
			pnlPaperSize.Location = new Point((this.Width - pnlPaperSize.Width) / 2, (this.Height - pnlPaperSize.Height) / 2);
			this.Controls.Add(pnlPaperSize);
			pnlPaperSize.Hide();
			pnlPaperSize.Btn6Inch.Click += Btn6Inch_Click;
			pnlPaperSize.Btn8Inch.Click += Btn8Inch_Click;
			pnlPaperSize.Btn12Inch.Click += Btn12Inch_Click;
			#endregion

			#region " Wait Panel "
			pnlWait = new UcDisplay.ucWaitPanel();
			pnlWait.Location = new Point((this.Width - pnlWait.Width) / 2, (this.Height - pnlWait.Height) / 2);
			this.Controls.Add(pnlWait);
			pnlWait.Hide();
			#endregion

			// Settings stay hidden until the link is clicked; the company box gets autocomplete
			// entries for product companies.
			pnlSettings.Hide();
			clsAutoComplete autoComplete = new clsAutoComplete();
			autoComplete.ProductCompany(txtMfd);
		}

		#region " Method Defination "

		/// <summary>
		/// Takes a snapshot of the grid rows and the total label text, so it must run before
		/// printToPrinter or genratePrn.
		/// </summary>
		private void setValueToPrintClass(int paperSize)
		{
			objPrint.PAPER_SIZE = paperSize;
			objPrint.BNAME_ID = BNAME_ID;
			objPrint.EstimatedAmt = lblTotal.Text;
			objPrint.dtData = clsDataTableWork.GetDataTableFromGrid(gridMain);
		}
		#endregion

		#region " Paper Size Events "

		/// <summary>
		/// The three paper buttons differ only in the size passed on. Each prints and then returns
		/// the form to entry state.
		/// </summary>
		private void Btn12Inch_Click(object sender, EventArgs e)
		{
			pnlPaperSize.Hide();
			setValueToPrintClass(12);
			objPrint.printToPrinter();
			clearTxt();
		}

		private void Btn8Inch_Click(object sender, EventArgs e)
		{
			pnlPaperSize.Hide();
			setValueToPrintClass(8);
			objPrint.printToPrinter();
			clearTxt();
		}

		private void Btn6Inch_Click(object sender, EventArgs e)
		{
			pnlPaperSize.Hide();
			setValueToPrintClass(6);
			objPrint.printToPrinter();
			clearTxt();
		}
		#endregion

		#region " Save Print Panel Events "
		private void BtnPrintPnlNotPrint_Click(object sender, EventArgs e)
		{
			clearTxt();
		}

		private void BtnPdf_Click(object sender, EventArgs e)
		{
			SaveFileDialog sfd = new SaveFileDialog();
			sfd.Filter = "PDF File (.PDF)|*.PDF";
			if (sfd.ShowDialog() == DialogResult.OK) {
				// PDF output always uses the 12 size layout.
				setValueToPrintClass(12);
				clsSaveFiles.savePdf(objPrint.genratePrn(), sfd.FileName);
				pnlSavePrint.Hide();
				clearTxt();
			}
		}

		private void BtnExcel_Click(object sender, EventArgs e)
		{
			SaveFileDialog sfd = new SaveFileDialog();
			sfd.Filter = "Excel File (.xlsx)|*.xlsx";
			if (sfd.ShowDialog() == DialogResult.OK) {
				// The sheet title is the header text, which includes the firm name when one was
				// picked, plus today's date in dd/MM/yyyy. The estimated total is added as a
				// footer line.
				clsSaveFiles.saveExcel(clsGridExt.getReportCsv(gridMain, ucHeader.LblTitle.Text + " As On " + DateTime.Now.ToString("dd/MM/yyyy"), "Estimated Amount :----> " + lblTotal.Text), sfd.FileName);
				pnlSavePrint.Hide();
				clearTxt();
			}
		}
		/// <summary>
		/// Leads to the same paper-size choice as BtnPrintPnlPrintOne_Click.
		/// </summary>
		private void BtnPrintPnlPrintTwo_Click(object sender, EventArgs e)
		{
			pnlSavePrint.Hide();
			pnlPaperSize.Show();
			pnlPaperSize.BringToFront();
			pnlPaperSize.Btn6Inch.Focus();
		}

		private void BtnPrintPnlPrintOne_Click(object sender, EventArgs e)
		{
			pnlSavePrint.Hide();
			pnlPaperSize.Show();
			pnlPaperSize.BringToFront();
			pnlPaperSize.Btn6Inch.Focus();
		}
		#endregion

		#region " Show " Already "" Panel "
		/// <summary>
		/// If saved rows exist for this firm and user, the form is disabled and the user must
		/// choose between Previous and Fresh. Otherwise entry starts at the sale-days box.
		/// </summary>
		private void showAlreadyPnl()
		{
			objOrdTemp.BNAME_ID = BNAME_ID;
			objOrdTemp.M_ID = clsStaticMember.M_ID;
			if (objOrdTemp.getRowsInTable() > 0) {
				this.Enable(false);
				pnlAlready.Show();
				pnlAlready.Enable(true);
				pnlAlready.BringToFront();
				pnlAlready.BtnPrevious.Focus();
			} else {
				txtSaleDay.Focus();
			}
		}
		#endregion

		#region " Show " Fresh "" Events "
		private void BtnFresh_Click(object sender, EventArgs e)
		{
			this.Enable(true);
			pnlAlready.Hide();
			txtSaleDay.Focus();
		}
		#endregion

		#region " Show " Previous "" Events "
		private void BtnPrevious_Click(object sender, EventArgs e)
		{
			this.Enable(true);
			// The header stays disabled, so days and companies cannot be changed while a reloaded
			// list is edited.
			pnlHead.Enable(false);
			// Adds rows to the grid as it stands, without clearing it first.
			fillGridPreivous();
			pnlAlready.Hide();
			gridMain.Focus();
		}
		#endregion

		#region " Select Company Panel Events "
		/// <summary>
		/// Joins the checked company names with commas: checked A and B give ",A,B", and removing
		/// the first character leaves "A,B". With nothing checked, txtMfd stays empty and the grid
		/// fills with no company filter.
		/// </summary>
		void pnlCompanyLst_onItemSelect(object sender, EventArgs e)
		{
			this.Enable(true);
			gridMain.Focus();

			#region " Set Company Name "

			DataTable dtCompany = null;
			EnumerableRowCollection<DataRow> bCompany = from r in pnlCompanyLst.dt.AsEnumerable()
														where r.Field<bool>("CHK") == true
														select r;

			if (bCompany.Any())
				dtCompany = bCompany.CopyToDataTable();

			if (dtCompany != null) {
				string strCompany = "";
				for (int i = 0; i < dtCompany.Rows.Count; i++) {
					strCompany = strCompany + "," + dtCompany.Rows[i]["F_MFD"];
				}

				if (strCompany.Length > 0)
					strCompany = strCompany.Remove(0, 1);

				txtMfd.Text = strCompany;
			}
			#endregion

			fillGridFresh();
		}
		#endregion

		#region " Select Firm Panel Events "
		void pnlFirmList_onItemSelect(object sender, EventArgs e)
		{
			// Appends the firm name to the title; that title is also reused in the Excel heading.
			ucHeader.LblTitle.Text = ucHeader.LblTitle.Text + " (" + pnlFirmList.FIRM_NAME + ")";
			F_STTYPE = pnlFirmList.F_STTYPE;
			BNAME_ID = pnlFirmList.BNAME_ID;
			// Firm id 0 is treated as all firms, so the stock type is dropped.
			if (BNAME_ID == 0)
				F_STTYPE = null;
			this.Enable(true);
			showAlreadyPnl();
		}
		#endregion

		#region " Form Load Events "
		private void fmShortListII_Load(object sender, EventArgs e)
		{
			// While the firm picker is up, everything except the picker is disabled; the
			// saved-list check waits for pnlFirmList_onItemSelect.
			if (pnlFirmList != null && pnlFirmList.Visible == true) {
				this.Enable(false);
				pnlFirmList.Enable(true);
			} else {
				showAlreadyPnl();
			}
			// Defines the grid columns that fillGridFresh and fillGridPreivous later address by
			// name.
			objExt.gridColumn(gridMain);
		}
		#endregion

		#region " txtMfd_Validating Events"
		/// <summary>
		/// Runs on leaving the company box. An empty box opens the checklist, and the grid is
		/// filled later from its onItemSelect; a filled box fills the grid at once.
		/// </summary>
		private void txtMfd_Validating(object sender, CancelEventArgs e)
		{
			if (string.IsNullOrEmpty(txtMfd.Text)) {
				this.Enable(false);
				pnlCompanyLst.fillFieldList();
				pnlCompanyLst.Enable(true);
				pnlCompanyLst.Show();
				pnlCompanyLst.BringToFront();
				pnlCompanyLst.ChkBoxLst.Focus();
			} else {
				fillGridFresh();
			}
		}
		#endregion

		#region " Save " Print "" Events"
		private void btnSave_Click(object sender, EventArgs e)
		{
			if (IsInSave == false) {
				if (gridMain.Rows.Count > 0) {
					// Order matters: all saved rows for this firm and user are deleted first and
					// then one row per grid line is written, so the saved list is replaced as a
					// whole.
					deleteOrdTemp();
					memberValSetOrdTemp();
					pnlSavePrint.Show();
					pnlSavePrint.Enable(true);
					pnlSavePrint.BringToFront();
					pnlSavePrint.BtnPrintPnlNotPrint.Focus();
				} else {
					this.ShowMessage("There Are No Product To Save.");
				}
			}
		}
		#endregion

		#region " Form Key Down Events "
		private void fmShortListII_KeyDown(object sender, KeyEventArgs e)
		{
			// KeyPreview is on, so these shortcuts work from any control. Ctrl plus the save key
			// or Ctrl+End saves.
			if ((e.Control == true)) {
				if ((e.KeyCode == clsShortKeys.SaveKey) | (e.KeyCode == Keys.End)) {
					btnSave_Click(sender, e);
				}
			}

			if (e.KeyCode == Keys.Escape) {
				if (pnlSettings.Visible) {
					pnlSettings.Hide();
				}
			}
		}
		#endregion

		#region " TxtSaleDay KeyDown Events "
		private void txtSaleDay_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape) {
				// IsRequired is cleared on this box before the form closes.
				txtSaleDay.IsRequired = false;
				this.Close();
			}
		}
		#endregion

		#region " TxtStockDay KeyDown Events "
		private void txtStockDays_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape) {
				txtStockDays.IsRequired = false;
				this.Close();
			}
		}
		#endregion

		#region " Fill Grid Methods "
		void fillGridFresh()
		{
			// Both options are read on every fill, so a settings change takes effect on the next
			// fill.
			bool isSaleOnly = Settings.Default.shortList2SaleOnly;
			bool isPurchaseDetails = Settings.Default.shotList2PurchaseDetailsShow;

			if (!isPurchaseDetails) {
				gridMain.Columns["mrp"].Visible = false;
				gridMain.Columns["purRate"].Visible = false;
				gridMain.Columns["purDeal"].Visible = false;
				gridMain.Columns["purDis"].Visible = false;
				gridMain.Columns["stRate"].Visible = false;
			} else {
				gridMain.Columns["mrp"].Visible = true;
				gridMain.Columns["purRate"].Visible = true;
				gridMain.Columns["purDeal"].Visible = true;
				gridMain.Columns["purDis"].Visible = true;
				gridMain.Columns["stRate"].Visible = true;
			}

			pnlWait.Show();
			pnlWait.BringToFront();
			pnlWait.Enable(true);
			// Repaints now so the wait panel shows before the queries run on the UI thread.
			this.Refresh();

			int saleDay;
			int stockDays;
			// Sale days of 0 is rejected here because the per-day rate below divides by it. Stock
			// days of 0 is accepted and gives a required stock of 0.
			if (!int.TryParse(txtSaleDay.Text, out saleDay) || saleDay == 0 || !int.TryParse(txtStockDays.Text, out stockDays)) {
				pnlWait.Hide();
				this.ShowMessage("Enter Valid Sale Days And Stock Days.");
				return;
			}
			// Single quotes are doubled for the SQL literal. Later ',' becomes "','", so "A,B"
			// becomes the IN list 'A','B'.
			string mfd = txtMfd.Text.Replace("'", "''");

			#region " Main Query "
			DataTable dt = null;
			// The inner join keeps only products with sales in the window, and the sale total
			// comes with each row. This branch does not use txtMfd. Without a firm it joins SBT
			// and skips cancelled bills; with a firm it filters both sides by F_STTYPE.
			if (isSaleOnly) {
				string strQuery = "SELECT P.P_NAME,P.P_PACKING,P.STK,S.S_QNT,P.PMS_ID " +
								  "FROM (SELECT P_NAME, P_PACKING,PMS_ID, SUM(P_QNT-F_QNT13+F_BQNT13) AS STK " +
								  "FROM PPT GROUP BY  P_NAME, P_PACKING,PMS_ID) P " +
								  "INNER JOIN (SELECT SPT.PMS_ID, SUM(SPT.S_QNT) AS S_QNT FROM SPT INNER JOIN SBT ON SPT.SBT_ID = SBT.ID WHERE " +
								  "SBT.F_DATE>='" + DateTime.Now.AddDays(-saleDay) + "' AND SPT.SBT_ID IS NOT NULL AND SPT.F_WHATTODO!='R' AND F_CANCEL=0 " +
								  "GROUP BY PMS_ID) S ON P.PMS_ID=S.PMS_ID ORDER BY P.P_NAME,P.P_PACKING";

				if (BNAME_ID != 0) {
					strQuery = "SELECT P.P_NAME,P.P_PACKING,P.STK,S.S_QNT,P.PMS_ID " +
							   "FROM (SELECT P_NAME, P_PACKING,PMS_ID, SUM(P_QNT-F_QNT13+F_BQNT13) AS STK " +
							   "FROM PPT WHERE F_STTYPE='" + F_STTYPE + "' GROUP BY  P_NAME, P_PACKING,PMS_ID) P " +
							   "INNER JOIN (SELECT PMS_ID,SUM(SPT.S_QNT) AS S_QNT FROM SPT WHERE " +
							   "F_DATE>='" + DateTime.Now.AddDays(-saleDay) + "' AND SBT_ID IS NOT NULL AND F_WHATTODO!='R' AND F_STTYPE='" + F_STTYPE + "' GROUP BY PMS_ID) S " +
							   "ON P.PMS_ID=S.PMS_ID ORDER BY P.P_NAME,P.P_PACKING";
				}

				dt = clsQueryClass.getDataTable(strQuery);
			} else {
				// Lists every purchased product of this M_ID with stock P_QNT - F_QNT13 +
				// F_BQNT13, optionally narrowed by firm and company. Sales are looked up per row
				// afterwards.
				string strQuery = "SELECT P_NAME, P_PACKING, PMS_ID, SUM(P_QNT - F_QNT13 + F_BQNT13) AS STK FROM PPT " +
								  "WHERE M_ID='" + clsStaticMember.M_ID + "' ";

				if (BNAME_ID != 0) {
					strQuery = strQuery + " AND F_STTYPE='" + F_STTYPE + "' ";
				}

				if (!string.IsNullOrEmpty(txtMfd.Text)) {
					strQuery = strQuery + " AND (PPT.F_MFD IN ('" + mfd.Replace(",", "','") + "')) ";
				}

				strQuery = strQuery + " GROUP BY P_NAME, P_PACKING, PMS_ID";
				dt = clsQueryClass.getDataTable(strQuery);
			}
			#endregion

			#region " Purchase Detail Query "
			DataTable dtPur = null;

			if (isPurchaseDetails) {
				// ROW_NUMBER over each PMS_ID, newest F_DATE first, with RN=1 keeps only the
				// latest purchase row per product. That gives getDetailOfProduct at most one
				// match.
				string pstrPur = "SELECT * FROM (" +
								  "SELECT " +
								  " ROW_NUMBER() OVER (PARTITION BY PMS_ID ORDER BY F_DATE DESC) AS RN,F_MRP,F_QNT,F_PDEAL,F_DISC_BEF,F_STRATE,PMS_ID " +
								  "FROM PPT WHERE M_ID='" + clsStaticMember.M_ID + "' ";

				if (BNAME_ID != 0) {
					pstrPur = pstrPur + "AND F_STTYPE='" + F_STTYPE + "' ";
				}

				if (!string.IsNullOrEmpty(txtMfd.Text)) {
					pstrPur = pstrPur + " AND (F_MFD IN ('" + mfd.Replace(",", "','") + "')) ";
				}

				pstrPur = pstrPur + ") A WHERE RN=1";
				
				dtPur = clsQueryClass.getDataTable(pstrPur);
			}
			#endregion

			#region " Sale Query "

			DataTable dtSale = null;
			if (!isSaleOnly) {
				// Sale totals for all products in the window; products with no sales are missing
				// here and get 0 from getSaleQnt.
				string sstart = "SELECT SUM(S_QNT) AS S_QNT,PMS_ID FROM SPT  " +
							   "WHERE F_DATE>='" + DateTime.Now.AddDays(-saleDay) + "' AND F_WHATTODO!='R' ";

				if (BNAME_ID != 0) {
					sstart = sstart + " AND F_STTYPE='" + F_STTYPE + "'";
				}

				sstart = sstart + " GROUP BY PMS_ID";
				dtSale = clsQueryClass.getDataTable(sstart);
			}
			#endregion

			gridMain.Rows.Clear();
	
			#region " Bind Data To grid "
			for (int i = 0; i < dt.Rows.Count; i++) {
				var r = dt.Rows[i];
				// Each cell assignment below raises CellValueChanged, whose handler recolours the
				// row and recomputes estAmt and lblTotal. That keeps the total current while
				// binding.
				gridMain.Rows.Add();
				var d = gridMain.Rows[gridMain.Rows.Count - 1];
				d.Cells["pname"].Value = r["P_NAME"];
				d.Cells["pck"].Value = r["P_PACKING"];
				d.Cells["stock"].Value = r["STK"];
				d.Cells["pmsId"].Value = r["PMS_ID"];
				if (dtPur != null) {
					DataRow pRow = getDetailOfProduct(dtPur, Convert.ToInt32(r["PMS_ID"]));
					if (pRow != null) {
						d.Cells["mrp"].Value = pRow["F_MRP"];
						d.Cells["purRate"].Value = pRow["F_STRATE"]; ;
						d.Cells["purDeal"].Value = pRow["F_PDEAL"];
						d.Cells["purDis"].Value = pRow["F_DISC_BEF"];
						d.Cells["stRate"].Value = pRow["F_STRATE"];
					}
				}

				decimal saleQnt = 0;
				if (isSaleOnly) {
					saleQnt = Convert.ToDecimal(r["S_QNT"]);
				} else {
					
					saleQnt = getSaleQnt(dtSale, Convert.ToInt32(r["PMS_ID"]));
				}
				// Example: 30 sold over 15 days gives 2 a day, so 10 stock days need 20. A stock
				// of 12 gives an indent of 8 and the row is ticked. A stock of 25 gives "0.0", and
				// a stock of exactly 20 gives 0, unticked.
				decimal perDaySale = saleQnt / saleDay;
				decimal stockReq = perDaySale * stockDays;
				decimal stockHave = Convert.ToDecimal(r["STK"]);
				if (stockHave <= stockReq) {
					decimal indent = stockReq - stockHave;
					d.Cells["indent"].Value = indent;
					if (indent > 0) {
						d.Cells["chk"].Value = true;
					}
				} else {
					d.Cells["indent"].Value = "0.0";
				}
				// When no purchase detail was loaded, purRate is null and Convert.ToDecimal(null)
				// is 0, so the estimate becomes 0.
				d.Cells["estAmt"].Value = Convert.ToDecimal(d.Cells["indent"].Value) *
												  Convert.ToDecimal(d.Cells["purRate"].Value);
			}
			#endregion

			pnlWait.Hide();
			this.Refresh();
		}

		/// <summary>
		/// SingleOrDefault returns null when the product has no purchase row and throws if it has
		/// two. The RN=1 filter keeps it to one per product.
		/// </summary>
		DataRow getDetailOfProduct(DataTable dt, int PMS_ID)
		{
			DataRow dr = null;
			dr = dt.AsEnumerable().Where(row => row.Field<int>("PMS_ID") == PMS_ID).SingleOrDefault();
			return dr;
		}

		/// <summary>
		/// FirstOrDefault yields 0 when the product has no sales. Any exception, such as a DBNull
		/// S_QNT read through Field&lt;decimal&gt;, also returns 0.
		/// </summary>
		decimal getSaleQnt(DataTable dt, int PMS_ID)
		{
			try {
				return dt.AsEnumerable().Where(r => r.Field<int>("PMS_ID") == PMS_ID).Select(r => r.Field<decimal>("S_QNT")).FirstOrDefault();
			} catch (Exception ex) {
				return 0;
			}
		}

		/// <summary>
		/// Maps saved ORDTEMP columns back to grid cells, the reverse of memberValSetOrdTemp. It is
		/// reached only after showAlreadyPnl found rows.
		/// </summary>
		void fillGridPreivous()
		{
			objOrdTemp.BNAME_ID = BNAME_ID;
			objOrdTemp.M_ID = clsStaticMember.M_ID;
			DataTable dt = objOrdTemp.SelectAllORDTEMP();
			if (dt.Rows.Count > 0) {
				for (int i = 0; i < dt.Rows.Count; i++) {
					gridMain.Rows.Add();
					DataGridViewRow d = gridMain.Rows[gridMain.Rows.Count - 1];
					DataRow r = dt.Rows[i];

					// DBNull becomes null so that memberValSetOrdTemp writes a null AMS_ID back
					// rather than failing in Convert.ToInt32.
					d.Cells["amsId"].Value = r["AMS_ID"] == DBNull.Value ? null : r["AMS_ID"];
					d.Cells["pname"].Value = r["P_NAME"];
					d.Cells["pck"].Value = r["P_PACKING"];
					d.Cells["stock"].Value = r["F_CLBAL"];
					d.Cells["indent"].Value = r["F_INDENT"];
					d.Cells["purDeal"].Value = r["F_PDEAL"];
					d.Cells["purDis"].Value = r["F_DISC"];
					d.Cells["mrp"].Value = r["F_MRP"];
					d.Cells["stRate"].Value = r["F_STRATE"];
					d.Cells["purRate"].Value = r["F_NETPUR"];
					d.Cells["chk"].Value = Convert.ToBoolean(r["F_ORDER"]);
					d.Cells["estAmt"].Value = r["F_ESTAMT"];
				}
			} else {
				this.ShowMessage("Something Wrong!!!");
			}
		}
		#endregion

		#region " gridMain Events "
		private void gridMain_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			// Commits a checkbox toggle at once, so CellValueChanged fires on the click and not
			// only when the cell loses focus.
			gridMain.CommitEdit(DataGridViewDataErrorContexts.Commit);
		}

		// Mono raises CellValueChanged again when estAmt is set below to the value it holds
		// (.NET only on a change, and that second pass sets the same figures): it is skipped.
		bool isInValueChanged;

		private void gridMain_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			if (isInValueChanged)
				return;
			isInValueChanged = true;
			try {
			// A ticked row gets indent × purRate; an unticked row is zeroed, so lblTotal sums only
			// ticked rows.
			if (Convert.ToBoolean(gridMain.Rows[e.RowIndex].Cells["chk"].Value)) {
				gridMain.Rows[e.RowIndex].DefaultCellStyle.BackColor = clsColor.GridCheckedRow_2;
				gridMain.Rows[e.RowIndex].Cells["estAmt"].Value = Convert.ToDecimal(gridMain.Rows[e.RowIndex].Cells["indent"].Value) *
												Convert.ToDecimal(gridMain.Rows[e.RowIndex].Cells["purRate"].Value);
			} else {
				gridMain.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.White;
				gridMain.Rows[e.RowIndex].Cells["estAmt"].Value = "0.00";
			}

			lblTotal.Text = clsGridCalculation.ColumnValue(gridMain, "estAmt").ToString("0.00");
			} finally {
				isInValueChanged = false;
			}
		}
		#endregion

		#region " Member Set"
		/// <summary>
		/// One SaveORDTEMP call per grid row, reusing objOrdTemp. Every property is reassigned each
		/// pass, so nothing carries over between rows. Empty optional cells are stored as 0 or "",
		/// but pname and pck must hold values.
		/// </summary>
		private void memberValSetOrdTemp()
		{
			for (int i = 0; i < gridMain.Rows.Count; i++) {
				DataGridViewRow d = gridMain.Rows[i];
				if (BNAME_ID != 0) {
					objOrdTemp.BNAME_ID = BNAME_ID;
				} else {
					objOrdTemp.BNAME_ID = null;
				}
				objOrdTemp.M_ID = clsStaticMember.M_ID;
				objOrdTemp.AMS_ID = d.Cells["amsId"].Value == null ? (int?)null : Convert.ToInt32(d.Cells["amsId"].Value);
				objOrdTemp.P_NAME = d.Cells["pname"].Value.ToString();
				objOrdTemp.P_PACKING = d.Cells["pck"].Value.ToString();
				objOrdTemp.F_CLBAL = Convert.ToDecimal(d.Cells["stock"].Value);
				objOrdTemp.F_INDENT = Convert.ToDecimal(d.Cells["indent"].Value);
				objOrdTemp.F_PDEAL = d.Cells["purDeal"].Value == null ? "" : d.Cells["purDeal"].Value.ToString();
				objOrdTemp.F_DISC = d.Cells["purDis"].Value == null ? 0 : Convert.ToDecimal(d.Cells["purDis"].Value);
				objOrdTemp.F_MRP = d.Cells["mrp"].Value == null ? 0 : Convert.ToDecimal(d.Cells["mrp"].Value);
				objOrdTemp.F_STRATE = d.Cells["stRate"].Value == null ? 0 : Convert.ToDecimal(d.Cells["stRate"].Value);
				objOrdTemp.F_NETPUR = d.Cells["purRate"].Value == null ? 0 : Convert.ToDecimal(d.Cells["purRate"].Value);
				objOrdTemp.F_ORDER = Convert.ToBoolean(d.Cells["chk"].Value);
				objOrdTemp.F_ESTAMT = d.Cells["estAmt"].Value == null ? 0 : Convert.ToDecimal(d.Cells["estAmt"].Value);
				objOrdTemp.SaveORDTEMP();
			}
		}
		private void deleteOrdTemp()
		{
			objOrdTemp.BNAME_ID = BNAME_ID;
			objOrdTemp.M_ID = clsStaticMember.M_ID;
			objOrdTemp.DeleteORDTEMP();
		}
		#endregion

		#region " Clear txt "
		/// <summary>
		/// Returns the form to entry state after any output or a no-print choice. ORDTEMP is left
		/// as saved, so Previous can reload it later.
		/// </summary>
		void clearTxt()
		{
			pnlSavePrint.Hide();
			pnlPaperSize.Hide();
			txtMfd.Clear();
			txtSaleDay.Clear();
			txtStockDays.Clear();
			gridMain.Rows.Clear();
			IsInSave = false;
			this.Enable(true);
			txtSaleDay.Focus();
		}
		#endregion

		private void fmShortListII_Shown(object sender, EventArgs e)
		{
			txtSaleDay.Focus();
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void lnkSettings_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Loads stored values before showing. Setting Checked raises CheckedChanged, which
			// saves the same values back.
			loadSettings();
			pnlSettings.Show();
			pnlSettings.BringToFront();
			pnlSettings.Enable(true);
		}

		void loadSettings()
		{
			chkSaleOnly.Checked = Settings.Default.shortList2SaleOnly;
			chkPurchaseDetail.Checked = Settings.Default.shotList2PurchaseDetailsShow;
		}

		private void chkSaleOnly_CheckedChanged(object sender, EventArgs e)
		{
			// Saved at once. The current grid is unchanged until the next fillGridFresh reads this
			// option.
			Settings.Default.shortList2SaleOnly = chkSaleOnly.Checked;
			Settings.Default.Save();
		}

		private void chkPurchaseDetail_CheckedChanged(object sender, EventArgs e)
		{
			Settings.Default.shotList2PurchaseDetailsShow = chkPurchaseDetail.Checked;
			Settings.Default.Save();
		}

		private void chkPurchaseDetail_KeyDown(object sender, KeyEventArgs e)
		{
		}

	}
}
