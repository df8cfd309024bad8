/*
 * Lists the sale lines of a date range, optionally narrowed to one product type and one firm, and
 * lets the user print them or export them to PDF or Excel. The constructor adds the title header,
 * a firm picker when more than one firm exists, and hidden paper-size and export overlays, then
 * wires their buttons. Show checks the dates and calls fillGrid, which queries bill headers joined
 * to their line items and products, then looks up party and doctor names row by row. Print and
 * both exports read the filled grid back into a table together with the filter fields, so they
 * carry rows only after Show has run.
 */
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.GridClass;
using GstBilling.Printing.Inventory;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GstBilling.UserCustomControl;
using ucFormHeaderPanel = GstBilling.UserCustomControl.ucFormHeaderPanel;
using GstBilling.CustomControl;
using System.Text;
using GstBilling.UcCommon;
using GstBilling.MemoryTable;
using GstBilling.CSV.Inventory;

namespace GstBilling.Inventory
{
    public class fmProductTypeWiseSale : Form
    {
        private System.ComponentModel.IContainer components = null;
        private DataGridView gridMain;
        private Panel pnlHead2;
        private MaskedDate dtEndDt;
        private Label label4;
        private MaskedDate dtStdt;
        private Label label5;
        private ucReportButton pnlReportBtn;
        private Label lblTotalAmt;
        private Label label9;
        private AlfaCharTxtBox txtProductType;
        private Label label1;
        private ucFormHeaderPanel pnlTitle;
        private ucFirmSelectSingle pnlFirmList;
        private ucPaperSize pnlPaperSize;
        private ucExport pnlExport;

