/*
 * Builds a report of sold deal lines for a date range, grouped by product, and lets the user print
 * it or export it to PDF or Excel. The constructor adds popup panels centred on the form: a firm
 * selector when there is more than one firm, plus party list, product list, paper size and export
 * panels. It also wires the report buttons. Load creates the grid columns before any fill, and
 * Show checks the dates and calls fillGrid. fillGrid builds SQL from the filter controls and
 * writes product header, detail and total rows, sharing the amt field with detailViewDayTotal.
 * Print, PDF and Excel copy whatever the grid holds into a DataTable.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.EntryStaticMember;
using GstBilling.UcCommon;

namespace GstBilling.Inventory
{
    public partial class fmSoldDealDetailWithPurchase : Form
    {
        #region PRIVATE MEMBER
        /// <summary>
        /// Holds the product picked from the product list; its ID filters fillGrid only while
        /// txtProduct also has text, because clearing the box does not reset the ID.
        /// </summary>
        private DbClass.PMS objPms = new DbClass.PMS();
        /// <summary>
        /// Holds the party picked from the party list; like objPms, its ID filters only while
        /// txtPartyName is not empty.
        /// </summary>
        private DbClass.AMS objAms = new DbClass.AMS();
        #endregion
        #region PRIVATE MEMBER
        /// <summary>
        /// Bold font shared by the product header rows and the Total rows, so both stand apart from
        /// detail rows.
        /// </summary>
        private Font dateAndTotalFont = new Font("Verdana", 10.75F, FontStyle.Bold);
        private UserCustomControl.ucFirmSelectSingle pnlFirmList;
        private UserCustomControl.ucPartyListSimple pnlPartyList;
        private UserCustomControl.ucProductListSimple pnlProductList;
        private UcCommon.ucPaperSize pnlPaperSize;
        private ucExport pnlExport;
        /// <summary>
        /// Set from the chosen firm or from the single-company lookup, and set to null when the
        /// selector returns firm 0.
        /// </summary>
        private char? F_STTYPE;
        /// <summary>
        /// Firm filter for fillGrid and firm id handed to printing and export; 0 means no firm
        /// condition is added, so all firms are read.
        /// </summary>
        private int BNAME_ID;
        #endregion
        public fmSoldDealDetailWithPurchase()
        {
            // Must run first, because the lines below use designer controls such as txtProduct,
            // txtMfd and pnlReportBtn.
            InitializeComponent();

            // The header panel is created here, not in InitializeComponent, and is added on top of
            // the designer controls.
            pnlTitle = new UserCustomControl.ucFormHeaderPanel();
            this.Controls.Add(pnlTitle); pnlTitle.LblTitle.Text = "Sold Deal Detail With Purchase Deal";

            #region NEW POPUP FORM - MULTIFIRM

            // With more than one firm row the selector is shown and the form waits for a pick;
            // Load disables everything else while it is visible.
            if (AppClass.clsStaticMember.dtFirmMain.Rows.Count > 1)
            {
                pnlFirmList = new UserCustomControl.ucFirmSelectSingle();
                pnlFirmList.IsMultiFirm = true;
                // Centres the panel; with a form 1016 wide and a panel 400 wide, x is (1016 - 400)
                // / 2 = 308.
                pnlFirmList.Location = new Point((this.Width - pnlFirmList.Width) / 2, (this.Height - pnlFirmList.Height) / 2);
                this.Controls.Add(pnlFirmList); pnlFirmList.Show(); pnlFirmList.BringToFront(); pnlFirmList.onItemSelect += new EventHandler(pnlFirmList_onItemSelect);
            }
            else
            {
                // With a single firm there is no selector, so the firm id and its type are read
                // straight away.
                BNAME_ID = AppClass.clsStaticMember.getFirmIdSingleCompany();
                F_STTYPE = AppClass.clsStaticMember.getFirmSttype(BNAME_ID);
                txtProduct.Focus();
            }

            #endregion

            #region NEW POPUP FORM - PARTYLIST

            pnlPartyList = new UserCustomControl.ucPartyListSimple();
            pnlPartyList.Location = new Point((this.Width - pnlPartyList.Width) / 2, (this.Height - pnlPartyList.Height) / 2);
            this.Controls.Add(pnlPartyList);
            pnlPartyList.ctr = txtPartyName;
            // Starts hidden; typing in the party box calls fillList on it.
            pnlPartyList.Hide();
            pnlPartyList.onItemSelect += new EventHandler(pnlPartyList_onItemSelect);

            #endregion
            #region NEW POPUP FORM - PRODUCTLIST

            pnlProductList = new UserCustomControl.ucProductListSimple();
            pnlProductList.Location = new Point((this.Width - pnlProductList.Width) / 2, (this.Height - pnlProductList.Height) / 2);
            this.Controls.Add(pnlProductList);
            pnlProductList.ctr = txtProduct;
            // Starts hidden; picking an item raises onItemSelect, which loads the product into
            // objPms.
            pnlProductList.Hide(); pnlProductList.onItemSelect += new EventHandler(productList_onItemSelect);

            #endregion
            #region NEW POPUP FORM - PAPER SIZE

            pnlPaperSize = new UcCommon.ucPaperSize();
            pnlPaperSize.Location = new Point((this.Width - pnlPaperSize.Width) / 2, (this.Height - pnlPaperSize.Height) / 2);
            this.Controls.Add(pnlPaperSize); pnlPaperSize.Hide();
            // Each paper size button hides the panel, prints at 6, 8 or 12 and returns focus to
            // txtMfd.
            pnlPaperSize.Btn6Inch.Click += new EventHandler(Btn6Inch_Click);
            pnlPaperSize.Btn8Inch.Click += new EventHandler(Btn8Inch_Click);
            pnlPaperSize.Btn12Inch.Click += new EventHandler(Btn12Inch_Click);

            #endregion
            #region NEW POPUP FORM - ucExport

            pnlExport = new ucExport();
            pnlExport.Location = new Point((this.Width - pnlExport.Width) / 2, (this.Height - pnlExport.Height) / 2);
            this.Controls.Add(pnlExport); pnlExport.Hide();
            pnlExport.BtnPdf.Click += new EventHandler(BtnPdf_Click);
            // The export panel offers PDF or Excel; both write the grid as it stands after the
            // last Show.
            pnlExport.BtnExcel.Click += new EventHandler(BtnExcel_Click);

            #endregion
            #region NEW POPUP FORM - ucReportButton

            pnlReportBtn.BtnShow.Click += new EventHandler(BtnShow_Click);
            pnlReportBtn.BtnClose.Click += new EventHandler(BtnClose_Click);
            pnlReportBtn.BtnPrint.Click += new EventHandler(BtnPrint_Click);
            pnlReportBtn.BtnExport.Click += new EventHandler(BtnExport_Click);

            #endregion

            // Fills the company box's autocomplete list with product company names.
            new AppClass.clsAutoComplete().ProductCompany(txtMfd);
        }
        #region PDF/EXPORT/CLOSE
        #region PDF/EXPORT/CLOSE
        /// <summary>
        /// Writes the grid to an .xlsx file only when it has rows; the total is passed as the
        /// label's text, so it matches the last fill.
        /// </summary>
        private void BtnExcel_Click(object sender, EventArgs e)
        {
            if (gridMain.Rows.Count > 0)
            {
                SaveFileDialog svdExcel = new SaveFileDialog();
                svdExcel.Filter = "Excel File (.xlsx)|*.xlsx";
                if (svdExcel.ShowDialog() == DialogResult.OK)
                {
                    AppClass.clsSaveFiles.saveExcel(new CSV.Inventory.clsSoldDealDetailWithPurchaseDealCsv()
                    {
                        STDT = dtStdt.Value,
                        ENDDT = dtEndDt.Value,
                        COMPANY = txtMfd.Text,
                        BNAME_ID = BNAME_ID,
                        TOTAL = lblTotalAmt.Text,
                        dtData = AppClass.clsDataTableWork.GetDataTableFromGrid(gridMain)
                    }.genrateCsv(), svdExcel.FileName);
                    pnlExport.Hide(); txtMfd.Focus();
                }
            }
        }
        /// <summary>
        /// Opens the export panel in front of the grid and puts focus on the Excel button.
        /// </summary>
        private void BtnExport_Click(object sender, EventArgs e)
        {
            pnlExport.Show(); pnlExport.BringToFront(); pnlExport.BtnExcel.Focus();
        }
        /// <summary>
        /// Saves the report as PDF at the fixed 12 paper size, from the same grid copy the printer
        /// gets.
        /// </summary>
        private void BtnPdf_Click(object sender, EventArgs e)
        {
            SaveFileDialog svd = new SaveFileDialog();
            svd.Filter = "PDF File (.PDF)|*.PDF";
            if (svd.ShowDialog() == DialogResult.OK)
            {
                AppClass.clsSaveFiles.savePdf(new Printing.Inventory.clsSoldDealDetailWithPurchaseDealPrint()
                    {
                        STDT = dtStdt.Value,
                        ENDDT = dtEndDt.Value,
                        COMPANY = txtMfd.Text,
                        BNAME_ID = BNAME_ID,
                        PAPER_SIZE = 12,
                        dtData = AppClass.clsDataTableWork.GetDataTableFromGrid(gridMain)
                    }.genratePrn(), svd.FileName);
                pnlExport.Hide(); txtMfd.Focus();
            }
        }
        /// <summary>
        /// Printing goes through the paper size panel first; the size buttons do the actual print.
        /// </summary>
        private void BtnPrint_Click(object sender, EventArgs e)
        {
            pnlPaperSize.Show(); pnlPaperSize.BringToFront(); pnlPaperSize.Btn6Inch.Focus();
        }
        private void Btn12Inch_Click(object sender, EventArgs e)
        {
            pnlPaperSize.Hide(); printBill(12); txtMfd.Focus();
        }
        private void Btn8Inch_Click(object sender, EventArgs e)
        {
            pnlPaperSize.Hide(); printBill(8); txtMfd.Focus();
        }
        private void Btn6Inch_Click(object sender, EventArgs e)
        {
            pnlPaperSize.Hide(); printBill(6); txtMfd.Focus();
        }
        /// <summary>
        /// Date range, company and firm are read from the controls when printing, but the rows come
        /// from the grid, so changing a filter without pressing Show prints old rows under new
        /// headings.
        /// </summary>
        private void printBill(int paperSize)
        {
            new Printing.Inventory.clsSoldDealDetailWithPurchaseDealPrint()
            {
                STDT = dtStdt.Value,
                ENDDT = dtEndDt.Value,
                COMPANY = txtMfd.Text,
                BNAME_ID = BNAME_ID,
                PAPER_SIZE = paperSize,
                dtData = AppClass.clsDataTableWork.GetDataTableFromGrid(gridMain)
            }.printToPrinter();
        }
        private void BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
        #endregion 

        #region EVENTS
        /// <summary>
        /// Rejects an end date before the start date and focuses the end date; equal dates pass,
        /// giving a one-day report.
        /// </summary>
        private void BtnShow_Click(object sender, EventArgs e)
        {
            DateTime CurrentDate = dtEndDt.Value;
            if (CurrentDate.Date < dtStdt.Value.Date)
            {
                this.ShowMessage( "Please Fill Valid Date."); dtEndDt.Focus(); return;
            }
            fillGrid();
        }
        private void pnlFirmList_onItemSelect(object sender, EventArgs e)
        {
            // The firm name is appended in brackets to the title text that is already there.
            pnlTitle.LblTitle.Text = pnlTitle.LblTitle.Text + " (" + pnlFirmList.FIRM_NAME + ")";
            F_STTYPE = pnlFirmList.F_STTYPE;
            BNAME_ID = pnlFirmList.BNAME_ID;

            // Firm 0 from the selector means all firms, so no firm type applies.
            if (BNAME_ID == 0) F_STTYPE = null;
            // Undoes the disable done in Load while the selector was up.
            this.Enable(true);
            txtProduct.Focus();
        }
        private void pnlPartyList_onItemSelect(object sender, EventArgs e)
        {
            // Loads the full party record by ID and shows it as name and address, which is the ID
            // fillGrid later filters on.
            objAms.ID = pnlPartyList.objAms.ID;
            objAms.GetAMSDetailByID();
            txtPartyName.Text = objAms.A_NAME + "," + objAms.A_ADR;
            pnlReportBtn.BtnShow.Focus();
        }
        private void productList_onItemSelect(object sender, EventArgs e)
        {
            // Loads the full product record by ID and shows name with packing in brackets, then
            // moves on to the start date.
            objPms.ID = pnlProductList.objPms.ID;
            objPms.GetPMSDetailByID();
            txtProduct.Text = objPms.P_NAME + " [" + objPms.P_PACKING + "]";
            dtStdt.Focus();
        }
        #endregion
        #region GRID / FORM EVENTS
        /// <summary>
        /// Creates the nine columns. pname holds the product name on header rows, the party name
        /// and address on detail rows, and "Total" on total rows. sale holds packing on header rows
        /// and quantity on detail rows. The hidden okSum column marks detail rows.
        /// </summary>
        private void gridColumn()
        {
            gridMain.Columns.Add("date", "Date");
            gridMain.Columns.Add("billNo", "Bill No.");
            gridMain.Columns.Add("pname", "Party Name");
            gridMain.Columns.Add("sale", "Sale");
            gridMain.Columns.Add("pdeal", "P.Deal");
            gridMain.Columns.Add("deal", "S.Deal");
            gridMain.Columns.Add("rate", "Rate");
            gridMain.Columns.Add("free", "Free");
            gridMain.Columns.Add("okSum", "okSum");

            GstBilling.GridClass.clsGridDesign.GridDesignReportWithoudBorder_LowFont(gridMain, false);
            gridMain.DefaultCellStyle.BackColor = Color.WhiteSmoke; gridMain.ReadOnly = true;
            gridMain.Columns["okSum"].Visible = false;

            gridMain.Columns["date"].Width = 110;
            gridMain.Columns["billNo"].Width = 90;
            gridMain.Columns["pname"].Width = 380;
            gridMain.Columns["sale"].Width = 80;
            gridMain.Columns["pdeal"].Width = 70;
            gridMain.Columns["deal"].Width = 70;
            gridMain.Columns["free"].Width = 80;
            // rate and free show at least two decimals and up to four, for example 5 shows as 5.00
            // and 5.125 as 5.125.
            gridMain.Columns["rate"].DefaultCellStyle.Format = "0.00##";
            gridMain.Columns["sale"].DefaultCellStyle.Format = "0.0##";
            gridMain.Columns["free"].DefaultCellStyle.Format = "0.00##";

            gridMain.Columns["sale"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["rate"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["free"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["deal"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }
        /// <summary>
        /// Sets Trade and Both as defaults. While the firm selector is visible it disables the form
        /// except the selector and returns before setting focus.
        /// </summary>
        private void fmProductPartyWiseSaleWithValue_Load(object sender, EventArgs e)
        {
            gridColumn();
            cmbSaleValue.SelectedIndex = 0; cmbSaleTaxInv.SelectedIndex = 2;
            if (pnlFirmList != null)
                if (pnlFirmList.Visible)
                {
                    this.Enable(false);
                    pnlFirmList.Enable(true);
                    return;
                }
            txtProduct.Focus();
        }
        /// <summary>
        /// Running sum of the free column for the current product group; fillGrid adds to it and
        /// detailViewDayTotal writes it out and sets it back to 0.
        /// </summary>
        decimal amt = 0;
        private void fillGrid()
        {
            // Reset so a sum left from an earlier run cannot leak into the first group.
            amt = 0;
            gridMain.Rows.Clear();
            StringBuilder sb = new StringBuilder();
            sb.Append("SELECT SPT.PMS_ID,PPT.P_NAME, PPT.P_PACKING,PPT.F_PDEAL, SPT.F_DATE, SPT.BILL_NO, AMS.A_NAME + ', ' + AMS.A_ADR AS ADR, SPT.S_QNT, SPT.F_QNT, SPT.AMOUNT, SPT.F_RATE, SPT.F_WHATTODO FROM  SPT INNER JOIN AMS ON SPT.AMS_ID = AMS.ID INNER JOIN PPT ON SPT.F_RECSTO = PPT.F_RECSTO INNER JOIN SBT ON SPT.SBT_ID = SBT.ID AND AMS.ID = SBT.AMS_ID AND AMS.ID = SBT.AMS_ID ");
            // Opens a bracket that the clause added at the end closes; only lines with a non-empty
            // F_QNT are read.
            sb.Append(" WHERE (SPT.F_QNT!='') AND (");
            sb.Append(" SPT.F_DATE BETWEEN '" + dtStdt.Value.Date + "' AND '" + dtEndDt.Value.Date + "'");
            sb.Append(" AND SBT.M_ID='" + AppClass.clsStaticMember.M_ID + "'");
            if (BNAME_ID != 0)
            {
                sb.Append(" AND SBT.BNAME_ID='" + BNAME_ID + "'");
            }
            // The party filter needs both a picked ID and text in the box.
            if (objAms.ID != 0 && !string.IsNullOrEmpty(txtPartyName.Text))
            {
                sb.Append(" AND SPT.AMS_ID='" + objAms.ID + "'");
            }
            if (objPms.ID != 0 && !string.IsNullOrEmpty(txtProduct.Text))
            {
                sb.Append(" AND SPT.PMS_ID='" + objPms.ID + "'");
            }
            // Index 0 keeps tax invoices, 1 sale invoices, and 2 (Both) adds no condition.
            if (cmbSaleTaxInv.SelectedIndex == 0)
            {
                sb.Append(" AND SBT.BIL_TAXABL='" + AppClass.clsSbtEntryMember.BIL_TAXABL_TAX_INV + "'");
            }
            else if (cmbSaleTaxInv.SelectedIndex == 1)
            {
                sb.Append(" AND SBT.BIL_TAXABL='" + AppClass.clsSbtEntryMember.BIL_TAXABL_SALE_INV + "'");
            }

            
            if (!string.IsNullOrEmpty(txtMfd.Text))
            {
                // Single quotes in the company text are doubled to fit inside the SQL literal.
                sb.Append(" AND PPT.F_MFD='" + txtMfd.Text.Replace("'", "''") + "'");
            }
            // Cancelled bills are left out, and rows sort by date first, then product name.
            sb.Append(" AND SBT.F_CANCEL=0) ORDER BY SPT.F_DATE,PPT.P_NAME");
            DataTable dt = DbClass.clsQueryClass.getDataTable(sb.ToString());

            if (dt.Rows.Count > 0)
            {
                int pmsId = 0;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow dr = dt.Rows[i];
                    // A new group starts whenever PMS_ID differs from the previous row, and pmsId
                    // starts at 0, so the first row always opens one. Since sorting is by date
                    // first, a product that appears again after another product gets a fresh
                    // header. For example, rows A day1, B day1, A day2 make three groups.
                    if (Convert.ToInt32(dr["PMS_ID"]) != pmsId)
                    {
                        // Closes the previous group before its header; this does nothing for the
                        // first group because amt is still 0.
                        detailViewDayTotal();
                        gridMain.Rows.Add();
                        DataGridViewRow drw = gridMain.Rows[gridMain.Rows.Count - 1];
                        drw.Cells["pname"].Value = dr["P_NAME"];
                        drw.Cells["sale"].Value = dr["P_PACKING"];
                        pmsId = Convert.ToInt32(dr["PMS_ID"]);
                        drw.DefaultCellStyle.BackColor = Color.FromArgb(232, 255, 245);
                        drw.DefaultCellStyle.Font = dateAndTotalFont;
                    }
                    gridMain.Rows.Add();
                    DataGridViewRow dw = gridMain.Rows[gridMain.Rows.Count - 1];
                    // The stored date text is parsed and shown as dd/MM/yyyy.
                    dw.Cells["date"].Value = AppClass.clsDate.getDateFormStr_American(dr["F_DATE"].ToString()).ToString("dd/MM/yyyy");
                    dw.Cells["billNo"].Value = dr["BILL_NO"];
                    dw.Cells["pname"].Value = dr["ADR"];
                    dw.Cells["sale"].Value = dr["S_QNT"];

                    dw.Cells["pdeal"].Value = dr["F_PDEAL"];
                    dw.Cells["deal"].Value = dr["F_QNT"];

                    if (cmbSaleValue.SelectedIndex == 1)
                    {
                        // Net rate is the line amount over the quantity. AMOUNT 250 and S_QNT 20
                        // give 12.50. A zero S_QNT has no rate, so the cell is left empty.
                        if (Convert.ToDecimal(dr["S_QNT"]) != 0)
                            dw.Cells["rate"].Value = (Convert.ToDecimal(dr["AMOUNT"]) / Convert.ToDecimal(dr["S_QNT"])).ToString("0.00");
                    }
                    else
                    {
                        // Trade mode shows the stored F_RATE as it is.
                        dw.Cells["rate"].Value = dr["F_RATE"];
                    }
                    // A line marked "F" is wholly free, so free equals the sold quantity.
                    if (dr["F_WHATTODO"].ToString() == "F")
                    {
                        dw.Cells["free"].Value = dr["S_QNT"];
                    }
                    else
                    {
                        string s = dr["F_QNT"].ToString();

                        if (s.Contains("%"))
                        {
                            // Percent deal: "10%" with S_QNT 50 gives RESULT 10 and free 50 * 10 *
                            // 0.01 = 5.00.
                            decimal RESULT = decimal.Parse(s.Remove(s.Length - 1));
                            decimal fValue = (Convert.ToDecimal(dr["S_QNT"]) * RESULT) * Convert.ToDecimal(0.01);
                            dw.Cells["free"].Value = fValue.ToString("0.00");
                        }
                        else if (s.Contains("+"))
                        {
                            // Plus deal such as "10+1" is split into 10 and 1; free is S_QNT minus
                            // what pdealmethodforposstive returns for these values and the
                            // quantity.
                            decimal fst = Convert.ToDecimal(s.Split('+')[0]);
                            decimal snt = Convert.ToDecimal(s.Split('+')[1]);
                            decimal tr = GstBilling.Calculations.clsDealCalculation.pdealmethodforposstive(fst, snt, Convert.ToDecimal(dr["S_QNT"]));
                            dw.Cells["free"].Value = (Convert.ToDecimal(dr["S_QNT"]) - tr).ToString("0.00");
                        }
                        else
                        {
                            // Any other deal text is copied as written into the free cell.
                            dw.Cells["free"].Value = s;
                        }
                    }
                    // Marks this as a detail row for the label total; header and total rows leave
                    // okSum empty.
                    dw.Cells["okSum"].Value = "1";
                    string value = dw.Cells["free"].Value == DBNull.Value ? "" : dw.Cells["free"].Value.ToString();
                    decimal d;
                    // Only numeric free values add to amt; text that does not parse is shown but
                    // not summed.
                    if (decimal.TryParse(value, out d))
                    {
                        amt = amt + d;
                    }
                }
                // Writes the Total row for the last group, which has no following header to
                // trigger it.
                detailViewDayTotal();
                // The label total comes from ColumnValue_SaleRegister over free, using okSum to
                // pick detail rows, separately from the per-group amt totals.
                lblTotalAmt.Text = GstBilling.GridClass.clsGridCalculation.ColumnValue_SaleRegister(gridMain, "free", "okSum").ToString("0.00");
            }
            else
                this.ShowMessage( "No Record Found On Given Search Option.");
        }
        /// <summary>
        /// Adds a Total row with amt only when amt is not zero, so a group whose free values sum to
        /// 0 or do not parse gets no total row. It then sets amt back to 0 for the next group.
        /// </summary>
        private void detailViewDayTotal()
        {
            if (amt != 0)
            {
                gridMain.Rows.Add();
                DataGridViewRow dw = gridMain.Rows[gridMain.Rows.Count - 1];
                dw.DefaultCellStyle.BackColor = Color.FromArgb(232, 255, 245);
                dw.DefaultCellStyle.Font = dateAndTotalFont;
                dw.Cells["pname"].Value = "Total";
                DataGridViewCell dwCell = gridMain["pname", dw.Index];
                dwCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                dw.Cells["free"].Value = amt;
                amt = 0;
            }
        }
        /// <summary>
        /// Non-blank text refreshes the party list with all debtors matching it; blank text hides
        /// the list.
        /// </summary>
        private void txtParty_TextChanged(object sender, EventArgs e)
        {
            if (txtPartyName.Text.Trim() != "")
            {
                pnlPartyList.fillList(txtPartyName.Text, PARTY_TYPE.ALL_DEBTOR);
            }
            else
            {
                pnlPartyList.Hide();
            }
        }
        /// <summary>
        /// When the list is open, focus moves into it instead of past the party box.
        /// </summary>
        private void txtParty_Validating(object sender, CancelEventArgs e)
        {
            if (pnlPartyList.Visible)
                pnlPartyList.Focus();
        }
        /// <summary>
        /// Typing a product disables the company box, and txtMfd_TextChanged does the reverse, so
        /// only one of the two can be typed at a time.
        /// </summary>
        private void txtProduct_TextChanged(object sender, EventArgs e)
        {
            if(!string.IsNullOrEmpty(txtProduct.Text))
            {
                pnlProductList.fillList(txtProduct.Text);
                txtMfd.Enabled = false;
            }
            else
            {
                pnlProductList.Hide();
                txtMfd.Enabled = true;
            }
        }
        private void txtProduct_Validating(object sender, CancelEventArgs e)
        {
            if (pnlProductList.Visible) pnlProductList.Focus();
            // Once a product has been picked, the company filter is cleared and disabled so the
            // two filters cannot combine.
            if (objPms.ID != 0 && !string.IsNullOrEmpty(txtProduct.Text))
            {
                txtMfd.Enable(false);
                txtMfd.Clear();
            }
        }
        private void txtProduct_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape first closes an open product list; with no list open it clears the required
            // flag and closes the form.
            if (e.KeyCode == Keys.Escape)
            {
                if (pnlProductList.Visible)
                {
                    pnlProductList.Hide(); return;
                }
                txtProduct.IsRequired = false;
                this.Close();
            }
            else if (e.KeyCode == Keys.Down && pnlProductList.Visible)
            {
                pnlProductList.Focus();
            }
        }
        /// <summary>
        /// Down moves into the party list and Escape hides it.
        /// </summary>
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
        private void txtMfd_TextChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtMfd.Text))
            {
                txtProduct.Enabled = false;

            }
            else
            {
                txtProduct.Enabled = true;
            }
        }
        #endregion
        #region FORM/OK/CANCEL/CLOSE EVENTS
        /// <summary>
        /// KeyPreview sends Escape here first. Each press closes the export panel, then the paper
        /// size panel, and only then the form.
        /// </summary>
        private void fmSoldDealDetail_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (pnlExport.Visible) { pnlExport.Hide(); return; }
                if (pnlPaperSize.Visible) { pnlPaperSize.Hide(); return; }
                 this.Close();
            }
        }
        /// <summary>
        /// Focus goes to the product box once the form is on screen.
        /// </summary>
        private void fmSoldDealDetail_Shown(object sender, EventArgs e)
        {
            txtProduct.Focus();
        }
        #endregion
       
    }
}
