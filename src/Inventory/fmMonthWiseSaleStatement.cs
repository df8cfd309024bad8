/*
 * Builds a per-product table of quantities sold in each calendar month, filtered by one product,
 * company or division and optionally by firm, and prints or exports it. The constructor adds
 * overlay panels (wait, firm picker, product list, paper size, export) centred on the form and
 * wires their buttons, and Load then creates the month columns. Show runs fillGrid, which queries
 * sold and free quantities per product and month, chooses the product set from the active filter
 * and fills one row per product through getSaleTotal. Print and export read the grid back into a
 * DataTable, so they reflect the last Show rather than a fresh query. The chosen firm (BNAME_ID,
 * F_STTYPE) and the picked product (objPms) are shared by the handlers.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using System.Data;
using GstBilling.CSV.Inventory;
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.GridClass;
using GstBilling.Printing.Inventory;
using GstBilling.EntryStaticMember;
using GstBilling.UserCustomControl;

namespace GstBilling.Inventory
{
    public partial class fmMonthWiseSaleStatement : Form
    {
        private ucFormHeaderPanel pnlTitle;
        private ucFirmSelectSingle pnlFirmList;
        private ucProductListSimple pnlProductList;
        private UcCommon.ucPaperSize pnlPaperSize;
        private UcCommon.ucExport pnlExport;
        private UcDisplay.ucWaitPanel pnlWait;
        /// <summary>
        /// Left null when BNAME_ID is 0, meaning all firms; fillGrid then uses the queries without
        /// an F_STTYPE condition.
        /// </summary>
        private char? F_STTYPE;
        /// <summary>
        /// Zero selects the all-firm queries in fillGrid; the value is also handed to the print and
        /// export builders.
        /// </summary>
        private int BNAME_ID;

        /// <summary>
        /// Holds the product picked from the list. Its ID is not reset when the product box is
        /// cleared, which is why fillGrid also checks the box text before filtering on it.
        /// </summary>
        private PMS objPms = new PMS();
        /// <summary>
        /// Drives the month columns. fillGrid addresses cells by the names "1" to "12", so this
        /// list must yield exactly those NO values or the cell lookups fail.
        /// </summary>
        private System.Collections.Generic.List<clsMonth> objMonthList = clsMonthList.getMonthList();

        System.Drawing.Font dateAndTotalFont = new System.Drawing.Font("Verdana", 10.75f, System.Drawing.FontStyle.Bold);

        public fmMonthWiseSaleStatement()
        {
            InitializeComponent();

            new clsAutoComplete().ProductDivision(txtDivision);

            pnlWait = new UcDisplay.ucWaitPanel();
            // Centring uses the form size already set by InitializeComponent, so this must run
            // after it; the same pattern repeats for each overlay below.
            pnlWait.Location = new System.Drawing.Point((this.Width - pnlWait.Width) / 2, (this.Height - pnlWait.Height) / 2);
            this.Controls.Add(pnlWait);
            pnlWait.Hide();

            pnlTitle = new ucFormHeaderPanel();
            this.Controls.Add(pnlTitle);
            pnlTitle.LblTitle.Text = "Month-Wise Sale Statement";

            // With more than one firm row the picker is shown and the firm is set later in
            // pnlFirmList_onItemSelect; otherwise pnlFirmList stays null, which is why Load tests
            // it for null.
            if (clsStaticMember.dtFirmMain.Rows.Count > 1)
            {
                pnlFirmList = new ucFirmSelectSingle();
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

            pnlProductList = new ucProductListSimple();
            pnlProductList.Location = new System.Drawing.Point((this.Width - pnlProductList.Width) / 2, (this.Height - pnlProductList.Height) / 2);
            this.Controls.Add(pnlProductList);
            // The product list is given the product box, and its selection comes back through
            // productList_onItemSelect.
            pnlProductList.ctr = txtProduct;
            pnlProductList.Hide();
            pnlProductList.onItemSelect += new EventHandler(productList_onItemSelect);

            pnlPaperSize = new UcCommon.ucPaperSize();
            pnlPaperSize.Location = new System.Drawing.Point((this.Width - pnlPaperSize.Width) / 2, (this.Height - pnlPaperSize.Height) / 2);
            this.Controls.Add(pnlPaperSize);
            pnlPaperSize.Hide();
            pnlPaperSize.Btn6Inch.Click += new EventHandler(Btn6Inch_Click);
            pnlPaperSize.Btn8Inch.Click += new EventHandler(Btn8Inch_Click);
            pnlPaperSize.Btn12Inch.Click += new EventHandler(Btn12Inch_Click);

            pnlExport = new UcCommon.ucExport();
            pnlExport.Location = new System.Drawing.Point((this.Width - pnlExport.Width) / 2, (this.Height - pnlExport.Height) / 2);
            this.Controls.Add(pnlExport);
            pnlExport.Hide();
            pnlExport.BtnPdf.Click += new EventHandler(BtnPdf_Click);
            pnlExport.BtnExcel.Click += new EventHandler(BtnExcel_Click);

            pnlReportBtn.BtnShow.Click += new EventHandler(BtnShow_Click);
            pnlReportBtn.BtnClose.Click += new EventHandler(BtnClose_Click);
            pnlReportBtn.BtnPrint.Click += new EventHandler(BtnPrint_Click);
            pnlReportBtn.BtnExport.Click += new EventHandler(BtnExport_Click);

            new clsAutoComplete().ProductCompany(txtMfd);
        }

        /// <summary>
        /// Runs only when the grid has rows. The data is the grid contents turned back into a
        /// DataTable, together with the current company and division text.
        /// </summary>
        void BtnExcel_Click(object sender, EventArgs e)
        {
            if (gridMain.Rows.Count > 0)
            {
                SaveFileDialog objSaveFileDialog = new SaveFileDialog();
                objSaveFileDialog.Filter = "Excel File (.xlsx)|*.xlsx";
                if (objSaveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    clsSaveFiles.saveExcel(new clsMonthWiseSaleStatementCsv
                    {
                        COMPANY = txtMfd.Text,
                        DIVISION = txtDivision.Text,
                        BNAME_ID = BNAME_ID,
                        dtData = clsDataTableWork.GetDataTableFromGrid(gridMain)
                    }.genrateCsv(), objSaveFileDialog.FileName);
                    pnlExport.Hide();
                    txtMfd.Focus();
                }
            }
        }

        void BtnExport_Click(object sender, EventArgs e)
        {
            pnlExport.Show();
            pnlExport.BringToFront();
            pnlExport.BtnExcel.Focus();
        }

        /// <summary>
        /// The PDF always uses paper size 12, whichever size was chosen for printing, and it is
        /// built from the grid as it is at that moment.
        /// </summary>
        void BtnPdf_Click(object sender, EventArgs e)
        {
            SaveFileDialog objSaveFileDialog = new SaveFileDialog();
            objSaveFileDialog.Filter = "PDF File (.PDF)|*.PDF";
            if (objSaveFileDialog.ShowDialog() == DialogResult.OK)
            {
                clsSaveFiles.savePdf(new clsMonthWiseSaleStatementPrint
                {
                    COMPANY = txtMfd.Text,
                    DIVISION = txtDivision.Text,
                    BNAME_ID = BNAME_ID,
                    PAPER_SIZE = 12,
                    dtData = clsDataTableWork.GetDataTableFromGrid(gridMain)
                }.genratePrn(), objSaveFileDialog.FileName);
                pnlExport.Hide();
                txtMfd.Focus();
            }
        }

        /// <summary>
        /// Only opens the size picker; printing happens in the 6, 8 or 12 inch handler that the
        /// user clicks next.
        /// </summary>
        void BtnPrint_Click(object sender, EventArgs e)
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
        /// Prints whatever the grid currently holds, so Show must have filled it first; the filter
        /// boxes' text goes along for the report heading values.
        /// </summary>
        private void printBill(int paperSize)
        {
            new clsMonthWiseSaleStatementPrint
            {
                COMPANY = txtMfd.Text,
                DIVISION = txtDivision.Text,
                BNAME_ID = BNAME_ID,
                PAPER_SIZE = paperSize,
                dtData = GstBilling.AppClass.clsDataTableWork.GetDataTableFromGrid(gridMain)
            }.printToPrinter();
        }

        void BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        void BtnShow_Click(object sender, EventArgs e)
        {
            fillGrid();
        }

        /// <summary>
        /// A BNAME_ID of 0 from the picker stands for all firms, so F_STTYPE is cleared to make
        /// fillGrid skip the firm filter. Re-enabling the form releases the hold that Load placed
        /// while the picker was open.
        /// </summary>
        void pnlFirmList_onItemSelect(object sender, EventArgs e)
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
        /// Reloads the full product record by ID and shows it as "name [packing]"; only objPms.ID
        /// is later used by fillGrid.
        /// </summary>
        void productList_onItemSelect(object sender, EventArgs e)
        {
            objPms.ID = pnlProductList.objPms.ID;
            objPms.GetPMSDetailByID();
            txtProduct.Text = objPms.P_NAME + " [" + objPms.P_PACKING + "]";
            txtMfd.Focus();
        }

        /// <summary>
        /// Month columns are named by their month number as text and shown with format "0.0", so
        /// 12.5 shows as "12.5" and 3 as "3.0". The total column uses the same format.
        /// </summary>
        void gridColumn()
        {
            gridMain.Columns.Add("pname", "Product Name");
            gridMain.Columns.Add("pck", "Packing");

            gridMain.Columns["pname"].Width = 270;

            for (int i = 0; i < objMonthList.Count; i++)
            {
                gridMain.Columns.Add(objMonthList[i].NO.ToString(), objMonthList[i].NAME);
                gridMain.Columns[objMonthList[i].NO.ToString()].DefaultCellStyle.Format = "0.0";
                gridMain.Columns[objMonthList[i].NO.ToString()].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            gridMain.Columns.Add("tot", "Total");
            gridMain.Columns["tot"].DefaultCellStyle.Format = "0.0";
            gridMain.Columns["tot"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            clsGridDesign.GridDesign_Purchase(gridMain, false);

            gridMain.ReadOnly = true;
            gridMain.AllowUserToAddRows = false;
        }

        /// <summary>
        /// Columns are built once here. When the firm picker is visible, the form is disabled and
        /// only the picker enabled, so nothing can be queried until a firm is chosen.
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
        /// Clears the grid, runs two aggregate queries once for all products, then picks the
        /// product set and fills every month cell from those in-memory tables, so the database is
        /// hit a fixed number of times however many products there are.
        /// </summary>
        void fillGrid()
        {
            gridMain.Rows.Clear();

            pnlWait.Show();
            pnlWait.Enable(true);
            pnlWait.BringToFront();
            // Refresh forces the wait panel to paint before the blocking queries run on the UI
            // thread.
            this.Refresh();

            DataTable dt;
            DataTable dtFreeDeal;
            if (BNAME_ID == 0)
            {
                // The inner query totals sold quantity per product and bill date, and the outer
                // one regroups by MONTH only, so each month number forms one bucket. Cancelled
                // bills and replacement lines are excluded, and the query is limited to the
                // current M_ID.
                dt = clsQueryClass.getDataTable("SELECT MN,PMS_ID,SUM(S_QNT) AS S_QNT FROM (SELECT MONTH(SPT.F_DATE) AS MN,SPT.PMS_ID,SUM(SPT.S_QNT) AS S_QNT FROM SPT INNER JOIN SBT ON SPT.SBT_ID = SBT.ID WHERE SBT.F_CANCEL='0' AND  SBT.M_ID='" + clsStaticMember.M_ID + "' AND SPT.F_WHATTODO!='" + clsSptEntryMember.F_WHATTODO_REPLACEMENT + "' GROUP BY SPT.PMS_ID,SPT.F_DATE)  TT GROUP BY MN,PMS_ID");

                // Free quantity is text. A row counts only if it is non-empty, made only of
                // digits, and has at least one character outside a-z. It is then cast
                // to INT, and products whose monthly free total is 0 are dropped.
                dtFreeDeal = clsQueryClass.getDataTable("SELECT MN,SUM(F_QNT) AS F_QNT,PMS_ID FROM (SELECT MONTH(SPT.F_DATE) AS MN,SUM(CAST(F_QNT AS INT)) AS F_QNT,SPT.PMS_ID FROM SPT INNER JOIN SBT ON SPT.SBT_ID = SBT.ID WHERE SBT.F_CANCEL='0' AND SBT.M_ID='" + clsStaticMember.M_ID + "' AND SPT.F_WHATTODO!='" + clsSptEntryMember.F_WHATTODO_REPLACEMENT + "' AND (NOT SPT.F_QNT LIKE '%[^0-9]%') AND SPT.F_QNT!='' AND (SPT.F_QNT LIKE '%[^a-z]%') GROUP BY SPT.PMS_ID,SPT.F_DATE ) TT WHERE F_QNT!=0 GROUP BY MN,PMS_ID");
            }
            else
            {
                // Same as the all-firm query plus the F_STTYPE condition for the chosen firm.
                dt = clsQueryClass.getDataTable("SELECT MN,PMS_ID,SUM(S_QNT) AS S_QNT FROM (SELECT MONTH(SPT.F_DATE) AS MN,SPT.PMS_ID,SUM(SPT.S_QNT) AS S_QNT FROM SPT INNER JOIN SBT ON SPT.SBT_ID = SBT.ID WHERE SBT.F_CANCEL='0' AND SBT.M_ID='" + clsStaticMember.M_ID + "' AND SPT.F_WHATTODO!='" + clsSptEntryMember.F_WHATTODO_REPLACEMENT + "' AND SPT.F_STTYPE='" + F_STTYPE + "' GROUP BY SPT.PMS_ID,SPT.F_DATE)  TT GROUP BY MN,PMS_ID");

                dtFreeDeal = clsQueryClass.getDataTable("SELECT MN,SUM(F_QNT) AS F_QNT,PMS_ID FROM (SELECT MONTH(SPT.F_DATE) AS MN,SUM(CAST(F_QNT AS INT)) AS F_QNT,SPT.PMS_ID FROM SPT INNER JOIN SBT ON SPT.SBT_ID = SBT.ID WHERE SBT.F_CANCEL='0' AND SBT.M_ID='" + clsStaticMember.M_ID + "' AND SPT.F_WHATTODO!='" + clsSptEntryMember.F_WHATTODO_REPLACEMENT + "' AND SPT.F_STTYPE='" + F_STTYPE + "' AND (NOT SPT.F_QNT LIKE '%[^0-9]%') AND SPT.F_QNT!='' AND (SPT.F_QNT LIKE '%[^a-z]%')  GROUP BY SPT.PMS_ID,SPT.F_DATE ) TT WHERE F_QNT!=0 GROUP BY MN,PMS_ID");
            }

            DataTable dtProduct;
            // The filters are tried in priority order: a picked product, then company, then
            // division, then all products. The TextChanged handlers normally leave only one box
            // filled.
            if (objPms.ID != 0 && txtProduct.Text.Trim() != "")
            {
                dtProduct = clsQueryClass.getDataTable("SELECT ID,P_NAME,P_PACKING FROM PMS WHERE ID='" + objPms.ID + "' ORDER BY P_NAME");
            }
            else if (txtMfd.Text != "")
            {
                dtProduct = clsQueryClass.getDataTable("SELECT ID,P_NAME,P_PACKING FROM PMS WHERE F_MFD='" + txtMfd.Text.Replace("'", "''") + "' ORDER BY P_NAME");
            }
            else if (txtDivision.Text.Trim() != "")
            {
                dtProduct = clsQueryClass.getDataTable("SELECT ID,P_NAME,P_PACKING FROM PMS WHERE P_DIVISION='" + txtDivision.Text.Replace("'", "''") + "' ORDER BY P_NAME");
            }
            else
            {
                dtProduct = clsQueryClass.getDataTable("SELECT ID,P_NAME,P_PACKING FROM PMS ORDER BY P_NAME");
            }

            // An empty product set shows a message and leaves the grid without rows.
            if (dtProduct.Rows.Count > 0)
            {
                for (int i = 0; i < dtProduct.Rows.Count; i++)
                {
                    DataRow dr = dtProduct.Rows[i];
                    gridMain.Rows.Add();
                    DataGridViewRow rw = gridMain.Rows[gridMain.Rows.Count - 1];
                    rw.Cells["pname"].Value = dr["P_NAME"];
                    rw.Cells["pck"].Value = dr["P_PACKING"];
                    // Each month cell is looked up by name and computed on its own, so the order
                    // of these calls does not change the values.
                    rw.Cells["4"].Value = getSaleTotal(dt, dtFreeDeal, Convert.ToInt32(dr["ID"]), 4);
                    rw.Cells["5"].Value = getSaleTotal(dt, dtFreeDeal, Convert.ToInt32(dr["ID"]), 5);
                    rw.Cells["6"].Value = getSaleTotal(dt, dtFreeDeal, Convert.ToInt32(dr["ID"]), 6);
                    rw.Cells["7"].Value = getSaleTotal(dt, dtFreeDeal, Convert.ToInt32(dr["ID"]), 7);
                    rw.Cells["8"].Value = getSaleTotal(dt, dtFreeDeal, Convert.ToInt32(dr["ID"]), 8);
                    rw.Cells["9"].Value = getSaleTotal(dt, dtFreeDeal, Convert.ToInt32(dr["ID"]), 9);
                    rw.Cells["10"].Value = getSaleTotal(dt, dtFreeDeal, Convert.ToInt32(dr["ID"]), 10);
                    rw.Cells["11"].Value = getSaleTotal(dt, dtFreeDeal, Convert.ToInt32(dr["ID"]), 11);
                    rw.Cells["12"].Value = getSaleTotal(dt, dtFreeDeal, Convert.ToInt32(dr["ID"]), 12);
                    rw.Cells["1"].Value = getSaleTotal(dt, dtFreeDeal, Convert.ToInt32(dr["ID"]), 1);
                    rw.Cells["2"].Value = getSaleTotal(dt, dtFreeDeal, Convert.ToInt32(dr["ID"]), 2);
                    rw.Cells["3"].Value = getSaleTotal(dt, dtFreeDeal, Convert.ToInt32(dr["ID"]), 3);

                    // The row total is the sum of the twelve month cells, e.g. 10.5 in month 4 and
                    // 2 in month 5 with nothing else gives 12.5.
                    rw.Cells["tot"].Value = Convert.ToDecimal(rw.Cells["4"].Value) + Convert.ToDecimal(rw.Cells["5"].Value) + Convert.ToDecimal(rw.Cells["6"].Value) +
                                            Convert.ToDecimal(rw.Cells["7"].Value) + Convert.ToDecimal(rw.Cells["8"].Value) + Convert.ToDecimal(rw.Cells["9"].Value) +
                                            Convert.ToDecimal(rw.Cells["10"].Value) + Convert.ToDecimal(rw.Cells["11"].Value) + Convert.ToDecimal(rw.Cells["12"].Value) +
                                            Convert.ToDecimal(rw.Cells["1"].Value) + Convert.ToDecimal(rw.Cells["2"].Value) + Convert.ToDecimal(rw.Cells["3"].Value);
                }
            }
            else
            {
                this.ShowMessage("No Record Found...");
            }
            pnlWait.Hide();
        }

        /// <summary>
        /// Returns sold plus free quantity for one product and month from the preloaded tables.
        /// Example: a sale row (PMS_ID 7, MN 5, S_QNT 10.5) and a free row (7, 5, 2) give 12.5;
        /// with no matching rows both sums are 0.
        /// </summary>
        private decimal getSaleTotal(DataTable dtSptSale, DataTable dtSptFreeDeal, int pms_id, int month)
        {
            decimal tot = 0;
            try
            {
                // Field<int> and Field<decimal> need the columns to carry exactly these types and
                // no DBNull; otherwise a cast exception is caught below, a message is shown and
                // tot keeps whatever was summed before the failure.
                tot = dtSptSale.AsEnumerable().Where(y => y.Field<int>("PMS_ID") == pms_id && (y.Field<int>("MN") == month)).Sum(x => x.Field<decimal>("S_QNT"));

                tot = tot + dtSptFreeDeal.AsEnumerable().Where(y => y.Field<int>("PMS_ID") == pms_id && (y.Field<int>("MN") == month)).Sum(x => x.Field<int>("F_QNT"));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            return tot;
        }

        /// <summary>
        /// When a product is typed the list is refreshed with the text and the company and division
        /// boxes are disabled; clearing the box hides the list and enables them again.
        /// </summary>
        void txtProduct_TextChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtProduct.Text))
            {
                pnlProductList.fillList(txtProduct.Text);
                txtMfd.Enabled = false;
                txtDivision.Enabled = false;
            }
            else
            {
                pnlProductList.Hide();
                txtMfd.Enabled = true;
                txtDivision.Enabled = true;
            }
        }

        /// <summary>
        /// When leaving the box with the list open, focus goes into the list. Once a product has
        /// been picked, the company box is cleared and disabled so only the product filter applies.
        /// </summary>
        void txtProduct_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (pnlProductList.Visible)
            {
                pnlProductList.Focus();
            }
            if (objPms.ID != 0 && !string.IsNullOrEmpty(txtProduct.Text))
            {
                txtMfd.Enable(false);
                txtMfd.Clear();
            }
        }

        /// <summary>
        /// Escape first hides an open product list and closes the form only when no list is
        /// showing; IsRequired is turned off before closing. The Down arrow moves focus into an
        /// open list.
        /// </summary>
        void txtProduct_KeyDown(object sender, KeyEventArgs e)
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
        /// Typing a company disables the product and division boxes; clearing it re-enables them.
        /// </summary>
        void txtMfd_TextChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtMfd.Text))
            {
                txtProduct.Enabled = false;
                txtDivision.Enabled = false;
            }
            else
            {
                txtProduct.Enabled = true;
                txtDivision.Enabled = true;
            }
        }

        /// <summary>
        /// Escape closes the top overlay first, export before paper size, and closes the form only
        /// when neither is open. KeyPreview is set in the designer, so this sees keys pressed in
        /// any control.
        /// </summary>
        void fmSoldDealDetail_KeyDown(object sender, KeyEventArgs e)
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
                else
                {
                    this.Close();
                }
            }
        }

        void fmSoldDealDetail_Shown(object sender, EventArgs e)
        {
            txtProduct.Focus();
        }

        private void pnlHead2_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Typing a division disables the product and company boxes; clearing it re-enables them.
        /// </summary>
        void txtDivision_TextChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtDivision.Text))
            {
                txtProduct.Enabled = false;
                txtMfd.Enabled = false;
            }
            else
            {
                txtProduct.Enabled = true;
                txtMfd.Enabled = true;
            }
        }
    }
}
