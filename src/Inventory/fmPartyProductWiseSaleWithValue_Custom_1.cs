/*
 * Builds an on-screen sales report of bill line items grouped by customer, with a subtotal under
 * each customer and a grand total at the bottom. The constructor creates the popup panels for
 * firm, party, product, paper size and export, and wires their events. A firm choice sets
 * BNAME_ID, and the party and product lists set objAms and objPms; fillGrid reads these fields and
 * the text boxes to build its SQL filter. fillGrid and detailViewDayTotal share the amt field,
 * which holds the running subtotal for the current customer. Printing and export read the finished
 * grid back into a DataTable, so Show must run first for them to have content.
 */
using System;
using System.Text;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.EntryStaticMember;
using GstBilling.GridClass;
using GstBilling.Printing.Inventory;
using GstBilling.CSV.Inventory;

namespace GstBilling.Inventory
{
    public class fmPartyProductWiseSaleWithValue_Custom_1 : Form
    {
        /// <summary>
        /// Holds the product picked from pnlProductList; fillGrid filters on its ID only while
        /// txtProduct also has text, so clearing the box drops an earlier pick.
        /// </summary>
        PMS objPms = new PMS();
        /// <summary>
        /// Holds the party picked from pnlPartyList; as with objPms, its ID filters the query only
        /// while txtPartyName is non-empty.
        /// </summary>
        AMS objAms = new AMS();
        /// <summary>
        /// Bold font shared by customer header rows and subtotal rows so they stand out from detail
        /// lines.
        /// </summary>
        Font dateAndTotalFont = new Font("Verdana", 10.75F, FontStyle.Bold);
        /// <summary>
        /// One print object serves both printing and PDF export; each use overwrites all of its
        /// inputs before generating, so no values carry over between runs.
        /// </summary>
        clsPartyProductWiseSaleWithValue_Custom_1Print objPrint = new clsPartyProductWiseSaleWithValue_Custom_1Print();
        public fmPartyProductWiseSaleWithValue_Custom_1()
        {
            InitializeComponent();
            pnlTitle = new UserCustomControl.ucFormHeaderPanel();
            Controls.Add(pnlTitle);
            pnlTitle.LblTitle.Text = "Party+Product Wise Sale With Value";

            // With more than one firm, the firm picker is shown and Load disables the rest of the
            // form until a firm is chosen. With one firm, the ID is read directly.
            if (clsStaticMember.dtFirmMain.Rows.Count > 1)
            {
                pnlFirmList = new UserCustomControl.ucFirmSelectSingle();
                pnlFirmList.IsMultiFirm = true;
                pnlFirmList.Location = new System.Drawing.Point((this.Width - pnlFirmList.Width) / 2, (this.Height - pnlFirmList.Height) / 2);
                this.Controls.Add(pnlFirmList);
                pnlFirmList.Show();
                pnlFirmList.BringToFront();
                pnlFirmList.onItemSelect += new EventHandler(pnlFirmList_onItemSelect);
            }
            else
            {
                BNAME_ID = clsStaticMember.getFirmIdSingleCompany();
                F_STTYPE = clsStaticMember.getFirmSttype(BNAME_ID);
                txtProduct.Focus();
            }

            // The party and product lists start hidden and are filled and shown by the TextChanged
            // handlers of their text boxes.
            pnlPartyList = new UserCustomControl.ucPartyListSimple();
            pnlPartyList.Location = new System.Drawing.Point((this.Width - pnlPartyList.Width) / 2, (this.Height - pnlPartyList.Height) / 2);
            this.Controls.Add(pnlPartyList);
            pnlPartyList.ctr = txtPartyName;
            pnlPartyList.Hide();
            pnlPartyList.onItemSelect += new EventHandler(pnlPartyList_onItemSelect);

            pnlProductList = new UserCustomControl.ucProductListSimple();
            pnlProductList.Location = new System.Drawing.Point((this.Width - pnlProductList.Width) / 2, (this.Height - pnlProductList.Height) / 2);
            this.Controls.Add(pnlProductList);
            pnlProductList.ctr = txtProduct;
            pnlProductList.Hide();
            pnlProductList.onItemSelect += new EventHandler(productList_onItemSelect);

            pnlPaperSize = new UcCommon.ucPaperSize();
            pnlPaperSize.Location = new System.Drawing.Point((this.Width - pnlPaperSize.Width) / 2, (this.Height - pnlPaperSize.Height) / 2);
            this.Controls.Add(pnlPaperSize); pnlPaperSize.Hide();
            pnlPaperSize.Btn6Inch.Click += new EventHandler(Btn6Inch_Click);
            pnlPaperSize.Btn8Inch.Click += new EventHandler(Btn8Inch_Click);
            pnlPaperSize.Btn12Inch.Click += new EventHandler(Btn12Inch_Click);

            pnlExport = new UcCommon.ucExport();
            pnlExport.IsNotExcel = false;
            pnlExport.Location = new System.Drawing.Point((this.Width - pnlExport.Width) / 2, (this.Height - pnlExport.Height) / 2);
            this.Controls.Add(pnlExport); pnlExport.Hide();
            pnlExport.BtnPdf.Click += new EventHandler(BtnPdf_Click);
            pnlExport.BtnExcel.Click += new EventHandler(BtnExcel_Click);

            pnlReportBtn.BtnShow.Click += new EventHandler(BtnShow_Click);
            pnlReportBtn.BtnClose.Click += new EventHandler(BtnClose_Click);
            pnlReportBtn.BtnPrint.Click += new EventHandler(BtnPrint_Click);
            pnlReportBtn.BtnExport.Click += new EventHandler(BtnExport_Click);

            // Autocomplete sources for the free-text company and division filters.
            new clsAutoComplete().PPT_Company(txtMfd);
            new clsAutoComplete().ProductDivision(txtDivision);
        }

