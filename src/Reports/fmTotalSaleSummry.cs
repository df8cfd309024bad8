/*
 * Totals the BIL_TOT_AM of non-cancelled SBT bills of four wholesale and distribution bill types
 * within a date range. The totals are split by the CASH_CRDT flag and can be filtered by firm and
 * by party area, then shown as a single Cash / Credit / Total row in gridMain. The constructor
 * builds the header and an optional firm picker, hides the paper-size and export pop-ups, and
 * wires the report buttons. Load sets the start date and grid columns, and Show validates the
 * dates and runs the queries. Print and PDF copy the grid and dates into the shared objPrint
 * before it prints or saves.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GstBilling.DbClass;
using GstBilling.AppClass;
using GstBilling.Printing;
using System.ComponentModel.Design;
namespace GstBilling.Reports
{
    public partial class fmTotalSaleSummry : Form
    {
        public fmTotalSaleSummry()
        {
            InitializeComponent();
            // Attaches party-area suggestions to txtArea so the area filter used in fillDataFromDb
            // can be picked from known values.
            new clsAutoComplete().PartyArea(txtArea);

            ucHeader = new UserCustomControl.ucFormHeaderPanel();
            this.Controls.Add(ucHeader);

            ucHeader.LblTitle.Text = "Company Wise GP Summary";
            // The firm picker is only created when more than one firm row is loaded; otherwise
            // BNAME_ID is read at once and pnlFirmList stays null, which Load checks before
            // touching it.
            if (clsStaticMember.dtFirmMain.Rows.Count > 1)
            {
                pnlFirmList = new UserCustomControl.ucFirmSelectSingle();
                pnlFirmList.IsMultiFirm = true;
                // Centres the pop-up as (form size minus panel size) / 2; a 400-wide panel on a
                // form 1016 pixels wide lands at x = 308.
                pnlFirmList.Location = new Point((this.Width - pnlFirmList.Width) / 2, (this.Height - pnlFirmList.Height) / 2);
                this.Controls.Add(pnlFirmList);
                pnlFirmList.Show();
                pnlFirmList.BringToFront();
                // Until this handler runs, BNAME_ID keeps its default 0, which fillDataFromDb
                // treats as no firm filter.
                pnlFirmList.onItemSelect += pnlFirmList_onItemSelect;
            }
            else
            {
                BNAME_ID = clsStaticMember.getFirmIdSingleCompany();
                F_STTYPE = clsStaticMember.getFirmSttype(BNAME_ID);
                dtStdt.Focus();
            }

            // The paper-size pop-up stays hidden until Print is pressed; each of its buttons
            // passes its size (6, 8 or 12) to printBill.
            pnlPaperSize = new UcCommon.ucPaperSize();
            pnlPaperSize.Location = new Point((this.Width - pnlPaperSize.Width) / 2, (this.Height - pnlPaperSize.Height) / 2);
            this.Controls.Add(pnlPaperSize);
            pnlPaperSize.Hide();
            pnlPaperSize.Btn6Inch.Click += new EventHandler(Btn6Inch_Click);
            pnlPaperSize.Btn8Inch.Click += new EventHandler(Btn8Inch_Click);
            pnlPaperSize.Btn12Inch.Click += new EventHandler(Btn12Inch_Click);

            //Export
            pnlExport = new UcCommon.ucExport();
            pnlExport.IsNotExcel = true;
            pnlExport.Location = new Point((this.Width - pnlExport.Width) / 2, (this.Height - pnlExport.Height) / 2);
            this.Controls.Add(pnlExport);
            pnlExport.Hide();
            pnlExport.BtnExcel.Click += new EventHandler(BtnExcel_Click);
            pnlExport.BtnPdf.Click += new EventHandler(BtnPdf_Click);




            // The four buttons of the shared report panel are wired here; Print and Export only
            // open pop-ups, and the real work happens in the pop-up button handlers.
            pnlReportBtn.BtnShow.Click += new EventHandler(BtnShow_Click);
            pnlReportBtn.BtnClose.Click += new EventHandler(BtnClose_Click);
            pnlReportBtn.BtnPrint.Click += new EventHandler(BtnPrint_Click);
            pnlReportBtn.BtnExport.Click += new EventHandler(BtnExport_Click);
        }

        void BtnExport_Click(object sender, EventArgs e)
        {
            pnlExport.Show();
            pnlExport.BringToFront();
            pnlExport.BtnExcel.Focus();



        }
        /// <summary>
        /// PDF output always uses paper size 12. The file is written only when the dialog returns
        /// OK; on cancel, the export pop-up stays visible.
        /// </summary>
        void BtnPdf_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = clsFileFilter.PdfFile;
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                setDataToPrintClass(12);
                clsSaveFiles.savePdf(objPrint.genratePrn(), saveFileDialog.FileName);
                pnlExport.Hide();
                dtStdt.Focus();


            }

        }
        void BtnExcel_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Shows the paper-size choice and focuses the 6-inch button so the keyboard can confirm or
        /// move between sizes.
        /// </summary>
        void BtnPrint_Click(object sender, EventArgs e)
        {
            pnlPaperSize.Show();
            pnlPaperSize.BringToFront();
            pnlPaperSize.Btn6Inch.Focus();

        }

        void Btn12Inch_Click(object sender, EventArgs e)
        {
            pnlPaperSize.Hide();
            printBill(12);
            dtStdt.Focus();
        }

        void Btn8Inch_Click(object sender, EventArgs e)
        {
            pnlPaperSize.Hide();
            printBill(8);
            dtStdt.Focus();

        }
        void Btn6Inch_Click(object sender, EventArgs e)
        {
            pnlPaperSize.Hide();
            printBill(6);
            dtStdt.Focus();


        }

        /// <summary>
        /// Fills objPrint first because printToPrinter works from the values set in
        /// setDataToPrintClass.
        /// </summary>
        private void printBill(int paperSize)
        {
            setDataToPrintClass(paperSize);
            objPrint.printToPrinter();
        }
        /// <summary>
        /// Takes a snapshot of gridMain as it is now, so the output holds whatever the last Show
        /// produced. The dates are read again from the pickers at this moment, so press Show after
        /// changing the dates to keep the printed range and figures matching.
        /// </summary>
        void setDataToPrintClass(int paperSize)
        {

            objPrint.BNAME_ID = BNAME_ID;
            objPrint.PAPER_SIZE = paperSize;
            objPrint.dtData = clsDataTableWork.GetDataTableFromGrid(gridMain);
            objPrint.STDT = dtStdt.Value.Date;
            objPrint.ENDDT = dtEndDt.Value.Date;
        }
        void BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Only a start date strictly later than the end date is rejected, so a single-day range
        /// such as 05/04/2024 to 05/04/2024 is accepted.
        /// </summary>
        void BtnShow_Click(object sender, EventArgs e)
        {
            DateTime dt = dtStdt.Value;
            if (dt.Date > dtEndDt.Value.Date)
            {
                MessageBox.Show("Wrong Starting Date Selected. Starting Date Should Be Less Than Last Date.", "Wrong Entry", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            fillDataFromDb();
        }

        /// <summary>
        /// Appends the chosen firm name to the title. A BNAME_ID of 0 clears F_STTYPE, and
        /// fillDataFromDb then omits the firm condition so bills of every firm are summed. It
        /// re-enables the form that Load disabled while the picker was open.
        /// </summary>
        void pnlFirmList_onItemSelect(object sender, EventArgs e)
        {
            ucHeader.LblTitle.Text = ucHeader.LblTitle.Text + " (" + pnlFirmList.FIRM_NAME + ")";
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
        /// Called once from Load; calling it again would add columns with names that already exist.
        /// </summary>
        void gridColumn()
        {

            gridMain.Columns.Add("cash", "Cash");
            gridMain.Columns.Add("credit", "Credit");
            gridMain.Columns.Add("total", "Total");

            GridClass.clsGridDesign.GridDesignReportWithoudBorder(gridMain, true);
            gridMain.ReadOnly = true;
            gridMain.Columns["cash"].Width = 200;
            gridMain.Columns["credit"].Width = 200;
            gridMain.Columns["total"].Width = 200;

            gridMain.AllowUserToAddRows = false;
            gridMain.Columns["cash"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["credit"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["total"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }
        /// <summary>
        /// The start date comes from clsStaticMember.STDT and the columns are created before any
        /// fill. When the firm picker is showing, the whole form is disabled except the picker, so
        /// a firm must be chosen before the dates can be used.
        /// </summary>
        void fmPartyProductWiseProfitAnalysis_Load(object sender, EventArgs e)
        {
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

        /// <summary>
        /// Runs two scalar queries, the first summing rows with CASH_CRDT 'C' into cash and the
        /// second summing rows with 'R' into credit. Each query has four variants: a non-zero
        /// BNAME_ID adds the firm condition, and a non-blank area adds an AMS.A_AREA condition with
        /// single quotes doubled.
        /// </summary>
        void fillDataFromDb()
        {
            gridMain.Rows.Clear();


            decimal cash = 0;
            decimal credit = 0;
            string sql = "";

            if (BNAME_ID != 0)
            {
                if (txtArea.Text.Trim() == "")
                {

                    // Dates are placed in the SQL through the DateTime default string conversion
                    // at midnight, so BETWEEN covers both end dates in full only while F_DATE
                    // holds no time part.
                    sql = "SELECT SUM(SBT.BIL_TOT_AM) FROM SBT INNER JOIN AMS ON SBT.AMS_ID=AMS.ID WHERE SBT.M_ID='" + clsStaticMember.M_ID + "' AND SBT.BNAME_ID='" + BNAME_ID + "' AND SBT.CASH_CRDT='C' AND SBT.F_CANCEL='0' AND (SBT.F_BILLTYPE='" + clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_LOCAL + "' OR SBT.F_BILLTYPE='" + clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_IGST + "'  OR SBT.F_BILLTYPE='" + clsSbtEntryMember.F_BILLTYPE_DISTRIBUTION_LOCAL + "' OR SBT.F_BILLTYPE='" + clsSbtEntryMember.F_BILLTYPE_DISTRIBUTION_IGST + "') AND (SBT.F_DATE BETWEEN '" + dtStdt.Value.Date + "' AND '" + dtEndDt.Value.Date + "' )";

                }
                else
                {
                    sql = "SELECT SUM(SBT.BIL_TOT_AM) FROM SBT INNER JOIN AMS ON SBT.AMS_ID=AMS.ID WHERE SBT.M_ID='" + clsStaticMember.M_ID + "' AND SBT.BNAME_ID='" + BNAME_ID + "' AND SBT.CASH_CRDT='C' AND SBT.F_CANCEL='0' AND (SBT.F_BILLTYPE='" + clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_LOCAL + "' OR SBT.F_BILLTYPE='" + clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_IGST + "'  OR SBT.F_BILLTYPE='" + clsSbtEntryMember.F_BILLTYPE_DISTRIBUTION_LOCAL + "' OR SBT.F_BILLTYPE='" + clsSbtEntryMember.F_BILLTYPE_DISTRIBUTION_IGST + "') AND (SBT.F_DATE BETWEEN '" + dtStdt.Value.Date + "' AND '" + dtEndDt.Value.Date + "' ) AND (AMS.A_AREA='" + txtArea.Text.Replace("'", "''") + "')";

                }
                // The firm-filtered cash total; the else branch below runs the same query across
                // all firms.
                cash = clsQueryClass.ExecuteScalerDecimal(sql);
            }
            else
            {
                if (txtArea.Text.Trim() == "")
                {
                    sql = "SELECT SUM(SBT.BIL_TOT_AM) FROM SBT INNER JOIN AMS ON SBT.AMS_ID=AMS.ID WHERE SBT.M_ID='" + clsStaticMember.M_ID + "' AND SBT.CASH_CRDT='C' AND SBT.F_CANCEL='0' AND (SBT.F_BILLTYPE='" + clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_LOCAL + "' OR SBT.F_BILLTYPE='" + clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_IGST + "'  OR SBT.F_BILLTYPE='" + clsSbtEntryMember.F_BILLTYPE_DISTRIBUTION_LOCAL + "' OR SBT.F_BILLTYPE='" + clsSbtEntryMember.F_BILLTYPE_DISTRIBUTION_IGST + "') AND (SBT.F_DATE BETWEEN '" + dtStdt.Value.Date + "' AND '" + dtEndDt.Value.Date + "' )";
                }
                else
                {
                    sql = "SELECT SUM(SBT.BIL_TOT_AM) FROM SBT INNER JOIN AMS ON SBT.AMS_ID=AMS.ID WHERE SBT.M_ID='" + clsStaticMember.M_ID + "' AND SBT.CASH_CRDT='C' AND SBT.F_CANCEL='0' AND (SBT.F_BILLTYPE='" + clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_LOCAL + "' OR SBT.F_BILLTYPE='" + clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_IGST + "'  OR SBT.F_BILLTYPE='" + clsSbtEntryMember.F_BILLTYPE_DISTRIBUTION_LOCAL + "' OR SBT.F_BILLTYPE='" + clsSbtEntryMember.F_BILLTYPE_DISTRIBUTION_IGST + "') AND (SBT.F_DATE BETWEEN '" + dtStdt.Value.Date + "' AND '" + dtEndDt.Value.Date + "' ) AND (AMS.A_AREA='" + txtArea.Text.Replace("'", "''") + "')";

                }
                cash = clsQueryClass.ExecuteScalerDecimal(sql);
            }
            // Second pass with the same firm and area choices as the cash pass, but on CASH_CRDT
            // 'R'.
            if (BNAME_ID != 0)
            {
                if (txtArea.Text.Trim() == "")
                {

                    sql = "SELECT SUM(SBT.BIL_TOT_AM) FROM SBT INNER JOIN AMS ON SBT.AMS_ID=AMS.ID WHERE SBT.M_ID='" + clsStaticMember.M_ID + "' AND SBT.BNAME_ID='" + BNAME_ID + "' AND SBT.CASH_CRDT='R' AND SBT.F_CANCEL='0' AND (SBT.F_BILLTYPE='" + clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_LOCAL + "' OR SBT.F_BILLTYPE='" + clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_IGST + "'  OR SBT.F_BILLTYPE='" + clsSbtEntryMember.F_BILLTYPE_DISTRIBUTION_LOCAL + "' OR SBT.F_BILLTYPE='" + clsSbtEntryMember.F_BILLTYPE_DISTRIBUTION_IGST + "') AND (SBT.F_DATE BETWEEN '" + dtStdt.Value.Date + "' AND '" + dtEndDt.Value.Date + "' )";

                }
                else
                {
                    sql = "SELECT SUM(SBT.BIL_TOT_AM) FROM SBT INNER JOIN AMS ON SBT.AMS_ID=AMS.ID WHERE SBT.M_ID='" + clsStaticMember.M_ID + "' AND SBT.BNAME_ID='" + BNAME_ID + "' AND SBT.CASH_CRDT='R' AND SBT.F_CANCEL='0' AND (SBT.F_BILLTYPE='" + clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_LOCAL + "' OR SBT.F_BILLTYPE='" + clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_IGST + "'  OR SBT.F_BILLTYPE='" + clsSbtEntryMember.F_BILLTYPE_DISTRIBUTION_LOCAL + "' OR SBT.F_BILLTYPE='" + clsSbtEntryMember.F_BILLTYPE_DISTRIBUTION_IGST + "') AND (SBT.F_DATE BETWEEN '" + dtStdt.Value.Date + "' AND '" + dtEndDt.Value.Date + "' ) AND (AMS.A_AREA='" + txtArea.Text.Replace("'", "''") + "')";

                }
                credit = clsQueryClass.ExecuteScalerDecimal(sql);
            }
            else
            {
                if (txtArea.Text.Trim() == "")
                {
                    sql = "SELECT SUM(SBT.BIL_TOT_AM) FROM SBT INNER JOIN AMS ON SBT.AMS_ID=AMS.ID WHERE SBT.M_ID='" + clsStaticMember.M_ID + "' AND SBT.CASH_CRDT='R' AND SBT.F_CANCEL='0' AND (SBT.F_BILLTYPE='" + clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_LOCAL + "' OR SBT.F_BILLTYPE='" + clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_IGST + "'  OR SBT.F_BILLTYPE='" + clsSbtEntryMember.F_BILLTYPE_DISTRIBUTION_LOCAL + "' OR SBT.F_BILLTYPE='" + clsSbtEntryMember.F_BILLTYPE_DISTRIBUTION_IGST + "') AND (SBT.F_DATE BETWEEN '" + dtStdt.Value.Date + "' AND '" + dtEndDt.Value.Date + "' )";
                }
                else
                {
                    sql = "SELECT SUM(SBT.BIL_TOT_AM) FROM SBT INNER JOIN AMS ON SBT.AMS_ID=AMS.ID WHERE SBT.M_ID='" + clsStaticMember.M_ID + "' AND SBT.CASH_CRDT='R' AND SBT.F_CANCEL='0' AND (SBT.F_BILLTYPE='" + clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_LOCAL + "' OR SBT.F_BILLTYPE='" + clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_IGST + "'  OR SBT.F_BILLTYPE='" + clsSbtEntryMember.F_BILLTYPE_DISTRIBUTION_LOCAL + "' OR SBT.F_BILLTYPE='" + clsSbtEntryMember.F_BILLTYPE_DISTRIBUTION_IGST + "') AND (SBT.F_DATE BETWEEN '" + dtStdt.Value.Date + "' AND '" + dtEndDt.Value.Date + "' ) AND (AMS.A_AREA='" + txtArea.Text.Replace("'", "''") + "')";

                }
                credit = clsQueryClass.ExecuteScalerDecimal(sql);
            }


            // The grid is cleared again right before the single result row is added, so exactly
            // one row ever shows after a fill.
            gridMain.Rows.Clear();
            gridMain.Rows.Add();
            DataGridViewRow dr = gridMain.Rows[gridMain.Rows.Count - 1];
            dr.Cells["cash"].Value = cash.ToString("0.00");
            dr.Cells["credit"].Value = credit.ToString("0.00");
            // The total is computed here rather than queried: cash 1500.5 and credit 250 display
            // as 1500.50, 250.00 and 1750.50.
            dr.Cells["total"].Value = (cash + credit).ToString("0.00");


        }





        /// <summary>
        /// Focus is set again once the form is visible, because focus set during construction or
        /// Load may not stick before the form is shown.
        /// </summary>
        private void fmProductWiseSaleWithGP_Shown(object sender, EventArgs e)
        {
            dtStdt.Focus();
        }


        /// <summary>
        /// Escape on the first field closes the form, while Escape on the end date or area field
        /// steps back to the start date instead.
        /// </summary>
        void dtStdt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        void dtEndDt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                dtStdt.Focus();
            }
        }

        void txtArea_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                dtStdt.Focus();
            }
        }
    }
}
