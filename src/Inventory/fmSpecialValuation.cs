/*
 * Builds a special valuation report for one firm, in which each product's closing stock is drawn
 * at random and then topped up until the report's value passes a target amount. The constructor
 * either takes the only firm directly or shows a firm picker that keeps the form disabled until a
 * firm is chosen. Pressing Show checks the amount and item count, then fillGrid loads rate tables,
 * fills one row per product and appends a grand total row. Print and PDF export both copy the
 * grid, the date, the firm and the last row's value into clsSpecialValuationPrint before it
 * renders.
 */
using GstBilling.AppClass;
using GstBilling.CustomBindControl;
using GstBilling.CustomControl;
using GstBilling.DbClass;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using GstBilling.Printing.Inventory;
using GstBilling.GridClass;
using GstBilling.UcDisplay;
using GstBilling.UserCustomControl;

namespace GstBilling.Inventory
{
    public class fmSpecialValuation : Form
    {
        private IContainer components = null;
        private DataGridView gridMain;
        private Panel pnlHead2;
        private CustomComboBox cmbValuation;
        private Label label3;
        private ucReportButton pnlReportBtn;
        private MaskedDate dtDate;
        private Label label2;
        private CustomComboBox cmbGst;
        private Label label5;
        private IntTextBox txtItemCount;
        private DecimalTxtBox txtAmount;
        private Label label4;
        private Label label1;
        private ucWaitPanel pnlWait;
        private ucFormHeaderPanel ucHeader;
        private ucFirmSelectSingle pnlFirmList;
        private UcCommon.ucPaperSize pnlPaperSize;
        private UcCommon.ucExport pnlExport;
        /// <summary>
        /// Firm type and id for the report, set either from the single firm at construction or by
        /// the firm picker; the id is 0 and the type null when the picker returns no firm.
        /// </summary>
        private char? F_STTYPE;
        private int BNAME_ID;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout; the header panel, wait panel, paper size and export panels are created
        /// in the constructor instead, so they sit on top of these controls.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridMain = new DataGridView();
            this.pnlHead2 = new Panel();
            this.label4 = new Label();
            this.label1 = new Label();
            this.txtItemCount = new IntTextBox();
            this.txtAmount = new DecimalTxtBox();
            this.cmbGst = new CustomComboBox();
            this.label5 = new Label();
            this.pnlReportBtn = new ucReportButton();
            this.cmbValuation = new CustomComboBox();
            this.label3 = new Label();
            this.dtDate = new MaskedDate();
            this.label2 = new Label();
            ((ISupportInitialize)(this.gridMain)).BeginInit();
            this.pnlHead2.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridMain
            // 
            this.gridMain.AllowUserToAddRows = false;
            this.gridMain.AllowUserToDeleteRows = false;
            this.gridMain.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridMain.Location = new Point(3, 118);
            this.gridMain.Name = "gridMain";
            this.gridMain.Size = new Size(1010, 515);
            this.gridMain.TabIndex = 1;
            this.gridMain.KeyDown += new KeyEventHandler(this.gridMain_KeyDown);
            // 
            // pnlHead2
            // 
            this.pnlHead2.BackColor = SystemColors.Info;
            this.pnlHead2.BorderStyle = BorderStyle.FixedSingle;
            this.pnlHead2.Controls.Add(this.label4);
            this.pnlHead2.Controls.Add(this.label1);
            this.pnlHead2.Controls.Add(this.txtItemCount);
            this.pnlHead2.Controls.Add(this.txtAmount);
            this.pnlHead2.Controls.Add(this.cmbGst);
            this.pnlHead2.Controls.Add(this.label5);
            this.pnlHead2.Controls.Add(this.pnlReportBtn);
            this.pnlHead2.Controls.Add(this.cmbValuation);
            this.pnlHead2.Controls.Add(this.label3);
            this.pnlHead2.Controls.Add(this.dtDate);
            this.pnlHead2.Controls.Add(this.label2);
            this.pnlHead2.Font = new Font("Verdana", 10.5f);
            this.pnlHead2.Location = new Point(3, 34);
            this.pnlHead2.Name = "pnlHead2";
            this.pnlHead2.Size = new Size(1010, 78);
            this.pnlHead2.TabIndex = 0;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(445, 10);
            this.label4.Name = "label4";
            this.label4.Size = new Size(59, 17);
            this.label4.TabIndex = 36;
            this.label4.Text = "Items :";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(216, 10);
            this.label1.Name = "label1";
            this.label1.Size = new Size(75, 17);
            this.label1.TabIndex = 35;
            this.label1.Text = "Amount :";
            // 
            // txtItemCount
            // 
            this.txtItemCount.BorderStyle = BorderStyle.FixedSingle;
            this.txtItemCount.IsRequired = true;
            this.txtItemCount.Location = new Point(507, 6);
            this.txtItemCount.MaxLength = 10;
            this.txtItemCount.Name = "txtItemCount";
            this.txtItemCount.ShortcutsEnabled = false;
            this.txtItemCount.Size = new Size(100, 25);
            this.txtItemCount.TabIndex = 2;
            this.txtItemCount.KeyDown += new KeyEventHandler(this.txtItemCount_KeyDown);
            this.txtItemCount.Enter += new EventHandler(this.txtItemCount_Enter);
            // 
            // txtAmount
            // 
            this.txtAmount.BorderStyle = BorderStyle.FixedSingle;
            this.txtAmount.IsDefaultZero = true;
            this.txtAmount.IsNegativeOrPositive = false;
            this.txtAmount.IsRequired = true;
            this.txtAmount.Location = new Point(295, 6);
            this.txtAmount.MaxLength = 12;
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.ShortcutsEnabled = false;
            this.txtAmount.Size = new Size(126, 25);
            this.txtAmount.TabIndex = 1;
            // 
            // cmbGst
            // 
            this.cmbGst.BackColor = Color.Yellow;
            this.cmbGst.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbGst.Font = new Font("Verdana", 11.25f, FontStyle.Bold);
            this.cmbGst.FormattingEnabled = true;
            this.cmbGst.Location = new Point(908, 6);
            this.cmbGst.Name = "cmbGst";
            this.cmbGst.Size = new Size(93, 26);
            this.cmbGst.TabIndex = 4;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(856, 10);
            this.label5.Name = "label5";
            this.label5.Size = new Size(49, 17);
            this.label5.TabIndex = 32;
            this.label5.Text = "GST :";
            // 
            // pnlReportBtn
            // 
            this.pnlReportBtn.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.pnlReportBtn.BackColor = Color.Transparent;
            this.pnlReportBtn.Font = new Font("Verdana", 10.5f);
            this.pnlReportBtn.Location = new Point(354, 39);
            this.pnlReportBtn.Name = "pnlReportBtn";
            this.pnlReportBtn.Size = new Size(301, 34);
            this.pnlReportBtn.TabIndex = 5;
            // 
            // cmbValuation
            // 
            this.cmbValuation.BackColor = Color.Yellow;
            this.cmbValuation.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbValuation.Font = new Font("Verdana", 11.25f, FontStyle.Bold);
            this.cmbValuation.FormattingEnabled = true;
            this.cmbValuation.Location = new Point(741, 6);
            this.cmbValuation.Name = "cmbValuation";
            this.cmbValuation.Size = new Size(98, 26);
            this.cmbValuation.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(628, 10);
            this.label3.Name = "label3";
            this.label3.Size = new Size(109, 17);
            this.label3.TabIndex = 28;
            this.label3.Text = "Valuation On :";
            // 
            // dtDate
            // 
            this.dtDate.BorderStyle = BorderStyle.FixedSingle;
            this.dtDate.CustomFormat = "dd/MM/yyyy";
            this.dtDate.Font = new Font("Verdana", 11.25f, FontStyle.Bold);
            this.dtDate.IsMaxMin = true;
            this.dtDate.Location = new Point(63, 6);
            this.dtDate.Mask = "00/00/0000";
            this.dtDate.MaxDate = new DateTime(2018, 1, 1, 0, 0, 0, 0);
            this.dtDate.MinDate = new DateTime(2018, 1, 1, 0, 0, 0, 0);
            this.dtDate.Name = "dtDate";
            this.dtDate.Size = new Size(130, 26);
            this.dtDate.TabIndex = 0;
            this.dtDate.Text = "01012018";
            this.dtDate.Value = new DateTime(2018, 1, 1, 0, 0, 0, 0);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(7, 10);
            this.label2.Name = "label2";
            this.label2.Size = new Size(52, 17);
            this.label2.TabIndex = 1;
            this.label2.Text = "Date :";
            // 
            // fmSpecialValuation
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.WhiteSmoke;
            this.ClientSize = new Size(1016, 640);
            this.ControlBox = false;
            this.Controls.Add(this.gridMain);
            this.Controls.Add(this.pnlHead2);
            this.Font = new Font("Verdana", 11.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "fmSpecialValuation";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Special Valuation";
            this.Load += new EventHandler(this.fmValuationAsOnDate_Load);
            this.Shown += new EventHandler(this.fmValuationAsOnDate_Shown);
            this.KeyDown += new KeyEventHandler(this.fmValuationAsOnDate_KeyDown);
            ((ISupportInitialize)(this.gridMain)).EndInit();
            this.pnlHead2.ResumeLayout(false);
            this.pnlHead2.PerformLayout();
            this.ResumeLayout(false);
        }

