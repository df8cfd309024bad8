/*
 * Lets the user pick a firm (when more than one exists) and a date range, then loads the unpaid
 * credit sale bills into gridMain, each party's bills under a bold party row, with a bold grand
 * total row at the end. fillGrid is the only place that fills the grid, and it calls gridColumn
 * first so every Show starts from an empty grid. Printing, PDF and Excel export do not query
 * again; they read the grid as it stands through setValueToPrintClass or saveCsv, so Show must run
 * before they produce anything. BNAME_ID is the shared firm filter: 0 means every firm, and any
 * other value limits the query to that firm.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.UcCommon;
using GstBilling.UserCustomControl;
using GstBilling.Printing.DayBook;

namespace GstBilling.DayBook
{
    /// <summary>
    /// Day Book > Print Collection Statement: the credit sale bills between two dates that still
    /// carry a balance, party by party, with the days since each bill and a blank Payment column to
    /// be filled in while collecting; printed through clsPrintCollectionStatementPrint and exported
    /// through clsPrintCollectionStatementCsv.
    /// </summary>
    public class fmPrintCollectionStatement : Form
    {
        ucFormHeaderPanel pnlTitle;
        ucFirmSelectSingle pnlFirmList;
        ucPaperSize pnlPaperSize;
        ucExport pnlExport;
        /// <summary>
        /// One print object is reused for every print and PDF; setValueToPrintClass overwrites all
        /// the fields it reads before each use.
        /// </summary>
        clsPrintCollectionStatementPrint objPrint = new clsPrintCollectionStatementPrint();
        /// <summary>
        /// Firm filter for the query; when it is 0 the firm condition is left out of the SQL.
        /// </summary>
        int BNAME_ID;
        char? F_STTYPE;

        public fmPrintCollectionStatement()
        {
            InitializeComponent();
            pnlTitle = new ucFormHeaderPanel();
            this.Controls.Add(pnlTitle);
            pnlTitle.LblTitle.Text = "Print Collection Statement";
            // With several firms a picker panel opens over the form, and Load then disables
            // everything else until onItemSelect fires; with one firm its id is taken at once.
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
            }

            pnlPaperSize = new ucPaperSize();
            pnlPaperSize.Location = new Point((this.Width - pnlPaperSize.Width) / 2, (this.Height - pnlPaperSize.Height) / 2);
            this.Controls.Add(pnlPaperSize);
            pnlPaperSize.Hide();
            // Each paper button prints straight away, and the inch width it passes becomes
            // PAPER_SIZE.
            pnlPaperSize.Btn6Inch.Click += (s, e) => print(6);
            pnlPaperSize.Btn8Inch.Click += (s, e) => print(8);
            pnlPaperSize.Btn12Inch.Click += (s, e) => print(12);

            pnlExport = new ucExport();

            pnlExport.Location = new Point((this.Width - pnlExport.Width) / 2, (this.Height - pnlExport.Height) / 2);
            this.Controls.Add(pnlExport);
            pnlExport.Hide();
            pnlExport.BtnPdf.Click += new EventHandler(BtnPdf_Click);

            pnlExport.BtnExcel.Click += new EventHandler(BtnExcel_Click);

            pnlReportBtn.BtnShow.Click += new EventHandler(BtnShow_Click);
            pnlReportBtn.BtnClose.Click += new EventHandler(BtnClose_Click);
            pnlReportBtn.BtnPrint.Click += new EventHandler(BtnPrint_Click);
            pnlReportBtn.BtnExport.Click += new EventHandler(BtnExport_Click);
        }

        /// <summary>
        /// Takes the picked firm and re-enables the form that Load disabled. A BNAME_ID of 0 from
        /// the picker also clears F_STTYPE, and fillGrid then queries all firms.
        /// </summary>
        void pnlFirmList_onItemSelect(object sender, EventArgs e)
        {
            pnlTitle.LblTitle.Text = pnlTitle.LblTitle.Text + " (" + pnlFirmList.FIRM_NAME + ")";
            F_STTYPE = pnlFirmList.F_STTYPE;
            BNAME_ID = pnlFirmList.BNAME_ID;
            if (BNAME_ID == 0)
            {
                F_STTYPE = null;
            }
            this.Enable(true);
            dtStdt.Focus();
        }

        void BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        void BtnShow_Click(object sender, EventArgs e)
        {

            // Only the day parts are compared. A reversed range returns before fillGrid clears the
            // grid, so the previous result stays on screen.
            if (dtEndDt.Value.Date < dtStdt.Value.Date)
            {
                this.ShowMessage("Please Fill Valid Date.");
                dtEndDt.Focus();
                return;
            }

            fillGrid();
        }

        void BtnPrint_Click(object sender, EventArgs e)
        {
            // The paper size panel opens only when the grid has rows.
            if (gridMain.Rows.Count > 0)
            {
                pnlPaperSize.Show();
                pnlPaperSize.BringToFront();
                pnlPaperSize.Btn6Inch.Focus();
            }
        }

        void BtnExport_Click(object sender, EventArgs e)
        {
            pnlExport.Show();
            pnlExport.BringToFront();
            pnlExport.BtnPdf.Focus();
        }

        void BtnPdf_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = clsFileFilter.PdfFile;
            // The save dialog is shown only when the grid has rows, and the PDF always uses the 12
            // inch layout.
            if (gridMain.Rows.Count > 0 && dlg.ShowDialog() == DialogResult.OK)
            {
                setValueToPrintClass(12);
                clsSaveFiles.savePdf(objPrint.genratePrn(), dlg.FileName);
            }
            pnlExport.Hide();
            dtStdt.Focus();
        }

        void BtnExcel_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "Excel File (.xlsx)|*.xlsx";
            if (gridMain.Rows.Count > 0 && dlg.ShowDialog() == DialogResult.OK)
            {
                saveCsv(dlg.FileName);
            }
            pnlExport.Hide();
            dtStdt.Focus();
        }

        /// <summary>
        /// The grid as the CSV class lays it out, turned into an Excel file.
        /// </summary>
        internal void saveCsv(string fileName)
        {
            // Gets the same date range, firm and flags as the print class, so the Excel file
            // matches the printout.
            CSV.DayBook.clsPrintCollectionStatementCsv objCsv = new CSV.DayBook.clsPrintCollectionStatementCsv();
            objCsv.BNAME_ID = BNAME_ID;
            objCsv.STDT = dtStdt.Value;
            objCsv.ENDDT = dtEndDt.Value;
            objCsv.IsDue = true;
            objCsv.IsRemark = false;
            // After fillGrid the last row is the total row, so its balance cell holds the grand
            // total balance; with no rows the value is an empty string.
            objCsv.TOT_BALANCE = gridMain.Rows.Count > 0 ? Convert.ToString(gridMain.Rows[gridMain.Rows.Count - 1].Cells["balance"].Value) : "";
            objCsv.dtData = clsDataTableWork.GetDataTableFromGrid(gridMain);
            clsSaveFiles.saveExcel(objCsv.genrateCsv(), fileName);
        }

        void print(int paperSize)
        {
            pnlPaperSize.Hide();
            setValueToPrintClass(paperSize);
            objPrint.printToPrinter();
            dtStdt.Focus();
        }

        void setValueToPrintClass(int paperSize)
        {
            objPrint.BNAME_ID = BNAME_ID;
            objPrint.PAPER_SIZE = paperSize;
            objPrint.STDT = dtStdt.Value;
            objPrint.ENDDT = dtEndDt.Value;
            objPrint.IsDueDays = true;
            objPrint.IsRemark = false;
            objPrint.TOT_BALANCE = gridMain.Rows.Count > 0 ? Convert.ToString(gridMain.Rows[gridMain.Rows.Count - 1].Cells["balance"].Value) : "";
            objPrint.dtData = clsDataTableWork.GetDataTableFromGrid(gridMain);
        }

        void gridColumn()
        {
            // Rows and columns are cleared and rebuilt on every call, so a second Show never
            // stacks columns or old bills. These column names are the keys that fillGrid and the
            // grid-to-table copy look up.
            gridMain.Rows.Clear();
            gridMain.Columns.Clear();
            gridMain.Columns.Add("pname", "Party Name/Address");
            gridMain.Columns.Add("billNo", "Bill No.");
            gridMain.Columns.Add("billDt", "Date");
            gridMain.Columns.Add("billAmt", "Bill Amt.");
            gridMain.Columns.Add("pdAmt", "Paid Amt.");
            gridMain.Columns.Add("balance", "Balance");
            gridMain.Columns.Add("dueDt", "Due Days");
            gridMain.Columns.Add("remark", "Remark");
            gridMain.Columns.Add("payment", "Payment");
            GridClass.clsGridDesign.GridDesignReportWithoudBorder_LowFont(gridMain, false);
            gridMain.ReadOnly = true;
            gridMain.Columns["pname"].Width = 300;
            // Remark stays hidden but each bill row still gets an empty value, and IsRemark is
            // passed as false to both print and CSV.
            gridMain.Columns["remark"].Visible = false;
            foreach (string col in new[] { "billAmt", "pdAmt", "balance", "dueDt", "payment" })
            {
                gridMain.Columns[col].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
        }

        /// <summary>
        /// Credit sale bills that still carry a balance (bill amount less what was paid against
        /// it), party by party: a party row, its bills with the days since each bill, then a total
        /// row.
        /// </summary>
        void fillGrid()
        {
            gridColumn();
            // Paid amount is F_PDAMT + F_LASPDAMT + F_DISC, and bills whose total equals that
            // amount are left out. Sorting by ADR and then AMS_ID keeps each party's bills
            // together, which the party-change test in the loop relies on. Within a party, bills
            // run by date and then ID. The firm condition is added only for a non-zero BNAME_ID,
            // although @BNAME_ID is always supplied.
            SqlCommand cmd = new SqlCommand("SELECT SBT.AMS_ID, (AMS.A_NAME+', '+AMS.A_ADR) AS ADR, SBT.BILL_NO, SBT.F_DATE, SBT.BIL_TOT_AM, (SBT.F_PDAMT+SBT.F_LASPDAMT+SBT.F_DISC) AS PDAMT " +
                "FROM SBT INNER JOIN AMS ON SBT.AMS_ID=AMS.ID WHERE SBT.M_ID=@M_ID AND SBT.F_CANCEL='0' AND SBT.CASH_CRDT=@CASH_CRDT AND (SBT.BIL_TOT_AM-(SBT.F_PDAMT+SBT.F_LASPDAMT+SBT.F_DISC))<>0 " +
                "AND SBT.F_DATE BETWEEN @STDT AND @ENDDT" + (BNAME_ID != 0 ? " AND SBT.BNAME_ID=@BNAME_ID" : "") + " ORDER BY ADR, SBT.AMS_ID, SBT.F_DATE, SBT.ID", clsConMgr.GetConnecion());
            cmd.Parameters.AddWithValue("@M_ID", clsStaticMember.M_ID);
            cmd.Parameters.AddWithValue("@CASH_CRDT", EntryStaticMember.clsSptEntryMember.CASH_CRDT_CREDIT);
            // Times are dropped so both ends of the BETWEEN are plain dates.
            cmd.Parameters.AddWithValue("@STDT", dtStdt.Value.Date);
            cmd.Parameters.AddWithValue("@ENDDT", dtEndDt.Value.Date);
            cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
            DataTable dt = new DataTable();
            new SqlDataAdapter(cmd).Fill(dt);
            decimal billTotal = 0, paidTotal = 0, balTotal = 0;
            // Starts empty so the first bill always opens a party header.
            string party = "";
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = dt.Rows[i];
                DataGridViewRow row;
                // A new AMS_ID adds a bold header row holding only the name and address; the bill
                // rows that follow leave pname blank.
                if (party != dr["AMS_ID"].ToString())
                {
                    party = dr["AMS_ID"].ToString();
                    gridMain.Rows.Add();
                    row = gridMain.Rows[gridMain.Rows.Count - 1];
                    row.Cells["pname"].Value = dr["ADR"];
                    row.DefaultCellStyle.Font = new Font("Verdana", 10.75f, FontStyle.Bold);
                }
                decimal billAmt = Convert.ToDecimal(dr["BIL_TOT_AM"]);
                decimal pdAmt = Convert.ToDecimal(dr["PDAMT"]);
                gridMain.Rows.Add();
                row = gridMain.Rows[gridMain.Rows.Count - 1];
                row.Cells["billNo"].Value = dr["BILL_NO"];
                row.Cells["billDt"].Value = Convert.ToDateTime(dr["F_DATE"]).ToString("dd/MM/yyyy");
                row.Cells["billAmt"].Value = billAmt.ToString("0.00");
                row.Cells["pdAmt"].Value = pdAmt.ToString("0.00");
                // Balance is bill less paid: 1000.00 billed and 600.00 paid shows 400.00. The
                // totals add the unrounded decimals, so two-place rounding happens only in the
                // displayed text.
                row.Cells["balance"].Value = (billAmt - pdAmt).ToString("0.00");
                // Counts days from the bill date to the chosen end date, not to today: a bill of
                // 01/03 with an end date of 31/03 gives 30.
                row.Cells["dueDt"].Value = (dtEndDt.Value.Date - Convert.ToDateTime(dr["F_DATE"]).Date).Days;
                row.Cells["remark"].Value = "";
                // Payment is left blank on every bill so it can be written in on the printed
                // sheet.
                row.Cells["payment"].Value = "";
                billTotal += billAmt;
                paidTotal += pdAmt;
                balTotal += billAmt - pdAmt;
            }
            // The total row is added only when bills were found. It puts "Total" under Bill No.
            // and leaves Due Days blank.
            if (dt.Rows.Count > 0)
            {
                gridMain.Rows.Add();
                DataGridViewRow total = gridMain.Rows[gridMain.Rows.Count - 1];
                total.Cells["billNo"].Value = "Total";
                total.Cells["billAmt"].Value = billTotal.ToString("0.00");
                total.Cells["pdAmt"].Value = paidTotal.ToString("0.00");
                total.Cells["balance"].Value = balTotal.ToString("0.00");
                total.DefaultCellStyle.Font = new Font("Verdana", 10.75f, FontStyle.Bold);
            }
            else
            {
                this.ShowMessage("No Record Found.");
            }
        }

        void fmPrintCollectionStatement_Load(object sender, EventArgs e)
        {
            // Start date defaults to clsStaticMember.STDT and end date to today.
            dtStdt.Value = clsStaticMember.STDT.Date;
            dtEndDt.Value = DateTime.Now.Date;
            gridColumn();
            // While the firm picker is showing, only the picker stays enabled, so no report can
            // run before a firm is chosen.
            if (pnlFirmList != null && pnlFirmList.Visible)
            {
                this.Enable(false);
                pnlFirmList.Enable(true);
            }
        }

        void fmPrintCollectionStatement_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets Escape reach this handler from any control. The first Escape closes
            // an open paper or export panel, and a second one closes the form.
            if (e.KeyCode == Keys.Escape)
            {
                if (pnlPaperSize.Visible || pnlExport.Visible)
                {
                    pnlPaperSize.Hide();
                    pnlExport.Hide();
                    dtStdt.Focus();
                }
                else
                {
                    this.Close();
                }
            }
        }

        #region Designer generated code
        private System.ComponentModel.IContainer components = null;
        private DataGridView gridMain;
        private Panel pnlHead2;
        private System.Windows.Forms.Label label1;
        private GstBilling.CustomControl.MaskedDate dtStdt;
        private System.Windows.Forms.Label label2;
        private GstBilling.CustomControl.MaskedDate dtEndDt;
        private ucReportButton pnlReportBtn;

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
            this.gridMain = new System.Windows.Forms.DataGridView();
            this.pnlHead2 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.dtStdt = new GstBilling.CustomControl.MaskedDate();
            this.label2 = new System.Windows.Forms.Label();
            this.dtEndDt = new GstBilling.CustomControl.MaskedDate();
            this.pnlReportBtn = new GstBilling.UserCustomControl.ucReportButton();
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
            this.pnlHead2.Controls.Add(this.label1);
            this.pnlHead2.Controls.Add(this.dtStdt);
            this.pnlHead2.Controls.Add(this.label2);
            this.pnlHead2.Controls.Add(this.dtEndDt);
            this.pnlHead2.Controls.Add(this.pnlReportBtn);
            this.pnlHead2.Font = new System.Drawing.Font("Verdana", 10.5F);
            this.pnlHead2.Location = new System.Drawing.Point(3, 38);
            this.pnlHead2.Name = "pnlHead2";
            this.pnlHead2.Size = new System.Drawing.Size(1010, 38);
            this.pnlHead2.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 10);
            this.label1.Name = "label1";
            this.label1.Text = "From :";
            // 
            // dtStdt
            // 
            this.dtStdt.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.dtStdt.Location = new System.Drawing.Point(65, 6);
            this.dtStdt.Name = "dtStdt";
            this.dtStdt.Size = new System.Drawing.Size(120, 26);
            this.dtStdt.CustomFormat = "dd/MM/yyyy";
            this.dtStdt.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(193, 10);
            this.label2.Name = "label2";
            this.label2.Text = "To :";
            // 
            // dtEndDt
            // 
            this.dtEndDt.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.dtEndDt.Location = new System.Drawing.Point(237, 6);
            this.dtEndDt.Name = "dtEndDt";
            this.dtEndDt.Size = new System.Drawing.Size(120, 26);
            this.dtEndDt.CustomFormat = "dd/MM/yyyy";
            this.dtEndDt.TabIndex = 1;
            // 
            // pnlReportBtn
            // 
            this.pnlReportBtn.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlReportBtn.BackColor = System.Drawing.Color.Transparent;
            this.pnlReportBtn.Location = new System.Drawing.Point(602, 1);
            this.pnlReportBtn.Name = "pnlReportBtn";
            this.pnlReportBtn.Size = new System.Drawing.Size(404, 34);
            this.pnlReportBtn.TabIndex = 2;
            // 
            // fmPrintCollectionStatement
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
            this.Name = "fmPrintCollectionStatement";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Print Collection Statement";
            this.Load += new System.EventHandler(this.fmPrintCollectionStatement_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fmPrintCollectionStatement_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).EndInit();
            this.pnlHead2.ResumeLayout(false);
            this.pnlHead2.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