        private void BtnExport_Click(object sender, EventArgs e)
        {
            pnlExport.Show();
            pnlExport.BringToFront();
            pnlExport.BtnExcel.Focus();
        }

        /// <summary>
        /// PDF export always uses paper size 12 and parses lblTotalAmt, which holds a formatted
        /// number after Show or its initial "0.00".
        /// </summary>
        private void BtnPdf_Click(object sender, EventArgs e)
        {
            SaveFileDialog fs = new SaveFileDialog();
            fs.Filter = clsFileFilter.PdfFile;
            if (fs.ShowDialog() == DialogResult.OK)
            {
                objPrint.STDT = dtStdt.Value;
                objPrint.ENDDT = dtEndDt.Value;
                objPrint.COMPANY = txtMfd.Text;
                objPrint.BNAME_ID = BNAME_ID;
                objPrint.PAPER_SIZE = 12;
                objPrint.TOTAL = Convert.ToDecimal(lblTotalAmt.Text);
                objPrint.dtData = clsDataTableWork.GetDataTableFromGrid(gridMain);
                clsSaveFiles.savePdf(objPrint.genratePrn(), fs.FileName);
                pnlExport.Hide();
                txtMfd.Focus();
            }
        }

        /// <summary>
        /// Excel export runs only when the grid has rows, and passes the total as the label's text
        /// rather than a decimal.
        /// </summary>
        private void BtnExcel_Click(object sender, EventArgs e)
        {
            if (gridMain.Rows.Count > 0)
            {
                SaveFileDialog fs = new SaveFileDialog();
                fs.Filter = clsFileFilter.ExcelFile;
                if (fs.ShowDialog() == DialogResult.OK)
                {
                    clsPartyProductWiseSaleWithValue_Custome_1Csv objCsv = new clsPartyProductWiseSaleWithValue_Custome_1Csv();
                    objCsv.STDT = dtStdt.Value;
                    objCsv.ENDDT = dtEndDt.Value;
                    objCsv.COMPANY = txtMfd.Text;
                    objCsv.BNAME_ID = BNAME_ID;
                    objCsv.TOTAL = lblTotalAmt.Text;
                    objCsv.dtData = clsDataTableWork.GetDataTableFromGrid(gridMain);
                    clsSaveFiles.saveExcel(objCsv.genrateCsv(), fs.FileName);
                    pnlExport.Hide();
                    txtMfd.Focus();
                }
            }
        }

        private void BtnPrint_Click(object sender, EventArgs e)
        {
            pnlPaperSize.Show();
            pnlPaperSize.BringToFront();
            pnlPaperSize.Btn6Inch.Focus();
        }

        void Btn12Inch_Click(object sender, EventArgs e)
        {
            pnlPaperSize.Hide();
            printBill(12);
            txtMfd.Focus();
        }

        void Btn8Inch_Click(object sender, EventArgs e)
        {
            pnlPaperSize.Hide();
            printBill(8);
            txtMfd.Focus();
        }

        void Btn6Inch_Click(object sender, EventArgs e)
        {
            pnlPaperSize.Hide();
            printBill(6);
            txtMfd.Focus();
        }

