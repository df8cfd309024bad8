/*
 * Windows form that lists SPT sale lines joined to SBT bills, AMS parties and PPT products for a
 * date range, and groups them in a grid by product, with a header row and a total row for each
 * product. The date range can be narrowed further by firm, party, product, company text and
 * division text. The constructor builds the overlay panels (a firm picker when more than one firm
 * exists, party and product pick lists, paper size and export) and wires their events; Load adds
 * the grid columns and keeps the form disabled while the firm picker is showing. Show calls
 * fillGrid, which builds the query from the filter boxes and from the objAms, objPms and BNAME_ID
 * state that the pickers set, then fills the grid and the grand total label. Print, PDF and Excel
 * each read the grid back through clsDataTableWork.GetDataTableFromGrid, together with the dates,
 * the company text and the total label, so they reflect the last Show.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.CSV.Inventory;
using GstBilling.CustomControl;
using GstBilling.DbClass;
using GstBilling.GridClass;
using GstBilling.Printing.DayBook;
using GstBilling.UcCommon;
using GstBilling.UserCustomControl;

namespace GstBilling.Inventory
{
    public class fmProductPartyWiseSaleWithValue : Form
    {
        private IContainer components;
        private DataGridView gridMain;
        private Panel pnlHead2;
        private AlfaCharTxtBox txtMfd;
        private Label label1;
        private MaskedDate dtEndDt;
        private Label label4;
        private MaskedDate dtStdt;
        private Label label5;
        private ucReportButton pnlReportBtn;
        private AlfaCharTxtBox txtProduct;
        private Label label2;
        private AlfaCharTxtBox txtPartyName;
        private Label label3;
        private Label lblTotalAmt;
        private Label label9;
        private AlfaCharTxtBox txtDivision;
        private Label label6;
        private ucFormHeaderPanel pnlTitle;
        private ucFirmSelectSingle pnlFirmList;
        private ucPartyListSimple pnlPartyList;
        private ucProductListSimple pnlProductList;
        private ucPaperSize pnlPaperSize;
        private ucExport pnlExport;
        /// <summary>
        /// Firm type that goes with BNAME_ID; it is set to null when the firm picker returns
        /// BNAME_ID 0.
        /// </summary>
        char? F_STTYPE;
        /// <summary>
        /// Firm filter for fillGrid, where 0 adds no firm condition. It is set in the constructor
        /// when there is a single firm, or in pnlFirmList_onItemSelect otherwise.
        /// </summary>
        int BNAME_ID = 0;
        /// <summary>
        /// Running amount of the product group being filled; detailViewDayTotal writes it into a
        /// total row and resets it to 0.
        /// </summary>
        private decimal amt;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.gridMain = new DataGridView();
            this.pnlHead2 = new Panel();
            this.txtPartyName = new AlfaCharTxtBox();
            this.label3 = new Label();
            this.txtProduct = new AlfaCharTxtBox();
            this.label2 = new Label();
            this.txtMfd = new AlfaCharTxtBox();
            this.label1 = new Label();
            this.dtEndDt = new MaskedDate();
            this.label4 = new Label();
            this.dtStdt = new MaskedDate();
            this.label5 = new Label();
            this.pnlReportBtn = new ucReportButton();
            this.lblTotalAmt = new Label();
            this.label9 = new Label();
            this.txtDivision = new AlfaCharTxtBox();
            this.label6 = new Label();
            ((ISupportInitialize)(this.gridMain)).BeginInit();
            this.pnlHead2.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridMain
            // 
            this.gridMain.AllowUserToAddRows = false;
            this.gridMain.AllowUserToDeleteRows = false;
            this.gridMain.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridMain.Location = new Point(4, 111);
            this.gridMain.Name = "gridMain";
            this.gridMain.Size = new Size(1008, 502);
            this.gridMain.TabIndex = 1;
            this.gridMain.KeyDown += new KeyEventHandler(this.gridMain_KeyDown);
            // 
            // pnlHead2
            // 
            this.pnlHead2.BackColor = SystemColors.Info;
            this.pnlHead2.BorderStyle = BorderStyle.FixedSingle;
            this.pnlHead2.Controls.Add(this.txtDivision);
            this.pnlHead2.Controls.Add(this.label6);
            this.pnlHead2.Controls.Add(this.txtPartyName);
            this.pnlHead2.Controls.Add(this.label3);
            this.pnlHead2.Controls.Add(this.txtProduct);
            this.pnlHead2.Controls.Add(this.label2);
            this.pnlHead2.Controls.Add(this.txtMfd);
            this.pnlHead2.Controls.Add(this.label1);
            this.pnlHead2.Controls.Add(this.dtEndDt);
            this.pnlHead2.Controls.Add(this.label4);
            this.pnlHead2.Controls.Add(this.dtStdt);
            this.pnlHead2.Controls.Add(this.label5);
            this.pnlHead2.Controls.Add(this.pnlReportBtn);
            this.pnlHead2.Font = new Font("Verdana", 10.5F);
            this.pnlHead2.Location = new Point(4, 31);
            this.pnlHead2.Name = "pnlHead2";
            this.pnlHead2.Size = new Size(1008, 74);
            this.pnlHead2.TabIndex = 0;
            // 
            // txtPartyName
            // 
            this.txtPartyName.BorderStyle = BorderStyle.FixedSingle;
            this.txtPartyName.Font = new Font("Verdana", 11.25F, FontStyle.Bold);
            this.txtPartyName.IsRequired = false;
            this.txtPartyName.Location = new Point(84, 40);
            this.txtPartyName.MaxLength = 50;
            this.txtPartyName.Name = "txtPartyName";
            this.txtPartyName.Size = new Size(227, 26);
            this.txtPartyName.TabIndex = 4;
            this.txtPartyName.TextChanged += new EventHandler(this.txtParty_TextChanged);
            this.txtPartyName.KeyDown += new KeyEventHandler(this.txtPartyName_KeyDown);
            this.txtPartyName.Validating += new CancelEventHandler(this.txtParty_Validating);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(27, 44);
            this.label3.Name = "label3";
            this.label3.Size = new Size(55, 17);
            this.label3.TabIndex = 39;
            this.label3.Text = "Party :";
            // 
            // txtProduct
            // 
            this.txtProduct.BorderStyle = BorderStyle.FixedSingle;
            this.txtProduct.Font = new Font("Verdana", 11.25F, FontStyle.Bold);
            this.txtProduct.IsRequired = false;
            this.txtProduct.Location = new Point(84, 6);
            this.txtProduct.MaxLength = 50;
            this.txtProduct.Name = "txtProduct";
            this.txtProduct.Size = new Size(227, 26);
            this.txtProduct.TabIndex = 0;
            this.txtProduct.TextChanged += new EventHandler(this.txtProduct_TextChanged);
            this.txtProduct.KeyDown += new KeyEventHandler(this.txtProduct_KeyDown);
            this.txtProduct.Validating += new CancelEventHandler(this.txtProduct_Validating);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(9, 10);
            this.label2.Name = "label2";
            this.label2.Size = new Size(73, 17);
            this.label2.TabIndex = 37;
            this.label2.Text = "Product :";
            // 
            // txtMfd
            // 
            this.txtMfd.BorderStyle = BorderStyle.FixedSingle;
            this.txtMfd.Font = new Font("Verdana", 11.25F, FontStyle.Bold);
            this.txtMfd.IsRequired = false;
            this.txtMfd.Location = new Point(421, 6);
            this.txtMfd.MaxLength = 50;
            this.txtMfd.Name = "txtMfd";
            this.txtMfd.Size = new Size(140, 26);
            this.txtMfd.TabIndex = 1;
            this.txtMfd.TextChanged += new EventHandler(this.txtMfd_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(330, 10);
            this.label1.Name = "label1";
            this.label1.Size = new Size(85, 17);
            this.label1.TabIndex = 35;
            this.label1.Text = "Company :";
            // 
            // dtEndDt
            // 
            this.dtEndDt.CustomFormat = "dd/MM/yyyy";
            this.dtEndDt.Font = new Font("Verdana", 11.25F, FontStyle.Bold);
            this.dtEndDt.IsMaxMin = true;
            this.dtEndDt.Location = new Point(883, 4);
            this.dtEndDt.MaxDate = new DateTime(2050, 1, 1, 0, 0, 0, 0);
            this.dtEndDt.MinDate = new DateTime(2020, 1, 1, 0, 0, 0, 0);
            this.dtEndDt.Name = "dtEndDt";
            this.dtEndDt.Size = new Size(130, 26);
            this.dtEndDt.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(804, 8);
            this.label4.Name = "label4";
            this.label4.Size = new Size(75, 17);
            this.label4.TabIndex = 32;
            this.label4.Text = "To Date :";
            // 
            // dtStdt
            // 
            this.dtStdt.CustomFormat = "dd/MM/yyyy";
            this.dtStdt.Font = new Font("Verdana", 11.25F, FontStyle.Bold);
            this.dtStdt.IsMaxMin = true;
            this.dtStdt.Location = new Point(676, 6);
            this.dtStdt.MaxDate = new DateTime(2050, 1, 1, 0, 0, 0, 0);
            this.dtStdt.MinDate = new DateTime(2020, 1, 1, 0, 0, 0, 0);
            this.dtStdt.Name = "dtStdt";
            this.dtStdt.Size = new Size(130, 26);
            this.dtStdt.TabIndex = 2;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(579, 10);
            this.label5.Name = "label5";
            this.label5.Size = new Size(93, 17);
            this.label5.TabIndex = 30;
            this.label5.Text = "From Date :";
            // 
            // pnlReportBtn
            // 
            this.pnlReportBtn.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.pnlReportBtn.BackColor = Color.Transparent;
            this.pnlReportBtn.Font = new Font("Verdana", 10.5F);
            this.pnlReportBtn.Location = new Point(577, 37);
            this.pnlReportBtn.Name = "pnlReportBtn";
            this.pnlReportBtn.Size = new Size(304, 34);
            this.pnlReportBtn.TabIndex = 6;
            // 
            // lblTotalAmt
            // 
            this.lblTotalAmt.AutoSize = true;
            this.lblTotalAmt.Font = new Font("Lucida Fax", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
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
            this.label9.Font = new Font("Lucida Fax", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = Color.FromArgb(192, 0, 0);
            this.label9.Location = new Point(677, 616);
            this.label9.Margin = new Padding(5, 0, 5, 0);
            this.label9.Name = "label9";
            this.label9.Size = new Size(154, 22);
            this.label9.TabIndex = 14;
            this.label9.Text = "Total Amount :";
            // 
            // txtDivision
            // 
            this.txtDivision.BorderStyle = BorderStyle.FixedSingle;
            this.txtDivision.Font = new Font("Verdana", 11.25F, FontStyle.Bold);
            this.txtDivision.IsRequired = false;
            this.txtDivision.Location = new Point(421, 40);
            this.txtDivision.MaxLength = 100;
            this.txtDivision.Name = "txtDivision";
            this.txtDivision.Size = new Size(140, 26);
            this.txtDivision.TabIndex = 5;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new Font("Verdana", 10.5F);
            this.label6.Location = new Point(342, 44);
            this.label6.Name = "label6";
            this.label6.Size = new Size(73, 17);
            this.label6.TabIndex = 47;
            this.label6.Text = "Division :";
            // 
            // fmProductPartyWiseSaleWithValue
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.WhiteSmoke;
            this.ClientSize = new Size(1016, 640);
            this.ControlBox = false;
            this.Controls.Add(this.lblTotalAmt);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.gridMain);
            this.Controls.Add(this.pnlHead2);
            this.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "fmProductPartyWiseSaleWithValue";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Product Party Wise Sale With Value";
            this.Load += new EventHandler(this.fmProductPartyWiseSaleWithValue_Load);
            this.Shown += new EventHandler(this.fmProductPartyWiseSaleWithValue_Shown);
            this.KeyDown += new KeyEventHandler(this.fmProductPartyWiseSaleWithValue_KeyDown);
            ((ISupportInitialize)(this.gridMain)).EndInit();
            this.pnlHead2.ResumeLayout(false);
            this.pnlHead2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// These hold the last product and party picked from the lists. Their ID stays set after
        /// the text box is cleared, so fillGrid also checks the text before it filters on the ID.
        /// </summary>
        private PMS objPms = new PMS();
        private AMS objAms = new AMS();
        /// <summary>
        /// Shared by product header rows and total rows so that both stand out from detail rows.
        /// </summary>
        private Font dateAndTotalFont=new Font("Verdana",10.75f,FontStyle.Bold);

        public fmProductPartyWiseSaleWithValue()
        {
            InitializeComponent();

            pnlTitle = new ucFormHeaderPanel();
            this.Controls.Add(pnlTitle);
            pnlTitle.LblTitle.Text = "Product+Party Wise Sale With Value";

            // With more than one firm row, the picker is shown centred and the firm is chosen
            // later in pnlFirmList_onItemSelect. Otherwise the single firm's id and type are taken
            // at once.
            if (clsStaticMember.dtFirmMain.Rows.Count > 1)
            {
                pnlFirmList = new ucFirmSelectSingle();
                pnlFirmList.IsMultiFirm = true;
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
                txtProduct.Focus();
            }

            // The pick lists start hidden and are shown through fillList as the user types. Each
            // list gets its text box as ctr, and its selection handler loads the full record.
            pnlPartyList = new ucPartyListSimple();
            pnlPartyList.Location = new Point((this.Width - pnlPartyList.Width) / 2, (this.Height - pnlPartyList.Height) / 2);
            this.Controls.Add(pnlPartyList);
            pnlPartyList.ctr = txtPartyName;
            pnlPartyList.Hide();
            pnlPartyList.onItemSelect += new EventHandler(pnlPartyList_onItemSelect);

            pnlProductList = new ucProductListSimple();
            pnlProductList.Location = new Point((this.Width - pnlProductList.Width) / 2, (this.Height - pnlProductList.Height) / 2);
            this.Controls.Add(pnlProductList);
            pnlProductList.ctr = txtProduct;
            pnlProductList.Hide();
            pnlProductList.onItemSelect += new EventHandler(productList_onItemSelect);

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

            // The report panel's Show, Close, Print and Export buttons drive the rest of the form.
            pnlReportBtn.BtnShow.Click += new EventHandler(BtnShow_Click);
            pnlReportBtn.BtnClose.Click += new EventHandler(BtnClose_Click);
            pnlReportBtn.BtnPrint.Click += new EventHandler(BtnPrint_Click);
            pnlReportBtn.BtnExport.Click += new EventHandler(BtnExport_Click);

            // PPT_Company and ProductDivision are applied to the company and division boxes.
            new clsAutoComplete().PPT_Company(txtMfd);
            new clsAutoComplete().ProductDivision(txtDivision);
        }

        private void BtnExport_Click(object sender, EventArgs e)
        {
            pnlExport.Show();
            pnlExport.BringToFront();
            pnlExport.BtnExcel.Focus();
        }

        private void BtnPdf_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveDialog = new SaveFileDialog();
            saveDialog.Filter = "PDF File (.PDF)|*.PDF";
            if (saveDialog.ShowDialog() == DialogResult.OK)
            {
                // The PDF uses a fixed paper size of 12. TOTAL parses the label text, which starts
                // as "0.00" and which fillGrid writes with the "0.00" format.
                clsProductPartyWiseSaleWithValuePrint print = new clsProductPartyWiseSaleWithValuePrint()
                {
                    STDT = dtStdt.Value,
                    ENDDT = dtEndDt.Value,
                    COMPANY = txtMfd.Text,
                    BNAME_ID = BNAME_ID,
                    PAPER_SIZE = 12,
                    TOTAL = Convert.ToDecimal(lblTotalAmt.Text),
                    dtData = clsDataTableWork.GetDataTableFromGrid(gridMain)
                };
                clsSaveFiles.savePdf(print.genratePrn(), saveDialog.FileName);
                pnlExport.Hide();
                txtMfd.Focus();
            }
        }

        private void BtnExcel_Click(object sender, EventArgs e)
        {
            // Excel export runs only when the grid has rows; the total is passed as the label
            // text, unparsed.
            if (gridMain.Rows.Count > 0)
            {
                SaveFileDialog saveDialog = new SaveFileDialog();
                saveDialog.Filter = "Excel File (.xlsx)|*.xlsx";
                if (saveDialog.ShowDialog() == DialogResult.OK)
                {
                    clsProductPartyWiseSaleWithValueCsv csv = new clsProductPartyWiseSaleWithValueCsv()
                    {
                        STDT = dtStdt.Value,
                        ENDDT = dtEndDt.Value,
                        COMPANY = txtMfd.Text,
                        BNAME_ID = BNAME_ID,
                        TOTAL = lblTotalAmt.Text,
                        dtData = clsDataTableWork.GetDataTableFromGrid(gridMain)
                    };
                    clsSaveFiles.saveExcel(csv.genrateCsv(), saveDialog.FileName);
                    pnlExport.Hide();
                    txtMfd.Focus();
                }
            }
        }

        private void BtnPrint_Click(object sender, EventArgs e)
        {
            pnlPaperSize.Show();
            pnlPaperSize.BringToFront();
            pnlPaperSize.Btn6Inch.Focus();
        }

        /// <summary>
        /// Each paper-size button hides the panel, prints with its own size (12, 8 or 6) and
        /// returns focus to the company box.
        /// </summary>
        private void Btn12Inch_Click(object sender, EventArgs e)
        {
            pnlPaperSize.Hide();
            printBill(12);
            txtMfd.Focus();
        }

        private void Btn8Inch_Click(object sender, EventArgs e)
        {
            pnlPaperSize.Hide();
            printBill(8);
            txtMfd.Focus();
        }

        private void Btn6Inch_Click(object sender, EventArgs e)
        {
            pnlPaperSize.Hide();
            printBill(6);
            txtMfd.Focus();
        }

        /// <summary>
        /// Prints whatever the grid currently holds, along with the current dates, company text and
        /// total label.
        /// </summary>
        private void printBill(int paperSize)
        {
            clsProductPartyWiseSaleWithValuePrint print = new clsProductPartyWiseSaleWithValuePrint()
            {
                STDT = dtStdt.Value,
                ENDDT = dtEndDt.Value,
                COMPANY = txtMfd.Text,
                BNAME_ID = BNAME_ID,
                PAPER_SIZE = paperSize,
                TOTAL = Convert.ToDecimal(lblTotalAmt.Text),
                dtData = clsDataTableWork.GetDataTableFromGrid(gridMain)
            };
            print.printToPrinter();
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void BtnShow_Click(object sender, EventArgs e)
        {
            // Equal dates pass this check; for example, a To Date of 09/04 with a From Date of
            // 10/04 is rejected and focus goes to the To Date box.
            if (dtEndDt.Value.Date < dtStdt.Value.Date)
            {
                this.ShowMessage("Please Fill Valid Date.");
                dtEndDt.Focus();
                return;
            }
            fillGrid();
        }

        private void pnlFirmList_onItemSelect(object sender, EventArgs e)
        {
            // The firm name is appended to the current title, so picking a firm again adds a
            // second name.
            pnlTitle.LblTitle.Text = pnlTitle.LblTitle.Text + " (" + pnlFirmList.FIRM_NAME + ")";
            F_STTYPE = pnlFirmList.F_STTYPE;
            BNAME_ID = pnlFirmList.BNAME_ID;
            // BNAME_ID 0 means no firm filter in fillGrid, so the firm type is cleared as well.
            if (BNAME_ID == 0)
            {
                F_STTYPE = null;
            }
            this.Enable(true);
            txtProduct.Focus();
        }

        private void pnlPartyList_onItemSelect(object sender, EventArgs e)
        {
            // Setting txtPartyName.Text raises TextChanged, which calls pnlPartyList.fillList
            // again with the new "name,address" text.
            objAms.ID = pnlPartyList.objAms.ID;
            objAms.GetAMSDetailByID();
            txtPartyName.Text = objAms.A_NAME + "," + objAms.A_ADR;
            pnlReportBtn.BtnShow.Focus();
        }

        private void productList_onItemSelect(object sender, EventArgs e)
        {
            // Setting txtProduct.Text raises TextChanged, which refills the product list and
            // disables the company box.
            objPms.ID = pnlProductList.objPms.ID;
            objPms.GetPMSDetailByID();
            txtProduct.Text = objPms.P_NAME + " [" + objPms.P_PACKING + "]";
            dtStdt.Focus();
        }

        /// <summary>
        /// okSum is a hidden marker column: fillGrid sets it to "1" only on detail rows, never on
        /// header or total rows, and the grand total is computed with it.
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
            gridMain.Columns.Add("okSum", "okSum");

            // Design Grid
            clsGridDesign.GridDesignReportWithoudBorder_LowFont(gridMain, false);
            gridMain.DefaultCellStyle.BackColor = SystemColors.Info;
            gridMain.ReadOnly = true;

            gridMain.Columns["okSum"].Visible = false;
            gridMain.Columns["sl"].Width = 60;
            gridMain.Columns["pname"].Width = 400;
            gridMain.Columns["amt"].Width = 100;

            // With "0.00##", amounts show two to four decimals: 12.5 shows as "12.50" and 12.34567
            // as "12.3457". Quantities use one decimal.
            gridMain.Columns["qnt"].DefaultCellStyle.Format = "0.0";
            gridMain.Columns["amt"].DefaultCellStyle.Format = "0.00##";
            gridMain.Columns["mrp"].DefaultCellStyle.Format = "0.00##";

            gridMain.Columns["sl"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["amt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["qnt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["mrp"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }

        private void fmProductPartyWiseSaleWithValue_Load(object sender, EventArgs e)
        {
            gridColumn();
            // While the firm picker is visible, everything except the picker is disabled until
            // pnlFirmList_onItemSelect re-enables the form.
            if (pnlFirmList != null && pnlFirmList.Visible)
            {
                this.Enable(false);
                pnlFirmList.Enable(true);
                return;
            }
            txtProduct.Focus();
        }

        private void fillGrid()
        {
            // Both the group sum and the rows are reset, so each Show starts from an empty grid.
            amt = 0;
            gridMain.Rows.Clear();
            
            string query = "SELECT PPT.PMS_ID AS PMS_ID,(AMS.A_NAME+', '+AMS.A_ADR) AS ADR, PPT.P_NAME, " +
                "PPT.P_PACKING,SPT.F_QNT,SPT.BAT_NO,SPT.F_MRP,SPT.F_EXPDT,SPT.S_QNT, " +
                "SPT.F_RATE, SPT.AMOUNT,SBT.BILL_NO,CONVERT(VARCHAR(10),SBT.F_DATE,103) AS F_DATE " +
                "FROM AMS INNER JOIN SBT " +
                    " ON AMS.ID = SBT.AMS_ID AND AMS.ID = SBT.AMS_ID " +
                "INNER JOIN SPT ON SBT.ID = SPT.SBT_ID " +
                "INNER JOIN PPT ON SPT.F_RECSTO = PPT.F_RECSTO " +
                " WHERE ";
            
            query += " SPT.F_DATE BETWEEN '" + dtStdt.Value.Date + "' AND '" + dtEndDt.Value.Date + "'";
            query += " AND SBT.M_ID='" + clsStaticMember.M_ID + "'";

            // BNAME_ID 0 adds no firm condition, so bills of every firm under this M_ID are
            // included.
            if (BNAME_ID != 0)
            {
                query += " AND SBT.BNAME_ID='" + BNAME_ID + "'";
            }

            // The party filter needs both a picked ID and non-empty text; clearing the box drops
            // the filter even though objAms.ID keeps its value.
            if (objAms.ID != 0 && !string.IsNullOrEmpty(txtPartyName.Text))
            {
                query += " AND SBT.AMS_ID='" + objAms.ID + "'";
            }

            // The product filter follows the same rule as the party filter, using objPms.ID and
            // txtProduct.
            if (objPms.ID != 0 && !string.IsNullOrEmpty(txtProduct.Text))
            {
                query += " AND SPT.PMS_ID='" + objPms.ID + "'";
            }
            // These fixed conditions (F_WHATTODO='N' here and F_CANCEL=0 below) apply to every
            // run, whatever filters are set.
            query += " AND SPT.F_WHATTODO='N'";
            // Apostrophes are doubled so the text stays one SQL literal; for example, A'B becomes
            // A''B.
            if (!string.IsNullOrEmpty(txtMfd.Text)) 
            { query += " AND PPT.F_MFD='" + txtMfd.Text.Replace("'", "''") + "'"; }

            if (!string.IsNullOrEmpty(txtDivision.Text))
            { query += " AND PPT.F_DIVISION='" + txtDivision.Text.Replace("'", "''") + "'"; }

            query += " AND SBT.F_CANCEL=0 ORDER BY P_NAME, PPT.PMS_ID";

            DataTable dt = clsQueryClass.getDataTable(query);

            if (dt.Rows.Count > 0)
            {
                DataRow dr;
                int pmsid = 0;
                DataGridViewRow dg;

                // A header row is added whenever PMS_ID differs from the previous row's, so each
                // product's lines must come out next to each other; the query orders them by
                // P_NAME, then PMS_ID. pmsid starts at 0, so the first row always opens a header
                // unless its PMS_ID is 0.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dr = dt.Rows[i];
                    // Example: PMS_IDs 5, 5, 7 give a header for 5, two detail rows, a total for
                    // 5, a header for 7, one detail row, and then the final total added after the
                    // loop.
                    if (Convert.ToInt32(dr["PMS_ID"]) != pmsid)
                    {
                        // The call closes the previous product's group; on the first row amt is
                        // still 0, so no total row is added.
                        detailViewDayTotal();
                        //Add Product
                        gridMain.Rows.Add();
                        dg = gridMain.Rows[gridMain.Rows.Count - 1];
                        dg.Cells["pname"].Value = dr["P_NAME"];
                        dg.Cells["pck"].Value = dr["P_PACKING"];
                        pmsid = Convert.ToInt32(dr["PMS_ID"]);

                        dg.DefaultCellStyle.BackColor = Color.FromArgb(232, 255, 245);
                        dg.DefaultCellStyle.Font = dateAndTotalFont;
                    }
                    gridMain.Rows.Add();
                    dg = gridMain.Rows[gridMain.Rows.Count - 1];
                    // The serial runs over all data rows, not per product; for example, the first
                    // line of the second product gets 3 when the first product had two lines.
                    dg.Cells["sl"].Value = i + 1;
                    // On detail rows the product-name column holds the party's "name, address"
                    // instead.
                    dg.Cells["pname"].Value = dr["ADR"];
                    dg.Cells["billNo"].Value = dr["BILL_NO"];
                    dg.Cells["date"].Value = dr["F_DATE"];
                    dg.Cells["qnt"].Value = dr["S_QNT"];
                    dg.Cells["free"].Value = dr["F_QNT"];
                    dg.Cells["bat"].Value = dr["BAT_NO"];
                    dg.Cells["exp"].Value = dr["F_EXPDT"];
                    dg.Cells["mrp"].Value = dr["F_MRP"];
                    dg.Cells["amt"].Value = dr["AMOUNT"];
                    // This marks the row as a detail row for the grand total calculation.
                    dg.Cells["okSum"].Value = "1";
                    // The sum is read back from the cell, so it uses the same AMOUNT value the
                    // grid displays.
                    amt += Convert.ToDecimal(dg.Cells["amt"].Value);
                }
                // This closes the last group. The label is then set from the okSum-marked rows and
                // not from amt, which has been reset to 0 by now.
                detailViewDayTotal();

                //Calculations
                lblTotalAmt.Text = clsGridCalculation.ColumnValue_SaleRegister(gridMain, "amt", "okSum").ToString("0.00");
            }
            else
            {
                // If there are no rows, the grid stays cleared and the total label keeps its
                // previous text.
                this.ShowMessage("No Record Found On Given Search Option.");
            }
            
        }

        void detailViewDayTotal()
        {
            // A group whose amounts sum to exactly 0 gets no total row, including the empty group
            // before the first header.
            if (amt != 0)
            {
                gridMain.Rows.Add();
                DataGridViewRow dg = gridMain.Rows[gridMain.Rows.Count - 1];

                dg.DefaultCellStyle.BackColor = Color.FromArgb(232, 255, 245);
                dg.DefaultCellStyle.Font = dateAndTotalFont;

                // "Total" goes in the quantity column beside the amount. The pname cell is
                // right-aligned but left empty.
                dg.Cells["qnt"].Value = "Total";
                DataGridViewCell c2 = gridMain["pname", dg.Index];
                c2.Style.Alignment = DataGridViewContentAlignment.MiddleRight;

                dg.Cells["amt"].Value = amt;
                amt = 0;
            }
        }

        private void txtParty_TextChanged(object sender, EventArgs e)
        {
            // Whitespace-only text hides the list instead of searching; all party types are
            // offered.
            if (txtPartyName.Text.Trim() != "")
            {
                pnlPartyList.fillList(txtPartyName.Text, EntryStaticMember.PARTY_TYPE.ALL_PARTY);
                return;
            }
            pnlPartyList.Hide();
        }

        private void txtParty_Validating(object sender, CancelEventArgs e)
        {
            if (pnlPartyList.Visible)
            {
                pnlPartyList.Focus();
            }
        }

        private void txtProduct_TextChanged(object sender, EventArgs e)
        {
            // Product and company filters shut each other out: typing a product disables the
            // company box, and txtMfd_TextChanged does the reverse.
            if (!string.IsNullOrEmpty(txtProduct.Text))
            {
                pnlProductList.fillList(txtProduct.Text);
                txtMfd.Enabled = false;
                return;
            }
            pnlProductList.Hide();
            txtMfd.Enabled = true;
        }

        private void txtProduct_Validating(object sender, CancelEventArgs e)
        {
            if (pnlProductList.Visible)
            {
                pnlProductList.Focus();
            }
            // Once a product is picked, the company box is disabled and cleared, so no company
            // filter from earlier text stays in the query.
            if (objPms.ID != 0 && !string.IsNullOrEmpty(txtProduct.Text))
            {
                txtMfd.Enable(false);
                txtMfd.Clear();
            }
        }

        private void txtProduct_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape first closes an open product list; a second Escape closes the form.
            if (e.KeyCode == Keys.Escape)
            {
                if (pnlProductList.Visible)
                {
                    pnlProductList.Hide();
                    return;
                }
                txtProduct.IsRequired = false;
                Close();
                return;
            }
            if (e.KeyCode == Keys.Down && pnlProductList.Visible)
            {
                pnlProductList.Focus();
            }
        }

        private void txtPartyName_KeyDown(object sender, KeyEventArgs e)
        {
            // Down moves into the party list even when it is hidden; Escape only hides the list.
            if (e.KeyCode == Keys.Down)
            {
                pnlPartyList.Focus();
                return;
            }
            if (e.KeyCode == Keys.Escape)
            {
                pnlPartyList.Hide();
            }
        }

        private void txtMfd_TextChanged(object sender, EventArgs e)
        {
            // Any company text disables the product box until the company box is emptied again.
            if (!string.IsNullOrEmpty(txtMfd.Text))
            {
                txtProduct.Enabled = false;
                return;
            }
            txtProduct.Enabled = true;
        }

        private void fmProductPartyWiseSaleWithValue_Shown(object sender, EventArgs e)
        {
            txtProduct.Focus();
        }

        private void gridMain_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape in the grid returns to the first filter box for a new search.
            if (e.KeyCode == Keys.Escape)
            {
                txtProduct.Focus();
            }
        }

        private void fmProductPartyWiseSaleWithValue_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is true, so this handler runs for every key before the focused control's
            // handler. Escape hides the export panel first, or the paper-size panel otherwise.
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
                }
            }
        }
    }
}
