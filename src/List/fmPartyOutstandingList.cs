/*
 * Lists unpaid bills per party for a date range. On load the grid columns are built. Show reads
 * bill rows for the current M_ID from FTA joined with AMS, loads that M_ID's credit rows into
 * dtPaid, and subtracts the payments matched to each bill; bills with a positive balance go into
 * the grid. A party-total row is inserted whenever the party code changes. The party list,
 * paper-size and export popups are created in the constructor, kept hidden and shown centred over
 * the form. Escape first dismisses a visible popup, or else closes the form.
 */
using GstBilling.AppClass;
using GstBilling.Properties;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace GstBilling.List
{
    public partial class fmPartyOutstandingList : Form
    {
        /// <summary>
        /// Holds the party picked from the list. pnlPartyList_onItemSelect loads its name and
        /// address, and fillGrid uses its ID as the party filter.
        /// </summary>
        DbClass.AMS objAms = new DbClass.AMS();
        DbClass.FTA objFta = new DbClass.FTA();
        /// <summary>
        /// Bold font used only for the party-total rows drawn by dayTotal.
        /// </summary>
        Font dateAndTotalFont = new Font("Verdana", 10.75f, FontStyle.Bold);
        /// <summary>
        /// Credit rows for the current M_ID that have a bill number, reloaded on every run;
        /// getPaidAmt searches it once per listed bill.
        /// </summary>
        DataTable dtPaid;
        /// <summary>
        /// Running balance of the party being listed. Each shown bill adds to it, and dayTotal
        /// writes it out and zeroes it, so it carries state between fillGrid and dayTotal.
        /// </summary>
        decimal partyTotal = 0;
        public fmPartyOutstandingList()
        {
            this.InitializeComponent();

            // The header and the three popups are built here instead of in InitializeComponent.
            // Each popup is centred on the form: a 400-pixel-wide panel on this 1016-pixel form
            // gets x = (1016 - 400) / 2 = 308.
            this.ucHeader = new UserCustomControl.ucFormHeaderPanel();
            base.Controls.Add(this.ucHeader);
            this.ucHeader.LblTitle.Text = "Party Outstanding List";

            this.pnlPartyList = new UserCustomControl.ucPartyListSimple();

            this.pnlPartyList.Location = new Point((this.Width - this.pnlPartyList.Width) / 2, (this.Height - this.pnlPartyList.Height) / 2);

            base.Controls.Add(this.pnlPartyList);
            // Links the list to the party text box as its ctr.
            this.pnlPartyList.ctr = this.txtPartyName;
            // Starts hidden. txtPartyName_TextChanged fills it, and Escape or a fresh selection
            // dismisses it.
            this.pnlPartyList.Hide();
            // Choosing a party from the list runs the report straight away through
            // pnlPartyList_onItemSelect.
            this.pnlPartyList.onItemSelect += new EventHandler(this.pnlPartyList_onItemSelect);

            this.pnlPaperSize = new GstBilling.UcCommon.ucPaperSize();
            pnlPaperSize.Location = new System.Drawing.Point((this.Width - this.pnlPaperSize.Width) / 2, (this.Height - this.pnlPaperSize.Height) / 2);
            base.Controls.Add(this.pnlPaperSize);
            this.pnlPaperSize.Hide();
            this.pnlPaperSize.Btn6Inch.Click += new EventHandler(this.Btn6Inch_Click);
            this.pnlPaperSize.Btn8Inch.Click += new EventHandler(this.Btn8Inch_Click);
            this.pnlPaperSize.Btn12Inch.Click +=new EventHandler(this.Btn12Inch_Click);


            this.pnlExport = new UcCommon.ucExport();
            pnlExport.Location = new System.Drawing.Point((Width - pnlExport.Width) / 2, (Height - pnlExport.Height) / 2);
            base.Controls.Add(this.pnlExport);
            pnlExport.Hide();

            pnlExport.BtnExcel.Click += new System.EventHandler(BtnExcel_Click);
            pnlExport.BtnPdf.Click += new System.EventHandler(BtnPdf_Click);

            // The shared report buttons drive the whole form: Show fills the grid, Print and
            // Export open their popups, and Close ends the form.
            this.pnlReportBtn.BtnShow.Click += new EventHandler(this.BtnShow_Click);
            this.pnlReportBtn.BtnClose.Click += new EventHandler(this.BtnClose_Click);
            this.pnlReportBtn.BtnPrint.Click += new EventHandler(this.BtnPrint_Click);
            this.pnlReportBtn.BtnExport.Click += new EventHandler(this.BtnExport_Click); 
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void BtnShow_Click(object sender, EventArgs e)
        {
            DateTime stDt = dtStdt.Value;
            // Only the date parts are compared, so the same day as start and end is accepted.
            if (stDt.Date > dtEndDt.Value.Date)
            {
                MessageBox.Show("Wrong Starting Date Selected. Starting Date Should Be Less Than Last Date.", "Wrong Entry", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            fillGrid();
            // Focus moves to the grid only when something was listed; an empty result already
            // showed a message in fillGrid.
            if (gridMain.Rows.Count > 0)
            {
                gridMain.Focus();
            }
        }

        private void BtnExport_Click(object sender, EventArgs e)
        {
            // The export popup only offers the format; BtnExcel_Click and BtnPdf_Click write the
            // file.
            pnlExport.Show();
            pnlExport.BringToFront();
            pnlExport.BtnExcel.Focus();
        }

        /// <summary>
        /// The PDF and Excel files hold the grid and grand total as last shown; nothing is queried
        /// again.
        /// </summary>
        private void BtnPdf_Click(object sender, EventArgs e)
        {
            SaveFileDialog sf = new SaveFileDialog();
            sf.Filter = "PDF File (.PDF)|*.PDF";
            if (sf.ShowDialog() == DialogResult.OK)
            {
                clsSaveFiles.savePdf(GridClass.clsGridExt.getReportPrn(gridMain, ucHeader.LblTitle.Text, "Grand Total : " + lblGrand.Text), sf.FileName);
                pnlExport.Hide();
                dtStdt.Focus();
            }
        }

        private void BtnExcel_Click(object sender, EventArgs e)
        {
            SaveFileDialog sf = new SaveFileDialog();
            sf.Filter = "Excel File (.xlsx)|*.xlsx";
            if (sf.ShowDialog() == DialogResult.OK)
            {
                clsSaveFiles.saveExcel(GridClass.clsGridExt.getReportCsv(gridMain, ucHeader.LblTitle.Text, "Grand Total : " + lblGrand.Text), sf.FileName);
                pnlExport.Hide();
                dtStdt.Focus();
            }
        }

        private void BtnPrint_Click(object sender, EventArgs e)
        {
            // The paper-size popup starts with the 6-inch button focused; each size button hides
            // the popup before printing.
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
        /// Prints the grid as it stands; the grid printer lays out the page whatever the size.
        /// </summary>
        private void printBill(int paperSize)
        {
            DGVPrinterHelper.DGVPrinter printer = new DGVPrinterHelper.DGVPrinter();
            printer.Title = ucHeader.LblTitle.Text;
            printer.SubTitle = "Grand Total : " + lblGrand.Text;
            printer.PageNumbers = true;
            printer.PorportionalColumns = true;
            printer.PrintDataGridView(gridMain);
        }

        private void pnlPartyList_onItemSelect(object sender, EventArgs e)
        {
            // Copies the chosen ID into the form's own objAms so fillGrid can filter on it.
            objAms.ID = pnlPartyList.objAms.ID;
            objAms.GetAMSDetailByID();
            this.txtPartyName.Text = objAms.A_NAME + "," + objAms.A_ADR;
            // Runs the same path as the Show button, including the date-order check.
            BtnShow_Click(sender, e);
        }

        /// <summary>
        /// fillGrid looks cells up by these column names, so this must run before any report; Load
        /// calls it once.
        /// </summary>
        private void gridColumn()
        {
            gridMain.Columns.Add("pname", "Party Name");
            gridMain.Columns.Add("billNo", "Bill No.");
            gridMain.Columns.Add("date", "Date");
            gridMain.Columns.Add("billAmt", "Bill Amt.");
            gridMain.Columns.Add("paidAmt", "Paid Amt.");
            gridMain.Columns.Add("bal", "Balance");
            // Hidden marker column. Bill rows carry "1" here and party-total rows leave it empty;
            // it is passed with "bal" when the grand total is worked out.
            gridMain.Columns.Add("okSum", "");

            GridClass.clsGridDesign.GridDesignReportWithoudBorder_LowFont(gridMain, false);
            
            gridMain.Columns["pname"].Width = 440;
            gridMain.Columns["billNo"].Width = 90;
            gridMain.Columns["date"].Width = 110;
            gridMain.Columns["billAmt"].Width = 110;
            gridMain.Columns["paidAmt"].Width = 120;
            gridMain.Columns["bal"].Width = 110;
           

            gridMain.Columns["billAmt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["paidAmt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["bal"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            gridMain.ReadOnly = true;
            gridMain.Columns["okSum"].Visible = false;
        }

        private void fmLadgerBookDetails_Load(object sender, EventArgs e)
        {
            // Only the start date is preset; the end date keeps the picker's own starting value.
            this.dtStdt.Value = clsStaticMember.STDT;
            this.gridColumn();
            this.dtStdt.Focus();
        }

        private void txtPartyName_TextChanged(object sender, EventArgs e)
        {
            // Text that is empty or only spaces hides the list instead of searching.
            if (this.txtPartyName.Text.Trim() != "")
            {
                this.pnlPartyList.fillList(this.txtPartyName.Text, EntryStaticMember.PARTY_TYPE.ALL_PARTY);
                return;
            }
            this.pnlPartyList.Hide();
        }

        private void txtPartyName_KeyDown(object sender, KeyEventArgs e)
        {
            // The Down arrow moves focus into the open list so a party can be chosen with the
            // keys.
            if (e.KeyCode == Keys.Down)
            {
                this.pnlPartyList.Focus();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                // An open party list never gets here: fmLadgerBookDetails_KeyDown (KeyPreview)
                // hides it and marks Escape handled.
                this.txtPartyName.IsRequired = false;
                base.Close();
            }
        }

        private void fillGrid()
        {
            // Clears the previous run. The columns stay, since gridColumn added them once.
            gridMain.Rows.Clear();

            StringBuilder str = new StringBuilder();
            // Selects debit rows of the bill entry type with a bill number, each with the party's
            // name and address joined together. The date comes as dd/mm/yyyy text (style 103), and
            // the amount is negated in the query.
            str.Append("SELECT FTA.A_CODE,(AMS.A_NAME+', '+AMS.A_ADR) AS ADR, FTA.F_BILLNO, CONVERT(VARCHAR(10), FTA.F_BDATE, 103) AS F_BDATE, - FTA.AMOUNT AS AMOUNT FROM FTA INNER JOIN AMS ON FTA.A_CODE = AMS.ID");
            str.AppendLine(" WHERE (FTA.ENTRY = '" + EntryStaticMember.clsFtaEntryMember.CASH_BILL_TO_LIST + "') AND (FTA.DBT_CDT = 'D') AND (FTA.M_ID = '" + clsStaticMember.M_ID + "') AND (FTA.F_BILLNO IS NOT NULL) ");
            // The upper bound is the day after the end date with "<", so the whole end day is
            // included: an end date of 31/03 gives F_BDATE < 01/04 00:00.
            str.AppendLine(" AND FTA.F_BDATE >= @STDT AND FTA.F_BDATE < @ENDDT ");
            // The party filter applies only when the box has text and a party ID has been loaded;
            // otherwise every party is listed.
            if (!string.IsNullOrEmpty(this.txtPartyName.Text) && this.objAms.ID != 0)
            {
                str.AppendLine(" AND FTA.A_CODE='" + this.objAms.ID + "' ");
            }
            str.AppendLine(" ORDER BY FTA.A_CODE, FTA.F_BDATE, FTA.F_BILLNO ");

            SqlCommand cmd = new SqlCommand(str.ToString(), DbClass.clsConMgr.GetConnecion());
            cmd.Parameters.AddWithValue("@STDT", dtStdt.Value.Date);
            cmd.Parameters.AddWithValue("@ENDDT", dtEndDt.Value.Date.AddDays(1));
            DataTable dt = new DataTable();
            new SqlDataAdapter(cmd).Fill(dt);
            // Payments are loaded with no date limit, so a payment falls on a bill whatever date
            // it was made.
            dtPaid = DbClass.clsQueryClass.getDataTable("SELECT ID,A_CODE,F_BILLNO,CONVERT(VARCHAR(10),F_BDATE,103) AS F_BDATE,AMOUNT FROM FTA WHERE DBT_CDT='C' AND M_ID='" + clsStaticMember.M_ID + "' AND F_BILLNO IS NOT NULL");
            if (dt.Rows.Count > 0)
            {
                decimal billamt = 0;
                decimal paidamt = 0;
                int partyid = 0;
                int i;
                for (i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow row = dt.Rows[i];
                    // Subtotals follow changes in A_CODE, so a party gets one subtotal only when
                    // its rows arrive consecutively. The query orders by A_CODE so each party's
                    // rows form one run.
                    if (Convert.ToInt32(row["A_CODE"]) != partyid)
                    {
                        // partyid starts at 0, so the first row also calls dayTotal; partyTotal is
                        // still 0 then, so no row is added.
                        partyid = Convert.ToInt32(row["A_CODE"]);
                        dayTotal();
                    }
                    billamt = Convert.ToDecimal(row["AMOUNT"]);
                    // Payments are matched to a bill by party, bill number and date text.
                    paidamt = getPaidAmt(partyid, row["F_BILLNO"].ToString(), row["F_BDATE"].ToString());

                    // Fully paid bills are left out. For example, a bill of 1000 with matched
                    // payments of 400 and 250 gives a paid amount of 650 and shows a balance of
                    // 350; with payments totalling 1000 it is skipped.
                    if (billamt - paidamt > 0)
                    {
                        gridMain.Rows.Add();
                        DataGridViewRow dr = gridMain.Rows[gridMain.Rows.Count - 1];
                        dr.Cells["okSum"].Value = "1";
                        dr.Cells["pname"].Value = dt.Rows[i]["ADR"];
                        dr.Cells["billNo"].Value = dt.Rows[i]["F_BILLNO"];
                        dr.Cells["date"].Value = dt.Rows[i]["F_BDATE"];
                        dr.Cells["billAmt"].Value = billamt;
                        dr.Cells["paidAmt"].Value = paidamt;
                        dr.Cells["bal"].Value = (billamt - paidamt);
                        partyTotal+=(billamt - paidamt);
                    }

                }
                // Writes out the last party's total, which no later change of party code would
                // trigger.
                dayTotal();
                // okSum is set only on bill rows, not on the party-total rows, which also hold a
                // value in "bal".
                this.lblGrand.Text = GridClass.clsGridCalculation.ColumnValue_SaleRegister(gridMain, "bal", "okSum").ToString("0.00");
            }
            else
            {
                // The total resets here, but the grid was already cleared above.
                this.lblGrand.Text = "0.00";
                MessageBox.Show("No Record Found!!!", "Party Outstanding List", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

        }

        void dayTotal()
        {
            // A party whose bills were all fully paid adds nothing to partyTotal, so it gets no
            // total row.
            if (partyTotal != 0)
            {
                gridMain.Rows.Add();
                DataGridViewRow row = gridMain.Rows[gridMain.Rows.Count - 1];
                row.DefaultCellStyle.BackColor = Color.FromArgb(232, 255, 245);
                row.DefaultCellStyle.Font = dateAndTotalFont;
                // The caption goes in the Paid column so it sits just left of the total shown
                // under Balance.
                row.Cells["paidAmt"].Value = "Party Total";
                DataGridViewCell cell = gridMain["pname", row.Index];
                cell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;

                row.Cells["bal"].Value = partyTotal;
                partyTotal = 0;
            }
        }

        decimal getPaidAmt(int partyId, string billNo, string billDt)
        {
            try
            {
                // A payment matches on party code, bill number and the dd/mm/yyyy date text; the
                // text form works because both queries format F_BDATE with style 103.
                IEnumerable<DataRow> list1 = dtPaid.AsEnumerable().Where(r =>
                                                            r.Field<int?>("A_CODE") == partyId
                                                            && r.Field<string>("F_BILLNO") == billNo
                                                            && r.Field<string>("F_BDATE") == billDt);

                // If nothing matches, the sum is 0 and the whole bill amount is shown as the
                // balance.
                return list1.Sum(r => r.Field<decimal>("AMOUNT"));


            }
            catch 
            {
                return 0;
            }
        }

        void fmLadgerBookDetails_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so this runs before the focused control sees the key.
            if (e.KeyCode == Keys.Escape)
            {
                // Only one layer is closed per press: party list first, then export, then paper
                // size, and only then the form.
                if (pnlPartyList.Visible)
                {
                    pnlPartyList.Hide();
                    // Marking the key handled stops txtPartyName_KeyDown from also treating this
                    // Escape as a request to close the form.
                    e.Handled = true;
                    return;
                }

                // Unlike the party list, these two popups leave Handled unset.
                if (pnlExport.Visible)
                {
                    pnlExport.Hide();
                    return;
                }

                if (pnlPaperSize.Visible)
                {
                    pnlPaperSize.Hide();
                    return;
                }

                Close();
            }
        }

        private void txtPartyName_Enter(object sender, EventArgs e)
        {
        }

        private void txtPartyName_Validating(object sender, CancelEventArgs e)
        {
            // Leaving the box while matches are shown sends focus into the list instead of to the
            // next control.
            if (pnlPartyList.Visible)
            {
                pnlPartyList.Focus();
            }
        }

        void fmLadgerBookDetails_Shown(object sender, EventArgs e)
        {
            // A focus call during Load can fail because the form is not yet visible, so it is
            // repeated once the form is shown.
            dtStdt.Focus ();
        }
    }

}