        /// <summary>
        /// Shared by the three paper-size buttons: copies the current filters, the total and the
        /// grid rows into objPrint, then sends the result to the printer.
        /// </summary>
        void printBill(int paperSize)
        {
            objPrint.STDT = dtStdt.Value;
            objPrint.ENDDT = dtEndDt.Value;
            objPrint.COMPANY = txtMfd.Text;
            objPrint.BNAME_ID = BNAME_ID;
            objPrint.PAPER_SIZE = paperSize;
            objPrint.TOTAL = Convert.ToDecimal(lblTotalAmt.Text);
            objPrint.dtData = clsDataTableWork.GetDataTableFromGrid(gridMain);
            objPrint.printToPrinter();
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Only the date parts are compared, so a start and end on the same day are accepted; an
        /// end earlier than the start stops here and fillGrid is not run.
        /// </summary>
        private void BtnShow_Click(object sender, EventArgs e)
        {
            DateTime eDt = dtEndDt.Value;
            if (eDt.Date < dtStdt.Value.Date)
            {
                this.ShowMessage("Please Fill Valid Date.");
                dtEndDt.Focus();
                return;
            }
            fillGrid();
        }
        /// <summary>
        /// Set from the firm picker and cleared to null when the chosen firm ID is 0.
        /// </summary>
        private Nullable<char> F_STTYPE;
        /// <summary>
        /// 0 means no firm filter: fillGrid adds the BNAME_ID condition only when this is nonzero.
        /// </summary>
        private int BNAME_ID;

        private void pnlFirmList_onItemSelect(object sender, EventArgs e)
        {
            // The chosen firm name is appended to the title in parentheses.
            pnlTitle.LblTitle.Text = pnlTitle.LblTitle.Text + " (" + pnlFirmList.FIRM_NAME + ")";
            F_STTYPE = pnlFirmList.F_STTYPE;
            BNAME_ID = pnlFirmList.BNAME_ID;
            if (BNAME_ID == 0)
            {
                F_STTYPE = null;
            }
            // Re-enables the form that Load disabled while the firm picker was open.
            this.Enable(true);
            txtProduct.Focus();
        }

        private void pnlPartyList_onItemSelect(object sender, EventArgs e)
        {
            // Only the ID is taken from the list; the full record is then loaded and shown as
            // "name,address".
            objAms.ID = pnlPartyList.objAms.ID;
            objAms.GetAMSDetailByID();
            txtPartyName.Text = objAms.A_NAME + "," + objAms.A_ADR;
            pnlReportBtn.BtnShow.Focus();
        }

        private void productList_onItemSelect(object sender, EventArgs e)
        {
            objPms.ID = pnlProductList.objPms.ID;
            objPms.GetPMSDetailByID();
            // The product box shows "name [packing]"; this text also triggers
            // txtProduct_TextChanged, which disables the company box.
            txtProduct.Text = objPms.P_NAME + " [" + objPms.P_PACKING + "]";
            dtStdt.Focus();
        }

        /// <summary>
        /// Defines the report columns. okSum is hidden and set to "1" only on detail rows; the
        /// grand total passes "amt" and "okSum" to clsGridCalculation, so header and subtotal rows
        /// stay apart from the marked lines.
        /// </summary>
        private void gridColumn()
        {
            gridMain.Columns.Add("sl", "Sl.");
            gridMain.Columns.Add("pname", "Party/Product Name");
            gridMain.Columns.Add("pck", "Packing");
            gridMain.Columns.Add("billNo", "Bill No.");
            gridMain.Columns.Add("date", "Date");
            gridMain.Columns.Add("qnt", "Qty.");
            gridMain.Columns.Add("rate", "Rate");
            gridMain.Columns.Add("amt", "Amount");
            gridMain.Columns.Add("okSum", "okSum");
            clsGridDesign.GridDesignReportWithoudBorder_LowFont(gridMain, false);
            gridMain.DefaultCellStyle.BackColor = SystemColors.Info;
            gridMain.ReadOnly = true;
            gridMain.Columns["okSum"].Visible = false;

            gridMain.Columns["sl"].Width = 60;
            gridMain.Columns["pname"].Width = 400;
            gridMain.Columns["date"].Width = 110;
            gridMain.Columns["amt"].Width = 110;

            // Builds the format from the configured decimals: QNT_POINT of 3 gives "0.000", so a
            // quantity of 4 shows as 4.000.
            gridMain.Columns["qnt"].DefaultCellStyle.Format = "0." + "".PadLeft(clsStaticMember.QNT_POINT, '0');
            gridMain.Columns["rate"].DefaultCellStyle.Format = "0." + "".PadLeft(clsStaticMember.AMT_POINT, '0');
            gridMain.Columns["amt"].DefaultCellStyle.Format = "0." + "".PadLeft(clsStaticMember.AMT_POINT, '0');

            gridMain.Columns["sl"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["qnt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["rate"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["amt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }

        /// <summary>
        /// Columns are created before any fill, and order index 0 ("Bill Number") is selected by
        /// default.
        /// </summary>
        private void fmProductPartyWiseSaleWithValue_Load(object sender, EventArgs e)
        {
            gridColumn();
            cmbOrder.SelectedIndex = 0;
            // pnlFirmList exists only in the multi-firm case, so the null check covers single-firm
            // setups.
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
        /// Running amount for the customer currently being written; detailViewDayTotal emits and
        /// resets it.
        /// </summary>
        decimal amt = 0;
        private void fillGrid()
        {
            // Cleared at the start so a previous run's subtotal cannot leak into the first
            // customer.
            amt = 0;
            gridMain.Rows.Clear();
            StringBuilder query = new StringBuilder();
            // The bill date is converted with SQL Server style 103, which gives dd/mm/yyyy text
            // for the date column.
            query.Append("SELECT SPT.AMS_ID AS AMS_ID,(AMS.A_NAME+', '+AMS.A_ADR) AS ADR, PPT.P_NAME, PPT.P_PACKING,SPT.F_QNT,SPT.BAT_NO,SPT.F_EXPDT,SPT.S_QNT, SPT.F_RATE, SPT.AMOUNT,SBT.BILL_NO,CONVERT(VARCHAR(10),SBT.F_DATE,103) AS F_DATE ");
            query.Append(" FROM AMS INNER JOIN SBT  ON AMS.ID = SBT.AMS_ID AND AMS.ID = SBT.AMS_ID INNER JOIN SPT ON SBT.ID = SPT.SBT_ID INNER JOIN PPT ON SPT.F_RECSTO = PPT.F_RECSTO  ");
            query.Append(" WHERE ");
            // BETWEEN includes both ends, and both values are dates with no time part.
            query.Append(" SPT.F_DATE BETWEEN '" + dtStdt.Value.Date + "' AND '" + dtEndDt.Value.Date + "'");
            query.Append(" AND SBT.M_ID='" + clsStaticMember.M_ID + "'");
            if (BNAME_ID != 0)
            {
                query.Append(" AND SBT.BNAME_ID='" + BNAME_ID + "'");
            }
            // The party and product filters need both a picked ID and non-empty text, so typing
            // without picking from the list adds no filter.
            if (objAms.ID != 0 && !string.IsNullOrEmpty(txtPartyName.Text))
            {
                query.Append(" AND SBT.AMS_ID='" + objAms.ID + "'");
            }
            if (objPms.ID != 0 && !string.IsNullOrEmpty(txtProduct.Text))
            {
                query.Append(" AND SPT.PMS_ID='" + objPms.ID + "'");
            }
            query.Append(" AND SPT.F_WHATTODO='N'");
            if (!string.IsNullOrEmpty(txtMfd.Text))
            {
                // Single quotes in the free-text filters are doubled so they stay inside the SQL
                // string literal.
                query.Append(" AND PPT.F_MFD='" + txtMfd.Text.Replace("'", "''") + "'");
            }
            if (!string.IsNullOrEmpty(txtDivision.Text))
            {
                query.Append(" AND PPT.F_DIVISION='" + txtDivision.Text.Replace("'", "''") + "'");
            }
            query.Append(" AND SBT.F_CANCEL=0");
            // Both orderings start with AMS_ID, which the header logic below relies on. Index 0
            // sorts lines by bill, index 1 by product name.
            if (cmbOrder.SelectedIndex == 0)
            {
                query.Append(" ORDER BY SPT.AMS_ID, SPT.BILL_NO");
            }
            else if (cmbOrder.SelectedIndex == 1)
            {
                query.Append(" ORDER BY SPT.AMS_ID, P_NAME");
            }
            DataTable dt = clsQueryClass.getDataTable(query.ToString());
            if (dt.Rows.Count > 0)
            {
                // Starts at 0, so the first row opens a header whenever its AMS_ID is nonzero.
                Int32 F_ID = 0;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow dr = dt.Rows[i];
                    // A header row starts whenever AMS_ID differs from the previous row's. Rows
                    // are sorted by customer first, then by bill number or product name, so each
                    // customer's lines fall under a single header.
                    if (Convert.ToInt32(dr["AMS_ID"]) != F_ID)
                    {
                        // Writes the previous customer's subtotal before the new header. On the
                        // first row amt is still 0, so nothing is added.
                        detailViewDayTotal();
                        gridMain.Rows.Add();
                        DataGridViewRow row = gridMain.Rows[gridMain.Rows.Count - 1];
                        row.Cells["pname"].Value = dr["ADR"];
                        F_ID = Convert.ToInt32(dr["AMS_ID"]);
                        row.DefaultCellStyle.BackColor = Color.FromArgb(232, 255, 245);
                        row.DefaultCellStyle.Font = dateAndTotalFont;
                    }
                    gridMain.Rows.Add();
                    DataGridViewRow row2 = gridMain.Rows[gridMain.Rows.Count - 1];
                    // Numbering follows the result row index and runs on across customers. If the
                    // first customer has 3 lines, the next customer's first line is numbered 4.
                    row2.Cells["sl"].Value = (i + 1);
                    row2.Cells["pname"].Value = dr["P_NAME"];
                    row2.Cells["pck"].Value = dr["P_PACKING"];
                    row2.Cells["billNo"].Value = dr["BILL_NO"];
                    row2.Cells["date"].Value = dr["F_DATE"];
                    row2.Cells["qnt"].Value = dr["S_QNT"];
                    row2.Cells["amt"].Value = dr["AMOUNT"];
                    // Rate is derived rather than read from F_RATE. For example, an amount of 250
                    // over a quantity of 4 gives 62.50 when AMT_POINT is 2. A row with S_QNT of 0
                    // has no rate, so its rate cell is left empty.
                    decimal sQnt = Convert.ToDecimal(dr["S_QNT"]);
                    if (sQnt != 0)
                        row2.Cells["rate"].Value = (Convert.ToDecimal(dr["AMOUNT"]) / sQnt).ToString("0." + "".PadLeft(clsStaticMember.AMT_POINT, '0'));
                    row2.Cells["okSum"].Value = "1";
                    // Adds the amount just written to the cell to the customer's running subtotal.
                    amt = (amt + Convert.ToDecimal(row2.Cells["amt"].Value));
                }
                // The loop only flushes a subtotal when the customer changes, so the last
                // customer's subtotal is written here.
                detailViewDayTotal();
                // The grand total is formatted with AMT_POINT decimals; with 2, a sum of 1234.5
                // shows as 1234.50.
                lblTotalAmt.Text = clsGridCalculation.ColumnValue_SaleRegister(gridMain, "amt", "okSum").ToString("0." + "".PadLeft(clsStaticMember.AMT_POINT, '0'));
            }
            else
            {
                // With no rows the grid stays cleared, as Rows.Clear ran above.
                this.ShowMessage("No Record Found On Given Search Option.");
            }
        }

        /// <summary>
        /// Appends a "Total" row for the current customer and resets amt. It is skipped when amt is
        /// 0, so a customer whose lines sum to zero gets no subtotal row. Lines of 100 and 50 give
        /// a row showing 150, and amt becomes 0.
        /// </summary>
        private void detailViewDayTotal()
        {
            if (amt != 0)
            {
                gridMain.Rows.Add();
                DataGridViewRow row3 = gridMain.Rows[gridMain.Rows.Count - 1];
                row3.DefaultCellStyle.BackColor = Color.FromArgb(232, 255, 245);
                row3.DefaultCellStyle.Font = dateAndTotalFont;
                row3.Cells["qnt"].Value = "Total";
                DataGridViewCell cell = gridMain["pname", row3.Index];
                cell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                row3.Cells["amt"].Value = amt;
                amt = 0;
            }
        }

        /// <summary>
        /// Each edit refills the party list across all party types; an empty or blank box hides the
        /// list.
        /// </summary>
        private void txtParty_TextChanged(object sender, EventArgs e)
        {
            if (txtPartyName.Text.Trim() != "")
            {
                pnlPartyList.fillList(txtPartyName.Text, PARTY_TYPE.ALL_PARTY);
            }
            else
            {
                pnlPartyList.Hide();
            }

        }

        /// <summary>
        /// Focus moves to the open list so the user can pick from it.
        /// </summary>
        private void txtParty_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (pnlPartyList.Visible)
                pnlPartyList.Focus();
        }

        /// <summary>
        /// Typing a product disables the company box, and clearing it re-enables it. With
        /// txtMfd_TextChanged this keeps the product and company filters from being used together.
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
            if (pnlProductList.Visible)
                pnlProductList.Focus();

            // Once a product is picked, the company filter is disabled and emptied so it cannot
            // combine with the product filter.
            if (objPms.ID != 0 && !string.IsNullOrEmpty(txtProduct.Text))
            {
                txtMfd.Enable(false);
                txtMfd.Clear();
            }
        }

        /// <summary>
        /// Escape first closes an open product list and closes the form only if no list is showing.
        /// Down arrow moves focus into the open list.
        /// </summary>
        private void txtProduct_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (pnlProductList.Visible == true)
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
                if (pnlProductList.Visible == true)
                    pnlProductList.Focus();
            }
        }

