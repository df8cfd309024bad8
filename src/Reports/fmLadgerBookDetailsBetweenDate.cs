/*
 * Lets the user pick a firm when there is more than one, a date range and a party, then lists that
 * party's ledger entries for the range in a grid with a running balance and a closing "Period
 * Total" row. Choosing a party from the pop-up list fills objAms and then runs the same path as
 * the Show button: BtnShow_Click checks the dates and the party, fillGrid queries objFat and
 * computes balances, and showTotal writes the label totals and adds the total row. Print, PDF and
 * Excel output are built from the current grid and label texts, so they match what was last shown.
 * The chosen firm sets BNAME_ID and F_STTYPE, which feed both the query and the output objects.
 * The pop-up panels are created hidden in the constructor, and Escape closes them one at a time.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.CSV.Reports;
using GstBilling.DbClass;
using GstBilling.Entry;
using GstBilling.EntryStaticMember;
using GstBilling.GridClass;
using GstBilling.Printing.Reports;
using GstBilling.UserCustomControl;

namespace GstBilling.Reports
{
    public partial class fmLadgerBookDetailsBetweenDate : Form
    {
        /// <summary>
        /// Pop-up panels built in code rather than in the designer, each centred on the form and
        /// shown or hidden on demand.
        /// </summary>
        ucFormHeaderPanel ucHeader;
        ucFirmSelectSingle pnlFirmList;
        ucPartyListSimple pnlPartyList;
        UcCommon.ucPaperSize pnlPaperSize;
        UcCommon.ucExport pnlExport;

        /// <summary>
        /// Firm state: F_STTYPE stays null until a firm is chosen, or when the chosen firm has ID
        /// 0, and it is passed to the ledger query as F_COMP.
        /// </summary>
        char? F_STTYPE = null;
        int BNAME_ID = 0;

        /// <summary>
        /// objAms holds the party picked from the list; objFat is reused both for the ledger query
        /// and for loading a single entry when Tab is pressed.
        /// </summary>
        AMS objAms = new AMS();
        FAT objFat = new FAT();

        public fmLadgerBookDetailsBetweenDate()
        {
            InitializeComponent();

            ucHeader = new ucFormHeaderPanel();
            Controls.Add(ucHeader);
            ucHeader.LblTitle.Text = "Ladger Book Details Between Date";

            // With more than one firm row, the firm list opens at once and the rest of the form is
            // disabled in Load until onItemSelect fires; with a single firm, its ID and type are
            // read immediately.
            if (clsStaticMember.dtFirmMain.Rows.Count > 1)
            {
                pnlFirmList = new ucFirmSelectSingle();
                pnlFirmList.IsMultiFirm = true;
                // Centring example: the form is borderless with a 1016-wide client area, so a
                // 400-wide panel would sit at x = (1016 - 400) / 2 = 308.
                pnlFirmList.Location = new Point((Width - pnlFirmList.Width) / 2, (Height - pnlFirmList.Height) / 2);
                Controls.Add(pnlFirmList);
                pnlFirmList.Show();
                pnlFirmList.BringToFront();
                pnlFirmList.onItemSelect += pnlFirmList_onItemSelect;
            }
            else
            {
                BNAME_ID = clsStaticMember.getFirmIdSingleCompany();
                F_STTYPE = clsStaticMember.getFirmSttype(BNAME_ID);
            }

            pnlPartyList = new ucPartyListSimple();
            pnlPartyList.Location = new Point((Width - pnlPartyList.Width) / 2, (Height - pnlPartyList.Height) / 2);
            Controls.Add(pnlPartyList);
            pnlPartyList.ctr = txtPartyName;
            pnlPartyList.Hide();
            pnlPartyList.onItemSelect += pnlPartyList_onItemSelect;

            pnlPaperSize = new UcCommon.ucPaperSize();
            pnlPaperSize.Location = new Point((Width - pnlPaperSize.Width) / 2, (Height - pnlPaperSize.Height) / 2);
            Controls.Add(pnlPaperSize);
            pnlPaperSize.Hide();
            pnlPaperSize.Btn6Inch.Click += Btn6Inch_Click;
            pnlPaperSize.Btn8Inch.Click += Btn8Inch_Click;
            pnlPaperSize.Btn12Inch.Click += Btn12Inch_Click;

            pnlExport = new UcCommon.ucExport();
            pnlExport.Location = new Point((Width - pnlExport.Width) / 2, (Height - pnlExport.Height) / 2);
            Controls.Add(pnlExport);
            pnlExport.Hide();
            pnlExport.BtnExcel.Click += BtnExcel_Click;
            pnlExport.BtnPdf.Click += BtnPdf_Click;

            // The Show, Close, Print and Export buttons live inside the designer's ucReportButton
            // and are wired here.
            pnlReportBtn.BtnShow.Click += BtnShow_Click;
            pnlReportBtn.BtnClose.Click += BtnClose_Click;
            pnlReportBtn.BtnPrint.Click += BtnPrint_Click;
            pnlReportBtn.BtnExport.Click += BtnExport_Click;
        }

        /// <summary>
        /// Close This Form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void BtnShow_Click(object sender, EventArgs e)
        {
            // Only the date parts are compared, so a start date equal to the end date is accepted.
            if (dtStdt.Value.Date > dtEndDt.Value.Date)
            {
                MessageBox.Show("Wrong Starting Date Selected. Starting Date Should Be Less Than Last Date.", "Wrong Entry", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (string.IsNullOrEmpty(txtPartyName.Text))
            {
                txtPartyName.Focus();
                return;
            }
            // A typed name alone is not enough. A party must have been picked from the list so
            // that objAms.ID is set, and the box must still show that party.
            if (objAms.ID == 0 || txtPartyName.Text != objAms.A_NAME + "," + objAms.A_ADR)
            {
                txtPartyName.Focus();
                return;
            }
            fillGrid();

            if (gridMain.Rows.Count > 0)
            {
                gridMain.Focus();
                gridMain.CurrentCell = gridMain.Rows[0].Cells[0];
            }
        }

        private void BtnExport_Click(object sender, EventArgs e)
        {
            pnlExport.Show();
            pnlExport.BringToFront();
            pnlExport.BtnExcel.Focus();
        }

        private void BtnPdf_Click(object sender, EventArgs e)
        {
            // PDF export always uses paper size 12. Its totals come from the label texts, so
            // before Show is pressed they are still the designer's "0.00".
            SaveFileDialog sd = new SaveFileDialog();
            sd.Filter = "PDF File (.PDF)|*.PDF";
            DialogResult d = sd.ShowDialog();
            if (d == DialogResult.OK)
            {
                clsLedgerBookDetailPrint obj = new clsLedgerBookDetailPrint();
                obj.BNAME_ID = BNAME_ID;
                obj.STDT = dtStdt.Value;
                obj.ENDDT = dtEndDt.Value;
                obj.PAPER_SIZE = 12;
                obj.PARTY_NAME = txtPartyName.Text;
                obj.TOTAL_DEBIT = lblDebit.Text;
                obj.TOTAL_CREDIT = lblCredit.Text;
                obj.BALANCE = lblBalance.Text;
                obj.dtData = clsDataTableWork.GetDataTableFromGrid(gridMain);

                clsSaveFiles.savePdf(obj.genratePrn(), sd.FileName);
                pnlExport.Hide();
                dtStdt.Focus();
            }
        }

        private void BtnExcel_Click(object sender, EventArgs e)
        {
            // Excel export mirrors the PDF path, without a paper size, and writes the output of
            // genrateCsv through saveExcel.
            SaveFileDialog sd = new SaveFileDialog();
            sd.Filter = "Excel File|*.xlsx";
            DialogResult d = sd.ShowDialog();
            if (d == DialogResult.OK)
            {
                clsLadgerBookDetailCsv obj = new clsLadgerBookDetailCsv();
                obj.BNAME_ID = BNAME_ID;
                obj.STDT = dtStdt.Value;
                obj.ENDDT = dtEndDt.Value;
                obj.PARTY_NAME = txtPartyName.Text;
                obj.TOTAL_DEBIT = lblDebit.Text;
                obj.TOTAL_CREDIT = lblCredit.Text;
                obj.BALANCE = lblBalance.Text;
                obj.dtData = clsDataTableWork.GetDataTableFromGrid(gridMain);

                clsSaveFiles.saveExcel(obj.genrateCsv(), sd.FileName);
                pnlExport.Hide();

                dtStdt.Focus();
            }
        }

        private void BtnPrint_Click(object sender, EventArgs e)
        {
            // Printing does not start here; it starts from one of the three paper-size buttons,
            // which pass 6, 8 or 12 to printBill.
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
        /// Builds the print object from the current grid, converted to a DataTable, and the label
        /// totals, then sends it straight to the printer with the given paper size.
        /// </summary>
        private void printBill(int paperSize)
        {
            clsLedgerBookDetailPrint obj = new clsLedgerBookDetailPrint();
            obj.BNAME_ID = BNAME_ID;
            obj.STDT = dtStdt.Value;
            obj.ENDDT = dtEndDt.Value;
            obj.PAPER_SIZE = paperSize;
            obj.PARTY_NAME = txtPartyName.Text;
            obj.TOTAL_DEBIT = lblDebit.Text;
            obj.TOTAL_CREDIT = lblCredit.Text;
            obj.BALANCE = lblBalance.Text;
            obj.dtData = clsDataTableWork.GetDataTableFromGrid(gridMain);

            obj.printToPrinter();
        }

        private void pnlFirmList_onItemSelect(object sender, EventArgs e)
        {
            // Adds the chosen firm name, in brackets, to the end of the current title text.
            ucHeader.LblTitle.Text = ucHeader.LblTitle.Text + " (" + pnlFirmList.FIRM_NAME + ")";
            F_STTYPE = pnlFirmList.F_STTYPE;
            BNAME_ID = pnlFirmList.BNAME_ID;
            // A firm ID of 0 clears the company type, so the query receives a null F_COMP.
            if (BNAME_ID == 0)
            {
                F_STTYPE = null;
            }
            // Re-enables the form that Load disabled while the firm list was open.
            this.Enable(true);
            dtStdt.Focus();
        }

        private void pnlPartyList_onItemSelect(object sender, EventArgs e)
        {
            // Only the ID is copied from the list; GetAMSDetailByID then loads the name, the
            // address and FIX_ID, which fillGrid uses later.
            objAms.ID = pnlPartyList.objAms.ID;
            objAms.GetAMSDetailByID();

            // Builds the exact "name,address" string that BtnShow_Click compares against, so a
            // picked party passes that check.
            txtPartyName.Text = objAms.A_NAME + "," + objAms.A_ADR;
            BtnShow_Click(sender, e);
        }

        private void gridColumn()
        {
            // The hidden ams_id, id and entry columns carry keys for the grid's key handlers; id
            // and entry are read by the Delete, F8 and Tab actions.
            gridMain.Columns.Add("date", "Date");
            gridMain.Columns.Add("particular", "Particular");
            gridMain.Columns.Add("db", "Debit");
            gridMain.Columns.Add("cr", "Credit");
            gridMain.Columns.Add("ams_id", "amsId");
            gridMain.Columns.Add("bal", "Balance");
            gridMain.Columns.Add("id", "id");
            gridMain.Columns.Add("entry", "entry");

            clsGridDesign.GridDesignReportWithoudBorder(gridMain, true);

            // Widths are set only for the visible columns; the three hidden ones are switched off
            // below.
            gridMain.Columns["date"].Width = 120;
            gridMain.Columns["particular"].Width = 450;
            gridMain.Columns["db"].Width = 130;
            gridMain.Columns["cr"].Width = 130;
            gridMain.Columns["bal"].Width = 150;

            gridMain.Columns["ams_id"].Visible = false;
            gridMain.Columns["id"].Visible = false;
            gridMain.Columns["entry"].Visible = false;

            gridMain.Columns["db"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["cr"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["bal"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            gridMain.ReadOnly = true;
        }

        private void fmLadgerBookDetails_Load(object sender, EventArgs e)
        {
            // Only the start date gets a default, from clsStaticMember.STDT; the end date keeps
            // whatever value the control starts with.
            dtStdt.Value = clsStaticMember.STDT;
          
            gridColumn();

            // Keeps the firm list usable while the rest of the form is disabled, until a firm is
            // chosen.
            if (pnlFirmList != null && pnlFirmList.Visible)
            {
                this.Enable(false);
                pnlFirmList.Enable(true);
            }
        }

        private void txtPartyName_TextChanged(object sender, EventArgs e)
        {
            // Each non-blank change refills the party list with the ALL_PARTY filter, which also
            // runs when a pick writes its own text into the box; a blank box hides the list.
            if (txtPartyName.Text.Trim() != "")
            {
                pnlPartyList.fillList(txtPartyName.Text, PARTY_TYPE.ALL_PARTY);
            }
            else
            {
                pnlPartyList.Hide();
            }
        }

        private void txtPartyName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                if (pnlPartyList.Visible)
                {
                    pnlPartyList.Focus();
                }
            }
            else if (e.KeyCode == Keys.Escape)
            {
                // The first Escape closes an open list; a later Escape turns IsRequired off before
                // moving focus back to the start date.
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
        /// Fill Grid With Party DEtails
        /// </summary>
        private void fillGrid()
        {
            // Clearing first means that repeat calls, such as the one after a Delete, rebuild the
            // grid rather than adding to it.
            gridMain.Rows.Clear();
            objFat.A_CODE = objAms.ID;
            objFat.F_DATE = dtStdt.Value.Date;
            objFat.F_ENDDT = dtEndDt.Value.Date;
            objFat.M_ID = clsStaticMember.M_ID;
            // ENTRY is a single-quoted, comma-separated list of entry codes: two codes when the
            // party has no FIX_ID, otherwise one.
            if (objAms.FIX_ID == null)
            {
                objFat.ENTRY = "'" + clsFatStaticMember.CASH_SALE + "','" + clsFatStaticMember.CASH_PURCHASE + "'";
            }
            else
            {
                objFat.ENTRY = "'" + clsFatStaticMember.CASH_REALISATION_PAID_AMT + "'";
            }
            objFat.F_COMP = F_STTYPE;

            DataTable dt = objFat.getLadgerBook_Between_Date();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                gridMain.Rows.Add();
                int newRow = gridMain.Rows.Count - 1;
                DataGridViewRow dr = gridMain.Rows[newRow];
                DataRow dtRow = dt.Rows[i];
                dr.Cells["date"].Value = dtRow["F_DATE"];
                // Removes "of " followed by the box text from each particular; since the box holds
                // "name,address", only that exact phrase is removed.
                dr.Cells["particular"].Value = dtRow["PARTICULAR"].ToString().Replace("of " + txtPartyName.Text, "");

                // Rows marked 'D' go to Debit with their sign flipped, so a stored amount of -250
                // shows as 250.00; every other row goes to Credit exactly as stored.
                if (Convert.ToChar(dtRow["DBT_CDT"]) == 'D')
                {
                    dr.Cells["db"].Value = (- Convert.ToDecimal(dtRow["AMOUNT"])).ToString("0.00");
                }
                else
                {
                    dr.Cells["cr"].Value = Convert.ToDecimal(dtRow["AMOUNT"]).ToString("0.00");
                }
                dr.Cells["id"].Value = dtRow["ID"];
                dr.Cells["entry"].Value = dtRow["ENTRY"];
            }

            // Running balance: each row adds its debit and subtracts its credit, and an empty cell
            // counts as 0. Example: debit 500 gives "500 DB"; credit 200 then gives "300 DB";
            // credit 800 next gives -500, shown as "500 CR".
            decimal Balance = 0;
            decimal db = 0, cr = 0;
            for (int i = 0; i < gridMain.Rows.Count; i++)
            {
                DataGridViewRow dr = gridMain.Rows[i];
                db = dr.Cells["db"].Value == null ? 0 : Convert.ToDecimal(dr.Cells["db"].Value);
                cr = dr.Cells["cr"].Value == null ? 0 : Convert.ToDecimal(dr.Cells["cr"].Value);

                Balance = Balance + db - cr;

                dr.Cells["bal"].Value = Balance < 0 ? (- Balance) + " CR" : Balance + " DB";
            }
            // Runs after the balances are filled in, so the total row that showTotal adds gets no
            // balance.
            showTotal();
        }

        /// <summary>
        /// Show Debit, Credit & Balance Amount
        /// </summary>
        private void showTotal()
        {
            decimal totDb = 0;
            decimal totCr = 0;

            // The label totals are summed over the whole db and cr columns.
            totDb = clsGridCalculation.ColumnValue(gridMain, "db");
            totCr = clsGridCalculation.ColumnValue(gridMain, "cr");

            lblDebit.Text = totDb.ToString("0.00");
            lblCredit.Text = totCr.ToString("0.00");

            // Balance is credit minus debit. Example: debits 500 and credits 200 give -300, shown
            // as "300.00 DB"; zero shows as "0.00 DB".
            decimal Bal = totCr - totDb;

            if (Bal < 0)
                lblBalance.Text = ((- Bal)).ToString("0.00") + " DB";
            else if (Bal == 0)
                lblBalance.Text = ((-Bal)).ToString("0.00") + " DB";
            else
                lblBalance.Text = Bal.ToString("0.00") + " CR";


            // Last Total Row

            totDb = clsGridCalculation.ColumnValueSkipRow(gridMain, "db", 0);
            // The period totals use ColumnValueSkipRow with 0 and go into a new peach row with no
            // id or entry, so Tab on that row does nothing.
            totCr = clsGridCalculation.ColumnValueSkipRow(gridMain, "cr", 0);

            gridMain.Rows.Add();
            DataGridViewRow dr = gridMain.Rows[gridMain.Rows.Count - 1];
            dr.Cells["particular"].Value = "Period Total";
            dr.Cells["db"].Value = totDb.ToString("0.00");
            dr.Cells["cr"].Value = totCr.ToString("0.00");    
            dr.DefaultCellStyle.BackColor = Color.PeachPuff;
        }
        private void fmLadgerBookDetails_KeyDown(object sender, KeyEventArgs e)
        {
            // Each Escape closes one pop-up only, checked in the order party list, export, paper
            // size.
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
            // Entering the box turns IsRequired back on after an Escape turned it off.
            txtPartyName.IsRequired = true;
        }

        private void txtPartyName_Validating(object sender, CancelEventArgs e)
        {
            // While the party list is open, focus moves into it; the validation itself is never
            // cancelled.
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
                // Delete asks for confirmation, with No as the default button, then removes the
                // FAT row whose ID is in the hidden id column and rebuilds the grid so that
                // balances and totals are recalculated.
                if (e.KeyCode == Keys.Delete)
                {
                    DialogResult d = MessageBox.Show("Are you sure want to Delete?", "Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    if (d == DialogResult.Yes)
                    {
                        clsQueryClass.ExcuteQuery("DELETE FROM FAT WHERE ID='" + Convert.ToInt32(gridMain.CurrentRow.Cells["id"].Value) + "'");
                        fillGrid();
                    }
                }
                else if (e.KeyCode == Keys.F8)
                {
                    // F8 shows the hidden ID of the current row.
                    MessageBox.Show(gridMain.CurrentRow.Cells["id"].Value.ToString());
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    gridMain.ClearSelection();
                    gridMain.CurrentCell = null;
                    dtStdt.Focus();
                }
                else if (e.KeyCode == Keys.Tab)
                {
                    // Tab does nothing on a row with no entry type; otherwise it loads that FAT
                    // entry, and only credit-sale entries open the sale form.
                    string entryType = gridMain.CurrentRow.Cells["entry"].Value == null ? "" : gridMain.CurrentRow.Cells["entry"].Value.ToString();
                    if (entryType != "")
                    {
                        objFat.ID = Convert.ToInt32(gridMain.CurrentRow.Cells["id"].Value);
                        objFat.GetFATDetailByID();
                        if (entryType == clsFatStaticMember.CREDIT_SALE)
                        {
                            // This form is hidden, not closed, and the sale form opens under the
                            // same MDI parent with the entry's bill number.
                            this.Hide();

                            fmSale frm = new fmSale(clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_LOCAL, objFat.F_BILLNO);
                            frm.MdiParent = MdiParent;
                            frm.Show();
                        }
                    }
               }
            }
            catch (Exception ex)
            {
                // Any exception from these key actions is shown in full in a message box instead
                // of being passed on.
                MessageBox.Show(ex.ToString());
            }
        }

        private void dtStdt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Escape on either date box closes the form.
                Close();
            }
        }

        private void dtEndDt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }
    }
}
