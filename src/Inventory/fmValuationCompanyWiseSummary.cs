/*
 * Shows each manufacturer's total stock value on a chosen date, valued at landing rate or at the
 * without-tax rate. The constructor adds overlay panels (firm picker, wait, paper size, export)
 * and wires the report buttons. Show runs fillGrid, which sets filters on the data-access objects
 * and stores their tables in objExt. It then asks objExt for each product's opening quantity and
 * rate, groups the products by manufacturer, fills the grid and sets the total. Print and PDF both
 * call setValueToPrintClass first, copying the date, firm, paper size, total and grid rows into
 * objPrint.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.CustomControl;
using GstBilling.GridClass;
using GstBilling.UserCustomControl;
using GstBilling.Printing.Inventory;
using GstBilling.UcDisplay;
using GstBilling.EntryStaticMember;
using GstBilling.UcCommon;
using GstBilling.CustomBindControl;

namespace GstBilling.Inventory
{
    public partial class fmValuationCompanyWiseSummary : Form
    {
        /// <summary>
        /// Data-access objects kept as fields; fillGrid sets their filter properties before each
        /// query, so values from an earlier Show stay set until overwritten.
        /// </summary>
        DbClass.DPT objDpt = new DbClass.DPT();
        DbClass.RPT objRpt = new DbClass.RPT();
        DbClass.SPT objSpt = new DbClass.SPT();
        DbClass.PPT objPpt = new DbClass.PPT();
        DbClass.PMS objPms = new DbClass.PMS();
        /// <summary>
        /// Receives the date, firm, paper size, total text and a copy of the grid in
        /// setValueToPrintClass before any print or PDF output.
        /// </summary>
        clsValuationCompanyWiseSummaryPrint objPrint = new clsValuationCompanyWiseSummaryPrint();
        /// <summary>
        /// Holds the tables loaded in fillGrid and answers per-product quantity and rate queries
        /// for the PMS_ID set on it.
        /// </summary>
        clsValuationAsOnDateExt objExt = new clsValuationAsOnDateExt();
        /// <summary>
        /// Overlay panels created in the constructor, centred on the form and hidden until a button
        /// shows them.
        /// </summary>
        ucWaitPanel pnlWait;
        ucFormHeaderPanel ucHeader;
        ucFirmSelectSingle pnlFirmList;
        ucPaperSize pnlPaperSize;
        ucExport pnlExport;

        /// <summary>
        /// Null when no firm type applies; it is passed as is to objExt and through
        /// GetValueOrDefault to objPpt.
        /// </summary>
        char? F_STTYPE = null;
        /// <summary>
        /// Firm id used by queries and printing, set either here in the constructor for a single
        /// firm or by the firm picker.
        /// </summary>
        int BNAME_ID;

        public fmValuationCompanyWiseSummary()
        {
            InitializeComponent();
            //for header panel
            ucHeader = new ucFormHeaderPanel();
            this.Controls.Add(ucHeader);
            ucHeader.LblTitle.Text = "Valuation As On Date";

            //for my firm select
            if (clsStaticMember.dtFirmMain.Rows.Count > 1)
            {
                // With more than one firm, a picker overlay opens first; Load disables the rest of
                // the form until pnlFirmList_onItemSelect enables it again.
                pnlFirmList = new ucFirmSelectSingle();
                pnlFirmList.IsMultiFirm = true;
                // Centred from the form size at this point, e.g. a 1016-wide form and a 300-wide
                // panel give x = (1016 - 300) / 2 = 358.
                pnlFirmList.Location = new Point((this.Width - pnlFirmList.Width) / 2, (this.Height - pnlFirmList.Height) / 2);
                this.Controls.Add(pnlFirmList);
                pnlFirmList.Show();
                pnlFirmList.BringToFront();
                pnlFirmList.onItemSelect += new EventHandler(pnlFirmList_onItemSelect);
            }
            else
            {
                // With only one firm, its id and type are read directly and no picker is shown.
                BNAME_ID = clsStaticMember.getFirmIdSingleCompany();
                F_STTYPE = clsStaticMember.getFirmSttype(BNAME_ID);
                dtDate.Focus();
            }

            //for wait panel
            pnlWait = new ucWaitPanel();
            pnlWait.Location = new Point((this.Width - pnlWait.Width) / 2, (this.Height - pnlWait.Height) / 2);
            this.Controls.Add(pnlWait);
            pnlWait.Hide();

            //for papersize panel
            pnlPaperSize = new ucPaperSize();
            pnlPaperSize.Location = new Point((this.Width - pnlPaperSize.Width) / 2, (this.Height - pnlPaperSize.Height) / 2);
            this.Controls.Add(pnlPaperSize);
            pnlPaperSize.Hide();
            pnlPaperSize.Btn6Inch.Click += new EventHandler(Btn6Inch_Click);
            pnlPaperSize.Btn8Inch.Click += new EventHandler(Btn8Inch_Click);
            pnlPaperSize.Btn12Inch.Click += new EventHandler(Btn12Inch_Click);

            //for export panel
            pnlExport = new ucExport();
            pnlExport.IsNotExcel = true;
            pnlExport.Location = new Point((this.Width - pnlExport.Width) / 2, (this.Height - pnlExport.Height) / 2);
            this.Controls.Add(pnlExport);
            pnlExport.Hide();
            pnlExport.BtnExcel.Click += new EventHandler(BtnExcel_Click);
            pnlExport.BtnPdf.Click += new EventHandler(BtnPdf_Click);

            //for report button
            pnlReportBtn.BtnShow.Click += new EventHandler(BtnShow_Click);
            pnlReportBtn.BtnClose.Click += new EventHandler(BtnClose_Click);
            pnlReportBtn.BtnPrint.Click += new EventHandler(BtnPrint_Click);
            pnlReportBtn.BtnExport.Click += new EventHandler(BtnExport_Click);
        }

        void BtnExport_Click(object sender, EventArgs e)
        {
            pnlExport.Show();
            pnlExport.BringToFront();
            pnlExport.BtnExcel.Focus();
        }

        void BtnPdf_Click(object sender, EventArgs e)
        {
            // Export runs only when the grid has rows, and the PDF always uses the 12-inch layout.
            if (gridMain.Rows.Count > 0)
            {
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.Filter = clsFileFilter.PdfFile;
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    // The print object is filled first so genratePrn works on the current date,
                    // grid and total.
                    setValueToPrintClass(12);
                    clsSaveFiles.savePdf(objPrint.genratePrn(),sfd.FileName);
                    pnlExport.Hide();
                    dtDate.Focus();
                }
            }
        }

        void BtnExcel_Click(object sender, EventArgs e)
        {
        }

        void BtnPrint_Click(object sender, EventArgs e)
        {
            // The paper size is asked only when there is data to print; each size button then does
            // the printing.
            if (gridMain.Rows.Count > 0)
            {
                pnlPaperSize.Show();
                pnlPaperSize.BringToFront();
                pnlPaperSize.Btn6Inch.Focus();
            }
        }

        /// <summary>
        /// Each paper-size button hides the panel, passes its size (12, 8 or 6) to the print
        /// object, prints and returns focus to the date.
        /// </summary>
        void Btn12Inch_Click(object sender, EventArgs e)
        {
            pnlPaperSize.Hide();
            setValueToPrintClass(12);
            objPrint.printToPrinter();
            dtDate.Focus();
        }

        void Btn8Inch_Click(object sender, EventArgs e)
        {
            pnlPaperSize.Hide();
            setValueToPrintClass(8);
            objPrint.printToPrinter();
            dtDate.Focus();
        }

        void Btn6Inch_Click(object sender, EventArgs e)
        {
            pnlPaperSize.Hide();
            setValueToPrintClass(6);
            objPrint.printToPrinter();
            dtDate.Focus();
        }

        private void setValueToPrintClass(int paperSize)
        {
            // Copies the current screen state: the grid is turned into a DataTable so output
            // matches the rows shown, and the total is passed as the label's text.
            objPrint.STDT = dtDate.Value;
            objPrint.BNAME_ID = BNAME_ID;
            objPrint.PAPER_SIZE = paperSize;
            objPrint.lblGrandTota = lblTotalAmt.Text.ToString();
            objPrint.dtData = clsDataTableWork.GetDataTableFromGrid(gridMain);
        }
        void BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        void BtnShow_Click(object sender, EventArgs e)
        {
            fillGrid();
        }

        void pnlFirmList_onItemSelect(object sender, EventArgs e)
        {
            // Appends the chosen firm name in brackets to the header title.
            ucHeader.LblTitle.Text = ucHeader.LblTitle.Text + " (" + pnlFirmList.FIRM_NAME + ")";
            F_STTYPE = pnlFirmList.F_STTYPE;
            BNAME_ID = pnlFirmList.BNAME_ID;
            // Id 0 clears the firm type, so queries receive null instead of the picker's value.
            if (BNAME_ID == 0)
            {
                F_STTYPE = null;
            }
            // Enables again the form that Load disabled while the picker was open.
            this.Enable(true);
            dtDate.Focus();
        }

        private void gridColumn()
        {
            // The names sl, mfdName and value are the keys fillGrid and the total calculation use.
            gridMain.Columns.Add("sl", "SL.");
            gridMain.Columns.Add("mfdName", "Company Name");
            gridMain.Columns.Add("value", "Value");

            clsGridDesign.GridDesignReportWithoudBorder_BigFont(gridMain, true);

            gridMain.ReadOnly = true;

            gridMain.Columns["sl"].Width = 60;
            gridMain.Columns["mfdName"].Width = 440;
            gridMain.Columns["value"].Width = 140;

            gridMain.Columns["sl"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["value"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            // N2 shows two decimals, e.g. 1234.5 appears as 1,234.50 under a culture using comma
            // grouping.
            gridMain.Columns["value"].DefaultCellStyle.Format = "N2";

           gridMain.DefaultCellStyle.BackColor = Color.Ivory;
        }
        private void fmValuationAsOnDate_Load(object sender, EventArgs e)
        {
            // The combo must be filled before fillGrid reads its SelectedIndex: index 0 means
            // landing rate, any other index means without-tax rate.
            new clsValuationTypeCombo().fillValuationType(cmbValuation);
            gridColumn();
            // While the picker is still open, only it stays usable until a firm is chosen.
            if (pnlFirmList != null && pnlFirmList.Visible)
            {
                this.Enable(false);
                pnlFirmList.Enable(true);
            }
            else
            {
                dtDate.Focus();
            }
        }

        void fillGrid()
        {
            try
            {
                objExt.BNAME_ID = BNAME_ID;
                objExt.F_STTYPE = F_STTYPE;

                #region active_qnt
                // Clears the F_MFD and F_EXUP filters before loading purchase quantities up to the
                // chosen date.
                objPpt.F_MFD = null;
                objPpt.F_EXUP = null;
                objPpt.F_RECDT = dtDate.Value.Date;
                objExt.dtPpt = objPpt.getAllPQNT_ByRecDt();
                objPpt.F_STTYPE = F_STTYPE.GetValueOrDefault();
                // Only the rate table for the chosen valuation type is loaded, matching the rate
                // read in the loop below.
                if (cmbValuation.SelectedIndex == 0)
                {
                    objExt.dtPptLanding = objPpt.getLanding_ByDate();
                }
                else
                {
                    objExt.dtPptWithoutTax = objPpt.getWithoutTax_ByDate();
                }

                // Four sale tables are loaded for the date: SQNT and FQNT quantities, each split
                // into replacement and normal/free entries.
                objSpt.M_ID = clsStaticMember.M_ID;
                objSpt.F_WHATTODO = clsSptEntryMember.F_WHATTODO_REPLACEMENT;
                objSpt.F_DATE = dtDate.Value.Date;
                objExt.dtSptSqntReplacemnt = objSpt.getAllSQNT_Repacement_ByDate();
                objExt.dtSptFqntReplacemnt = objSpt.getAllFQNT_Repacement_ByDate();
                objExt.dtSptSqntNormal = objSpt.getAllSQNT_NormalFree_ByDate();
                objExt.dtSptFqntNormal = objSpt.getAllFQNT_NormalFree_ByDate();

                objRpt.M_ID = clsStaticMember.M_ID;
                objRpt.F_DATE = dtDate.Value.Date;
                // Limits these entries to self breakage.
                objRpt.F_ENTRY = clsRptEntryMember.F_ENTRY_SELF_BREAKAGE;
                objExt.dtRpt = objRpt.getAllSQNT_ByDate();

                objDpt.M_ID = clsStaticMember.M_ID;
                objDpt.F_DATE = dtDate.Value.Date;
                objExt.dtDpt = objDpt.getAllPQNT_ByDate();
                #endregion
                

                // Old rows and total are cleared before rebuilding, so an empty result leaves a
                // blank grid and 0.00.
                lblTotalAmt.Text = "0.00";
                gridMain.Rows.Clear();
                DataTable dt = null;
                dt = objPpt.getAllProduct_StockValuation_CompanyWiseSummary();
                DataTable dtFinal = new DataTable();
                dtFinal.Columns.Add("MFD",typeof(string));
                dtFinal.Columns.Add("VAL",typeof(decimal));
                // The wait panel appears only when there are products to value; with none, a
                // message is shown instead.
                if (dt.Rows.Count > 0)
                {
                    pnlWait.Show();
                    pnlWait.BringToFront();
                    pnlWait.Refresh();

                    decimal val = 0;
                    decimal qnt = 0;

                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        DataRow drm = dt.Rows[i];
                        objExt.PMS_ID = Convert.ToInt32(drm["PMS_ID"]);
                        // Products whose opening quantity is zero or below are skipped, so they
                        // add nothing to their company.
                        qnt = objExt.getOpeingQnt();
                        if (qnt > 0)
                        {
                            DataRow drLast = dtFinal.NewRow();
                            drLast["MFD"] = drm["F_MFD"];
                            if (cmbValuation.SelectedIndex == 0)
                            {
                                val = objExt.getLandingRate();
                            }
                            else
                            {
                                val = objExt.getWithoutTaxRate();
                            }
                            // Value is rate times quantity, e.g. 10 units at 25.50 give 255.00.
                            drLast["VAL"] = val * qnt;
                            dtFinal.Rows.Add(drLast);
                        }
                    }
                    dtFinal.AcceptChanges();

                    if (dtFinal.Rows.Count > 0)
                    {
                        // Sums values per manufacturer, e.g. rows (A,100), (B,50), (A,30) become
                        // (A,130), (B,50). The row check is needed because CopyToDataTable throws
                        // on an empty sequence.
                        dtFinal = dtFinal.AsEnumerable().GroupBy(r => r.Field<string>("MFD")).Select(g =>
                                    {
                                        DataRow row = dtFinal.NewRow();

                                        row["MFD"] = g.Key;
                                        row["VAL"] = g.Sum(r => r.Field<decimal>("VAL"));
                                        return row;
                                    }).CopyToDataTable();
                    }

                    // Serial numbers start at 1 and follow group order, which is the order each
                    // manufacturer first appears in dtFinal.
                    for (int i = 0; i < dtFinal.Rows.Count; i++)
                    {
                        gridMain.Rows.Add();
                        DataGridViewRow dgvr = gridMain.Rows[gridMain.Rows.Count - 1];

                        dgvr.Cells["sl"].Value = i + 1;
                        dgvr.Cells["mfdName"].Value = dtFinal.Rows[i]["MFD"];
                        dgvr.Cells["value"].Value = dtFinal.Rows[i]["VAL"];
                    }
                    pnlWait.Hide();

                    // The total is summed from the grid's value column and shown with two
                    // decimals, e.g. 130 and 50 give 180.00.
                    lblTotalAmt.Text = clsGridCalculation.ColumnValue(gridMain, "value").ToString("0.00");

                }
                else
                {
                    this.ShowMessage("No Record Found...");
                }
            }
            catch (Exception ex)
            {
                // Any failure in loading or building is shown as the full exception text.
                MessageBox.Show(ex.ToString());
            }
        }

        private void fmValuationAsOnDate_KeyDown(object sender, KeyEventArgs e)
        {
         
        }

        /// <summary>
        /// Focus requests made before the form is visible do not take effect, so the date gets
        /// focus again once the form is shown.
        /// </summary>
        private void fmValuationAsOnDate_Shown(object sender, EventArgs e)
        {
            dtDate.Focus();
        }
    }
}
