/*
 * Shows the cash received against credit bills over a date range as a grid grouped by day, and
 * hands that same grid to a printer class or an Excel writer. The constructor builds overlay
 * panels for firm choice, paper size and export, and wires the report buttons. Load disables the
 * form while the firm panel is up, and picking a firm enables it again. Show checks the dates and
 * calls fillGrid, which rebuilds the columns, runs the ledger query and writes date, bill and
 * day-total rows while building TOT_BALANCE. Print, PDF and Excel each copy the current grid,
 * dates, firm and TOT_BALANCE into their output class at the moment of the click, so they reflect
 * the last Show.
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
    /// Day Book > Cash Realisation Register: the cash received against credit bills between two
    /// dates, day by day with day totals; printed through clsCashRealisationRegisterPrint and
    /// exported through clsCashRealisationRegisterCsv.
    /// </summary>
    public class fmCashRealisationRegister : Form
    {
        ucFormHeaderPanel pnlTitle;
        /// <summary>
        /// Created only when more than one firm exists and null otherwise, which is why Load checks
        /// it before use.
        /// </summary>
        ucFirmSelectSingle pnlFirmList;
        ucPaperSize pnlPaperSize;
        ucExport pnlExport;
        /// <summary>
        /// One instance is reused for every print and PDF; setValueToPrintClass overwrites all of
        /// its inputs before each use.
        /// </summary>
        clsCashRealisationRegisterPrint objPrint = new clsCashRealisationRegisterPrint();
        /// <summary>
        /// Firm filter passed to the query and to both output classes; 0 means no firm filter,
        /// because fillGrid then leaves out the join and the condition on it.
        /// </summary>
        int BNAME_ID;
        /// <summary>
        /// Set together with BNAME_ID and set back to null whenever BNAME_ID is 0.
        /// </summary>
        char? F_STTYPE;
        /// <summary>
        /// Grand total text from the last fillGrid that returned rows, with two decimals; it starts
        /// at "0.00".
        /// </summary>
        string TOT_BALANCE = "0.00";

        public fmCashRealisationRegister()
        {
            InitializeComponent();
            pnlTitle = new ucFormHeaderPanel();
            this.Controls.Add(pnlTitle);
            pnlTitle.LblTitle.Text = "Cash Realisation Register";
            // With several firms the user must pick one in an overlay before the report can be
            // used; with a single firm, its id and type are taken directly here.
            if (clsStaticMember.dtFirmMain.Rows.Count > 1)
            {
                pnlFirmList = new ucFirmSelectSingle();
                pnlFirmList.IsMultiFirm = true;
                // Centred using the form size that InitializeComponent has already set.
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
            // Each paper button prints at once, and its number becomes PAPER_SIZE in the print
            // class.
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

        void pnlFirmList_onItemSelect(object sender, EventArgs e)
        {
            // Appends the chosen firm name to the title every time the panel raises a selection.
            pnlTitle.LblTitle.Text = pnlTitle.LblTitle.Text + " (" + pnlFirmList.FIRM_NAME + ")";
            F_STTYPE = pnlFirmList.F_STTYPE;
            BNAME_ID = pnlFirmList.BNAME_ID;
            // A selection of 0 means no single firm, so the type is cleared and fillGrid queries
            // without the firm join.
            if (BNAME_ID == 0)
            {
                F_STTYPE = null;
            }
            // Enables the form again after Load disabled it while the firm panel was showing.
            this.Enable(true);
            dtStdt.Focus();
        }

        void BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        void BtnShow_Click(object sender, EventArgs e)
        {

            // Only the date parts are compared, so equal dates pass; an end before the start
            // returns before fillGrid and leaves the current grid as it is.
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
            // The paper size panel opens only when the grid has rows; on an empty grid the click
            // does nothing.
            if (gridMain.Rows.Count > 0)
            {
                pnlPaperSize.Show();
                pnlPaperSize.BringToFront();
                pnlPaperSize.Btn6Inch.Focus();
            }
        }

        void BtnExport_Click(object sender, EventArgs e)
        {
            // The export panel opens whether or not there are rows; the PDF and Excel handlers
            // check for rows themselves.
            pnlExport.Show();
            pnlExport.BringToFront();
            pnlExport.BtnPdf.Focus();
        }

        void BtnPdf_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = clsFileFilter.PdfFile;
            // Rows are checked before the dialog is shown, so an empty grid skips the dialog and
            // only closes the panel.
            if (gridMain.Rows.Count > 0 && dlg.ShowDialog() == DialogResult.OK)
            {
                // The PDF always uses the 12 paper width layout.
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
            CSV.DayBook.clsCashRealisationRegisterCsv objCsv = new CSV.DayBook.clsCashRealisationRegisterCsv();
            objCsv.BNAME_ID = BNAME_ID;
            objCsv.STDT = dtStdt.Value;
            objCsv.ENDDT = dtEndDt.Value;
            objCsv.TOT_BALANCE = TOT_BALANCE;
            // The rows already on screen, including date headers and day totals, are handed over
            // as a DataTable instead of being queried again.
            objCsv.dtData = clsDataTableWork.GetDataTableFromGrid(gridMain);
            clsSaveFiles.saveExcel(objCsv.genrateCsv(), fileName);
        }

        void print(int paperSize)
        {
            // The panel is hidden first, then the print class is filled and printed, and focus
            // goes back to the start date.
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
            objPrint.TOT_BALANCE = TOT_BALANCE;
            objPrint.dtData = clsDataTableWork.GetDataTableFromGrid(gridMain);
        }

        void gridColumn()
        {
            // Rows are cleared before columns; this runs on Load and on every Show, so each Show
            // starts from an empty grid.
            gridMain.Rows.Clear();
            gridMain.Columns.Clear();
            gridMain.Columns.Add("billNo", "Bill No.");
            gridMain.Columns.Add("pname", "Party Name/Address");
            gridMain.Columns.Add("amt", "Amount");
            // Hidden column that tags each row's kind: "date" for date headers, "daytot" for day
            // totals, empty for bill rows.
            gridMain.Columns.Add("ctrl", "ctrl");
            GridClass.clsGridDesign.GridDesignReportWithoudBorder_LowFont(gridMain, false);
            gridMain.ReadOnly = true;
            gridMain.Columns["pname"].Width = 600;
            gridMain.Columns["amt"].Width = 150;
            gridMain.Columns["amt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["ctrl"].Visible = false;
        }

        /// <summary>
        /// The cash received against credit bills between two dates (ledger rows of the cash
        /// realisation entry), day by day: a date row, the bills with their amounts, a day total, and a
        /// total at the end.
        /// </summary>
        void fillGrid()
        {
            gridColumn();
            // The firm join and condition appear only when BNAME_ID is non-zero; ordering by date
            // and then ledger id keeps each day's rows together, which the grouping loop below
            // depends on.
            SqlCommand cmd = new SqlCommand("SELECT FAT.F_DATE, FAT.F_BILLNO, (AMS.A_NAME+', '+AMS.A_ADR) AS ADR, FAT.AMOUNT FROM FAT INNER JOIN AMS ON FAT.A_CODE=AMS.ID " +
                (BNAME_ID != 0 ? "INNER JOIN SBT ON FAT.F_CONTROL=SBT.ID " : "") + "WHERE FAT.M_ID=@M_ID AND FAT.ENTRY=@ENTRY AND FAT.F_DATE BETWEEN @STDT AND @ENDDT" +
                (BNAME_ID != 0 ? " AND SBT.BNAME_ID=@BNAME_ID" : "") + " ORDER BY FAT.F_DATE, FAT.ID", clsConMgr.GetConnecion());
            cmd.Parameters.AddWithValue("@M_ID", clsStaticMember.M_ID);
            // Limits the rows to ledger entries whose ENTRY equals the cash realisation
            // paid-amount constant.
            cmd.Parameters.AddWithValue("@ENTRY", clsFatStaticMember.CASH_REALISATION_PAID_AMT);
            cmd.Parameters.AddWithValue("@STDT", dtStdt.Value.Date);
            cmd.Parameters.AddWithValue("@ENDDT", dtEndDt.Value.Date);
            // Always added, even when the query text has no firm condition that uses it.
            cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
            DataTable dt = new DataTable();
            new SqlDataAdapter(cmd).Fill(dt);
            decimal dayTotal = 0, total = 0;
            // An empty day means no group is open yet, so the first row does not write a day
            // total.
            string day = "";
            DataGridViewRow row;
            foreach (DataRow dr in dt.Rows)
            {
                // Days are compared as formatted date text, so the time of day cannot split a
                // group.
                string date = Convert.ToDateTime(dr["F_DATE"]).ToString("dd/MM/yyyy");
                // Example: rows for 01/04 of 100 and 50 and one for 02/04 of 30 give a 01/04
                // header, two bills, Day Total 150.00, a 02/04 header, one bill, Day Total 30.00,
                // and TOT_BALANCE 180.00.
                if (day != date)
                {
                    if (day != "")
                    {
                        addDayTotal(dayTotal);
                    }
                    day = date;
                    dayTotal = 0;
                    gridMain.Rows.Add();
                    row = gridMain.Rows[gridMain.Rows.Count - 1];
                    row.Cells["billNo"].Value = date;
                    row.Cells["ctrl"].Value = "date";
                    row.DefaultCellStyle.Font = new Font("Verdana", 10.75f, FontStyle.Bold);
                }
                // Each amount is parsed once, shown with two decimals and added to both the day
                // total and the grand total.
                decimal amt = Convert.ToDecimal(dr["AMOUNT"]);
                gridMain.Rows.Add();
                row = gridMain.Rows[gridMain.Rows.Count - 1];
                row.Cells["billNo"].Value = dr["F_BILLNO"];
                row.Cells["pname"].Value = dr["ADR"];
                row.Cells["amt"].Value = amt.ToString("0.00");
                dayTotal += amt;
                total += amt;
            }
            // The last day's total is written after the loop, because no later change of date
            // triggers it.
            if (dt.Rows.Count > 0)
            {
                addDayTotal(dayTotal);
                TOT_BALANCE = total.ToString("0.00");
            }
            else
            {
                this.ShowMessage("No Record Found.");
            }
        }

        void addDayTotal(decimal dayTotal)
        {
            // The total row has no bill number; its amount sits in amt, it is tagged daytot, and
            // it is bold like the date header.
            gridMain.Rows.Add();
            DataGridViewRow row = gridMain.Rows[gridMain.Rows.Count - 1];
            row.Cells["pname"].Value = "Day Total";
            row.Cells["amt"].Value = dayTotal.ToString("0.00");
            row.Cells["ctrl"].Value = "daytot";
            row.DefaultCellStyle.Font = new Font("Verdana", 10.75f, FontStyle.Bold);
        }

        void fmCashRealisationRegister_Load(object sender, EventArgs e)
        {
            // Both dates default to today, so the first Show covers a single day.
            dtStdt.Value = DateTime.Now.Date;
            dtEndDt.Value = DateTime.Now.Date;
            gridColumn();
            // While the firm panel is showing, everything except that panel stays disabled until a
            // firm is picked.
            if (pnlFirmList != null && pnlFirmList.Visible)
            {
                this.Enable(false);
                pnlFirmList.Enable(true);
            }
        }

        void fmCashRealisationRegister_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Escape first closes an open overlay and closes the form only when none is open;
                // KeyPreview lets the form see the key before the focused control does.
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
            // fmCashRealisationRegister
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
            this.Name = "fmCashRealisationRegister";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Cash Realisation Register";
            this.Load += new System.EventHandler(this.fmCashRealisationRegister_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fmCashRealisationRegister_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).EndInit();
            this.pnlHead2.ResumeLayout(false);
            this.pnlHead2.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
