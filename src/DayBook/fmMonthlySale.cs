/*
 * Builds a month-by-month sales summary in gridMain for the chosen sale type and intra or inter
 * state mode. When more than one firm exists, a firm picker overlays the disabled form until a
 * firm is chosen; otherwise the single firm's id is taken at construction. Pressing Show runs
 * getDataFromDb, which sends one aggregate query per month from clsMonthList, adds a row per month
 * through fillGrid and ends with a totals row from grandTotal. IsIgst, driven by cmbLocalExup,
 * decides both the columns objExt.gridCol builds and which query fields fillGrid and grandTotal
 * write, so the two must agree.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.CustomControl;
using GstBilling.DbClass;
using GstBilling.GridClass;
using GstBilling.UserCustomControl;

namespace GstBilling.DayBook
{
    public partial class fmMonthlySale : Form
    {
        /// <summary>
        /// Header panel created in code rather than in the designer; its title gets the firm name
        /// appended once a firm is picked.
        /// </summary>
        private ucFormHeaderPanel pnlTitle;
        /// <summary>
        /// Stays null when there is only one firm, which is why Load checks it for null before
        /// using it.
        /// </summary>
        private ucFirmSelectSingle pnlFirmList;
        /// <summary>
        /// False for "Intra State" (index 0), true for "Inter State" (index 1); changes the grid
        /// layout and which totals are shown.
        /// </summary>
        private bool IsIgst;
        private clsMonthlySaleExt objExt = new clsMonthlySaleExt();
        /// <summary>
        /// Nullable firm state type; set to null when the picker returns firm id 0.
        /// </summary>
        private char? F_STTYPE;
        /// <summary>
        /// Firm filter for the query; 0 means no BNAME_ID condition is added, so bills of every
        /// firm under the current M_ID are summed.
        /// </summary>
        private int BNAME_ID;

        public fmMonthlySale()
        {
            // Designer controls must exist before the header and the report button events below
            // are wired to them.
            InitializeComponent();
            pnlTitle = new ucFormHeaderPanel();
            this.Controls.Add(pnlTitle);
            pnlTitle.LblTitle.Text = "Monthly Sale";

            if (clsStaticMember.dtFirmMain.Rows.Count > 1)
            {
                pnlFirmList = new ucFirmSelectSingle();
                pnlFirmList.IsMultiFirm = true;
                // Centres the picker on the borderless form, for example a 400-pixel-wide picker
                // on the 1016-pixel form gives x = (1016 - 400) / 2 = 308.
                pnlFirmList.Location = new Point((this.Width - pnlFirmList.Width) / 2, (this.Height - pnlFirmList.Height) / 2);
                this.Controls.Add(pnlFirmList);
                pnlFirmList.Show();
                pnlFirmList.BringToFront();
                pnlFirmList.onItemSelect += new EventHandler(pnlFirmList_onItemSelect);
            }
            else
            {
                // Single-firm path: no picker is shown, so Load leaves the form enabled and
                // focuses the sale type combo.
                BNAME_ID = clsStaticMember.getFirmIdSingleCompany();
                F_STTYPE = clsStaticMember.getFirmSttype(BNAME_ID);
            }

            // Show and Close live inside the report button user control, so their clicks are
            // hooked here rather than in the designer.
            pnlReportBtn.BtnShow.Click += new EventHandler(BtnShow_Click);
            pnlReportBtn.BtnClose.Click += new EventHandler(BtnClose_Click);
        }

        void BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        void BtnShow_Click(object sender, EventArgs e)
        {
            getDataFromDb();
        }

        void pnlFirmList_onItemSelect(object sender, EventArgs e)
        {
            // The firm name is appended to the current title text on each selection.
            pnlTitle.LblTitle.Text += " (" + pnlFirmList.FIRM_NAME + ")";
            F_STTYPE = pnlFirmList.F_STTYPE;
            BNAME_ID = pnlFirmList.BNAME_ID;
            if (BNAME_ID == 0)
            {
                F_STTYPE = null;
            }
            // Undoes the Enable(false) done in Load while the picker was open.
            this.Enable(true);
            cmbSaleType.Focus();
        }

        private void fmMonthlySale_Load(object sender, EventArgs e)
        {
            // Setting cmbLocalExup to index 0 raises SelectedIndexChanged, which sets IsIgst to
            // false before the columns are built on the next line.
            cmbSaleType.SelectedIndex = 0;
            cmbLocalExup.SelectedIndex = 0;
            objExt.gridCol(gridMain, IsIgst);
            // While the picker is visible the rest of the form is disabled, so Show cannot run
            // before a firm is chosen.
            if (pnlFirmList != null && pnlFirmList.Visible)
            {
                this.Enable(false);
                pnlFirmList.Enable(true);
            }
            else
            {
                cmbSaleType.Focus();
            }
        }

        private void cmbLocalExup_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is "Intra State" and gives separate SGST and CGST columns; index 1 is "Inter
            // State" and gives IGST columns.
            if (cmbLocalExup.SelectedIndex == 0)
            {
                IsIgst = false;
            }
            else
            {
                IsIgst = true;
            }
            // Rebuilds the columns at once, so rows shown under the previous mode no longer match
            // the layout until Show is pressed again.
            objExt.gridCol(gridMain, IsIgst);
        }

        private void getDataFromDb()
        {
            // Clears earlier results so pressing Show again does not stack a second set of months
            // and totals.
            gridMain.Rows.Clear();
            StringBuilder query = new StringBuilder();
            List<clsMonth> monthList = clsMonthList.getMonthList();
            int monthNo = 0;
            // One query per month; a month whose query returns no rows adds no grid row.
            for (int m = 0; m < monthList.Count; m++)
            {
                monthNo = monthList[m].NO;
                // Every sum is wrapped in COALESCE, so a month with no matching bills reads as
                // zeros rather than nulls.
                query.Append("SELECT COALESCE(SUM( BIL_TOT_AM),0) AS BIL_TOT_AM, ");
                query.Append("COALESCE(SUM(F_SGSTAM0),0) AS F_SGSTAM0, ");
                query.Append("COALESCE(SUM(F_CGST5),0) AS F_CGST5,");
                query.Append("COALESCE(SUM(F_CGST12),0) AS F_CGST12, ");
                query.Append("COALESCE(SUM(F_CGST18),0) AS F_CGST18,");
                query.Append("COALESCE(SUM(F_CGST28),0) AS F_CGST28 ,");
                query.Append("COALESCE(SUM(F_SGST5),0) AS F_SGST5,");
                query.Append("COALESCE(SUM(F_SGST12),0) AS F_SGST12,");
                query.Append("COALESCE(SUM(F_SGST18),0) AS F_SGST18, ");
                query.Append("COALESCE(SUM(F_SGST28),0) AS F_SGST28,");
                query.Append("COALESCE(SUM(F_TCSG5),0) AS F_TCSG5,");
                query.Append("COALESCE(SUM(F_TCSG12),0) AS F_TCSG12,");
                query.Append("COALESCE(SUM(F_TCSG18),0) AS F_TCSG18, ");
                query.Append("COALESCE(SUM(F_TCSG28),0) AS F_TCSG28,");
                query.Append("COALESCE(SUM(F_IGSTAM5),0) AS F_IGSTAM5,");
                query.Append("COALESCE(SUM(F_IGST5),0) AS F_IGST5,");
                query.Append("COALESCE(SUM(F_IGSTAM12),0) AS F_IGSTAM12,");
                query.Append("COALESCE(SUM(F_IGST12),0) AS F_IGST12, ");
                query.Append("COALESCE(SUM(F_IGSTAM18),0) AS F_IGSTAM18,");
                query.Append("COALESCE(SUM(F_IGST18),0) AS F_IGST18,");
                query.Append("COALESCE(SUM(F_IGSTAM28),0) AS F_IGSTAM28,");
                query.Append("COALESCE(SUM(F_IGST28),0) AS F_IGST28 ");
                query.Append("FROM SBT ");
                query.Append(" WHERE ");
                // Both combos are drop-down lists of two items set to index 0 in Load, so exactly
                // one of these four bill type conditions is appended.
                if (cmbSaleType.SelectedIndex == 0 && cmbLocalExup.SelectedIndex == 0) //WHOLESALE
                {
                    query.Append(" SBT.F_BILLTYPE='" + clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_LOCAL + "'");
                }
                if (cmbSaleType.SelectedIndex == 0 && cmbLocalExup.SelectedIndex == 1)//WHOLESALE IGST
                {
                    query.Append(" SBT.F_BILLTYPE='" + clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_IGST + "'");
                }
                if (cmbSaleType.SelectedIndex == 1 && cmbLocalExup.SelectedIndex == 0) // Outward Services
                {
                    query.Append(" SBT.F_BILLTYPE='" + clsSbtEntryMember.F_BILLTYPE_OUTWARD_SERVICES_LOCAL + "'");
                }
                if (cmbSaleType.SelectedIndex == 1 && cmbLocalExup.SelectedIndex == 1) // Outward Services
                {
                    query.Append(" SBT.F_BILLTYPE='" + clsSbtEntryMember.F_BILLTYPE_OUTWARD_SERVICES_IGST + "'");
                }

                // Limits rows to the current M_ID value held in clsStaticMember.
                query.Append(" AND SBT.M_ID='" + clsStaticMember.M_ID + "'");
                if (BNAME_ID != 0)
                {
                    query.Append(" AND SBT.BNAME_ID='" + BNAME_ID + "'");
                }
                // Only the month number of F_DATE is compared, and cancelled bills (F_CANCEL not
                // 0) are left out.
                query.Append(" AND SBT.F_CANCEL=0 AND MONTH(F_DATE)='" + monthNo + "' ");
                DataTable dt = clsQueryClass.getDataTable(query.ToString());
                if (dt.Rows.Count > 0)
                {
                    fillGrid(dt, monthList[m].NAME);
                }
                // Empties the builder so the next month's query starts fresh instead of being
                // appended to this one.
                query.Length = 0;
            }
            gridMain.PerformLayout();
            // Runs after every month row is in, so the totals cover all of them.
            grandTotal();
        }

        private void fillGrid(DataTable dt, string monthName)
        {
            // Only the first row is read; the query has no GROUP BY, so its aggregates come back
            // as a single row.
            DataRow dr = dt.Rows[0];
            gridMain.Rows.Add();
            DataGridViewRow gridRow = gridMain.Rows[gridMain.Rows.Count - 1];

            gridRow.Cells["month"].Value = monthName;
            // Zero-rated sales go to sale0 in both modes.
            gridRow.Cells["sale0"].Value = dr["F_SGSTAM0"];
            if (IsIgst == false)
            {
                // In intra mode the sale columns take the F_TCSG fields, with SGST and CGST shown
                // per rate, for example the 5% bracket fills sgst2.5 and cgst2.5.
                gridRow.Cells["sale5"].Value = dr["F_TCSG5"];
                gridRow.Cells["sgst2.5"].Value = dr["F_SGST5"];
                gridRow.Cells["cgst2.5"].Value = dr["F_CGST5"];
                gridRow.Cells["sale12"].Value = dr["F_TCSG12"];
                gridRow.Cells["sgst6"].Value = dr["F_SGST12"];
                gridRow.Cells["cgst6"].Value = dr["F_CGST12"];
                gridRow.Cells["sale18"].Value = dr["F_TCSG18"];
                gridRow.Cells["sgst9"].Value = dr["F_SGST18"];
                gridRow.Cells["cgst9"].Value = dr["F_CGST18"];
                gridRow.Cells["sale28"].Value = dr["F_TCSG28"];
                gridRow.Cells["sgst14"].Value = dr["F_SGST28"];
                gridRow.Cells["cgst14"].Value = dr["F_CGST28"];
            }
            else
            {
                // In inter mode the sale columns take the F_IGSTAM fields and the tax goes to the
                // igst columns; these names must exist in the columns gridCol built for IsIgst
                // true.
                gridRow.Cells["sale5"].Value = dr["F_IGSTAM5"];
                gridRow.Cells["sale12"].Value = dr["F_IGSTAM12"];
                gridRow.Cells["sale18"].Value = dr["F_IGSTAM18"];
                gridRow.Cells["sale28"].Value = dr["F_IGSTAM28"];
                gridRow.Cells["igst5"].Value = dr["F_IGST5"];
                gridRow.Cells["igst12"].Value = dr["F_IGST12"];
                gridRow.Cells["igst18"].Value = dr["F_IGST18"];
                gridRow.Cells["igst28"].Value = dr["F_IGST28"];
            }
            gridRow.Cells["billAmt"].Value = dr["BIL_TOT_AM"];
        }

        private void grandTotal()
        {
            // The totals row is added first, so it is already in the grid, with empty cells, while
            // each column below is summed.
            gridMain.Rows.Add();
            DataGridViewRow gridRow = gridMain.Rows[gridMain.Rows.Count - 1];
            // Colours the totals row so it stands apart from the month rows.
            gridRow.DefaultCellStyle.BackColor = Color.Aquamarine;
            gridRow.Cells["month"].Value = "Total";
            gridRow.Cells["sale0"].Value = clsGridCalculation.ColumnValue(gridMain, "sale0");
            // Sums the same set of columns fillGrid wrote for the current mode.
            if (IsIgst == false)
            {
                gridRow.Cells["sale5"].Value = clsGridCalculation.ColumnValue(gridMain, "sale5");
                gridRow.Cells["sgst2.5"].Value = clsGridCalculation.ColumnValue(gridMain, "sgst2.5");
                gridRow.Cells["cgst2.5"].Value = clsGridCalculation.ColumnValue(gridMain, "cgst2.5");
                gridRow.Cells["sale12"].Value = clsGridCalculation.ColumnValue(gridMain, "sale12");
                gridRow.Cells["sgst6"].Value = clsGridCalculation.ColumnValue(gridMain, "sgst6");
                gridRow.Cells["cgst6"].Value = clsGridCalculation.ColumnValue(gridMain, "cgst6");
                gridRow.Cells["sale18"].Value = clsGridCalculation.ColumnValue(gridMain, "sale18");
                gridRow.Cells["sgst9"].Value = clsGridCalculation.ColumnValue(gridMain, "sgst9");
                gridRow.Cells["cgst9"].Value = clsGridCalculation.ColumnValue(gridMain, "cgst9");
                gridRow.Cells["sale28"].Value = clsGridCalculation.ColumnValue(gridMain, "sale28");
                gridRow.Cells["sgst14"].Value = clsGridCalculation.ColumnValue(gridMain, "sgst14");
                gridRow.Cells["cgst14"].Value = clsGridCalculation.ColumnValue(gridMain, "cgst14");
            }
            else
            {
                gridRow.Cells["sale5"].Value = clsGridCalculation.ColumnValue(gridMain, "sale5");
                gridRow.Cells["sale12"].Value = clsGridCalculation.ColumnValue(gridMain, "sale12");
                gridRow.Cells["sale18"].Value = clsGridCalculation.ColumnValue(gridMain, "sale18");
                gridRow.Cells["sale28"].Value = clsGridCalculation.ColumnValue(gridMain, "sale28");
                gridRow.Cells["igst5"].Value = clsGridCalculation.ColumnValue(gridMain, "igst5");
                gridRow.Cells["igst12"].Value = clsGridCalculation.ColumnValue(gridMain, "igst12");
                gridRow.Cells["igst18"].Value = clsGridCalculation.ColumnValue(gridMain, "igst18");
                gridRow.Cells["igst28"].Value = clsGridCalculation.ColumnValue(gridMain, "igst28");
            }
            gridRow.Cells["billAmt"].Value = clsGridCalculation.ColumnValue(gridMain, "billAmt");
        }

        private void fmMonthlySale_KeyDown(object sender, KeyEventArgs e)
        {
            // Works from any control because KeyPreview is set on the form.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        private void fmMonthlySale_Shown(object sender, EventArgs e)
        {
            // Focus is set again once the form is shown, since in the single-firm path the call
            // made during Load may come before the form can take focus.
            cmbSaleType.Focus();
        }
    }
}
