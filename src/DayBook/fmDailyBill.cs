/*
 * Lists sale bills from SBT joined to AMS for the current M_ID and prints the ticked ones. A
 * constructor flag fixes the mode for the form's life: date mode filters by one day and an
 * optional serial letter, while the other mode filters by a start/end bill range and/or a company.
 * Grid columns are added on Load, and fillGrid fills rows into those named columns with every bill
 * ticked. Print takes the paper size from the bill settings, or from a hidden size panel when that
 * setting is 0. It prints each ticked bill, updates its print count, and then calls fillGrid
 * again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.GridClass;

namespace GstBilling.DayBook
{
    public partial class fmDailyBill : System.Windows.Forms.Form
    {
        #region variable
        /// <summary>
        /// Set once in the constructor; enableDisableControl, BtnShow_Click, fillGrid and the Shown
        /// handler all branch on it.
        /// </summary>
        private bool IsDateBase;
        /// <summary>
        /// Created hidden in the constructor and shown only when the bill settings give no paper
        /// size.
        /// </summary>
        GstBilling.UcCommon.ucPaperSize pnlPaperSize;
        #endregion

        #region constractor
        public fmDailyBill(bool _IsDateBase)
        {
            InitializeComponent();
            // Must be set before enableDisableControl, which reads it.
            IsDateBase = _IsDateBase;
            enableDisableControl();
            new GstBilling.AppClass.clsAutoComplete().SBT_BILLNO(txtStBill);
            new GstBilling.AppClass.clsAutoComplete().SBT_BILLNO(txtEndBill);
            new GstBilling.AppClass.clsAutoComplete().SBT_Company(txtCompany);
            pnlTitle = new GstBilling.UserCustomControl.ucFormHeaderPanel();
            this.Controls.Add(pnlTitle);
            pnlTitle.LblTitle.Text = "Print Daily Bills";
            pnlReportBtn.BtnShow.Click += new EventHandler(BtnShow_Click);
            pnlReportBtn.BtnClose.Click += new EventHandler(BtnClose_Click);
            pnlReportBtn.BtnPrint.Click += new EventHandler(BtnPrint_Click);
            pnlPaperSize = new GstBilling.UcCommon.ucPaperSize();
            // Centred on the form's size at construction: a panel 300 pixels wide on a 1016-pixel
            // form would sit at x = (1016 - 300) / 2 = 358.
            pnlPaperSize.Location = new Point((this.Width - pnlPaperSize.Width) / 2, (this.Height - pnlPaperSize.Height) / 2);
            this.Controls.Add(pnlPaperSize);
            pnlPaperSize.Hide();
            // Each button passes its size in inches to printBills, which hides the panel again.
            pnlPaperSize.Btn6Inch.Click += (s, e) => printBills(6);
            pnlPaperSize.Btn8Inch.Click += (s, e) => printBills(8);
            pnlPaperSize.Btn12Inch.Click += (s, e) => printBills(12);
        }
        #endregion

        private void BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// The paper size as the sale screen takes it: the bill settings' size, or asked when that
        /// is 0.
        /// </summary>
        private void BtnPrint_Click(object sender, EventArgs e)
        {
            // A bill-settings size of 0 means none is fixed, so the user picks one from the panel
            // and printing starts from that panel's buttons instead of here.
            if (MemoryTable.clsBsetStaticMember.S_BS == 0)
            {
                pnlPaperSize.Show();
                pnlPaperSize.BringToFront();
                pnlPaperSize.Btn6Inch.Focus();
            }
            else
            {
                printBills((Int32)MemoryTable.clsBsetStaticMember.S_BS);
            }
        }

        /// <summary>
        /// Prints each ticked bill (one copy), one after another, and adds it to the bill's print
        /// count, then lists the bills again with their counts.
        /// </summary>
        private void printBills(int paperSize)
        {
            // Hidden on both paths, whether the size came from the panel or from the settings.
            pnlPaperSize.Hide();
            // One SBT object serves every row; M_ID is set once, and BILL_NO and ID are
            // overwritten for each ticked row.
            SBT objSbt = new SBT();
            objSbt.M_ID = clsStaticMember.M_ID;
            foreach (DataGridViewRow row in gridMain.Rows)
            {
                if (Convert.ToBoolean(row.Cells["chk"].Value))
                {
                    objSbt.BILL_NO = row.Cells["billNo"].Value.ToString();
                    // The ID passed to the print call is read after this lookup by bill number.
                    objSbt.getSbtIdByBillNo();
                    new Printing.clsSalePrint().getPrintDocument(objSbt.ID, paperSize).Print();
                    objSbt.F_NOPR = 1;
                    objSbt.updateNoOfPrint();
                }
            }
            // Reruns the query with the current filters so that the Print Count column shows the
            // new values. All rows come back ticked.
            fillGrid();
        }
        private void BtnShow_Click(object sender, EventArgs e)
        {
            // Checks run only in bill/company mode; date mode always has a date to filter on.
            if (!IsDateBase)
            {
                if (string.IsNullOrEmpty(txtStBill.Text) && string.IsNullOrEmpty(txtEndBill.Text) && string.IsNullOrEmpty(txtCompany.Text))
                {
                    this.ShowMessage("Invalid Search Value."); txtStBill.Focus(); return;
                }
                // fillGrid filters on the start bill's first letter only, so both bills must share
                // it, ignoring case: A00010 with a00025 passes, A00010 with B00025 is rejected.
                if (!string.IsNullOrEmpty(txtStBill.Text) && (!string.IsNullOrEmpty(txtEndBill.Text)))
                {
                    char strStartingAlfa1 = txtStBill.Text[0];
                    if (strStartingAlfa1.ToString().ToUpper() != txtEndBill.Text[0].ToString().ToUpper())
                    {
                        this.ShowMessage("Invalid Staring/Ending Bill."); txtStBill.Focus(); return;
                    }
                }
            }
            fillGrid();
        }

        /// <summary>
        /// Must run before fillGrid, which addresses cells by these column names; the form calls it
        /// from Load.
        /// </summary>
        private void gridColumn()
        {
            //CheckBox Column
            clsGridAddColumn.CheckBoxColumnInsert(this.gridMain, 0, "chk", false);
            this.gridMain.Columns.Add("billNo", "Bill No.");
            this.gridMain.Columns.Add("date", "Date");
            this.gridMain.Columns.Add("pname", "Party Name/Address");
            this.gridMain.Columns.Add("billAmt", "Bill Amt.");
            this.gridMain.Columns.Add("printCount", "Print Count");
            this.gridMain.Columns.Add("cr", "Cash/Credit");

            clsGridDesign.GridDesignReportWithoudBorder_LowFont(this.gridMain, true);

            gridMain.Columns["chk"].Width = 40;
            gridMain.Columns["billNo"].Width = 90;
            gridMain.Columns["date"].Width = 110;
            gridMain.Columns["pname"].Width = 400;
            gridMain.Columns["billAmt"].Width = 120;
            gridMain.Columns["printCount"].Width = 120;
            gridMain.Columns["cr"].Width = 100;

            gridMain.Columns["billAmt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["printCount"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }
        private void fmDailyBillDetail_Load(object sender, EventArgs e)
        {
            gridColumn();
        }

        /// <summary>
        /// Disables the filters that the other mode's query ignores.
        /// </summary>
        private void enableDisableControl()
        {
            if (IsDateBase)
            {
                txtStBill.Enabled = false;
                txtEndBill.Enabled = false;
                txtCompany.Enabled = false;
            }
            else
            {
                dtDate.Enabled = false; txtSerial.Enabled = false;
            }
        }

        /// <summary>
        /// Doubles single quotes so the value fits inside a quoted SQL literal.
        /// </summary>
        private static string sqlText(string value)
        {
            return value.Replace("'", "''");
        }

        private void fillGrid()
        {
            // Clearing first stops a rerun, such as the one after printing, from appending
            // duplicate rows.
            gridMain.Rows.Clear();
            StringBuilder strBuilder = new StringBuilder();
            // Style 103 formats the date as dd/mm/yyyy. Party name and address are joined with ",
            // ", and CASH_CRDT 'C' shows as CASH while any other value shows as CREDIT.
            strBuilder.Append("SELECT SBT.BILL_NO,CONVERT(VARCHAR(10),SBT.F_DATE,103) AS F_DATE,(AMS.A_NAME+', '+AMS.A_ADR) AS ADR,SBT.BIL_TOT_AM, SBT.F_NOPR,(CASE SBT.CASH_CRDT WHEN 'C' THEN 'CASH' ELSE 'CREDIT' END) AS CASH_CRDT,SBT.F_CANCEL FROM AMS INNER JOIN SBT ON AMS.ID = SBT.AMS_ID WHERE SBT.M_ID='" + clsStaticMember.M_ID + "' ");
            if (!IsDateBase)
            {
                // The range applies only when both bills are filled; with just one filled, no bill
                // filter is added.
                if (!string.IsNullOrEmpty(txtStBill.Text) && (!string.IsNullOrEmpty(txtEndBill.Text)))
                {
                    // Drops the letter from each bill and compares the last five characters of
                    // BILL_NO as a number: A00010 to A00025 keeps bills starting with A numbered
                    // 10 through 25.
                    strBuilder.Append(" AND LEFT(SBT.BILL_NO,1)='" + sqlText(txtStBill.Text[0].ToString()) + "' AND CAST(RIGHT(SBT.BILL_NO,5) AS INT) BETWEEN '" + sqlText(txtStBill.Text.Remove(0, 1)) + "' AND '" + sqlText(txtEndBill.Text.Remove(0, 1)) + "' ");
                }
                if (!string.IsNullOrEmpty(txtCompany.Text))
                {
                    strBuilder.Append(" AND SBT.F_COMPANY='" + sqlText(txtCompany.Text) + "'");
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(txtSerial.Text))
                {
                    strBuilder.Append(" AND LEFT(SBT.BILL_NO,1)='" + sqlText(txtSerial.Text[0].ToString()) + "' ");
                }
                // .Date drops the time part so the filter matches bills of the chosen day.
                strBuilder.Append(" AND SBT.F_DATE='" + dtDate.Value.Date + "' ");
            }
            strBuilder.Append(" ORDER BY SBT.BILL_NO,SBT.F_DATE");
            DataTable table = clsQueryClass.getDataTable(strBuilder.ToString());
            if (table.Rows.Count > 0)
            {
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    gridMain.Rows.Add();
                    DataRow row = table.Rows[i];
                    DataGridViewRow grow = gridMain.Rows[gridMain.RowCount - 1];
                    // Every bill starts ticked, so Print sends all listed bills unless the user
                    // unticks some.
                    grow.Cells["chk"].Value = true;
                    grow.Cells["billNo"].Value = row["BILL_NO"];
                    grow.Cells["date"].Value = row["F_DATE"];
                    grow.Cells["pname"].Value = row["ADR"];
                    grow.Cells["billAmt"].Value = row["BIL_TOT_AM"];
                    grow.Cells["printCount"].Value = row["F_NOPR"];
                    grow.Cells["cr"].Value = row["CASH_CRDT"];
                    // Cancelled bills are shaded pink but stay ticked like the rest.
                    if (Convert.ToBoolean(row["F_CANCEL"]))
                    {
                        grow.DefaultCellStyle.BackColor = Color.LightPink;
                    }
                }
                gridMain.PerformLayout();
            }
            else
            {
                // With no rows the grid stays empty after the Clear above.
                this.ShowMessage("No Record Found.");
            }
        }

        private void txtStBill_Validating(object sender, CancelEventArgs e)
        {
            // Only warns: e.Cancel is left false, so focus can still leave a badly formatted bill
            // number.
            if (!string.IsNullOrEmpty(txtStBill.Text))
            {
                if (!clsRegex.IsBillNumberMatched(txtStBill.Text))
                {
                    this.ShowMessage("Invalid Bill Format.");
                }
            }
        }

        private void txtEndBill_Validating(object sender, CancelEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtEndBill.Text))
            {
                if (!clsRegex.IsBillNumberMatched(txtEndBill.Text))
                {
                    this.ShowMessage("Invalid Bill Format.");
                }
            }
        }

        private void gridMain_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Commits the checkbox edit at once, so that CellValueChanged fires when the box is
            // clicked and not only when the cell loses edit focus.
            this.gridMain.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void gridMain_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Green marks a ticked row and white an unticked one; the counters below are refreshed
            // after each change.
            if (Convert.ToBoolean(gridMain.Rows[e.RowIndex].Cells["chk"].Value))
            {
                gridMain.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.LightGreen;
            }
            else
            {
                gridMain.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.White;
            }
            showTotal();
        }

        private void showTotal()
        {
            // The total counts all grid rows; the selected count comes from the "chk" column.
            lblTotalBills.Text = gridMain.Rows.Count.ToString();
            lblSelectedBills.Text = clsGridCalculation.getCheckedRowCount(gridMain, "chk").ToString();
        }

        private void fmDailyBill_KeyDown(object sender, KeyEventArgs e)
        {
            // The form has no control box or border, so Escape is the key that closes it.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        private void fmDailyBill_Shown(object sender, EventArgs e)
        {
            // Focuses the first filter that is enabled in the current mode.
            if (IsDateBase)
            {
                dtDate.Focus();
            }
            else
            {
                txtStBill.Focus();
            }
        }


    }
}