        public fmSpecialValuation()
        {
            InitializeComponent();
            ucHeader = new ucFormHeaderPanel();
            Controls.Add(ucHeader);
            ucHeader.LblTitle.Text = "Special Valuation";

            // With more than one firm row, a picker is shown and the firm fields stay unset until
            // pnlFirmList_onItemSelect runs; with one firm they are filled right here.
            if (clsStaticMember.dtFirmMain.Rows.Count > 1)
            {
                pnlFirmList = new ucFirmSelectSingle();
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
                dtDate.Focus();
            }

            // The overlay panels are centred on the form's current size, so they must be
            // positioned after InitializeComponent has set the client size.
            pnlWait = new ucWaitPanel();
            pnlWait.Location = new Point((Width - pnlWait.Width) / 2, (Height - pnlWait.Height) / 2);
            Controls.Add(pnlWait);
            pnlWait.Hide();

            pnlPaperSize = new UcCommon.ucPaperSize();
            pnlPaperSize.Location = new Point((Width - pnlPaperSize.Width) / 2, (Height - pnlPaperSize.Height) / 2);
            Controls.Add(pnlPaperSize);
            pnlPaperSize.Hide();
            pnlPaperSize.Btn6Inch.Click += Btn6Inch_Click;
            pnlPaperSize.Btn8Inch.Click += Btn8Inch_Click;
            pnlPaperSize.Btn12Inch.Click += Btn12Inch_Click;

            pnlExport = new UcCommon.ucExport();
            pnlExport.IsNotExcel = true;
            pnlExport.Location = new Point((Width - pnlExport.Width) / 2, (Height - pnlExport.Height) / 2);
            Controls.Add(pnlExport);
            pnlExport.Hide();
            pnlExport.BtnExcel.Click += BtnExcel_Click;
            pnlExport.BtnPdf.Click += BtnPdf_Click;


            pnlReportBtn.BtnShow.Click += BtnShow_Click;
            pnlReportBtn.BtnClose.Click += BtnClose_Click;
            pnlReportBtn.BtnPrint.Click += BtnPrint_Click;
            pnlReportBtn.BtnExport.Click += BtnExport_Click;
        }
        Font dateAndTotalFont = new Font("Verdana", 10.75f, FontStyle.Bold);
        DPT objDpt = new DPT();
        RPT objRpt = new RPT();
        SPT objSpt = new SPT();
        PPT objPpt = new PPT();
        PMS objPms = new PMS();
        clsSpecialValuationPrint objPrint = new clsSpecialValuationPrint();
        /// <summary>
        /// Holds the firm, the rate tables and the current product id that fillGrid hands it before
        /// asking for each row's rate.
        /// </summary>
        clsValuationAsOnDateExt objExt = new clsValuationAsOnDateExt();

