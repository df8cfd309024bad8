/*
 * Builds a monthly stock position report: choosing a month sets three dates, and Show runs
 * fillGrid, which loads opening, receipt and issue tables from the database objects into three
 * calculation objects. It then walks the product list, sets each product ID on all three, and
 * turns the quantities they return into opening, receipt, issue and closing cells. Print and
 * export read the grid back through getGridData and pass it, with dtEndDate, to the print or CSV
 * classes. With more than one firm, the form stays disabled until the firm panel raises
 * onItemSelect. The wait, paper-size and export panels start hidden and are shown on demand.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GstBilling.UserCustomControl;
using GstBilling.AppClass;
using GstBilling.Calculations;
using GstBilling.UcCommon;
using GstBilling.UcDisplay;
using GstBilling.Printing.Inventory;
using GstBilling.CSV.Inventory;
using GstBilling.GridClass;
using GstBilling.EntryStaticMember;
using GstBilling.EntryExupStaticMember;
namespace GstBilling.Inventory
{
    public partial class fmUptoDateStockPositionMonthly : Form
    {
        private ucWaitPanel pnlWait;
        private ucFormHeaderPanel ucHeader;
        private ucFirmSelectSingle pnlFirmList;
        private ucPaperSize pnlPaperSize;
        private ucExport pnlExport;


        //Object Calculation..
        clsStockStatementOpeingExt objOpeingExt = new clsStockStatementOpeingExt();
        clsStockStatementReciptExt objReciptExt = new clsStockStatementReciptExt();
        clsStockStatementIssueExt objIssueExt = new clsStockStatementIssueExt();



        //Database Object Declaration..
        DbClass.DPT objDpt = new DbClass.DPT();
        DbClass.RPT objRpt = new DbClass.RPT();
        DbClass.SPT objSpt = new DbClass.SPT();
        DbClass.PPT objPpt = new DbClass.PPT();
        DbClass.PMS objPms = new DbClass.PMS();


        /// <summary>
        /// Firm state type; null when no firm is chosen or the chosen firm ID is 0.
        /// </summary>
        private char? F_STTYPE = null;
        private int BNAME_ID;
        /// <summary>
        /// All three dates are set only in cmbMonthly_SelectedIndexChanged, so they stay default
        /// until a month has been chosen.
        /// </summary>
        private DateTime dtEndDate, dtStDate, dtOpeningLastDate;

        public fmUptoDateStockPositionMonthly()
        {
            InitializeComponent();
            // Attaches company-name autocomplete to the company filter box.
            new clsAutoComplete().ProductCompany(txtCompany);
            ucHeader = new ucFormHeaderPanel();
            this.Controls.Add(ucHeader);
            ucHeader.LblTitle.Text = "Upto Monthly Stock Position";
            // With more than one firm row, a picker panel is shown and Load disables the rest of
            // the form until pnlFirmList_onItemSelect supplies the firm.
            if (clsStaticMember.dtFirmMain.Rows.Count > 1)
            {
                pnlFirmList = new ucFirmSelectSingle();
                pnlFirmList.IsMultiFirm = true;
                // Centers the panel on the form, e.g. a 300-wide panel on a 1016-wide form gets x
                // = (1016 - 300) / 2 = 358; the other overlay panels below use the same formula.
                pnlFirmList.Location = new Point((this.Width - pnlFirmList.Width) / 2, (this.Height - pnlFirmList.Height) / 2);
                this.Controls.Add(pnlFirmList);
                pnlFirmList.Show();
                pnlFirmList.BringToFront();
                pnlFirmList.onItemSelect += new EventHandler(pnlFirmList_onItemSelect);
            }
            else
            {
                // With a single firm, the firm ID and state type are known at once, so no picker
                // is needed.
                BNAME_ID = clsStaticMember.getFirmIdSingleCompany();
                F_STTYPE = clsStaticMember.getFirmSttype(BNAME_ID);
                cmbMonthly.Focus();
            }
            pnlWait = new ucWaitPanel();
            pnlWait.Location = new Point((this.Width - pnlWait.Width) / 2, (this.Height - pnlWait.Height) / 2);
            this.Controls.Add(pnlWait);
            pnlWait.Hide();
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
            // The report button panel's four buttons are wired here rather than in the designer.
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
        private void BtnPdf_Click(object sender, EventArgs e)
        {
            // Closes the export panel only after a file is chosen; on Cancel the panel stays open.
            SaveFileDialog savefile = new SaveFileDialog();
            savefile.Filter = "PDF File (.PDF)|*.PDF";
            if (savefile.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                clsUptoDateStockPositionPrint objPrint = new clsUptoDateStockPositionPrint();
                objPrint.COMPANY = txtCompany.Text;
                objPrint.BNAME_ID = BNAME_ID;
                // PDF output always uses the 12 paper size, unlike printing, where the user picks
                // it.
                objPrint.PAPER_SIZE = 12;
                objPrint.STDT = dtEndDate;
                objPrint.dtData = getGridData();
                clsSaveFiles.savePdf(objPrint.genratePrn(), savefile.FileName);
                pnlExport.Hide();
                cmbMonthly.Focus();
            }
        }
        private void BtnExcel_Click(object sender, EventArgs e)
        {
            SaveFileDialog savefile = new SaveFileDialog();
            savefile.Filter = "Excel File (.xlsx)|*.xlsx";
            if (savefile.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                clsUptoDateStockPositionCsv objCsv = new clsUptoDateStockPositionCsv();
                objCsv.COMPANY = txtCompany.Text;
                objCsv.BNAME_ID = BNAME_ID;
                objCsv.STDT = dtEndDate;
                objCsv.dtData = getGridData();
                // The CSV class output is written with saveExcel to the .xlsx path the user chose.
                clsSaveFiles.saveExcel(objCsv.genrateCsv(), savefile.FileName);
                pnlExport.Hide();
                cmbMonthly.Focus();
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
            // Each paper-size button hides the panel, prints with its size, and returns focus to
            // the month box.
            printBill(12);
            cmbMonthly.Focus();
        }
        private void Btn8Inch_Click(object sender, EventArgs e)
        {
            pnlPaperSize.Hide();
            printBill(8);
            cmbMonthly.Focus();
        }
        private void Btn6Inch_Click(object sender, EventArgs e)
        {
            pnlPaperSize.Hide();
            printBill(6);
            cmbMonthly.Focus();
        }
        private void BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void BtnShow_Click(object sender, EventArgs e)
        {
            fillGrid();
        }

        void pnlFirmList_onItemSelect(object sender, EventArgs e)
        {
            // Adds the firm name to the header title; each selection appends again, so the text
            // grows if the event fires more than once.
            ucHeader.LblTitle.Text += " (" + pnlFirmList.FIRM_NAME + ")";
            F_STTYPE = pnlFirmList.F_STTYPE;
            BNAME_ID = pnlFirmList.BNAME_ID;
            // A firm ID of 0 clears F_STTYPE, so fillGrid then passes null to objOpeingExt and the
            // default char from GetValueOrDefault to objPpt.
            if (BNAME_ID == 0)
            {
                F_STTYPE = null;
            }
            // Re-enables the form that Load disabled while the picker was showing.
            this.Enable(true);
            cmbMonthly.Focus();
        }

        private void printBill(int paperSize)
        {
            clsUptoDateStockPositionPrint objPrint = new clsUptoDateStockPositionPrint();
            DataTable dtWork = new DataTable();
            // Prints the rows shown in the grid, not fresh data, so it matches whatever the last
            // Show produced.
            dtWork = getGridData();
            objPrint.STDT = dtEndDate;
            objPrint.COMPANY = txtCompany.Text;
            objPrint.BNAME_ID = BNAME_ID;
            objPrint.PAPER_SIZE = paperSize;
            objPrint.dtData = dtWork;
            objPrint.printToPrinter();

        }

        /// <summary>
        /// The grid's rows with the columns the print and CSV classes read, as the up to date
        /// stock position gives them: op is the opening plus the receipt, sale the issue, and
        /// brk is 0 (the breakage is already off the receipt here).
        /// </summary>
        private DataTable getGridData()
        {
            DataTable dt = clsDataTableWork.GetDataTableFromGrid(gridMain);
            // Expression column that copies each row's issue value, so sale always equals issue.
            dt.Columns.Add("sale", typeof(string), "issue");
            dt.Columns.Add("brk", typeof(string), "'0.0'");
            foreach (DataRow dr in dt.Rows)
            {
                // Folds receipts into opening, e.g. op "5.0" and rec "3.0" become op "8.0"; the
                // values are parsed from the grid text and written back with one decimal.
                dr["op"] = (Convert.ToDecimal(dr["op"]) + Convert.ToDecimal(dr["rec"])).ToString("0.0");
            }
            return dt;
        }
        internal void gridColumn(DataGridView gridMain)
        {
           
            // The names op, rec, issue and close are used as lookup keys by fillGrid and
            // getGridData, so renaming a column breaks both.
            gridMain.Columns.Add("sl", "SL.");
            gridMain.Columns.Add("pname", "Product Name"); 
            gridMain.Columns.Add("pack", "Packing");
            gridMain.Columns.Add("op", "Opeing");
            gridMain.Columns.Add("rec", "Receipt");
            gridMain.Columns.Add("issue", "Issue");
            gridMain.Columns.Add("close", "Closing");
            clsGridDesign.GridDesignReportWithoudBorder(gridMain, true);
            gridMain.ReadOnly = true;
            gridMain.Columns["sl"].Width =80;
            gridMain.Columns["pname"].Width = 350;
            gridMain.Columns["pack"].Width = 130;
            gridMain.Columns["op"].Width = 100;
            gridMain.Columns["rec"].Width = 110;
            gridMain.Columns["issue"].Width = 110;
            gridMain.Columns["close"].Width = 110;

            gridMain.Columns["op"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["rec"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["issue"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["close"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            // fillGrid stores preformatted strings, and a Format string has no effect on string
            // values, so these formats apply only if numbers are stored.
            gridMain.Columns["op"].DefaultCellStyle.Format = "0.0";
            gridMain.Columns["rec"].DefaultCellStyle.Format = "0.0";
            gridMain.Columns["issue"].DefaultCellStyle.Format = "0.0";
            gridMain.Columns["close"].DefaultCellStyle.Format = "0.0";
        }

        private void fmUptoDateStockPosition_Load(object sender, EventArgs e)
        {
            // Setting SelectedIndex runs cmbMonthly_SelectedIndexChanged when the index actually
            // changes, and that handler is what sets the report dates.
            new clsDate().fillMonthListToComboBox(cmbMonthly);
            cmbMonthly.SelectedIndex = 0;
            cmbType.SelectedIndex = 0;
            // Columns are added at load, before any fillGrid run needs them.
            gridColumn(gridMain);
            if (pnlFirmList != null)
            {
                // While the firm picker is open, only the picker stays enabled, so no report can
                // run before a firm is set.
                if (pnlFirmList.Visible)
                {
                    this.Enable(false);
                    pnlFirmList.Enable(true);
                    return;
                }
                else
                {
                    cmbMonthly.Focus();
                }
            }
            else
            {
                cmbMonthly.Focus();
            }

            
        }

        private void fillGrid()
        {
           
            //Opeing Details...
            objOpeingExt.BNAME_ID = BNAME_ID;
            objOpeingExt.F_STTYPE = F_STTYPE;
            // Opening tables are read up to dtOpeningLastDate, the day before the month starts.
            objPpt.F_RECDT = dtOpeningLastDate.Date;
            objOpeingExt.dtPpt = objPpt.getAllPQNT_ByRecDt();

            //Receipt Details..
            objPpt.F_STTYPE = F_STTYPE.GetValueOrDefault();
            // objPpt is reused: the same F_RECDT now becomes the start of the month range, with
            // ENDDT as its end.
            objPpt.F_RECDT = dtStDate.Date;
            objPpt.ENDDT = dtEndDate.Date;
            objPpt.F_NORMAL = clsPptEntryMember.F_NORMAL_REPLACEMENT;
            objReciptExt.dtPptPqntDeal = objPpt.getAllPQNT_DEAL_BetweenRecDt();
            objSpt.M_ID = clsStaticMember.M_ID;
            objSpt.F_WHATTODO = clsSptEntryMember.F_WHATTODO_REPLACEMENT;
            // objSpt is first set to the opening date for the four opening queries, then moved to
            // the month range at 477–478; the two groups must stay in this order.
            objSpt.F_DATE = dtOpeningLastDate.Date;
            objOpeingExt.dtSptSqntReplacemnt = objSpt.getAllSQNT_Repacement_ByDate();
            objOpeingExt.dtSptFqntReplacemnt = objSpt.getAllFQNT_Repacement_ByDate();
            objOpeingExt.dtSptSqntNormal = objSpt.getAllSQNT_NormalFree_ByDate();
            objOpeingExt.dtSptFqntNormal = objSpt.getAllFQNT_NormalFree_ByDate();
            objSpt.F_DATE = dtStDate.Date;
            objSpt.ENDDT = dtEndDate.Date;
            objSpt.BNAME_ID_SBT = BNAME_ID;
            objSpt.F_WHATTODO = clsSptEntryMember.F_WHATTODO_REPLACEMENT;
            objReciptExt.dtSptSqntDeal = objSpt.getAllFQNT_DEAL_BetweenDateReplacemnt();

            //Issue Details...
            objIssueExt.dtSptQntDeal = objSpt.getAllFQNT_DEAL_BetweenDateNormalFree();
            objIssueExt.dtSptDealOnly = objSpt.getAll_DEAL_BetweenDateNormalFree();
            objRpt.M_ID = clsStaticMember.M_ID;
            // objRpt is queried first with the opening date and then with the month range; F_ENTRY
            // is not reset, so it still applies to the range query.
            objRpt.F_DATE = dtOpeningLastDate.Date;
            objRpt.F_ENTRY = clsRptEntryMember.F_ENTRY_SELF_BREAKAGE;
            objOpeingExt.dtRpt = objRpt.getAllSQNT_ByDate();
            objRpt.F_DATE = dtStDate.Date;
            objRpt.ENDDT = dtEndDate.Date;
            objRpt.BNAME_ID = BNAME_ID;
            objIssueExt.dtRptQntDeal = objRpt.getAllSQNT_FQNT_BetweenDate();

            objDpt.M_ID = clsStaticMember.M_ID;
            // objDpt follows the same pattern: opening quantities up to the opening date, then the
            // month range for the issue side.
            objDpt.F_DATE = dtOpeningLastDate;
            objOpeingExt.dtDpt = objDpt.getAllPQNT_ByDate();
            objDpt.F_DATE = dtStDate.Date;
            objDpt.ENDDT = dtEndDate.Date;
            objDpt.BNAME_ID = BNAME_ID;
            objIssueExt.dtDptQntDeal = objDpt.getAllPQNT_DEAL_BetweenDate();




            // Clears earlier results so each Show rebuilds the grid from scratch.
            gridMain.Rows.Clear();
            DataTable dt = new DataTable();
            // An empty company box lists every product; otherwise the list is filtered by F_MFD
            // set to the typed text.
            if (string.IsNullOrEmpty(txtCompany.Text))
            {
                dt = objPms.getProductListAll();
            }
            else
            {
                objPms.F_MFD = txtCompany.Text;
                dt = objPms.getProductListAll_By_Compnay();
            }
            if (dt.Rows.Count > 0)
            {
                pnlWait.Show();
                pnlWait.BringToFront();
                // Refresh paints the wait panel now, because the loop below runs on the UI thread
                // and blocks painting until it ends.
                pnlWait.Refresh();
                decimal opeingQty = 0, issueQty = 0, issueDealQty=0, balQty=0, recQty=0, 
                    recQtyOnlyDeal = 0, recReturnQty=0, issueOnlyReturnQty=0;
                foreach (DataRow dr in dt.Rows)
                {
                    // The same product ID goes to all three calculation objects, so their tables
                    // are filtered to one product for each call.
                    objOpeingExt.PMS_ID = Convert.ToInt32(dr["ID"]);
                    objReciptExt.PMS_ID = Convert.ToInt32(dr["ID"]);
                    objIssueExt.PMS_ID = Convert.ToInt32(dr["ID"]);
                    

                    // Opening quantity for this product from the opening-date tables set at the
                    // start of fillGrid.
                    opeingQty = objOpeingExt.getOpeingQnt(1);

                    List<clsDealQnatity> lsQnt = objReciptExt.getPptAndPptFreeQnt();
                    // Each call returns a list whose first element carries the plain quantity
                    // (qnt) and the deal quantity (dealQnt).
                    recQty = recQty + (lsQnt[0].qnt);
                    recQtyOnlyDeal = recQtyOnlyDeal + lsQnt[0].dealQnt;
                    lsQnt = objReciptExt.getSptFreeReturnQnt();
                    // Both the plain and the deal parts of these returns count as receipts.
                    recReturnQty = recReturnQty + (lsQnt[0].qnt);
                    recReturnQty = recReturnQty + (lsQnt[0].dealQnt);

                    lsQnt = objIssueExt.getSptWithDealQnt();
                    issueQty = issueQty + (lsQnt[0].qnt);
                    issueDealQty = issueDealQty + (lsQnt[0].dealQnt);
                    lsQnt = objIssueExt.getRptWithDealQnt();
                    // Quantities from objRpt are taken off recQty, while their deal part is added
                    // to the receipt deal total.
                    recQty = recQty - (lsQnt[0].qnt);
                    recQtyOnlyDeal = recQtyOnlyDeal + lsQnt[0].dealQnt;
                    lsQnt = objIssueExt.getDptWithDealQnt();
                    // Quantities from objDpt go to the issue side, but their deal part goes to the
                    // receipt side.
                    issueOnlyReturnQty = issueOnlyReturnQty + lsQnt[0].qnt;
                    recQtyOnlyDeal = recQtyOnlyDeal + lsQnt[0].dealQnt;
                    issueDealQty = issueDealQty + objIssueExt.getSptDeal();
                    // Closing = receipts and opening minus issues, e.g. opening 10, recQty 5, deal
                    // 1, returns 0, issue 4, issue deal 1, issue returns 2 gives 16 - 7 = 9.
                    balQty = (opeingQty + recQty + recQtyOnlyDeal +recReturnQty ) - (issueQty + issueDealQty +issueOnlyReturnQty);

                    // Type filter: index 0 (Balance Product) keeps only positive balances, index 1
                    // (Zero) keeps only zero balances, and any other index (All Product) keeps
                    // every row.
                    if (cmbType.SelectedIndex==0 && balQty<=0)
                    {
                        continue;
                    }
                    else if(cmbType.SelectedIndex==1 && (balQty>0 || balQty<0))
                    {
                        continue;
                    }
                    gridMain.Rows.Add();
                    DataGridViewRow row = gridMain.Rows[gridMain.Rows.Count - 1];
                    // Rows.Count is read after the add, so serial numbers run 1, 2, 3 over the
                    // rows shown, not over the whole product list.
                    row.Cells["sl"].Value = gridMain.Rows.Count;
                    row.Cells["pname"].Value = dr["P_NAME"];
                    row.Cells["pack"].Value = dr["P_PACKING"];
                    row.Cells["op"].Value = opeingQty.ToString("0.0");
                    // The receipt cell sums the three receipt totals and the issue cell the three
                    // issue totals, so close = op + rec - issue for each shown row.
                    row.Cells["rec"].Value = (recQty + recQtyOnlyDeal+recReturnQty).ToString("0.0");
                    row.Cells["issue"].Value = (issueQty + issueDealQty + issueOnlyReturnQty).ToString("0.0");
                    row.Cells["close"].Value = balQty.ToString("0.0");
                    opeingQty = 0;
                    issueQty = 0; issueDealQty = 0; balQty = 0;  recQty = 0; 
                    recQtyOnlyDeal = 0; recReturnQty = 0; issueOnlyReturnQty = 0;
                   
                }
                pnlWait.Hide();
            }
            else
            {
                // No products match the company filter, so the grid stays empty after the clear
                // above.
                this.ShowMessage("No Record Found.");
            }
            
        }

        private void fmUptoDateStockPosition_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so the form sees Escape first. It hides an open export panel, else
            // an open paper-size panel, and closes the form only when neither is showing.
            if (e.KeyCode == Keys.Escape)
            {
                if (pnlExport.Visible)
                {
                    pnlExport.Hide();
                    cmbMonthly.Focus();
                    return;
                }
                if (pnlPaperSize.Visible)
                {
                    pnlPaperSize.Hide();
                    cmbMonthly.Focus();
                    return;
                }
                this.Close();
            }

           
        }

        private void fmUptoDateStockPosition_Shown(object sender, EventArgs e)
        {
            // Focus is set again once the form is visible, because Focus calls made before then
            // may not take effect.
            cmbMonthly.Focus();
        }

        private void cmbMonthly_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The month's end date comes from the chosen month name and the assessment year; the
            // start is day 1 of that month.
            dtEndDate = clsDate.getMaxDateOfMonth(cmbMonthly.SelectedItem.ToString(), clsStaticMember.ASSESMENT_YEAR);
            dtStDate = new DateTime(dtEndDate.Year, dtEndDate.Month, 1);
            // Subtracting the month's own length from its last day gives the last day of the month
            // before, e.g. a 30-day month ending on day 30 steps back 30 days to the previous
            // month's final day.
            dtOpeningLastDate = (dtEndDate.AddDays(-DateTime.DaysInMonth(dtEndDate.Year, dtEndDate.Month)));
        }
    }
}
