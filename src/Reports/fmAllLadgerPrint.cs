/*
 * Prints or exports ledger statements for all accounts of a chosen ledger type between the From
 * and To dates, handling one account at a time. When more than one firm exists, a popup panel
 * picks the firm first; otherwise the firm comes from the static firm data. Print and Export open
 * paper-size or format panels, and each path calls getAmsList, then for each account sets
 * objAms.ID and partyName, rebuilds the hidden gridMain through fillGrid and copies the grid and
 * total labels into a print or CSV object. The grid and labels are scratch state shared across
 * accounts, so fillGrid must run before they are read.
 */
using GstBilling.AppClass;
using System;
using System.Windows.Forms;
using System.Text;
using System.Data;
using GstBilling.GridClass;
using System.Drawing;

namespace GstBilling.Reports
{
    public partial class fmAllLadgerPrint : Form
    {
        /// <summary>
        /// Shared account object: getAmsList sets M_ID and BAL_ID for the list query, each loop
        /// sets ID per account, and fillGrid reads ID and FIX_ID.
        /// </summary>
        private DbClass.AMS objAms = new DbClass.AMS();
        /// <summary>
        /// Reused ledger-entry query object; fillGrid overwrites its filter properties, and changes
        /// ENTRY and DBT_CDT between calls to get the rows and each balance.
        /// </summary>
        private DbClass.FAT objFat = new DbClass.FAT();
        /// <summary>
        /// Current account's name, set per loop pass; fillGrid removes "of " plus this name from
        /// each particular.
        /// </summary>
        private string partyName;
        private UserCustomControl.ucFormHeaderPanel ucHeader;
        private UserCustomControl.ucFirmSelectSingle pnlFirmList;
        private UcCommon.ucPaperSize pnlPaperSize;
        private UcCommon.ucExport pnlExport;
        private UcDisplay.ucWaitPanel pnlWait;
        /// <summary>
        /// Passed to fillGrid as F_COMP; null when the chosen BNAME_ID is 0.
        /// </summary>
        private char? F_STTYPE;
        private int BNAME_ID;

        public fmAllLadgerPrint()
        {
            // The form is 1016 wide and borderless, so the Width and Height used below to center
            // the popup panels hold the designer size.
            InitializeComponent();
            ucHeader = new UserCustomControl.ucFormHeaderPanel();
            Controls.Add(ucHeader);
            ucHeader.LblTitle.Text = "All Ladger Book Details Print";
            // With more than one firm, the firm panel must be answered before the date panel
            // shows; Load hides pnlHead2 and pnlFirmList_onItemSelect shows it again.
            if (AppClass.clsStaticMember.dtFirmMain.Rows.Count > 1)
            {
                // FIRM SELECTION GUI
                pnlFirmList = new UserCustomControl.ucFirmSelectSingle();
                pnlFirmList.IsMultiFirm = true;
                pnlFirmList.Location = new Point((Width - pnlFirmList.Width) / 2, (Height - pnlFirmList.Height) / 2);
                Controls.Add(pnlFirmList);
                pnlFirmList.Show();
                pnlFirmList.BringToFront();
                pnlFirmList.onItemSelect += new EventHandler(pnlFirmList_onItemSelect);
            }
            else
            {
                // NO FIRM SELECTION GUI. TAKE ITS ID AND F_STTYPE FROM STATIC 
                BNAME_ID = AppClass.clsStaticMember.getFirmIdSingleCompany();
                F_STTYPE = AppClass.clsStaticMember.getFirmSttype(BNAME_ID);
                dtStdt.Focus();
            }
            // The paper-size, export and wait panels are built once, centered and hidden, and are
            // shown only by the buttons or long-running exports below.
            pnlPaperSize = new UcCommon.ucPaperSize();
            pnlPaperSize.Location = new Point((Width - pnlPaperSize.Width) / 2, (Height - pnlPaperSize.Height) / 2);
            Controls.Add(pnlPaperSize);
            pnlPaperSize.Hide();
            pnlPaperSize.Btn6Inch.Click += new EventHandler(Btn6Inch_Click);
            pnlPaperSize.Btn8Inch.Click += new EventHandler(Btn8Inch_Click);
            pnlPaperSize.Btn12Inch.Click += new EventHandler(Btn12Inch_Click);
            pnlExport = new UcCommon.ucExport();
            pnlExport.Location = new Point((Width - pnlExport.Width) / 2, (Height - pnlExport.Height) / 2);
            Controls.Add(pnlExport);
            pnlExport.Hide();
            pnlExport.BtnExcel.Click += new EventHandler(BtnExcel_Click);
            pnlExport.BtnPdf.Click += new EventHandler(BtnPdf_Click);
            pnlWait = new UcDisplay.ucWaitPanel();
            pnlWait.Location = new Point((Width - pnlWait.Width) / 2, (Height - pnlWait.Height) / 2);
            Controls.Add(pnlWait);
            pnlWait.Hide();
        }

