/*
 * Builds a stock valuation report for one date in a grid. For the chosen firm, date, product
 * company, state choice, GST rate and valuation basis, it lists each product whose closing stock
 * is not zero, with its rate and value, grouped under GST-rate headers with rate subtotals and a
 * final grand total row. fillGrid loads that date's stock-movement tables into objExt, fetches the
 * product list through objPpt, then asks objExt for each product's closing quantity and rate.
 * Printing, PDF export and the F3 totals panel read the grand total row and the gst*Total fields,
 * so they depend on a prior fillGrid. Hotkeys compare grid product names with text files and write
 * or compare name/quantity CSV files.
 */
using GstBilling.AppClass;
using GstBilling.CustomBindControl;
using GstBilling.DbClass;
using GstBilling.GridClass;
using GstBilling.Printing.Inventory;
using GstBilling.UcCommon;
using GstBilling.UcDisplay;
using GstBilling.UserCustomControl;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GstBilling.EntryExupStaticMember;
using GstBilling.EntryStaticMember;
using System.Linq;
using System.Text;
using System.IO;

namespace GstBilling.Inventory
{
    public partial class fmValuationAsOnDate : Form
    {
        private ucWaitPanel pnlWait;
        private ucFormHeaderPanel ucHeader;
        private ucFirmSelectSingle pnlFirmList;
        private ucPaperSize pnlPaperSize;
        private ucExport pnlExport;
        /// <summary>
        /// Query objects for stock-movement tables; fillGrid sets their M_ID, date and entry-type
        /// fields before each fetch.
        /// </summary>
        DPT objDpt = new DPT();
        RPT objRpt = new RPT();
        SPT objSpt = new SPT();
        PPT objPpt = new PPT();
        PMS objPms = new PMS();
        /// <summary>
        /// Receives the grid contents and totals in setValueToPrintClass before any print or PDF
        /// output.
        /// </summary>
        clsValuationAsOnDatePrint objPrint = new clsValuationAsOnDatePrint();
        /// <summary>
        /// Holds every fetched movement table and, once PMS_ID is set, gives one product's closing
        /// quantity and rate.
        /// </summary>
        clsValuationAsOnDateExt objExt = new clsValuationAsOnDateExt();
        /// <summary>
        /// Shared by the GST header rows, the rate subtotal rows and the grand total row so they
        /// stand out from item rows.
        /// </summary>
        Font dateAndTotalFont = new Font("Verdana", 10.75f, FontStyle.Bold);
        /// <summary>
        /// Stays null until a firm is known; fillGrid passes it as is to objExt and as
        /// GetValueOrDefault to objPpt.
        /// </summary>
        char? F_STTYPE = null;
        /// <summary>
        /// Stays 0 until the firm is known; fillGrid sends it to objExt and setValueToPrintClass
        /// sends it to the print class.
        /// </summary>
        int BNAME_ID = 0;
        public fmValuationAsOnDate()
        {
            InitializeComponent();
            new clsAutoComplete().ProductCompany(txtCompany);

            ucHeader = new ucFormHeaderPanel();
            this.Controls.Add(ucHeader);
            ucHeader.LblTitle.Text = "Valuation As On Date";

            // With more than one firm, a picker opens over the form and BNAME_ID and F_STTYPE come
            // from its selection event; otherwise both are read at once for the single firm.
            if (clsStaticMember.dtFirmMain.Rows.Count > 1)
            {
                pnlFirmList = new ucFirmSelectSingle();
                pnlFirmList.IsMultiFirm = true;
                // The overlay panels here are centred by subtracting the panel size from the form
                // size and halving, e.g. form width 1016 and panel width 400 gives x = 308.
                pnlFirmList.Location = new Point((this.Width - pnlFirmList.Width) / 2, (this.Height - pnlFirmList.Height) / 2);
                this.Controls.Add(pnlFirmList);
                pnlFirmList.Show();
                pnlFirmList.BringToFront();
                // The handler for this event is the only place that sets the firm when there are
                // several.
                pnlFirmList.onItemSelect += new EventHandler(pnlFirmList_onItemSelect);
            }
            else
            {
                BNAME_ID = clsStaticMember.getFirmIdSingleCompany();
                F_STTYPE = clsStaticMember.getFirmSttype(BNAME_ID);
                dtDate.Focus();
            }

            // Wait, paper-size and export panels are created once and kept hidden; the button
            // handlers show them and bring them to the front.
            pnlWait = new ucWaitPanel();
            pnlWait.Location = new Point((this.Width - pnlWait.Width) / 2, (this.Height - pnlWait.Height) / 2);
            this.Controls.Add(pnlWait);
            pnlWait.Hide();

            pnlPaperSize = new ucPaperSize();
            pnlPaperSize.Location = new Point((this.Width - pnlPaperSize.Width) / 2, (this.Height - pnlPaperSize.Height) / 2);
            this.Controls.Add(pnlPaperSize);
            pnlPaperSize.Hide();
            pnlPaperSize.Btn6Inch.Click += Btn6Inch_Click;
            pnlPaperSize.Btn8Inch.Click += Btn8Inch_Click;
            pnlPaperSize.Btn12Inch.Click += Btn12Inch_Click;


            pnlExport = new ucExport();
            pnlExport.IsNotExcel = true;
            pnlExport.Location = new Point((this.Width - pnlExport.Width) / 2, (this.Height - pnlExport.Height) / 2);
            this.Controls.Add(pnlExport);
            pnlExport.Hide();
            pnlExport.BtnExcel.Click += BtnExcel_Click;
            pnlExport.BtnPdf.Click += BtnPdf_Click;

            // The report button strip drives the form: Show fills the grid, Print and Export open
            // their overlay panels.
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
            // Without rows there is nothing to export; the check also keeps setValueToPrintClass
            // from reading a last row that does not exist.
            if (gridMain.Rows.Count > 0)
            {
                SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                saveFileDialog1.Filter = clsFileFilter.PdfFile;
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    // PDF export always uses the 12-inch layout.
                    setValueToPrintClass(12);
                    clsSaveFiles.savePdf(objPrint.genratePrn(), saveFileDialog1.FileName);
                    pnlExport.Hide();
                    dtDate.Focus();
                }
            }
        }

