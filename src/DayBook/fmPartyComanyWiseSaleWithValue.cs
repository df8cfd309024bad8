/*
 * Shows one sales-report screen: for a date range, it sums each party's sale lines, optionally
 * limited to a list of product companies, to cash or credit bills, and to one firm, then lists the
 * results with a grand total. The constructor builds floating panels for choosing a firm (only
 * when several firms exist), a paper size, an export format and a product-company checklist. Load
 * sets the defaults and builds the grid columns. Show checks the dates and then runs fillGrid.
 * Print, PDF and Excel all read back the grid rows and the grand-total label, so they reflect the
 * most recent Show. BNAME_ID and F_STTYPE hold the chosen firm and are set either by the firm
 * panel or by the single-firm lookup.
 */
using GstBilling.AppClass;
using GstBilling.CSV.DayBook;
using GstBilling.DbClass;
using GstBilling.GridClass;
using GstBilling.Printing.DayBook;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace GstBilling.DayBook
{
    public class fmPartyComanyWiseSaleWithValue : Form
    {
        /// <summary>
        /// Nullable so that picking firm id 0 in the firm panel can clear it to null.
        /// </summary>
        private char? F_STTYPE;
        /// <summary>
        /// Firm id used in the query and handed to print and export; 0 adds no firm filter in
        /// fillGrid.
        /// </summary>
        private int BNAME_ID;
        private IContainer components;
        private DataGridView gridMain;
        private Panel pnlHead2;
        private CustomControl.CustomComboBox cmbSaleValue;
        private Label label7;
        private CustomControl.MaskedDate dtEndDt;
        private Label label4;
        private CustomControl.MaskedDate dtStdt;
        private Label label5;
        private CustomControl.CustomComboBox cmbCashCredit;
        private Label label2;
        private UserCustomControl.ucReportButton pnlReportBtn;
        private Label lblGrandTotal;
        private Label label11;
        private CustomControl.AlfaCharTxtBox txtMfd;
        private Label label1;
        private CustomControl.CustomComboBox cmbOrderBy;
        private Label label3;
        private UserCustomControl.ucFormHeaderPanel pnlTitle;
        private UserCustomControl.ucFirmSelectSingle pnlFirmList;
        private UserCustomControl.ucProductCompanyListChk pnlCompanyLst;
        private UcCommon.ucPaperSize pnlPaperSize;
        private UcCommon.ucExport pnlExport;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// The item order of the combo boxes set here matters, because fillGrid tests
        /// SelectedIndex. cmbCashCredit is 0 Cash, 1 Credit, 2 Both; cmbSaleValue is 0 Without GST,
        /// 1 With GST; cmbOrderBy is 0 Party Name, 1 Amount Descending, 2 Amount Ascending.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridMain = new System.Windows.Forms.DataGridView();
            this.pnlHead2 = new System.Windows.Forms.Panel();
            this.cmbOrderBy = new GstBilling.CustomControl.CustomComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtMfd = new GstBilling.CustomControl.AlfaCharTxtBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbSaleValue = new GstBilling.CustomControl.CustomComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.dtEndDt = new GstBilling.CustomControl.MaskedDate();
            this.label4 = new System.Windows.Forms.Label();
            this.dtStdt = new GstBilling.CustomControl.MaskedDate();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbCashCredit = new GstBilling.CustomControl.CustomComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlReportBtn = new GstBilling.UserCustomControl.ucReportButton();
            this.lblGrandTotal = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).BeginInit();
            this.pnlHead2.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridMain
            // 
            this.gridMain.AllowUserToAddRows = false;
            this.gridMain.AllowUserToDeleteRows = false;
            this.gridMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridMain.Location = new System.Drawing.Point(4, 107);
            this.gridMain.Name = "gridMain";
            this.gridMain.Size = new System.Drawing.Size(1008, 504);
            this.gridMain.TabIndex = 1;
            // 
            // pnlHead2
            // 
            this.pnlHead2.BackColor = System.Drawing.SystemColors.Info;
            this.pnlHead2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlHead2.Controls.Add(this.cmbOrderBy);
            this.pnlHead2.Controls.Add(this.label3);
            this.pnlHead2.Controls.Add(this.txtMfd);
            this.pnlHead2.Controls.Add(this.label1);
            this.pnlHead2.Controls.Add(this.cmbSaleValue);
            this.pnlHead2.Controls.Add(this.label7);
            this.pnlHead2.Controls.Add(this.dtEndDt);
            this.pnlHead2.Controls.Add(this.label4);
            this.pnlHead2.Controls.Add(this.dtStdt);
            this.pnlHead2.Controls.Add(this.label5);
            this.pnlHead2.Controls.Add(this.cmbCashCredit);
            this.pnlHead2.Controls.Add(this.label2);
            this.pnlHead2.Controls.Add(this.pnlReportBtn);
            this.pnlHead2.Font = new System.Drawing.Font("Verdana", 10.5F);
            this.pnlHead2.Location = new System.Drawing.Point(4, 29);
            this.pnlHead2.Name = "pnlHead2";
            this.pnlHead2.Size = new System.Drawing.Size(1008, 74);
            this.pnlHead2.TabIndex = 0;
            // 
            // cmbOrderBy
            // 
            this.cmbOrderBy.BackColor = System.Drawing.Color.Yellow;
            this.cmbOrderBy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOrderBy.DropDownWidth = 200;
            this.cmbOrderBy.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.cmbOrderBy.FormattingEnabled = true;
            this.cmbOrderBy.Items.AddRange(new object[] {
            "Party Name",
            "Amount Descending",
            "Amount Ascending"});
            this.cmbOrderBy.Location = new System.Drawing.Point(431, 41);
            this.cmbOrderBy.Name = "cmbOrderBy";
            this.cmbOrderBy.Size = new System.Drawing.Size(115, 26);
            this.cmbOrderBy.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(343, 45);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(82, 17);
            this.label3.TabIndex = 37;
            this.label3.Text = "Order By :";
            // 
            // txtMfd
            // 
            this.txtMfd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMfd.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.txtMfd.IsRequired = false;
            this.txtMfd.Location = new System.Drawing.Point(172, 9);
            this.txtMfd.MaxLength = 50;
            this.txtMfd.Name = "txtMfd";
            this.txtMfd.Size = new System.Drawing.Size(140, 26);
            this.txtMfd.TabIndex = 0;
            this.txtMfd.Leave += new System.EventHandler(this.txtMfd_Leave);
            this.txtMfd.Validating += new System.ComponentModel.CancelEventHandler(this.txtMfd_Validating);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(24, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(144, 17);
            this.label1.TabIndex = 35;
            this.label1.Text = "Product Company :";
            // 
            // cmbSaleValue
            // 
            this.cmbSaleValue.BackColor = System.Drawing.Color.Yellow;
            this.cmbSaleValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSaleValue.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.cmbSaleValue.FormattingEnabled = true;
            this.cmbSaleValue.Items.AddRange(new object[] {
            "Without GST",
            "With GST"});
            this.cmbSaleValue.Location = new System.Drawing.Point(172, 40);
            this.cmbSaleValue.Name = "cmbSaleValue";
            this.cmbSaleValue.Size = new System.Drawing.Size(115, 26);
            this.cmbSaleValue.TabIndex = 4;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(77, 44);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(91, 17);
            this.label7.TabIndex = 33;
            this.label7.Text = "Sale Value :";
            // 
            // dtEndDt
            // 
            this.dtEndDt.CustomFormat = "dd/MM/yyyy";
            this.dtEndDt.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.dtEndDt.IsMaxMin = true;
            this.dtEndDt.Location = new System.Drawing.Point(649, 7);
            this.dtEndDt.MaxDate = new System.DateTime(2050, 1, 1, 0, 0, 0, 0);
            this.dtEndDt.MinDate = new System.DateTime(2020, 1, 1, 0, 0, 0, 0);
            this.dtEndDt.Name = "dtEndDt";
            this.dtEndDt.Size = new System.Drawing.Size(125, 26);
            this.dtEndDt.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(570, 11);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(75, 17);
            this.label4.TabIndex = 32;
            this.label4.Text = "To Date :";
            // 
            // dtStdt
            // 
            this.dtStdt.CustomFormat = "dd/MM/yyyy";
            this.dtStdt.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.dtStdt.IsMaxMin = true;
            this.dtStdt.Location = new System.Drawing.Point(431, 9);
            this.dtStdt.MaxDate = new System.DateTime(2050, 1, 1, 0, 0, 0, 0);
            this.dtStdt.MinDate = new System.DateTime(2020, 1, 1, 0, 0, 0, 0);
            this.dtStdt.Name = "dtStdt";
            this.dtStdt.Size = new System.Drawing.Size(125, 26);
            this.dtStdt.TabIndex = 1;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(332, 13);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(93, 17);
            this.label5.TabIndex = 30;
            this.label5.Text = "From Date :";
            // 
            // cmbCashCredit
            // 
            this.cmbCashCredit.BackColor = System.Drawing.Color.Yellow;
            this.cmbCashCredit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCashCredit.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.cmbCashCredit.FormattingEnabled = true;
            this.cmbCashCredit.Items.AddRange(new object[] {
            "Cash",
            "Credit",
            "Both"});
            this.cmbCashCredit.Location = new System.Drawing.Point(900, 7);
            this.cmbCashCredit.Name = "cmbCashCredit";
            this.cmbCashCredit.Size = new System.Drawing.Size(83, 26);
            this.cmbCashCredit.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(795, 11);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(102, 17);
            this.label2.TabIndex = 25;
            this.label2.Text = "Cash/Credit :";
            // 
            // pnlReportBtn
            // 
            this.pnlReportBtn.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlReportBtn.BackColor = System.Drawing.Color.Transparent;
            this.pnlReportBtn.Font = new System.Drawing.Font("Verdana", 10.5F);
            this.pnlReportBtn.Location = new System.Drawing.Point(649, 37);
            this.pnlReportBtn.Name = "pnlReportBtn";
            this.pnlReportBtn.Size = new System.Drawing.Size(300, 34);
            this.pnlReportBtn.TabIndex = 6;
            // 
            // lblGrandTotal
            // 
            this.lblGrandTotal.AutoSize = true;
            this.lblGrandTotal.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGrandTotal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblGrandTotal.Location = new System.Drawing.Point(848, 615);
            this.lblGrandTotal.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblGrandTotal.Name = "lblGrandTotal";
            this.lblGrandTotal.Size = new System.Drawing.Size(53, 23);
            this.lblGrandTotal.TabIndex = 15;
            this.lblGrandTotal.Text = "0.00";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label11.Location = new System.Drawing.Point(700, 615);
            this.label11.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(139, 23);
            this.label11.TabIndex = 14;
            this.label11.Text = "Grand Total :";
            // 
            // fmPartyComanyWiseSaleWithValue
            //             
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(1016, 640);
            this.ControlBox = false;
            this.Controls.Add(this.lblGrandTotal);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.gridMain);
            this.Controls.Add(this.pnlHead2);
            this.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "fmPartyComanyWiseSaleWithValue";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Party+Comany Wise Sale With Value";
            this.Load += new System.EventHandler(this.fmPartyComanyWiseSaleWithValue_Load);
            this.Shown += new System.EventHandler(this.fmPartyComanyWiseSaleWithValue_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fmPartyComanyWiseSaleWithValue_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).EndInit();
            this.pnlHead2.ResumeLayout(false);
            this.pnlHead2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// InitializeComponent must run first, since every later step sets up or wires controls it
        /// creates; the overlay panels are then added in code and centred on the form size set
        /// there.
        /// </summary>
        public fmPartyComanyWiseSaleWithValue()
        {
            InitializeComponent();
            clsAutoComplete autoComplete = new clsAutoComplete();
            autoComplete.PPT_Company(txtMfd);
            pnlTitle = new UserCustomControl.ucFormHeaderPanel();
            this.Controls.Add(pnlTitle);

            pnlTitle.LblTitle.Text = "Party+Company Wise Sale With Value";
            // More than one firm row means the user must pick a firm before using the report;
            // otherwise the only firm's id and type are looked up at once.
            if (clsStaticMember.dtFirmMain.Rows.Count > 1)
            {
                pnlFirmList = new UserCustomControl.ucFirmSelectSingle();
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
                txtMfd.Focus();
            }

            pnlPaperSize = new UcCommon.ucPaperSize();
            pnlPaperSize.Location = new Point((this.Width - pnlPaperSize.Width) / 2, (this.Height - pnlPaperSize.Height) / 2);
            this.Controls.Add(pnlPaperSize);
            pnlPaperSize.Hide();
            // Each paper-size button hides the panel and prints at 6, 8 or 12 inches through
            // printBill.
            pnlPaperSize.Btn6Inch.Click += new EventHandler(Btn6Inch_Click);
            pnlPaperSize.Btn8Inch.Click += new EventHandler(Btn8Inch_Click);
            pnlPaperSize.Btn12Inch.Click += new EventHandler(Btn12Inch_Click);

            pnlExport = new UcCommon.ucExport();
            pnlExport.Location = new Point((this.Width - pnlExport.Width) / 2, (this.Height - pnlExport.Height) / 2);
            this.Controls.Add(pnlExport);
            pnlExport.Hide();
            pnlExport.BtnExcel.Click += new EventHandler(BtnExcel_Click);
            pnlExport.BtnPdf.Click += new EventHandler(BtnPdf_Click);            

            pnlReportBtn.BtnShow.Click += new EventHandler(BtnShow_Click);
            pnlReportBtn.BtnClose.Click += new EventHandler(BtnClose_Click);
            pnlReportBtn.BtnPrint.Click += new EventHandler(BtnPrint_Click);
            pnlReportBtn.BtnExport.Click += new EventHandler(BtnExport_Click);

            pnlCompanyLst = new UserCustomControl.ucProductCompanyListChk();
            pnlCompanyLst.Location = new Point((this.Width - pnlCompanyLst.Width) / 2, (this.Height - pnlCompanyLst.Height) / 2);
            this.Controls.Add(pnlCompanyLst);
            pnlCompanyLst.ctr = txtMfd;
            pnlCompanyLst.Hide();
            pnlCompanyLst.onItemSelect += new EventHandler(pnlCompanyLst_onItemSelect);
        }

        void BtnExport_Click(object sender, EventArgs e)
        {
            pnlExport.Show();
            pnlExport.BringToFront();
            pnlExport.BtnExcel.Focus();
        }

        /// <summary>
        /// PDF export always uses paper size 12. The total is parsed back from the label text
        /// written with "N2"; for example, "1,234.50" parses to 1234.50 under the same culture.
        /// </summary>
        void BtnPdf_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Filter = clsFileFilter.PdfFile;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                clsPartyCompanyWiseSaleWithValuePrint prn = new clsPartyCompanyWiseSaleWithValuePrint();
                {
                    prn.STDT = dtStdt.Value;
                    prn.ENDDT = dtEndDt.Value;
                    prn.COMPANY = txtMfd.Text;
                    prn.BNAME_ID = BNAME_ID;
                    prn.PAPER_SIZE = 12;
                    prn.TOTAL = Convert.ToDecimal(lblGrandTotal.Text);
                    // Takes its rows from the grid rather than re-querying, so an export made
                    // before any Show holds no rows and a total of 0.00.
                    prn.dtData = AppClass.clsDataTableWork.GetDataTableFromGrid(gridMain);
                }
                clsSaveFiles.savePdf(prn.genratePrn(), saveFileDialog1.FileName);
                pnlExport.Hide();
                txtMfd.Focus();
            }
        }

        /// <summary>
        /// Sets the same fields as the PDF path except paper size, then writes the file through the
        /// Excel saver.
        /// </summary>
        void BtnExcel_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Filter = clsFileFilter.ExcelFile;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                clsPartyCompanyWiseSaleWithValueCsv prn = new clsPartyCompanyWiseSaleWithValueCsv();
                prn.STDT = dtStdt.Value;
                prn.ENDDT = dtEndDt.Value;
                prn.COMPANY = txtMfd.Text;
                prn.BNAME_ID = BNAME_ID;
                prn.TOTAL = Convert.ToDecimal(lblGrandTotal.Text);
                prn.dtData = AppClass.clsDataTableWork.GetDataTableFromGrid(gridMain);
                clsSaveFiles.saveExcel(prn.genrateCsv(), saveFileDialog1.FileName);
                pnlExport.Hide();
                txtMfd.Focus();
            }
        }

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
        /// Shared by the three paper-size buttons; like the PDF export, it takes its data and total
        /// from the grid and label on screen.
        /// </summary>
        void printBill(int paperSize)
        {
            clsPartyCompanyWiseSaleWithValuePrint prn = new clsPartyCompanyWiseSaleWithValuePrint();
            {
                prn.STDT = dtStdt.Value;
                prn.ENDDT = dtEndDt.Value;
                prn.COMPANY = txtMfd.Text;
                prn.BNAME_ID = BNAME_ID;
                prn.PAPER_SIZE = paperSize;
                prn.TOTAL = Convert.ToDecimal(lblGrandTotal.Text);
                prn.dtData = AppClass.clsDataTableWork.GetDataTableFromGrid(gridMain);
            }
            prn.printToPrinter();
        }

        /// <summary>
        /// Runs when the company checklist reports a selection. It re-enables the form and writes
        /// the checked companies back into txtMfd as a comma-separated list.
        /// </summary>
        void pnlCompanyLst_onItemSelect(object sender, EventArgs e)
        {
            this.Enable(true);
            dtStdt.Focus();

            DataTable dt = null;

            var q = pnlCompanyLst.dt.AsEnumerable().Where(r => r.Field<bool>("CHK"));
            // CopyToDataTable throws on a sequence with no rows, so it is called only when at
            // least one company is checked; with none checked, txtMfd keeps its current text.
            if (q.Any())
            {
                dt = q.CopyToDataTable();
            }
            if (dt != null)
            {
                string companys = "";
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    companys += "," + dt.Rows[i]["F_MFD"].ToString();
                }
                if (companys.Length > 0)
                {
                    // Drops the leading comma the loop adds; for example, checked "A" and "B"
                    // build ",A,B", which becomes "A,B".
                    companys = companys.Remove(0, 1);
                }
                txtMfd.Text = companys;
            }

        }

        void BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        void BtnShow_Click(object sender, EventArgs e)
        {
            // Compares only the date parts, so the same day chosen for both ends is allowed.
            if (dtEndDt.Value.Date < dtStdt.Value.Date)
            {
                this.ShowMessage("Please Fill Valid Date.");
                dtEndDt.Focus();
                return;
            }
            fillGrid();
        }

        /// <summary>
        /// Stores the firm picked in the multi-firm panel and adds its name to the title. Choosing
        /// id 0 leaves the query without a firm filter and clears the firm type.
        /// </summary>
        private void pnlFirmList_onItemSelect(object sender, EventArgs e)
        {
            pnlTitle.LblTitle.Text = pnlTitle.LblTitle.Text + " (" + pnlFirmList.FIRM_NAME + ")";
            F_STTYPE = pnlFirmList.F_STTYPE;
            BNAME_ID = pnlFirmList.BNAME_ID;
            if (BNAME_ID == 0)
            {
                F_STTYPE = null;
            }
            this.Enable(true);
            txtMfd.Focus();
        }            
        /// <summary>
        /// The column names sl, pname and amt are the keys that fillGrid writes to and that the
        /// grand total sums. The "0.00##" format shows two to four decimals: 12.5 shows as 12.50,
        /// and 12.34567 shows as 12.3457.
        /// </summary>
        void gridColumn()
        {
            gridMain.Columns.Add("sl", "Sl.");
            gridMain.Columns.Add("pname", "Party Name/Address");
            gridMain.Columns.Add("amt", "Amount");
            clsGridDesign.GridDesignReportWithoudBorder_BigFont(gridMain, false);
            gridMain.DefaultCellStyle.BackColor = SystemColors.Info;
            gridMain.ReadOnly = true;
            gridMain.Columns["sl"].Width = 60;
            gridMain.Columns["pname"].Width = 780;
            gridMain.Columns["amt"].Width = 150;
            gridMain.Columns["amt"].DefaultCellStyle.Format = "0.00##";
            gridMain.Columns["sl"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["amt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }

        /// <summary>
        /// Only the start date is preset here. While the firm panel is visible, the rest of the
        /// form is disabled so that a firm must be picked first. The defaults are Both, Without GST
        /// and ordering by party name.
        /// </summary>
        private void fmPartyComanyWiseSaleWithValue_Load(object sender, EventArgs e)
        {
            dtStdt.Value = clsStaticMember.STDT;
            if ((pnlFirmList != null) && pnlFirmList.Visible)
            {
                this.Enable(false);
                pnlFirmList.Enable(true);
            }
            else
            {
                txtMfd.Focus();
            }
            cmbCashCredit.SelectedIndex = 2;
            cmbSaleValue.SelectedIndex = 0;
            cmbOrderBy.SelectedIndex = 0;
            gridColumn();
        }

        /// <summary>
        /// Builds one grouped SQL query from the current filters, runs it, and fills the grid with
        /// one row per party name and address.
        /// </summary>
        void fillGrid()
        {
            gridMain.Rows.Clear();
            StringBuilder stb = new StringBuilder();
            // Doubles any single quotes so the company text can sit inside the quoted IN list
            // below.
            string mfd = txtMfd.Text.Replace("'", "''");
            stb.Append("SELECT AMS.A_NAME + ', ' + AMS.A_ADR AS ADR, SUM(SPT.F_CGSTAMT+SPT.F_IGSTAMT) AS BIL_TAXVAL ,SUM(SPT.AMOUNT) AS BIL_TOT_AM FROM AMS INNER JOIN SBT ON AMS.ID = SBT.AMS_ID AND SBT.F_CANCEL = 0 INNER JOIN SPT ON SBT.ID = SPT.SBT_ID INNER JOIN PPT ON SPT.F_RECSTO = PPT.F_RECSTO ");
            stb.Append(" WHERE ");
            stb.Append(" SBT.F_DATE BETWEEN "
                          + "'" + dtStdt.Value.Date + "'" + " AND "
                          + "'" + dtEndDt.Value.Date + "'" + "");
            // Leaves out the two outward-services bill types, so only other bill types are
            // counted.
            stb.Append(" AND (SBT.F_BILLTYPE!='" + clsSbtEntryMember.F_BILLTYPE_OUTWARD_SERVICES_LOCAL + "' AND SBT.F_BILLTYPE!='" + clsSbtEntryMember.F_BILLTYPE_OUTWARD_SERVICES_IGST + "' )");

            // Cash maps to 'C' and Credit to 'R'; Both, index 2, adds no condition.
            if (cmbCashCredit.SelectedIndex == 0)
            {
                stb.Append(" AND SBT.CASH_CRDT='" + "C" + "'");
            }
            else if (cmbCashCredit.SelectedIndex == 1)
            {
                stb.Append(" AND SBT.CASH_CRDT='" + "R" + "'");
            }
            stb.Append(" AND SBT.M_ID='" + clsStaticMember.M_ID + "'");
            if (BNAME_ID != 0)
            {
                stb.Append(" AND SBT.BNAME_ID='" + BNAME_ID + "'");
            }

            stb.Append(" AND SPT.F_WHATTODO='N'");
            if (!string.IsNullOrEmpty(mfd))
            {
                // Turns the comma list into separate quoted values; for example, "A,B" becomes IN
                // ('A','B'). Empty text adds no company filter.
                stb.Append(" AND PPT.F_MFD IN ('" + mfd.Replace(",", "','") + "')");
            }
            // Groups on both name and address, so two parties with the same name but different
            // addresses appear as separate rows.
            stb.Append(" AND SBT.F_CANCEL=0 GROUP BY AMS.A_NAME, AMS.A_ADR ");

            if (cmbOrderBy.SelectedIndex == 0)
            {
                stb.Append(" ORDER BY AMS.A_NAME");
            }
            else if (cmbOrderBy.SelectedIndex == 1)
            {
                if (cmbSaleValue.SelectedIndex == 1)
                {
                    stb.Append(" ORDER BY BIL_TOT_AM DESC");
                }
                else
                {
                    stb.Append(" ORDER BY BIL_TAXVAL DESC");
                }
            }
            else
            {
                if (cmbSaleValue.SelectedIndex == 1)
                {
                    stb.Append(" ORDER BY BIL_TOT_AM ASC");
                }
                else
                {
                    stb.Append(" ORDER BY BIL_TAXVAL ASC");
                }
            }

            DataTable dt = clsQueryClass.getDataTable(stb.ToString());
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow dr = dt.Rows[i];
                    gridMain.Rows.Add();
                    DataGridViewRow row = gridMain.Rows[gridMain.Rows.Count - 1];
                    // The serial number runs from 1 in query order, so it follows the chosen sort.
                    row.Cells["sl"].Value = i + 1;
                    row.Cells["pname"].Value = dr["ADR"];
                    if (cmbSaleValue.SelectedIndex == 1)
                    {
                        row.Cells["amt"].Value = dr["BIL_TOT_AM"];
                    }
                    else
                    {
                        row.Cells["amt"].Value = dr["BIL_TAXVAL"];
                    }
                }
                gridMain.PerformLayout();
                // The grand total is the sum of the amt cells, formatted "N2"; print and export
                // parse it back from this label.
                lblGrandTotal.Text = clsGridCalculation.ColumnValue(gridMain, "amt").ToString("N2");
            }
            else
            {
                this.ShowMessage("No Record Found On Given Search Option.");
            }
        }

        /// <summary>
        /// Typing "?" in the company box opens the checklist instead of being taken as a company
        /// name. The form is disabled while the checklist stays usable, and the first item is
        /// preselected when one exists.
        /// </summary>
        private void txtMfd_Validating(object sender, CancelEventArgs e)
        {
            if (txtMfd.Text == "?")
            {
                pnlCompanyLst.fillFieldList();
                this.Enable(false);
                pnlCompanyLst.Enable(true);
                pnlCompanyLst.Show();
                pnlCompanyLst.BringToFront();
                pnlCompanyLst.ChkBoxLst.Focus();

                if (pnlCompanyLst.ChkBoxLst.Items.Count > 0)
                {
                    pnlCompanyLst.ChkBoxLst.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// KeyPreview makes the form see Escape first. Escape closes the topmost open panel in this
        /// order: export, then paper size, then company list. Only with none open does it close the
        /// form.
        /// </summary>
        private void fmPartyComanyWiseSaleWithValue_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (pnlExport.Visible)
                {
                    pnlExport.Hide();
                    txtMfd.Focus();
                }
                else if (pnlPaperSize.Visible)
                {
                    pnlPaperSize.Hide();
                    txtMfd.Focus();
                }
                else if (pnlCompanyLst.Visible)
                {
                    // Leaving the checklist clears the "?" left in txtMfd, so it is not sent as a
                    // company filter.
                    pnlHead2.Enable(true);
                    pnlCompanyLst.Hide();
                    txtMfd.Clear();
                    txtMfd.Focus();
                }
                else
                {
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Sets focus again once the form is visible, because the Focus calls made in the
        /// constructor and in Load run before the form is shown.
        /// </summary>
        private void fmPartyComanyWiseSaleWithValue_Shown(object sender, EventArgs e)
        {
            txtMfd.Focus();
        }

        private void txtMfd_Leave(object sender, EventArgs e)
        {

        }

    }
}
