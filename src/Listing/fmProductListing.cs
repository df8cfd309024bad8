/*
 * Shows the product master in a grid, filtered by company when txtCompany holds text. Its Print,
 * PDF and Excel outputs are all built from the rows already in that grid, so Show must run first.
 * With "Other Information Also" (index 1), four rate columns are added. Each product takes its
 * rates from the first matching row of DtPpt, or else from its row in DtPms. Both tables are
 * loaded once in Load. Changing the type rebuilds the columns and empties the grid, so the grid
 * always matches cmbType when it is exported. Print goes through the paper-size panel, while PDF
 * always uses size 12.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.CSV.Listing;
using GstBilling.DbClass;
using GstBilling.GridClass;
using GstBilling.Printing.Listing;

namespace GstBilling.Listing
{
    /// <summary>
    /// The product master as a list, of one company when a company is named; with "Other
    /// Information Also" the rates of the last batch bought (the master's when none was bought).
    /// </summary>
    public partial class fmProductListing : Form
    {
        /// <summary>
        /// Shared by printing and PDF export; setDataToPrintClass refreshes its data before each
        /// use.
        /// </summary>
        internal clsProductListingPrint objPrint = new clsProductListingPrint();
        PMS objPms = new PMS();
        PPT objPpt = new PPT();
        /// <summary>
        /// Product master rates, used when a product has no row in DtPpt.
        /// </summary>
        DataTable DtPms;
        /// <summary>
        /// Looked up first by PMS_ID; its F_CTRADE fills the D.Trade column.
        /// </summary>
        DataTable DtPpt;

        public fmProductListing()
        {
            InitializeComponent();
            new clsAutoComplete().ProductCompany(txtCompany);
            pnlTitle = new UserCustomControl.ucFormHeaderPanel();
            Controls.Add(pnlTitle);
            pnlTitle.LblTitle.Text = "Product Listing";

            // Both pop-up panels are created hidden, centred on the form, and shown only by the
            // Print and Export buttons.
            pnlPaperSize = new UcCommon.ucPaperSize();
            pnlPaperSize.Location = new System.Drawing.Point((Width - pnlPaperSize.Width) / 2, (Height - pnlPaperSize.Height) / 2);
            Controls.Add(pnlPaperSize);
            pnlPaperSize.Hide();
            pnlPaperSize.Btn6Inch.Click += Btn6Inch_Click;
            pnlPaperSize.Btn8Inch.Click += Btn8Inch_Click;
            pnlPaperSize.Btn12Inch.Click += Btn12Inch_Click;

            pnlExport = new UcCommon.ucExport();
            pnlExport.Location = new System.Drawing.Point((Width - pnlExport.Width) / 2, (Height - pnlExport.Height) / 2);
            Controls.Add(pnlExport);
            pnlExport.Hide();
            pnlExport.BtnExcel.Click += BtnExcel_Click;
            pnlExport.BtnPdf.Click += BtnPdf_Click;

            pnlReportBtn.BtnShow.Click += BtnShow_Click;
            pnlReportBtn.BtnClose.Click += BtnClose_Click;
            pnlReportBtn.BtnPrint.Click += BtnPrint_Click;
            pnlReportBtn.BtnExport.Click += BtnExport_Click;
        }

        private void BtnExport_Click(object sender, EventArgs e)
        {
            pnlExport.Show();
            pnlExport.BringToFront();
            pnlExport.BtnExcel.Focus();
        }

        private void BtnPdf_Click(object sender, EventArgs e)
        {
            SaveFileDialog fd = new SaveFileDialog();
            fd.Filter = clsFileFilter.PdfFile;
            if (fd.ShowDialog() == DialogResult.OK)
            {
                // PDF output has no size choice: it always uses 12, the widest paper size offered.
                setDataToPrintClass(12);
                clsSaveFiles.savePdf(objPrint.genratePrn(), fd.FileName);
                pnlExport.Hide();
                cmbType.Focus();
            }
        }

        private void BtnExcel_Click(object sender, EventArgs e)
        {
            SaveFileDialog fd = new SaveFileDialog();
            fd.Filter = "Excel File (.xlsx)|*.xlsx";
            if (fd.ShowDialog() == DialogResult.OK)
            {
                clsProductListingCsv objCsv = new clsProductListingCsv();
                objCsv.IsOtherDetail = cmbType.SelectedIndex == 1;
                // Takes the grid's current rows, so the file holds exactly what Show last listed.
                objCsv.dtData = clsDataTableWork.GetDataTableFromGrid(gridMain);
                clsSaveFiles.saveExcel(objCsv.genrateCsv(), fd.FileName);
                pnlExport.Hide();
                txtCompany.Focus();
            }
        }

        private void BtnPrint_Click(object sender, EventArgs e)
        {
            // Printing waits for a size button; each one hides the panel and calls printBill with
            // 6, 8 or 12.
            pnlPaperSize.Show();
            pnlPaperSize.BringToFront();
            pnlPaperSize.Btn6Inch.Focus();
        }

        private void Btn12Inch_Click(object sender, EventArgs e)
        {
            pnlPaperSize.Hide();
            printBill(12);
            cmbType.Focus();
        }

        private void Btn8Inch_Click(object sender, EventArgs e)
        {
            pnlPaperSize.Hide();
            printBill(8);
            cmbType.Focus();
        }

        private void Btn6Inch_Click(object sender, EventArgs e)
        {
            pnlPaperSize.Hide();
            printBill(6);
            cmbType.Focus();
        }

        private void printBill(int paperSize)
        {
            setDataToPrintClass(paperSize);
            objPrint.printToPrinter();
        }

        internal void setDataToPrintClass(int paperSize)
        {
            // The flag is read from cmbType at call time. Changing cmbType clears the grid, so the
            // flag and the grid's columns cannot disagree.
            objPrint.IsOtherDetail = cmbType.SelectedIndex == 1;
            // Always 0 here; the listing passes no firm to the print class.
            objPrint.BNAME_ID = 0;
            objPrint.PAPER_SIZE = paperSize;
            objPrint.dtData = clsDataTableWork.GetDataTableFromGrid(gridMain);
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void BtnShow_Click(object sender, EventArgs e)
        {
            fillGrid();
        }

        private void gridColumn()
        {
            // Rows go first, since columns cannot be removed from under existing rows with
            // mismatched cells.
            gridMain.Rows.Clear();
            gridMain.Columns.Clear();
            gridMain.Columns.Add("sl", "Sl.");
            gridMain.Columns.Add("pname", "Product Name");
            gridMain.Columns.Add("pck", "Packing");
            gridMain.Columns.Add("mfd", "Company");
            gridMain.Columns["sl"].Width = 60;
            gridMain.Columns["pname"].Width = 380;
            gridMain.Columns["pck"].Width = 120;
            gridMain.Columns["mfd"].Width = 200;
            // With rates, Product Name shrinks from 380 to 280 and Company from 200 to 140. The
            // total width grows from 60+380+120+200 = 760 to 60+280+120+140+4×90 = 960.
            if (cmbType.SelectedIndex == 1)
            {
                gridMain.Columns.Add("stRate", "St.Rate");
                gridMain.Columns.Add("trade", "Trade");
                gridMain.Columns.Add("dtrade", "D.Trade");
                gridMain.Columns.Add("mrp", "M.R.P.");
                gridMain.Columns["pname"].Width = 280;
                gridMain.Columns["mfd"].Width = 140;
                gridMain.Columns["stRate"].Width = 90;
                gridMain.Columns["trade"].Width = 90;
                gridMain.Columns["dtrade"].Width = 90;
                gridMain.Columns["mrp"].Width = 90;
                gridMain.Columns["stRate"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                gridMain.Columns["trade"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                gridMain.Columns["dtrade"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                gridMain.Columns["mrp"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            gridMain.Columns["sl"].SortMode = DataGridViewColumnSortMode.NotSortable;
            gridMain.Columns["sl"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            clsGridDesign.GridDesignReportWithoudBorder_LowFont(gridMain, true);
            gridMain.ReadOnly = true;
            gridMain.AllowUserToAddRows = false;
            gridMain.AllowUserToDeleteRows = false;
        }

        private void fmProductListing_Load(object sender, EventArgs e)
        {
            // The index is set before the handler is attached, so this first value does not
            // trigger a second gridColumn.
            cmbType.SelectedIndex = 0;
            cmbType.SelectedIndexChanged += cmbType_SelectedIndexChanged;
            gridColumn();
            // Rates are read once per opening of the form; later Show clicks reuse these tables.
            DtPms = objPms.get_StRate_Trade_Mrp();
            DtPpt = objPpt.get_StRate_Trade_Mrp_LastRecord();
        }

        private void cmbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            gridColumn();
        }

        internal void fillGrid()
        {
            gridMain.Rows.Clear();
            // Reset on every call so an emptied company box lists all companies again, rather than
            // keeping the last filter.
            objPms.F_MFD = null;
            if (!string.IsNullOrEmpty(txtCompany.Text))
            {
                objPms.F_MFD = txtCompany.Text;
            }
            objPms.SALT_ID = null;
            DataTable dt = objPms.SelectAllPMS_For_Listing_SaltWise();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                gridMain.Rows.Add();
                DataGridViewRow gridRow = gridMain.Rows[gridMain.Rows.Count - 1];
                DataRow rw = dt.Rows[i];
                // The serial comes from the data row index, so it runs 1, 2, 3 in query order.
                gridRow.Cells["sl"].Value = i + 1;
                gridRow.Cells["pname"].Value = rw["P_NAME"];
                gridRow.Cells["pck"].Value = rw["P_PACKING"];
                gridRow.Cells["mfd"].Value = rw["F_MFD"];
                if (cmbType.SelectedIndex == 1)
                {
                    int PMS_ID = Convert.ToInt32(rw["ID"]);
                    // A DtPpt match supplies all four rates from the same row, with D.Trade taken
                    // from F_CTRADE.
                    DataRow rate = DtPpt.AsEnumerable().FirstOrDefault(r => Convert.ToInt32(r["PMS_ID"]) == PMS_ID);
                    if (rate != null)
                    {
                        gridRow.Cells["dtrade"].Value = rate["F_CTRADE"];
                    }
                    else
                    {
                        // Without a DtPpt row, D.Trade falls back to the master's F_TRADE, so it
                        // equals Trade. For example, a product whose only rates come from DtPms
                        // with F_TRADE 40 shows 40 in both columns.
                        rate = DtPms.AsEnumerable().FirstOrDefault(r => Convert.ToInt32(r["ID"]) == PMS_ID);
                        gridRow.Cells["dtrade"].Value = rate?["F_TRADE"];
                    }
                    // When neither table has the product, rate is null and all four rate cells
                    // stay empty.
                    gridRow.Cells["stRate"].Value = rate?["F_STRATE"];
                    gridRow.Cells["trade"].Value = rate?["F_TRADE"];
                    gridRow.Cells["mrp"].Value = rate?["F_MRP"];
                }
            }
            lblCount.Text = gridMain.Rows.Count.ToString();
            if (gridMain.Rows.Count == 0)
            {
                MessageBox.Show("No Record Found...");
            }
        }

        private void fmProductListing_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes the topmost pop-up first: the export panel, then the paper-size panel,
            // and the form only when neither is open. KeyPreview, set in the designer, sends the
            // key here before the focused control.
            if (e.KeyCode == Keys.Escape)
            {
                if (pnlExport.Visible)
                {
                    pnlExport.Hide();
                    return;
                }
                if (pnlPaperSize.Visible)
                {
                    pnlPaperSize.Hide();
                    return;
                }
                Close();
            }
        }

        private void fmProductListing_Shown(object sender, EventArgs e)
        {
            cmbType.Focus();
        }
    }
}
