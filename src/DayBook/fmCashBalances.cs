/*
 * Builds a month-by-month cash balance report for the financial year and lets the user drill into
 * daily balances and then into the cash book for one day. If several firms exist, a firm-picker
 * panel is shown first and its selection sets the firm fields before any query runs; with one firm
 * they are set in the constructor and the data loads on Load. getDataFromDb fills gridMain with
 * one row per month. Enter, Tab or a double-click calls fillDateWise, which fills gridDetails for
 * the chosen month and hides gridMain. The same keys on a day open fmCashBook inside this form;
 * Escape steps back one level.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using GstBilling.DayBook;
using GstBilling.Entry;
using GstBilling.AppClass;
using GstBilling.UserCustomControl;
using GstBilling.EntryStaticMember;
using GstBilling.GridClass;
using GstBilling.DbClass;

namespace GstBilling.DayBook
{
    public partial class fmCashBalances : System.Windows.Forms.Form
    {
        /// <summary>
        /// Firm type used as the F_COMP filter; null when the firm-picker returns id 0.
        /// </summary>
        char? F_STTYPE;
        /// <summary>
        /// Selected firm id; 0 means no firm filter is added to the queries and showCashBook does
        /// nothing.
        /// </summary>
        int BNAME_ID;
        /// <summary>
        /// Shared by getDataFromDb and fillDateWise, which each set its fields again before calling
        /// getOpeingBalance.
        /// </summary>
        clsCashBookExtension objCashBookExt = new clsCashBookExtension();
        public fmCashBalances()
        {
            InitializeComponent();
            this.pnlTitle = new GstBilling.UserCustomControl.ucFormHeaderPanel();
            this.Controls.Add(this.pnlTitle);
            this.pnlTitle.LblTitle.Text = "Cash Balances";
            // The picker is created only when the firm table has more than one row, so pnlFirmList
            // stays null for a single firm, and fmCashBalances_Load tests for that.
            if (clsStaticMember.dtFirmMain.Rows.Count > 1)
            {
                pnlFirmList = new GstBilling.UserCustomControl.ucFirmSelectSingle();
                pnlFirmList.IsMultiFirm = true;
                // Centres the picker using the form size set by InitializeComponent, which must
                // run first.
                pnlFirmList.Location = new System.Drawing.Point((this.Width - pnlFirmList.Width) / 2, (this.Height - pnlFirmList.Height) / 2);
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
            // Text is set once here, so it does not change with the firm chosen later.
            this.lblHead.Text = "Month-wise Cash Balances Of The Year " + clsStaticMember.ASSESMENT_YEAR;
        }

        /// <summary>
        /// Defines the month grid, including the hidden "my" column, which holds "MM/yyyy" for
        /// fillDateWise to parse.
        /// </summary>
        void gridCol()
        {
            gridMain.Columns.Add("month", "Month");
            gridMain.Columns.Add("opAmt", "Opeing Balance");
            gridMain.Columns.Add("closeAmt", "Closing Balance");
            gridMain.Columns.Add("my", "my");
            // The shared design helper runs before the widths and formats below, so those settings
            // override whatever it sets.
            clsGridDesign.GridDesignReportWithoudBorder(gridMain, true); gridMain.ReadOnly = true;
            gridMain.Columns["month"].Width = 150;
            gridMain.Columns["opAmt"].Width = 210;
            gridMain.Columns["closeAmt"].Width = 210;
            gridMain.Columns["opAmt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["closeAmt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.RowTemplate.Height = 28;

            gridMain.Columns["opAmt"].DefaultCellStyle.Format = "N2";
            gridMain.Columns["closeAmt"].DefaultCellStyle.Format = "N2";

            gridMain.Columns["my"].Visible = false;

            gridMain.DefaultCellStyle.SelectionBackColor = clsColor.CcEditingBackClr;
            gridMain.DefaultCellStyle.SelectionForeColor = clsColor.CcEditingForeClr;

            gridMain.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            gridMain.MultiSelect = false;
            // Both grids share this handler, which strips only the focus rectangle from each
            // painted row.
            gridMain.RowPrePaint += new DataGridViewRowPrePaintEventHandler(grid_RowPrePaint);

        }

        void grid_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            e.PaintParts &= ~DataGridViewPaintParts.Focus;
        }

        /// <summary>
        /// Defines the day grid; its hidden "date" column holds "dd/MM/yyyy" for showCashBook.
        /// </summary>
        void gridColDetails()
        {
            gridDetails.Columns.Add("day", "Day");
            gridDetails.Columns.Add("opAmt", "Opeing Balance");
            gridDetails.Columns.Add("closeAmt", "Closing Balance");
            gridDetails.Columns.Add("date", "date");
            clsGridDesign.GridDesignReportWithoudBorder(gridDetails, true); gridDetails.ReadOnly = true;
            gridDetails.Columns["day"].Width = 80;
            gridDetails.Columns["opAmt"].Width = 220;
            gridDetails.Columns["closeAmt"].Width = 220;
            gridDetails.Columns["day"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridDetails.Columns["opAmt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridDetails.Columns["closeAmt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            gridDetails.Columns["opAmt"].DefaultCellStyle.Format = "N2";
            gridDetails.Columns["closeAmt"].DefaultCellStyle.Format = "N2";

            gridDetails.Columns["date"].Visible = false;
            gridDetails.DefaultCellStyle.SelectionBackColor = clsColor.CcEditingBackClr;
            gridDetails.DefaultCellStyle.SelectionForeColor = clsColor.CcEditingForeClr;

            gridDetails.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            gridDetails.MultiSelect = false;
            gridDetails.RowPrePaint += new DataGridViewRowPrePaintEventHandler(grid_RowPrePaint);
        }

        private void BtnClose_Click(object sender, System.EventArgs e)
        {
            Close();
        }


        #region FIRM LIST
        /// <summary>
        /// Runs when a firm is picked: it stores the firm, enables the form again (Load disabled
        /// it) and loads the month data.
        /// </summary>
        void pnlFirmList_onItemSelect(object sender, EventArgs e)
        {
            F_STTYPE = pnlFirmList.F_STTYPE;
            BNAME_ID = pnlFirmList.BNAME_ID;
            // Id 0 clears the type so no firm filter is applied and showCashBook never reads a
            // null F_STTYPE.Value.
            if (BNAME_ID == 0)
            {
                F_STTYPE = null;
            }
            this.Enable(true);
            getDataFromDb();
            // Adds the firm name to the existing title text on each selection.
            this.pnlTitle.LblTitle.Text = this.pnlTitle.LblTitle.Text + " (" + pnlFirmList.FIRM_NAME + ")";
        }
        #endregion

        /// <summary>
        /// Builds the columns of both grids before any rows are added, since getDataFromDb and
        /// fillDateWise index cells by column name.
        /// </summary>
        private void fmCashBalances_Load(object sender, System.EventArgs e)
        {
            gridDetails.Hide();
            gridCol();
            gridColDetails();
            // While the picker is up, the form is disabled and loading waits for
            // pnlFirmList_onItemSelect.
            if (pnlFirmList != null && pnlFirmList.Visible == true)
            {
                this.Enable(false);
                pnlFirmList.Enable(true);
            }
            else
            {
                getDataFromDb();
            }

        }

        /// <summary>
        /// Clears gridMain and adds one row per entry from the month list; each row's balances come
        /// from two SUM queries over the FAT table.
        /// </summary>
        void getDataFromDb()
        {
            gridMain.Rows.Clear();
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            var tmp = clsMonthList.getMonthList();

            int mont = 0;
            decimal closeBal = 0;
            decimal opeingBal = 0;
            int year = clsStaticMember.STDT.Year;

            objCashBookExt.F_DATE = clsStaticMember.STDT;
            objCashBookExt.F_COMP = F_STTYPE;
            objCashBookExt.A_CODE = clsAmsStaticMember.OPENING_CASH;
            objCashBookExt.ENTRY = clsFatStaticMember.OPENING_BALANCE;
            // The year's opening cash balance, the base from which each month's cumulative
            // movement is subtracted.
            decimal opeingBalance = objCashBookExt.getOpeingBalance();

            // Base query summing all cash-related entry types for the current M_ID; the date
            // condition is added per month inside the loop.
            sb.Append("SELECT SUM(AMOUNT) FROM FAT WHERE (ENTRY IN ('" + clsFatStaticMember.CASH_SALE + "','" + clsFatStaticMember.CASH_REALISATION_PAID_AMT + "','" + clsFatStaticMember.CASH_PURCHASE + "','" + clsFatStaticMember.CASH_PAID_SUPPLIER_PAID_AMT + "','" + clsFatStaticMember.CASH_BOOK + "','" + clsFatStaticMember.PARTY_SETTLMENT_MEMO + "')) ");
            sb.Append(" AND M_ID='" + clsStaticMember.M_ID + "'");
            // With no firm selected, all firms' entries are included.
            if (BNAME_ID != 0)
            {
                sb.Append(" AND F_COMP='" + F_STTYPE + "'");
            }

            /************ Prepearing Query *********/
            DateTime stDt;
            DateTime endDt;
            for (int i = 0; i < tmp.Count; i++)
            {
                mont = tmp[i].NO;
                // Months 1 to 3 take the end date's year. year is never reset, so any later month
                // in the list also keeps that year.
                if (mont == 1 || mont == 2 || mont == 3)
                {
                    year = clsStaticMember.ENDDT.Year;
                }

                // Example: a start year of 2023, an end year of 2024 and month 4 give 01/04/2023,
                // while month 1 gives 01/01/2024.
                stDt = clsDate.getDateFormStr_British("01/" + mont.ToString("00") + "/" + year.ToString("0000"));
                // The end date uses the month's real length, so month 2 of 2024 ends on
                // 29/02/2024. The first result below is the balance before the month starts and
                // the second is the balance through its last day: with an opening balance of 10000
                // and entries summing to 2500 before the start, the first is 7500.
                endDt = clsDate.getDateFormStr_British(System.DateTime.DaysInMonth(year, mont).ToString("00") + "/" + mont.ToString("00") + "/" + year.ToString("0000"));
                // opening Balance
                closeBal = opeingBalance - clsQueryClass.ExecuteScalerDecimal(sb.ToString() + " AND F_DATE<'" + stDt + "'");
                // Closing Balance
                opeingBal = opeingBalance - clsQueryClass.ExecuteScalerDecimal(sb.ToString() + " AND F_DATE<='" + endDt + "'");
                // Filling grid
                fillGrid(closeBal, opeingBal, tmp[i].NAME, mont, year);
            }

            gridMain.PerformLayout();

        }

        /// <summary>
        /// The first amount goes to the Opening Balance column and the second to Closing. Every
        /// nonzero amount is shown with its sign flipped and zero is shown as is, so 7500 appears
        /// as -7500.
        /// </summary>
        void fillGrid(decimal amtOpeing, decimal amtClosing, string monthName, int month, int year)
        {
            gridMain.Rows.Add();
            DataGridViewRow dgvRow = gridMain.Rows[gridMain.Rows.Count - 1];
            dgvRow.Cells["month"].Value = monthName;
            dgvRow.Cells["my"].Value = month.ToString("00") + "/" + year.ToString("0000");
            if (amtOpeing > 0)
            {
                dgvRow.Cells["opAmt"].Value = -amtOpeing;
            }
            else if (amtOpeing < 0)
            {
                dgvRow.Cells["opAmt"].Value = -amtOpeing;
            }
            else
            {
                dgvRow.Cells["opAmt"].Value = amtOpeing;
            }

            if (amtClosing > 0)
            {
                dgvRow.Cells["closeAmt"].Value = -amtClosing;
            }
            else if (amtClosing < 0)
            {
                dgvRow.Cells["closeAmt"].Value = -amtClosing;
            }
            else
            {
                dgvRow.Cells["closeAmt"].Value = amtClosing;
            }

        }

        private void fmCashBalances_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        /// <summary>
        /// Escape closes the whole form from the month level. Enter or Tab drills into the selected
        /// month.
        /// </summary>
        private void gridMain_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
            else if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                fillDateWise();
            }
        }

        /// <summary>
        /// Needs a current row in gridMain. It queries the balance for each day of that month and
        /// then swaps the visible grid to the day grid.
        /// </summary>
        void fillDateWise()
        {
            gridDetails.Rows.Clear();
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // Reads the hidden "MM/yyyy" value: for "02/2024" the year is 2024 and the month has
            // 29 days.
            string my = gridMain.CurrentRow.Cells["my"].Value.ToString();
            int year = Convert.ToInt32(my.Split('/')[1]);
            int days = DateTime.DaysInMonth(year, Convert.ToInt32(my.Split('/')[0]));
            // Prefixing "01/" and the day count turns "MM/yyyy" into the British day-first dates
            // of the month's first and last day.
            DateTime stDt = clsDate.getDateFormStr_British("01/" + my);
            DateTime endDt = clsDate.getDateFormStr_British(days.ToString("00") + "/" + my);

            objCashBookExt.F_DATE = clsStaticMember.STDT;
            objCashBookExt.F_COMP = F_STTYPE;
            objCashBookExt.A_CODE = clsAmsStaticMember.OPENING_CASH;
            objCashBookExt.ENTRY = clsFatStaticMember.OPENING_BALANCE;
            // The opening balance is recomputed from the year start, not taken from the month row,
            // so each daily figure is cumulative over the whole year.
            decimal opeingBal = objCashBookExt.getOpeingBalance();

            decimal openingBalForMonth = 0;
            decimal closingBalForMonth = 0;

            sb.Append("SELECT SUM(AMOUNT) FROM FAT WHERE (ENTRY IN ('" + clsFatStaticMember.CASH_SALE + "','" + clsFatStaticMember.CASH_REALISATION_PAID_AMT + "','" + clsFatStaticMember.CASH_PURCHASE + "','" + clsFatStaticMember.CASH_PAID_SUPPLIER_PAID_AMT + "','" + clsFatStaticMember.CASH_BOOK + "','" + clsFatStaticMember.PARTY_SETTLMENT_MEMO + "')) ");
            sb.Append(" AND M_ID='" + clsStaticMember.M_ID + "'");
            if (BNAME_ID != 0)
            {
                sb.Append(" AND F_COMP='" + F_STTYPE + "'");
            }

            // Comparing .Date keeps the loop inclusive of the last day. Each day runs two queries,
            // so a 31-day month issues 62.
            for (DateTime dt = stDt; dt.Date <= endDt.Date; dt = dt.AddDays(1))
            {
                // The strict "<" excludes the day's own entries to give that day's opening figure;
                // "<=" below includes them for closing.
                openingBalForMonth = opeingBal - clsQueryClass.ExecuteScalerDecimal(sb.ToString() + " AND F_DATE<'" + dt + "'");
                closingBalForMonth = opeingBal - clsQueryClass.ExecuteScalerDecimal(sb.ToString() + " AND F_DATE<='" + dt + "'");

                gridDetails.Rows.Add();
                DataGridViewRow dgvRow = gridDetails.Rows[gridDetails.Rows.Count - 1];
                dgvRow.Cells["day"].Value = dt.Day;

                // Flips the sign of nonzero values the same way fillGrid does.
                dgvRow.Cells["opAmt"].Value = openingBalForMonth < 0 ? -openingBalForMonth : openingBalForMonth > 0 ? -openingBalForMonth : openingBalForMonth;
                dgvRow.Cells["closeAmt"].Value = closingBalForMonth < 0 ? -closingBalForMonth : closingBalForMonth > 0 ? -closingBalForMonth : closingBalForMonth;
                dgvRow.Cells["date"].Value = dt.ToString("dd/MM/yyyy");

            }

            // The detail grid is shown before gridMain is hidden, so a visible grid always holds
            // the focus.
            showDetailGrid();
            gridMain.Hide();
        }

        private void gridMain_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            fillDateWise();
        }

        private void gridDetails_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Escape goes back to the month grid instead of closing the form.
            if (e.KeyCode == Keys.Escape)
            {
                showGridMain();
                gridDetails.Hide();
            }
            else if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                showCashBook();
            }
        }

        /*When user selects subs company then this method shows cash book opening by default selecting selected date*/
        void showCashBook()
        {
            // Opening the cash book needs a specific firm, so nothing happens when no firm filter
            // is set.
            if (BNAME_ID != 0)
            {
                gridDetails.Hide();
                try
                {
                    fmCashBook objCashBook = new fmCashBook(true);
                    objCashBook.TopLevel = false;
                    // When the embedded cash book closes, the day grid is shown again.
                    objCashBook.FormClosed += new FormClosedEventHandler(objCashBook_FormClosed);
                    this.Controls.Add(objCashBook);
                    objCashBook.Show();
                    objCashBook.BringToFront();

                    // These values are assigned after Show, and PerformClick then loads the cash
                    // book for the chosen day's date taken from the hidden column.
                    objCashBook.F_COMP = F_STTYPE.Value;
                    objCashBook.BNAME_ID = BNAME_ID;
                    objCashBook.DtDate.Value = clsDate.getDateFormStr_British(gridDetails.CurrentRow.Cells["date"].Value.ToString());
                    objCashBook.BtnShow.PerformClick();
                }
                catch (Exception exp)
                {
                    MessageBox.Show(exp.ToString());
                }
            }
        }

        /// <summary>
        /// Returns to the daily view that was hidden when the cash book opened.
        /// </summary>
        void objCashBook_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            showDetailGrid();
        }

        /// <summary>
        /// Shows gridMain, re-enables it through the GUI extension method and gives it focus so its
        /// key handler gets Escape, Enter and Tab.
        /// </summary>
        void showGridMain()
        {
            gridMain.Show();
            gridMain.BringToFront();
            AppClass.GuiExtensionMethods.Enable(gridMain, true);
            gridMain.Focus();
        }

        void showDetailGrid()
        {
            gridDetails.Show();
            gridDetails.BringToFront();
            AppClass.GuiExtensionMethods.Enable(gridDetails, true);
            gridDetails.Focus();
        }

        private void gridDetails_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            showCashBook();
        }
    }
}
