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
        /// Wait panel shown over the grid while fillGrid runs its day-by-day queries.
        /// </summary>
        UcDisplay.ucWaitPanel pnlWait;
        public fmTrialWrongEntry()
        {
            InitializeComponent();
            pnlWait = new UcDisplay.ucWaitPanel();
            // Centred once from the form's size at construction. With the borderless 1016x640
            // form, a 200x100 panel lands at (408, 270). A later resize does not re-centre it.
            pnlWait.Location = new System.Drawing.Point((this.Width - pnlWait.Width) / 2, (this.Height - pnlWait.Height) / 2);
            // Kept hidden until fillGrid shows it.
            this.Controls.Add(pnlWait);pnlWait.Hide();
        }
        /// <summary>
        /// Checks every day of the year from the period start. Each day runs seven queries, one per
        /// voucher type, in the fixed order below. Grid order is therefore by day, then by this
        /// type order, then by F_BILLNO.
        /// </summary>
        void fillGrid()
        {
            // Controls.Add puts the panel at the back of the z-order, so BringToFront is needed to
            // draw it over gridMain. Refresh paints it now, because the loop below holds the UI
            // thread until it ends.
            pnlWait.Show();pnlWait.BringToFront();this.Refresh();
            // Each Show replaces the previous result instead of appending to it.
            this.gridMain.Rows.Clear();
            DateTime StartDate = AppClass.clsDate.getDateFormStr_British(AppClass.clsStaticMember.STDT.ToString("dd/MM/yyyy"));
            // One pass per day, from StartDate up to the day before StartDate + 1 year, so a
            // period that includes 29 February gets 366 passes.
            int DayCount = (StartDate.AddYears(1) - StartDate).Days;
            for (int LoopVar = 0; LoopVar < (DayCount); LoopVar++)
            {
                {
                    var withBlock = this.gridMain;
                    // StartDate goes into the SQL as DateTime.ToString() text in the current
                    // culture. Dt is reused for every voucher type below.
                    System.Data.DataTable Dt = DbClass.clsQueryClass.getDataTable($@"SELECT * FROM FAT WHERE M_ID='{AppClass.clsStaticMember.M_ID}' AND (ENTRY='{AppClass.clsFatStaticMember.CREDIT_PURCHASE}' ) AND F_DATE='{StartDate}' ORDER BY F_BILLNO");
                    // A type's rows for the day are listed only when their AMOUNT total is
                    // nonzero, whatever DBT_CDT says. Rows of 500 and -500 total 0 and are all
                    // skipped. Rows of 300 and 200 are both listed. A day with no rows totals 0.
                    if (AppClass.clsDataTableWork.getSumOfColumnValue(Dt, "AMOUNT") != 0)
                    {
                        for (int i = 0; i < (Dt.Rows.Count); i++)
                        {
                            {
                                // This relies on AllowUserToAddRows being false, which gridColumn
                                // sets. Otherwise the last row would be the new-row placeholder
                                // rather than the row just added.
                                withBlock.Rows.Add();
                                var withBlock1 = withBlock.Rows[withBlock.Rows.Count - 1];
                                // Cell keys must match the column names added in gridColumn, or
                                // the indexer throws.
                                withBlock1.Cells["ID"].Value = Dt.Rows[i]["ID"];
                                withBlock1.Cells["F_DATE"].Value = Dt.Rows[i]["F_DATE"];
                                withBlock1.Cells["V_NO"].Value = Dt.Rows[i]["V_NO"];
                                withBlock1.Cells["A_CODE"].Value = Dt.Rows[i]["A_CODE"];
                                withBlock1.Cells["ENTRY"].Value = Dt.Rows[i]["ENTRY"];
                                withBlock1.Cells["PARTICULAR"].Value = Dt.Rows[i]["PARTICULAR"];
                                withBlock1.Cells["DBT_CDT"].Value = Dt.Rows[i]["DBT_CDT"];
                                withBlock1.Cells["AMOUNT"].Value = Dt.Rows[i]["AMOUNT"];
                                withBlock1.Cells["F_COMP"].Value = Dt.Rows[i]["F_COMP"];
                                withBlock1.Cells["F_BDATE"].Value = Dt.Rows[i]["F_BDATE"];
                                withBlock1.Cells["F_BILLNO"].Value = Dt.Rows[i]["F_BILLNO"];
                                withBlock1.Cells["REF_NO"].Value = Dt.Rows[i]["REF_NO"];
                            }
                        }
                    }
                    // The same pattern repeats for each remaining voucher type. Moving a block
                    // changes the order of types within a day.
                    Dt = DbClass.clsQueryClass.getDataTable($@"SELECT * FROM FAT WHERE M_ID='{AppClass.clsStaticMember.M_ID}' AND ( ENTRY='{AppClass.clsFatStaticMember.INWARD_CREDIT}' ) AND F_DATE='{StartDate}' ORDER BY F_BILLNO");
                    if (AppClass.clsDataTableWork.getSumOfColumnValue(Dt, "AMOUNT") != 0)
                    {
                        for (int i = 0; i < (Dt.Rows.Count); i++)
                        {
                            {
                                withBlock.Rows.Add();
                                var withBlock2 = withBlock.Rows[withBlock.Rows.Count - 1];
                                withBlock2.Cells["ID"].Value = Dt.Rows[i]["ID"];
                                withBlock2.Cells["F_DATE"].Value = Dt.Rows[i]["F_DATE"];
                                withBlock2.Cells["V_NO"].Value = Dt.Rows[i]["V_NO"];
                                withBlock2.Cells["A_CODE"].Value = Dt.Rows[i]["A_CODE"];
                                withBlock2.Cells["ENTRY"].Value = Dt.Rows[i]["ENTRY"];
                                withBlock2.Cells["PARTICULAR"].Value = Dt.Rows[i]["PARTICULAR"];
                                withBlock2.Cells["DBT_CDT"].Value = Dt.Rows[i]["DBT_CDT"];
                                withBlock2.Cells["AMOUNT"].Value = Dt.Rows[i]["AMOUNT"];
                                withBlock2.Cells["F_COMP"].Value = Dt.Rows[i]["F_COMP"];
                                withBlock2.Cells["F_BDATE"].Value = Dt.Rows[i]["F_BDATE"];
                                withBlock2.Cells["F_BILLNO"].Value = Dt.Rows[i]["F_BILLNO"];
                                withBlock2.Cells["REF_NO"].Value = Dt.Rows[i]["REF_NO"];
                            }
                        }
                    }
                    Dt = DbClass.clsQueryClass.getDataTable($@"SELECT * FROM FAT WHERE M_ID='{AppClass.clsStaticMember.M_ID}' AND ( ENTRY='{AppClass.clsFatStaticMember.CREDIT_SALE}' ) AND F_DATE='{StartDate}' ORDER BY F_BILLNO");
                    if (AppClass.clsDataTableWork.getSumOfColumnValue(Dt, "AMOUNT") != 0)
                    {
                        for (int i = 0; i < (Dt.Rows.Count); i++)
                        {
                            {
                                withBlock.Rows.Add();
                                var withBlock3 = withBlock.Rows[withBlock.Rows.Count - 1];
                                withBlock3.Cells["ID"].Value = Dt.Rows[i]["ID"];
                                withBlock3.Cells["F_DATE"].Value = Dt.Rows[i]["F_DATE"];
                                withBlock3.Cells["V_NO"].Value = Dt.Rows[i]["V_NO"];
                                withBlock3.Cells["A_CODE"].Value = Dt.Rows[i]["A_CODE"];
                                withBlock3.Cells["ENTRY"].Value = Dt.Rows[i]["ENTRY"];
                                withBlock3.Cells["PARTICULAR"].Value = Dt.Rows[i]["PARTICULAR"];
                                withBlock3.Cells["DBT_CDT"].Value = Dt.Rows[i]["DBT_CDT"];
                                withBlock3.Cells["AMOUNT"].Value = Dt.Rows[i]["AMOUNT"];
                                withBlock3.Cells["F_COMP"].Value = Dt.Rows[i]["F_COMP"];
                                withBlock3.Cells["F_BDATE"].Value = Dt.Rows[i]["F_BDATE"];
                                withBlock3.Cells["F_BILLNO"].Value = Dt.Rows[i]["F_BILLNO"];
                                withBlock3.Cells["REF_NO"].Value = Dt.Rows[i]["REF_NO"];
                            }
                        }
                    }
                    Dt = DbClass.clsQueryClass.getDataTable($@"SELECT * FROM FAT WHERE M_ID='{AppClass.clsStaticMember.M_ID}' AND ( ENTRY='{AppClass.clsFatStaticMember.JOURNAL_BOOK}' ) AND F_DATE='{StartDate}' ORDER BY F_BILLNO");
                    if (AppClass.clsDataTableWork.getSumOfColumnValue(Dt, "AMOUNT") != 0)
                    {
                        for (int i = 0; i < (Dt.Rows.Count); i++)
                        {
                            {
                                withBlock.Rows.Add();
                                var withBlock4 = withBlock.Rows[withBlock.Rows.Count - 1];
                                withBlock4.Cells["ID"].Value = Dt.Rows[i]["ID"];
                                withBlock4.Cells["F_DATE"].Value = Dt.Rows[i]["F_DATE"];
                                withBlock4.Cells["V_NO"].Value = Dt.Rows[i]["V_NO"];
                                withBlock4.Cells["A_CODE"].Value = Dt.Rows[i]["A_CODE"];
                                withBlock4.Cells["ENTRY"].Value = Dt.Rows[i]["ENTRY"];
                                withBlock4.Cells["PARTICULAR"].Value = Dt.Rows[i]["PARTICULAR"];
                                withBlock4.Cells["DBT_CDT"].Value = Dt.Rows[i]["DBT_CDT"];
                                withBlock4.Cells["AMOUNT"].Value = Dt.Rows[i]["AMOUNT"];
                                withBlock4.Cells["F_COMP"].Value = Dt.Rows[i]["F_COMP"];
                                withBlock4.Cells["F_BDATE"].Value = Dt.Rows[i]["F_BDATE"];
                                withBlock4.Cells["F_BILLNO"].Value = Dt.Rows[i]["F_BILLNO"];
                                withBlock4.Cells["REF_NO"].Value = Dt.Rows[i]["REF_NO"];
                            }
                        }
                    }
                    Dt = DbClass.clsQueryClass.getDataTable($@"SELECT * FROM FAT WHERE M_ID='{AppClass.clsStaticMember.M_ID}' AND (ENTRY='{AppClass.clsFatStaticMember.CREDIT_NOTE_ADJSTMNT_ON_BILL}'  ) AND F_DATE='{StartDate}' ORDER BY F_BILLNO");
                    if (AppClass.clsDataTableWork.getSumOfColumnValue(Dt, "AMOUNT") != 0)
                    {
                        for (int i = 0; i < (Dt.Rows.Count); i++)
                        {
                            {
                                withBlock.Rows.Add();
                                var withBlock5 = withBlock.Rows[withBlock.Rows.Count - 1];
                                withBlock5.Cells["ID"].Value = Dt.Rows[i]["ID"];
                                withBlock5.Cells["F_DATE"].Value = Dt.Rows[i]["F_DATE"];
                                withBlock5.Cells["V_NO"].Value = Dt.Rows[i]["V_NO"];
                                withBlock5.Cells["A_CODE"].Value = Dt.Rows[i]["A_CODE"];
                                withBlock5.Cells["ENTRY"].Value = Dt.Rows[i]["ENTRY"];
                                withBlock5.Cells["PARTICULAR"].Value = Dt.Rows[i]["PARTICULAR"];
                                withBlock5.Cells["DBT_CDT"].Value = Dt.Rows[i]["DBT_CDT"];
                                withBlock5.Cells["AMOUNT"].Value = Dt.Rows[i]["AMOUNT"];
                                withBlock5.Cells["F_COMP"].Value = Dt.Rows[i]["F_COMP"];
                                withBlock5.Cells["F_BDATE"].Value = Dt.Rows[i]["F_BDATE"];
                                withBlock5.Cells["F_BILLNO"].Value = Dt.Rows[i]["F_BILLNO"];
                                withBlock5.Cells["REF_NO"].Value = Dt.Rows[i]["REF_NO"];
                            }
                        }
                    }
                    Dt = DbClass.clsQueryClass.getDataTable($@"SELECT * FROM FAT WHERE M_ID='{AppClass.clsStaticMember.M_ID}' AND (ENTRY='{AppClass.clsFatStaticMember.CREDIT_NOTE_PLAIN}' ) AND F_DATE='{StartDate}' ORDER BY F_BILLNO");
                    if (AppClass.clsDataTableWork.getSumOfColumnValue(Dt, "AMOUNT") != 0)
                    {
                        for (int i = 0; i < (Dt.Rows.Count); i++)
                        {
                            {
                                withBlock.Rows.Add();
                                var withBlock6 = withBlock.Rows[withBlock.Rows.Count - 1];
                                withBlock6.Cells["ID"].Value = Dt.Rows[i]["ID"];
                                withBlock6.Cells["F_DATE"].Value = Dt.Rows[i]["F_DATE"];
                                withBlock6.Cells["V_NO"].Value = Dt.Rows[i]["V_NO"];
                                withBlock6.Cells["A_CODE"].Value = Dt.Rows[i]["A_CODE"];
                                withBlock6.Cells["ENTRY"].Value = Dt.Rows[i]["ENTRY"];
                                withBlock6.Cells["PARTICULAR"].Value = Dt.Rows[i]["PARTICULAR"];
                                withBlock6.Cells["DBT_CDT"].Value = Dt.Rows[i]["DBT_CDT"];
                                withBlock6.Cells["AMOUNT"].Value = Dt.Rows[i]["AMOUNT"];
                                withBlock6.Cells["F_COMP"].Value = Dt.Rows[i]["F_COMP"];
                                withBlock6.Cells["F_BDATE"].Value = Dt.Rows[i]["F_BDATE"];
                                withBlock6.Cells["F_BILLNO"].Value = Dt.Rows[i]["F_BILLNO"];
                                withBlock6.Cells["REF_NO"].Value = Dt.Rows[i]["REF_NO"];
                            }
                        }
                    }
                    Dt = DbClass.clsQueryClass.getDataTable($@"SELECT * FROM FAT WHERE M_ID='{AppClass.clsStaticMember.M_ID}' AND (ENTRY='{AppClass.clsFatStaticMember.CHEQUE_ISSUE_TO_SUPPLIER_PAID_AMT}' ) AND F_DATE='{StartDate}' ORDER BY F_BILLNO");
                    if (AppClass.clsDataTableWork.getSumOfColumnValue(Dt, "AMOUNT") != 0)
                    {
                        for (int i = 0; i < (Dt.Rows.Count); i++)
                        {
                            {
                                withBlock.Rows.Add();
                                var withBlock7 = withBlock.Rows[withBlock.Rows.Count - 1];
                                withBlock7.Cells["ID"].Value = Dt.Rows[i]["ID"];
                                withBlock7.Cells["F_DATE"].Value = Dt.Rows[i]["F_DATE"];
                                withBlock7.Cells["V_NO"].Value = Dt.Rows[i]["V_NO"];
                                withBlock7.Cells["A_CODE"].Value = Dt.Rows[i]["A_CODE"];
                                withBlock7.Cells["ENTRY"].Value = Dt.Rows[i]["ENTRY"];
                                withBlock7.Cells["PARTICULAR"].Value = Dt.Rows[i]["PARTICULAR"];
                                withBlock7.Cells["DBT_CDT"].Value = Dt.Rows[i]["DBT_CDT"];
                                withBlock7.Cells["AMOUNT"].Value = Dt.Rows[i]["AMOUNT"];
                                withBlock7.Cells["F_COMP"].Value = Dt.Rows[i]["F_COMP"];
                                withBlock7.Cells["F_BDATE"].Value = Dt.Rows[i]["F_BDATE"];
                                withBlock7.Cells["F_BILLNO"].Value = Dt.Rows[i]["F_BILLNO"];
                                withBlock7.Cells["REF_NO"].Value = Dt.Rows[i]["REF_NO"];
                            }
                        }
                    }
                }
                // Advances only after all seven voucher types have been checked for the current
                // day.
                StartDate = StartDate.AddDays(1);
            }
            // Reached only when every query succeeds. An exception leaves the panel showing.
            pnlWait.Hide();
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void btnShow_Click(object sender, EventArgs e)
        {
            fillGrid();
        }
        /// <summary>
        /// Wired to this form's Load event. Columns must exist before fillGrid writes cells by
        /// name. The sum label stays hidden until a selection totals nonzero.
        /// </summary>
        private void fmSaleBillPartyVsTaxSaleInv_Load(object sender, EventArgs e)
        {
            lblSelectedSum.Hide();
            gridColumn();
        }
        /// <summary>
        /// Column names equal the FAT field names, so fillGrid copies each value with one key for
        /// both sides.
        /// </summary>
        void gridColumn()
        {
            {
                var withBlock = this.gridMain;
                withBlock.Columns.Add("ID", "ID");
                withBlock.Columns.Add("F_DATE", "F_DATE");
                withBlock.Columns.Add("V_NO", "V_NO");
                withBlock.Columns.Add("A_CODE", "A_CODE");
                withBlock.Columns.Add("ENTRY", "ENTRY");
                withBlock.Columns.Add("PARTICULAR", "PARTICULAR");
                withBlock.Columns.Add("DBT_CDT", "DBT_CDT");
                withBlock.Columns.Add("AMOUNT", "AMOUNT");
                withBlock.Columns.Add("F_COMP", "F_COMP");
                withBlock.Columns.Add("F_BDATE", "F_BDATE");
                withBlock.Columns.Add("F_BILLNO", "F_BILLNO");
                withBlock.Columns.Add("REF_NO", "REF_NO");
            }
            // Called after all twelve columns exist, so the design pass sees every one of them.
            clsGridDesign.GridDesign_Purchase_FillColumn(this.gridMain, false);
            this.gridMain.AllowUserToDeleteRows = false;
            // Required by the Rows.Count - 1 lookup in fillGrid.
            this.gridMain.AllowUserToAddRows = false;
            this.gridMain.ReadOnly = true;
        }
        /// <summary>
        /// Shows the total of the selected cells. A zero total hides the label, including a
        /// selection of 500 and -500.
        /// </summary>
        private void gridMain_SelectionChanged(object sender, EventArgs e)
        {
            decimal Sum = 0;
            Sum = clsGridCalculation.selectCellSum(gridMain);
            if (Sum == 0)
            {
                lblSelectedSum.Hide();
                return;
            }
            else
            {
                lblSelectedSum.Show();
                // Two decimals are always shown: 1234.5 becomes "1234.50".
                lblSelectedSum.Text = Sum.ToString("0.00");
            }
        }
    }
}
