/*
 * Shows RTGS entries between two dates as a grouped register, then prints or exports what the grid
 * holds. The constructor builds the overlay panels (firm picker, party and bank lookups, paper
 * size, export) and wires their buttons; Load adds the grid columns and, when several firms exist,
 * keeps the form disabled until a firm is picked. Show checks the date range, builds the query
 * from the chosen firm, party and bank, and hands the rows to fillGrid. fillGrid, chequeTotal and
 * dayTotal share two running totals to insert date headings, per-cheque subtotals and day totals.
 * Print, PDF and Excel output read rows back from the grid rather than querying again.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.Printing.DayBook;
using GstBilling.UcCommon;
using GstBilling.UserCustomControl;
using GstBilling.GridClass;
using GstBilling.CSV.DayBook;

namespace GstBilling.DayBook
{
    public partial class fmRtgsRegister : Form
    {
        /// <summary>
        /// Header strip added in code, not in the designer; its title gains the firm name once a
        /// firm is picked.
        /// </summary>
        private ucFormHeaderPanel pnlTitle;
        /// <summary>
        /// Created only when more than one firm exists, so it stays null for a single firm and Load
        /// checks it before use.
        /// </summary>
        private ucFirmSelectSingle pnlFirmList;
        private ucPartyListSimple pnlPartyList,pnlBankList;
        private ucPaperSize pnlPaperSize;
        private ucExport pnlExport;
        private char? F_STTYPE = null;
        /// <summary>
        /// Selected firm id; 0 means the query adds no firm filter.
        /// </summary>
        private int BNAME_ID = 0;
        /// <summary>
        /// Running totals shared by fillGrid, chequeTotal and dayTotal: chqAmtTotal covers the
        /// current cheque number, chqAmtDayTotal the current date. Each helper writes its total and
        /// resets it to zero, so both are zero again when fillGrid ends.
        /// </summary>
        private decimal chqAmtTotal = 0,chqAmtDayTotal = 0;

        /// <summary>
        /// Party and bank chosen from the lookups; their IDs feed the query filters and keep their
        /// last value even after the text box is cleared.
        /// </summary>
        AMS objAms = new AMS();
        AMS objBank = new AMS();
        /// <summary>
        /// Shared by date heading rows and Day Total rows so both stand out from detail rows.
        /// </summary>
        Font dateAndTotalFont = new Font("Verdana", 10.75f, FontStyle.Bold);

        public fmRtgsRegister()
        {
            InitializeComponent();
            pnlTitle = new ucFormHeaderPanel();
            this.Controls.Add(pnlTitle);
            pnlTitle.LblTitle.Text = "RTGS Register";

            // With several firms the picker overlays the form and the firm is set later in
            // pnlFirmList_onItemSelect; with one firm the id and type are filled at once.
            if (clsStaticMember.dtFirmMain.Rows.Count > 1)
            {
                pnlFirmList = new ucFirmSelectSingle();
                pnlFirmList.IsMultiFirm = true;
                pnlFirmList.Location = new Point((this.Width - pnlFirmList.Width) / 2, (this.Height - pnlFirmList.Height) / 2);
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

            pnlPartyList = new ucPartyListSimple();
            pnlPartyList.Location = new Point((this.Width - pnlPartyList.Width) / 2, (this.Height - pnlPartyList.Height) / 2);
            this.Controls.Add(pnlPartyList);
            // Ties the lookup to its text box; each lookup is hidden until typing in its box fills
            // it.
            pnlPartyList.ctr = txtPartyName;
            pnlPartyList.Hide();
            pnlPartyList.onItemSelect += new EventHandler(pnlPartyList_onItemSelect);

            pnlBankList = new ucPartyListSimple();
            pnlBankList.Location = new Point((this.Width - pnlBankList.Width) / 2, (this.Height - pnlBankList.Height) / 2);
            this.Controls.Add(pnlBankList);
            pnlBankList.ctr = txtBank;
            pnlBankList.Hide();
            pnlBankList.onItemSelect += new EventHandler(pnlBankList_onItemSelect);

            pnlPaperSize = new ucPaperSize();
            pnlPaperSize.Location = new Point((this.Width - pnlPaperSize.Width) / 2, (this.Height - pnlPaperSize.Height) / 2);
            this.Controls.Add(pnlPaperSize);
            pnlPaperSize.Hide();
            pnlPaperSize.Btn6Inch.Click += new EventHandler(Btn6Inch_Click);
            pnlPaperSize.Btn8Inch.Click += new EventHandler(Btn8Inch_Click);
            pnlPaperSize.Btn12Inch.Click += new EventHandler(Btn12Inch_Click);

            pnlExport = new ucExport();
            pnlExport.Location = new Point((this.Width - pnlExport.Width) / 2, (this.Height - pnlExport.Height) / 2);
            this.Controls.Add(pnlExport);
            pnlExport.Hide();
            pnlExport.BtnExcel.Click += new EventHandler(BtnExcel_Click);
            pnlExport.BtnPdf.Click += new EventHandler(BtnPdf_Click);

            pnlReportBtn.BtnShow.Click += new EventHandler(BtnShow_Click);
            pnlReportBtn.BtnClose.Click += new EventHandler(BtnClose_Click);
            pnlReportBtn.BtnPrint.Click += new EventHandler(BtnPrint_Click);
            pnlReportBtn.BtnExport.Click += new EventHandler(BtnExport_Click);
        }

        private void BtnExport_Click(object sender, EventArgs e)
        {
            pnlExport.Show();
            pnlExport.BringToFront();
            pnlExport.BtnExcel.Focus();
        }

        /// <summary>
        /// PDF output always uses the 12-inch layout, while printing lets the user choose 6, 8 or
        /// 12.
        /// </summary>
        private void BtnPdf_Click(object sender, EventArgs e)
        {
            SaveFileDialog sdlg = new SaveFileDialog();
            sdlg.Filter = clsFileFilter.PdfFile;

            if (sdlg.ShowDialog() == DialogResult.OK)
            {
                clsRtgsRegisterPrint objReport = new clsRtgsRegisterPrint();
                objReport.STDT = this.dtStdt.Value;
                objReport.ENDDT = this.dtEndDt.Value;
                objReport.BNAME_ID = BNAME_ID;
                objReport.PAPER_SIZE = 12;
                // Dates come from the pickers as they are now, but the rows and grand total come
                // from the grid as last filled, so changing a date without pressing Show mixes the
                // two.
                objReport.TOT_BALANCE = this.lblGrandTotal.Text;

                // The grid is converted back to a table, so the report receives heading, subtotal
                // and Day Total rows along with the hidden ctrl markers.
                objReport.dtData = clsDataTableWork.GetDataTableFromGrid(gridMain);
                clsSaveFiles.savePdf(objReport.genratePrn(), sdlg.FileName);
                pnlExport.Hide();
            }
        }

        private void BtnExcel_Click(object sender, EventArgs e)
        {
            SaveFileDialog sdlg = new SaveFileDialog();
            sdlg.Filter = clsFileFilter.ExcelFile;

            if (sdlg.ShowDialog() == DialogResult.OK)
            {
                clsRtgsRegisterCsv objReport = new clsRtgsRegisterCsv();
                objReport.STDT = this.dtStdt.Value;
                objReport.ENDDT = this.dtEndDt.Value;
                objReport.BNAME_ID = BNAME_ID;
                objReport.TOT_BALANCE = this.lblGrandTotal.Text;

                objReport.dtData = clsDataTableWork.GetDataTableFromGrid(gridMain);
                clsSaveFiles.saveExcel(objReport.genrateCsv(), sdlg.FileName);
                pnlExport.Hide();
                dtStdt.Focus();
            }
        }

        private void BtnPrint_Click(object sender, EventArgs e)
        {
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
        /// Shared by the three paper-size buttons; builds the same report object as the PDF export
        /// but sends it to the printer with the given size.
        /// </summary>
        private void printBill(int paperSize)
        {
            clsRtgsRegisterPrint objReport = new clsRtgsRegisterPrint();
            objReport.STDT = this.dtStdt.Value;
            objReport.ENDDT = this.dtEndDt.Value;
            objReport.BNAME_ID = BNAME_ID;
            objReport.PAPER_SIZE = paperSize;
            objReport.TOT_BALANCE = this.lblGrandTotal.Text;

            objReport.dtData = clsDataTableWork.GetDataTableFromGrid(gridMain);
            objReport.printToPrinter();
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void BtnShow_Click(object sender, EventArgs e)
        {
            // Only the date parts are compared, so a single-day range (start equal to end) is
            // allowed.
            if (this.dtEndDt.Value.Date < this.dtStdt.Value.Date)
            {
                this.ShowMessage("Please Fill Valid Date.");
                dtEndDt.Focus();
                return;
            }
            getDataFromDb();
        }

        /// <summary>
        /// Appends the firm name to the title and re-enables the form that Load disabled while the
        /// picker was up. A firm id of 0 also clears the firm type.
        /// </summary>
        private void pnlFirmList_onItemSelect(object sender, EventArgs e)
        {
            pnlTitle.LblTitle.Text = pnlTitle.LblTitle.Text + " (" + pnlFirmList.FIRM_NAME + ")";
            F_STTYPE = pnlFirmList.F_STTYPE;
            BNAME_ID = pnlFirmList.BNAME_ID;

            if (BNAME_ID == 0)
            {
                F_STTYPE = null;
            }

            this.Enable(true);
            dtStdt.Focus();
        }

        /// <summary>
        /// Loads the full account record for the picked id and writes "name,address" into the box;
        /// the query later filters on objAms.ID only while this box is not empty.
        /// </summary>
        private void pnlPartyList_onItemSelect(object sender, EventArgs e)
        {
            objAms.ID = pnlPartyList.objAms.ID;
            objAms.GetAMSDetailByID();

            txtPartyName.Text = objAms.A_NAME + "," + objAms.A_ADR;
        }

        private void pnlBankList_onItemSelect(object sender, EventArgs e)
        {
            objBank.ID = pnlBankList.objAms.ID;
            objBank.GetAMSDetailByID();

            txtBank.Text = objBank.A_NAME + "," + objBank.A_ADR;
        }

        /// <summary>
        /// The hidden ctrl column marks special rows: "date" for headings, "chqtot" for the row
        /// carrying a cheque subtotal, "daytot" for day totals; plain detail rows leave it empty.
        /// Columns are added, not replaced, so this must run once per form.
        /// </summary>
        private void gridColumn()
        {
            gridMain.Columns.Add("pname", "Party Name/Address");
            gridMain.Columns.Add("chqNo", "Ref. No.");
            gridMain.Columns.Add("billNo", "Bill No.");
            gridMain.Columns.Add("pdAmt", "Paid Amt.");
            gridMain.Columns.Add("chqAmt", "RTGS Amt.");
            gridMain.Columns.Add("ctrl", "ctrl");

            clsGridDesign.GridDesignReportWithoudBorder_LowFont(gridMain, false);

            gridMain.ReadOnly = true;

            gridMain.Columns["pname"].Width = 440;
            gridMain.Columns["chqNo"].Width = 180;
            gridMain.Columns["billNo"].Width = 120;
            gridMain.Columns["pdAmt"].Width = 110;
            gridMain.Columns["chqAmt"].Width = 130;
            gridMain.Columns["ctrl"].Visible = false;

            gridMain.Columns["pdAmt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["chqAmt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }

        private void fmChequeRealisationRegister_Load(object sender, EventArgs e)
        {
            // Only the start date gets a default; the end date keeps the picker's own value.
            dtStdt.Value = clsStaticMember.STDT;
            gridColumn();

            if (pnlFirmList != null && pnlFirmList.Visible)
            {
                this.Enable(false);
                pnlFirmList.Enable(true);
            }
            else
            {
                dtStdt.Focus();
            }
        }

        private void txtPartyName_TextChanged(object sender, EventArgs e)
        {
            if (txtPartyName.Text.Trim() != "")
            {
                // The party lookup lists debtor accounts, while the bank lookup below lists
                // general accounts.
                pnlPartyList.fillList(txtPartyName.Text, GstBilling.EntryStaticMember.PARTY_TYPE.ALL_DEBTOR);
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
                pnlPartyList.Focus();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                pnlPartyList.Hide();
            }
        }

        private void txtBank_TextChanged(object sender, EventArgs e)
        {
            if (txtBank.Text.Trim() != "")
            {
                pnlBankList.fillList(txtBank.Text, GstBilling.EntryStaticMember.PARTY_TYPE.ALL_GENRAL);
            }
            else
            {
                pnlBankList.Hide();
            }
        }

        private void txtBank_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                pnlBankList.Focus();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                pnlBankList.Hide();
            }
        }

        private void getDataFromDb()
        {
            StringBuilder strbuild = new StringBuilder();

            strbuild.Append("SELECT " +
                            "CONVERT(VARCHAR(10),CHQ.DATE,103) AS [DATE]," +
                            "(AMS.A_NAME+', '+AMS.A_ADR) AS ADR, " +
                            "CHQ.F_CHQNO, " +
                            "SBT.BILL_NO, " +
                            "CHQ.AMOUNT,CHQ.F_CONTROL,SBT.AMS_ID " +
                            "FROM CHQ " +
                            "INNER JOIN  SBT ON CHQ.SBT_ID = SBT.ID " +
                            "INNER JOIN AMS ON SBT.AMS_ID = AMS.ID ");

            strbuild.Append(" WHERE ");
            // Filters on CHQ.F_BDATE, while the displayed date and the grouping in fillGrid use
            // CHQ.DATE converted with style 103 (dd/mm/yyyy).
            strbuild.Append(" CHQ.F_BDATE BETWEEN '" + dtStdt.Value.Date + "' AND '" + dtEndDt.Value.Date + "'");
            strbuild.Append(" AND CHQ.M_ID='" + clsStaticMember.M_ID + "'");

            if (BNAME_ID != 0)
            {
                strbuild.Append(" AND CHQ.BNAME_ID='" + BNAME_ID + "'");
            }

            // A party filter needs both a picked ID and text in the box, so clearing the box drops
            // the filter.
            if (objAms.ID != 0 && !string.IsNullOrEmpty(txtPartyName.Text))
            {
                strbuild.Append(" AND SBT.AMS_ID='" + objAms.ID + "'");
            }

            if (objBank.ID != 0 && !string.IsNullOrEmpty(txtBank.Text))
            {
                strbuild.Append(" AND CHQ.F_BCODE='" + objBank.ID + "'");
            }

            // Ordering by date then cheque number is what fillGrid relies on: it starts a new
            // group whenever either value differs from the previous row.
            strbuild.Append(" AND CHQ.ENTRY='" + GstBilling.EntryExupStaticMember.clsChqEntryMember.RTGS_ENTRY + "' ORDER BY CHQ.DATE,CHQ.F_CHQNO");

            DataTable dt = clsQueryClass.getDataTable(strbuild.ToString());

            // When no rows are found, the grid and grand total are cleared.
            if (dt.Rows.Count > 0)
            {
                fillGrid(dt);
            }
            else
            {
                gridMain.Rows.Clear();
                this.lblGrandTotal.Text = 0m.ToString("0.00");
                this.ShowMessage("No Record Found.");
            }
        }

        /// <summary>
        /// Example: rows 01/04 ref A 100, A 50, B 30, then 02/04 ref C 20. Heading 01/04; A 100 and
        /// 50 take chqAmtTotal to 150, which is written on the 50 row when B starts; B 30 gets its
        /// 30 when the date changes, then a Day Total of 180 follows; heading 02/04, C 20 with
        /// subtotal 20 and Day Total 20 from the final calls. Grand total 200.
        /// </summary>
        private void fillGrid(DataTable dt)
        {
            gridMain.Rows.Clear();

            DataRow dr;
            DataGridViewRow row;
         
            string dateCell = "";
            string chqCell = "";
            int amsId = 0;

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dr = dt.Rows[i];

                if (dr["DATE"].ToString() != dateCell)
                {
                    // chequeTotal must run before dayTotal: it writes onto the last grid row,
                    // which would otherwise be the new Day Total row.
                    chequeTotal();
                    dayTotal();

                    gridMain.Rows.Add();
                    row = gridMain.Rows[gridMain.Rows.Count - 1];
                    row.Cells["pname"].Value = dr["DATE"];
                    dateCell = dr["DATE"].ToString();

                    row.DefaultCellStyle.BackColor = Color.FromArgb(232, 255, 245);
                    row.DefaultCellStyle.Font = dateAndTotalFont;
                    // Resetting the party id forces the party name onto the first detail row of
                    // each day, even if the previous day ended with the same party.
                    amsId = 0;

                    row.Cells["ctrl"].Value = "date";
                }

                if (dr["F_CHQNO"].ToString() != chqCell)
                {
                    chequeTotal();
                    chqCell = dr["F_CHQNO"].ToString();
                }

                gridMain.Rows.Add();
                row = gridMain.Rows[gridMain.Rows.Count - 1];

                // The party name is written only when the party differs from the row above, so
                // consecutive rows for one party show it once.
                if (amsId != Convert.ToInt32(dr["AMS_ID"]))
                {
                    row.Cells["pname"].Value = dr["ADR"];
                    amsId = Convert.ToInt32(dr["AMS_ID"]);
                }
                row.Cells["chqNo"].Value = dr["F_CHQNO"];
                row.Cells["billNo"].Value = dr["BILL_NO"];
                row.Cells["pdAmt"].Value = dr["AMOUNT"];

                // Both running totals take the same amount; chequeTotal and dayTotal decide when
                // each is written and zeroed.
                chqAmtDayTotal = chqAmtDayTotal + Convert.ToDecimal(row.Cells["pdAmt"].Value);
                chqAmtTotal = chqAmtTotal + Convert.ToDecimal(row.Cells["pdAmt"].Value);
            }
            // Flushes the last cheque and day, which no later date change would trigger.
            chequeTotal();
            dayTotal();

            gridMain.PerformLayout();

            // The grand total is summed from the query result's AMOUNT column, not from the grid
            // cells.
            this.lblGrandTotal.Text = clsDataTableWork.getSumOfColumnValue(dt, "AMOUNT").ToString("0.00");
        }

        /// <summary>
        /// Adds a Day Total row after the current last row; a day summing to exactly zero gets no
        /// total row and its total stays zero.
        /// </summary>
        private void dayTotal()
        {
            if (chqAmtDayTotal != 0)
            {
                gridMain.Rows.Add();
                DataGridViewRow row = gridMain.Rows[gridMain.Rows.Count - 1];

                row.DefaultCellStyle.BackColor = Color.FromArgb(232, 255, 245);
                row.DefaultCellStyle.Font = dateAndTotalFont;

                row.Cells["pdAmt"].Value = "Day Total";
                row.Cells["chqAmt"].Value = chqAmtDayTotal;

                chqAmtDayTotal = 0;
                row.Cells["ctrl"].Value = "daytot";
            }
        }

        /// <summary>
        /// Puts the cheque subtotal on the existing last row (the final detail row of that cheque)
        /// instead of adding a row. A total of zero writes nothing, so that row keeps an empty ctrl
        /// marker.
        /// </summary>
        private void chequeTotal()
        {
            if (chqAmtTotal != 0)
            {
                DataGridViewRow row = gridMain.Rows[gridMain.Rows.Count - 1];

                row.Cells["chqAmt"].Value = chqAmtTotal;

                chqAmtTotal = 0;
                row.Cells["ctrl"].Value = "chqtot";
            }
        }

        private void fmChequeRealisationRegister_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so this runs before the text box's own handler: the first Escape
            // sees the open lookup and leaves the form open, then the text box hides the lookup; a
            // second Escape closes the form.
            if (e.KeyCode == Keys.Escape && !pnlBankList.Visible && !pnlPartyList.Visible)
            {
                this.Close();
            }
        }

        private void txtPartyName_Validating(object sender, CancelEventArgs e)
        {
            // While matches are showing, leaving the box moves focus into the list so the user can
            // pick an entry.
            if (pnlPartyList.Visible)
            {
                pnlPartyList.Focus();
            }
        }

        private void txtBank_Validating(object sender, CancelEventArgs e)
        {
            if (pnlBankList.Visible)
            {
                pnlBankList.Focus();
            }
        }

        private void fmChequeRealisationRegister_Shown(object sender, EventArgs e)
        {
            dtStdt.Focus();
        }
    }
}
