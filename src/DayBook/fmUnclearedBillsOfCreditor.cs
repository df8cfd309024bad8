/*
 * Lists credit purchase invoices whose received date falls in a chosen range and whose balance is
 * not zero, with a bold heading row for each party and a bold grand-total row at the end. The
 * constructor adds a firm picker only when more than one firm exists, then the paper-size and
 * export popups, and wires the report buttons. Show checks the dates and rebuilds the grid. Print,
 * PDF and Excel all copy their data from the grid and read the grand balance from its last row, so
 * they depend on fillGrid having run. Escape closes an open popup first, then the form.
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
    /// Day Book > List Of Uncleared Bills of Creditors: the credit purchase invoices received
    /// between two dates that are not yet paid in full; printed through
    /// clsUncleardBillsOfCreditorlPrint and exported through clsUncleardBillsOfCreditorCsv.
    /// </summary>
    public class fmUnclearedBillsOfCreditor : Form
    {
        ucFormHeaderPanel pnlTitle;
        ucFirmSelectSingle pnlFirmList;
        ucPaperSize pnlPaperSize;
        ucExport pnlExport;
        /// <summary>
        /// One print object is reused for every print and PDF; setValueToPrintClass overwrites all
        /// of its inputs each time.
        /// </summary>
        clsUncleardBillsOfCreditorlPrint objPrint = new clsUncleardBillsOfCreditorlPrint();
        /// <summary>
        /// Stays 0 until a firm is chosen; 0 makes fillGrid drop the firm filter.
        /// </summary>
        int BNAME_ID;
        char? F_STTYPE;

        public fmUnclearedBillsOfCreditor()
        {
            InitializeComponent();
            pnlTitle = new ucFormHeaderPanel();
            this.Controls.Add(pnlTitle);
            pnlTitle.LblTitle.Text = "List Of Uncleared Bills of Creditors";
            // With one firm its ids are taken directly. With several, the picker is shown and Load
            // disables the form until a firm is chosen.
            if (clsStaticMember.dtFirmMain.Rows.Count > 1)
            {
                pnlFirmList = new ucFirmSelectSingle();
                pnlFirmList.IsMultiFirm = true;
                // Centred with the form's size as set by InitializeComponent, which runs first.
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
            // Each button hides the popup and prints with its own paper size value of 6, 8 or 12.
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
            // Appends the chosen firm's name to the report title.
            pnlTitle.LblTitle.Text = pnlTitle.LblTitle.Text + " (" + pnlFirmList.FIRM_NAME + ")";
            F_STTYPE = pnlFirmList.F_STTYPE;
            BNAME_ID = pnlFirmList.BNAME_ID;
            // A BNAME_ID of 0 means no single firm, so the type is cleared and fillGrid adds no
            // BNAME_ID filter.
            if (BNAME_ID == 0)
            {
                F_STTYPE = null;
            }
            // Re-enables the form that Load disabled while the picker was the only active control.
            this.Enable(true);
            dtStdt.Focus();
        }

        void BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        void BtnShow_Click(object sender, EventArgs e)
        {

            // Only the date parts are compared, so the same start and end date is allowed and
            // covers one day.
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
            // Printing opens the paper-size popup only when the grid has rows. Export always opens
            // its popup, and the PDF and Excel handlers check for rows themselves.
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
            // The row check comes first, so on an empty grid no dialog opens and the popup just
            // closes.
            if (gridMain.Rows.Count > 0 && dlg.ShowDialog() == DialogResult.OK)
            {
                // PDF output is always laid out with paper size 12.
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
            CSV.DayBook.clsUncleardBillsOfCreditorCsv objCsv = new CSV.DayBook.clsUncleardBillsOfCreditorCsv();
            objCsv.BNAME_ID = BNAME_ID;
            objCsv.STDT = dtStdt.Value;
            objCsv.ENDDT = dtEndDt.Value;
            // After fillGrid the last row is the Total row, so its balance cell holds the grand
            // balance. On an empty grid this is "".
            objCsv.TOT_BALANCE = gridMain.Rows.Count > 0 ? Convert.ToString(gridMain.Rows[gridMain.Rows.Count - 1].Cells["balance"].Value) : "";
            // The copied table includes the party heading rows and the Total row exactly as shown.
            objCsv.dtData = clsDataTableWork.GetDataTableFromGrid(gridMain);
            clsSaveFiles.saveExcel(objCsv.genrateCsv(), fileName);
        }

        void print(int paperSize)
        {
            pnlPaperSize.Hide();
            // Inputs must be set before printToPrinter, which reads them from objPrint.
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
            objPrint.TOT_BALANCE = gridMain.Rows.Count > 0 ? Convert.ToString(gridMain.Rows[gridMain.Rows.Count - 1].Cells["balance"].Value) : "";
            objPrint.dtData = clsDataTableWork.GetDataTableFromGrid(gridMain);
        }

        void gridColumn()
        {
            // Rows are cleared before columns, and the columns are rebuilt on every fill and on
            // Load.
            gridMain.Rows.Clear();
            gridMain.Columns.Clear();
            gridMain.Columns.Add("pname", "Party Name/Address");
            gridMain.Columns.Add("billNo", "Invoice No.");
            gridMain.Columns.Add("billDt", "Inv.Date");
            gridMain.Columns.Add("recDt", "Rec.Date");
            gridMain.Columns.Add("billAmt", "Inv.Amt.");
            gridMain.Columns.Add("pdAmt", "Paid Amt.");
            gridMain.Columns.Add("balance", "Balance");
            gridMain.Columns.Add("dueDt", "Due Date");
            GridClass.clsGridDesign.GridDesignReportWithoudBorder_LowFont(gridMain, false);
            gridMain.ReadOnly = true;
            // Width and alignment are set after the shared design call, so they are applied last.
            gridMain.Columns["pname"].Width = 300;
            foreach (string col in new[] { "billAmt", "pdAmt", "balance" })
            {
                gridMain.Columns[col].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
        }

        /// <summary>
        /// The credit purchase invoices received between two dates that are not yet paid in full,
        /// supplier by supplier, with a total.
        /// </summary>
        void fillGrid()
        {
            gridColumn();
            // The paid side is the paid amount plus discount plus last paid amount, and a row is
            // kept when that differs from the invoice total. Sorting by address, then party id,
            // keeps each party's invoices together, and the grouping loop below relies on that
            // order.
            SqlCommand cmd = new SqlCommand("SELECT PIT.AMS_ID, (AMS.A_NAME+', '+AMS.A_ADR) AS ADR, PIT.INVOICE_NO, PIT.INV_DATE, PIT.F_RECDT, PIT.F_DUEDT, PIT.INV_TOT_AM, (PIT.F_PDAMT+PIT.F_DISC+PIT.F_LASPDAMT) AS PDAMT " +
                "FROM PIT INNER JOIN AMS ON PIT.AMS_ID=AMS.ID WHERE PIT.M_ID=@M_ID AND PIT.F_CACR=@F_CACR AND (PIT.INV_TOT_AM-(PIT.F_PDAMT+PIT.F_DISC+PIT.F_LASPDAMT))<>0 " +
                "AND PIT.F_RECDT BETWEEN @STDT AND @ENDDT" + (BNAME_ID != 0 ? " AND PIT.BNAME_ID=@BNAME_ID" : "") + " ORDER BY ADR, PIT.AMS_ID, PIT.F_RECDT, PIT.ID", clsConMgr.GetConnecion());
            cmd.Parameters.AddWithValue("@M_ID", clsStaticMember.M_ID);
            cmd.Parameters.AddWithValue("@F_CACR", clsPitEntryMember.F_CACR_CREDIT.ToString());
            // Time is stripped from both dates, and BETWEEN includes both ends of the range.
            cmd.Parameters.AddWithValue("@STDT", dtStdt.Value.Date);
            cmd.Parameters.AddWithValue("@ENDDT", dtEndDt.Value.Date);
            cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
            DataTable dt = new DataTable();
            new SqlDataAdapter(cmd).Fill(dt);
            decimal billTotal = 0, paidTotal = 0;
            // Holds the last party id seen. Starting at "" makes the first row always open a
            // heading.
            string party = "";
            foreach (DataRow dr in dt.Rows)
            {
                DataGridViewRow row;
                // A new bold heading row holding the party name and address starts whenever AMS_ID
                // changes. Two parties with the same address text still get separate headings
                // because AMS_ID differs.
                if (party != dr["AMS_ID"].ToString())
                {
                    party = dr["AMS_ID"].ToString();
                    gridMain.Rows.Add();
                    row = gridMain.Rows[gridMain.Rows.Count - 1];
                    row.Cells["pname"].Value = dr["ADR"];
                    row.DefaultCellStyle.Font = new Font("Verdana", 10.75f, FontStyle.Bold);
                }
                // Convert.ToDecimal throws if INV_TOT_AM or the computed PDAMT comes back as
                // DBNull.
                decimal billAmt = Convert.ToDecimal(dr["INV_TOT_AM"]);
                decimal pdAmt = Convert.ToDecimal(dr["PDAMT"]);
                gridMain.Rows.Add();
                row = gridMain.Rows[gridMain.Rows.Count - 1];
                row.Cells["billNo"].Value = dr["INVOICE_NO"];
                row.Cells["billDt"].Value = Convert.ToDateTime(dr["INV_DATE"]).ToString("dd/MM/yyyy");
                row.Cells["recDt"].Value = Convert.ToDateTime(dr["F_RECDT"]).ToString("dd/MM/yyyy");
                // A missing due date is shown blank rather than failing the conversion.
                row.Cells["dueDt"].Value = dr["F_DUEDT"] == DBNull.Value ? "" : Convert.ToDateTime(dr["F_DUEDT"]).ToString("dd/MM/yyyy");
                row.Cells["billAmt"].Value = billAmt.ToString("0.00");
                row.Cells["pdAmt"].Value = pdAmt.ToString("0.00");
                // Example: invoice 1000.00 with 600 paid, 50 discount and 0 last paid gives PDAMT
                // 650.00 and balance 350.00. An overpaid invoice passes the <>0 filter and shows a
                // negative balance.
                row.Cells["balance"].Value = (billAmt - pdAmt).ToString("0.00");
                billTotal += billAmt;
                paidTotal += pdAmt;
            }
            // The total row is added only when data exists, and its balance equals the sum of the
            // row balances. Example: invoices 1000/650 and 500/100 give totals 1500.00, 750.00 and
            // 750.00.
            if (dt.Rows.Count > 0)
            {
                gridMain.Rows.Add();
                DataGridViewRow total = gridMain.Rows[gridMain.Rows.Count - 1];
                total.Cells["billNo"].Value = "Total";
                total.Cells["billAmt"].Value = billTotal.ToString("0.00");
                total.Cells["pdAmt"].Value = paidTotal.ToString("0.00");
                total.Cells["balance"].Value = (billTotal - paidTotal).ToString("0.00");
                total.DefaultCellStyle.Font = new Font("Verdana", 10.75f, FontStyle.Bold);
            }
            else
            {
                // The grid keeps only its headers, so Print does nothing and the export handlers
                // skip saving.
                this.ShowMessage("No Record Found.");
            }
        }

        void fmUnclearedBillsOfCreditor_Load(object sender, EventArgs e)
        {
            // The range defaults to clsStaticMember.STDT through today.
            dtStdt.Value = clsStaticMember.STDT.Date;
            dtEndDt.Value = DateTime.Now.Date;
            gridColumn();
            // pnlFirmList is null when there is only one firm, so this check also covers that
            // case.
            if (pnlFirmList != null && pnlFirmList.Visible)
            {
                // Disables everything, then re-enables only the picker so a firm must be chosen
                // before any report runs.
                this.Enable(false);
                pnlFirmList.Enable(true);
            }
        }

        void fmUnclearedBillsOfCreditor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // KeyPreview lets the form see Escape before any child control. An open popup is
                // closed first, and the form closes only when none is showing.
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
            // fmUnclearedBillsOfCreditor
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
            this.Name = "fmUnclearedBillsOfCreditor";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "List Of Uncleared Bills of Creditors";
            this.Load += new System.EventHandler(this.fmUnclearedBillsOfCreditor_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fmUnclearedBillsOfCreditor_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).EndInit();
            this.pnlHead2.ResumeLayout(false);
            this.pnlHead2.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
