/*
 * Builds a per-product stock report for one chosen date, showing opening quantity, sale, breakage
 * plus purchase return, and closing quantity. The constructor adds overlay panels for firm choice,
 * waiting, paper size and export, and wires the report buttons to them. fillGrid loads date-scoped
 * tables from the DPT, RPT, SPT and PPT objects into objExt, then asks objExt for each product's
 * quantities and fills gridMain. Printing and both exports read rows back from gridMain rather
 * than querying again, so they reflect the last Show. BNAME_ID and F_STTYPE hold the chosen firm
 * and are shared by filling, printing and exporting.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GstBilling.DbClass;
using GstBilling.UserCustomControl;
using GstBilling.AppClass;
using GstBilling.Printing.Inventory;
using GstBilling.CSV.Inventory;
using GstBilling.EntryStaticMember;
namespace GstBilling.Inventory
{
    public class fmUptoDateStockPosition : Form
    {
        /// <summary>
        /// objExt keeps both the filter inputs and the loaded tables; its quantity getters rely on
        /// fillGrid having set all of them first.
        /// </summary>
        clsUptoDateStockPositionExt objExt = new clsUptoDateStockPositionExt();
        DPT objDpt = new DPT();
        RPT objRpt = new RPT();
        SPT objSpt = new SPT();
        PPT objPpt = new PPT();
        PMS objPms = new PMS();
        #region - Constructor -

        public fmUptoDateStockPosition()
        {
            InitializeComponent();
            new clsAutoComplete().ProductCompany(txtCompany);
            ucHeader = new ucFormHeaderPanel();
            this.Controls.Add(ucHeader);
            ucHeader.LblTitle.Text = "Upto Date Stock Position";
            // With more than one firm row, a firm must be picked before use: the selector is shown
            // here and the Load handler disables the rest of the form until a firm is selected.
            if (clsStaticMember.dtFirmMain.Rows.Count > 1)
            {
                pnlFirmList = new GstBilling.UserCustomControl.ucFirmSelectSingle();
                pnlFirmList.IsMultiFirm = true;
                // Overlays are centred using the form size at construction time and are added
                // after InitializeComponent so they sit above the designer controls.
                pnlFirmList.Location = new Point((this.Width - pnlFirmList.Width) / 2, (this.Height - pnlFirmList.Height) / 2);
                this.Controls.Add(pnlFirmList);
                pnlFirmList.Show(); pnlFirmList.BringToFront();
                pnlFirmList.onItemSelect += new EventHandler(pnlFirmList_onItemSelect);
            }
            else
            {
                BNAME_ID =clsStaticMember.getFirmIdSingleCompany();
                F_STTYPE = clsStaticMember.getFirmSttype(BNAME_ID);
                dtDate.Focus();
            }
            pnlWait = new GstBilling.UcDisplay.ucWaitPanel();
            pnlWait.Location = new Point((this.Width - pnlWait.Width) / 2, (this.Height - pnlWait.Height) / 2);
            this.Controls.Add(pnlWait);
            pnlWait.Hide();

            pnlPaperSize = new GstBilling.UcCommon.ucPaperSize();
            pnlPaperSize.Location = new Point((this.Width - pnlPaperSize.Width) / 2, (this.Height - pnlPaperSize.Height) / 2);
            this.Controls.Add(pnlPaperSize);
            pnlPaperSize.Hide();
            pnlPaperSize.Btn6Inch.Click += new EventHandler(Btn6Inch_Click);
            pnlPaperSize.Btn8Inch.Click += new EventHandler(Btn8Inch_Click);
            pnlPaperSize.Btn12Inch.Click += new EventHandler(Btn12Inch_Click);

            pnlExport = new GstBilling.UcCommon.ucExport();
            pnlExport.Location = new System.Drawing.Point((this.Width - pnlExport.Width) / 2, (this.Height - pnlExport.Height) / 2);
            this.Controls.Add(pnlExport);
            pnlExport.Hide();
            pnlExport.BtnExcel.Click += new EventHandler(BtnExcel_Click);
            pnlExport.BtnPdf.Click += new EventHandler(BtnPdf_Click);

            // pnlReportBtn is created in InitializeComponent, so this wiring must come after that
            // call.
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

        /// <summary>
        /// The PDF is always laid out at paper size 12 and holds whatever rows the grid currently
        /// shows.
        /// </summary>
        void BtnPdf_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlgSF = new SaveFileDialog();
            dlgSF.Filter = "PDF File (.PDF)|*.PDF";
            if (dlgSF.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                clsUptoDateStockPositionPrint objPrint = new clsUptoDateStockPositionPrint();
                objPrint.STDT = dtDate.Value;
                objPrint.COMPANY = txtCompany.Text;
                objPrint.BNAME_ID = BNAME_ID;
                objPrint.PAPER_SIZE = 12;
                objPrint.dtData = clsDataTableWork.GetDataTableFromGrid(gridMain);
                clsSaveFiles.savePdf(objPrint.genratePrn(), dlgSF.FileName);
                pnlExport.Hide();
                dtDate.Focus();
            }
        }

        /// <summary>
        /// Excel export takes its data from the grid, so it matches the last Show, including the
        /// active filter.
        /// </summary>
        void BtnExcel_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlgSF = new SaveFileDialog();
            dlgSF.Filter = "Excel File (.xlsx)|*.xlsx";
            if (dlgSF.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                clsUptoDateStockPositionCsv objCsv = new clsUptoDateStockPositionCsv();
                objCsv.STDT = dtDate.Value;
                objCsv.COMPANY = txtCompany.Text;
                objCsv.BNAME_ID = BNAME_ID;
                objCsv.dtData = clsDataTableWork.GetDataTableFromGrid(gridMain);
                clsSaveFiles.saveExcel(objCsv.genrateCsv(), dlgSF.FileName);
                pnlExport.Hide();
                dtDate.Focus();
            }
        }

        /// <summary>
        /// Printing takes two steps: this shows the paper size panel, and one of its three buttons
        /// hides it and calls printBill with 6, 8 or 12.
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
            dtDate.Focus();
        }

        void Btn8Inch_Click(object sender, EventArgs e)
        {
            pnlPaperSize.Hide();
            printBill(8);
            dtDate.Focus();
        }

        void Btn6Inch_Click(object sender, EventArgs e)
        {
            pnlPaperSize.Hide();
            printBill(6);
            dtDate.Focus();
        }

        void BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        void BtnShow_Click(object sender, EventArgs e)
        {
            fillGrid();
        }
        #endregion
        #region - Process Function -
        /// <summary>
        /// The firm name is appended to the title. A firm id of 0 leaves F_STTYPE null, and that
        /// null is what fillGrid passes to objExt.
        /// </summary>
        void pnlFirmList_onItemSelect(object sender, EventArgs e)
        {
            ucHeader.LblTitle.Text = ucHeader.LblTitle.Text + " (" + pnlFirmList.FIRM_NAME + ")";
            F_STTYPE = pnlFirmList.F_STTYPE;
            BNAME_ID = pnlFirmList.BNAME_ID;
            if (BNAME_ID == 0)
            {
                F_STTYPE = null;
            }
            // Re-enables the form, which the Load handler disabled while the selector was open.
            this.Enable(true);
            dtDate.Focus();
        }
        /// <summary>
        /// Sends the grid's current rows to the printer at the given paper size, with the date,
        /// company text and firm id as header data.
        /// </summary>
        private void printBill(int paperSize)
        {
            clsUptoDateStockPositionPrint objPrint = new clsUptoDateStockPositionPrint();
            objPrint.STDT = dtDate.Value;
            objPrint.COMPANY = txtCompany.Text;
            objPrint.BNAME_ID = BNAME_ID;
            objPrint.PAPER_SIZE = paperSize;
            objPrint.dtData = clsDataTableWork.GetDataTableFromGrid(gridMain);
            objPrint.printToPrinter();
        }
        #endregion
        #region - Event Handler -
        private void fmUptoDateStockPosition_Load(object sender, EventArgs e)
        {
            // Index 0 is "Balance Product". The item order set in InitializeComponent fixes the
            // indices fillGrid tests: 0 balance, 1 zero, 2 all.
            cmbType.SelectedIndex = 0;
            objExt.gridColumn(gridMain);
            // pnlFirmList stays null when only one firm exists, so the null check comes first.
            if (pnlFirmList != null && pnlFirmList.Visible == true)
            {
                this.Enable(false);
                pnlFirmList.Enable(true);
            }
            else
            {
                dtDate.Focus();
            }
        }
        private void fillGrid()
        {
            objExt.BNAME_ID = BNAME_ID;
            objExt.F_STTYPE = F_STTYPE;
            // .Date strips the time part, so every query below is keyed on the same calendar day.
            objExt.STDT = dtDate.Value.Date;

            objPpt.F_RECDT = dtDate.Value.Date;
            // Each table is loaded once per Show, and the per-product getters in the loop then
            // work from these cached tables.
            objExt.dtPpt = objPpt.getAllPQNT_ByRecDt();

            objSpt.M_ID = clsStaticMember.M_ID;
            // Replacement and normal/free quantities are loaded into separate tables, each with S
            // and F quantity variants.
            objSpt.F_WHATTODO =clsSptEntryMember.F_WHATTODO_REPLACEMENT;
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

            // The grid is cleared before refilling, so serial numbers restart at 1 on each Show.
            gridMain.Rows.Clear();
            DataTable dtProduct=null;
            // An empty company box loads every product; otherwise the list is filtered by F_MFD
            // set to the typed text.
            if (string.IsNullOrEmpty(txtCompany.Text))
            {
                dtProduct = objPms.getProductListAll();
            }
            else
            {
                 objPms.F_MFD=txtCompany.Text;
                 dtProduct = objPms.getProductListAll_By_Compnay();
            }

            // With no products, the grid stays empty and a message is shown instead.
            if(dtProduct.Rows.Count>0)
            {
                pnlWait.Show();
                pnlWait.BringToFront();
                // Refresh paints the wait panel now, because the loop below runs on the UI thread
                // and blocks repainting until it ends.
                pnlWait.Refresh();
                decimal openingQnt = 0;
                decimal saleQnt = 0;
                decimal breakageQnt = 0;
                decimal returnQnt = 0;
                for (int iLoop = 0; iLoop < dtProduct.Rows.Count; iLoop++)
                {
                    DataRow drRow = dtProduct.Rows[iLoop];
                    objExt.PMS_ID = Convert.ToInt32(drRow["ID"]);

                    openingQnt = objExt.getOpeingQnt();
                    
                    // In Balance mode, a product with zero opening quantity is skipped before the
                    // other three getters run.
                    if (!(cmbType.SelectedIndex == 0 && openingQnt == 0))
                    {
                        saleQnt = objExt.getSaleQnt();
                        breakageQnt = objExt.getBreakageQnt();
                        returnQnt = objExt.getPurchaseReturnQnt();
                        // Closing stock is opening minus sale, breakage and purchase return; for
                        // example, 50 − 20 − 3 − 2 gives 25.
                        decimal CloseCock = openingQnt - saleQnt - breakageQnt - returnQnt;

                        // Balance mode drops closing values of zero or less, so negatives are
                        // hidden too. Zero mode keeps only an exact 0, and All mode keeps every
                        // row.
                        if (cmbType.SelectedIndex == 0 && CloseCock <= 0)
                        {
                            continue;
                        }
                        else if (cmbType.SelectedIndex == 1 && CloseCock != 0)
                        {
                            continue;
                        }


                        gridMain.Rows.Add();
                        DataGridViewRow dgvRow = gridMain.Rows[gridMain.Rows.Count - 1];
                        // Rows.Count after Add gives 1-based numbering of the rows actually shown,
                        // not of the product list position.
                        dgvRow.Cells["sl"].Value = gridMain.Rows.Count;
                        dgvRow.Cells["pname"].Value = drRow["P_NAME"];
                        dgvRow.Cells["pack"].Value = drRow["P_PACKING"];
                        dgvRow.Cells["op"].Value = openingQnt;
                        dgvRow.Cells["sale"].Value = saleQnt;
                        // The grid has one column for breakage and purchase return together; the
                        // print and export classes see only this sum.
                        dgvRow.Cells["brk"].Value = breakageQnt+returnQnt;
                        dgvRow.Cells["close"].Value = CloseCock;
                        // In All mode, rows with positive closing stock are tinted LightCyan to
                        // stand out from zero and negative rows.
                        if (cmbType.SelectedIndex == 2 && CloseCock > 0)
                        {

                            dgvRow.DefaultCellStyle.BackColor = System.Drawing.Color.LightCyan;
                        }
                    }
                }
                pnlWait.Hide();
            }
            else
            {
                this.ShowMessage("No Record Found.");
            }
        }

        /// <summary>
        /// Escape closes the topmost overlay first (export, then paper size) and closes the form
        /// only when neither is open. KeyPreview lets the form see the key before the focused
        /// control.
        /// </summary>
        private void fmUptoDateStockPosition_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (pnlExport.Visible)
                {
                    pnlExport.Hide();
                    dtDate.Focus();
                }
                else if (pnlPaperSize.Visible)
                {
                    pnlPaperSize.Hide();
                    dtDate.Focus();
                }
                else
                {
                    Close();
                }
            }

        }
        private void fmUptoDateStockPosition_Shown(object sender, EventArgs e)
        {
            dtDate.Focus();
        }
        #endregion

        #region Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Disposes the designer component container when disposing; the base class disposes child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private DataGridView gridMain;
        private Panel pnlHead2;
        private GstBilling.UserCustomControl.ucReportButton pnlReportBtn;
        private GstBilling.CustomControl.MaskedDate dtDate;
        private Label label2;
        private GstBilling.CustomControl.AlfaCharTxtBox txtCompany;
        private Label label1;
        private GstBilling.CustomControl.CustomComboBox cmbType;
        private Label label3;
        private GstBilling.UcDisplay.ucWaitPanel pnlWait;
        private GstBilling.UserCustomControl.ucFormHeaderPanel ucHeader;
        private GstBilling.UserCustomControl.ucFirmSelectSingle pnlFirmList;
        private GstBilling.UcCommon.ucPaperSize pnlPaperSize;
        private GstBilling.UcCommon.ucExport pnlExport;
        /// <summary>
        /// F_STTYPE stays null until a firm is chosen and is passed to objExt unchanged; BNAME_ID
        /// is 0 until a firm is set.
        /// </summary>
        private char? F_STTYPE=null;
        private int BNAME_ID = 0;


        /// <summary>
        /// The designer layout defines cmbType's item order, which fillGrid relies on for its index
        /// checks, limits dtDate to a fixed range, and sets KeyPreview for the Escape handling.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridMain = new System.Windows.Forms.DataGridView();
            this.pnlHead2 = new System.Windows.Forms.Panel();
            this.cmbType = new GstBilling.CustomControl.CustomComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtCompany = new GstBilling.CustomControl.AlfaCharTxtBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlReportBtn = new GstBilling.UserCustomControl.ucReportButton();
            this.dtDate = new GstBilling.CustomControl.MaskedDate();
            this.label2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).BeginInit();
            this.pnlHead2.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridMain
            // 
            this.gridMain.AllowUserToAddRows = false;
            this.gridMain.AllowUserToDeleteRows = false;
            this.gridMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridMain.Location = new System.Drawing.Point(3, 80);
            this.gridMain.Name = "gridMain";
            this.gridMain.Size = new System.Drawing.Size(1010, 557);
            this.gridMain.TabIndex = 1;

            // 
            // pnlHead2
            // 
            this.pnlHead2.BackColor = System.Drawing.SystemColors.Info;
            this.pnlHead2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlHead2.Controls.Add(this.cmbType);
            this.pnlHead2.Controls.Add(this.label3);
            this.pnlHead2.Controls.Add(this.txtCompany);
            this.pnlHead2.Controls.Add(this.label1);
            this.pnlHead2.Controls.Add(this.pnlReportBtn);
            this.pnlHead2.Controls.Add(this.dtDate);
            this.pnlHead2.Controls.Add(this.label2);
            this.pnlHead2.Font = new System.Drawing.Font("Verdana", 10.5F);
            this.pnlHead2.Location = new System.Drawing.Point(3, 38);
            this.pnlHead2.Name = "pnlHead2";
            this.pnlHead2.Size = new System.Drawing.Size(1010, 38);
            this.pnlHead2.TabIndex = 0;
            // 
            // cmbType
            // 
            this.cmbType.BackColor = System.Drawing.Color.Yellow;
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.cmbType.FormattingEnabled = true;
            this.cmbType.Items.AddRange(new object[] {
            "Balance Product",
            "Zero",
            "All Product"});
            this.cmbType.Location = new System.Drawing.Point(468, 6);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(151, 26);
            this.cmbType.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(393, 10);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(72, 17);
            this.label3.TabIndex = 28;
            this.label3.Text = "Choose :";
            // 
            // txtCompany
            // 
            this.txtCompany.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCompany.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.txtCompany.IsRequired = false;
            this.txtCompany.Location = new System.Drawing.Point(282, 6);
            this.txtCompany.MaxLength = 100;
            this.txtCompany.Name = "txtCompany";
            this.txtCompany.Size = new System.Drawing.Size(90, 26);
            this.txtCompany.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 10.5F);
            this.label1.Location = new System.Drawing.Point(193, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(85, 17);
            this.label1.TabIndex = 26;
            this.label1.Text = "Company :";
            // 
            // pnlReportBtn
            // 
            this.pnlReportBtn.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlReportBtn.BackColor = System.Drawing.Color.Transparent;
            this.pnlReportBtn.Font = new System.Drawing.Font("Verdana", 10.5F);
            this.pnlReportBtn.Location = new System.Drawing.Point(602, 1);
            this.pnlReportBtn.Name = "pnlReportBtn";
            this.pnlReportBtn.Size = new System.Drawing.Size(404, 34);
            this.pnlReportBtn.TabIndex = 3;
            // 
            // dtDate
            // 
            this.dtDate.CustomFormat = "dd/MM/yyyy";
            this.dtDate.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.dtDate.IsMaxMin = true;
            this.dtDate.Location = new System.Drawing.Point(59, 6);
            this.dtDate.MaxDate = new System.DateTime(2050, 1, 1, 0, 0, 0, 0);
            this.dtDate.MinDate = new System.DateTime(2020, 1, 1, 0, 0, 0, 0);
            this.dtDate.Name = "dtDate";
            this.dtDate.Size = new System.Drawing.Size(130, 26);
            this.dtDate.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(52, 17);
            this.label2.TabIndex = 1;
            this.label2.Text = "Date :";
            // 
            // fmUptoDateStockPosition
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(1016, 640);
            this.ControlBox = false;
            this.Controls.Add(this.gridMain);
            this.Controls.Add(this.pnlHead2);
            this.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "fmUptoDateStockPosition";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Upto Date Stock Position";
            this.Load += new System.EventHandler(this.fmUptoDateStockPosition_Load);
            this.Shown += new System.EventHandler(this.fmUptoDateStockPosition_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fmUptoDateStockPosition_KeyDown);

            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).EndInit();
            this.pnlHead2.ResumeLayout(false);
            this.pnlHead2.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