        /// <summary>
        /// Down moves focus into the party list; Escape hides it.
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

        /// <summary>
        /// Any company text disables the product box; clearing it re-enables the box.
        /// </summary>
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
        /// Runs after the form is displayed and puts focus in the product box.
        /// </summary>
        private void fmProductPartyWiseSaleWithValue_Shown(object sender, EventArgs e)
        {
            txtProduct.Focus();
        }

        /// <summary>
        /// Escape in the grid returns focus to the product box to start a new search.
        /// </summary>
        private void gridMain_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                txtProduct.Focus();
            }
        }

        /// <summary>
        /// KeyPreview is on, so the form sees Escape first. The export panel is closed before the
        /// paper-size panel, one per key press.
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

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the filter panel, grid and total labels. It also wires the text box handlers
        /// and the form's Load, Shown and KeyDown events, which the constructor does not wire.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridMain = new System.Windows.Forms.DataGridView();
            this.pnlHead2 = new System.Windows.Forms.Panel();
            this.cmbOrder = new CustomControl.CustomComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtPartyName = new CustomControl.AlfaCharTxtBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtProduct = new CustomControl.AlfaCharTxtBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtMfd = new CustomControl.AlfaCharTxtBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dtEndDt = new CustomControl.MaskedDate();
            this.label4 = new System.Windows.Forms.Label();
            this.dtStdt = new CustomControl.MaskedDate();
            this.label5 = new System.Windows.Forms.Label();
            this.pnlReportBtn = new UserCustomControl.ucReportButton();
            this.lblTotalAmt = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtDivision = new CustomControl.AlfaCharTxtBox();
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).BeginInit();
            this.pnlHead2.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridMain
            // 
            this.gridMain.AllowUserToAddRows = false;
            this.gridMain.AllowUserToDeleteRows = false;
            this.gridMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridMain.Location = new System.Drawing.Point(4, 151);
            this.gridMain.Name = "gridMain";
            this.gridMain.Size = new System.Drawing.Size(1008, 462);
            this.gridMain.TabIndex = 1;
            this.gridMain.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridMain_KeyDown);
            // 
            // pnlHead2
            // 
            this.pnlHead2.BackColor = System.Drawing.SystemColors.Info;
            this.pnlHead2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlHead2.Controls.Add(this.cmbOrder);
            this.pnlHead2.Controls.Add(this.label7);
            this.pnlHead2.Controls.Add(this.txtDivision);
            this.pnlHead2.Controls.Add(this.label6);
            this.pnlHead2.Controls.Add(this.txtPartyName);
            this.pnlHead2.Controls.Add(this.label3);
            this.pnlHead2.Controls.Add(this.txtProduct);
            this.pnlHead2.Controls.Add(this.label2);
            this.pnlHead2.Controls.Add(this.txtMfd);
            this.pnlHead2.Controls.Add(this.label1);
            this.pnlHead2.Controls.Add(this.dtEndDt);
            this.pnlHead2.Controls.Add(this.label4);
            this.pnlHead2.Controls.Add(this.dtStdt);
            this.pnlHead2.Controls.Add(this.label5);
            this.pnlHead2.Controls.Add(this.pnlReportBtn);
            this.pnlHead2.Font = new System.Drawing.Font("Verdana", 10.5F);
            this.pnlHead2.Location = new System.Drawing.Point(4, 31);
            this.pnlHead2.Name = "pnlHead2";
            this.pnlHead2.Size = new System.Drawing.Size(1008, 114);
            this.pnlHead2.TabIndex = 0;
            // 
            // cmbOrder
            // 
            this.cmbOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOrder.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.cmbOrder.FormattingEnabled = true;
            this.cmbOrder.Items.AddRange(new object[] {
            "Bill Number",
            "Product Name"});
            this.cmbOrder.Location = new System.Drawing.Point(885, 40);
            this.cmbOrder.Name = "cmbOrder";
            this.cmbOrder.Size = new System.Drawing.Size(114, 26);
            this.cmbOrder.TabIndex = 6;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Verdana", 10.5F);
            this.label7.Location = new System.Drawing.Point(797, 44);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(82, 17);
            this.label7.TabIndex = 46;
            this.label7.Text = "Order By :";
            // 
            // txtPartyName
            // 
            this.txtPartyName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPartyName.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.txtPartyName.IsRequired = false;
            this.txtPartyName.Location = new System.Drawing.Point(84, 40);
            this.txtPartyName.MaxLength = 50;
            this.txtPartyName.Name = "txtPartyName";
            this.txtPartyName.Size = new System.Drawing.Size(477, 26);
            this.txtPartyName.TabIndex = 4;
            this.txtPartyName.TextChanged += new System.EventHandler(this.txtParty_TextChanged);
            this.txtPartyName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPartyName_KeyDown);
            this.txtPartyName.Validating += new System.ComponentModel.CancelEventHandler(this.txtParty_Validating);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(27, 44);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(55, 17);
            this.label3.TabIndex = 39;
            this.label3.Text = "Party :";
            // 
            // txtProduct
            // 
            this.txtProduct.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtProduct.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.txtProduct.IsRequired = false;
            this.txtProduct.Location = new System.Drawing.Point(84, 6);
            this.txtProduct.MaxLength = 50;
            this.txtProduct.Name = "txtProduct";
            this.txtProduct.Size = new System.Drawing.Size(227, 26);
            this.txtProduct.TabIndex = 0;
            this.txtProduct.TextChanged += new System.EventHandler(this.txtProduct_TextChanged);
            this.txtProduct.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtProduct_KeyDown);
            this.txtProduct.Validating += new System.ComponentModel.CancelEventHandler(this.txtProduct_Validating);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(73, 17);
            this.label2.TabIndex = 37;
            this.label2.Text = "Product :";
            // 
            // txtMfd
            // 
            this.txtMfd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMfd.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.txtMfd.IsRequired = false;
            this.txtMfd.Location = new System.Drawing.Point(421, 6);
            this.txtMfd.MaxLength = 50;
            this.txtMfd.Name = "txtMfd";
            this.txtMfd.Size = new System.Drawing.Size(140, 26);
            this.txtMfd.TabIndex = 1;
            this.txtMfd.TextChanged += new System.EventHandler(this.txtMfd_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(330, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(85, 17);
            this.label1.TabIndex = 35;
            this.label1.Text = "Company :";
            // 
            // dtEndDt
            // 
            this.dtEndDt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dtEndDt.CustomFormat = "dd/MM/yyyy";
            this.dtEndDt.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.dtEndDt.IsMaxMin = true;
            this.dtEndDt.Location = new System.Drawing.Point(883, 4);
            this.dtEndDt.Mask = "00/00/0000";
            this.dtEndDt.MaxDate = new System.DateTime(2050, 1, 1, 0, 0, 0, 0);
            this.dtEndDt.MinDate = new System.DateTime(2020, 1, 1, 0, 0, 0, 0);
            this.dtEndDt.Name = "dtEndDt";
            this.dtEndDt.Size = new System.Drawing.Size(130, 26);
            this.dtEndDt.TabIndex = 3;
            this.dtEndDt.Text = "14032024";
            this.dtEndDt.Value = new System.DateTime(2024, 3, 14, 0, 0, 0, 0);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(804, 8);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(75, 17);
            this.label4.TabIndex = 32;
            this.label4.Text = "To Date :";
            // 
            // dtStdt
            // 
            this.dtStdt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dtStdt.CustomFormat = "dd/MM/yyyy";
            this.dtStdt.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.dtStdt.IsMaxMin = true;
            this.dtStdt.Location = new System.Drawing.Point(676, 6);
            this.dtStdt.Mask = "00/00/0000";
            this.dtStdt.MaxDate = new System.DateTime(2050, 1, 1, 0, 0, 0, 0);
            this.dtStdt.MinDate = new System.DateTime(2020, 1, 1, 0, 0, 0, 0);
            this.dtStdt.Name = "dtStdt";
            this.dtStdt.Size = new System.Drawing.Size(130, 26);
            this.dtStdt.TabIndex = 2;
            this.dtStdt.Text = "14032024";
            this.dtStdt.Value = new System.DateTime(2024, 3, 14, 0, 0, 0, 0);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(579, 10);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(93, 17);
            this.label5.TabIndex = 30;
            this.label5.Text = "From Date :";
            // 
            // pnlReportBtn
            // 
            this.pnlReportBtn.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlReportBtn.BackColor = System.Drawing.Color.Transparent;
            this.pnlReportBtn.Font = new System.Drawing.Font("Verdana", 10.5F);
            this.pnlReportBtn.Location = new System.Drawing.Point(351, 72);
            this.pnlReportBtn.Name = "pnlReportBtn";
            this.pnlReportBtn.Size = new System.Drawing.Size(304, 34);
            this.pnlReportBtn.TabIndex = 6;
            // 
            // lblTotalAmt
            // 
            this.lblTotalAmt.AutoSize = true;
            this.lblTotalAmt.Font = new System.Drawing.Font("Lucida Fax", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalAmt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblTotalAmt.Location = new System.Drawing.Point(834, 616);
            this.lblTotalAmt.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblTotalAmt.Name = "lblTotalAmt";
            this.lblTotalAmt.Size = new System.Drawing.Size(52, 22);
            this.lblTotalAmt.TabIndex = 15;
            this.lblTotalAmt.Text = "0.00";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Lucida Fax", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label9.Location = new System.Drawing.Point(677, 616);
            this.label9.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(154, 22);
            this.label9.TabIndex = 14;
            this.label9.Text = "Total Amount :";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Verdana", 10.5F);
            this.label6.Location = new System.Drawing.Point(597, 44);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(73, 17);
            this.label6.TabIndex = 45;
            this.label6.Text = "Division :";
            // 
            // txtDivision
            // 
            this.txtDivision.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDivision.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.txtDivision.IsRequired = false;
            this.txtDivision.Location = new System.Drawing.Point(676, 40);
            this.txtDivision.MaxLength = 100;
            this.txtDivision.Name = "txtDivision";
            this.txtDivision.Size = new System.Drawing.Size(101, 26);
            this.txtDivision.TabIndex = 5;
            // 
            // fmPartyProductWiseSaleWithValue_Custom_1
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(1016, 640);
            this.ControlBox = false;
            this.Controls.Add(this.lblTotalAmt);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.gridMain);
            this.Controls.Add(this.pnlHead2);
            this.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "fmPartyProductWiseSaleWithValue_Custom_1";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Party+Product Wise Sale With Value";
            this.Load += new System.EventHandler(this.fmProductPartyWiseSaleWithValue_Load);
            this.Shown += new System.EventHandler(this.fmProductPartyWiseSaleWithValue_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fmProductPartyWiseSaleWithValue_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).EndInit();
            this.pnlHead2.ResumeLayout(false);
            this.pnlHead2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView gridMain;
        private System.Windows.Forms.Panel pnlHead2;
        private CustomControl.AlfaCharTxtBox txtMfd;
        private System.Windows.Forms.Label label1;
        private CustomControl.MaskedDate dtEndDt;
        private System.Windows.Forms.Label label4;
        private CustomControl.MaskedDate dtStdt;
        private System.Windows.Forms.Label label5;
        private UserCustomControl.ucReportButton pnlReportBtn;
        private CustomControl.AlfaCharTxtBox txtProduct;
        private System.Windows.Forms.Label label2;
        private CustomControl.AlfaCharTxtBox txtPartyName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblTotalAmt;
        private System.Windows.Forms.Label label9;
        private CustomControl.CustomComboBox cmbOrder;
        private System.Windows.Forms.Label label7;
        private CustomControl.AlfaCharTxtBox txtDivision;
        private System.Windows.Forms.Label label6;
        /// <summary>
        /// The popup panels below are created and wired in the constructor, not in
        /// InitializeComponent; pnlFirmList stays null when there is a single firm.
        /// </summary>
        private UserCustomControl.ucFormHeaderPanel pnlTitle;
        private UserCustomControl.ucFirmSelectSingle pnlFirmList;
        private UserCustomControl.ucPartyListSimple pnlPartyList;
        private UserCustomControl.ucProductListSimple pnlProductList;
        private UcCommon.ucPaperSize pnlPaperSize;
        private UcCommon.ucExport pnlExport;
    }
}
