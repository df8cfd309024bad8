/*
 * Lists products filtered by company and, optionally, by a salt chosen from a pop-up list, and
 * fills gridMain from objPms.SelectAllPMS_For_Listing_SaltWise. With cmbType at index 1, each row
 * also gets rate columns, looked up first in the PPT table and then in the PMS table; both tables
 * are loaded once in Load. Print, PDF and Excel output all read the grid back into a DataTable, so
 * they show whatever the grid holds at that moment. The helper panels are built in the
 * constructor, centred and hidden, and then shown on demand; Escape hides the export or paper
 * panel before it closes the form.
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
using GstBilling.UcDisplay;
using GstBilling.UserCustomControl;

namespace GstBilling.Listing
{
    public partial class fmProductListingSaltWise : Form
    {
        private ucWaitPanel pnlWait;
        private ucFormHeaderPanel pnlTitle;
        private GstBilling.UcCommon.ucPaperSize pnlPaperSize;
        private GstBilling.UcCommon.ucExport pnlExport;
        private ucSaltList pnlSalt;

        /// <summary>
        /// The helper panels are created in code after InitializeComponent. They are centred from
        /// the form's Width and Height, which are already set by then.
        /// </summary>
        public fmProductListingSaltWise()
        {
            InitializeComponent();
            new clsAutoComplete().ProductCompany(txtCompany);
            pnlTitle = new ucFormHeaderPanel();
            Controls.Add(pnlTitle);
            pnlTitle.LblTitle.Text = "Product Listing";
            pnlWait = new ucWaitPanel();
            // With the designer's 1016-wide client and no border, a panel 300 wide gets X = (1016
            // - 300) / 2 = 358.
            pnlWait.Location = new System.Drawing.Point((Width - pnlWait.Width) / 2, (Height - pnlWait.Height) / 2);
            Controls.Add(pnlWait);
            pnlWait.Hide();

            pnlPaperSize = new GstBilling.UcCommon.ucPaperSize();
            pnlPaperSize.Location = new System.Drawing.Point((Width - pnlPaperSize.Width) / 2, (Height - pnlPaperSize.Height) / 2);
            Controls.Add(pnlPaperSize);
            pnlPaperSize.Hide();
            pnlPaperSize.Btn6Inch.Click += Btn6Inch_Click;
            pnlPaperSize.Btn8Inch.Click += Btn8Inch_Click;
            pnlPaperSize.Btn12Inch.Click += Btn12Inch_Click;

            pnlExport = new GstBilling.UcCommon.ucExport();
            pnlExport.Location = new System.Drawing.Point((Width - pnlExport.Width) / 2, (Height - pnlExport.Height) / 2);
            Controls.Add(pnlExport);
            pnlExport.Hide();
            pnlExport.BtnExcel.Click += BtnExcel_Click;
            pnlExport.BtnPdf.Click += BtnPdf_Click;

            pnlSalt = new ucSaltList();
            pnlSalt.Location = new System.Drawing.Point((Width - pnlSalt.Width) / 2, (Height - pnlSalt.Height) / 2);
            Controls.Add(pnlSalt);
            // The salt list is handed txtSalt through ctr, and its selection comes back through
            // onItemSelect.
            pnlSalt.ctr = txtSalt;
            pnlSalt.Hide();
            pnlSalt.onItemSelect += pnlSalt_onItemSelect;

            pnlReportBtn.BtnShow.Click += BtnShow_Click;
            pnlReportBtn.BtnClose.Click += BtnClose_Click;
            pnlReportBtn.BtnPrint.Click += BtnPrint_Click;
            pnlReportBtn.BtnExport.Click += BtnExport_Click;
        }

        #region For Print
        private clsProductListingPrint objPrint = new clsProductListingPrint();
        PMS objPms = new PMS();
        PPT objPpt = new PPT();
        /// <summary>
        /// objSalt keeps the last salt picked from the list. fillGrid compares the box text against
        /// it to decide whether the salt filter applies.
        /// </summary>
        SALT objSalt = new SALT();

        /// <summary>
        /// Reloads the salt by ID so that txtSalt receives F_SALT exactly. fillGrid relies on that
        /// exact match. The text is set before Focus, so if focus is still on the list,
        /// txtSalt_TextChanged takes its hide branch instead of refilling the list.
        /// </summary>
        private void pnlSalt_onItemSelect(object sender, EventArgs e)
        {
            objSalt.ID = pnlSalt.objSalt.ID;
            objSalt.GetSALTDetailByID();
            txtSalt.Text = objSalt.F_SALT;
            txtSalt.Focus();
        }
        private void BtnExport_Click(object sender, EventArgs e)
        {
            pnlExport.Show();
            pnlExport.BringToFront();
            pnlExport.BtnExcel.Focus();
        }
        /// <summary>
        /// PDF output always uses paper size 12, whatever the user last printed with.
        /// </summary>
        private void BtnPdf_Click(object sender, EventArgs e)
        {
            SaveFileDialog fd = new SaveFileDialog();
            fd.Filter = "PDF File (.PDF)|*.PDF";
            if (fd.ShowDialog() == DialogResult.OK)
            {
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
                // Like the print path, the export reads the grid back rather than querying again.
                // It depends on cmbType still matching the columns currently built.
                clsProductListingCsv objCsv = new clsProductListingCsv();
                if (cmbType.SelectedIndex == 0)
                {
                    objCsv.IsOtherDetail = false;
                }
                else
                {
                    objCsv.IsOtherDetail = true;
                }
                objCsv.dtData = clsDataTableWork.GetDataTableFromGrid(gridMain);
                clsSaveFiles.saveExcel(objCsv.genrateCsv(), fd.FileName);
                pnlExport.Hide();
                txtCompany.Focus();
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
        /// <summary>
        /// setDataToPrintClass must run first, because printToPrinter works from the fields it
        /// sets.
        /// </summary>
        private void printBill(int paperSize)
        {
            setDataToPrintClass(paperSize);
            objPrint.printToPrinter();
        }
        /// <summary>
        /// IsOtherDetail follows cmbType, and any index other than 0 counts as detail. Changing
        /// cmbType after Show rebuilds the grid through gridColumn, which clears the rows, so the
        /// print then gets an empty table.
        /// </summary>
        private void setDataToPrintClass(int paperSize)
        {
            if (cmbType.SelectedIndex == 0)
            {
                objPrint.IsOtherDetail = false;
            }
            else
            {
                objPrint.IsOtherDetail = true;
            }
            objPrint.BNAME_ID = 0;
            objPrint.PAPER_SIZE = paperSize;
            objPrint.dtData = clsDataTableWork.GetDataTableFromGrid(gridMain);
        }
        #endregion

        private void BtnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void BtnShow_Click(object sender, EventArgs e)
        {
            fillGrid();
        }
        /// <summary>
        /// Rebuilds every column from scratch and clears the rows first, so any listing shown
        /// earlier is lost. In list mode the widths sum to 60+220+90+150+170 = 690. Detail mode
        /// narrows Company and Original Manuf. to 110 each and adds four 100-wide rate columns,
        /// giving 990, which still fits the 1014-wide grid.
        /// </summary>
        private void gridColumn()
        {
            gridMain.Rows.Clear();
            gridMain.Columns.Clear();
            gridMain.Columns.Add("sl", "Sl.");
            gridMain.Columns.Add("pname", "Product Name");
            gridMain.Columns.Add("pck", "Packing");
            gridMain.Columns.Add("mfd", "Company");
            gridMain.Columns.Add("ormfd", "Original Manuf.");
            gridMain.Columns["sl"].Width = 60;
            gridMain.Columns["pname"].Width = 220;
            gridMain.Columns["pck"].Width = 90;
            gridMain.Columns["mfd"].Width = 150;
            gridMain.Columns["ormfd"].Width = 170;
            if (cmbType.SelectedIndex == 1)
            {
                gridMain.Columns.Add("stRate", "St.Rate");
                gridMain.Columns.Add("trade", "Trade");
                gridMain.Columns.Add("dtrade", "D.Trade");
                gridMain.Columns.Add("mrp", "M.R.P.");
                gridMain.Columns["mfd"].Width = 110;
                gridMain.Columns["ormfd"].Width = 110;
                gridMain.Columns["stRate"].Width = 100;
                gridMain.Columns["trade"].Width = 100;
                gridMain.Columns["dtrade"].Width = 100;
                gridMain.Columns["mrp"].Width = 100;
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
        /// <summary>
        /// The company filter stays null when the box is empty, so every company is included.
        /// </summary>
        private void fillGrid()
        {
            gridMain.Rows.Clear();
            objPms.F_MFD = null;
            if (!string.IsNullOrEmpty(txtCompany.Text)) {
                objPms.F_MFD = txtCompany.Text;
            }
            objPms.SALT_ID = null;
            // The salt filter applies only when a salt was picked from the list and the box still
            // shows its name. Clearing the box drops the filter.
            if (objSalt.ID != 0 && txtSalt.Text.Trim() != "" && txtSalt.Text == objSalt.F_SALT)
            {
                objPms.SALT_ID = objSalt.ID;
            }
            // The query runs on every Show, but the rate tables are not reloaded and stay as they
            // were at Load.
            DataTable dt = objPms.SelectAllPMS_For_Listing_SaltWise();
            if (dt.Rows.Count > 0)
            {
                pnlWait.Show();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Each row is added and then filled by column name. The rate columns are
                    // touched only when cmbType is 1, the same test gridColumn uses when it adds
                    // them.
                    gridMain.Rows.Add();
                    var gridRow = gridMain.Rows[gridMain.Rows.Count - 1];
                    var rw = dt.Rows[i];
                    // The serial number runs from 1.
                    gridRow.Cells["sl"].Value = i + 1;
                    gridRow.Cells["pname"].Value = rw["P_NAME"];
                    gridRow.Cells["pck"].Value = rw["P_PACKING"];
                    gridRow.Cells["mfd"].Value = rw["F_MFD"];
                    gridRow.Cells["ormfd"].Value = rw["F_ORMFD"];
                    if (cmbType.SelectedIndex == 1)
                    {
                        int PMS_ID = Convert.ToInt32(rw["ID"]);
                        // From here on, rw no longer points at the query row. PPT values take
                        // priority, and the PMS row is used only when no PPT row matches.
                        rw = getLastPptRow(PMS_ID);
                        if (rw != null)
                        {
                            gridRow.Cells["stRate"].Value = rw["F_STRATE"];
                            gridRow.Cells["trade"].Value = rw["F_TRADE"];
                            gridRow.Cells["dtrade"].Value = rw["F_CTRADE"];
                            gridRow.Cells["mrp"].Value = rw["F_MRP"];
                        }
                        else
                        {
                            rw = getLastPmsRow(PMS_ID);
                            if (rw != null)
                            {
                                gridRow.Cells["stRate"].Value = rw["F_STRATE"];
                                gridRow.Cells["trade"].Value = rw["F_TRADE"];
                                // The PMS fallback fills D.Trade from F_TRADE, so Trade and
                                // D.Trade show the same value. If neither table matches, all four
                                // rate cells stay empty.
                                gridRow.Cells["dtrade"].Value = rw["F_TRADE"];
                                gridRow.Cells["mrp"].Value = rw["F_MRP"];
                            }
                        }
                    }
                }

                pnlWait.Hide();
            }
            else
            {
                // The grid was already cleared at the start, so it stays empty behind the message.
                MessageBox.Show("No Record Found...");
            }
        }

        /// <summary>
        /// Setting SelectedIndex to 0 also raises SelectedIndexChanged, which builds the columns.
        /// The rate tables load here once per opening of the form, and fillGrid needs them whenever
        /// cmbType is 1.
        /// </summary>
        private void fmProductListing_Load(object sender, EventArgs e)
        {
            cmbType.SelectedIndex = 0;
            gridColumn();
            DtPms = objPms.get_StRate_Trade_Mrp();
            DtPpt = objPpt.get_StRate_Trade_Mrp_LastRecord();
        }

        private void cmbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            gridColumn();
        }

        /// <summary>
        /// These are in-memory copies used for per-row lookups, so filling the grid needs no query
        /// per product.
        /// </summary>
        DataTable DtPms;
        DataTable DtPpt;

        /// <summary>
        /// Returns the first DtPpt row whose PMS_ID matches, or null. Field&lt;int&gt; throws on a
        /// DBNull or non-int value. That exception, like a null DtPpt, is caught and shown, and
        /// null is returned, which sends the caller to the PMS fallback. The message can therefore
        /// repeat once per grid row.
        /// </summary>
        private DataRow getLastPptRow(int PMS_ID)
        {
            DataRow dr = null;
            try
            {
                dr = (from myRow in DtPpt.AsEnumerable()
                      where myRow.Field<int>("PMS_ID") == PMS_ID
                      select myRow).FirstOrDefault();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            return dr;
        }
        /// <summary>
        /// Same pattern as getLastPptRow, but this one matches on the PMS table's own ID column.
        /// </summary>
        private DataRow getLastPmsRow(int PMS_ID)
        {
            DataRow dr = null;
            try
            {
                dr = (from myRow in DtPms.AsEnumerable()
                      where myRow.Field<int>("ID") == PMS_ID
                      select myRow).FirstOrDefault();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            return dr;
        }

        /// <summary>
        /// KeyPreview is set in the designer, so the form sees Escape before the focused control
        /// does. Each press hides at most one panel, checking export first and then paper size.
        /// Only when neither is open does it close the form. The salt list is not checked.
        /// </summary>
        private void fmProductListing_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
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
            txtCompany.Focus();
        }

        /// <summary>
        /// Down arrow moves focus from the box into the open salt list so that an entry can be
        /// picked with the keyboard.
        /// </summary>
        private void txtSalt_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down && pnlSalt.Visible) {
                pnlSalt.Focus();
            }
        }

        /// <summary>
        /// The list is refilled only while the user is typing in the box and it is not empty.
        /// Clearing the box, or setting its text while it is unfocused, hides the list instead.
        /// </summary>
        private void txtSalt_TextChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtSalt.Text) && txtSalt.Focused) {
                pnlSalt.fillList(txtSalt.Text);
            }
            else {
                pnlSalt.Hide();
            }
        }

        /// <summary>
        /// Leaving the box while suggestions are open sends focus to the list rather than to the
        /// next control.
        /// </summary>
        private void txtSalt_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (pnlSalt.Visible) {
                pnlSalt.Focus();
            }
        }
    }
}
