/*
 * Builds a sales report of sold items for a date range, grouped by party, with optional product,
 * supplier, company and division filters, then prints it or exports it to PDF or Excel. The
 * constructor creates the firm picker, party list, product list, paper-size and export panels,
 * centres them on the form and wires their events. When several firms exist, Load disables the
 * form until a firm is picked, which sets BNAME_ID and F_STTYPE. The Show button runs fillGrid,
 * which queries the database and writes party header rows, detail rows and per-party subtotal rows
 * into gridMain. Print and export rebuild a DataTable from the grid and pass it with the dates,
 * company, firm id and displayed total.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using GstBilling.AppClass;
using GstBilling.GridClass;
using GstBilling.UserCustomControl;
using GstBilling.EntryStaticMember;
using GstBilling.DbClass;

namespace GstBilling.Inventory
{
    public partial class fmPartyProductWiseSaleWithValueBySupplier : Form
    {
        /// <summary>
        /// objAms and objPms hold the last party and product picked from the popup lists; fillGrid
        /// reads their ID values as filters.
        /// </summary>
        PMS objPms = new PMS(); AMS objAms = new AMS();
        Font dateAndTotalFont = new Font("Verdana", 10.75f, FontStyle.Bold);
        ucFormHeaderPanel pnlTitle;
        ucFirmSelectSingle pnlFirmList;
        ucPartyListSimple pnlPartyList;
        ucProductListSimple pnlProductList;
        GstBilling.UcCommon.ucPaperSize pnlPaperSize;
        GstBilling.UcCommon.ucExport pnlExport;
        /// <summary>
        /// Set from the chosen firm; null when no single firm is selected.
        /// </summary>
        char? F_STTYPE;
        /// <summary>
        /// Firm id used as a query filter; 0 means no firm filter, so every firm's bills are
        /// included.
        /// </summary>
        int BNAME_ID;

        public fmPartyProductWiseSaleWithValueBySupplier()
        {
            InitializeComponent();
            this.pnlTitle = new ucFormHeaderPanel();
            this.Controls.Add(this.pnlTitle);
            pnlTitle.LblTitle.Text = "Party+Product Wise Sale With Value-By Supplier";

            // Each popup is centred from the form and panel sizes: a 400-pixel-wide panel on the
            // 1016-pixel form sits at x = (1016 - 400) / 2 = 308. With one firm row or none, the
            // firm id is read once here and no picker is shown.
            if (GstBilling.AppClass.clsStaticMember.dtFirmMain.Rows.Count > 1) { pnlFirmList = new ucFirmSelectSingle(); pnlFirmList.IsMultiFirm = true; pnlFirmList.Location = new Point((this.Width - this.pnlFirmList.Width) / 2, (this.Height - this.pnlFirmList.Height) / 2); this.Controls.Add(this.pnlFirmList); pnlFirmList.Show(); pnlFirmList.BringToFront(); pnlFirmList.onItemSelect += new EventHandler(pnlFirmList_onItemSelect); }
            else { this.BNAME_ID = clsStaticMember.getFirmIdSingleCompany(); this.F_STTYPE = clsStaticMember.getFirmSttype(this.BNAME_ID); this.txtProduct.Focus(); }

            pnlPartyList = new ucPartyListSimple(); pnlPartyList.Location = new Point((this.Width - this.pnlPartyList.Width) / 2, (this.Height - this.pnlPartyList.Height) / 2); this.Controls.Add(this.pnlPartyList);
            // ctr ties the list to the text box it fills; the list starts hidden and appears once
            // typing calls fillList.
            pnlPartyList.ctr = this.txtSupplier; pnlPartyList.Hide(); pnlPartyList.onItemSelect += new EventHandler(this.pnlPartyList_onItemSelect);
            pnlProductList = new ucProductListSimple(); pnlProductList.Location = new Point((this.Width - this.pnlProductList.Width) / 2, (this.Height - this.pnlProductList.Height) / 2); this.Controls.Add(this.pnlProductList);
            pnlProductList.ctr = this.txtProduct; pnlProductList.Hide(); pnlProductList.onItemSelect += new EventHandler(this.productList_onItemSelect);
            pnlPaperSize = new GstBilling.UcCommon.ucPaperSize(); pnlPaperSize.Location = new Point((this.Width - this.pnlPaperSize.Width) / 2, (this.Height - this.pnlPaperSize.Height) / 2); this.Controls.Add(this.pnlPaperSize); pnlPaperSize.Hide(); pnlPaperSize.Btn6Inch.Click += new EventHandler(Btn6Inch_Click); pnlPaperSize.Btn8Inch.Click += new EventHandler(Btn8Inch_Click); pnlPaperSize.Btn12Inch.Click += new EventHandler(Btn12Inch_Click);
            pnlExport = new GstBilling.UcCommon.ucExport(); pnlExport.IsNotExcel = false; pnlExport.Location = new Point((this.Width - this.pnlExport.Width) / 2, (this.Height - this.pnlExport.Height) / 2); this.Controls.Add(this.pnlExport); pnlExport.Hide(); pnlExport.BtnPdf.Click += new EventHandler(this.BtnPdf_Click); pnlExport.BtnExcel.Click += new EventHandler(this.BtnExcel_Click);
            pnlReportBtn.BtnShow.Click += new EventHandler(BtnShow_Click); pnlReportBtn.BtnClose.Click += new EventHandler(BtnClose_Click); pnlReportBtn.BtnPrint.Click += new EventHandler(BtnPrint_Click);
            pnlReportBtn.BtnExport.Click += new EventHandler(this.BtnExport_Click);
            // Attaches suggestion sources to the company and division boxes.
            new clsAutoComplete().PPT_Company(this.txtMfd); new clsAutoComplete().ProductDivision(this.txtDivision);
        }

        void BtnExport_Click(object sender, EventArgs e) { pnlExport.Show(); pnlExport.BringToFront(); pnlExport.BtnExcel.Focus(); }
        void BtnPdf_Click(object sender, EventArgs e)
        {
            // PDF output always uses the 12-inch layout, unlike printing, which asks for a paper
            // size.
            SaveFileDialog sf = new SaveFileDialog(); sf.Filter = "PDF File (.PDF)|*.PDF";
            if (sf.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                GstBilling.Printing.DayBook.clsPartyProductWiseSaleWithValuePrint prn = new GstBilling.Printing.DayBook.clsPartyProductWiseSaleWithValuePrint();
                // TOTAL is parsed back from the label text, so it matches whatever fillGrid last
                // displayed, or "0.00" before any search.
                prn.STDT = dtStdt.Value; prn.ENDDT = dtEndDt.Value; prn.COMPANY = txtMfd.Text; prn.BNAME_ID = this.BNAME_ID; prn.PAPER_SIZE = 12; prn.TOTAL = Convert.ToDecimal(lblTotalAmt.Text); prn.dtData = GstBilling.AppClass.clsDataTableWork.GetDataTableFromGrid(gridMain);
                clsSaveFiles.savePdf(prn.genratePrn(), sf.FileName); pnlExport.Hide(); txtMfd.Focus();
            }
        }
        void BtnExcel_Click(object sender, EventArgs e)
        {
            // Excel export does nothing on an empty grid; no dialog opens.
            if (gridMain.Rows.Count > 0)
            {
                SaveFileDialog sf = new SaveFileDialog(); sf.Filter = "Excel File (.xlsx)|*.xlsx";
                if (sf.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    GstBilling.CSV.Inventory.clsPartyProductWiseSaleWithValueCsv csv = new CSV.Inventory.clsPartyProductWiseSaleWithValueCsv();
                    csv.STDT = dtStdt.Value; csv.ENDDT = dtEndDt.Value; csv.COMPANY = txtMfd.Text; csv.BNAME_ID = this.BNAME_ID; csv.TOTAL = lblTotalAmt.Text; csv.dtData = GstBilling.AppClass.clsDataTableWork.GetDataTableFromGrid(gridMain);
                    clsSaveFiles.saveExcel(csv.genrateCsv(), sf.FileName);
                    pnlExport.Hide(); txtMfd.Focus();
                }
            }
        }
        void BtnPrint_Click(object sender, EventArgs e) { pnlPaperSize.Show(); pnlPaperSize.BringToFront(); pnlPaperSize.Btn6Inch.Focus(); }
        void Btn12Inch_Click(object sender, EventArgs e) { pnlPaperSize.Hide(); printBill(12); txtMfd.Focus(); }
        void Btn8Inch_Click(object sender, EventArgs e) { pnlPaperSize.Hide(); printBill(8); txtMfd.Focus(); }
        void Btn6Inch_Click(object sender, EventArgs e) { pnlPaperSize.Hide(); printBill(6); txtMfd.Focus(); }
        /// <summary>
        /// Shared by the three paper-size buttons; only PAPER_SIZE differs between them.
        /// </summary>
        void printBill(int paperSize) {
            GstBilling.Printing.DayBook.clsPartyProductWiseSaleWithValuePrint prn = new GstBilling.Printing.DayBook.clsPartyProductWiseSaleWithValuePrint();
            prn.STDT = dtStdt.Value; prn.ENDDT = dtEndDt.Value; prn.COMPANY = txtMfd.Text; prn.BNAME_ID = this.BNAME_ID; prn.PAPER_SIZE = paperSize; prn.TOTAL = Convert.ToDecimal(lblTotalAmt.Text); prn.dtData = GstBilling.AppClass.clsDataTableWork.GetDataTableFromGrid(gridMain);
            prn.printToPrinter();
        }
        void BtnClose_Click(object sender, EventArgs e) { this.Close(); }
        void BtnShow_Click(object sender, EventArgs e)
        {
            // Only the date parts are compared, so an equal start and end date passes and gives a
            // one-day report.
            if (dtEndDt.Value.Date < dtStdt.Value.Date) { this.ShowMessage("Please Fill Valid Date."); dtEndDt.Focus(); return; }
            this.fillGrid();
        }
        /// <summary>
        /// The chosen firm name is appended to the title. A BNAME_ID of 0 also clears F_STTYPE, and
        /// re-enables the form that Load disabled.
        /// </summary>
        void pnlFirmList_onItemSelect(object sender, EventArgs e) { pnlTitle.LblTitle.Text = pnlTitle.LblTitle.Text + " (" + pnlFirmList.FIRM_NAME + ")"; this.F_STTYPE = pnlFirmList.F_STTYPE; this.BNAME_ID = pnlFirmList.BNAME_ID; if (this.BNAME_ID == 0) { F_STTYPE = null; } this.Enable(true); this.txtProduct.Focus(); }
        void pnlPartyList_onItemSelect(object sender, EventArgs e)
        {
            // Reloads the full party record by ID so the box shows name and address, not just the
            // typed text.
            objAms.ID = pnlPartyList.objAms.ID; objAms.GetAMSDetailByID(); this.txtSupplier.Text = objAms.A_NAME + "," + objAms.A_ADR;
            pnlReportBtn.BtnShow.Focus();
        }
        void productList_onItemSelect(object sender, EventArgs e)
        {
            // Setting the text raises txtProduct_TextChanged, which disables the company box, so
            // product and company filters stay exclusive.
            objPms.ID = pnlProductList.objPms.ID; objPms.GetPMSDetailByID(); this.txtProduct.Text = objPms.P_NAME + " [" + objPms.P_PACKING + "]"; dtStdt.Focus();
        }
        void gridColumn()
        {
            gridMain.Columns.Add("sl", "Sl."); gridMain.Columns.Add("pname", "Party/Product Name");
            // okSum is a hidden marker column; only detail rows set it, so totals can skip header
            // and subtotal rows.
            gridMain.Columns.Add("pck", "Packing"); gridMain.Columns.Add("billNo", "Bill No."); gridMain.Columns.Add("date", "Date"); gridMain.Columns.Add("qnt", "Qty."); gridMain.Columns.Add("free", "Deal"); gridMain.Columns.Add("amt", "Amount"); gridMain.Columns.Add("bat", "Batch"); gridMain.Columns.Add("exp", "Expiry"); gridMain.Columns.Add("okSum", "okSum");
            GstBilling.GridClass.clsGridDesign.GridDesignReportWithoudBorder_LowFont(gridMain, false);
            gridMain.DefaultCellStyle.BackColor = System.Drawing.SystemColors.Info; gridMain.ReadOnly = true;
            gridMain.Columns["okSum"].Visible = false;
            gridMain.Columns["sl"].Width = 60; gridMain.Columns["pname"].Width = 400; gridMain.Columns["date"].Width = 110; gridMain.Columns["amt"].Width = 110;

            // Quantities show one decimal; amounts show at least two and up to four decimals.
            gridMain.Columns["qnt"].DefaultCellStyle.Format = "0.0"; gridMain.Columns["amt"].DefaultCellStyle.Format = "0.00##";
            gridMain.Columns["sl"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["amt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["qnt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

        }
        /// <summary>
        /// Columns are built once here, before any search. While the firm picker is showing, every
        /// other control stays disabled until a firm is chosen.
        /// </summary>
        void fmProductPartyWiseSaleWithValue_Load(object sender, EventArgs e) { this.gridColumn(); if (this.pnlFirmList != null && this.pnlFirmList.Visible) { this.Enable(false); this.pnlFirmList.Enable(true); return; } this.txtProduct.Focus(); }

        /// <summary>
        /// Running amount of the current party group; fillGrid adds to it and detailViewDayTotal
        /// writes and resets it.
        /// </summary>
        decimal amt = 0;
        void fillGrid()
        {
            // Reset so a second search does not carry the last group's unwritten amount.
            amt = new decimal();
            gridMain.Rows.Clear();
            StringBuilder strQuery = new StringBuilder();
            strQuery.Append("SELECT SPT.AMS_ID AS AMS_ID,(AMS.A_NAME+', '+AMS.A_ADR) AS ADR, PPT.P_NAME, PPT.P_PACKING,SPT.F_QNT,SPT.BAT_NO,SPT.F_EXPDT,SPT.S_QNT, SPT.F_RATE, SPT.AMOUNT,SBT.BILL_NO,CONVERT(VARCHAR(10),SBT.F_DATE,103) AS F_DATE FROM AMS INNER JOIN SBT  ON AMS.ID = SBT.AMS_ID AND AMS.ID = SBT.AMS_ID INNER JOIN SPT ON SBT.ID = SPT.SBT_ID INNER JOIN PPT ON SPT.F_RECSTO = PPT.F_RECSTO  ");
            strQuery.Append(" WHERE ");
            // BETWEEN includes both the start and end dates.
            strQuery.Append(" SPT.F_DATE BETWEEN '" + dtStdt.Value.Date + "' AND '" + dtEndDt.Value.Date + "'");
            strQuery.Append(" AND SBT.M_ID='" + clsStaticMember.M_ID + "'");
            if (this.BNAME_ID != 0) { strQuery.Append(" AND SBT.BNAME_ID='" + this.BNAME_ID + "'"); }
            // The supplier filter needs both a picked party and a non-empty box, so clearing the
            // box drops the filter even though objAms.ID keeps its old value.
            if (objAms.ID != 0 && !String.IsNullOrEmpty(txtSupplier.Text)) { strQuery.Append(" AND PPT.AMS_ID='" + objAms.ID + "'"); }
            if (objPms.ID != 0 && !String.IsNullOrEmpty(txtProduct.Text)) { strQuery.Append(" AND SPT.PMS_ID='" + objPms.ID + "'"); }
            strQuery.Append(" AND SPT.F_WHATTODO='N'");
            // Single quotes are doubled for the SQL literal: A'B becomes A''B.
            if (!String.IsNullOrEmpty(txtMfd.Text)) { strQuery.Append(" AND PPT.F_MFD='" + txtMfd.Text.Replace("'", "''") + "'"); }
            if (!String.IsNullOrEmpty(txtDivision.Text)) { strQuery.Append(" AND PPT.F_DIVISION='" + txtDivision.Text.Replace("'", "''") + "'"); }
            // Cancelled bills are left out; ordering by AMS_ID keeps each party's rows together,
            // which the grouping loop depends on.
            strQuery.Append(" AND SBT.F_CANCEL=0 ORDER BY SPT.AMS_ID, P_NAME");
            DataTable dtRecord = GstBilling.DbClass.clsQueryClass.getDataTable(strQuery.ToString());
            if (dtRecord.Rows.Count > 0)
            {
                int v_id = 0;
                for (int i = 0; i < dtRecord.Rows.Count; i++)
                {
                    DataRow dRow = dtRecord.Rows[i];
                    // Grouping follows consecutive rows only. A header row opens whenever AMS_ID
                    // differs from the previous row's, and the query orders by AMS_ID, then P_NAME.
                    // Before the header, detailViewDayTotal writes the subtotal of the group just
                    // ended. On the first row amt is still 0, so no subtotal is written.
                    if (Convert.ToInt32(dRow["AMS_ID"]) != v_id) { detailViewDayTotal(); gridMain.Rows.Add(); DataGridViewRow dr = gridMain.Rows[gridMain.Rows.Count - 1]; dr.Cells["pname"].Value = dRow["ADR"]; v_id = Convert.ToInt32(dRow["AMS_ID"]); dr.DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(232, 255, 245); dr.DefaultCellStyle.Font = dateAndTotalFont; }
                    gridMain.Rows.Add(); DataGridViewRow dr1 = gridMain.Rows[gridMain.Rows.Count - 1];
                    // The serial number comes from the source row index, so it runs on across
                    // groups and skips header and subtotal rows.
                    dr1.Cells["sl"].Value = i + 1; dr1.Cells["pname"].Value = dRow["P_NAME"]; dr1.Cells["pck"].Value = dRow["P_PACKING"]; dr1.Cells["billNo"].Value = dRow["BILL_NO"]; dr1.Cells["date"].Value = dRow["F_DATE"]; dr1.Cells["qnt"].Value = dRow["S_QNT"]; dr1.Cells["free"].Value = dRow["F_QNT"]; dr1.Cells["bat"].Value = dRow["BAT_NO"]; dr1.Cells["exp"].Value = dRow["F_EXPDT"]; dr1.Cells["amt"].Value = dRow["AMOUNT"]; dr1.Cells["okSum"].Value = "1";
                    // Adds the amount as read back from the cell into the current group's
                    // subtotal.
                    amt += Convert.ToDecimal(dr1.Cells["amt"].Value);
                }

                // Writes the subtotal of the last group, which no later header change would
                // trigger.
                detailViewDayTotal();

                // Grand total is computed from the grid, passing okSum so only marked detail rows
                // are counted; for example two groups of 100.00 and 50.00 show 150.00, not 300.00.
                lblTotalAmt.Text = clsGridCalculation.ColumnValue_SaleRegister(gridMain, "amt", "okSum").ToString("0.00");
            }
            else { this.ShowMessage("No Record Found On Given Search Option."); }
        }
        void detailViewDayTotal()
        {
            // A zero amount writes no row: this skips the call before the first header, and also
            // any group whose amounts sum to exactly zero.
            if (amt != 0)
            {
                gridMain.Rows.Add(); DataGridViewRow dr = gridMain.Rows[gridMain.Rows.Count - 1];
                dr.DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(232, 255, 245); dr.DefaultCellStyle.Font = dateAndTotalFont;
                // The word "Total" goes in the quantity column, next to the amount; okSum stays
                // empty so the grand total ignores this row.
                dr.Cells["qnt"].Value = "Total"; DataGridViewCell dgvc = gridMain["pname", dr.Index]; dgvc.Style.Alignment = DataGridViewContentAlignment.MiddleRight; dr.Cells["amt"].Value = amt;
                amt = 0;
            }
        }

        void txtParty_TextChanged(object sender, EventArgs e)
        {
            // Each keystroke refills the list with creditor parties matching the text; blank or
            // whitespace-only text hides it.
            if (this.txtSupplier.Text.Trim() != "") { pnlPartyList.fillList(this.txtSupplier.Text, PARTY_TYPE.ALL_CREDTOR); } else { pnlPartyList.Hide(); }
        }
        /// <summary>
        /// Leaving the box while matches are shown moves focus into the list instead of the next
        /// field.
        /// </summary>
        void txtParty_Validating(object sender, CancelEventArgs e) { if (pnlPartyList.Visible) { pnlPartyList.Focus(); } }
        void txtProduct_TextChanged(object sender, EventArgs e)
        {
            // Typing a product disables the company box; clearing it re-enables the box.
            if (!String.IsNullOrEmpty(txtProduct.Text)) { pnlProductList.fillList(txtProduct.Text); this.txtMfd.Enabled = false; }
            else { pnlProductList.Hide(); this.txtMfd.Enabled = true; }
        }
        /// <summary>
        /// Once a product is actually picked, any company text is cleared so both filters never
        /// apply together.
        /// </summary>
        void txtProduct_Validating(object sender, CancelEventArgs e) { if (pnlProductList.Visible) { pnlProductList.Focus(); } if (objPms.ID != 0 && !String.IsNullOrEmpty(txtProduct.Text)) { txtMfd.Enable(false); txtMfd.Clear(); } }
        void txtProduct_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape first closes an open product list; a second Escape, with the list hidden,
            // closes the form.
            if (e.KeyCode == Keys.Escape) { if (pnlProductList.Visible) { pnlProductList.Hide(); } else { txtProduct.IsRequired = false; this.Close(); } }
            else if (e.KeyCode == Keys.Down) { if (pnlProductList.Visible) { pnlProductList.Focus(); } }
        }
        void txtPartyName_KeyDown(object sender, KeyEventArgs e) { if (e.KeyCode == Keys.Down) { pnlPartyList.Focus(); } else if (e.KeyCode == Keys.Escape) { pnlPartyList.Hide(); } }
        /// <summary>
        /// The reverse of the product rule: company text disables the product box.
        /// </summary>
        void txtMfd_TextChanged(object sender, EventArgs e) { if (!String.IsNullOrEmpty(txtMfd.Text)) { this.txtProduct.Enabled = false; } else { this.txtProduct.Enabled = true; } }
        void fmProductPartyWiseSaleWithValue_Shown(object sender, EventArgs e) { this.txtProduct.Focus(); }
        void gridMain_KeyDown(object sender, KeyEventArgs e) { if (e.KeyCode == Keys.Escape) { this.txtProduct.Focus(); } }

        /// <summary>
        /// KeyPreview is on, so the form sees Escape first; the export panel is hidden before the
        /// paper-size panel, one per key press.
        /// </summary>
        void fmProductPartyWiseSaleWithValue_KeyDown(object sender, KeyEventArgs e) { if (e.KeyCode == Keys.Escape) { if (pnlExport.Visible) { pnlExport.Hide(); } else if (pnlPaperSize.Visible) { pnlPaperSize.Hide(); } } }
    }
}