        /// <summary>
        /// Asks for an Excel target file; cancelling the dialog leaves the export panel open and
        /// writes nothing.
        /// </summary>
        private void BtnExcel_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Filter = AppClass.clsFileFilter.ExcelFile;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                ExportExcel(saveFileDialog1.FileName);
            }
        }

        private void BtnPdf_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Filter = AppClass.clsFileFilter.PdfFile;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                ExportPdf(saveFileDialog1.FileName);
            }
        }

        /// <summary>
        /// Called once from Load. Columns db, cr and bal hold formatted text; ams_id and id are
        /// hidden, and id stores the ID of each ledger row.
        /// </summary>
        private void gridColumn()
        {
            gridMain.Columns.Add("date", "Date");
            gridMain.Columns.Add("particular", "Particular");
            gridMain.Columns.Add("db", "Debit");
            gridMain.Columns.Add("cr", "Credit");
            gridMain.Columns.Add("ams_id", "amsId");
            gridMain.Columns.Add("bal", "Balance");
            gridMain.Columns.Add("id", "id");
            gridMain.Columns["date"].Width = 120;
            gridMain.Columns["particular"].Width = 450;
            gridMain.Columns["db"].Width = 130;
            gridMain.Columns["cr"].Width = 130;
            gridMain.Columns["bal"].Width = 150;
            gridMain.Columns["ams_id"].Visible = false;
            gridMain.Columns["id"].Visible = false;
            GstBilling.GridClass.clsGridDesign.GridDesignReportWithoudBorder(gridMain, true);
            gridMain.Columns["db"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["cr"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["bal"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.ReadOnly = true;
        }

        /// <summary>
        /// Each paper button hides the panel and passes its size in inches to printBill as
        /// PAPER_SIZE.
        /// </summary>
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
        /// Appends the firm name to the title, copies the firm id and F_STTYPE, and re-enables the
        /// form that Load disabled while the firm list was open.
        /// </summary>
        private void pnlFirmList_onItemSelect(object sender, EventArgs e)
        {
            ucHeader.LblTitle.Text = ucHeader.LblTitle.Text + " (" + pnlFirmList.FIRM_NAME + ")";
            F_STTYPE = pnlFirmList.F_STTYPE;
            BNAME_ID = pnlFirmList.BNAME_ID;
            if (BNAME_ID == 0) F_STTYPE = null;
            pnlHead2.Show();
            this.Enable(true);
            dtStdt.Focus();
        }

        /// <summary>
        /// Shows the wait panel and calls Refresh so it paints before the slow loop. Each account
        /// prints separately, with a snapshot of gridMain and the totals fillGrid just produced.
        /// </summary>
        private void printBill(int paperSize)
        {
            pnlWait.Show();
            pnlWait.BringToFront();
            pnlWait.Enable(true);
            Refresh();
            DataTable dt = getAmsList();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                objAms.ID = Convert.ToInt32(dt.Rows[i]["ID"]);
                partyName = dt.Rows[i]["ADR"].ToString();
                fillGrid();
                var obj = new GstBilling.Printing.Reports.clsLedgerBookDetailPrint
                {
                    BNAME_ID = BNAME_ID,
                    STDT = dtStdt.Value,
                    ENDDT = dtEndDt.Value,
                    PAPER_SIZE = paperSize,
                    PARTY_NAME = partyName,
                    TOTAL_DEBIT = lblDebit.Text,
                    TOTAL_CREDIT = lblCredit.Text,
                    BALANCE = lblBalance.Text,
                    dtData = GstBilling.AppClass.clsDataTableWork.GetDataTableFromGrid(gridMain)
                };
                obj.printToPrinter();
            }
            pnlWait.Hide();
        }

        /// <summary>
        /// Builds one PDF from the print text of every account, always at paper size 12. An empty
        /// list gives an empty builder and the "No. Data Found." message instead of a file.
        /// </summary>
        private void ExportPdf(string fileName)
        {
            pnlWait.Show();
            pnlWait.BringToFront();
            pnlWait.Enable(true);
            Refresh();
            DataTable dt = getAmsList();
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                objAms.ID = Convert.ToInt32(dt.Rows[i]["ID"]);
                partyName = dt.Rows[i]["ADR"].ToString();
                fillGrid();
                var obj = new Printing.Reports.clsLedgerBookDetailPrint
                {
                    BNAME_ID = BNAME_ID,
                    STDT = dtStdt.Value,
                    ENDDT = dtEndDt.Value,
                    PAPER_SIZE = 12,
                    PARTY_NAME = partyName,
                    TOTAL_DEBIT = lblDebit.Text,
                    TOTAL_CREDIT = lblCredit.Text,
                    BALANCE = lblBalance.Text,
                    dtData = GstBilling.AppClass.clsDataTableWork.GetDataTableFromGrid(gridMain)
                };
                sb.Append(obj.genratePrn().ToString());
            }
            if (sb.Length > 0)
            {
                clsSaveFiles.savePdf(sb, fileName);
                pnlHead2.Enable(true);
                pnlExport.Hide();
                dtStdt.Focus();
                MessageBox.Show("PDF Created Successfully.", "All Ladger Print", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("No. Data Found.", "All Ladger Print", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            pnlWait.Hide();
        }

        /// <summary>
        /// Builds one CSV text for all accounts: the header and column lines come only from the
        /// first account, then each account adds a marker line with its name, its rows and two
        /// blank "R" rows.
        /// </summary>
        private void ExportExcel(string fileName)
        {
            pnlWait.Show();
            pnlWait.BringToFront();
            pnlWait.Enable(true);
            Refresh();
            DataTable dt = getAmsList();
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                objAms.ID = Convert.ToInt32(dt.Rows[i]["ID"]);
                // Commas in the name become spaces so the name stays in one field of the
                // comma-separated marker line.
                partyName = dt.Rows[i]["ADR"].ToString().Replace(",", " ");
                fillGrid();
                // PARTY_NAME is left empty because the account name is written by the marker line
                // below.
                var obj = new CSV.Reports.clsAllLedgerPrintCsv
                {
                    BNAME_ID = BNAME_ID,
                    STDT = dtStdt.Value,
                    ENDDT = dtEndDt.Value,
                    PARTY_NAME = "",
                    TOTAL_DEBIT = lblDebit.Text,
                    TOTAL_CREDIT = lblCredit.Text,
                    BALANCE = lblBalance.Text
                };
                if (i == 0)
                {
                    sb.Append(obj.getHeader());
                    sb.Append(obj.AddColumns());
                }
                obj.dtData = clsDataTableWork.GetDataTableFromGrid(gridMain);
                sb.AppendLine("R,,****************" + partyName + ",,,");
                sb.Append(obj.genrateCsv().ToString());
                sb.AppendLine("R,,,,,");
                sb.AppendLine("R,,,,,");
            }
            if (sb.Length > 0)
            {
                clsSaveFiles.saveExcel(sb, fileName);
                pnlHead2.Enable(true);
                pnlExport.Hide();
                dtStdt.Focus();
                MessageBox.Show("Excel Created Successfully.", "All Ladger Print", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("No. Data Found.", "All Ladger Print", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            pnlWait.Hide();
        }

        /// <summary>
        /// Fills the ledger-type combo, builds the grid columns and sets the From date from the
        /// static start date; the To date is left as the designer value.
        /// </summary>
        private void fmAllLadgerPrint_Load(object sender, EventArgs e)
        {
            new GstBilling.CustomBindControl.clsAccountTypeComboBox().fillComboNoAll(cmbAccountType);
            gridColumn();
            pnlHead2.Hide();
            dtStdt.Value = AppClass.clsStaticMember.STDT;
            // pnlFirmList exists only in the multi-firm case, so a null check comes first; the
            // form is disabled and only the firm panel is enabled until a firm is chosen.
            if (pnlFirmList != null && pnlFirmList.Visible)
            {
                this.Enable(false);
                pnlFirmList.Enable(true);
                pnlFirmList.LstBxFirm.Focus();
            }
            else
            {
                pnlHead2.Show();
                dtStdt.Focus();
            }
            // After filling, the combo switches from DropDownList to DropDown with autocomplete,
            // so typing can leave SelectedItem null; Print and Export check for that.
            cmbAccountType.DropDownStyle = ComboBoxStyle.DropDown;
            cmbAccountType.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            cmbAccountType.AutoCompleteSource = AutoCompleteSource.ListItems;
        }

        /// <summary>
        /// Requires a ledger type, then disables the form and opens the paper-size panel with focus
        /// on the 6-inch button.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (cmbAccountType.SelectedItem == null)
            {
                this.ShowMessage("Please Select Ladger Type.");
                cmbAccountType.Focus();
                return;
            }
            this.Enable(false);
            pnlPaperSize.Show();
            pnlPaperSize.Enable(true);
            pnlPaperSize.BringToFront();
            pnlPaperSize.Btn6Inch.Focus();
        }

        /// <summary>
        /// KeyPreview is set, so this runs before the date boxes' own handlers. Escape closes
        /// whichever popup panel is open and returns focus to the From date.
        /// </summary>
        private void fmAllLadgerPrint_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (pnlPaperSize != null && pnlPaperSize.Visible)
                {
                    pnlPaperSize.Hide();
                }
                if (pnlExport != null && pnlExport.Visible)
                {
                    pnlExport.Hide();
                }
                this.Enable(true);
                dtStdt.Focus();
            }
        }

        private void dtEndDt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                dtStdt.Focus();
            }
        }

        /// <summary>
        /// Escape on the From date closes the form; on the To date it only moves back to the From
        /// date.
        /// </summary>
        private void dtStdt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            if (cmbAccountType.SelectedItem == null)
            {
                this.ShowMessage("Please Select Ladger Type.");
                return;
            }
            this.Enable(false);
            pnlExport.Show();
            pnlExport.Enable(true);
            pnlExport.BringToFront();
            pnlExport.BtnExcel.Focus();
        }

        /// <summary>
        /// SelectedValue is read as an int account-type code. Sundry debtor and sundry creditor
        /// codes use their balance-group id for a party query; any other code uses the general
        /// query. Accounts with no entries are then dropped.
        /// </summary>
        private DataTable getAmsList()
        {
            objAms.M_ID = AppClass.clsStaticMember.M_ID;
            DataTable dt = null;
            int sel_id = Convert.ToInt32(cmbAccountType.SelectedValue);
            if (sel_id == AppClass.clsBalStaticMember.SUNDRY_DEBTOR_AC || sel_id == AppClass.clsBalStaticMember.SUNDRY_CREADITORS)
            {
                objAms.BAL_ID = AppClass.clsStaticMember.getBalIdByGlCode(sel_id);
                dt = objAms.getPartyListAllLaderPrintCreditorDebtor();
            }
            else
            {
                dt = objAms.getPartyListAllLaderPrintGenral();
            }
            dt = removeWithoutTranseciton(dt);
            return dt;
        }

        /// <summary>
        /// Walks backwards so RemoveAt does not shift rows not yet checked. One FAT query runs per
        /// account, keeping it only if it has an entry dated on or before the To date.
        /// </summary>
        private DataTable removeWithoutTranseciton(DataTable dt)
        {
            for (int i = dt.Rows.Count - 1; i >= 0; i--)
            {
                DataTable dt1 = DbClass.clsQueryClass.getDataTable("SELECT * FROM FAT WHERE A_CODE='" + dt.Rows[i]["ID"] + "' AND F_DATE<='" + dtEndDt.Value.Date + "'");
                if (dt1.Rows.Count == 0)
                {
                    dt.Rows.RemoveAt(i);
                }
            }
            return dt;
        }

        /// <summary>
        /// Rebuilds gridMain for objAms.ID: an opening-balance row, a balance-as-on-From-date row,
        /// one row per ledger entry, a running balance, then totals through showTotal.
        /// </summary>
        private void fillGrid()
        {
            gridMain.Rows.Clear();
            objFat.A_CODE = objAms.ID;
            objFat.F_DATE = dtStdt.Value.Date;
            objFat.F_ENDDT = dtEndDt.Value.Date;
            objFat.M_ID = AppClass.clsStaticMember.M_ID;
            // ENTRY is a quoted, comma-separated list of entry codes whose choice depends on
            // whether objAms.FIX_ID is null; it is replaced by OPENING_BALANCE for the balance
            // queries below.
            if (objAms.FIX_ID == null)
            {
                objFat.ENTRY = "'" + AppClass.clsFatStaticMember.CASH_SALE + "','" + AppClass.clsFatStaticMember.CASH_PURCHASE + "'";
            }
            else
            {
                objFat.ENTRY = "'" + AppClass.clsFatStaticMember.CASH_REALISATION_PAID_AMT + "'";
            }
            objFat.F_COMP = F_STTYPE;
            DataTable dt = objFat.getLadgerBook_Between_Date();
            objFat.ENTRY = AppClass.clsFatStaticMember.OPENING_BALANCE;
            Decimal openBal = objFat.getOpeingBalance_WithoutDate();
            Decimal bal1 = 0;
            Decimal bal2 = 0;
            objFat.ENTRY = AppClass.clsFatStaticMember.OPENING_BALANCE;
            objFat.F_DATE = dtStdt.Value.Date;
            objFat.DBT_CDT = 'D';
            bal1 = objFat.getBalanceAsOnDateWithoutOpening();
            objFat.DBT_CDT = 'C';
            bal2 = objFat.getBalanceAsOnDateWithoutOpening();
            gridMain.Rows.Add();
            DataGridViewRow row = gridMain.Rows[gridMain.Rows.Count - 1];
            row.Cells["particular"].Value = "Opeing Balance For Financial Year " + AppClass.clsStaticMember.ASSMENT_FROM_YEAR + " Is";
            // A negative opening balance is shown as a positive debit; zero or positive goes to
            // credit, so a zero opening shows 0.00 under Credit.
            if (openBal < 0)
            {
                row.Cells["db"].Value = (-openBal).ToString("0.00");
            }
            else
            {
                row.Cells["cr"].Value = openBal.ToString("0.00");
            }
            row.DefaultCellStyle.BackColor = Color.PeachPuff;
            gridMain.Rows.Add();
            row = gridMain.Rows[gridMain.Rows.Count - 1];
            row.Cells["particular"].Value = "Balance As On Date " + dtStdt.Value.ToString("dd/MM/yyyy");
            // bal1 is negated for the debit cell while bal2 is shown as returned.
            row.Cells["db"].Value = (-bal1).ToString("0.00");
            row.Cells["cr"].Value = bal2.ToString("0.00");
            row.DefaultCellStyle.BackColor = Color.PeachPuff;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                gridMain.Rows.Add();
                row = gridMain.Rows[gridMain.Rows.Count - 1];
                DataRow dr = dt.Rows[i];
                row.Cells["date"].Value = dr["F_DATE"];
                row.Cells["particular"].Value = dr["PARTICULAR"].ToString().Replace("of " + partyName, "");
                // Debit entries show the negated AMOUNT and anything else shows AMOUNT as credit;
                // each row fills only one of the two cells, the other stays null.
                if (Convert.ToChar(dr["DBT_CDT"]) == 'D')
                    row.Cells["db"].Value = (-Convert.ToDecimal(dr["AMOUNT"])).ToString("0.00");
                else
                    row.Cells["cr"].Value = Convert.ToDecimal(dr["AMOUNT"]).ToString("0.00");
                row.Cells["id"].Value = dr["ID"];
            }
            // Running balance adds debit and subtracts credit over every row, the two balance rows
            // included; null cells count as 0. Example: opening credit 100.00, as-on-date 0.00 and
            // 0.00, then a debit of 250.00 gives 100.00 CR, 100.00 CR, 150.00 DB. Zero shows with
            // DB.
            Decimal balance = 0;
            for (int i = 0; i < gridMain.Rows.Count; i++)
            {
                row = gridMain.Rows[i];
                Decimal db = row.Cells["db"].Value == null ? 0 : Convert.ToDecimal(row.Cells["db"].Value);
                Decimal cr = row.Cells["cr"].Value == null ? 0 : Convert.ToDecimal(row.Cells["cr"].Value);
                balance = balance + db - cr;
                row.Cells["bal"].Value = balance < 0 ? (-balance) + " CR" : balance + " DB";
            }
            showTotal();
        }

        /// <summary>
        /// Sets the debit, credit and balance labels from the values ColumnValue returns for the db
        /// and cr columns, before the Period Total row is added so that row does not count in them.
        /// </summary>
        private void showTotal()
        {
            Decimal debit = 0;
            Decimal credit = 0;
            debit = GstBilling.GridClass.clsGridCalculation.ColumnValue(gridMain, "db");
            credit = GstBilling.GridClass.clsGridCalculation.ColumnValue(gridMain, "cr");
            lblDebit.Text = debit.ToString("0.00");
            lblCredit.Text = credit.ToString("0.00");
            // Credit minus debit; a result of zero or below is shown as its magnitude with DB.
            // Example: debit 400.00 and credit 150.00 give -250.00, shown as "250.00 DB".
            Decimal balance = credit - debit;
            if (balance < 0)
            {
                lblBalance.Text = (-balance).ToString("0.00") + " DB";
            }
            else if (balance == 0)
            {
                lblBalance.Text = (-balance).ToString("0.00") + " DB";
            }
            else
            {
                lblBalance.Text = balance.ToString("0.00") + " CR";
            }
            // The skip count of 2 matches the two balance rows fillGrid adds first, so Period
            // Total covers only the entries in the date range.
            debit = GstBilling.GridClass.clsGridCalculation.ColumnValueSkipRow(gridMain, "db", 2);
            credit = GstBilling.GridClass.clsGridCalculation.ColumnValueSkipRow(gridMain, "cr", 2);
            gridMain.Rows.Add();
            DataGridViewRow row = gridMain.Rows[gridMain.Rows.Count - 1];
            row.Cells["particular"].Value = "Period Total";
            row.Cells["db"].Value = debit.ToString("0.00");
            row.Cells["cr"].Value = credit.ToString("0.00");
            row.DefaultCellStyle.BackColor = Color.PeachPuff;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
