/*
 * Shows a sales report for a date range, grouped by product, with one row per sale giving the
 * buyer, bill, quantity, deal, batch, expiry, MRP and amount. Filters on firm, product, supplier,
 * company and division are combined into a SQL query. The query result becomes grid rows: each
 * product gets a header row, then its sale rows, then a total row. When more than one firm exists,
 * the form stays disabled until a firm is picked, because the chosen BNAME_ID goes into the query.
 * Print, PDF and Excel output are built from the grid's contents and the total label, so Show must
 * be run first for them to carry data.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.GridClass;

namespace GstBilling.Inventory
{
    public partial class fmProductPartyWiseSaleWithValueBySpplier : Form
    {
        /// <summary>
        /// These hold the product and party last picked from the pop-up lists. fillGrid reads their
        /// IDs as filters, so a pick stays in force until replaced or its text box is emptied.
        /// </summary>
        PMS objPms = new PMS();
        AMS objAms = new AMS();
        UserCustomControl.ucFormHeaderPanel pnlTitle;
        UserCustomControl.ucFirmSelectSingle pnlFirmList;
        UserCustomControl.ucPartyListSimple pnlPartyList;
        UserCustomControl.ucProductListSimple pnlProductList;
        UcCommon.ucPaperSize pnlPaperSize;
        UcCommon.ucExport pnlExport;
        /// <summary>
        /// BNAME_ID 0 means no firm filter in fillGrid. F_STTYPE is then set to null in
        /// pnlFirmList_onItemSelect.
        /// </summary>
        private char? F_STTYPE = null;
        private int BNAME_ID;
        /// <summary>
        /// Running amount of the current product group. Each product's rows add to it, and
        /// detailViewDayTotal writes it out and resets it to zero.
        /// </summary>
        decimal amt = 0;
        Font dateAndTotalFont = new Font("Verdana", 10.75f, FontStyle.Bold);
        /// <summary>
        /// Creates the title bar and the hidden pop-up panels, each centred on the form, and wires
        /// their buttons to this form's handlers.
        /// </summary>
        public fmProductPartyWiseSaleWithValueBySpplier()
        {
            InitializeComponent();
            pnlTitle = new UserCustomControl.ucFormHeaderPanel();
            Controls.Add(pnlTitle);
            pnlTitle.LblTitle.Text = "Product+Party Wise Sale With Value-By Spplier";
            // With several firm rows, a firm picker is shown and the Load handler disables the
            // form until pnlFirmList_onItemSelect runs. With one firm, its ID and type are read at
            // once.
            if (clsStaticMember.dtFirmMain.Rows.Count > 1)
            {
                pnlFirmList = new UserCustomControl.ucFirmSelectSingle();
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

            pnlPartyList = new UserCustomControl.ucPartyListSimple();
            pnlPartyList.Location = new Point((Width - pnlPartyList.Width) / 2, (Height - pnlPartyList.Height) / 2);
            Controls.Add(pnlPartyList);
            pnlPartyList.ctr = txtPartyName;
            pnlPartyList.Hide();
            pnlPartyList.onItemSelect += pnlPartyList_onItemSelect;

            pnlProductList = new UserCustomControl.ucProductListSimple();
            pnlProductList.Location = new Point((Width - pnlProductList.Width) / 2, (Height - pnlProductList.Height) / 2);
            Controls.Add(pnlProductList);
            pnlProductList.ctr = txtProduct;
            pnlProductList.Hide();
            pnlProductList.onItemSelect += productList_onItemSelect;

            pnlPaperSize = new UcCommon.ucPaperSize();
            pnlPaperSize.Location = new Point((this.Width - pnlPaperSize.Width) / 2, (this.Height - pnlPaperSize.Height) / 2);
            this.Controls.Add(this.pnlPaperSize);
            this.pnlPaperSize.Hide();
            this.pnlPaperSize.Btn6Inch.Click += new System.EventHandler(this.Btn6Inch_Click);
            this.pnlPaperSize.Btn8Inch.Click += new System.EventHandler(this.Btn8Inch_Click);
            this.pnlPaperSize.Btn12Inch.Click += new System.EventHandler(this.Btn12Inch_Click);

            pnlExport = new UcCommon.ucExport();
            pnlExport.IsNotExcel = false;
            pnlExport.Location = new Point((this.Width - pnlExport.Width) / 2, (this.Height - pnlExport.Height) / 2);
            Controls.Add(pnlExport);
            pnlExport.Hide();
            pnlExport.BtnPdf.Click += new EventHandler(BtnPdf_Click);
            pnlExport.BtnExcel.Click += new EventHandler(BtnExcel_Click);

            pnlReportBtn.BtnShow.Click += new EventHandler(BtnShow_Click);
            pnlReportBtn.BtnClose.Click += new EventHandler(BtnClose_Click);
            pnlReportBtn.BtnPrint.Click += new EventHandler(BtnPrint_Click);
            pnlReportBtn.BtnExport.Click += new EventHandler(BtnExport_Click);
            new clsAutoComplete().PPT_Company(txtMfd);
            new clsAutoComplete().ProductDivision(txtDivision);

        }

        /// <summary>
        /// Opens the export chooser. Its PDF and Excel buttons lead to BtnPdf_Click and
        /// BtnExcel_Click.
        /// </summary>
        private void BtnExport_Click(object sender, EventArgs e)
        {
            pnlExport.Show();
            pnlExport.BringToFront();
            pnlExport.BtnExcel.Focus();
        }

        /// <summary>
        /// Writes the report to a PDF, always with paper size 12. The total is parsed back from
        /// lblTotalAmt, which starts as "0.00", so the parse has a number even before Show.
        /// </summary>
        private void BtnPdf_Click(object sender, EventArgs e)
        {
            SaveFileDialog s = new SaveFileDialog();
            s.Filter = "PDF File (.PDF)|*.PDF";
            if (s.ShowDialog() == DialogResult.OK)
            {
                clsSaveFiles.savePdf(new Printing.DayBook.clsProductPartyWiseSaleWithValuePrint()
                {
                    STDT = dtStdt.Value,
                    ENDDT = dtEndDt.Value,
                    COMPANY = txtMfd.Text,
                    BNAME_ID = BNAME_ID,
                    PAPER_SIZE = 12,
                    TOTAL = Convert.ToDecimal(lblTotalAmt.Text),
                    dtData = clsDataTableWork.GetDataTableFromGrid(gridMain)
                }.genratePrn(), s.FileName);
                pnlExport.Hide();
                txtMfd.Focus();
            }
        }

        /// <summary>
        /// Does nothing when the grid has no rows. Unlike the PDF path, the total goes through as
        /// the label's text.
        /// </summary>
        private void BtnExcel_Click(object sender, EventArgs e)
        {
            if (gridMain.Rows.Count > 0)
            {
                SaveFileDialog s = new SaveFileDialog();
                s.Filter = "Excel File (.xlsx)|*.xlsx";
                if (s.ShowDialog() == DialogResult.OK)
                {
                    clsSaveFiles.saveExcel(new CSV.Inventory.clsProductPartyWiseSaleWithValueCsv()
                    {
                        STDT = dtStdt.Value,
                        ENDDT = dtEndDt.Value,
                        COMPANY = txtMfd.Text,
                        BNAME_ID = BNAME_ID,
                        TOTAL = lblTotalAmt.Text,
                        dtData = clsDataTableWork.GetDataTableFromGrid(gridMain)
                    }.genrateCsv(), s.FileName);
                    pnlExport.Hide();
                    txtMfd.Focus();
                }
            }
        }

        /// <summary>
        /// Printing takes two steps: this shows the paper-size panel, and one of its 6, 8 or 12
        /// inch buttons calls printBill with that size.
        /// </summary>
        private void BtnPrint_Click(object sender, EventArgs e)
        {
            this.pnlPaperSize.Show();
            this.pnlPaperSize.BringToFront();
            this.pnlPaperSize.Btn6Inch.Focus();
        }

        private void Btn12Inch_Click(object sender, EventArgs e)
        {
            this.pnlPaperSize.Hide();
            this.printBill(12);
            txtMfd.Focus();
        }

        private void Btn8Inch_Click(object sender, EventArgs e)
        {
            this.pnlPaperSize.Hide();
            this.printBill(8);
            txtMfd.Focus();
        }

        private void Btn6Inch_Click(object sender, EventArgs e)
        {
            this.pnlPaperSize.Hide();
            this.printBill(6);
            txtMfd.Focus();
        }

        /// <summary>
        /// Rebuilds a DataTable from the grid as it now stands and prints it with the current
        /// dates, company text and firm.
        /// </summary>
        private void printBill(int paperSize)
        {
            new Printing.DayBook.clsProductPartyWiseSaleWithValuePrint()
            {
                STDT = dtStdt.Value,
                ENDDT = dtEndDt.Value,
                COMPANY = txtMfd.Text,
                BNAME_ID = BNAME_ID,
                PAPER_SIZE = paperSize,
                TOTAL = Convert.ToDecimal(lblTotalAmt.Text),
                dtData = clsDataTableWork.GetDataTableFromGrid(gridMain)
            }.printToPrinter();
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Rejects a To date earlier than the From date by comparing dates only. Example: from
        /// 10/04 to 09/04 is refused, while from 10/04 to 10/04 runs.
        /// </summary>
        private void BtnShow_Click(object sender, EventArgs e)
        {
            DateTime ed = dtEndDt.Value;
            if (ed.Date < dtStdt.Value.Date)
            {
                this.ShowMessage("Please Fill Valid Date.");
                dtEndDt.Focus();
                return;
            }
            fillGrid();
        }

        /// <summary>
        /// Adds the chosen firm name to the title, stores its ID and type, and enables the form
        /// that Load disabled.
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
        /// Loads the full party record by the picked ID so the box shows name and address. The ID
        /// stays in objAms for fillGrid.
        /// </summary>
        private void pnlPartyList_onItemSelect(object sender, EventArgs e)
        {
            objAms.ID = pnlPartyList.objAms.ID;
            objAms.GetAMSDetailByID();
            txtPartyName.Text = objAms.A_NAME + "," + objAms.A_ADR;
            pnlReportBtn.BtnShow.Focus();
        }

        /// <summary>
        /// Shows the product as name plus packing in brackets, e.g. "X [10 TAB]". The picked ID
        /// stays in objPms for fillGrid.
        /// </summary>
        private void productList_onItemSelect(object sender, EventArgs e)
        {
            objPms.ID = pnlProductList.objPms.ID;
            objPms.GetPMSDetailByID();
            txtProduct.Text = objPms.P_NAME + " [" + objPms.P_PACKING + "]";
            dtStdt.Focus();
        }

        /// <summary>
        /// Defines the grid columns once, from Load. fillGrid and detailViewDayTotal find cells by
        /// these column names.
        /// </summary>
        private void gridColumn()
        {
            gridMain.Columns.Add("sl", "Sl.");
            gridMain.Columns.Add("pname", "Product Name");
            gridMain.Columns.Add("pck", "Packing");
            gridMain.Columns.Add("billNo", "Bill No.");
            gridMain.Columns.Add("date", "Date");
            gridMain.Columns.Add("qnt", "Qty.");
            gridMain.Columns.Add("free", "Deal");
            gridMain.Columns.Add("amt", "Amount");
            gridMain.Columns.Add("bat", "Batch");
            gridMain.Columns.Add("exp", "Expiry");
            gridMain.Columns.Add("mrp", "M.R.P.");
            // okSum is a hidden marker column. Only sale rows get "1", so header and total rows
            // can be told apart from them. Its name is passed to the grand-total helper in
            // fillGrid.
            gridMain.Columns.Add("okSum", "okSum");
            clsGridDesign.GridDesignReportWithoudBorder_LowFont(gridMain, false);
            gridMain.DefaultCellStyle.BackColor = SystemColors.Info;
            gridMain.ReadOnly = true;
            gridMain.Columns["okSum"].Visible = false;
            gridMain.Columns["sl"].Width = 60;
            gridMain.Columns["pname"].Width = 400;
            gridMain.Columns["amt"].Width = 100;
            // Quantity shows one decimal place. Amount and MRP show at least two and up to four,
            // e.g. 12.5 as 12.50 and 12.3456 as 12.3456.
            gridMain.Columns["qnt"].DefaultCellStyle.Format = "0.0";
            gridMain.Columns["amt"].DefaultCellStyle.Format = "0.00##";
            gridMain.Columns["mrp"].DefaultCellStyle.Format = "0.00##";
            gridMain.Columns["sl"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["amt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["qnt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["mrp"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }

        /// <summary>
        /// When the firm picker is showing, the whole form is disabled and only the picker stays
        /// enabled, so no report can run before a firm is chosen.
        /// </summary>
        private void fmProductPartyWiseSaleWithValue_Load(object sender, EventArgs e)
        {
            gridColumn();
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
        /// Clears the grid and the group sum, builds the query from the filters that are filled in,
        /// and then turns the result rows into product groups.
        /// </summary>
        private void fillGrid()
        {
            amt = 0;
            gridMain.Rows.Clear();
            StringBuilder s = new StringBuilder();
            s.Append("SELECT PPT.PMS_ID AS PMS_ID,(AMS.A_NAME+', '+AMS.A_ADR) AS ADR, PPT.P_NAME, PPT.P_PACKING,SPT.F_QNT,SPT.BAT_NO,SPT.F_MRP,SPT.F_EXPDT,SPT.S_QNT, SPT.F_RATE, SPT.AMOUNT,SBT.BILL_NO,CONVERT(VARCHAR(10),SBT.F_DATE,103) AS F_DATE FROM AMS INNER JOIN SBT " +
                    " ON AMS.ID = SBT.AMS_ID AND AMS.ID = SBT.AMS_ID INNER JOIN SPT ON SBT.ID = SPT.SBT_ID INNER JOIN PPT ON SPT.F_RECSTO = PPT.F_RECSTO  ");
            s.Append(" WHERE ");
            // Both ends are whole dates, and BETWEEN includes both ends of the range.
            s.Append(" SPT.F_DATE BETWEEN '" + dtStdt.Value.Date + "' AND '" + dtEndDt.Value.Date + "'");
            s.Append(" AND SBT.M_ID='" + clsStaticMember.M_ID + "'");
            if (BNAME_ID != 0)
            {
                s.Append(" AND SBT.BNAME_ID='" + BNAME_ID + "'");
            }
            // The party filter needs both a picked ID and non-empty text, so clearing the box
            // drops the filter. It matches PPT.AMS_ID, while the name shown on each row comes from
            // AMS joined through SBT.
            if (objAms.ID != 0 && !string.IsNullOrEmpty(txtPartyName.Text))
            {
                s.Append(" AND PPT.AMS_ID='" + objAms.ID + "'");
            }
            // The product filter works the same way: the ID alone does not filter once the text
            // box is emptied.
            if (objPms.ID != 0 && !string.IsNullOrEmpty(txtProduct.Text))
            {
                s.Append(" AND SPT.PMS_ID='" + objPms.ID + "'");
            }
            s.Append(" AND SPT.F_WHATTODO='N'");
            if (!string.IsNullOrEmpty(txtMfd.Text))
            {
                // Single quotes are doubled so a name such as O'Neil stays inside the SQL string
                // literal.
                s.Append(" AND PPT.F_MFD='" + txtMfd.Text.Replace("'", "''") + "'");
            }
            if (!string.IsNullOrEmpty(txtDivision.Text))
            {
                s.Append(" AND PPT.F_DIVISION='" + txtDivision.Text.Replace("'", "''") + "'");
            }
            // Cancelled bills (F_CANCEL other than 0) are left out. Together with F_WHATTODO='N'
            // above, these conditions always apply.
            s.Append(" AND SBT.F_CANCEL=0 ORDER BY P_NAME, PPT.PMS_ID");
            DataTable dt = DbClass.clsQueryClass.getDataTable(s.ToString());
            if (dt.Rows.Count > 0)
            {
                int pmsId = 0;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow dr = dt.Rows[i];
                    // Rows are grouped by watching PMS_ID change, so all rows of one product must
                    // arrive next to each other. The query sorts by P_NAME and then PMS_ID, which
                    // keeps them together even when two products share a name.
                    if (Convert.ToInt32(dr["PMS_ID"]) != pmsId)
                    {
                        // Before each new product's header row, the previous group's total is
                        // written. On the first row amt is still 0, so no total row is added.
                        detailViewDayTotal();
                        gridMain.Rows.Add();
                        DataGridViewRow Drow = gridMain.Rows[gridMain.Rows.Count - 1];
                        Drow.Cells["pname"].Value = dr["P_NAME"];
                        Drow.Cells["pck"].Value = dr["P_PACKING"];
                        pmsId = Convert.ToInt32(dr["PMS_ID"]);
                        Drow.DefaultCellStyle.BackColor = Color.FromArgb(232, 255, 245);
                        Drow.DefaultCellStyle.Font = dateAndTotalFont;
                    }
                    gridMain.Rows.Add();
                    DataGridViewRow dRow = gridMain.Rows[gridMain.Rows.Count - 1];
                    // The serial number is the result-row index plus one and keeps counting across
                    // groups. Example: if product A has two sales and product B has one, B's sale
                    // is numbered 3.
                    dRow.Cells["sl"].Value = i + 1;
                    dRow.Cells["pname"].Value = dr["ADR"];
                    dRow.Cells["billNo"].Value = dr["BILL_NO"];
                    dRow.Cells["date"].Value = dr["F_DATE"];
                    dRow.Cells["qnt"].Value = dr["S_QNT"];
                    dRow.Cells["free"].Value = dr["F_QNT"];
                    dRow.Cells["bat"].Value = dr["BAT_NO"];
                    dRow.Cells["exp"].Value = dr["F_EXPDT"];
                    dRow.Cells["mrp"].Value = dr["F_MRP"];
                    dRow.Cells["amt"].Value = dr["AMOUNT"];
                    // Marks this as a sale row, unlike the header and total rows.
                    dRow.Cells["okSum"].Value = "1";
                    amt += Convert.ToDecimal(dRow.Cells["amt"].Value);
                }
                // The last group has no following header to trigger its total, so it is written
                // here.
                detailViewDayTotal();
                // The grand total is worked out from the grid's amt column, with okSum passed in,
                // and not from amt, which is zero by now.
                lblTotalAmt.Text = clsGridCalculation.ColumnValue_SaleRegister(gridMain, "amt", "okSum").ToString("0.00");
            }
            else
            {
                this.ShowMessage("No Record Found On Given Search Option.");

            }
        }

        /// <summary>
        /// Adds a total row only when amt is not zero, so a group whose amounts sum to exactly zero
        /// gets none. Example: sales of 100 and 50 give a row with 150, and amt goes back to 0.
        /// </summary>
        private void detailViewDayTotal()
        {
            if (amt != 0)
            {
                gridMain.Rows.Add();
                DataGridViewRow dRow = gridMain.Rows[gridMain.Rows.Count - 1];
                dRow.DefaultCellStyle.BackColor = Color.FromArgb(232, 255, 245);
                dRow.DefaultCellStyle.Font = dateAndTotalFont;
                // "Total" sits in the quantity column, just left of the amount. The pname cell is
                // right-aligned but left empty.
                dRow.Cells["qnt"].Value = "Total";
                DataGridViewCell dr = gridMain["pname", dRow.Index];
                dr.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                dRow.Cells["amt"].Value = amt;
                amt = 0;
            }
        }

        /// <summary>
        /// Each edit refills the party list with creditor parties matching the text. An empty or
        /// blank box hides the list.
        /// </summary>
        private void txtParty_TextChanged(object sender, EventArgs e)
        {
            if (txtPartyName.Text.Trim() != "")
            {
                pnlPartyList.fillList(txtPartyName.Text, EntryStaticMember.PARTY_TYPE.ALL_CREDTOR);
            }
            else
            {
                pnlPartyList.Hide();
            }
        }

        /// <summary>
        /// If the list is open when the box loses focus, focus moves into the list so the user can
        /// pick from it.
        /// </summary>
        private void txtParty_Validating(object sender, CancelEventArgs e)
        {
            if (pnlPartyList.Visible)
            {
                pnlPartyList.Focus();
            }
        }

        /// <summary>
        /// Product and company are mutually exclusive: typing a product disables the company box,
        /// and txtMfd_TextChanged does the reverse.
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
            // Once a product is really picked, any company text is cleared so the two filters are
            // never both applied.
            if (objPms.ID != 0 && !string.IsNullOrEmpty(txtProduct.Text))
            {
                txtMfd.Enable(false);
                txtMfd.Clear();
            }
        }

        /// <summary>
        /// Escape first closes the product list. With no list open, it closes the form, after
        /// clearing IsRequired on the product box.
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
            else if (e.KeyCode == Keys.Down && pnlProductList.Visible)
            {
                pnlProductList.Focus();
            }
        }

        /// <summary>
        /// Down moves into the supplier list, and Escape hides it.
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
        /// Typing a company disables the product box, and emptying it enables the box again.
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
        /// Focus is set again on Shown, since the Focus call made in the constructor runs before
        /// the form is visible.
        /// </summary>
        private void fmProductPartyWiseSaleWithValue_Shown(object sender, EventArgs e)
        {
            txtProduct.Focus();
        }

        private void gridMain_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                txtProduct.Focus();
            }
        }

        /// <summary>
        /// KeyPreview is set on the form, so this sees Escape before the focused control. It closes
        /// the export panel first, or else the paper-size panel.
        /// </summary>
        private void fmProductPartyWiseSaleWithValue_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (this.pnlExport.Visible)
                    this.pnlExport.Hide();
                else if (this.pnlPaperSize.Visible)
                    this.pnlPaperSize.Hide();
            }
        }
    }
}