        private void BtnExcel_Click(object sender, EventArgs e)
        {
        }

        private void BtnPrint_Click(object sender, EventArgs e)
        {
            // Paper-size buttons can only be reached through this panel, so the same non-empty
            // grid check protects them too.
            if (gridMain.Rows.Count > 0)
            {
                pnlPaperSize.Show();
                pnlPaperSize.BringToFront();
                pnlPaperSize.Btn6Inch.Focus();
            }
        }

        private void Btn12Inch_Click(object sender, EventArgs e)
        {
            pnlPaperSize.Hide();
            setValueToPrintClass(12);
            objPrint.printToPrinter();
            dtDate.Focus();
        }

        private void Btn8Inch_Click(object sender, EventArgs e)
        {
            pnlPaperSize.Hide();
            setValueToPrintClass(8);
            objPrint.printToPrinter();
            dtDate.Focus();
        }

        private void Btn6Inch_Click(object sender, EventArgs e)
        {
            pnlPaperSize.Hide();
            setValueToPrintClass(6);
            objPrint.printToPrinter();
            dtDate.Focus();
        }

        /// <summary>
        /// Copies the report state into objPrint; call it only after fillGrid has added rows, since
        /// it reads the last grid row.
        /// </summary>
        private void setValueToPrintClass(int paperSize)
        {
            objPrint.STDT = dtDate.Value;
            objPrint.COMPANY = txtCompany.Text;
            objPrint.BNAME_ID = BNAME_ID;
            objPrint.PAPER_SIZE = paperSize;
            // After fillGrid the last row is the grand total row, whose value cell holds the total
            // already formatted as "0.00" text.
            objPrint.lblGrandTota = gridMain.Rows[gridMain.Rows.Count - 1].Cells["value"].Value.ToString();
            objPrint.dtData = clsDataTableWork.GetDataTableFromGrid(gridMain);
            // The rate totals are only filled when fillGrid ran with cmbGst's selected value equal
            // to 1; otherwise they stay 0.
            objPrint.lbl0Val = gst0Total.ToString("0.00");
            objPrint.lbl5Val = gst5Total.ToString("0.00");
            objPrint.lbl12Val = gst12Total.ToString("0.00");
            objPrint.lbl18Val = gst18Total.ToString("0.00");
            objPrint.lbl28Val = gst28Total.ToString("0.00");
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void BtnShow_Click(object sender, EventArgs e)
        {
            fillGrid();
        }

        private void pnlFirmList_onItemSelect(object sender, EventArgs e)
        {
            // The firm name is appended to the title text as it stands, so a second selection
            // would append a second name.
            ucHeader.LblTitle.Text = ucHeader.LblTitle.Text + " (" + pnlFirmList.FIRM_NAME + ")";
            F_STTYPE = pnlFirmList.F_STTYPE;
            BNAME_ID = pnlFirmList.BNAME_ID;
            // A selection with id 0 leaves no state type, so later queries get F_STTYPE null, and
            // objPpt gets its default value.
            if (BNAME_ID == 0)
                F_STTYPE = null;
            // Enables the form again after fmValuationAsOnDate_Load disabled it while the picker
            // was open.
            this.Enable(true);
            dtDate.Focus();
        }

        /// <summary>
        /// Builds the fixed grid columns. okSum is a hidden flag set to "1" only on item rows, so
        /// header, subtotal and total rows can be told apart from products.
        /// </summary>
        private void gridColumn()
        {
            gridMain.Columns.Add("sl", "SL.");
            gridMain.Columns.Add("pname", "Product Name");
            gridMain.Columns.Add("pack", "Packing");
            gridMain.Columns.Add("close", "Closing Stock");
            gridMain.Columns.Add("rate", "Rate");
            gridMain.Columns.Add("value", "Value");
            gridMain.Columns.Add("okSum", "okSum");
            clsGridDesign.GridDesignReportWithoudBorder_LowFont(gridMain, true);
            gridMain.ReadOnly = true;
            gridMain.Columns["sl"].Width = 60;
            gridMain.Columns["pname"].Width = 440;
            gridMain.Columns["pack"].Width = 100;
            gridMain.Columns["close"].Width = 140;
            gridMain.Columns["rate"].Width = 140;
            gridMain.Columns["value"].Width = 110;
            gridMain.Columns["okSum"].Visible = false;

            gridMain.Columns["sl"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["close"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["rate"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["value"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // rate and value hold decimals and show as N2; close holds a string already formatted
            // by fillGrid.
            gridMain.Columns["rate"].DefaultCellStyle.Format = "N2";
            gridMain.Columns["value"].DefaultCellStyle.Format = "N2";

            gridMain.DefaultCellStyle.BackColor = Color.Ivory;
        }

        private void fmValuationAsOnDate_Load(object sender, EventArgs e)
        {
            // Combo contents come from shared helper classes; fillGrid relies on cmbValuation
            // index 0 meaning landing rate and on cmbGst's selected value being numeric.
            new clsGstRateCombo().fillGstRateCombo(cmbGst);
            new clsValuationTypeCombo().fillValuationType(cmbValuation);
            cmbLocalExup.SelectedIndex = 0;
            gridColumn();
            // While the firm picker is up, the form is disabled apart from the picker, which keeps
            // a report from running with no firm chosen.
            if (!(pnlFirmList == null) && pnlFirmList.Visible)
            {
                this.Enable(false);
                pnlFirmList.Enable(true);
            }
            else
            {
                dtDate.Focus();
            }
            // The totals panel starts hidden and is only shown by F3.
            pnlTotal.Hide();
        }

        /// <summary>
        /// Fills the grid for the chosen date. Movement tables are loaded into objExt first, then
        /// the product list is fetched, filtered, and walked row by row to add GST headers, item
        /// rows, rate subtotals and a grand total.
        /// </summary>
        private void fillGrid()
        {
            try
            {
                objExt.BNAME_ID = BNAME_ID;
                objExt.F_STTYPE = F_STTYPE;
                // Company and state filters are cleared before the stock queries so these load for
                // all products; they are only set further down for the product list query.
                objPpt.F_MFD = null;
                objPpt.F_EXUP = null;
                objPpt.F_RECDT = dtDate.Value.Date;
                objExt.dtPpt = objPpt.getAllPQNT_ByRecDt();
                objPpt.F_STTYPE = F_STTYPE.GetValueOrDefault();
                // Only one rate table is loaded, matching the valuation basis; the loop further
                // down then must call the matching rate getter on objExt.
                if (cmbValuation.SelectedIndex == 0)
                {
                    objExt.dtPptLanding = objPpt.getLanding_ByDate();
                }
                else
                {
                    objExt.dtPptWithoutTax = objPpt.getWithoutTax_ByDate();
                }
                objSpt.M_ID = clsStaticMember.M_ID;
                objSpt.F_WHATTODO = clsSptEntryMember.F_WHATTODO_REPLACEMENT;
                objSpt.F_DATE = dtDate.Value.Date;
                objExt.dtSptSqntReplacemnt = objSpt.getAllSQNT_Repacement_ByDate();
                objExt.dtSptFqntReplacemnt = objSpt.getAllFQNT_Repacement_ByDate();
                objExt.dtSptSqntNormal = objSpt.getAllSQNT_NormalFree_ByDate();
                objExt.dtSptFqntNormal = objSpt.getAllFQNT_NormalFree_ByDate();
                objRpt.M_ID = clsStaticMember.M_ID;
                objRpt.F_DATE = dtDate.Value.Date;
                objRpt.F_ENTRY = clsRptEntryMember.F_ENTRY_SELF_BREAKAGE;
                objExt.dtRpt = objRpt.getAllSQNT_ByDate();
                objDpt.M_ID = clsStaticMember.M_ID;
                objDpt.F_DATE = dtDate.Value.Date;
                objExt.dtDpt = objDpt.getAllPQNT_ByDate();
                
                // Old rows are cleared only after all movement tables have loaded, so a failed
                // load goes to the catch below, which clears the grid as well.
                gridMain.Rows.Clear();
                DataTable dt = null;
                // An empty company box means no company filter, since F_MFD stays null from the
                // reset above.
                if (!string.IsNullOrEmpty(txtCompany.Text))
                {
                    objPpt.F_MFD = txtCompany.Text;
                }
                // Index 0 maps to F_EXUP_LOCAL, index 1 to F_EXUP_IGST, and any other index to
                // null, i.e. no state filter.
                if (cmbLocalExup.SelectedIndex == 0)
                {
                    objPpt.F_EXUP = clsPptEntryMember.F_EXUP_LOCAL;
                }
                else if (cmbLocalExup.SelectedIndex == 1)
                {
                    objPpt.F_EXUP = clsPptEntryMember.F_EXUP_IGST;
                }
                else
                {
                    objPpt.F_EXUP = null;
                }
                dt = objPpt.getAllProduct_StockValuation(null);
                try
                {
                    // A selected value of 1 keeps every rate; any other value keeps only rows
                    // whose GSTRATE equals it, e.g. value 18 keeps only 18 rows. A rate with no
                    // rows gives an empty clone with the same columns.
                    if (Convert.ToInt32(cmbGst.SelectedValue)!=1)
                    {
                            var gstRows = dt.AsEnumerable()
                                .Where(row => row.Field<decimal>("GSTRATE") == Convert.ToDecimal(cmbGst.SelectedValue))
                                .ToList();
                            dt = gstRows.Count > 0 ? gstRows.CopyToDataTable() : dt.Clone();
                    }
                   
                }
                catch
                {
                }
                
                // With no products left after filtering, only a message is shown; the totals and
                // the now-cleared grid are not refilled.
                if (dt.Rows.Count > 0)
                {
                    pnlWait.Show();
                    pnlWait.BringToFront();
                    pnlWait.Refresh();
                    int sl = 1;
                    decimal closingStock = 0;
                    string gstStr = "";
                    // Running totals are reset before each fill so F3 and printing reflect only
                    // this run.
                    gstWiseTotal = 0;
                    gst0Total = gst5Total = gst12Total = gst18Total = gst28Total = 0;
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        DataRow dr = dt.Rows[i];
                        objExt.PMS_ID = Convert.ToInt32(dr["PMS_ID"]);
                        // Reads the closing quantity for the product whose PMS_ID was just set;
                        // products with zero stock get no row and use no serial number.
                        closingStock = objExt.getOpeingQnt();
                        if (closingStock != 0)
                        {
                            // A subtotal and new header come whenever GSTRATE differs from the
                            // previous stocked row, so each rate forms one group only if dt
                            // arrives sorted by GSTRATE. On the first stocked row gstStr is "" and
                            // gstWiseTotal is 0, so gstWiseTotalRow adds nothing.
                            if (gstStr != dr["GSTRATE"].ToString())
                            {
                                gstWiseTotalRow(gstStr);
                                addGstHeader(Convert.ToDecimal(dr["GSTRATE"]));
                                gstStr = dr["GSTRATE"].ToString();
                            }
                            gridMain.Rows.Add();
                            DataGridViewRow row = gridMain.Rows[gridMain.Rows.Count - 1];
                            row.Cells["sl"].Value = sl;
                            row.Cells["okSum"].Value = "1";
                            sl++;
                            row.Cells["pname"].Value = dr["P_NAME"];
                            row.Cells["pack"].Value = dr["P_PACKING"];
                            // The quantity is stored as text with one decimal, e.g. 4 becomes
                            // "4.0"; the Ctrl+M comparison converts it back to decimal.
                            row.Cells["close"].Value = closingStock.ToString("0.0");
                            decimal rate;
                            if (cmbValuation.SelectedIndex == 0)
                            {
                                rate = objExt.getLandingRate();
                            }
                            else
                            {
                                rate = objExt.getWithoutTaxRate();
                            }
                            row.Cells["rate"].Value = rate;
                            // The value is rate times quantity, e.g. rate 12.50 and quantity 4.0
                            // give 50.00, and is also added to the current rate group's running
                            // total.
                            row.Cells["value"].Value = rate * closingStock;
                            gstWiseTotal = gstWiseTotal + (rate * closingStock);
                        }
                    }
                    // Closes the last rate group, which has no later rate change to trigger its
                    // subtotal.
                    gstWiseTotalRow(gstStr);
                    gridMain.Rows.Add();
                    DataGridViewRow grandTotalRow = gridMain.Rows[gridMain.Rows.Count - 1];
                    grandTotalRow.Cells["rate"].Value = "Grand Total";
                    // The grand total is worked out by clsGridCalculation from the value column
                    // with okSum as the marker column, where only item rows hold "1".
                    grandTotalRow.Cells["value"].Value = clsGridCalculation.ColumnValue_SaleRegister(gridMain, "value", "okSum").ToString("0.00");
                    grandTotalRow.DefaultCellStyle.BackColor = Color.FromArgb(232, 255, 245);
                    grandTotalRow.DefaultCellStyle.Font = dateAndTotalFont;
                    pnlWait.Hide();
                }
                else
                {
                    this.ShowMessage("No Record Found.");
                }
            }
            catch (Exception ex)
            {
                pnlWait.Hide();
                gridMain.Rows.Clear();
                this.ShowMessage(ex.Message);
            }
        }

        /// <summary>
        /// Adds a subtotal row for the rate group just finished and saves its sum into the matching
        /// bucket for 0, 5, 12, 18 or 28; other rates get a row but no bucket. Rows are only added
        /// when cmbGst's selected value is 1 and the group sum is not zero.
        /// </summary>
        private void gstWiseTotalRow(string gst)
        {
            if (Convert.ToDecimal(cmbGst.SelectedValue) == 1 && gstWiseTotal!=0)
            {
                gridMain.Rows.Add();
                DataGridViewRow grandTotalRow = gridMain.Rows[gridMain.Rows.Count - 1];
                grandTotalRow.DefaultCellStyle.BackColor = Color.FromArgb(232, 255, 245);
                grandTotalRow.DefaultCellStyle.Font = dateAndTotalFont;
                // The label uses the GSTRATE text as read from the row, not the "0.00" format used
                // by the header.
                grandTotalRow.Cells["rate"].Value = "GST " + gst + "% Total";
                grandTotalRow.Cells["value"].Value =gstWiseTotal;

                if (Convert.ToDecimal(gst) == 0)
                {
                    gst0Total = gstWiseTotal;
                }
                else if (Convert.ToDecimal(gst) == 5)
                {
                    gst5Total = gstWiseTotal;
                }
                else if (Convert.ToDecimal(gst) == 12)
                {
                    gst12Total = gstWiseTotal;
                }
                else if (Convert.ToDecimal(gst) == 18)
                {
                    gst18Total = gstWiseTotal;
                }
                else if (Convert.ToDecimal(gst) == 28)
                {
                    gst28Total = gstWiseTotal;
                }
                // Resetting here starts the next group from zero; when the condition above fails,
                // the sum keeps growing across groups.
                gstWiseTotal = 0;
            }
                    
        }

        /// <summary>
        /// Shared between fillGrid, gstWiseTotalRow, setValueToPrintClass and the F3 panel; the
        /// five rate buckets are set only by gstWiseTotalRow.
        /// </summary>
        decimal gstWiseTotal = 0, gst0Total = 0, gst5Total = 0, gst12Total = 0, gst18Total = 0,
            gst28Total = 0;

        private void addGstHeader(decimal gst)
        {
            gridMain.Rows.Add();
            DataGridViewRow headerRow = gridMain.Rows[gridMain.Rows.Count - 1];
            // Header text shows the rate with two decimals, e.g. 5 becomes "UPTO DATE STOCK
            // VALUATION OF  5.00% GST".
            headerRow.Cells["pname"].Value = "UPTO DATE STOCK VALUATION OF  " + gst.ToString("0.00") + "% GST";
            headerRow.DefaultCellStyle.BackColor = Color.FromArgb(232, 255, 245);
            headerRow.DefaultCellStyle.Font = dateAndTotalFont;
        }

        /// <summary>
        /// Form-level keys, which arrive here because KeyPreview is on. F1 shows each grid product
        /// missing from a fixed-width listing file, F2 shows each file line missing from the grid,
        /// F3 toggles the rate totals panel and Escape hides it.
        /// </summary>
        private void fmValuationAsOnDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                OpenFileDialog OpenDialog = new OpenFileDialog();
                if (OpenDialog.ShowDialog() == DialogResult.OK)
                {
                    List<string> pNameList = getProductList(OpenDialog.FileName);

                    {
                        for (int j = 0; j < gridMain.Rows.Count; j++)
                        {
                            DataGridViewRow row = gridMain.Rows[j];
                            // Limits the check to item rows: header rows have no sl and total rows
                            // have no pname.
                            if (row.Cells["pname"].Value != null && row.Cells["sl"].Value != null)
                            {
                                bool isAvailable = false;
                                for (int i = 0; i < pNameList.Count; i++)
                                {
                                    // Names are compared after trimming both sides, so padding in
                                    // the fixed-width file does not cause a mismatch.
                                    if (row.Cells["pname"].Value.ToString().Trim() == pNameList[i].Trim())
                                    {
                                        isAvailable = true;
                                        break;
                                    }
                                }
                                if (!isAvailable)
                                {
                                    MessageBox.Show(row.Cells["pname"].Value.ToString());
                                }
                            }
                        }
                    }

                }
            }
            else if(e.KeyCode == Keys.F2)
            {
                OpenFileDialog OpenDialog = new OpenFileDialog();
                if (OpenDialog.ShowDialog() == DialogResult.OK)
                {
                    List<string> missList = getFile(OpenDialog.FileName);
                    for (int i =0;i< missList.Count; i++)
                    {
                        string item = missList[i].ToString().Trim();
                        bool isAvailable = false;
                        // The last row is skipped since after fillGrid it is the grand total row;
                        // header rows still take part because they carry a pname.
                        for (int r = 0; r < gridMain.Rows.Count-1; r++)
                        {
                            if (gridMain.Rows[r].Cells["pname"].Value != null)
                            {
                                string gridProductName = gridMain.Rows[r].Cells["pname"].Value.ToString().Trim();
                                if (gridProductName == item)
                                {
                                    isAvailable = true;
                                    break;
                                }
                            }
                        }
                        if (!isAvailable)
                        {
                            MessageBox.Show(item);
                        }
                    }
                }
            }
            // The totals panel works only when cmbGst's selected value is 1, the case in which
            // gstWiseTotalRow fills the rate buckets.
            if (e.KeyCode == Keys.F3 && Convert.ToInt32(cmbGst.SelectedValue) == 1)
            {
                if (pnlTotal.Visible)
                {
                    pnlTotal.Hide();
                }
                else
                {
                    lbl0Val.Text = gst0Total.ToString("0.00");
                    lbl5Val.Text = gst5Total.ToString("0.00");
                    lbl12Val.Text = gst12Total.ToString("0.00");
                    lbl18Val.Text = gst18Total.ToString("0.00");
                    lbl28Val.Text = gst28Total.ToString("0.00");
                    // The grand figure here is the sum of the five rate buckets and leaves out any
                    // rate outside them.
                    lblGrandVal.Text = (gst0Total + gst5Total + gst12Total + gst18Total + gst28Total).ToString("0.00");
                    pnlTotal.Show();
                }
            }
            if (e.KeyCode == Keys.Escape)
            {
                pnlTotal.Hide();
            }
        }

        /// <summary>
        /// Reads a fixed-width listing: a non-blank line counts as a product line when its first
        /// five characters trim to an integer, and then its name is the 31 characters from index 7.
        /// A line shorter than five characters, or a numbered one shorter than 38, makes Substring
        /// throw.
        /// </summary>
        private List<string> getProductList(string file)
        {
            List<string> lines = getFile(file);
            List<string> missList = new List<string>();
            for (int i = 0; i < lines.Count; i++)
            {
                string slno = lines[i].Substring(0, 5).Trim();
                if (slno != "")
                {
                    int num;
                    bool b = int.TryParse(slno, out num);
                    if (b == true)
                    {
                        missList.Add(lines[i].Substring(7, 31));
                    }
                }
            }
            return missList;
        }

        /// <summary>
        /// Returns every line that is not whitespace only, in file order and untrimmed. Disposing
        /// the StreamReader also closes the FileStream.
        /// </summary>
        private List<string> getFile(string file)
        {
            List<string> lines = new List<string>();
            FileStream fs = new FileStream(file, FileMode.Open, FileAccess.Read);
            using (StreamReader sr = new StreamReader(fs, Encoding.UTF8))
            {
                string text;
                while ((text = sr.ReadLine()) != null)
                {
                    if (text.Trim() != "")
                        lines.Add(text);
                }
            }
            return lines;
        }

        private void fmValuationAsOnDate_Shown(object sender, EventArgs e)
        {
            dtDate.Focus();
        }

        private void gridMain_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl plus the shared save key writes "name,closing" for each item row into a file
            // named as entered with ".csv" appended.
            if (e.Control && e.KeyCode == clsShortKeys.SaveKey)
            {
                SaveFileDialog dlg = new SaveFileDialog(); ;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    StringBuilder sb = new StringBuilder();
                    for (int r=0;r<gridMain.Rows.Count;r++)
                    {
                        DataGridViewRow row = gridMain.Rows[r];
                        // A non-empty sl marks an item row; header and total rows are left out, so
                        // their null pname is never read.
                        if (row.Cells["sl"].Value!=null && row.Cells["sl"].Value.ToString()!="")
                        sb.AppendLine(row.Cells["pname"].Value.ToString() + "," + row.Cells["close"].Value.ToString());
                    }
                    if (sb.Length > 0)
                    {
                        File.WriteAllText(dlg.FileName + ".csv", sb.ToString());
                        MessageBox.Show("Saved Successfully...");
                    }

                }

            }else if(e.Control && e.KeyCode == Keys.M)
            {
                // Ctrl+M reads a "name,quantity" CSV and, for each line, finds the first item row
                // with exactly the same name whose closing quantity differs. It writes name, grid
                // quantity, file quantity and grid minus file to DIFF.csv in the same folder, e.g.
                // grid "10.0" and file 7 give "name,10.0,7,3.0".
                OpenFileDialog OpenDialog = new OpenFileDialog();
                if (OpenDialog.ShowDialog() == DialogResult.OK)
                {
                    StringBuilder sb = new StringBuilder();
                    string[] lines = File.ReadAllLines(OpenDialog.FileName);
                    for(int i=0;i<lines.Length;i++)
                    {
                        // Each line must have a comma with a decimal after it; names containing
                        // commas would be split at their first comma.
                        string name = lines[i].Split(',')[0];
                        decimal qnt = Convert.ToDecimal(lines[i].Split(',')[1]);
                        for (int r = 0; r < gridMain.Rows.Count; r++)
                        {
                            DataGridViewRow row = gridMain.Rows[r];
                            if (row.Cells["sl"].Value != null && row.Cells["sl"].Value.ToString() != "" && row.Cells["pname"].Value.ToString() == name && qnt != Convert.ToDecimal(row.Cells["close"].Value))
                            {
                                sb.AppendLine(name + ","+ row.Cells["close"].Value.ToString() + "," +qnt+"," + (Convert.ToDecimal(row.Cells["close"].Value) - qnt).ToString());
                                break;
                            }
                        }
                    }
                    if (sb.Length > 0)
                    {
                        File.WriteAllText(Path.GetDirectoryName(OpenDialog.FileName) + "\\DIFF.csv", sb.ToString());
                        MessageBox.Show("Saved Successfully...");
                    }
                }
            }
        }
    }
}
