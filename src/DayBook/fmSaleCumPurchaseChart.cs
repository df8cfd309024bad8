/*
 * Builds a month-by-month sales summary grid from the SBT bill table for one firm or for all
 * firms. The constructor picks the firm, either from a selector panel when several firms exist or
 * directly when there is one. Load sets both combos and lets objExt lay out the grid columns. Show
 * runs getDataFromDb, which queries each month in turn and hands every result row to fillGrid,
 * then grandTotal appends a Total row. IsIgst, set by the state combo, decides which tax columns
 * fillGrid and grandTotal write. So it must match the column layout gridCol last built.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.DbClass;

namespace GstBilling.DayBook
{
    public partial class fmSaleCumPurchaseChart : Form
    {
        /// <summary>
        /// gridCol builds the grid columns for a given IsIgst value. The cell names written in
        /// fillGrid and grandTotal must exist in the layout it builds for that same value.
        /// </summary>
        private clsMonthlySaleExt objExt = new clsMonthlySaleExt();
        private UserCustomControl.ucFormHeaderPanel pnlTitle;
        private UserCustomControl.ucFirmSelectSingle pnlFirmList;
        /// <summary>
        /// False for "Intra State" (index 0), true for "Inter State" (index 1). Only
        /// cmbLocalExup_SelectedIndexChanged changes it.
        /// </summary>
        private bool IsIgst = false;
        private char? F_STTYPE;
        /// <summary>
        /// Zero means no firm filter: getDataFromDb adds the BNAME_ID condition only when this is
        /// nonzero.
        /// </summary>
        int BNAME_ID = 0;

        public fmSaleCumPurchaseChart()
        {
            InitializeComponent();
            pnlTitle = new UserCustomControl.ucFormHeaderPanel();
            this.Controls.Add(pnlTitle);
            pnlTitle.LblTitle.Text = "Monthly Sale Cum Purchase Chart";
            // With more than one firm row, a selector is centred over the form. For example, a
            // 400-pixel-wide panel on the 1016-pixel form lands at x = (1016 - 400) / 2 = 308.
            // Load keeps the rest of the form disabled until a firm is chosen.
            if (clsStaticMember.dtFirmMain.Rows.Count > 1)
            {
                pnlFirmList = new UserCustomControl.ucFirmSelectSingle();
                pnlFirmList.IsMultiFirm = true;
                pnlFirmList.Location = new Point((this.Width - pnlFirmList.Width) / 2, (this.Height - pnlFirmList.Height) / 2);
                this.Controls.Add(pnlFirmList);
                pnlFirmList.Show();
                pnlFirmList.BringToFront();
                pnlFirmList.onItemSelect += new EventHandler(pnlFirmList_onItemSelect);
            }
            else
            {
                // With a single firm, its id and state type are taken directly. pnlFirmList stays
                // null, which Load checks before disabling the form.
                BNAME_ID = clsStaticMember.getFirmIdSingleCompany();
                F_STTYPE = clsStaticMember.getFirmSttype(BNAME_ID);
            }
            // The Show and Close buttons sit inside the report-button user control, so their click
            // handlers are attached here rather than in the designer.
            pnlReportBtn.BtnShow.Click += new EventHandler(BtnShow_Click);
            pnlReportBtn.BtnClose.Click += new EventHandler(BtnClose_Click);
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void BtnShow_Click(object sender, EventArgs e)
        {
            getDataFromDb();
        }

        private void pnlFirmList_onItemSelect(object sender, EventArgs e)
        {
            pnlTitle.LblTitle.Text = pnlTitle.LblTitle.Text + " (" + pnlFirmList.FIRM_NAME + ")";
            F_STTYPE = pnlFirmList.F_STTYPE;
            BNAME_ID = pnlFirmList.BNAME_ID;
            // A selection returning id 0 stands for no single firm. The state type is cleared and
            // the bill query is not restricted by firm.
            if (BNAME_ID == 0)
            {
                F_STTYPE = null;
            }
            // Re-enables the form that Load disabled while the selector was the only active
            // control.
            this.Enable(true);
            cmbSaleType.Focus();
        }

        private void fmMonthlySale_Load(object sender, EventArgs e)
        {
            // Moving cmbLocalExup from -1 to 0 also raises its SelectedIndexChanged. That resets
            // IsIgst to false before gridCol runs here.
            cmbSaleType.SelectedIndex = 0;
            cmbLocalExup.SelectedIndex = 0;
            objExt.gridCol(gridMain, IsIgst);
            // While the firm selector is showing, only it stays enabled, so no report can be run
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
            if (cmbLocalExup.SelectedIndex == 0)
            {
                IsIgst = false;
            }
            else
            {
                IsIgst = true;
            }
            // The column set differs between local (SGST/CGST pairs) and inter-state (IGST)
            // layouts, so it is rebuilt on each change.
            objExt.gridCol(gridMain, IsIgst);
        }

        private void getDataFromDb()
        {
            // Clearing first keeps a repeated Show from stacking a second set of months and totals
            // under the first.
            gridMain.Rows.Clear();
            StringBuilder Sb = new StringBuilder();
            List<clsMonth> monthlist = clsMonthList.getMonthList();

            int mno = 0;
            // One aggregate query runs per month, in the order clsMonthList returns them, and rows
            // are added to the grid in that same order.
            for (int i = 0; i < monthlist.Count; i++)
            {
                mno = monthlist[i].NO;

                // COALESCE turns the NULL sum of a month with no matching bills into 0, so such a
                // month still gets a row of zeros. An aggregate without GROUP BY returns one row.
                Sb.Append("SELECT COALESCE(SUM( BIL_TOT_AM),0) AS BIL_TOT_AM, COALESCE(SUM(F_SGSTAM0),0) AS F_SGSTAM0, COALESCE(SUM(F_CGST5),0) AS F_CGST5,");
                Sb.Append("COALESCE(SUM(F_CGST12),0) AS F_CGST12, COALESCE(SUM(F_CGST18),0) AS F_CGST18,");
                Sb.Append("COALESCE(SUM(F_CGST28),0) AS F_CGST28 ,COALESCE(SUM(F_SGST5),0) AS F_SGST5,COALESCE(SUM(F_SGST12),0) AS F_SGST12,COALESCE(SUM(F_SGST18),0) AS F_SGST18, COALESCE(SUM(F_SGST28),0) AS F_SGST28,");
                Sb.Append("COALESCE(SUM(F_TCSG5),0) AS F_TCSG5,COALESCE(SUM(F_TCSG12),0) AS F_TCSG12,COALESCE(SUM(F_TCSG18),0) AS F_TCSG18, COALESCE(SUM(F_TCSG28),0) AS F_TCSG28,");
                Sb.Append("COALESCE(SUM(F_IGSTAM5),0) AS F_IGSTAM5,COALESCE(SUM(F_IGST5),0) AS F_IGST5,COALESCE(SUM(F_IGSTAM12),0) AS F_IGSTAM12,COALESCE(SUM(F_IGST12),0) AS F_IGST12, COALESCE(SUM(F_IGSTAM18),0) AS F_IGSTAM18,COALESCE(SUM(F_IGST18),0) AS F_IGST18,COALESCE(SUM(F_IGSTAM28),0) AS F_IGSTAM28,COALESCE(SUM(F_IGST28),0) AS F_IGST28 FROM SBT ");
                Sb.Append(" WHERE ");

                // Exactly one of these four branches applies, since Load sets both indexes to 0 or
                // 1. Sale plus Intra picks local wholesale and distribution bills; Sale plus Inter
                // picks their IGST types; Outward picks outward-service bills of the matching
                // state type.
                if (cmbSaleType.SelectedIndex == 0 && cmbLocalExup.SelectedIndex == 0)
                {
                    Sb.Append(" (SBT.F_BILLTYPE='" + clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_LOCAL + "' OR SBT.F_BILLTYPE='" + clsSbtEntryMember.F_BILLTYPE_DISTRIBUTION_LOCAL + "' )");
                }
                if (cmbSaleType.SelectedIndex == 0 && cmbLocalExup.SelectedIndex == 1)
                {
                    Sb.Append(" (SBT.F_BILLTYPE='" + clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_IGST + "' OR SBT.F_BILLTYPE='" + clsSbtEntryMember.F_BILLTYPE_DISTRIBUTION_IGST + "') ");
                }
                if (cmbSaleType.SelectedIndex == 1 && cmbLocalExup.SelectedIndex == 0)
                {
                    Sb.Append(" SBT.F_BILLTYPE='" + clsSbtEntryMember.F_BILLTYPE_OUTWARD_SERVICES_LOCAL + "'");
                }
                if (cmbSaleType.SelectedIndex == 1 && cmbLocalExup.SelectedIndex == 1)
                {
                    Sb.Append(" SBT.F_BILLTYPE='" + clsSbtEntryMember.F_BILLTYPE_OUTWARD_SERVICES_IGST + "'");
                }

                Sb.Append(" AND SBT.M_ID='" + clsStaticMember.M_ID + "'");

                if (BNAME_ID != 0)
                {
                    Sb.Append(" AND SBT.BNAME_ID='" + BNAME_ID + "'");
                }               
                // Bills are matched only by month number, with no year condition. With mno 4, any
                // April date under this M_ID is summed.
                Sb.Append(" AND SBT.F_CANCEL=0 AND MONTH(F_DATE)='" + mno + "' ");

                DataTable dt = clsQueryClass.getDataTable(Sb.ToString());
                if (dt.Rows.Count > 0)
                {
                    fillGrid(dt, monthlist[i].NAME);
                }
                // Empties the builder so the next month's query does not get appended to this one.
                Sb.Length = 0;
            }
            grandTotal();

            gridMain.PerformLayout();
        }

        private void fillGrid(DataTable dt, string monthName)
        {
            // Only the first row is read; the aggregate query yields a single row of sums.
            DataRow dr = dt.Rows[0];
            gridMain.Rows.Add();
            DataGridViewRow row = gridMain.Rows[gridMain.Rows.Count - 1];

            row.Cells["month"].Value = monthName;
            //Sale
            row.Cells["sale0"].Value = dr["F_SGSTAM0"];
            // Local bills take the taxable value from the F_TCSG columns and split the tax into
            // SGST and CGST at half the slab rate. For example, the 5% slab fills sgst2.5 and
            // cgst2.5. Inter-state bills take the value from F_IGSTAM and the tax from F_IGST.
            if (!IsIgst)
            {
                row.Cells["sale5"].Value = dr["F_TCSG5"];
                row.Cells["sgst2.5"].Value = dr["F_SGST5"];
                row.Cells["cgst2.5"].Value = dr["F_CGST5"];

                row.Cells["sale12"].Value = dr["F_TCSG12"];
                row.Cells["sgst6"].Value = dr["F_SGST12"];
                row.Cells["cgst6"].Value = dr["F_CGST12"];

                row.Cells["sale18"].Value = dr["F_TCSG18"];
                row.Cells["sgst9"].Value = dr["F_SGST18"];
                row.Cells["cgst9"].Value = dr["F_CGST18"];

                row.Cells["sale28"].Value = dr["F_TCSG28"];
                row.Cells["sgst14"].Value = dr["F_SGST28"];
                row.Cells["cgst14"].Value = dr["F_CGST28"];
            }
            else
            {
                row.Cells["sale5"].Value = dr["F_IGSTAM5"];
                row.Cells["sale12"].Value = dr["F_IGSTAM12"];
                row.Cells["sale18"].Value = dr["F_IGSTAM18"];
                row.Cells["sale28"].Value = dr["F_IGSTAM28"];

                row.Cells["igst5"].Value = dr["F_IGST5"];
                row.Cells["igst12"].Value = dr["F_IGST12"];
                row.Cells["igst18"].Value = dr["F_IGST18"];
                row.Cells["igst28"].Value = dr["F_IGST28"];
            }
            row.Cells["billAmt"].Value = dr["BIL_TOT_AM"];
        }

        private void grandTotal()
        {
            // The Total row is added before the sums are taken. Each cell is still empty when
            // ColumnValue reads its own column, and it is filled only after that call returns.
            gridMain.Rows.Add();
            DataGridViewRow dr = gridMain.Rows[gridMain.Rows.Count - 1];
            dr.DefaultCellStyle.BackColor = Color.Aquamarine;
            dr.Cells["month"].Value = "Total";
            dr.Cells["sale0"].Value = GridClass.clsGridCalculation.ColumnValue(gridMain, "sale0");
            // Mirrors the branch in fillGrid, so each total lands only in columns the month rows
            // filled.
            if (!IsIgst)
            {
                dr.Cells["sale5"].Value = GridClass.clsGridCalculation.ColumnValue(gridMain, "sale5");
                dr.Cells["sgst2.5"].Value = GridClass.clsGridCalculation.ColumnValue(gridMain, "sgst2.5");
                dr.Cells["cgst2.5"].Value = GridClass.clsGridCalculation.ColumnValue(gridMain, "cgst2.5");

                dr.Cells["sale12"].Value = GridClass.clsGridCalculation.ColumnValue(gridMain, "sale12");
                dr.Cells["sgst6"].Value = GridClass.clsGridCalculation.ColumnValue(gridMain, "sgst6");
                dr.Cells["cgst6"].Value = GridClass.clsGridCalculation.ColumnValue(gridMain, "cgst6");

                dr.Cells["sale18"].Value = GridClass.clsGridCalculation.ColumnValue(gridMain, "sale18");
                dr.Cells["sgst9"].Value = GridClass.clsGridCalculation.ColumnValue(gridMain, "sgst9");
                dr.Cells["cgst9"].Value = GridClass.clsGridCalculation.ColumnValue(gridMain, "cgst9");

                dr.Cells["sale28"].Value = GridClass.clsGridCalculation.ColumnValue(gridMain, "sale28");
                dr.Cells["sgst14"].Value = GridClass.clsGridCalculation.ColumnValue(gridMain, "sgst14");
                dr.Cells["cgst14"].Value = GridClass.clsGridCalculation.ColumnValue(gridMain, "cgst14");
            }
            else
            {
                dr.Cells["sale5"].Value = GridClass.clsGridCalculation.ColumnValue(gridMain, "sale5");
                dr.Cells["sale12"].Value = GridClass.clsGridCalculation.ColumnValue(gridMain, "sale12");
                dr.Cells["sale18"].Value = GridClass.clsGridCalculation.ColumnValue(gridMain, "sale18");
                dr.Cells["sale28"].Value = GridClass.clsGridCalculation.ColumnValue(gridMain, "sale28");

                dr.Cells["igst5"].Value = GridClass.clsGridCalculation.ColumnValue(gridMain, "igst5");
                dr.Cells["igst12"].Value = GridClass.clsGridCalculation.ColumnValue(gridMain, "igst12");
                dr.Cells["igst18"].Value = GridClass.clsGridCalculation.ColumnValue(gridMain, "igst18");
                dr.Cells["igst28"].Value = GridClass.clsGridCalculation.ColumnValue(gridMain, "igst28");

            }
            dr.Cells["billAmt"].Value = GridClass.clsGridCalculation.ColumnValue(gridMain, "billAmt");
        }

        private void fmSaleCumPurchaseChart_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set on the form, so Escape reaches this handler even while a combo or
            // the grid has focus.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        private void fmSaleCumPurchaseChart_Shown(object sender, EventArgs e)
        {
            // Focus is set again once the form is visible, since a Focus call made in Load can
            // fail while the form is not yet shown.
            cmbSaleType.Focus();
        }
    }
}