        /// <summary>
        /// Shared by printBill and BtnPdf_Click. Each of them sets every property before it
        /// generates output, so values left from an earlier run are overwritten.
        /// </summary>
        clsProductTypeWiseSalePrint objPrint = new clsProductTypeWiseSalePrint();
        /// <summary>
        /// Reused for every row in fillGrid. Setting ID and then calling GetDOCTDetailByID fills
        /// NAME, which is read straight afterwards.
        /// </summary>
        DOCT objDoctor = new DOCT();

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.gridMain = new DataGridView();
            this.pnlHead2 = new Panel();
            this.txtProductType = new AlfaCharTxtBox();
            this.label1 = new Label();
            this.dtEndDt = new MaskedDate();
            this.label4 = new Label();
            this.dtStdt = new MaskedDate();
            this.label5 = new Label();
            this.pnlReportBtn = new ucReportButton();
            this.lblTotalAmt = new Label();
            this.label9 = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).BeginInit();
            this.pnlHead2.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridMain
            // 
            this.gridMain.AllowUserToAddRows = false;
            this.gridMain.AllowUserToDeleteRows = false;
            this.gridMain.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridMain.Location = new Point(4, 75);
            this.gridMain.Name = "gridMain";
            this.gridMain.Size = new Size(1008, 538);
            this.gridMain.TabIndex = 1;
            // 
            // pnlHead2
            // 
            this.pnlHead2.BackColor = SystemColors.Info;
            this.pnlHead2.BorderStyle = BorderStyle.FixedSingle;
            this.pnlHead2.Controls.Add(this.txtProductType);
            this.pnlHead2.Controls.Add(this.label1);
            this.pnlHead2.Controls.Add(this.dtEndDt);
            this.pnlHead2.Controls.Add(this.label4);
            this.pnlHead2.Controls.Add(this.dtStdt);
            this.pnlHead2.Controls.Add(this.label5);
            this.pnlHead2.Controls.Add(this.pnlReportBtn);
            this.pnlHead2.Font = new Font("Verdana", 10.5f);
            this.pnlHead2.Location = new Point(4, 31);
            this.pnlHead2.Name = "pnlHead2";
            this.pnlHead2.Size = new Size(1008, 41);
            this.pnlHead2.TabIndex = 0;
            // 
            // txtProductType
            // 
            this.txtProductType.BorderStyle = BorderStyle.FixedSingle;
            this.txtProductType.IsRequired = false;
            this.txtProductType.Location = new Point(581, 7);
            this.txtProductType.MaxLength = 100;
            this.txtProductType.Name = "txtProductType";
            this.txtProductType.Size = new Size(119, 25);
            this.txtProductType.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(466, 11);
            this.label1.Name = "label1";
            this.label1.Size = new Size(112, 17);
            this.label1.TabIndex = 33;
            this.label1.Text = "Product Type :";
            // 
            // dtEndDt
            // 
            this.dtEndDt.BorderStyle = BorderStyle.FixedSingle;
            this.dtEndDt.CustomFormat = "dd/MM/yyyy";
            this.dtEndDt.Font = new Font("Verdana", 11.25f, FontStyle.Bold);
            this.dtEndDt.IsMaxMin = true;
            this.dtEndDt.Location = new Point(321, 6);
            this.dtEndDt.Mask = "00/00/0000";
            this.dtEndDt.MaxDate = new DateTime(2050, 1, 1, 0, 0, 0, 0);
            this.dtEndDt.MinDate = new DateTime(2020, 1, 1, 0, 0, 0, 0);
            this.dtEndDt.Name = "dtEndDt";
            this.dtEndDt.Size = new Size(130, 26);
            this.dtEndDt.TabIndex = 1;
            this.dtEndDt.Text = "01012018";
            this.dtEndDt.Value = new DateTime(2018, 1, 1, 0, 0, 0, 0);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(242, 11);
            this.label4.Name = "label4";
            this.label4.Size = new Size(75, 17);
            this.label4.TabIndex = 32;
            this.label4.Text = "To Date :";
            // 
            // dtStdt
            // 
            this.dtStdt.BorderStyle = BorderStyle.FixedSingle;
            this.dtStdt.CustomFormat = "dd/MM/yyyy";
            this.dtStdt.Font = new Font("Verdana", 11.25f, FontStyle.Bold);
            this.dtStdt.IsMaxMin = true;
            this.dtStdt.Location = new Point(105, 6);
            this.dtStdt.Mask = "00/00/0000";
            this.dtStdt.MaxDate = new DateTime(2050, 1, 1, 0, 0, 0, 0);
            this.dtStdt.MinDate = new DateTime(2020, 1, 1, 0, 0, 0, 0);
            this.dtStdt.Name = "dtStdt";
            this.dtStdt.Size = new Size(130, 26);
            this.dtStdt.TabIndex = 0;
            this.dtStdt.Text = "01012018";
            this.dtStdt.Value = new DateTime(2018, 1, 1, 0, 0, 0, 0);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(8, 11);
            this.label5.Name = "label5";
            this.label5.Size = new Size(93, 17);
            this.label5.TabIndex = 30;
            this.label5.Text = "From Date :";
            // 
            // pnlReportBtn
            // 
            this.pnlReportBtn.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.pnlReportBtn.BackColor = Color.Transparent;
            this.pnlReportBtn.Font = new Font("Verdana", 10.5f);
            this.pnlReportBtn.Location = new Point(699, 2);
            this.pnlReportBtn.Name = "pnlReportBtn";
            this.pnlReportBtn.Size = new Size(304, 34);
            this.pnlReportBtn.TabIndex = 3;
            // 
            // lblTotalAmt
            // 
            this.lblTotalAmt.AutoSize = true;
            this.lblTotalAmt.Font = new Font("Lucida Fax", 14.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalAmt.ForeColor = Color.FromArgb(192, 0, 0);
            this.lblTotalAmt.Location = new Point(834, 616);
            this.lblTotalAmt.Margin = new Padding(5, 0, 5, 0);
            this.lblTotalAmt.Name = "lblTotalAmt";
            this.lblTotalAmt.Size = new Size(52, 22);
            this.lblTotalAmt.TabIndex = 15;
            this.lblTotalAmt.Text = "0.00";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new Font("Lucida Fax", 14.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = Color.FromArgb(192, 0, 0);
            this.label9.Location = new Point(677, 616);
            this.label9.Margin = new Padding(5, 0, 5, 0);
            this.label9.Name = "label9";
            this.label9.Size = new Size(154, 22);
            this.label9.TabIndex = 14;
            this.label9.Text = "Total Amount :";
            // 
            // fmProductTypeWiseSale
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.WhiteSmoke;
            this.ClientSize = new Size(1016, 640);
            this.ControlBox = false;
            this.Controls.Add(this.lblTotalAmt);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.gridMain);
            this.Controls.Add(this.pnlHead2);
            this.Font = new Font("Verdana", 11.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "fmProductTypeWiseSale";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Product Type Wise Sale";
            this.Load += new EventHandler(this.fmProductPartyWiseSaleWithValue_Load);
            this.KeyDown += new KeyEventHandler(this.fmProductPartyWiseSaleWithValue_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).EndInit();
            this.pnlHead2.ResumeLayout(false);
            this.pnlHead2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public fmProductTypeWiseSale()
        {
            InitializeComponent();

            pnlTitle = new ucFormHeaderPanel();
            this.Controls.Add(pnlTitle);
            pnlTitle.LblTitle.Text = "Product Type Wise Sale";
            // With more than one firm row, the picker is centred and shown, and the Load handler
            // disables the rest of the form until a firm is chosen. With a single firm, its id and
            // state type are taken at once.
            if (clsStaticMember.dtFirmMain.Rows.Count > 1)
            {
                pnlFirmList = new ucFirmSelectSingle();
                pnlFirmList.IsMultiFirm = true;
                // Centres the panel: on the 1016-wide form, a panel 400 wide gets x = (1016 - 400)
                // / 2 = 308.
                pnlFirmList.Location = new Point((this.Width - pnlFirmList.Width) / 2, (this.Height - pnlFirmList.Height) / 2);
                this.Controls.Add(pnlFirmList);
                pnlFirmList.Show();
                pnlFirmList.BringToFront();
                pnlFirmList.onItemSelect += new EventHandler(pnlFirmList_onItemSelect);
            }
            else
            {
                BNAME_ID = clsStaticMember.getFirmIdSingleCompany();
                F_STTYPE = clsStaticMember.getFirmSttype(BNAME_ID);
                dtStdt.Focus();
            }

            // The paper-size overlay stays hidden until Print is pressed, and each of its three
            // buttons prints at its own width.
            pnlPaperSize = new ucPaperSize();
            pnlPaperSize.Location = new Point((this.Width - pnlPaperSize.Width) / 2, (this.Height - pnlPaperSize.Height) / 2);
            this.Controls.Add(pnlPaperSize);
            pnlPaperSize.Hide();
            pnlPaperSize.Btn6Inch.Click += new EventHandler(Btn6Inch_Click);
            pnlPaperSize.Btn8Inch.Click += new EventHandler(Btn8Inch_Click);
            pnlPaperSize.Btn12Inch.Click += new EventHandler(Btn12Inch_Click);

            pnlExport = new ucExport();
            pnlExport.IsNotExcel = false;
            pnlExport.Location = new Point((this.Width - pnlExport.Width) / 2, (this.Height - pnlExport.Height) / 2);
            this.Controls.Add(pnlExport);
            pnlExport.Hide();
            pnlExport.BtnPdf.Click += new EventHandler(BtnPdf_Click);
            pnlExport.BtnExcel.Click += new EventHandler(BtnExcel_Click);

            pnlReportBtn.BtnShow.Click += new EventHandler(BtnShow_Click);
            pnlReportBtn.BtnClose.Click += new EventHandler(BtnClose_Click);
            pnlReportBtn.BtnPrint.Click += new EventHandler(BtnPrint_Click);
            pnlReportBtn.BtnExport.Click += new EventHandler(BtnExport_Click);

            clsAutoComplete objAC = new clsAutoComplete();

            // Attaches autocomplete suggestions for product types to the filter box.
            objAC.ProductType(txtProductType);
        }


        private void BtnExport_Click(object sender, EventArgs e)
        {
            pnlExport.Show();
            pnlExport.BringToFront();
            pnlExport.BtnExcel.Focus();
        }
        /// <summary>
        /// The PDF always uses paper size 12, whatever was last chosen for printing. The file is
        /// built from the rows in the grid at the moment of the click.
        /// </summary>
        private void BtnPdf_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Filter = clsFileFilter.PdfFile;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                objPrint.STDT = dtStdt.Value;
                objPrint.ENDDT = dtEndDt.Value;
                objPrint.PD_TYPE = txtProductType.Text;
                objPrint.BNAME_ID = BNAME_ID;
                objPrint.PAPER_SIZE = 12;
                // The label text must parse as a decimal in the current culture, or Convert throws
                // FormatException.
                objPrint.TOTAL = Convert.ToDecimal(lblTotalAmt.Text);
                objPrint.dtData = clsDataTableWork.GetDataTableFromGrid(gridMain);

                clsSaveFiles.savePdf(objPrint.genratePrn(), saveFileDialog1.FileName);
                pnlExport.Hide();
                dtStdt.Focus();
            }
        }
        /// <summary>
        /// Runs only when the grid has rows. Unlike the PDF path, the total goes to the CSV builder
        /// as text.
        /// </summary>
        private void BtnExcel_Click(object sender, EventArgs e)
        {
            if (gridMain.Rows.Count > 0)
            {
                SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                saveFileDialog1.Filter = clsFileFilter.ExcelFile;
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    clsProductTypeWiseSaleCsv obj = new clsProductTypeWiseSaleCsv();
                    obj.STDT = dtStdt.Value;
                    obj.ENDDT = dtEndDt.Value;
                    obj.PD_TYPE = txtProductType.Text;
                    obj.BNAME_ID = BNAME_ID;
                    obj.TOTAL = lblTotalAmt.Text;
                    obj.dtData = clsDataTableWork.GetDataTableFromGrid(gridMain);

                    clsSaveFiles.saveExcel(obj.genrateCsv(), saveFileDialog1.FileName);
                    pnlExport.Hide();
                    dtStdt.Focus();
                }
            }
        }
        /// <summary>
        /// Only shows the overlay. Printing itself happens in the handler of the paper-size button
        /// that is clicked.
        /// </summary>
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
            dtStdt.Focus();
        }
        private void Btn8Inch_Click(object sender, EventArgs e)
        {
            pnlPaperSize.Hide();
            printBill(8);
            dtStdt.Focus();
        }
        private void Btn6Inch_Click(object sender, EventArgs e)
        {
            pnlPaperSize.Hide();
            printBill(6);
            dtStdt.Focus();
        }
        /// <summary>
        /// Copies the current filters, the paper width and the grid contents into objPrint, then
        /// sends the report to the printer.
        /// </summary>
        private void printBill(int paperSize)
        {
            objPrint.STDT = dtStdt.Value;
            objPrint.ENDDT = dtEndDt.Value;
            objPrint.PD_TYPE = txtProductType.Text;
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
        /// Compares dates only, so a one-day range with equal From and To dates is accepted. An
        /// earlier To date returns before the grid is touched.
        /// </summary>
        private void BtnShow_Click(object sender, EventArgs e)
        {
            if (dtEndDt.Value.Date < dtStdt.Value.Date)
            {
                this.ShowMessage("Please Fill Valid Date.");
                dtEndDt.Focus();
                return;
            }
            fillGrid();
        }

        /// <summary>
        /// Called when a firm is picked. It appends the firm name to the title and stores the
        /// firm's id and state type. It then re-enables the form that the Load handler disabled.
        /// </summary>
        private void pnlFirmList_onItemSelect(object sender, EventArgs e)
        {
            pnlTitle.LblTitle.Text = pnlTitle.LblTitle.Text + " (" + pnlFirmList.FIRM_NAME + ")";
            F_STTYPE = pnlFirmList.F_STTYPE;
            BNAME_ID = pnlFirmList.BNAME_ID;
            // A firm id of 0 clears the state type, and fillGrid then adds no firm condition to
            // the query.
            if (BNAME_ID == 0)
            {
                F_STTYPE = null;
            }
            this.Enable(true);
            dtStdt.Focus();
        }
        /// <summary>
        /// Called once, from Load. The hidden okSum column is set to "1" on every data row that
        /// fillGrid adds.
        /// </summary>
        private void gridColumn()
        {
            gridMain.Columns.Add("sl", "Sl.");
            gridMain.Columns.Add("billNo", "Bill No.");
            gridMain.Columns.Add("date", "Date");
            gridMain.Columns.Add("partyName", "Party Name");
            gridMain.Columns.Add("docName", "Doctor Name");
            gridMain.Columns.Add("pname", "Product Name");
            gridMain.Columns.Add("pck", "Packing");
            gridMain.Columns.Add("qnt", "Qty.");
            gridMain.Columns.Add("bat", "Batch");
            gridMain.Columns.Add("exp", "Expiry");
            gridMain.Columns.Add("okSum", "okSum");
            clsGridDesign.GridDesign_Purchase(gridMain, true);
            gridMain.ReadOnly = true;
            gridMain.Columns["okSum"].Visible = false;

            gridMain.Columns["sl"].Width = 60;
            gridMain.Columns["billNo"].Width = 90;
            gridMain.Columns["date"].Width = 110;
            gridMain.Columns["partyName"].Width = 200;
            gridMain.Columns["docName"].Width = 200;
            gridMain.Columns["pname"].Width = 200;
            gridMain.Columns["pck"].Width = 80;
            gridMain.Columns["qnt"].Width = 80;
            gridMain.Columns["bat"].Width = 100;
            gridMain.Columns["exp"].Width = 90;

            // Affects numeric cell values only, for example a quantity of 3 shows as 3.0 and 2.5
            // stays 2.5.
            gridMain.Columns["qnt"].DefaultCellStyle.Format = "0.0";

            gridMain.Columns["sl"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["qnt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }

        /// <summary>
        /// Runs the column setup before any fill. While the firm picker is visible, the form is
        /// disabled and only the picker accepts input.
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
                dtStdt.Focus();
        }

        /// <summary>
        /// Firm state type and firm id. They are set by the constructor for a single firm, or by
        /// the picker, and are read by the query and the outputs.
        /// </summary>
        private Char? F_STTYPE = null;
        private int BNAME_ID = 0;
        Font dateAndTotalFont = new Font("Verdana", 10.75f, FontStyle.Bold);
        decimal amt = 0;
        /// <summary>
        /// Clears the grid and runs one query built from the filters. It then adds one grid row per
        /// result row, numbering the rows from 1 in query order.
        /// </summary>
        private void fillGrid()
        {
            amt = 0;
            gridMain.Rows.Clear();

            StringBuilder strBuild = new StringBuilder();
            // The bill date comes back as dd/mm/yyyy text (style 103) for display, while the ORDER
            // BY casts the raw bill date so that rows sort by real date.
            strBuild.Append("SELECT PMS.P_NAME,PMS.P_PACKING,SPT.BAT_NO, SPT.F_EXPDT, SPT.S_QNT, SBT.BILL_NO, CONVERT(VARCHAR(10), SBT.F_DATE, 103) AS F_DATE, SBT.AMS_ID, SBT.F_DOCT FROM SBT INNER JOIN SPT ON SBT.ID = SPT.SBT_ID INNER JOIN PMS ON SPT.PMS_ID = PMS.ID");
            strBuild.Append(" WHERE ");

            // The range is tested on the line item's date, not the bill header's date shown in the
            // grid.
            strBuild.Append(" SPT.F_DATE BETWEEN '" + dtStdt.Value.Date + "' AND '" + dtEndDt.Value.Date + "'");
            // Blank or whitespace-only text adds no type condition. Otherwise the text is compared
            // untrimmed, with single quotes doubled so that a name such as O'Neil stays a valid
            // literal.
            if (txtProductType.Text.Trim() != "")
            {
                strBuild.Append(" AND (PMS.F_PDTYPE IS NOT NULL AND PMS.F_PDTYPE='" + txtProductType.Text.Replace("'", "''") + "')");
            }
            // Results are always limited to the current M_ID value, and to the chosen firm when
            // its id is not 0.
            strBuild.Append(" AND SBT.M_ID='" + clsStaticMember.M_ID + "'");
            if (BNAME_ID != 0)
            {
                strBuild.Append(" AND SBT.BNAME_ID='" + BNAME_ID + "'");
            }
            // Keeps only line items whose F_WHATTODO is 'N', on bills that are not cancelled.
            strBuild.Append(" AND SPT.F_WHATTODO='N'");
            strBuild.Append(" AND SBT.F_CANCEL=0 ORDER BY CAST(SBT.F_DATE AS DATETIME),SPT.BILL_NO");
            DataTable dtCont = clsQueryClass.getDataTable(strBuild.ToString());
            if (dtCont.Rows.Count > 0)
            {
                DataRow drCont;
                DataGridViewRow dr;
                int AMS_ID = 0;
                int DOCT_ID = 0;

                for (int i = 0; i < dtCont.Rows.Count; i++)
                {
                    drCont = dtCont.Rows[i];

                    gridMain.Rows.Add();
                    dr = gridMain.Rows[gridMain.Rows.Count - 1];
                    // A null party or doctor id becomes 0. For 0 no lookup is made and the cell is
                    // set to an empty string.
                    AMS_ID = (drCont["AMS_ID"] == DBNull.Value) ? 0 : Convert.ToInt32(drCont["AMS_ID"]);
                    DOCT_ID = (drCont["F_DOCT"] == DBNull.Value) ? 0 : Convert.ToInt32(drCont["F_DOCT"]);
                    dr.Cells["sl"].Value = (i + 1);
                    dr.Cells["billNo"].Value = drCont["BILL_NO"];
                    dr.Cells["date"].Value = drCont["F_DATE"];
                    if (AMS_ID != 0)
                    {
                        // getDetailById loads static fields that A_NAME is read from, so the
                        // lookup must come right before the read.
                        clsAmsMemory.getDetailById(AMS_ID);
                        dr.Cells["partyName"].Value = clsAmsMemory.A_NAME;
                    }
                    else
                    {
                        dr.Cells["partyName"].Value = "";
                    }
                    if (DOCT_ID != 0)
                    {
                        objDoctor.ID = DOCT_ID;
                        objDoctor.GetDOCTDetailByID();
                        dr.Cells["docName"].Value = objDoctor.NAME;
                    }
                    else
                    {
                        dr.Cells["docName"].Value = "";
                    }
                    dr.Cells["pname"].Value = drCont["P_NAME"];
                    dr.Cells["pck"].Value = drCont["P_PACKING"];
                    dr.Cells["qnt"].Value = drCont["S_QNT"];
                    dr.Cells["bat"].Value = drCont["BAT_NO"];
                    dr.Cells["exp"].Value = drCont["F_EXPDT"];
                    dr.Cells["okSum"].Value = "1";
                }
            }
            else
            {
                // When nothing matches, the grid stays empty after the earlier Clear, and only
                // this message is shown.
                this.ShowMessage("No Record Found On Given Search Option.");
            }
        }
        private void detailViewDayTotal()
        {
            if (amt != 0)
            {
                gridMain.Rows.Add();
                DataGridViewRow dr = gridMain.Rows[gridMain.Rows.Count - 1];
                dr.DefaultCellStyle.BackColor = Color.FromArgb(232, 255, 245);
                dr.DefaultCellStyle.Font = dateAndTotalFont;
                dr.Cells["qnt"].Value = "Total";
                DataGridViewCell cell = gridMain["pname", dr.Index];
                cell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                dr.Cells["amt"].Value = amt;
                amt = 0;
            }
        }

        /// <summary>
        /// KeyPreview lets the form see Escape before the focused control does. Each press hides
        /// one overlay, the export panel first, then the paper-size panel.
        /// </summary>
        private void fmProductPartyWiseSaleWithValue_KeyDown(object sender, KeyEventArgs e)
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
            }
        }
    }
}
