/*
 * Lets the user pick a firm, a date range and Local or Inter-State, then lists the matching
 * uncancelled debit notes in gridMain, with a date row before each day's notes and a bold total
 * row at the end. objExt.gridCol_Detail builds the columns, and fillGrid writes into them by name.
 * setValueToPrintClass reads its totals back from the grid through sum, which counts only the rows
 * marked in okSum. Printing and PDF both use the grid as filled, so Show must run first, and
 * cmbType is read again at print time. A BNAME_ID of 0 means all firms.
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
using GstBilling.GridClass;

namespace GstBilling.DayBook
{
    /// <summary>
    /// Day Book > Purchase Return Register: the debit notes (purchase returns) of a period, local
    /// or inter-state, a date row then one row a note with its amount split by GST rate
    /// (clsPurchaseReturnRegisterExt); printed through clsPurchaseReturnRegisterDetailPrint.
    /// </summary>
    public class fmPurchaseReturnRegister : Form
    {
        ucFormHeaderPanel pnlTitle;
        ucFirmSelectSingle pnlFirmList;
        ucPaperSize pnlPaperSize;
        ucExport pnlExport;
        /// <summary>
        /// One print object is reused for every print and PDF; setValueToPrintClass overwrites its
        /// fields before each use.
        /// </summary>
        clsPurchaseReturnRegisterDetailPrint objPrint = new clsPurchaseReturnRegisterDetailPrint();
        int BNAME_ID;
        char? F_STTYPE;
        /// <summary>
        /// Builds the grid's columns; the flag passed to it picks the inter-state layout.
        /// </summary>
        clsPurchaseReturnRegisterExt objExt = new clsPurchaseReturnRegisterExt();

        public fmPurchaseReturnRegister()
        {
            InitializeComponent();
            pnlTitle = new ucFormHeaderPanel();
            this.Controls.Add(pnlTitle);
            pnlTitle.LblTitle.Text = "Purchase Return Register";
            // With several firms a picker panel opens over the form and Load disables the rest;
            // with one firm its id is taken at once.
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
            pnlPaperSize.Btn6Inch.Click += (s, e) => print(6);
            pnlPaperSize.Btn8Inch.Click += (s, e) => print(8);
            pnlPaperSize.Btn12Inch.Click += (s, e) => print(12);

            pnlExport = new ucExport();

            // Only the PDF button gets a click handler here.
            pnlExport.IsNotExcel = true;

            pnlExport.Location = new Point((this.Width - pnlExport.Width) / 2, (this.Height - pnlExport.Height) / 2);
            this.Controls.Add(pnlExport);
            pnlExport.Hide();
            pnlExport.BtnPdf.Click += new EventHandler(BtnPdf_Click);

            pnlReportBtn.BtnShow.Click += new EventHandler(BtnShow_Click);
            pnlReportBtn.BtnClose.Click += new EventHandler(BtnClose_Click);
            pnlReportBtn.BtnPrint.Click += new EventHandler(BtnPrint_Click);
            pnlReportBtn.BtnExport.Click += new EventHandler(BtnExport_Click);
        }

        /// <summary>
        /// Takes the picked firm and re-enables the form. A BNAME_ID of 0 clears F_STTYPE, and
        /// fillGrid then queries all firms.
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

            // Only the day parts are compared. A reversed range returns before the grid is
            // rebuilt.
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
            // Index 0 of cmbType is "Local", so any other choice prints the inter-state layout.
            objPrint.IsLocal = cmbType.SelectedIndex == 0;
            // The grid holds only one type at a time, so the same rate totals fill both the local
            // and the inter-state labels, and IsLocal decides which set is printed.
            objPrint.lblLocalSale0 = objPrint.lblIgstSale0 = sum("sale0").ToString("0.00");
            objPrint.lblLocalSale5 = objPrint.lblIgstSale5 = sum("sale5").ToString("0.00");
            objPrint.lblLocalSale12 = objPrint.lblIgstSale12 = sum("sale12").ToString("0.00");
            objPrint.lblLocalSale18 = objPrint.lblIgstSale18 = sum("sale18").ToString("0.00");
            objPrint.lblLocalSale28 = objPrint.lblIgstSale28 = sum("sale28").ToString("0.00");
            objPrint.lblIgst5 = sum("igst5").ToString("0.00");
            objPrint.lblIgst12 = sum("igst12").ToString("0.00");
            objPrint.lblIgst18 = sum("igst18").ToString("0.00");
            objPrint.lblIgst28 = sum("igst28").ToString("0.00");
            // CGST and SGST columns are named by the half rate: cgst2.5 holds the CGST of the 5%
            // notes, cgst6 that of the 12% notes, and so on.
            objPrint.lblCgst2 = sum("cgst2.5").ToString("0.00");
            objPrint.lblCgst6 = sum("cgst6").ToString("0.00");
            objPrint.lblCgst9 = sum("cgst9").ToString("0.00");
            objPrint.lblCgst14 = sum("cgst14").ToString("0.00");
            objPrint.lblSgst2 = sum("sgst2.5").ToString("0.00");
            objPrint.lblSgst6 = sum("sgst6").ToString("0.00");
            objPrint.lblSgst9 = sum("sgst9").ToString("0.00");
            objPrint.lblSgst14 = sum("sgst14").ToString("0.00");
            // The taxable value is the five sale columns added together: 1000.00 in sale5 and
            // 500.00 in sale12 give 1500.00.
            decimal taxable = sum("sale0") + sum("sale5") + sum("sale12") + sum("sale18") + sum("sale28");
            decimal igst = sum("igst5") + sum("igst12") + sum("igst18") + sum("igst28");
            decimal cgst = sum("cgst2.5") + sum("cgst6") + sum("cgst9") + sum("cgst14");
            decimal sgst = sum("sgst2.5") + sum("sgst6") + sum("sgst9") + sum("sgst14");
            objPrint.lblIgstTotalTaxVal = objPrint.lblLocalTotal = taxable.ToString("0.00");
            objPrint.lblTotalIgst = igst.ToString("0.00");
            objPrint.lblCgstTotal = cgst.ToString("0.00");
            objPrint.lblSgstTotal = sgst.ToString("0.00");
            // The grand total is the summed billAmt column, which holds each note's INV_TOT_AM.
            objPrint.lblIgstGrandTotal = objPrint.lblLocalGrandTotal = sum("billAmt").ToString("0.00");
            // Round off is always "0.00", matching the 0 that fillGrid puts in roundOff on every
            // note row.
            objPrint.lblIgstRoundOff = objPrint.lblLocalRoundOff = "0.00";
            objPrint.dtData = clsDataTableWork.GetDataTableFromGrid(gridMain);
        }

        void gridColumn()
        {
            // Called from Load and from fillGrid. Index 1 of cmbType (Inter-State) selects the
            // other layout, and every column name fillGrid writes must exist in the chosen layout,
            // because a missing name makes the cell lookup throw.
            objExt.gridCol_Detail(gridMain, cmbType.SelectedIndex == 1);
        }

        /// <summary>
        /// A row with each day's date, then one row a debit note (purchase return) of that day, local
        /// or inter-state as chosen, its amount split by GST rate into the taxable value and the
        /// tax; a total row at the end.
        /// </summary>
        void fillGrid()
        {
            gridColumn();
            // The LEFT OUTER JOIN keeps notes that have no matching AMS row; their ADR and A_GSTIN
            // come back as DBNull. Sorting by F_DATE and then ID keeps each day's notes together
            // for the date rows. The firm condition is added only for a non-zero BNAME_ID.
            SqlCommand cmd = new SqlCommand("SELECT DBT.*, (AMS.A_NAME+', '+AMS.A_ADR) AS ADR, AMS.A_GSTIN FROM DBT LEFT OUTER JOIN AMS ON DBT.AMS_ID=AMS.ID " +
                "WHERE DBT.M_ID=@M_ID AND DBT.F_CANCEL='0' AND DBT.F_EXUP=@F_EXUP AND DBT.F_DATE BETWEEN @STDT AND @ENDDT" + (BNAME_ID != 0 ? " AND DBT.BNAME_ID=@BNAME_ID" : "") + " ORDER BY DBT.F_DATE, DBT.ID", clsConMgr.GetConnecion());
            cmd.Parameters.AddWithValue("@M_ID", clsStaticMember.M_ID);
            // Inter-State selects F_EXUP_IGST, and Local selects F_EXUP_LOCAL.
            cmd.Parameters.AddWithValue("@F_EXUP", cmbType.SelectedIndex == 1 ? EntryExupStaticMember.clsDbtEntryMember.F_EXUP_IGST : EntryExupStaticMember.clsDbtEntryMember.F_EXUP_LOCAL);
            cmd.Parameters.AddWithValue("@STDT", dtStdt.Value.Date);
            cmd.Parameters.AddWithValue("@ENDDT", dtEndDt.Value.Date);
            cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
            DataTable dt = new DataTable();
            new SqlDataAdapter(cmd).Fill(dt);
            // rates and halves are paired by index (5 with 2.5, 12 with 6, 18 with 9, 28 with 14),
            // so both arrays must keep the same length and order.
            string[] rates = { "5", "12", "18", "28" };
            string[] halves = { "2.5", "6", "9", "14" };
            // Starts empty so the first note always gets a date row.
            string date = "";
            foreach (DataRow dr in dt.Rows)
            {
                // Dates are compared as dd/MM/yyyy text, so notes on the same day with different
                // times share one date row. The date row sets only the date cell and never okSum,
                // so sum skips it.
                if (date != Convert.ToDateTime(dr["F_DATE"]).ToString("dd/MM/yyyy"))
                {
                    date = Convert.ToDateTime(dr["F_DATE"]).ToString("dd/MM/yyyy");
                    gridMain.Rows[gridMain.Rows.Add()].Cells["date"].Value = date;
                }
                gridMain.Rows.Add();
                DataGridViewRow row = gridMain.Rows[gridMain.Rows.Count - 1];
                row.Cells["pname"].Value = dr["ADR"];
                row.Cells["gstNo"].Value = dr["A_GSTIN"];
                row.Cells["billNo"].Value = dr["BILL_NO"];
                row.Cells["invdt"].Value = Convert.ToDateTime(dr["F_DATE"]).ToString("dd/MM/yyyy");
                // value turns DBNull into 0, so empty amount fields read as zero.
                row.Cells["billAmt"].Value = value(dr, "INV_TOT_AM");
                row.Cells["roundOff"].Value = 0m;
                // Marks this as a note row that sum will count.
                row.Cells["okSum"].Value = "1";
                row.Cells["sale0"].Value = value(dr, "F_SGSTAM0");
                for (int i = 0; i < rates.Length; i++)
                {
                    // For i = 0 this sets sale5 = F_TCSG5 + F_IGSTAM5, igst5 = F_IGST5, sgst2.5 =
                    // F_SGST5 and cgst2.5 = F_CGST5. All four columns are written whichever type
                    // is chosen.
                    row.Cells["sale" + rates[i]].Value = value(dr, "F_TCSG" + rates[i]) + value(dr, "F_IGSTAM" + rates[i]);
                    row.Cells["igst" + rates[i]].Value = value(dr, "F_IGST" + rates[i]);
                    row.Cells["sgst" + halves[i]].Value = value(dr, "F_SGST" + rates[i]);
                    row.Cells["cgst" + halves[i]].Value = value(dr, "F_CGST" + rates[i]);
                }
            }
            // The total row is added only when notes were found.
            if (dt.Rows.Count > 0)
            {
                gridMain.Rows.Add();
                DataGridViewRow total = gridMain.Rows[gridMain.Rows.Count - 1];
                total.Cells["pname"].Value = "Total";
                foreach (DataGridViewColumn col in gridMain.Columns)
                {
                    // Every money column found by name prefix gets its total, while the text
                    // columns, roundOff and okSum stay blank. The total row is already in the grid
                    // when sum runs, but it has no okSum, so it is not counted in its own totals.
                    if (col.Name == "billAmt" || col.Name.StartsWith("sale") || col.Name.StartsWith("igst") || col.Name.StartsWith("sgst") || col.Name.StartsWith("cgst"))
                    {
                        total.Cells[col.Name].Value = sum(col.Name);
                    }
                }
                total.DefaultCellStyle.Font = new Font("Verdana", 10.75f, FontStyle.Bold);
            }
            else
            {
                this.ShowMessage("No Record Found.");
            }
        }

        static decimal value(DataRow dr, string column)
        {
            // DBNull reads as 0; any other value goes through Convert.ToDecimal.
            return dr[column] == DBNull.Value ? 0 : Convert.ToDecimal(dr[column]);
        }

        /// <summary>
        /// A column summed over the debit note rows (the total row has no okSum).
        /// </summary>
        decimal sum(string column)
        {
            return clsGridCalculation.ColumnValue_SaleRegister(gridMain, column, "okSum");
        }

        void fmPurchaseReturnRegister_Load(object sender, EventArgs e)
        {
            // Both dates default to today.
            dtStdt.Value = DateTime.Now.Date;
            dtEndDt.Value = DateTime.Now.Date;
            gridColumn();
            if (pnlFirmList != null && pnlFirmList.Visible)
            {
                this.Enable(false);
                pnlFirmList.Enable(true);
            }
        }

        void fmPurchaseReturnRegister_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // KeyPreview lets Escape reach this handler from any control. The first Escape
                // closes an open paper or export panel, and a second one closes the form.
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
        private System.Windows.Forms.Label label3;
        private GstBilling.CustomControl.CustomComboBox cmbType;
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
            this.label3 = new System.Windows.Forms.Label();
            this.cmbType = new GstBilling.CustomControl.CustomComboBox();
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
            this.pnlHead2.Controls.Add(this.label3);
            this.pnlHead2.Controls.Add(this.cmbType);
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
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(365, 10);
            this.label3.Name = "label3";
            this.label3.Text = "Type :";
            // 
            // cmbType
            // 
            this.cmbType.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.cmbType.Location = new System.Drawing.Point(427, 6);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(110, 26);
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType.Items.AddRange(new object[] { "Local", "Inter-State" });
            this.cmbType.SelectedIndex = 0;
            this.cmbType.TabIndex = 2;
            // 
            // pnlReportBtn
            // 
            this.pnlReportBtn.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlReportBtn.BackColor = System.Drawing.Color.Transparent;
            this.pnlReportBtn.Location = new System.Drawing.Point(602, 1);
            this.pnlReportBtn.Name = "pnlReportBtn";
            this.pnlReportBtn.Size = new System.Drawing.Size(404, 34);
            this.pnlReportBtn.TabIndex = 3;
            // 
            // fmPurchaseReturnRegister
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
            this.Name = "fmPurchaseReturnRegister";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Purchase Return Register";
            this.Load += new System.EventHandler(this.fmPurchaseReturnRegister_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fmPurchaseReturnRegister_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).EndInit();
            this.pnlHead2.ResumeLayout(false);
            this.pnlHead2.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
