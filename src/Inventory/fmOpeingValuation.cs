/*
 * Builds an opening stock report that lists each product's quantity as of the day before the
 * session start date clsStaticMember.STDT, prices it at a landing or without-tax rate, and then
 * prints it or saves it as PDF. The constructor adds the header, an optional firm picker, and the
 * wait, paper-size and export panels, and wires their buttons. Load fills the combos and defines
 * the grid columns. Show runs fillGrid, which loads quantity datasets into objExt and asks objExt
 * for each product's quantity and rate. fillGrid ends with a Total row and fills gstTotal, and
 * both of those are read back by setValueToPrintClass.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.CustomControl;
using GstBilling.GridClass;
using GstBilling.CustomBindControl;
using GstBilling.Printing.Inventory;

namespace GstBilling.Inventory
{
    public partial class fmOpeingValuation : System.Windows.Forms.Form
    {
        /// <summary>
        /// Used only for the Total row that fillGrid appends.
        /// </summary>
        Font dateAndTotalFont = new Font("Verdana", 10.75F, FontStyle.Bold);
        private GstBilling.UcDisplay.ucWaitPanel pnlWait;
        /// <summary>
        /// These data-access objects take their query parameters as fields, set just before each
        /// get call. They live as long as the form, and objPpt is replaced with a new instance
        /// inside fillGrid on one branch.
        /// </summary>
        DPT objDpt = new DPT();
        RPT objRpt = new RPT();
        SPT objSpt = new SPT();
        PPT objPpt = new PPT();
        PMS objPms = new PMS();
        /// <summary>
        /// Receives the grid contents and totals in setValueToPrintClass, and is shared by printing
        /// and PDF export.
        /// </summary>
        Printing.Inventory.clsValuationAsOnDatePrint objPrint = new Printing.Inventory.clsValuationAsOnDatePrint();
        /// <summary>
        /// Holds every dataset fillGrid loads and, for the PMS_ID set on it, works out the opening
        /// quantity and the rates from them.
        /// </summary>
        clsValuationAsOnDateExt objExt = new clsValuationAsOnDateExt();
        private GstBilling.UserCustomControl.ucFormHeaderPanel ucHeader;
        private GstBilling.UserCustomControl.ucFirmSelectSingle pnlFirmList;
        private GstBilling.UcCommon.ucPaperSize pnlPaperSize;
        private GstBilling.UcCommon.ucExport pnlExport;
        
        /// <summary>
        /// F_STTYPE stays null and BNAME_ID stays 0 until a firm is known, either from the
        /// single-firm lookup below or from pnlFirmList_onItemSelect.
        /// </summary>
        char? F_STTYPE = null;
        int BNAME_ID = 0;
        public fmOpeingValuation()
        {
            InitializeComponent();

            new clsAutoComplete().ProductCompany(txtCompany);

            ucHeader = new GstBilling.UserCustomControl.ucFormHeaderPanel();
            this.Controls.Add(ucHeader);
            ucHeader.LblTitle.Text = "Opening Valuation";
            // With more than one firm row the picker is shown and the form is disabled in Load
            // until a firm is chosen. With a single firm, its id and state type are read
            // immediately.
            if (clsStaticMember.dtFirmMain.Rows.Count > 1)
            {
                pnlFirmList = new GstBilling.UserCustomControl.ucFirmSelectSingle();
                pnlFirmList.IsMultiFirm = true;
                // Centres the panel in the form. The form is borderless with a 1016x640 client
                // area, so a 400-wide panel lands at x = (1016 - 400) / 2 = 308.
                pnlFirmList.Location = new System.Drawing.Point((this.Width - pnlFirmList.Width) / 2,
                (this.Height - pnlFirmList.Height) / 2);
                this.Controls.Add(pnlFirmList);
                pnlFirmList.Show();
                pnlFirmList.BringToFront();

                pnlFirmList.onItemSelect += pnlFirmList_onItemSelect;

            }
            else
            {
                BNAME_ID = clsStaticMember.getFirmIdSingleCompany();
                F_STTYPE = GstBilling.AppClass.clsStaticMember.getFirmSttype(BNAME_ID);

                txtCompany.Focus();
            }

            // Shown only while fillGrid walks the product rows.
            pnlWait = new GstBilling.UcDisplay.ucWaitPanel();
            pnlWait.Location = new System.Drawing.Point((this.Width - pnlWait.Width) / 2,
            (this.Height - pnlWait.Height) / 2);
            this.Controls.Add(pnlWait);
            pnlWait.Hide();

            pnlPaperSize = new GstBilling.UcCommon.ucPaperSize();
            pnlPaperSize.Location = new System.Drawing.Point((this.Width - pnlPaperSize.Width) / 2,
            (this.Height - pnlPaperSize.Height) / 2);
            this.Controls.Add(pnlPaperSize);
            pnlPaperSize.Hide();

            pnlPaperSize.Btn6Inch.Click += Btn6Inch_Click;
            pnlPaperSize.Btn8Inch.Click += Btn8Inch_Click;
            pnlPaperSize.Btn12Inch.Click += Btn12Inch_Click;

            pnlExport = new GstBilling.UcCommon.ucExport();
            pnlExport.IsNotExcel = true;
            pnlExport.Location = new System.Drawing.Point((this.Width - pnlExport.Width) / 2, (this.Height - pnlExport.Height) / 2);
            this.Controls.Add(pnlExport);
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

        /// <summary>
        /// Works only when the grid has rows, and always uses the 12-inch layout. If the save
        /// dialog is cancelled, the export panel stays open.
        /// </summary>
        private void BtnPdf_Click(object sender, EventArgs e)
        {
            if (gridMain.Rows.Count > 0)
            {
                SaveFileDialog cc = new SaveFileDialog();
                cc.Filter = clsFileFilter.PdfFile;
                if (cc.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    setValueToPrintClass(12);
                    clsSaveFiles.savePdf(objPrint.genratePrn(), cc.FileName);
                    pnlExport.Hide();
                    txtCompany.Focus();
                }
            }
        }

        private void BtnExcel_Click(object sender, EventArgs e)
        {
        }

        private void BtnPrint_Click(object sender, EventArgs e)
        {
            // The paper-size panel is offered only when rows exist, because setValueToPrintClass
            // reads the grid's last row.
            if (gridMain.Rows.Count > 0)
            {
                pnlPaperSize.Show();
                pnlPaperSize.BringToFront();
                pnlPaperSize.Btn6Inch.Focus();
            }
        }

        /// <summary>
        /// Each paper-size button hides the panel, loads the print class with its size (12, 8 or 6)
        /// and prints.
        /// </summary>
        private void Btn12Inch_Click(object sender, EventArgs e)
        {
            pnlPaperSize.Hide();
            setValueToPrintClass(12);
            objPrint.printToPrinter();
            txtCompany.Focus();
        }

        private void Btn8Inch_Click(object sender, EventArgs e)
        {
            pnlPaperSize.Hide();
            setValueToPrintClass(8);
            objPrint.printToPrinter();
            txtCompany.Focus();
        }

        private void Btn6Inch_Click(object sender, EventArgs e)
        {
            pnlPaperSize.Hide();
            setValueToPrintClass(6);
            objPrint.printToPrinter();
            txtCompany.Focus();
        }
        /// <summary>
        /// Requires at least one grid row. After fillGrid, the last row is always the Total row, so
        /// its value cell holds the grand total as a "0.00" string.
        /// </summary>
        private void setValueToPrintClass(int paperSize)
        {
            // The same day-before-STDT date that fillGrid uses for its queries.
            objPrint.STDT = clsStaticMember.STDT.Date.AddDays(-1);
            objPrint.COMPANY = txtCompany.Text;
            objPrint.BNAME_ID = this.BNAME_ID;
            objPrint.PAPER_SIZE = paperSize;
            objPrint.lblGrandTota = gridMain.Rows[gridMain.Rows.Count - 1].Cells["value"].Value.ToString();
            objPrint.dtData = clsDataTableWork.GetDataTableFromGrid(gridMain);
            // The footer's per-rate totals, of the rows fillGrid showed.
            objPrint.lbl0Val = gstTotalOf(0);
            // Only these five rates reach the printout. Any other rate present in gstTotal is
            // summed but not printed.
            objPrint.lbl5Val = gstTotalOf(5);
            objPrint.lbl12Val = gstTotalOf(12);
            objPrint.lbl18Val = gstTotalOf(18);
            objPrint.lbl28Val = gstTotalOf(28);
        }

        /// <summary>
        /// Maps a GST rate to the summed value (rate × quantity) of the rows fillGrid added at that
        /// rate. It is cleared at the start of each fillGrid.
        /// </summary>
        Dictionary<decimal, decimal> gstTotal = new Dictionary<decimal, decimal>();

        /// <summary>
        /// A rate with no rows gives "0.00". For example, key 5 holding 1234.5 gives "1234.50".
        /// </summary>
        string gstTotalOf(decimal gst)
        {
            return (gstTotal.ContainsKey(gst) ? gstTotal[gst] : 0).ToString("0.00");
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void BtnShow_Click(object sender, EventArgs e)
        {
            fillGrid();
        }

        void pnlFirmList_onItemSelect(object sender, EventArgs e)
        {

            // The firm name in brackets is appended to the current title text.
            this.ucHeader.LblTitle.Text = this.ucHeader.LblTitle.Text + " (" + this.pnlFirmList.FIRM_NAME + ")";
            F_STTYPE = pnlFirmList.F_STTYPE;
            BNAME_ID = pnlFirmList.BNAME_ID;
            // A firm id of 0 clears the state type, so fillGrid later passes the default char to
            // objPpt.
            if (BNAME_ID == 0)
            {
                F_STTYPE = null;
            }

            // Undoes the disable that Load applied while the picker was open.
            this.Enable(true);
            txtCompany.Focus();
        }

        /// <summary>
        /// The column names are the keys that fillGrid, setValueToPrintClass and the F1/F2 key
        /// checks index cells by. Load calls this once.
        /// </summary>
        private void gridColumn()
        {
            gridMain.Columns.Add("sl", "SL.");
            gridMain.Columns.Add("pname", "Product Name");
            gridMain.Columns.Add("pack", "Packing");
            gridMain.Columns.Add("close", "Closing Stock");
            gridMain.Columns.Add("rate", "Rate");
            gridMain.Columns.Add("value", "Value");

            GridClass.clsGridDesign.GridDesignReportWithoudBorder_BigFont(gridMain, true);
            gridMain.ReadOnly = true;

            gridMain.Columns["sl"].Width = 70;
            gridMain.Columns["pname"].Width = 340;
            gridMain.Columns["pack"].Width = 120;
            gridMain.Columns["close"].Width = 160;
            gridMain.Columns["rate"].Width = 120;
            gridMain.Columns["value"].Width = 180;

            gridMain.Columns["sl"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["close"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["rate"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["value"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            // N2 only formats the decimal cells of product rows. The Total row's value is stored
            // as an already formatted string.
            gridMain.Columns["rate"].DefaultCellStyle.Format = "N2";
            gridMain.Columns["value"].DefaultCellStyle.Format = "N2";

            gridMain.DefaultCellStyle.BackColor = Color.Ivory;

        }

        private void fmValuationAsOnDate_Load(object sender, EventArgs e)
        {
            // The combos are filled before the first Show. Index 0 of cmbLocalExup is "Intra
            // State".
            new GstBilling.CustomBindControl.clsGstRateCombo().fillGstRateCombo(cmbGst);

            new GstBilling.CustomBindControl.clsValuationTypeCombo().fillValuationType(cmbValuation);
            cmbLocalExup.SelectedIndex = 0;

            gridColumn();

            // While the firm picker is visible, everything but the picker is disabled and focus is
            // left to pnlFirmList_onItemSelect.
            if (pnlFirmList != null)
            {
                if (pnlFirmList.Visible == true)
                {
                    this.Enable(false);
                    pnlFirmList.Enable(true);
                    return;
                }
            }
            txtCompany.Focus();
        }
        /// <summary>
        /// All queries use the day before STDT, so the report shows stock as it opened on the start
        /// date. The datasets are loaded into objExt first, then the product list is fetched and
        /// filtered, then the rows are built.
        /// </summary>
        void fillGrid()
        {
            objExt.BNAME_ID = this.BNAME_ID;
            objExt.F_STTYPE = this.F_STTYPE;

            // Purchase quantities up to that date, keyed by receive date.
            objPpt.F_RECDT = GstBilling.AppClass.clsStaticMember.STDT.Date.AddDays(-1);
            objExt.dtPpt = objPpt.getAllPQNT_ByRecDt();

            // A null state type becomes the default char here.
            objPpt.F_STTYPE = this.F_STTYPE.GetValueOrDefault();
            // Index 0 is the landing-rate mode, matching the getLandingRate_2 call at row level.
            // Any other index loads without-tax rates instead.
            if (cmbValuation.SelectedIndex == 0)
            {
                // Without a single-file database, if a previous-year database exists, landing
                // rates are read from it. The connection's database name is switched for that one
                // query and then set back.
                if (!clsStaticMember.IsSingleFileDatabase)
                {
                    bool IsBackYearDbExits = new YearTransfer.clsCheckDatabaseExits().IsBackYearDbExits();
                    if (IsBackYearDbExits == true)
                    {
                        string currentDbName = clsConMember.db;
                        string backYearDbName = new YearTransfer.clsCheckDatabaseExits().BackYearDbName();
                        clsConMember.db = backYearDbName;

                        // A fresh PPT carries the back-year query. Another fresh one follows after
                        // switching back, so the later filters (F_MFD, F_EXUP) are set on that
                        // second instance.
                        objPpt = new PPT();

                        objPpt.F_RECDT = GstBilling.AppClass.clsStaticMember.STDT.Date.AddDays(-1);
                        objPpt.F_STTYPE = this.F_STTYPE.GetValueOrDefault();
                        objExt.dtPptLanding = objPpt.getLanding_ByDate();

                        clsConMember.db = currentDbName;

                        objPpt = new PPT();

                        objPpt.M_ID = clsStaticMember.M_ID;
                       objPpt.F_RECDT = GstBilling.AppClass.clsStaticMember.STDT.Date.AddDays(-1);
                       objPpt.F_STTYPE = this.F_STTYPE.GetValueOrDefault();
                    }
                    else
                    {
                        objExt.dtPptLanding = objPpt.getLanding_ByDate();
                    }
                }
                else
                {
                    objExt.dtPptLanding = objPpt.getLanding_ByDate();
                }


            }

            else
            {
                objExt.dtPptWithoutTax = objPpt.getWithoutTax_ByDate();
            }

            // Sales quantities split into replacement and normal/free entries, each loaded as
            // separate S and F quantity tables.
            objSpt.M_ID = clsStaticMember.M_ID;
            objSpt.F_WHATTODO = EntryStaticMember.clsSptEntryMember.F_WHATTODO_REPLACEMENT;
            objSpt.F_DATE = clsStaticMember.STDT.Date.AddDays(-1);
            objExt.dtSptSqntReplacemnt = objSpt.getAllSQNT_Repacement_ByDate();
            objExt.dtSptFqntReplacemnt = objSpt.getAllFQNT_Repacement_ByDate();

            objExt.dtSptSqntNormal = objSpt.getAllSQNT_NormalFree_ByDate();
            objExt.dtSptFqntNormal = objSpt.getAllFQNT_NormalFree_ByDate();

            // Only entries of the self-breakage type are loaded from RPT.
            objRpt.M_ID = clsStaticMember.M_ID;
            objRpt.F_DATE = GstBilling.AppClass.clsStaticMember.STDT.Date.AddDays(-1);
            objRpt.F_ENTRY = clsRptEntryMember.F_ENTRY_SELF_BREAKAGE;
            objExt.dtRpt = objRpt.getAllSQNT_ByDate();

            objDpt.M_ID = GstBilling.AppClass.clsStaticMember.M_ID;
            objDpt.F_DATE = GstBilling.AppClass.clsStaticMember.STDT.Date.AddDays(-1);
            objExt.dtDpt = objDpt.getAllPQNT_ByDate();

            // Clearing both here means pressing Show again replaces the rows and the per-rate
            // totals rather than adding to them.
            gridMain.Rows.Clear();
            gstTotal.Clear();
            DataTable dtResult = null;
            // An empty company box clears F_MFD so no company filter is applied.
            if (!string.IsNullOrEmpty(txtCompany.Text))
            {
                objPpt.F_MFD = txtCompany.Text;
            }
            else
            {
                objPpt.F_MFD = null;
            }
            // Intra State maps to the local flag and Inter State to the IGST flag. Both (index 2)
            // leaves F_EXUP null, meaning no filter.
            if (cmbLocalExup.SelectedIndex == 0)
            {
                objPpt.F_EXUP = GstBilling.EntryExupStaticMember.clsPptEntryMember.F_EXUP_LOCAL;
            }
            else if (cmbLocalExup.SelectedIndex == 1)
            {
                objPpt.F_EXUP = GstBilling.EntryExupStaticMember.clsPptEntryMember.F_EXUP_IGST;
            }
            else
            {
                objPpt.F_EXUP = null;
            }
            dtResult = objPpt.getAllProduct_StockValuation(null);

            try
            {
                // A selected value of 1 keeps every rate. Otherwise only rows whose GSTRATE equals
                // the selected value stay. Clone gives an empty table with the same columns,
                // because CopyToDataTable cannot take an empty list. Any exception here leaves
                // dtResult unfiltered.
                if (Convert.ToInt32(cmbGst.SelectedValue) != 1)
                {
                    List<DataRow> gstRows = (from row in dtResult.AsEnumerable()
                                where row.Field<decimal>("GSTRATE") == Convert.ToDecimal(cmbGst.SelectedValue)
                                select row).ToList();
                    dtResult = gstRows.Count > 0 ? gstRows.CopyToDataTable<DataRow>() : dtResult.Clone();
                }
            }
            catch
            {
            }

            // An empty product list leaves the cleared grid empty and shows a message, so print
            // and PDF stay unavailable.
            if (dtResult.Rows.Count > 0)
            {
                pnlWait.Show();
                pnlWait.BringToFront();
                pnlWait.Refresh();

                decimal cloasingQnt = 0;
                for (int i = 0; i < dtResult.Rows.Count; i++)
                {
                    var itm = dtResult.Rows[i];
                    objExt.PMS_ID = Convert.ToInt32(itm["PMS_ID"]);
                    // getOpeingQnt works for the PMS_ID set on the line above. Products with a
                    // quantity of zero or below get no row.
                    cloasingQnt = objExt.getOpeingQnt();

                    if (cloasingQnt > 0)
                    {
                        gridMain.Rows.Add();
                        DataGridViewRow dgvR = gridMain.Rows[gridMain.Rows.Count - 1];
                        // Set after the row is added, so numbering starts at 1 and stays
                        // consecutive across skipped products.
                        dgvR.Cells["sl"].Value = gridMain.Rows.Count;
                        dgvR.Cells["pname"].Value = itm["P_NAME"];
                        dgvR.Cells["pack"].Value = itm["P_PACKING"];
                        // Only the display is rounded to one decimal; the value uses the full
                        // quantity. For example, quantity 2.24 at rate 10 shows "2.2" and a value
                        // of 22.40.
                        dgvR.Cells["close"].Value = cloasingQnt.ToString("0.0");
                        decimal rate = 0;
                        if (cmbValuation.SelectedIndex == 0)
                        {
                            rate = objExt.getLandingRate_2();

                        }
                        else
                        {
                            rate = objExt.getWithoutTaxRate();

                        }
                        dgvR.Cells["rate"].Value = rate;
                        dgvR.Cells["value"].Value = rate * cloasingQnt;
                        decimal gst = Convert.ToDecimal(itm["GSTRATE"]);
                        // Adds this row's value to the running total for its GST rate. The first
                        // row at a rate starts from 0.
                        gstTotal[gst] = (gstTotal.ContainsKey(gst) ? gstTotal[gst] : 0) + rate * cloasingQnt;

                    }

                }
                // Appended even when every product was skipped, giving a grid that holds only the
                // Total row. The sum is taken before this row's own value cell is filled.
                gridMain.Rows.Add();
                DataGridViewRow dgvR6 = gridMain.Rows[gridMain.Rows.Count - 1];

                dgvR6.Cells["rate"].Value = "Total";
                dgvR6.Cells["value"].Value = clsGridCalculation.ColumnValue(gridMain, "value").ToString("0.00");
                dgvR6.DefaultCellStyle.BackColor = Color.FromArgb(232, 255, 245);
                dgvR6.DefaultCellStyle.Font = dateAndTotalFont;
                pnlWait.Hide();


            }
            else
            {
                this.ShowMessage("No Record Found.");
            }

        }

        /// <summary>
        /// These are diagnostic keys. Both loops stop before the last grid row, which is the Total
        /// row and has no product name. F1 shows each grid product whose name does not appear
        /// anywhere in the chosen file's text.
        /// </summary>
        private void fmValuationAsOnDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                OpenFileDialog f = new OpenFileDialog();
                if (f.ShowDialog() == DialogResult.OK)
                {
                    string file = System.IO.File.ReadAllText(f.FileName);

                    for (int i = 0; i < gridMain.Rows.Count - 1; i++)
                    {
                        string product = gridMain.Rows[i].Cells["pname"].Value.ToString();
                        if (file.Contains(product) == false)
                        {
                            MessageBox.Show(product);
                        }
                    }
                }
            }
            else if (e.KeyCode == Keys.F2)
            {
                OpenFileDialog f = new OpenFileDialog();
                if (f.ShowDialog() == DialogResult.OK)
                {
                    List<string> file = getFile(f.FileName);

                    for (int j = 0; j < file.Count; j++)
                    {
                        string pName = file[j].ToString().Trim();
                        bool blnFound = false;
                        for (int i = 0; i < gridMain.Rows.Count - 1; i++)
                        {
                            string product = gridMain.Rows[i].Cells["pname"].Value.ToString().Trim();
                            if (product == pName)
                            {
                                blnFound = true;
                                break;
                            }
                        }
                        if (blnFound == false)
                        {
                            MessageBox.Show(pName);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads every line as UTF-8, blank lines included. Disposing the reader also closes the
        /// FileStream.
        /// </summary>
        private List<string> getFile(string file)
        {
            List<string> allProduct = new List<string>();

            FileStream fs = new FileStream(file, FileMode.Open, FileAccess.Read);
            using (StreamReader sr = new StreamReader(fs, System.Text.Encoding.UTF8))
            {
                string line;

                while ((line = sr.ReadLine()) != null)
                {
                    allProduct.Add(line);

                }
            }

            return allProduct;
        }

        /// <summary>
        /// Focus is set again once the form is visible. The earlier calls in the constructor and
        /// Load run before the form is shown.
        /// </summary>
        private void fmOpeingValuation_Shown(object sender, EventArgs e)
        {
            txtCompany.Focus();
        }
    }
}