        private void BtnExport_Click(object sender, EventArgs e)
        {
            pnlExport.Show();
            pnlExport.BringToFront();
            pnlExport.BtnExcel.Focus();
        }
        /// <summary>
        /// Exports with the 12 inch layout; nothing happens on an empty grid or when the save
        /// dialog is cancelled.
        /// </summary>
        private void BtnPdf_Click(object sender, EventArgs e)
        {
            if (gridMain.Rows.Count > 0)
            {
                SaveFileDialog save = new SaveFileDialog();
                save.Filter = clsFileFilter.PdfFile;
                if (save.ShowDialog() == DialogResult.OK)
                {
                    setValueToPrintClass(12);
                    clsSaveFiles.savePdf(objPrint.genratePrn(), save.FileName);
                    pnlExport.Hide();
                    dtDate.Focus();
                }
            }
        }
        private void BtnExcel_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// The paper size buttons below read the last grid row, so the panel is only offered when
        /// the grid has rows.
        /// </summary>
        private void BtnPrint_Click(object sender, EventArgs e)
        {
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
        /// Loads everything the print class needs from the current grid; it reads the last row as
        /// the grand total, which fillGrid always appends after the product rows.
        /// </summary>
        private void setValueToPrintClass(int paperSize)
        {
            objPrint.STDT = dtDate.Value;
            objPrint.BNAME_ID = BNAME_ID;
            objPrint.PAPER_SIZE = paperSize;
            objPrint.lblGrandTota = gridMain.Rows[gridMain.Rows.Count - 1].Cells["value"].Value.ToString();
            // The whole grid is copied, including the hidden okSum column and the grand total row.
            objPrint.dtData = clsDataTableWork.GetDataTableFromGrid(gridMain);
        }
        private void BtnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void BtnShow_Click(object sender, EventArgs e)
        {
            // Relies on txtAmount holding a number; it is set to default to zero, so an untouched
            // box stops here with a message.
            if(Convert.ToDecimal(txtAmount.Text) == 0)
            {
                txtAmount.Focus();
                this.ShowMessage("Please Fill Amount First...");
                return;
            }
            // The empty check comes first so that Convert.ToInt32 only sees text when the count is
            // tested for zero.
            if (string.IsNullOrWhiteSpace(txtItemCount.Text) || Convert.ToInt32(txtItemCount.Text) == 0)
            {
                txtItemCount.Focus();
                this.ShowMessage("Please Fill Items Count First...");
                return;
            }
            fillGrid();
        }
        /// <summary>
        /// Re-enables the form that the Load handler disabled while the picker was open, and
        /// appends the firm name to the title.
        /// </summary>
        private void pnlFirmList_onItemSelect(object sender, EventArgs e)
        {
            ucHeader.LblTitle.Text = ucHeader.LblTitle.Text + " (" + pnlFirmList.FIRM_NAME + ")";
            F_STTYPE = pnlFirmList.F_STTYPE;
            BNAME_ID = pnlFirmList.BNAME_ID;
            if (BNAME_ID == 0)
            {
                F_STTYPE = null;
            }
            this.Enable(true);
            dtDate.Focus();
        }

        /// <summary>
        /// Columns are created once, at Load; fillGrid only clears rows, so these names are what
        /// every cell lookup below relies on.
        /// </summary>
        void gridColumn()
        {
            gridMain.Columns.Add("sl", "SL.");
            gridMain.Columns.Add("pname", "Product Name");
            gridMain.Columns.Add("pack", "Packing");
            gridMain.Columns.Add("close", "Closing Stock");
            gridMain.Columns.Add("rate", "Rate");
            gridMain.Columns.Add("value", "Value");
            // Hidden marker column: product rows get "1", the grand total row gets nothing, and
            // both the top-up loop and the grand total sum test it.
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

            gridMain.Columns["rate"].DefaultCellStyle.Format = "N2";
            gridMain.Columns["value"].DefaultCellStyle.Format = "N2";
            gridMain.DefaultCellStyle.BackColor = Color.Ivory;
        }
        /// <summary>
        /// Combos are filled before the grid is built so that cmbValuation has an item at index 0
        /// when Show is pressed.
        /// </summary>
        private void fmValuationAsOnDate_Load(object sender, EventArgs e)
        {
            new clsGstRateCombo().fillGstRateCombo(cmbGst);
            new clsValuationTypeCombo().fillValuationType(cmbValuation);
            gridColumn();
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
        /// <summary>
        /// Builds the report in two passes: first one row per product with a random stock, stopping
        /// by item count or amount, then repeated random top-ups of every row until the running
        /// total passes the amount. Any exception hides the wait panel, clears the grid and shows
        /// the message.
        /// </summary>
        private void fillGrid()
        {
            try
            {
                objExt.BNAME_ID = BNAME_ID;
                objExt.F_STTYPE = F_STTYPE;

                objPpt.F_RECDT = dtDate.Value.Date;
                objExt.dtPpt = objPpt.getAllPQNT_ByRecDt();
                // A null firm type becomes the default char here; objPpt keeps it for the calls
                // made on it afterwards.
                objPpt.F_STTYPE = F_STTYPE.GetValueOrDefault();

                // Index 0 selects landing rates and any other index selects rates without tax; the
                // same test is repeated per row so each row reads from the table loaded here.
                if (cmbValuation.SelectedIndex == 0)
                {
                    objExt.dtPptLanding = objPpt.getLanding_ByDate();
                }
                else
                {
                    objExt.dtPptWithoutTax = objPpt.getWithoutTax_ByDate();
                }

                gridMain.Rows.Clear();

                #region Get Product List From AllProduct

                // The product list decides which rows can appear; its order is the order rows are
                // added and numbered.
                DataTable dtBillFillValuation = null;
                dtBillFillValuation = objPpt.getAllProduct_SpcialValuation();
                #endregion

                #region Fill Grid in Loop

                if (dtBillFillValuation.Rows.Count > 0)
                {
                    pnlWait.Show();
                    pnlWait.BringToFront();
                    pnlWait.Refresh();


                    int slno = 1;
                    int counts = 0;
                    decimal total, closeStock;
                    total = 0;
                    closeStock = 0;
                    // Each row adds to counts and total before the limits are tested, so the row
                    // that crosses a limit is kept. With an item count of 5, the loop stops after
                    // the 8th row, since 8 is the first count above 5 + 2, unless the total passed
                    // the amount earlier.
                    for (int irow = 0; irow < dtBillFillValuation.Rows.Count; irow++)
                    {
                        Thread.Sleep(10);
                        // Random.Next(1, 10) returns 1 to 9, so every starting closing stock is a
                        // whole number in that range, shown with one decimal.
                        closeStock = new Random().Next(1, 10);
                        DataRow dr = dtBillFillValuation.Rows[irow];
                        // objExt reads this product id when getLandingRate or getWithoutTaxRate is
                        // called below.
                        objExt.PMS_ID = Convert.ToInt32(dr["PMS_ID"]);

                        gridMain.Rows.Add();
                        DataGridViewRow gridRow = gridMain.Rows[gridMain.Rows.Count - 1];
                        gridRow.Cells["sl"].Value = slno++;
                        gridRow.Cells["okSum"].Value = "1";
                        gridRow.Cells["pname"].Value = dr["P_NAME"];
                        gridRow.Cells["pack"].Value = dr["P_PACKING"];
                        gridRow.Cells["close"].Value = closeStock.ToString("0.0");
                        

                        decimal rate;
                        if (cmbValuation.SelectedIndex == 0)
                        {
                            rate = objExt.getLandingRate();
                        }
                        else
                        {
                            rate = objExt.getWithoutTaxRate();
                        }
                        gridRow.Cells["rate"].Value = rate;

                        // Value is rate times the random stock; for a rate of 40 and stock 6 the
                        // row shows 240.00 and total grows by 240.
                        gridRow.Cells["value"].Value = rate * closeStock;
                        counts = counts + 1;
                        total += rate * closeStock;

                        // The amount box is re-read and converted on every row, so its text must
                        // stay numeric for the whole run.
                        if (counts > (Convert.ToInt32(txtItemCount.Text) + 2) || total > Convert.ToDecimal(txtAmount.Text))
                        {
                            break;
                        }
                    }

                    decimal slock, slvalue;
                    slock = 0;
                    slvalue = 0;
                    // At most 5000 passes; a pass only starts while total is still at or below the
                    // amount, so if the first loop already passed it no top-up happens. With all
                    // rates zero, total never grows and every pass runs.
                    for (int main = 0; main < 5000; main++)
                    {
                        if (total > Convert.ToDecimal(txtAmount.Text))
                        {
                            break;
                        }
                        // The inner break only ends the current pass; the check at the top of the
                        // next pass then ends the outer loop.
                        for (int loc = 0; loc < gridMain.Rows.Count; loc++)
                        {
                            DataGridViewRow gridRow = gridMain.Rows[loc];
                            if (gridRow.Cells["okSum"].Value.ToString() == "1")
                            {
                                Thread.Sleep(5);
                                // Each top-up adds 1 to 9 units. A row at stock 6.0 and value 240
                                // with rate 40 gains, say, 3 units, becoming 9.0 and 360, and
                                // total rises by 120.
                                closeStock = new Random().Next(1, 10);
                                var rate = Convert.ToDecimal(gridRow.Cells["rate"].Value);
                                slock = Convert.ToDecimal(gridRow.Cells["close"].Value);
                                slvalue = Convert.ToDecimal(gridRow.Cells["value"].Value);

                                // The stock is read back from its formatted text and the value
                                // from the stored decimal, so each top-up adds to what the row
                                // already shows.
                                gridRow.Cells["close"].Value = (slock + closeStock).ToString("0.0");
                                gridRow.Cells["value"].Value = (slvalue + (rate * closeStock));

                                total += rate * closeStock;
                                if (total > Convert.ToDecimal(txtAmount.Text))
                                {
                                    break;
                                }
                            }
                        }
                    }

                    #region Grnad Total
                    // The grand total row leaves okSum empty, which keeps it out of the top-up
                    // loop and marks it apart from the product rows for the sum.
                    gridMain.Rows.Add();
                    DataGridViewRow gridRowS = gridMain.Rows[gridMain.Rows.Count - 1];
                    gridRowS.Cells["rate"].Value = "Grand Total";
                    // The rate column carries the "Grand Total" caption, and the value is stored
                    // as text with two decimals, which setValueToPrintClass later passes on
                    // unchanged.
                    gridRowS.Cells["value"].Value = clsGridCalculation.ColumnValue_SaleRegister(gridMain, "value", "okSum").ToString("0.00");
                    gridRowS.DefaultCellStyle.BackColor = Color.FromArgb(232, 255, 245);
                    gridRowS.DefaultCellStyle.Font = dateAndTotalFont;
                    #endregion

                    pnlWait.Hide();
                }
                else
                {
                    this.ShowMessage("No Record Found.");
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Clearing rows here also removes any partial grand total, so print and export see
                // an empty grid after a failure.
                pnlWait.Hide();
                gridMain.Rows.Clear();
                this.ShowMessage(ex.Message);
            }
        }
        private void fmValuationAsOnDate_KeyDown(object sender, KeyEventArgs e)
        {
        }
        private void fmValuationAsOnDate_Shown(object sender, EventArgs e)
        {
            dtDate.Focus();
        }

        private void gridMain_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Together with the Escape handler below, this keeps the required flag off only between an
        /// Escape and the next time the box is entered.
        /// </summary>
        private void txtItemCount_Enter(object sender, EventArgs e)
        {
            txtItemCount.IsRequired = true;
        }

        /// <summary>
        /// Escape drops the required flag before moving focus back to the date, so leaving the box
        /// this way does not require a count first.
        /// </summary>
        private void txtItemCount_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyCode == Keys.Escape)
            {
                txtItemCount.IsRequired = false;
                dtDate.Focus();
            }
        }
    }
}
