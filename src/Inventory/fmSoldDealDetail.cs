/*
 * Builds a report of sale lines that carry a deal, grouped by product, and shows it in the grid
 * with a "free" figure for each line. The user picks a firm (when more than one exists), optional
 * product, party and company filters, a date range and three display options, then presses Show;
 * fillGrid builds a SQL query from those controls, walks the rows and fills the grid, using
 * detailViewDayTotal to close each product group. Popup lists fill the product and party boxes and
 * store the chosen records in objPms and objAms, which fillGrid later reads. Print and export take
 * the rows already in the grid and read the dates and company text from the controls at that
 * moment.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.CSV;
using GstBilling.CSV.Inventory;
using GstBilling.Calculations;
using GstBilling.CustomControl;
using GstBilling.DbClass;
using GstBilling.EntryStaticMember;
using GstBilling.GridClass;
using GstBilling.Printing;
using GstBilling.Printing.Inventory;
using GstBilling.UcCommon;
using GstBilling.UserCustomControl;

namespace GstBilling.Inventory
{
    public partial class fmSoldDealDetail : Form
    {
        /// <summary>
        /// Helper panels are created in the constructor, placed in the centre of the form and kept
        /// hidden until the matching button or text box shows them.
        /// </summary>
        private ucFormHeaderPanel pnlTitle;
        private ucFirmSelectSingle pnlFirmList;
        private ucPartyListSimple pnlPartyList;
        private ucProductListSimple pnlProductList;
        private ucPaperSize pnlPaperSize;
        private ucExport pnlExport;

        /// <summary>
        /// Hold the last product and party picked from the popup lists; their IDs stay set after
        /// the text is edited, so fillGrid also checks the box text before it filters.
        /// </summary>
        PMS objPms = new PMS();
        AMS objAms = new AMS();

        /// <summary>
        /// Firm chosen for the report; a BNAME_ID of 0 means no firm filter is added to the query.
        /// </summary>
        Char? F_STTYPE;
        Int32 BNAME_ID;

        private Font dateAndTotalFont = new Font("Verdana", 10.75F, FontStyle.Bold);


        /// <summary>
        /// Running sum of the free column for the current product group, reset by
        /// detailViewDayTotal each time a group's Total row is written.
        /// </summary>
        Decimal amt = 0;
        public fmSoldDealDetail()
        {

            InitializeComponent();
            pnlTitle = new ucFormHeaderPanel();
            this.Controls.Add(pnlTitle);
            pnlTitle.LblTitle.Text = "Sold Deal Detail";

            // With more than one firm row the user must pick a firm first; Load disables the rest
            // of the form until pnlFirmList_onItemSelect turns it back on.
            if (clsStaticMember.dtFirmMain.Rows.Count > 1)
            {
                pnlFirmList = new ucFirmSelectSingle();
                pnlFirmList.IsMultiFirm = true;
                pnlFirmList.Location = new Point((Width - pnlFirmList.Width) / 2, (Height - pnlFirmList.Height) / 2);
                Controls.Add(pnlFirmList);
                pnlFirmList.Show();
                pnlFirmList.BringToFront();
                pnlFirmList.onItemSelect += pnlFirmList_onItemSelect;
            }
            else
            {
                BNAME_ID = clsStaticMember.getFirmIdSingleCompany();
                F_STTYPE = clsStaticMember.getFirmSttype(BNAME_ID);
                txtProduct.Focus();
            }

            // The party and product lists are handed their text boxes through ctr, and their
            // selection events copy the chosen record back into those boxes.
            pnlPartyList = new ucPartyListSimple();
            pnlPartyList.Location = new Point((Width - pnlPartyList.Width) / 2, (Height - pnlPartyList.Height) / 2);
            Controls.Add(pnlPartyList);
            pnlPartyList.ctr = txtPartyName;
            pnlPartyList.Hide();
            pnlPartyList.onItemSelect += pnlPartyList_onItemSelect;


            pnlProductList = new ucProductListSimple();
            pnlProductList.Location = new Point((Width - pnlProductList.Width) / 2, (Height - pnlProductList.Height) / 2);
            Controls.Add(pnlProductList);
            pnlProductList.ctr = txtProduct;
            pnlProductList.Hide();
            pnlProductList.onItemSelect += productList_onItemSelect;

            pnlPaperSize = new ucPaperSize();
            pnlPaperSize.Location = new Point((Width - pnlPaperSize.Width) / 2, (Height - pnlPaperSize.Height) / 2);
            Controls.Add(pnlPaperSize);
            pnlPaperSize.Hide();
            pnlPaperSize.Btn6Inch.Click += Btn6Inch_Click;
            pnlPaperSize.Btn8Inch.Click += Btn8Inch_Click;
            pnlPaperSize.Btn12Inch.Click += Btn12Inch_Click;

            pnlExport = new ucExport();
            pnlExport.Location = new Point((Width - pnlExport.Width) / 2, (Height - pnlExport.Height) / 2);
            Controls.Add(pnlExport);
            pnlExport.Hide();
            pnlExport.BtnPdf.Click += BtnPdf_Click;
            pnlExport.BtnExcel.Click += BtnExcel_Click;



            // The shared report button panel supplies Show, Close, Print and Export, and each is
            // wired to a handler below.
            pnlReportBtn.BtnShow.Click += BtnShow_Click;
            pnlReportBtn.BtnClose.Click += BtnClose_Click;
            pnlReportBtn.BtnPrint.Click += BtnPrint_Click;
            pnlReportBtn.BtnExport.Click += BtnExport_Click;

            // Sets up suggestions on the company box through clsAutoComplete.
            clsAutoComplete objAutoComplete = new clsAutoComplete();
            objAutoComplete.ProductCompany(txtMfd);
        }



        private void BtnExcel_Click(object sender, EventArgs e)
        {

            // Excel export runs only when the grid holds rows, so Show must have been run first.
            if (gridMain.Rows.Count > 0)
            {
              
                SaveFileDialog sdl = new SaveFileDialog();

                sdl.Filter = "Excel File (.xlsx)|*.xlsx";
                if (sdl.ShowDialog() == DialogResult.OK)
                {
                    clsSoldDealDetailCsv objPrint = new clsSoldDealDetailCsv();

                    // The date and company header values are read from the controls now, while the
                    // data rows are copied from the grid, so filters changed after Show alter the
                    // header but not the rows.
                    objPrint.STDT = dtStdt.Value;
                    objPrint.ENDDT = dtEndDt.Value;
                    objPrint.COMPANY = txtMfd.Text;
                    objPrint.BNAME_ID = this.BNAME_ID;
                    objPrint.TOTAL = lblTotalAmt.Text;
                    objPrint.dtData = GstBilling.AppClass.clsDataTableWork.GetDataTableFromGrid(gridMain);

                    clsSaveFiles.saveExcel(objPrint.genrateCsv(), sdl.FileName);

                    pnlExport.Hide();
                    txtMfd.Focus();
                }
            }
        }

        private void BtnExport_Click(object sender, EventArgs e)
        {
            pnlExport.Show();
            pnlExport.BringToFront();
            pnlExport.BtnExcel.Focus();
        }

        private void BtnPdf_Click(object sender, EventArgs e)
        {
            SaveFileDialog sdl = new SaveFileDialog();

            sdl.Filter = "PDF File (.PDF)|*.PDF";
            if (sdl.ShowDialog() == DialogResult.OK)
            {
                clsSoldDealDetailPrint objPrint = new clsSoldDealDetailPrint();

                objPrint.STDT = dtStdt.Value;
                objPrint.ENDDT = dtEndDt.Value;
                objPrint.COMPANY = txtMfd.Text;
                objPrint.BNAME_ID = this.BNAME_ID;
                // PDF export always uses the 12 inch layout; only printing offers a choice of
                // paper size.
                objPrint.PAPER_SIZE = 12;
                objPrint.dtData = GstBilling.AppClass.clsDataTableWork.GetDataTableFromGrid(gridMain);

                clsSaveFiles.savePdf(objPrint.genratePrn(), sdl.FileName);

                pnlExport.Hide();
                txtMfd.Focus();
            }
        }

        private void BtnPrint_Click(object sender, EventArgs e)
        {
            pnlPaperSize.Show();
            pnlPaperSize.BringToFront();
            pnlPaperSize.Btn6Inch.Focus();
        }

        private void Btn12Inch_Click(object sender, EventArgs e)
        {
            pnlPaperSize.Hide();
            printBill(12);
            txtMfd.Focus();
        }

        private void Btn8Inch_Click(object sender, EventArgs e)
        {
            pnlPaperSize.Hide();
            printBill(8);
            txtMfd.Focus();
        }

        private void Btn6Inch_Click(object sender, EventArgs e)
        {
            pnlPaperSize.Hide();
            printBill(6);
            txtMfd.Focus();
        }


        /// <summary>
        /// Printing shares its setup with the PDF export, with the paper size (6, 8 or 12) taken
        /// from the button that was pressed.
        /// </summary>
        private void printBill(int paperSize)
        {
            clsSoldDealDetailPrint objPrint = new clsSoldDealDetailPrint();

            objPrint.STDT = dtStdt.Value;
            objPrint.ENDDT = dtEndDt.Value;
            objPrint.COMPANY = txtMfd.Text;
            objPrint.BNAME_ID = this.BNAME_ID;
            objPrint.PAPER_SIZE = paperSize;
            objPrint.dtData = GstBilling.AppClass.clsDataTableWork.GetDataTableFromGrid(gridMain);

            objPrint.printToPrinter();
        }


        private void BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void BtnShow_Click(object sender, EventArgs e)
        {
            // Only the date part is compared, so the same day for both dates is accepted.
            if (dtEndDt.Value.Date < dtStdt.Value.Date)
            {
                this.ShowMessage("Please Fill Valid Date.");
                dtEndDt.Focus();
                return;
            }

            fillGrid();
        }

        /// <summary>
        /// Appends the firm name to the title and takes the firm's ID and type; choosing ID 0
        /// clears the type as well.
        /// </summary>
        private void pnlFirmList_onItemSelect(object sender, EventArgs e)
        {
            pnlTitle.LblTitle.Text += " (" + pnlFirmList.FIRM_NAME + ")";
            F_STTYPE = pnlFirmList.F_STTYPE;
            BNAME_ID = pnlFirmList.BNAME_ID;

            if (BNAME_ID == 0) F_STTYPE = null;

            // Re-enables the form that Load disabled while the firm list was open.
            this.Enable(true);
            txtProduct.Focus();
        }

        /// <summary>
        /// Loads the full party record by ID and shows "name,address" in the party box, then moves
        /// focus to Show.
        /// </summary>
        private void pnlPartyList_onItemSelect(object sender, EventArgs e)
        {
            objAms.ID = pnlPartyList.objAms.ID;
            objAms.GetAMSDetailByID();
            txtPartyName.Text = objAms.A_NAME + "," + objAms.A_ADR;
            pnlReportBtn.BtnShow.Focus();
        }


        /// <summary>
        /// Loads the product record and shows "name [packing]", then moves on to the start date.
        /// </summary>
        private void productList_onItemSelect(object sender, EventArgs e)
        {
            objPms.ID = pnlProductList.objPms.ID;
            objPms.GetPMSDetailByID();
            txtProduct.Text = objPms.P_NAME + " [" + objPms.P_PACKING + "]";

            dtStdt.Focus();
        }


        /// <summary>
        /// Must run before fillGrid, which addresses every cell by these column names.
        /// </summary>
        private void gridColumn()
        {
            gridMain.Columns.Add("date", "Date");
            gridMain.Columns.Add("billNo", "Bill No.");
            gridMain.Columns.Add("pname", "Party Name");
            gridMain.Columns.Add("sale", "Sale");
            gridMain.Columns.Add("deal", "Deal");
            gridMain.Columns.Add("rate", "Rate");
            gridMain.Columns.Add("free", "Free");
            gridMain.Columns.Add("okSum", "okSum");

            clsGridDesign.GridDesignReportWithoudBorder_LowFont(gridMain, false);
            gridMain.DefaultCellStyle.BackColor = Color.WhiteSmoke;
            gridMain.ReadOnly = true;

            // okSum holds "1" only on detail rows, so header and Total rows can be told apart when
            // the total label is worked out.
            gridMain.Columns["okSum"].Visible = false;

            gridMain.Columns["date"].Width = 110;
            gridMain.Columns["billNo"].Width = 100;
            gridMain.Columns["pname"].Width = 400;
            gridMain.Columns["sale"].Width = 80;
            gridMain.Columns["free"].Width = 80;


            // These formats apply only to numeric cell values; rate and most free values are
            // stored as formatted strings and show as they are.
            gridMain.Columns["rate"].DefaultCellStyle.Format = "0.00##";
            gridMain.Columns["sale"].DefaultCellStyle.Format = "0.0##";
            gridMain.Columns["free"].DefaultCellStyle.Format = "0.00##";

            gridMain.Columns["sale"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["rate"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["free"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["deal"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }

        /// <summary>
        /// Defaults are Trade rate, Both invoice types and quantity mode (In Qnt).
        /// </summary>
        private void fmProductPartyWiseSaleWithValue_Load(object sender, EventArgs e)
        {
            gridColumn();
            cmbSaleValue.SelectedIndex = 0;
            cmbSaleTaxInv.SelectedIndex = 2;
            cmbInQntAmt.SelectedIndex = 0;

            // While the firm list is open only that list stays enabled; otherwise focus goes
            // straight to the product box.
            if (
                pnlFirmList != null &&
                pnlFirmList.Visible
                )
            {
                this.Enable(false);
                pnlFirmList.Enable(true);
            }
            else txtProduct.Focus();
        }



        /// <summary>
        /// Clears the grid and amt so that a new Show starts from empty totals.
        /// </summary>
        private void fillGrid()
        {
            amt = 0;
            gridMain.Rows.Clear();
            StringBuilder strQry = new StringBuilder();

            // Each sale line is joined to its party, its product row through F_RECSTO, and its
            // bill header, whose party must match the line's party.
            strQry.Append("SELECT SPT.PMS_ID,PPT.P_NAME, PPT.P_PACKING, SPT.F_DATE, SPT.BILL_NO, AMS.A_NAME + ', ' + AMS.A_ADR AS ADR, SPT.S_QNT, SPT.F_QNT, SPT.AMOUNT, SPT.F_RATE, SPT.F_WHATTODO FROM  SPT INNER JOIN AMS ON SPT.AMS_ID = AMS.ID INNER JOIN PPT ON SPT.F_RECSTO = PPT.F_RECSTO INNER JOIN SBT ON SPT.SBT_ID = SBT.ID AND AMS.ID = SBT.AMS_ID AND AMS.ID = SBT.AMS_ID ");
            // Only lines with a non-empty F_QNT deal entry are reported; the parenthesis opened
            // here closes before ORDER BY.
            strQry.Append(" WHERE (SPT.F_QNT!='') AND (");
            strQry.Append(" SPT.F_DATE BETWEEN '" + dtStdt.Value.Date + "' AND '" + dtEndDt.Value.Date + "'");
            strQry.Append(" AND SBT.M_ID='" + clsStaticMember.M_ID + "'");
            // Firm, party, product and invoice type are each filtered only when chosen; "Both"
            // (index 2) adds no invoice type condition.
            if (BNAME_ID != 0) strQry.Append(" AND SBT.BNAME_ID='" + BNAME_ID + "'");

            // An ID left over from an earlier pick is ignored once the party box is emptied.
            if (objAms.ID != 0 && !string.IsNullOrEmpty(txtPartyName.Text))
            {
                strQry.Append(" AND SPT.AMS_ID='" + objAms.ID + "'");
            }

            if (objPms.ID != 0 && !string.IsNullOrEmpty(txtProduct.Text))
            {
                strQry.Append(" AND SPT.PMS_ID='" + objPms.ID + "'");
            }

            if (cmbSaleTaxInv.SelectedIndex == 0)
            {
                strQry.Append(" AND SBT.BIL_TAXABL='" + clsSbtEntryMember.BIL_TAXABL_TAX_INV + "'");
            }
            else if (cmbSaleTaxInv.SelectedIndex == 1)
            {
                strQry.Append(" AND SBT.BIL_TAXABL='" + clsSbtEntryMember.BIL_TAXABL_SALE_INV + "'");
            }

            // Single quotes in the company text are doubled so the value stays inside its SQL
            // string literal.
            if (!string.IsNullOrEmpty(txtMfd.Text))
            {
                strQry.Append(" AND PPT.F_MFD='" + txtMfd.Text.Replace("'", "''") + "'");
            }

            // Keeps only bills whose F_CANCEL is 0, and sorts by date first and product name
            // second.
            strQry.Append(" AND SBT.F_CANCEL=0) ORDER BY SPT.F_DATE,PPT.P_NAME");

            DataTable dtTemp = clsQueryClass.getDataTable(strQry.ToString());

            if (dtTemp.Rows.Count > 0)
            {
                DataRow dr;
                DataGridViewRow row;
                Int32 vPmsId = 0;

                Decimal sale;
                Decimal rate = 0;
                for (Int32 i = 0; i < dtTemp.Rows.Count; i++)
                {
                    dr = dtTemp.Rows[i];
                    // A new header row starts whenever the product ID changes from the previous
                    // row; because rows are sorted by date first, product A on day 1, B on day 1
                    // and A on day 2 give three separate groups.
                    if (Convert.ToInt32(dr["PMS_ID"]) != vPmsId)
                    {
                        // Closes the previous group with its Total row before the new header; on
                        // the first row amt is 0, so nothing is added.
                        detailViewDayTotal();
                        gridMain.Rows.Add();
                        row = gridMain.Rows[gridMain.Rows.Count - 1];
                        row.Cells["pname"].Value = dr["P_NAME"];
                        // The header row reuses the sale column to show the product's packing.
                        row.Cells["sale"].Value = dr["P_PACKING"];
                        vPmsId = Convert.ToInt32(dr["PMS_ID"]);

                        row.DefaultCellStyle.BackColor = Color.FromArgb(232, 255, 245);
                        row.DefaultCellStyle.Font = dateAndTotalFont;
                    }

                    gridMain.Rows.Add();
                    row = gridMain.Rows[gridMain.Rows.Count - 1];

                    // F_DATE is converted from its stored text by the clsDate helper and shown as
                    // dd/MM/yyyy.
                    row.Cells["date"].Value = clsDate.getDateFormStr_American(dr["F_DATE"].ToString()).ToString("dd/MM/yyyy");
                    row.Cells["billNo"].Value = dr["BILL_NO"];
                    row.Cells["pname"].Value = dr["ADR"];

                    row.Cells["sale"].Value = dr["S_QNT"];
                    row.Cells["deal"].Value = dr["F_QNT"];

                    sale = Convert.ToDecimal(dr["S_QNT"]);
                    if (cmbSaleValue.SelectedIndex == 1)
                    {
                        // Net Rate divides the line amount by the sold quantity, e.g. 500 / 40 =
                        // 12.5. A line sold at quantity 0 has rate 0.
                        rate = sale != 0 ? Convert.ToDecimal(dr["AMOUNT"]) / sale : 0;
                    }
                    else
                    {
                        rate = Convert.ToDecimal(dr["F_RATE"]);
                    }

                    // Trade mode uses the line's F_RATE; the rate is shown with two decimals.
                    row.Cells["rate"].Value = rate.ToString("0.00");


                    // A line whose F_WHATTODO is "F" counts its whole sold quantity as free.
                    if (dr["F_WHATTODO"].ToString() == "F")
                    {
                        row.Cells["free"].Value = sale;
                    }
                    else
                    {
                        // Otherwise the free figure is worked out from the form of the deal text
                        // in F_QNT.
                        string a1 = dr["F_QNT"].ToString();
                        // Percentage deals drop the last character and take that share of the
                        // sale, e.g. "10%" on a sale of 40 gives 40 × 10 × 0.01 = 4.0.
                        if (a1.Contains("%"))
                        {
                            Decimal percentage = Decimal.Parse(a1.Remove(a1.Length - 1));
                            Decimal deduct = sale * percentage * 0.01M;
                            row.Cells["free"].Value = deduct.ToString("0.0");
                        }
                        else if (a1.Contains("+"))
                        {
                            // For "a+b" deals the free figure is the sale minus the value
                            // clsDealCalculation returns for a, b and the sale.
                            Decimal percentage = Convert.ToDecimal(a1.Split('+')[0]);
                            Decimal Dpercentage = clsDealCalculation.pdealmethodforposstive(percentage, Convert.ToDecimal(a1.Split('+')[1]), sale);
                            row.Cells["free"].Value = (sale - Dpercentage).ToString("0.0");
                        }
                        else if (sale != 0 && Regex.IsMatch(a1, @"^\d+\.\d{0,2}$"))
                        {
                            // A deal written as a rate with a decimal point (such as "10.00")
                            // gives the per-unit difference from the line rate, e.g. rate 12.5,
                            // deal 10.00, sale 40: (500 − 400) / 40 = 2.5; whole numbers without a
                            // point do not match and fall to the next branch.
                            Decimal Mrp = sale * rate;
                            Decimal Drate = Convert.ToDecimal(a1);
                            Decimal Dprice = Drate * sale;
                            row.Cells["free"].Value = ((Mrp - Dprice) / sale).ToString("0.0");
                        }
                        else 
                        {
                            // Any other deal text is shown unchanged.
                            row.Cells["free"].Value = a1;
                        }
                    }

                    // In Amount mode a numeric free value is multiplied by the line rate, e.g. 4.0
                    // × 12.5 = 50.00; text that does not parse stays as it is.
                    if (cmbInQntAmt.SelectedIndex == 1)
                    {
                        Decimal freeQnt;
                        if (Decimal.TryParse(Convert.ToString(row.Cells["free"].Value), out freeQnt))
                            row.Cells["free"].Value = (freeQnt * rate).ToString("0.00");
                    }

                    // Marks this as a detail row for the total label calculation.
                    row.Cells["okSum"].Value = "1";

                    // Free values that are not numbers are left out of the group sum instead of
                    // stopping the fill.
                    try
                    {
                        amt = amt + Convert.ToDecimal(row.Cells["free"].Value);
                    }
                    catch { }
                    ;
                }
                // Writes the Total row for the last product group, which the loop itself never
                // reaches.
                detailViewDayTotal();

                // The grand total comes from clsGridCalculation over the free column, given okSum
                // as the column that marks rows.
                lblTotalAmt.Text = GstBilling.GridClass.clsGridCalculation.ColumnValue_SaleRegister(gridMain, "free", "okSum").ToString("0.00");

            }
            else
            {
                // With no rows the grid stays empty and the total label keeps its earlier text.
                this.ShowMessage("No Record Found On Given Search Option.");
            }


        }


        /// <summary>
        /// Adds a shaded Total row holding amt under the current product group, then resets amt for
        /// the next group.
        /// </summary>
        void detailViewDayTotal()
        {
            // A group whose free values add up to zero, or that has only non-numeric values, gets
            // no Total row.
            if (amt != 0)
            {
                gridMain.Rows.Add();
                DataGridViewRow row = gridMain.Rows[gridMain.Rows.Count - 1];
                row.DefaultCellStyle.BackColor = Color.FromArgb(232, 255, 245);
                row.DefaultCellStyle.Font = dateAndTotalFont;
                row.Cells["pname"].Value = "Total";

                DataGridViewCell vw = gridMain["pname", row.Index];
                vw.Style.Alignment = DataGridViewContentAlignment.MiddleRight;

                row.Cells["free"].Value = amt;
                amt = 0;
            }
        }












        /// <summary>
        /// Each non-blank edit refills the party popup with debtor parties matching the text; a
        /// blank box hides it.
        /// </summary>
        private void txtParty_TextChanged(object sender, EventArgs e)
        {
            if (txtPartyName.Text.Trim() != "")
            {
                pnlPartyList.fillList(txtPartyName.Text, PARTY_TYPE.ALL_DEBTOR);
            }
            else pnlPartyList.Hide();
        }

        /// <summary>
        /// When the popup is open, leaving the box moves focus into the list so a party can still
        /// be picked.
        /// </summary>
        private void txtParty_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (pnlPartyList.Visible) pnlPartyList.Focus();
        }

        /// <summary>
        /// Product and company filters are kept apart: typing a product disables the company box,
        /// and clearing it enables the box again.
        /// </summary>
        private void txtProduct_TextChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtProduct.Text))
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

        private void txtProduct_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (pnlProductList.Visible) pnlProductList.Focus();

            // Once a product has been picked the company box is disabled and cleared so the two
            // filters are never combined.
            if (objPms.ID != 0 && !string.IsNullOrEmpty(txtProduct.Text))
            {
                txtMfd.Enable(false);
                txtMfd.Clear();
            }
        }

        /// <summary>
        /// Escape first closes an open product list; a second Escape closes the form, with
        /// IsRequired cleared on the product box before that.
        /// </summary>
        private void txtProduct_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (pnlProductList.Visible) pnlProductList.Hide();
                else
                {
                    txtProduct.IsRequired = false;
                    this.Close();
                }
            }
            else if (e.KeyCode == Keys.Down && pnlProductList.Visible)
            {
                pnlProductList.Focus();
            }
        }

        /// <summary>
        /// Down arrow moves into the party list and Escape hides it.
        /// </summary>
        private void txtPartyName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                pnlPartyList.Focus();
            }
            else if (e.KeyCode == Keys.Escape) pnlPartyList.Hide();
        }




        /// <summary>
        /// Typing a company disables the product box, the reverse of txtProduct_TextChanged.
        /// </summary>
        private void txtMfd_TextChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtMfd.Text))
            {
                txtProduct.Enabled = false;
            }
            else txtProduct.Enabled = true;
        }

        /// <summary>
        /// KeyPreview lets this handler see Escape from any control: it closes the export panel
        /// first, then the paper size panel, and otherwise the form.
        /// </summary>
        private void fmSoldDealDetail_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (pnlExport.Visible)
                {
                    pnlExport.Hide();
                }
                else if (pnlPaperSize.Visible) pnlPaperSize.Hide();
                else this.Close();
            }
        }

        /// <summary>
        /// Focus is set again once the form is visible, since WinForms ignores Focus calls on
        /// controls that are not yet shown.
        /// </summary>
        private void fmSoldDealDetail_Shown(object sender, EventArgs e)
        {
            txtProduct.Focus();
        }










    }
}
