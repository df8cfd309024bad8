/*
 * Builds a sales report of items sold, grouped by party, and shows it in the grid with a subtotal
 * for each party and a grand total. Filters are the date range, firm, party, product, company and
 * division. The constructor creates the overlay panels and wires their events. Show runs fillGrid,
 * which builds the SQL query from the filters and writes rows through the shared amt field and
 * detailViewDayTotal. Print and export read the grid back as a DataTable together with the total
 * label, so they reflect whatever the last Show produced.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.Printing.DayBook;
using GstBilling.UserCustomControl;
using GstBilling.GridClass;
using GstBilling.DbClass;

namespace GstBilling.Inventory
{
    public partial class fmPartyProductWiseSaleWithValue : Form
    {
        /// <summary>
        /// Product last picked from the product list; its ID filters the query only while
        /// txtProduct still has text.
        /// </summary>
        PMS objPms = new PMS();
        /// <summary>
        /// Party last picked from the party list; its ID filters the query only while txtPartyName
        /// still has text.
        /// </summary>
        AMS objAms = new AMS();
        ucFormHeaderPanel pnlTitle;
        ucFirmSelectSingle pnlFirmList;
        ucPartyListSimple pnlPartyList;
        ucProductListSimple pnlProductList;
        UcCommon.ucPaperSize pnlPaperSize;
        UcCommon.ucExport pnlExport;
        /// <summary>
        /// Firm type taken from the single firm or from the firm picker; set to null when the
        /// picker returns BNAME_ID 0.
        /// </summary>
        char? F_STTYPE;
        /// <summary>
        /// Firm id for the report; 0 leaves the query without a firm condition.
        /// </summary>
        int BNAME_ID;
        /// <summary>
        /// Running amount of the current party group; fillGrid adds to it and detailViewDayTotal
        /// writes it out and resets it to 0.
        /// </summary>
        decimal amt;
        /// <summary>
        /// Bold font shared by party header rows and subtotal rows.
        /// </summary>
        Font dateAndTotalFont = new Font("Verdana", 10.75f, FontStyle.Bold);

        public fmPartyProductWiseSaleWithValue()
        {
            InitializeComponent();

            pnlTitle = new ucFormHeaderPanel();
            Controls.Add(pnlTitle);

            pnlTitle.LblTitle.Text = "Party+Product Wise Sale With Value";

            // With more than one firm row, the user must pick a firm first. Load disables the form
            // while the picker is visible, and pnlFirmList_onItemSelect enables it again. With a
            // single firm, its id and type are read directly.
            if (clsStaticMember.dtFirmMain.Rows.Count > 1)
            {
                pnlFirmList = new ucFirmSelectSingle();
                pnlFirmList.IsMultiFirm = true;
                // Centers the panel on the form; e.g. a 300-wide panel on the 1016-wide borderless
                // form gets its left edge at (1016 - 300) / 2 = 358.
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

            pnlPartyList = new ucPartyListSimple();
            pnlPartyList.Location = new Point((Width - pnlPartyList.Width) / 2, (Height - pnlPartyList.Height) / 2);
            Controls.Add(pnlPartyList);
            // The list is tied to txtPartyName through ctr. It stays hidden until typing in that
            // box fills it.
            pnlPartyList.ctr = txtPartyName;
            pnlPartyList.Hide();
            pnlPartyList.onItemSelect += pnlPartyList_onItemSelect;

            pnlProductList = new ucProductListSimple();
            pnlProductList.Location = new Point((Width - pnlProductList.Width) / 2, (Height - pnlProductList.Height) / 2);
            Controls.Add(pnlProductList);
            pnlProductList.ctr = txtProduct;
            pnlProductList.Hide();
            pnlProductList.onItemSelect += productList_onItemSelect;

            pnlPaperSize = new UcCommon.ucPaperSize();
            pnlPaperSize.Location = new Point((Width - pnlPaperSize.Width) / 2, (Height - pnlPaperSize.Height) / 2);
            Controls.Add(pnlPaperSize);
            pnlPaperSize.Hide();
            pnlPaperSize.Btn6Inch.Click += Btn6Inch_Click;
            pnlPaperSize.Btn8Inch.Click += Btn8Inch_Click;
            pnlPaperSize.Btn12Inch.Click += Btn12Inch_Click;

            pnlExport = new UcCommon.ucExport();
            pnlExport.IsNotExcel = false;
            pnlExport.Location = new Point((Width - pnlExport.Width) / 2, (Height - pnlExport.Height) / 2);
            Controls.Add(pnlExport);
            pnlExport.Hide();
            pnlExport.BtnPdf.Click += BtnPdf_Click;
            pnlExport.BtnExcel.Click += BtnExcel_Click;


            // The designer's report-button panel only exposes the buttons; their handlers are
            // attached here.
            pnlReportBtn.BtnShow.Click += BtnShow_Click;
            pnlReportBtn.BtnClose.Click += BtnClose_Click;
            pnlReportBtn.BtnPrint.Click += BtnPrint_Click;
            pnlReportBtn.BtnExport.Click += BtnExport_Click;

            // Gives the company and division boxes their auto-complete sources.
            clsAutoComplete complete = new clsAutoComplete();
            complete.PPT_Company(txtMfd);
            complete.ProductDivision(txtDivision);
        }

        private void BtnExport_Click(object sender, EventArgs e)
        {
            pnlExport.Show();
            pnlExport.BringToFront();
            pnlExport.BtnExcel.Focus();
        }

        /// <summary>
        /// Exports to PDF with the paper size fixed at 12. Convert.ToDecimal parses the total
        /// label, which reads "0.00" until a Show has produced a total.
        /// </summary>
        private void BtnPdf_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = clsFileFilter.PdfFile;

            if (sfd.ShowDialog() == DialogResult.OK)
            {
                clsSaveFiles.savePdf(new clsPartyProductWiseSaleWithValuePrint {STDT = dtStdt.Value, ENDDT = dtEndDt.Value, COMPANY = txtMfd.Text, BNAME_ID =  BNAME_ID, PAPER_SIZE = 12, TOTAL = Convert.ToDecimal(lblTotalAmt.Text), dtData = clsDataTableWork.GetDataTableFromGrid(gridMain)}.genratePrn(), sfd.FileName);
                pnlExport.Hide();
                txtMfd.Focus();
            }
        }

        /// <summary>
        /// Runs only when the grid has rows. The CSV object gets the total as the label's text
        /// rather than as a decimal.
        /// </summary>
        private void BtnExcel_Click(object sender, EventArgs e)
        {
            if (gridMain.Rows.Count > 0)
            {
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.Filter = clsFileFilter.ExcelFile;

                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    clsSaveFiles.saveExcel(new CSV.Inventory.clsPartyProductWiseSaleWithValueCsv {STDT = dtStdt.Value, ENDDT = dtEndDt.Value, COMPANY = txtMfd.Text, BNAME_ID =  BNAME_ID, TOTAL = lblTotalAmt.Text, dtData = clsDataTableWork.GetDataTableFromGrid(gridMain)}.genrateCsv(), sfd.FileName);

                    pnlExport.Hide();
                    txtMfd.Focus();
                }
            }
        }

        /// <summary>
        /// Printing waits for a paper-size choice; the 6, 8 and 12 buttons below hide this panel
        /// and call printBill.
        /// </summary>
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
        /// Sends the same grid data, dates, company and total as the PDF export to the printer,
        /// using the chosen paper size.
        /// </summary>
        private void printBill(int paperSize)
        {
            new clsPartyProductWiseSaleWithValuePrint { STDT = dtStdt.Value, ENDDT = dtEndDt.Value, COMPANY = txtMfd.Text, BNAME_ID =  BNAME_ID, PAPER_SIZE = paperSize, TOTAL = Convert.ToDecimal(lblTotalAmt.Text), dtData = clsDataTableWork.GetDataTableFromGrid(gridMain) }.printToPrinter();
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Only the date parts are compared, and equal dates pass; e.g. 13/03/2024 to 13/03/2024
        /// gives a one-day report, while an end date of 12/03/2024 is rejected.
        /// </summary>
        private void BtnShow_Click(object sender, EventArgs e)
        {
            DateTime date = dtEndDt.Value;

            if (date.Date < dtStdt.Value.Date)
            {
                this.ShowMessage("Please Fill Valid Date.");
                dtEndDt.Focus();
                return;
            }
            fillGrid();
        }

        /// <summary>
        /// Adds the firm name to the title and takes the firm's id and type. It then enables the
        /// form that Load disabled while the picker was open.
        /// </summary>
        private void pnlFirmList_onItemSelect(object sender, EventArgs e)
        {
            pnlTitle.LblTitle.Text = pnlTitle.LblTitle.Text + " (" + pnlFirmList.FIRM_NAME + ")";
            F_STTYPE = pnlFirmList.F_STTYPE;
            BNAME_ID = pnlFirmList.BNAME_ID;
            if (BNAME_ID == 0)
            {
                F_STTYPE = null;
            }
            this.Enable(true);
            txtProduct.Focus();
        }

        /// <summary>
        /// Reloads the full party record by id and shows "name,address" in the box. Focus then
        /// moves straight to the Show button.
        /// </summary>
        private void pnlPartyList_onItemSelect(object sender, EventArgs e)
        {
            objAms.ID = pnlPartyList.objAms.ID;
            objAms.GetAMSDetailByID();
            txtPartyName.Text = objAms.A_NAME + "," + objAms.A_ADR;
            pnlReportBtn.BtnShow.Focus();
        }

        /// <summary>
        /// Reloads the product record by id and shows it as "name [packing]". Focus then moves to
        /// the start date.
        /// </summary>
        private void productList_onItemSelect(object sender, EventArgs e)
        {
            objPms.ID = pnlProductList.objPms.ID;
            objPms.GetPMSDetailByID();
            txtProduct.Text = objPms.P_NAME + " [" + objPms.P_PACKING + "]";
            dtStdt.Focus();
        }

        /// <summary>
        /// Called once from Load, so the columns exist before fillGrid adds rows. The hidden okSum
        /// column gets "1" on item rows only, and fillGrid passes it with amt to the grand-total
        /// calculation.
        /// </summary>
        void gridColumn()
        {
            gridMain.Columns.Add("sl", "Sl.");
            gridMain.Columns.Add("pname", "Party/Product Name");
            gridMain.Columns.Add("pck", "Packing");
            gridMain.Columns.Add("billNo", "Bill No.");
            gridMain.Columns.Add("date", "Date");
            gridMain.Columns.Add("qnt", "Qty.");
            gridMain.Columns.Add("free", "Deal");
            gridMain.Columns.Add("amt", "Amount");
            gridMain.Columns.Add("bat", "Batch");
            gridMain.Columns.Add("exp", "Expiry");
            gridMain.Columns.Add("okSum", "okSum");

            clsGridDesign.GridDesignReportWithoudBorder_LowFont(gridMain, false);

            gridMain.DefaultCellStyle.BackColor = SystemColors.Info;

            gridMain.ReadOnly = true;

            gridMain.Columns["okSum"].Visible = false;
            gridMain.Columns["sl"].Width = 60;
            gridMain.Columns["pname"].Width = 400;
            gridMain.Columns["date"].Width = 110;
            gridMain.Columns["amt"].Width = 110;

            // "0.00##" shows at least two and at most four decimals; e.g. 12.5 shows as 12.50 and
            // 1.23456 as 1.2346.
            gridMain.Columns["qnt"].DefaultCellStyle.Format = "0.00##";
            gridMain.Columns["amt"].DefaultCellStyle.Format = "0.00##";
            gridMain.Columns["sl"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["amt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["qnt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }

        /// <summary>
        /// Sets the default order to Bill Number. While the firm picker is open, the whole form is
        /// disabled except the picker.
        /// </summary>
        private void fmProductPartyWiseSaleWithValue_Load(object sender, EventArgs e)
        {
            gridColumn();

            cmbOrder.SelectedIndex = 0;

            if (pnlFirmList != null && pnlFirmList.Visible)
            {
                this.Enable(false);
                pnlFirmList.Enable(true);
            }
            else
            {
                txtProduct.Focus();
            }
        }

        /// <summary>
        /// Clears amt and the grid before each run, so repeated Show clicks do not add onto earlier
        /// results.
        /// </summary>
        void fillGrid()
        {
            amt = 0;
            gridMain.Rows.Clear();

            StringBuilder sb = new StringBuilder();

            // Party name and address are joined in SQL into ADR, which the party header rows use.
            sb.Append("SELECT SPT.AMS_ID AS AMS_ID,(AMS.A_NAME+', '+AMS.A_ADR) AS ADR, PPT.P_NAME, PPT.P_PACKING,SPT.F_QNT,SPT.BAT_NO,SPT.F_EXPDT,SPT.S_QNT, SPT.F_RATE, SPT.AMOUNT,SBT.BILL_NO,CONVERT(VARCHAR(10),SBT.F_DATE,103) AS F_DATE FROM AMS INNER JOIN SBT  ON AMS.ID = SBT.AMS_ID AND AMS.ID = SBT.AMS_ID INNER JOIN SPT ON SBT.ID = SPT.SBT_ID INNER JOIN PPT ON SPT.F_RECSTO = PPT.F_RECSTO  ");

            sb.Append(" WHERE ");
            sb.Append(" SPT.F_DATE BETWEEN '" + dtStdt.Value.Date + "' AND '" + dtEndDt.Value.Date + "'");
            // The query always limits rows to the current clsStaticMember.M_ID.
            sb.Append(" AND SBT.M_ID='" + clsStaticMember.M_ID + "'");

            if (BNAME_ID != 0)
            {
                sb.Append(" AND SBT.BNAME_ID='" + BNAME_ID + "'");
            }
            // Party and product filters apply only when an item was picked from the list and the
            // box still has text; clearing the box drops that filter even though the id is kept.
            if (objAms.ID != 0 && !string.IsNullOrEmpty(txtPartyName.Text))
            {
                sb.Append(" AND SBT.AMS_ID='" + objAms.ID + "'");
            }
            if (objPms.ID != 0 && !string.IsNullOrEmpty(txtProduct.Text))
            {
                sb.Append(" AND SPT.PMS_ID='" + objPms.ID + "'");
            }

            sb.Append(" AND SPT.F_WHATTODO='N'");
            if (!string.IsNullOrEmpty(txtMfd.Text))
            {
                // Company and division are matched exactly, with single quotes doubled so the text
                // stays inside the SQL literal.
                sb.Append(" AND PPT.F_MFD='" + txtMfd.Text.Replace("'", "''") + "'");
            }
            if (!string.IsNullOrEmpty(txtDivision.Text))
            {
                sb.Append(" AND PPT.F_DIVISION='" + txtDivision.Text.Replace("'", "''") + "'");
            }
            sb.Append(" AND SBT.F_CANCEL=0");

            // Both orderings sort by party first, so each party's rows arrive together. The
            // grouping loop below depends on this.
            if (cmbOrder.SelectedIndex == 0)
            {
                sb.Append(" ORDER BY SPT.AMS_ID, SPT.BILL_NO");
            }
            else if (cmbOrder.SelectedIndex == 1)
            {
                sb.Append(" ORDER BY SPT.AMS_ID, P_NAME");
            }


            DataTable dt = DbClass.clsQueryClass.getDataTable(sb.ToString());
            if (dt.Rows.Count > 0)
            {
                DataRow dr;
                DataGridViewRow gridRow;
                int id = 0;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dr = dt.Rows[i];
                    // A change of party id closes the previous group's subtotal and then adds a
                    // header row. E.g. party ids 5, 5, 7 give: header 5, item, item, total, header
                    // 7, item, and then the last total after the loop. On the first row amt is 0,
                    // so no total is added.
                    if (Convert.ToInt32(dr["AMS_ID"]) != id)
                    {
                        detailViewDayTotal();
                        gridMain.Rows.Add();
                        gridRow = gridMain.Rows[gridMain.Rows.Count - 1];
                        gridRow.Cells["pname"].Value = dr["ADR"];
                        id = Convert.ToInt32(dr["AMS_ID"]);
                        gridRow.DefaultCellStyle.BackColor = Color.FromArgb(232, 255, 245);
                        gridRow.DefaultCellStyle.Font = dateAndTotalFont;
                    }

                    gridMain.Rows.Add();
                    gridRow = gridMain.Rows[gridMain.Rows.Count - 1];

                    // The serial number counts query rows across all parties, so header and total
                    // rows get none.
                    gridRow.Cells["sl"].Value = (i + 1);
                    gridRow.Cells["pname"].Value = dr["P_NAME"];
                    gridRow.Cells["pck"].Value = dr["P_PACKING"];
                    gridRow.Cells["billNo"].Value = dr["BILL_NO"];
                    gridRow.Cells["date"].Value = dr["F_DATE"];
                    gridRow.Cells["qnt"].Value = dr["S_QNT"];
                    gridRow.Cells["free"].Value = dr["F_QNT"];
                    gridRow.Cells["bat"].Value = dr["BAT_NO"];
                    gridRow.Cells["exp"].Value = dr["F_EXPDT"];
                    gridRow.Cells["amt"].Value = dr["AMOUNT"];
                    gridRow.Cells["okSum"].Value = "1";
                    // Adds the item's amount to the current party's running total, which
                    // detailViewDayTotal later writes out.
                    amt = amt + Convert.ToDecimal(gridRow.Cells["amt"].Value);
                }
                // Writes the subtotal of the last party, which no later change of id would
                // trigger.
                detailViewDayTotal();
                // The grand total is recalculated from the grid's amt and okSum columns and
                // formatted to two decimals.
                lblTotalAmt.Text = clsGridCalculation.ColumnValue_SaleRegister(gridMain, "amt", "okSum").ToString("0.00");
            }
            else
            {
                this.ShowMessage("No Record Found On Given Search Option.");
            }

        }

        /// <summary>
        /// Adds a subtotal row only when amt is non-zero, so a party whose amounts add up to 0 gets
        /// no total row. The word "Total" goes in the quantity column and the group amount in the
        /// amount column. amt is then reset for the next party.
        /// </summary>
        void detailViewDayTotal()
        {
            if (amt != 0)
            {
                gridMain.Rows.Add();

                DataGridViewRow gridRow = gridMain.Rows[gridMain.Rows.Count - 1];
                gridRow.DefaultCellStyle.BackColor = Color.FromArgb(232, 255, 245);
                gridRow.DefaultCellStyle.Font = dateAndTotalFont;
                gridRow.Cells["qnt"].Value = "Total";

                DataGridViewCell c = gridMain["pname", gridRow.Index];
                c.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                gridRow.Cells["amt"].Value = amt;
                amt = 0;
            }
        }

        /// <summary>
        /// Non-blank text refreshes the party list across all party types; blank text hides it.
        /// </summary>
        private void txtParty_TextChanged(object sender, EventArgs e)
        {
            if (txtPartyName.Text.Trim() != "")
            {
                pnlPartyList.fillList(txtPartyName.Text, EntryStaticMember.PARTY_TYPE.ALL_PARTY);
            }
            else
            {
                pnlPartyList.Hide();
            }
        }

        /// <summary>
        /// When the list is open, focus goes into the list rather than on to the next field.
        /// </summary>
        private void txtParty_Validating(object sender, CancelEventArgs e)
        {
            if (pnlPartyList.Visible)
            {
                pnlPartyList.Focus();
            }
        }

        /// <summary>
        /// Product and company filters exclude each other: text in the product box disables the
        /// company box, and txtMfd_TextChanged does the reverse.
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

        private void txtProduct_Validating(object sender, CancelEventArgs e)
        {
            if (pnlProductList.Visible)
            {
                pnlProductList.Focus();
            }
            // Once a product has been picked, the company box is disabled and cleared, so the
            // query does not carry both filters.
            if (objPms.ID != 0 && !string.IsNullOrEmpty(txtProduct.Text))
            {
                txtMfd.Enable(false);
                txtMfd.Clear();
            }

        }

        /// <summary>
        /// Escape first closes an open product list. Only a second Escape closes the form, with
        /// IsRequired cleared beforehand.
        /// </summary>
        private void txtProduct_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (pnlProductList.Visible)
                {
                    pnlProductList.Hide();
                }
                else
                {
                    txtProduct.IsRequired = false;
                    this.Close();
                }
            }
            else if (e.KeyCode == Keys.Down)
            {
                if (pnlProductList.Visible)
                {
                    pnlProductList.Focus();
                }
            }
        }

        /// <summary>
        /// Down moves into the party list, and Escape hides it.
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

        /// <summary>
        /// Focus calls made before the form is visible do not hold, so the product box is focused
        /// again once it is shown.
        /// </summary>
        private void fmProductPartyWiseSaleWithValue_Shown(object sender, EventArgs e)
        {
            txtProduct.Focus();
        }

        /// <summary>
        /// Escape in the grid returns to the product box, where the filters start.
        /// </summary>
        private void gridMain_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                txtProduct.Focus();
            }
        }

        /// <summary>
        /// KeyPreview makes this run before the focused control's handler. Escape hides the export
        /// panel if it is open, otherwise the paper-size panel.
        /// </summary>
        private void fmProductPartyWiseSaleWithValue_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (pnlExport.Visible)
                {
                    pnlExport.Hide();
                }
                else if (pnlPaperSize.Visible)
                {
                    pnlPaperSize.Hide();
                }
            }
        }
    }
}
