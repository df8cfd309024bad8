/*
 * Lets the user pick a firm (when more than one exists), a date range and a party, then fills the
 * grid with that party's ledger rows, a running balance and totals, and passes what the grid shows
 * to print, PDF and Excel writers. The constructor builds the overlay panels: firm chooser, party
 * list, paper size and export. Typing in the party box fills the party list. Picking a party loads
 * objAms and calls BtnShow_Click, which checks the inputs and calls fillGrid; fillGrid queries
 * through objFat and then calls showTotal. Exports and printing read the grid and the total
 * labels, so they carry whatever the last Show produced.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

using GstBilling.DbClass;
using GstBilling.AppClass;
using GstBilling.Printing.Reports;
using GstBilling.CSV.Reports;
using GstBilling.EntryStaticMember;
using GstBilling.UserCustomControl;
using GstBilling.GridClass;
using GstBilling.Entry;
using GstBilling.CustomControl;

namespace GstBilling.Reports
{
    public partial class fmLadgerBookDetails : Form
    {
        /// <summary>
        /// Overlay panels created in code rather than in InitializeComponent. They are centred on
        /// the form as it is sized when created, and hidden until needed (except the firm chooser).
        /// </summary>
        ucFormHeaderPanel ucHeader;
        ucFirmSelectSingle pnlFirmList;
        ucPartyListSimple pnlPartyList;
        GstBilling.UcCommon.ucPaperSize pnlPaperSize;
        GstBilling.UcCommon.ucExport pnlExport;
        /// <summary>
        /// Selected firm. It is set in the constructor when only one firm exists, otherwise in
        /// pnlFirmList_onItemSelect. F_STTYPE is sent to the ledger query as F_COMP and is null
        /// when BNAME_ID is 0.
        /// </summary>
        char? F_STTYPE;
        int BNAME_ID;

        /// <summary>
        /// objAms holds the party picked from the list; ID stays 0 until one is chosen. objFat is
        /// reused as the parameter holder for every query in fillGrid and for the Tab lookup, so
        /// its fields are overwritten on each call.
        /// </summary>
        AMS objAms = new AMS();
        FAT objFat = new FAT();

        #region Constructor
        public fmLadgerBookDetails()
        {
            InitializeComponent();

            #region Panel
            #region Set Resoulation
            // On screens wider than 1024 the form, grid and header panel widen to the screen width
            // less 50, e.g. 1366 gives 1316; gridColumn uses the same threshold to choose column
            // widths.
            if (clsDisplayStaticMember.RESOUL_WIDTH > 1024)
            {
                this.Width = clsDisplayStaticMember.RESOUL_WIDTH - 50;
                gridMain.Width = this.Width;
                pnlHead2.Width = this.Width;
            }
            #endregion

            ucHeader = new ucFormHeaderPanel();
            this.Controls.Add(ucHeader);
            ucHeader.LblTitle.Text = "Ladger Book Details";

            // With several firm rows the centred firm chooser is shown, and Load disables the rest
            // of the form until a firm is picked; with one firm the id and state type are taken
            // directly.
            if (clsStaticMember.dtFirmMain.Rows.Count > 1)
            {
                pnlFirmList = new ucFirmSelectSingle();
                pnlFirmList.IsMultiFirm = true;
                pnlFirmList.Location = new Point((this.Width - pnlFirmList.Width) / 2, ((this.Height - pnlFirmList.Height) / 2));
                this.Controls.Add(pnlFirmList);
                pnlFirmList.Show();
                pnlFirmList.BringToFront();
                pnlFirmList.onItemSelect += new System.EventHandler(pnlFirmList_onItemSelect);
            }
            else
            {
                BNAME_ID = clsStaticMember.getFirmIdSingleCompany();
                F_STTYPE = clsStaticMember.getFirmSttype(BNAME_ID);
            }


            pnlPartyList = new ucPartyListSimple();
            pnlPartyList.Location = new Point((this.Width - pnlPartyList.Width) / 2, ((this.Height - pnlPartyList.Height) / 2));
            this.Controls.Add(pnlPartyList);
            // The party list is tied to txtPartyName through ctr and stays hidden until
            // txtPartyName_TextChanged fills it.
            pnlPartyList.ctr = txtPartyName;
            pnlPartyList.Hide();
            pnlPartyList.onItemSelect += new System.EventHandler(pnlPartyList_onItemSelect);

            pnlPaperSize = new GstBilling.UcCommon.ucPaperSize();
            pnlPaperSize.Location = new Point((this.Width - pnlPaperSize.Width) / 2, ((this.Height - pnlPaperSize.Height) / 2));
            this.Controls.Add(pnlPaperSize);
            pnlPaperSize.Hide();
            pnlPaperSize.Btn6Inch.Click += new System.EventHandler(Btn6Inch_Click);
            pnlPaperSize.Btn8Inch.Click += new System.EventHandler(Btn8Inch_Click);
            pnlPaperSize.Btn12Inch.Click += new System.EventHandler(Btn12Inch_Click);

            pnlExport = new GstBilling.UcCommon.ucExport();
            pnlExport.Location = new Point((this.Width - pnlExport.Width) / 2, ((this.Height - pnlExport.Height) / 2));
            this.Controls.Add(pnlExport);
            pnlExport.Hide();
            pnlExport.BtnExcel.Click += new System.EventHandler(BtnExcel_Click);
            pnlExport.BtnPdf.Click += new System.EventHandler(BtnPdf_Click);

            #endregion Panel

            #region Report Button Panel 
            // The four report buttons come from the designer-placed ucReportButton; Print and
            // Export only open their chooser panels, and the real work runs from those panels'
            // buttons.
            pnlReportBtn.BtnShow.Click += new System.EventHandler(BtnShow_Click);
            pnlReportBtn.BtnClose.Click += new System.EventHandler(BtnClose_Click);
            pnlReportBtn.BtnPrint.Click += new System.EventHandler(BtnPrint_Click);
            pnlReportBtn.BtnExport.Click += new System.EventHandler(BtnExport_Click);
            #endregion

        }
        #endregion

        #region Action
        void BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        void BtnShow_Click(object sender, EventArgs e)
        {
            DateTime STDT = dtStdt.Value;
            // Only the date parts are compared, so equal start and end dates pass.
            if (STDT.Date > dtEndDt.Value.Date)
            {
                MessageBox.Show("Wrong Starting Date Selected. Starting Date Should Be Less Than Last Date.", "Wrong Entry", MessageBoxButtons.OK,MessageBoxIcon.Warning);
                return;
            }
            // An empty party box just returns focus to it, with no message.
            if (string.IsNullOrEmpty(txtPartyName.Text)) { txtPartyName.Focus(); return; }
            // objAms.ID is set only when a party is picked from the list, and the box must still
            // show that party, so typed text alone does not pass this check.
            if (objAms.ID == 0 || txtPartyName.Text != objAms.A_NAME + "," + objAms.A_ADR) { txtPartyName.Focus(); return; }

            fillGrid();
            if (gridMain.Rows.Count > 0)
            {
                // fillGrid always adds at least the two summary rows and the Period Total row, so
                // focus lands on the first cell of the opening balance row.
                gridMain.Focus();
                gridMain.CurrentCell = gridMain.Rows[0].Cells[0];
            }
        }

        void BtnExport_Click(object sender, EventArgs e)
        {
            pnlExport.Show();
            pnlExport.BringToFront();
            pnlExport.BtnExcel.Focus();
        }

        /// <summary>
        /// Writes a PDF of the current grid with paper size fixed at 12. The totals are the label
        /// strings, so if Show has not run they hold the designer's "0.00".
        /// </summary>
        void BtnPdf_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = clsFileFilter.PdfFile;
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                clsLedgerBookDetailPrint objPrint = new clsLedgerBookDetailPrint();
                #region Print
                objPrint.BNAME_ID = BNAME_ID;
                objPrint.STDT = dtStdt.Value;
                objPrint.ENDDT = dtEndDt.Value;
                objPrint.PAPER_SIZE = 12;
                objPrint.PARTY_NAME = txtPartyName.Text;

                objPrint.TOTAL_DEBIT = lblDebit.Text;
                objPrint.TOTAL_CREDIT = lblCredit.Text;
                objPrint.BALANCE = lblBalance.Text;
                objPrint.dtData = clsDataTableWork.GetDataTableFromGrid(gridMain);
                #endregion
                AppClass.clsSaveFiles.savePdf(objPrint.genratePrn(), sfd.FileName);

                pnlExport.Hide();
                dtStdt.Focus();
            }
        }

        /// <summary>
        /// Same inputs as BtnPdf_Click, but generates CSV text through clsLadgerBookDetailCsv and
        /// saves it through saveExcel; no paper size is set.
        /// </summary>
        void BtnExcel_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = AppClass.clsFileFilter.ExcelFile;
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                clsLadgerBookDetailCsv objCsv = new clsLadgerBookDetailCsv();
                #region Print
                objCsv.BNAME_ID = BNAME_ID;
                objCsv.STDT = dtStdt.Value;
                objCsv.ENDDT = dtEndDt.Value;
                objCsv.PARTY_NAME = txtPartyName.Text;

                objCsv.TOTAL_DEBIT = lblDebit.Text;
                objCsv.TOTAL_CREDIT = lblCredit.Text;
                objCsv.BALANCE = lblBalance.Text;

                objCsv.dtData = clsDataTableWork.GetDataTableFromGrid(gridMain);
                #endregion

                AppClass.clsSaveFiles.saveExcel(objCsv.genrateCsv(), sfd.FileName);

                pnlExport.Hide();
                dtStdt.Focus();
            }
        }

        void BtnPrint_Click(object sender, EventArgs e)
        {
            pnlPaperSize.Show();
            pnlPaperSize.BringToFront();
            pnlPaperSize.Btn6Inch.Focus();
        }

        /// <summary>
        /// Each paper button hides the chooser, prints at its size and returns focus to the start
        /// date; the 6-inch handler prints before hiding the panel.
        /// </summary>
        void Btn12Inch_Click(object sender, EventArgs e)
        {
            pnlPaperSize.Hide();
            printBill(12);
            dtStdt.Focus();
        }

        void Btn8Inch_Click(object sender, EventArgs e)
        {
            pnlPaperSize.Hide();
            printBill(8);
            dtStdt.Focus();
        }

        void Btn6Inch_Click(object sender, EventArgs e)
        {
            printBill(6);
            pnlPaperSize.Hide();
            dtStdt.Focus();
        }

        /// <summary>
        /// Builds the print object from the same fields the exports use, then prints the
        /// PrintDocument that getPd returns for the given size; no print dialog is shown here.
        /// </summary>
        void printBill(Int32 paperSize)
        {
            clsLadgerBookDetailPrintPure objPrint = new clsLadgerBookDetailPrintPure();
            #region Print
            objPrint.BNAME_ID = BNAME_ID;
            objPrint.STDT = dtStdt.Value;
            objPrint.ENDDT = dtEndDt.Value;
            objPrint.PARTY_NAME = txtPartyName.Text;

            objPrint.TOTAL_DEBIT = lblDebit.Text;
            objPrint.TOTAL_CREDIT = lblCredit.Text;
            objPrint.BALANCE = lblBalance.Text;
            objPrint.dtData = clsDataTableWork.GetDataTableFromGrid(gridMain);
            #endregion
            PrintDocument pd = objPrint.getPd(paperSize);
            pd.Print();
        }

        void pnlFirmList_onItemSelect(object sender, EventArgs e)
        {
            // Appends the firm name to the title, so picking a firm again would append a second
            // name. A BNAME_ID of 0 clears F_STTYPE. This also re-enables the form disabled in
            // Load.
            ucHeader.LblTitle.Text = ucHeader.LblTitle.Text + " (" + pnlFirmList.FIRM_NAME + ")";
            F_STTYPE = pnlFirmList.F_STTYPE;
            BNAME_ID = pnlFirmList.BNAME_ID;
            if (BNAME_ID == 0)
                F_STTYPE = null;
            this.Enable(true);
            dtStdt.Focus();
        }

        void pnlPartyList_onItemSelect(object sender, EventArgs e)
        {
            // Only the ID is copied from the list; GetAMSDetailByID then fills the other fields
            // used below and in fillGrid.
            objAms.ID = pnlPartyList.objAms.ID;
            objAms.GetAMSDetailByID();
            // Writes the exact "name,address" text that BtnShow_Click compares against. Changing
            // Text raises TextChanged, which refills the party list with this text, before Show
            // runs.
            txtPartyName.Text = objAms.A_NAME + "," + objAms.A_ADR;
            BtnShow_Click(sender, e);
        }

        /// <summary>
        /// Adds eight columns. ams_id, id and entry are hidden; id and entry feed the Delete and
        /// Tab handlers in gridMain_KeyDown. Called once, from Load.
        /// </summary>
        void gridColumn()
        {
            gridMain.Columns.Add("date", "Date");
            gridMain.Columns.Add("particular", "Particular");
            gridMain.Columns.Add("db", "Debit");
            gridMain.Columns.Add("cr", "Credit");
            gridMain.Columns.Add("ams_id", "amsId");
            gridMain.Columns.Add("bal", "Balance");
            gridMain.Columns.Add("id", "id");
            gridMain.Columns.Add("entry", "entry");
            GridClass.clsGridDesign.GridDesignReportWithoudBorder(gridMain, true);

            if (clsDisplayStaticMember.RESOUL_WIDTH > 1024)
            {
                gridMain.Columns["date"].Width = 152;
                gridMain.Columns["particular"].Width = 571;
                gridMain.Columns["db"].Width = 165;
                gridMain.Columns["cr"].Width = 165;
                gridMain.Columns["bal"].Width = 190;
                Font f = gridMain.DefaultCellStyle.Font;
                // Enlarges the font and row height by 15 percent, e.g. a 10pt font becomes 11.5pt
                // and a 20-pixel row becomes 23; the height result is truncated to an int.
                f = new Font(f.Name, f.Size + (f.Size * 0.01f * 15));
                gridMain.DefaultCellStyle.Font = f;
                gridMain.RowTemplate.Height = (int)(gridMain.RowTemplate.Height + (gridMain.RowTemplate.Height * 0.01m) * 15);
            }
            else
            {
                gridMain.Columns["date"].Width = 120;
                gridMain.Columns["particular"].Width = 450;
                gridMain.Columns["db"].Width = 130;
                gridMain.Columns["cr"].Width = 130;
                gridMain.Columns["bal"].Width = 150;
            }
            gridMain.Columns["ams_id"].Visible = false;
            gridMain.Columns["id"].Visible = false;
            gridMain.Columns["entry"].Visible = false;

            gridMain.Columns["db"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["cr"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["bal"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.ReadOnly = true;

            gridMain.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            gridMain.DefaultCellStyle.SelectionBackColor = Color.FromArgb(0, 55, 218);
        }
        #endregion

        #region Form Event
        private void fmLadgerBookDetails_Load(object sender, EventArgs e)
        {
            // Only the start date is set from clsStaticMember.STDT; the end date keeps whatever
            // the control holds.
            dtStdt.Value = clsStaticMember.STDT;
            gridColumn();
            // The firm chooser is visible only when more than one firm exists; the form stays
            // disabled, apart from the chooser, until pnlFirmList_onItemSelect enables it.
            if (pnlFirmList != null && pnlFirmList.Visible)
            {
                this.Enable(false);
                pnlFirmList.Enable(true);
            }
        }

        private void txtPartyName_TextChanged(object sender, EventArgs e)
        {
            // Whitespace-only text hides the list instead of filtering it; any other text refills
            // it with all party types.
            if (!string.IsNullOrEmpty(txtPartyName.Text.Trim()))
            {
                pnlPartyList.fillList(txtPartyName.Text, PARTY_TYPE.ALL_PARTY);
            }
            else
                pnlPartyList.Hide();
        }

        private void txtPartyName_KeyDown(object sender, KeyEventArgs e)
        {
            // Down moves into the list only when it is showing. Escape first closes the list; with
            // the list closed, it drops IsRequired so focus can leave to the start date.
            // txtPartyName_Enter sets IsRequired again.
            if (e.KeyCode == Keys.Down)
            {
                if (pnlPartyList.Visible)
                {
                    pnlPartyList.Focus();
                }
            }
            else if (e.KeyCode == Keys.Escape)
            {
                if (pnlPartyList.Visible)
                {
                    pnlPartyList.Hide();
                }
                else
                {
                    txtPartyName.IsRequired = false;
                    dtStdt.Focus();
                }
            }
        }

        /// <summary>
        /// Rebuilds the grid from scratch in a fixed order: opening balance row,
        /// balance-as-on-start-date row, one row per entry in the range, then running balances,
        /// then showTotal appends Period Total. showTotal's skip count of 2 depends on this order.
        /// </summary>
        void fillGrid()
        {
            #region fillGrid
            gridMain.Rows.Clear();
            objFat.A_CODE = objAms.ID;
            objFat.F_DATE = dtStdt.Value.Date;
            objFat.F_ENDDT = dtEndDt.Value.Date;
            objFat.M_ID = clsStaticMember.M_ID;
            // ENTRY is a quoted, comma-separated list of entry codes for the between-dates query;
            // which list is used depends on whether the party's FIX_ID is null.
            if (objAms.FIX_ID == null)
            {
                objFat.ENTRY = "'" + clsFatStaticMember.CASH_SALE + "','" + clsFatStaticMember.CASH_PURCHASE + "'";
            }
            else
            {
                objFat.ENTRY = "'" + clsFatStaticMember.CASH_REALISATION_PAID_AMT + "'";
            }
            objFat.F_COMP = F_STTYPE;
            DataTable dtMain = objFat.getLadgerBook_Between_Date();

            // ENTRY and F_DATE are set again because the range query used the code list. The same
            // start date is queried twice, once with DBT_CDT 'D' and once with 'C', giving
            // separate debit and credit sums.
            objFat.ENTRY = clsFatStaticMember.OPENING_BALANCE;
            decimal openingBalance = objFat.getOpeingBalance_WithoutDate();
             decimal balBeforDb = 0;
            decimal balBeforCr = 0;
            objFat.ENTRY = clsFatStaticMember.OPENING_BALANCE;
            objFat.F_DATE = dtStdt.Value.Date;
            objFat.DBT_CDT = 'D';
            balBeforDb = objFat.getBalanceAsOnDateWithoutOpening();
            objFat.DBT_CDT = 'C';
            balBeforCr = objFat.getBalanceAsOnDateWithoutOpening();

            #region Row of OPENING BALANCE
            gridMain.Rows.Add();
            int a = gridMain.Rows.Count - 1;
            DataGridViewRow r = gridMain.Rows[a];
            r.Cells["particular"].Value = "Opeing Balance For Financial Year " + clsStaticMember.ASSMENT_FROM_YEAR + " Is";
            // A negative opening balance goes to Debit as a positive figure, e.g. -500 shows
            // "500.00"; zero or positive goes to Credit.
            if (openingBalance < 0)
                r.Cells["db"].Value = (-openingBalance).ToString("0.00");
            else
                r.Cells["cr"].Value = (openingBalance).ToString("0.00");
            r.DefaultCellStyle.BackColor = Color.PeachPuff;
            #endregion

            #region Row Balance As On DATE
            gridMain.Rows.Add();
            a = gridMain.Rows.Count - 1;
            r = gridMain.Rows[a];
            r.Cells["particular"].Value = "Balance As On Date " + dtStdt.Value.ToString("dd/MM/yyyy");
            // The debit sum is negated for display, e.g. -300 shows "300.00". Unlike the row
            // above, both cells are always filled, even with "0.00".
            r.Cells["db"].Value = (-balBeforDb).ToString("0.00");
            r.Cells["cr"].Value = (balBeforCr).ToString("0.00"); 
            r.DefaultCellStyle.BackColor = Color.PeachPuff;
            #endregion
            int i;

            #region For Each Entry Found Between Start Date and End Date
            for (i = 0; i < dtMain.Rows.Count; i++)
            {
                gridMain.Rows.Add();
                a = gridMain.Rows.Count - 1;
                r = gridMain.Rows[a];
                DataRow d = dtMain.Rows[i];
                r.Cells["date"].Value = d["F_DATE"];
                // Removes "of " plus the party box text from the particular, so the party's own
                // "name,address" is not repeated; any other wording of the name is left as is.
                r.Cells["particular"].Value = d["PARTICULAR"].ToString().Replace("of " + txtPartyName.Text, "");
                // Debit amounts are stored negated in the Debit column, matching the sign used for
                // the summary rows.
                if (Convert.ToChar(d["DBT_CDT"]) == 'D')
                    r.Cells["db"].Value = (-Convert.ToDecimal(d["AMOUNT"])).ToString("0.00");
                else
                    r.Cells["cr"].Value = (Convert.ToDecimal(d["AMOUNT"])).ToString("0.00");
                r.Cells["id"].Value = d["ID"];
                r.Cells["entry"].Value = d["ENTRY"];
            }
            #endregion

            #region Add Opening Balance With First Row
            decimal b = 0;
            decimal openDb = 0;
            decimal openCr = 0;
            // Running balance over every row, summary rows included: b grows by debit minus
            // credit. Example: opening credit 1000.00 gives b = -1000.00, shown "1000.00 CR"; an
            // entry with debit 400.00 gives -600.00, shown "600.00 CR". A zero or positive b is
            // labelled DB.
            for (i = 0; i < gridMain.Rows.Count; i++)
            {
                r = gridMain.Rows[i];
                openDb = r.Cells["db"].Value == null ? 0 : Convert.ToDecimal(r.Cells["db"].Value);
                openCr = r.Cells["cr"].Value == null ? 0 : Convert.ToDecimal(r.Cells["cr"].Value);
                b = b + (openDb - openCr);
                r.Cells["bal"].Value = b < 0 ? ((-b).ToString() + " CR") : (b.ToString() + " DB");
            }
            #endregion

            showTotal();
            #endregion
        }

        /// <summary>
        /// Grand totals are taken before the Period Total row exists, so they include both summary
        /// rows but not that row.
        /// </summary>
        void showTotal()
        {
            #region Show Grand Total
            decimal dbAmt = 0;
            decimal crAmt = 0;
            dbAmt = clsGridCalculation.ColumnValue(gridMain, "db");
            crAmt = clsGridCalculation.ColumnValue(gridMain, "cr");
            lblDebit.Text = dbAmt.ToString("0.00");
            lblCredit.Text = crAmt.ToString("0.00");
            // bal is credit minus debit; a positive value is labelled CR, and zero or negative is
            // labelled DB. Example: debit 400.00 and credit 1000.00 give "600.00 CR".
            decimal bal = crAmt - dbAmt;
            if (bal < 0)
                lblBalance.Text = (-bal).ToString("0.00") + " DB";
            else if (bal == 0)
                lblBalance.Text = (-bal).ToString("0.00") + " DB";
            else
                lblBalance.Text = (bal).ToString("0.00") + " CR";
            #endregion
            #region Show Total
            // The 2 matches the two summary rows fillGrid puts at the top, so these sums are for
            // the entries in the chosen range.
            dbAmt = clsGridCalculation.ColumnValueSkipRow(gridMain, "db", 2);
            crAmt = clsGridCalculation.ColumnValueSkipRow(gridMain, "cr", 2);
            gridMain.Rows.Add();
            DataGridViewRow r = gridMain.Rows[gridMain.Rows.Count - 1];
            r.Cells["particular"].Value = "Period Total";
            r.Cells["db"].Value = dbAmt.ToString("0.00");
            r.Cells["cr"].Value = crAmt.ToString("0.00");
            r.DefaultCellStyle.BackColor = Color.PeachPuff;
            #endregion
        }

        private void fmLadgerBookDetails_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape hides only the first visible panel, in the order party list, export, paper
            // size. Because KeyPreview is set, this runs before the focused control's own KeyDown,
            // which then sees the panel state left here.
            if (e.KeyCode == Keys.Escape)
            {
                if (pnlPartyList.Visible)
                {
                    pnlPartyList.Hide();
                }
                else if (pnlExport.Visible)
                {
                    pnlExport.Hide();
                }
                else if (pnlPaperSize.Visible)
                {
                    pnlPaperSize.Hide();
                }
            }

        }

        private void txtPartyName_Enter(object sender, EventArgs e)
        {
            txtPartyName.IsRequired = true;
        }

        private void txtPartyName_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // While the list is showing, leaving the box sends focus into the list; the event is
            // not cancelled.
            if (pnlPartyList.Visible)
            {
                pnlPartyList.Focus();
            }
        }

        private void fmLadgerBookDetails_Shown(object sender, EventArgs e)
        {
            dtStdt.Focus();
        }

        private void gridMain_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Delete)
                {
                    #region DELETE
                    // Delete asks first and defaults to No.
                    DialogResult d =MessageBox.Show("Are you sure want to Delete?", "Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    if (d == DialogResult.Yes)
                    {
                        int deleteId;
                        // Summary and total rows have no id, so TryParse fails and nothing is
                        // deleted, but the grid is still rebuilt either way.
                        if (int.TryParse(Convert.ToString(gridMain.CurrentRow.Cells["id"].Value), out deleteId))
                            clsQueryClass.ExcuteQuery("DELETE FROM FAT WHERE ID='" + deleteId + "'");
                        fillGrid();
                    }
                    #endregion
                }
                else if (e.KeyCode == Keys.F8)
                {
                    MessageBox.Show(gridMain.CurrentRow.Cells["id"].Value.ToString());
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    // Clearing CurrentCell removes the highlighted row before focus goes back to
                    // the start date.
                    gridMain.ClearSelection();
                    gridMain.CurrentCell = null;
                    dtStdt.Focus();
                }
                else if (e.KeyCode == Keys.Tab)
                {
                    // Only entry rows carry an entry code, so Tab does nothing on summary or total
                    // rows.
                    string entry = gridMain.CurrentRow.Cells["entry"].Value == null ? "" : gridMain.CurrentRow.Cells["entry"].Value.ToString();
                    if (entry != "")
                    {
                        // Loads the full record so F_BILLNO is available for the sale form.
                        objFat.ID = Convert.ToInt32(gridMain.CurrentRow.Cells["id"].Value);
                        objFat.GetFATDetailByID();
                        if (entry == clsFatStaticMember.CREDIT_SALE)
                        {
                            #region SHOW SALE BILL
                            // The form is hidden, not closed, and the sale form opens as a sibling
                            // under the same MDI parent, using the wholesale local bill type and
                            // that bill number.
                            this.Hide();
                            new fmSale(clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_LOCAL, objFat.F_BILLNO) { MdiParent = this.MdiParent }.Show();
                            #endregion
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure in these key actions, including the delete and the record lookup, is
                // shown as a message with its full text.
                MessageBox.Show(ex.ToString());
            }
        }

        private void dtStdt_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape in either date box closes the form.
            if (e.KeyCode == Keys.Escape)
                this.Close();
        }

        private void dtEndDt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                this.Close();

        }
        #endregion
    }
}
