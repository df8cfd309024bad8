/*
 * Builds an ageing report of unpaid credit sale bills for one chosen date, and sends it to the
 * printer, to PDF or to Excel. The constructor wires the report buttons and the paper-size and
 * export overlays. With several firms, the firm list must be answered first; its choice sets
 * BNAME_ID, where 0 means every firm. Show runs fillGrid, which rebuilds the columns and adds
 * party heading rows, bill rows and one closing total row. Print and both exports take the grid's
 * rows as a table and their totals from its last row, so they carry whatever Show last filled.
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
    /// Day Book > Detail Ageing Analysis Of Debtors: every debtor's unpaid credit bills up to a
    /// date, each balance under its age (0-7, 8-15, 16-30, over 30 days); printed through
    /// clsDetailAgeingAnalysisOfDeborsPrint and exported through
    /// clsDetailAgeingAnalysisOfDeborsCsv.
    /// </summary>
    public class fmDetailAgeingAnalysisOfDebtors : Form
    {
        ucFormHeaderPanel pnlTitle;
        ucFirmSelectSingle pnlFirmList;
        ucPaperSize pnlPaperSize;
        ucExport pnlExport;
        /// <summary>
        /// Shared by print, PDF and the Excel export. Its TXT_D1..TXT_D4 also head the four age
        /// columns in the grid and in the CSV, so every output uses the same labels.
        /// </summary>
        clsDetailAgeingAnalysisOfDeborsPrint objPrint = new clsDetailAgeingAnalysisOfDeborsPrint();
        /// <summary>
        /// Firm filter for the query. A value of 0 leaves the firm condition out, so bills of every
        /// firm are listed.
        /// </summary>
        int BNAME_ID;
        char? F_STTYPE;

        public fmDetailAgeingAnalysisOfDebtors()
        {
            InitializeComponent();
            pnlTitle = new ucFormHeaderPanel();
            this.Controls.Add(pnlTitle);
            pnlTitle.LblTitle.Text = "Detail Ageing Analysis Of Debtors";
            // With more than one firm, the firm comes from an overlay list and the form stays
            // disabled until a choice is made (see the Load handler). With a single firm, its id
            // and type are taken at once.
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
            // Each size button prints straight away, passing its width on as PAPER_SIZE.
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
            // Shows the chosen firm in the heading. A BNAME_ID of 0 drops the firm filter, and
            // F_STTYPE is cleared with it.
            pnlTitle.LblTitle.Text = pnlTitle.LblTitle.Text + " (" + pnlFirmList.FIRM_NAME + ")";
            F_STTYPE = pnlFirmList.F_STTYPE;
            BNAME_ID = pnlFirmList.BNAME_ID;
            if (BNAME_ID == 0)
            {
                F_STTYPE = null;
            }
            // Re-enables the form that the Load handler disabled while the list was open.
            this.Enable(true);
            dtStdt.Focus();
        }

        void BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        void BtnShow_Click(object sender, EventArgs e)
        {

            fillGrid();
        }

        void BtnPrint_Click(object sender, EventArgs e)
        {
            // A print request on an empty grid is ignored, so the paper-size overlay appears only
            // after Show has found bills.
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
            // The row check comes first, so with an empty grid no dialog opens and nothing is
            // written. PDF output always uses the 12-inch layout.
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
            // The CSV object is filled like the print object, but its column labels are read from
            // objPrint, so both exports head the age columns alike.
            CSV.DayBook.clsDetailAgeingAnalysisOfDeborsCsv objCsv = new CSV.DayBook.clsDetailAgeingAnalysisOfDeborsCsv();
            objCsv.BNAME_ID = BNAME_ID;
            objCsv.DATE = dtStdt.Value;
            objCsv.TXT_D1 = objPrint.TXT_D1;
            objCsv.TXT_D2 = objPrint.TXT_D2;
            objCsv.TXT_D3 = objPrint.TXT_D3;
            objCsv.TXT_D4 = objPrint.TXT_D4;
            objCsv.G_D1 = total(1);
            objCsv.G_D2 = total(2);
            objCsv.G_D3 = total(3);
            objCsv.G_D4 = total(4);
            objCsv.TOT_BALANCE = total(0);
            // The whole grid is passed, including the party heading rows and the total row.
            objCsv.dtData = clsDataTableWork.GetDataTableFromGrid(gridMain);
            clsSaveFiles.saveExcel(objCsv.genrateCsv(), fileName);
        }

        void print(int paperSize)
        {
            // The overlay is hidden before printing. The print object is refreshed from the grid
            // on every print, so a new Show before the next print is picked up.
            pnlPaperSize.Hide();
            setValueToPrintClass(paperSize);
            objPrint.printToPrinter();
            dtStdt.Focus();
        }

        void setValueToPrintClass(int paperSize)
        {
            objPrint.BNAME_ID = BNAME_ID;
            objPrint.PAPER_SIZE = paperSize;
            // DATE is the date the bill ages were measured against in fillGrid.
            objPrint.DATE = dtStdt.Value;
            objPrint.G_D1 = total(1);
            objPrint.G_D2 = total(2);
            objPrint.G_D3 = total(3);
            objPrint.G_D4 = total(4);
            objPrint.TOT_BALANCE = total(0);
            objPrint.dtData = clsDataTableWork.GetDataTableFromGrid(gridMain);
        }

        void gridColumn()
        {
            // Called on Load and at the start of every Show, so the grid is rebuilt from nothing
            // each time.
            gridMain.Rows.Clear();
            gridMain.Columns.Clear();
            gridMain.Columns.Add("pname", "Party Name/Address");
            gridMain.Columns.Add("billNo", "Bill No.");
            gridMain.Columns.Add("billDt", "Date");
            gridMain.Columns.Add("day1", objPrint.TXT_D1);
            gridMain.Columns.Add("day2", objPrint.TXT_D2);
            gridMain.Columns.Add("day3", objPrint.TXT_D3);
            gridMain.Columns.Add("day4", objPrint.TXT_D4);
            GridClass.clsGridDesign.GridDesignReportWithoudBorder_LowFont(gridMain, false);
            gridMain.ReadOnly = true;
            gridMain.Columns["pname"].Width = 300;
            // The names day1..day4 are what fillGrid and total() build from a slot number, so
            // renaming them breaks both.
            foreach (string col in new[] { "day1", "day2", "day3", "day4" })
            {
                gridMain.Columns[col].Width = 110;
                gridMain.Columns[col].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
        }

        /// <summary>
        /// Every debtor's unpaid credit sale bills up to the date, party by party, each balance under
        /// its age on that date: 0-7, 8-15, 16-30 or over 30 days; a total row per column.
        /// </summary>
        void fillGrid()
        {
            gridColumn();
            // Selects each credit sale bill that is not cancelled, is dated on or before the
            // chosen date, and has a nonzero balance. The balance is the bill total less paid,
            // last paid and discount, e.g. 1000 - (300 + 200 + 0) = 500. Negative balances also
            // pass the <> 0 test. Ordering by address, then party id, then date keeps each party's
            // bills together even when two parties share a name and address, which the grouping
            // loop relies on.
            SqlCommand cmd = new SqlCommand("SELECT SBT.AMS_ID, (AMS.A_NAME+', '+AMS.A_ADR) AS ADR, SBT.BILL_NO, SBT.F_DATE, (SBT.BIL_TOT_AM-(SBT.F_PDAMT+SBT.F_LASPDAMT+SBT.F_DISC)) AS BAL " +
                "FROM SBT INNER JOIN AMS ON SBT.AMS_ID=AMS.ID WHERE SBT.M_ID=@M_ID AND SBT.F_CANCEL='0' AND SBT.CASH_CRDT=@CASH_CRDT AND (SBT.BIL_TOT_AM-(SBT.F_PDAMT+SBT.F_LASPDAMT+SBT.F_DISC))<>0 " +
                "AND SBT.F_DATE<=@F_DATE" + (BNAME_ID != 0 ? " AND SBT.BNAME_ID=@BNAME_ID" : "") + " ORDER BY ADR, SBT.AMS_ID, SBT.F_DATE, SBT.ID", clsConMgr.GetConnecion());
            cmd.Parameters.AddWithValue("@M_ID", clsStaticMember.M_ID);
            cmd.Parameters.AddWithValue("@CASH_CRDT", EntryStaticMember.clsSptEntryMember.CASH_CRDT_CREDIT);
            cmd.Parameters.AddWithValue("@F_DATE", dtStdt.Value.Date);
            // Added even when the firm condition is left out of the text, in which case the query
            // does not refer to it.
            cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
            DataTable dt = new DataTable();
            new SqlDataAdapter(cmd).Fill(dt);
            decimal[] total = new decimal[4];
            // Id of the party whose heading row was written last. It starts empty, so the first
            // bill always opens a heading.
            string party = "";
            foreach (DataRow dr in dt.Rows)
            {
                DataGridViewRow row;
                // A new AMS_ID starts a bold heading row that holds only the name and address;
                // that party's bills follow beneath it.
                if (party != dr["AMS_ID"].ToString())
                {
                    party = dr["AMS_ID"].ToString();
                    gridMain.Rows.Add();
                    row = gridMain.Rows[gridMain.Rows.Count - 1];
                    row.Cells["pname"].Value = dr["ADR"];
                    row.DefaultCellStyle.Font = new Font("Verdana", 10.75f, FontStyle.Bold);
                }
                // Age in whole days from the bill date to the report date, both without time. It
                // is never negative, because the query admits no bill after the report date.
                int days = (dtStdt.Value.Date - Convert.ToDateTime(dr["F_DATE"]).Date).Days;
                // Boundaries: 0-7 days gives slot 0, 8-15 gives 1, 16-30 gives 2, and 31 or more
                // gives 3. For a report date of 20/05 and a bill dated 10/05, days is 10 and the
                // slot is 1, so the balance lands in day2 and is added to total[1].
                int slot = days <= 7 ? 0 : days <= 15 ? 1 : days <= 30 ? 2 : 3;
                decimal bal = Convert.ToDecimal(dr["BAL"]);
                gridMain.Rows.Add();
                row = gridMain.Rows[gridMain.Rows.Count - 1];
                row.Cells["billNo"].Value = dr["BILL_NO"];
                row.Cells["billDt"].Value = Convert.ToDateTime(dr["F_DATE"]).ToString("dd/MM/yyyy");
                // Only one of the four age cells is set on a bill row; the other three stay empty.
                row.Cells["day" + (slot + 1)].Value = bal.ToString("0.00");
                total[slot] += bal;
            }
            // The total row is added only when bills were found, and it is always the last row.
            // total() relies on both facts, so nothing may be appended after it.
            if (dt.Rows.Count > 0)
            {
                gridMain.Rows.Add();
                DataGridViewRow row = gridMain.Rows[gridMain.Rows.Count - 1];
                row.Cells["billNo"].Value = "Total";
                // All four totals are written, zero ones as 0.00, so total() can convert every
                // cell of this row.
                for (int i = 0; i < 4; i++)
                {
                    row.Cells["day" + (i + 1)].Value = total[i].ToString("0.00");
                }
                row.DefaultCellStyle.Font = new Font("Verdana", 10.75f, FontStyle.Bold);
            }
            else
            {
                this.ShowMessage("No Record Found.");
            }
        }

        /// <summary>
        /// The column totals of the last row, and all four together.
        /// </summary>
        string total(int day)
        {
            // An empty grid, as after Load or after a Show that found nothing, gives 0.00 for
            // every column.
            if (gridMain.Rows.Count == 0)
            {
                return "0.00";
            }
            DataGridViewRow row = gridMain.Rows[gridMain.Rows.Count - 1];
            // For 1 to 4, the total row's text is returned as shown. For 0, the four cells are
            // added again, e.g. 500.00, 0.00, 250.00 and 0.00 give 750.00.
            if (day > 0)
            {
                return Convert.ToString(row.Cells["day" + day].Value);
            }
            decimal sum = 0;
            for (int i = 1; i <= 4; i++)
            {
                sum += Convert.ToDecimal(row.Cells["day" + i].Value);
            }
            return sum.ToString("0.00");
        }

        void fmDetailAgeingAnalysisOfDebtors_Load(object sender, EventArgs e)
        {
            dtStdt.Value = DateTime.Now.Date;
            dtEndDt.Value = DateTime.Now.Date;
            gridColumn();
            // While the firm overlay is open, the rest of the form is disabled so only the list
            // takes input. Selecting a firm enables it again.
            if (pnlFirmList != null && pnlFirmList.Visible)
            {
                this.Enable(false);
                pnlFirmList.Enable(true);
            }
        }

        void fmDetailAgeingAnalysisOfDebtors_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets the form see Escape first. Escape closes an open overlay and returns
            // focus to the date; with no overlay open, it closes the form.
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

        /// <summary>
        /// dtEndDt and its label are created but hidden; only dtStdt drives the report.
        /// </summary>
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
            this.label1.Text = "Date :";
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
            this.label2.Visible = false;
            // 
            // dtEndDt
            // 
            this.dtEndDt.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.dtEndDt.Location = new System.Drawing.Point(237, 6);
            this.dtEndDt.Name = "dtEndDt";
            this.dtEndDt.Size = new System.Drawing.Size(120, 26);
            this.dtEndDt.CustomFormat = "dd/MM/yyyy";
            this.dtEndDt.Visible = false;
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
            // fmDetailAgeingAnalysisOfDebtors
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
            this.Name = "fmDetailAgeingAnalysisOfDebtors";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Detail Ageing Analysis Of Debtors";
            this.Load += new System.EventHandler(this.fmDetailAgeingAnalysisOfDebtors_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fmDetailAgeingAnalysisOfDebtors_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).EndInit();
            this.pnlHead2.ResumeLayout(false);
            this.pnlHead2.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
