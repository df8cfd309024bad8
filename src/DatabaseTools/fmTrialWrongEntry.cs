/*
 * Lists FAT ledger rows for the current M_ID over one year from the period start, limited to seven
 * voucher types, in a read-only grid. gridColumn runs on Load and creates the named columns that
 * fillGrid later fills by name, so Show depends on the form having loaded. fillGrid runs on the UI
 * thread, showing a wait panel while it queries each day and each type in turn and appends only
 * result sets whose AMOUNT sum is nonzero. Selecting cells shows their sum in a red label that
 * stays hidden while the sum is zero.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using GstBilling.DbClass;
using GstBilling.GridClass;
using GstBilling.AppClass;
namespace GstBilling.DatabaseTools
{
    public partial class fmTrialWrongEntry : Form
    {
        /// <summary>
        /// Wait panel created in code rather than in the designer; it stays hidden until fillGrid
        /// runs.
        /// </summary>
        UcDisplay.ucWaitPanel pnlWait;
        public fmTrialWrongEntry()
        {
            InitializeComponent();
            pnlWait = new UcDisplay.ucWaitPanel();
            // Centring uses the form size at construction time; with no border the form is 1016 by
            // 640, so a panel W wide sits at x = (1016 - W) / 2.
            pnlWait.Location = new System.Drawing.Point((this.Width - pnlWait.Width) / 2, (this.Height - pnlWait.Height) / 2);
            this.Controls.Add(pnlWait);pnlWait.Hide();
        }
        /// <summary>
        /// Checks every day of the year from the period start. Each day runs seven queries, one per
        /// voucher type, in the fixed order below. Grid order is therefore by day, then by this
        /// type order, then by F_BILLNO.
        /// </summary>
        void fillGrid()
        {
            // Refresh forces the panel to paint now, since the loop below blocks the UI thread and
            // no paint messages are handled until it ends.
            pnlWait.Show();pnlWait.BringToFront();this.Refresh();
            // Clearing first makes a repeated Show replace the list instead of appending a second
            // copy.
            this.gridMain.Rows.Clear();
            // STDT is turned into dd/MM/yyyy text and parsed back with the British parser, so
            // StartDate is built from only the day, month and year of STDT.
            DateTime StartDate = AppClass.clsDate.getDateFormStr_British(AppClass.clsStaticMember.STDT.ToString("dd/MM/yyyy"));
            // One pass per day, from StartDate up to the day before StartDate + 1 year, so a
            // period that includes 29 February gets 366 passes.
            int DayCount = (StartDate.AddYears(1) - StartDate).Days;
            for (int LoopVar = 0; LoopVar < (DayCount); LoopVar++)
            {
                {
                    var grid = this.gridMain;
                    // Credit purchase entries for the day. M_ID, the ENTRY constant and StartDate
                    // are inlined as quoted text; StartDate uses DateTime's default,
                    // culture-dependent format, so the F_DATE match depends on how the database
                    // compares that text.
                    System.Data.DataTable Dt = DbClass.clsQueryClass.getDataTable($@"SELECT * FROM FAT WHERE M_ID='{AppClass.clsStaticMember.M_ID}' AND (ENTRY='{AppClass.clsFatStaticMember.CREDIT_PURCHASE}' ) AND F_DATE='{StartDate}' ORDER BY F_BILLNO");
                    // A type's rows are listed only when getSumOfColumnValue returns nonzero for
                    // AMOUNT; when it returns zero, none of that type's rows for the day are
                    // added, even if rows exist.
                    if (AppClass.clsDataTableWork.getSumOfColumnValue(Dt, "AMOUNT") != 0)
                    {
                        for (int i = 0; i < (Dt.Rows.Count); i++)
                        {
                            {
                                // Rows.Add() followed by indexing Count - 1 reaches the new row
                                // only because gridColumn turns off AllowUserToAddRows; with it
                                // on, the last row would be the blank placeholder row.
                                grid.Rows.Add();
                                var newRow = grid.Rows[grid.Rows.Count - 1];
                                // Each cell key must match a column name created in gridColumn,
                                // and each field name must exist in FAT; a missing name throws
                                // when indexed.
                                newRow.Cells["ID"].Value = Dt.Rows[i]["ID"];
                                newRow.Cells["F_DATE"].Value = Dt.Rows[i]["F_DATE"];
                                newRow.Cells["V_NO"].Value = Dt.Rows[i]["V_NO"];
                                newRow.Cells["A_CODE"].Value = Dt.Rows[i]["A_CODE"];
                                newRow.Cells["ENTRY"].Value = Dt.Rows[i]["ENTRY"];
                                newRow.Cells["PARTICULAR"].Value = Dt.Rows[i]["PARTICULAR"];
                                newRow.Cells["DBT_CDT"].Value = Dt.Rows[i]["DBT_CDT"];
                                newRow.Cells["AMOUNT"].Value = Dt.Rows[i]["AMOUNT"];
                                newRow.Cells["F_COMP"].Value = Dt.Rows[i]["F_COMP"];
                                newRow.Cells["F_BDATE"].Value = Dt.Rows[i]["F_BDATE"];
                                newRow.Cells["F_BILLNO"].Value = Dt.Rows[i]["F_BILLNO"];
                                newRow.Cells["REF_NO"].Value = Dt.Rows[i]["REF_NO"];
                            }
                        }
                    }
                    // Same per-day check for inward credit entries; the block body matches the one
                    // above apart from the ENTRY constant.
                    Dt = DbClass.clsQueryClass.getDataTable($@"SELECT * FROM FAT WHERE M_ID='{AppClass.clsStaticMember.M_ID}' AND ( ENTRY='{AppClass.clsFatStaticMember.INWARD_CREDIT}' ) AND F_DATE='{StartDate}' ORDER BY F_BILLNO");
                    if (AppClass.clsDataTableWork.getSumOfColumnValue(Dt, "AMOUNT") != 0)
                    {
                        for (int i = 0; i < (Dt.Rows.Count); i++)
                        {
                            {
                                grid.Rows.Add();
                                var newRow = grid.Rows[grid.Rows.Count - 1];
                                newRow.Cells["ID"].Value = Dt.Rows[i]["ID"];
                                newRow.Cells["F_DATE"].Value = Dt.Rows[i]["F_DATE"];
                                newRow.Cells["V_NO"].Value = Dt.Rows[i]["V_NO"];
                                newRow.Cells["A_CODE"].Value = Dt.Rows[i]["A_CODE"];
                                newRow.Cells["ENTRY"].Value = Dt.Rows[i]["ENTRY"];
                                newRow.Cells["PARTICULAR"].Value = Dt.Rows[i]["PARTICULAR"];
                                newRow.Cells["DBT_CDT"].Value = Dt.Rows[i]["DBT_CDT"];
                                newRow.Cells["AMOUNT"].Value = Dt.Rows[i]["AMOUNT"];
                                newRow.Cells["F_COMP"].Value = Dt.Rows[i]["F_COMP"];
                                newRow.Cells["F_BDATE"].Value = Dt.Rows[i]["F_BDATE"];
                                newRow.Cells["F_BILLNO"].Value = Dt.Rows[i]["F_BILLNO"];
                                newRow.Cells["REF_NO"].Value = Dt.Rows[i]["REF_NO"];
                            }
                        }
                    }
                    // Credit sale entries for the day, copied with the same twelve fields.
                    Dt = DbClass.clsQueryClass.getDataTable($@"SELECT * FROM FAT WHERE M_ID='{AppClass.clsStaticMember.M_ID}' AND ( ENTRY='{AppClass.clsFatStaticMember.CREDIT_SALE}' ) AND F_DATE='{StartDate}' ORDER BY F_BILLNO");
                    if (AppClass.clsDataTableWork.getSumOfColumnValue(Dt, "AMOUNT") != 0)
                    {
                        for (int i = 0; i < (Dt.Rows.Count); i++)
                        {
                            {
                                grid.Rows.Add();
                                var newRow = grid.Rows[grid.Rows.Count - 1];
                                newRow.Cells["ID"].Value = Dt.Rows[i]["ID"];
                                newRow.Cells["F_DATE"].Value = Dt.Rows[i]["F_DATE"];
                                newRow.Cells["V_NO"].Value = Dt.Rows[i]["V_NO"];
                                newRow.Cells["A_CODE"].Value = Dt.Rows[i]["A_CODE"];
                                newRow.Cells["ENTRY"].Value = Dt.Rows[i]["ENTRY"];
                                newRow.Cells["PARTICULAR"].Value = Dt.Rows[i]["PARTICULAR"];
                                newRow.Cells["DBT_CDT"].Value = Dt.Rows[i]["DBT_CDT"];
                                newRow.Cells["AMOUNT"].Value = Dt.Rows[i]["AMOUNT"];
                                newRow.Cells["F_COMP"].Value = Dt.Rows[i]["F_COMP"];
                                newRow.Cells["F_BDATE"].Value = Dt.Rows[i]["F_BDATE"];
                                newRow.Cells["F_BILLNO"].Value = Dt.Rows[i]["F_BILLNO"];
                                newRow.Cells["REF_NO"].Value = Dt.Rows[i]["REF_NO"];
                            }
                        }
                    }
                    // Journal book entries. Because each type is queried separately, a day's rows
                    // stay grouped by type even when bill numbers interleave across types.
                    Dt = DbClass.clsQueryClass.getDataTable($@"SELECT * FROM FAT WHERE M_ID='{AppClass.clsStaticMember.M_ID}' AND ( ENTRY='{AppClass.clsFatStaticMember.JOURNAL_BOOK}' ) AND F_DATE='{StartDate}' ORDER BY F_BILLNO");
                    if (AppClass.clsDataTableWork.getSumOfColumnValue(Dt, "AMOUNT") != 0)
                    {
                        for (int i = 0; i < (Dt.Rows.Count); i++)
                        {
                            {
                                grid.Rows.Add();
                                var newRow = grid.Rows[grid.Rows.Count - 1];
                                newRow.Cells["ID"].Value = Dt.Rows[i]["ID"];
                                newRow.Cells["F_DATE"].Value = Dt.Rows[i]["F_DATE"];
                                newRow.Cells["V_NO"].Value = Dt.Rows[i]["V_NO"];
                                newRow.Cells["A_CODE"].Value = Dt.Rows[i]["A_CODE"];
                                newRow.Cells["ENTRY"].Value = Dt.Rows[i]["ENTRY"];
                                newRow.Cells["PARTICULAR"].Value = Dt.Rows[i]["PARTICULAR"];
                                newRow.Cells["DBT_CDT"].Value = Dt.Rows[i]["DBT_CDT"];
                                newRow.Cells["AMOUNT"].Value = Dt.Rows[i]["AMOUNT"];
                                newRow.Cells["F_COMP"].Value = Dt.Rows[i]["F_COMP"];
                                newRow.Cells["F_BDATE"].Value = Dt.Rows[i]["F_BDATE"];
                                newRow.Cells["F_BILLNO"].Value = Dt.Rows[i]["F_BILLNO"];
                                newRow.Cells["REF_NO"].Value = Dt.Rows[i]["REF_NO"];
                            }
                        }
                    }
                    // Credit note adjustments on bills; a change to the copied field list has to
                    // be repeated in all seven blocks and in gridColumn.
                    Dt = DbClass.clsQueryClass.getDataTable($@"SELECT * FROM FAT WHERE M_ID='{AppClass.clsStaticMember.M_ID}' AND (ENTRY='{AppClass.clsFatStaticMember.CREDIT_NOTE_ADJSTMNT_ON_BILL}'  ) AND F_DATE='{StartDate}' ORDER BY F_BILLNO");
                    if (AppClass.clsDataTableWork.getSumOfColumnValue(Dt, "AMOUNT") != 0)
                    {
                        for (int i = 0; i < (Dt.Rows.Count); i++)
                        {
                            {
                                grid.Rows.Add();
                                var newRow = grid.Rows[grid.Rows.Count - 1];
                                newRow.Cells["ID"].Value = Dt.Rows[i]["ID"];
                                newRow.Cells["F_DATE"].Value = Dt.Rows[i]["F_DATE"];
                                newRow.Cells["V_NO"].Value = Dt.Rows[i]["V_NO"];
                                newRow.Cells["A_CODE"].Value = Dt.Rows[i]["A_CODE"];
                                newRow.Cells["ENTRY"].Value = Dt.Rows[i]["ENTRY"];
                                newRow.Cells["PARTICULAR"].Value = Dt.Rows[i]["PARTICULAR"];
                                newRow.Cells["DBT_CDT"].Value = Dt.Rows[i]["DBT_CDT"];
                                newRow.Cells["AMOUNT"].Value = Dt.Rows[i]["AMOUNT"];
                                newRow.Cells["F_COMP"].Value = Dt.Rows[i]["F_COMP"];
                                newRow.Cells["F_BDATE"].Value = Dt.Rows[i]["F_BDATE"];
                                newRow.Cells["F_BILLNO"].Value = Dt.Rows[i]["F_BILLNO"];
                                newRow.Cells["REF_NO"].Value = Dt.Rows[i]["REF_NO"];
                            }
                        }
                    }
                    // Plain credit notes for the day.
                    Dt = DbClass.clsQueryClass.getDataTable($@"SELECT * FROM FAT WHERE M_ID='{AppClass.clsStaticMember.M_ID}' AND (ENTRY='{AppClass.clsFatStaticMember.CREDIT_NOTE_PLAIN}' ) AND F_DATE='{StartDate}' ORDER BY F_BILLNO");
                    if (AppClass.clsDataTableWork.getSumOfColumnValue(Dt, "AMOUNT") != 0)
                    {
                        for (int i = 0; i < (Dt.Rows.Count); i++)
                        {
                            {
                                grid.Rows.Add();
                                var newRow = grid.Rows[grid.Rows.Count - 1];
                                newRow.Cells["ID"].Value = Dt.Rows[i]["ID"];
                                newRow.Cells["F_DATE"].Value = Dt.Rows[i]["F_DATE"];
                                newRow.Cells["V_NO"].Value = Dt.Rows[i]["V_NO"];
                                newRow.Cells["A_CODE"].Value = Dt.Rows[i]["A_CODE"];
                                newRow.Cells["ENTRY"].Value = Dt.Rows[i]["ENTRY"];
                                newRow.Cells["PARTICULAR"].Value = Dt.Rows[i]["PARTICULAR"];
                                newRow.Cells["DBT_CDT"].Value = Dt.Rows[i]["DBT_CDT"];
                                newRow.Cells["AMOUNT"].Value = Dt.Rows[i]["AMOUNT"];
                                newRow.Cells["F_COMP"].Value = Dt.Rows[i]["F_COMP"];
                                newRow.Cells["F_BDATE"].Value = Dt.Rows[i]["F_BDATE"];
                                newRow.Cells["F_BILLNO"].Value = Dt.Rows[i]["F_BILLNO"];
                                newRow.Cells["REF_NO"].Value = Dt.Rows[i]["REF_NO"];
                            }
                        }
                    }
                    // Cheques issued to suppliers, the last of the seven types checked each day.
                    Dt = DbClass.clsQueryClass.getDataTable($@"SELECT * FROM FAT WHERE M_ID='{AppClass.clsStaticMember.M_ID}' AND (ENTRY='{AppClass.clsFatStaticMember.CHEQUE_ISSUE_TO_SUPPLIER_PAID_AMT}' ) AND F_DATE='{StartDate}' ORDER BY F_BILLNO");
                    if (AppClass.clsDataTableWork.getSumOfColumnValue(Dt, "AMOUNT") != 0)
                    {
                        for (int i = 0; i < (Dt.Rows.Count); i++)
                        {
                            {
                                grid.Rows.Add();
                                var newRow = grid.Rows[grid.Rows.Count - 1];
                                newRow.Cells["ID"].Value = Dt.Rows[i]["ID"];
                                newRow.Cells["F_DATE"].Value = Dt.Rows[i]["F_DATE"];
                                newRow.Cells["V_NO"].Value = Dt.Rows[i]["V_NO"];
                                newRow.Cells["A_CODE"].Value = Dt.Rows[i]["A_CODE"];
                                newRow.Cells["ENTRY"].Value = Dt.Rows[i]["ENTRY"];
                                newRow.Cells["PARTICULAR"].Value = Dt.Rows[i]["PARTICULAR"];
                                newRow.Cells["DBT_CDT"].Value = Dt.Rows[i]["DBT_CDT"];
                                newRow.Cells["AMOUNT"].Value = Dt.Rows[i]["AMOUNT"];
                                newRow.Cells["F_COMP"].Value = Dt.Rows[i]["F_COMP"];
                                newRow.Cells["F_BDATE"].Value = Dt.Rows[i]["F_BDATE"];
                                newRow.Cells["F_BILLNO"].Value = Dt.Rows[i]["F_BILLNO"];
                                newRow.Cells["REF_NO"].Value = Dt.Rows[i]["REF_NO"];
                            }
                        }
                    }
                }
                // Advancing one day per pass, the DayCount passes cover StartDate through the day
                // before the same date next year, so 1 April runs to 31 March.
                StartDate = StartDate.AddDays(1);
            }
            // Reached only when every query succeeds; the panel is hidden again once all days are
            // listed.
            pnlWait.Hide();
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void btnShow_Click(object sender, EventArgs e)
        {
            // Runs the full year scan synchronously; the form does not respond until it returns.
            fillGrid();
        }
        private void fmSaleBillPartyVsTaxSaleInv_Load(object sender, EventArgs e)
        {
            // The label starts hidden; gridMain_SelectionChanged shows it only for a nonzero
            // selected sum.
            lblSelectedSum.Hide();
            // Columns have to exist before fillGrid sets cells by name.
            gridColumn();
        }
        void gridColumn()
        {
            {
                var grid = this.gridMain;
                // Column names and header texts both equal the FAT field names, which fillGrid
                // uses as keys for grid cells and DataTable fields alike.
                grid.Columns.Add("ID", "ID");
                grid.Columns.Add("F_DATE", "F_DATE");
                grid.Columns.Add("V_NO", "V_NO");
                grid.Columns.Add("A_CODE", "A_CODE");
                grid.Columns.Add("ENTRY", "ENTRY");
                grid.Columns.Add("PARTICULAR", "PARTICULAR");
                grid.Columns.Add("DBT_CDT", "DBT_CDT");
                grid.Columns.Add("AMOUNT", "AMOUNT");
                grid.Columns.Add("F_COMP", "F_COMP");
                grid.Columns.Add("F_BDATE", "F_BDATE");
                grid.Columns.Add("F_BILLNO", "F_BILLNO");
                grid.Columns.Add("REF_NO", "REF_NO");
            }
            clsGridDesign.GridDesign_Purchase_FillColumn(this.gridMain, false);
            this.gridMain.AllowUserToDeleteRows = false;
            this.gridMain.AllowUserToAddRows = false;
            this.gridMain.ReadOnly = true;
        }
        private void gridMain_SelectionChanged(object sender, EventArgs e)
        {
            decimal Sum = 0;
            // selectCellSum supplies the total of the current selection.
            Sum = clsGridCalculation.selectCellSum(gridMain);
            // A zero total hides the label rather than showing 0.00.
            if (Sum == 0)
            {
                lblSelectedSum.Hide();
                return;
            }
            else
            {
                lblSelectedSum.Show();
                // Two decimals with no grouping, so 1234.5 shows as 1234.50.
                lblSelectedSum.Text = Sum.ToString("0.00");
            }
        }
    }
}
