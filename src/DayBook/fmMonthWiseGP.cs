/*
 * Builds a per-month report of summed bill totals (BIL_TOT_AM) and F_TNETP from the SBT table,
 * with F_TNETP shown as a percentage of the bill total and a Total row at the end. Before any
 * query runs, the constructor fixes the firm: from a picker overlay when several firms exist, or
 * directly when there is one. The party box drives a lookup overlay whose pick sets objAms.ID,
 * which then filters the queries. Show rebuilds the grid one query per month. Print and PDF copy
 * whatever the grid holds at that moment into objPrint, so Show must run first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using GstBilling.DbClass;
using GstBilling.AppClass;
using GstBilling.Printing.Reports;

namespace GstBilling.DayBook
{
    public partial class fmMonthWiseGP : Form
    {
        /// <summary>
        /// Holds the party picked from the lookup list. Its ID stays set after a pick and is used
        /// as a filter only while the party box is non-blank.
        /// </summary>
        AMS objAms = new AMS();
        UserCustomControl.ucFormHeaderPanel pnlTitle;
        UserCustomControl.ucFirmSelectSingle pnlFirmList;
        UcCommon.ucPaperSize pnlPaperSize;
        UcCommon.ucExport pnlExport;
        UserCustomControl.ucPartyListSimple pnlPartyList;

        clsMonthWiseGpPrint objPrint = new clsMonthWiseGpPrint();
        clsMonthWiseGpExt objExt = new clsMonthWiseGpExt();
        Char? F_STTYPE = null;
        /// <summary>
        /// Zero means no firm filter in the query. It stays zero until a firm is chosen when the
        /// picker is shown.
        /// </summary>
        int BNAME_ID = 0;
        public fmMonthWiseGP()
        {
            InitializeComponent();
            pnlTitle = new UserCustomControl.ucFormHeaderPanel();
            this.Controls.Add(pnlTitle);
            pnlTitle.LblTitle.Text = "Month-Wise GP";

            // With more than one firm row, the form waits for a pick from the overlay, and Load
            // disables the rest of the form until then. With a single firm, the id and type are
            // fixed here.
            if (clsStaticMember.dtFirmMain.Rows.Count > 1)
            {
                pnlFirmList = new UserCustomControl.ucFirmSelectSingle();
                pnlFirmList.IsMultiFirm = true;
                // Centres the overlay on the borderless form. For example, a form width of 1016
                // and a panel width of 400 give x = (1016 - 400) / 2 = 308.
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

            //#PAPER SIZE PANEL
            pnlPaperSize = new UcCommon.ucPaperSize();
            pnlPaperSize.Location = new System.Drawing.Point((this.Width - pnlPaperSize.Width) / 2, (this.Height - pnlPaperSize.Height) / 2);
            this.Controls.Add(pnlPaperSize);
            pnlPaperSize.Hide();
            pnlPaperSize.Btn6Inch.Click += new EventHandler(Btn6Inch_Click);
            pnlPaperSize.Btn8Inch.Click += new EventHandler(Btn8Inch_Click);
            pnlPaperSize.Btn12Inch.Click += new EventHandler(Btn12Inch_Click);


            //#EXPORT PANEL
            pnlExport = new UcCommon.ucExport();
            pnlExport.IsNotExcel = true;
            pnlExport.Location = new System.Drawing.Point((this.Width - pnlExport.Width) / 2, (this.Height - pnlExport.Height) / 2);
            this.Controls.Add(pnlExport);
            pnlExport.Hide();
            pnlExport.BtnExcel.Click += new EventHandler(BtnExcel_Click);
            pnlExport.BtnPdf.Click += new EventHandler(BtnPdf_Click);

            //#PARTY NAME
            pnlPartyList = new UserCustomControl.ucPartyListSimple();
            pnlPartyList.Location = new System.Drawing.Point((this.Width - pnlPartyList.Width) / 2, (this.Height - pnlPartyList.Height) / 2);
            this.Controls.Add(pnlPartyList);
            pnlPartyList.ctr = txtPartyName;
            pnlPartyList.Hide();
            pnlPartyList.onItemSelect += new EventHandler(pnlPartyList_onItemSelect);


            //#BUTTON EVENT
            pnlReportBtn.BtnShow.Click += new EventHandler(BtnShow_Click);
            pnlReportBtn.BtnClose.Click += new EventHandler(BtnClose_Click);
            pnlReportBtn.BtnPrint.Click += new EventHandler(BtnPrint_Click);
            pnlReportBtn.BtnExport.Click += new EventHandler(BtnExport_Click);


        }

        /// <summary>
        /// Reloads the full party record for the chosen ID and shows it as "name,address" in the
        /// box. Setting the text raises TextChanged again.
        /// </summary>
        void pnlPartyList_onItemSelect(object sender, EventArgs e)
        {
            objAms.ID = pnlPartyList.objAms.ID;
            objAms.GetAMSDetailByID();
            txtPartyName.Text = objAms.A_NAME + "," + objAms.A_ADR;
            txtPartyName.Focus();
        }
        void BtnExport_Click(object sender, EventArgs e)
        {
            pnlExport.Show();
            pnlExport.BringToFront();
            pnlExport.BtnExcel.Focus();
        }

        /// <summary>
        /// The PDF always uses the 12 layout and is written only when the dialog returns OK.
        /// Cancelling leaves the export panel open.
        /// </summary>
        void BtnPdf_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Filter = clsFileFilter.PdfFile;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                setDataToPrintClass(12);
                clsSaveFiles.savePdf(objPrint.genratePrn(), saveFileDialog1.FileName);
                pnlExport.Hide();
                txtPartyName.Focus();
            }
        }

        void BtnExcel_Click(object sender, EventArgs e)
        {
        }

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
            txtPartyName.Focus();
        }
        void Btn8Inch_Click(object sender, EventArgs e)
        {
            pnlPaperSize.Hide();
            printBill(8);
            txtPartyName.Focus();
        }

        void Btn6Inch_Click(object sender, EventArgs e)
        {
            pnlPaperSize.Hide();
            printBill(6);
            txtPartyName.Focus();
        }

        /// <summary>
        /// Prints the grid as currently shown, with the Total row included, at the paper size
        /// chosen on the overlay: 6, 8 or 12.
        /// </summary>
        void printBill(int paperSize)
        {
            setDataToPrintClass(paperSize);
            objPrint.printToPrinter();
        }

        /// <summary>
        /// Takes a snapshot of the grid at call time. Running Show again later does not update an
        /// earlier snapshot.
        /// </summary>
        void setDataToPrintClass(int paperSize)
        {
            objPrint.BNAME_ID = BNAME_ID;
            objPrint.PAPER_SIZE = paperSize;
            objPrint.dtData = clsDataTableWork.GetDataTableFromGrid(gridMain);
        }

        void BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        void BtnShow_Click(object sender, EventArgs e)
        {
            getDataFromDb();
        }

        /// <summary>
        /// A firm id of 0 clears the type as well, and the queries then add no firm condition. The
        /// call re-enables the form that Load disabled.
        /// </summary>
        void pnlFirmList_onItemSelect(object sender, EventArgs e)
        {
            pnlTitle.LblTitle.Text = pnlTitle.LblTitle.Text + " (" + pnlFirmList.FIRM_NAME + ")";
            F_STTYPE = pnlFirmList.F_STTYPE;
            BNAME_ID = pnlFirmList.BNAME_ID;
            if (BNAME_ID == 0)
            {
                F_STTYPE = null;
            }
            this.Enable(true);
            cmbSaleType.Focus();
        }



        /// <summary>
        /// Selects the first type, "Sale", and builds the grid columns before any data loads. If
        /// the firm picker is still visible, only the picker stays enabled.
        /// </summary>
        private void fmMonthlySale_Load(object sender, EventArgs e)
        {
            cmbSaleType.SelectedIndex = 0;
            objExt.gridCol(gridMain);

            if (pnlFirmList != null && pnlFirmList.Visible)
            {
                this.Enable(false);
                pnlFirmList.Enable(true);
            }
            else
            {
                txtPartyName.Focus();
            }
        }



        private void cmbLocalExup_SelectedIndexChanged(object sender, EventArgs e)
        {
            objExt.gridCol(gridMain);
        }




        /// <summary>
        /// Runs one query per entry of the month list, in list order, and reuses a single
        /// StringBuilder. The Total row is appended only after every month row exists.
        /// </summary>
        private void getDataFromDb()
        {
            gridMain.Rows.Clear();
            StringBuilder stb = new StringBuilder();

            List<clsMonth> Monthlist = clsMonthList.getMonthList();
            int monthNo = 0;
            for (int i = 0; i < Monthlist.Count; i++)
            {
                monthNo = Monthlist[i].NO;
                stb.Append("SELECT SUM(BIL_TOT_AM) AS BIL_TOT_AM,SUM(F_TNETP) AS F_TNETP FROM SBT ");
                stb.Append(" WHERE ");
                // The combo is a drop-down list holding only "Sale" and "Outward", so one
                // bill-type group is appended. Each later AND therefore follows a predicate.
                if (cmbSaleType.SelectedIndex == 0)
                {
                    stb.Append(" (SBT.F_BILLTYPE='" + clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_LOCAL + "' OR SBT.F_BILLTYPE='" + clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_IGST + "')");
                }
                if (cmbSaleType.SelectedIndex == 1)
                {
                    stb.Append(" (SBT.F_BILLTYPE='" + clsSbtEntryMember.F_BILLTYPE_OUTWARD_SERVICES_LOCAL + "' OR " + " SBT.F_BILLTYPE='" + clsSbtEntryMember.F_BILLTYPE_OUTWARD_SERVICES_IGST + "') ");
                }
                stb.Append(" AND SBT.M_ID='" + clsStaticMember.M_ID + "'");

                if (BNAME_ID != 0)
                {
                    stb.Append(" AND SBT.BNAME_ID='" + BNAME_ID + "'");
                }
                // Both conditions are needed. Clearing the box drops the party filter even though
                // objAms.ID keeps the last pick.
                if (objAms.ID != 0 && txtPartyName.Text.Trim() != "")
                {
                    stb.Append(" AND SBT.AMS_ID='" + objAms.ID + "'");
                }
                // Only the month number is compared and no year condition is added. Bills of that
                // month number from any year that pass the other filters are summed together.
                stb.Append(" AND SBT.F_CANCEL=0 AND MONTH(F_DATE)='" + monthNo + "' ");

                DataTable dt = DbClass.clsQueryClass.getDataTable(stb.ToString());
                // A SUM without GROUP BY returns one row even when no bill matches, with NULL
                // sums. Such a month still gets a grid row with empty amounts.
                if (dt.Rows.Count > 0)
                {
                    fillGrid(dt, Monthlist[i].NAME);
                }
                // Resets the builder so the next month's query does not start with this one's
                // text.
                stb.Length = 0;
            }
            gridMain.PerformLayout();
            grandTotal();
        }

        /// <summary>
        /// Fills a new last row from the single aggregate row. NULL sums are displayed as they are
        /// but count as 0 for the percentage. When the bill total is 0, gpPer stays empty. For
        /// example, a bill total of 2000 and F_TNETP of 300 give 300 * 100 / 2000 = 15, shown as
        /// "15.0000". Equal amounts are shown as "100.00" instead.
        /// </summary>
        void fillGrid(DataTable dt, string monthName)
        {
            DataRow row = dt.Rows[0];
            gridMain.Rows.Add();
            DataGridViewRow rowGrid = gridMain.Rows[gridMain.Rows.Count - 1];
            rowGrid.Cells["month"].Value = monthName;
            rowGrid.Cells["billAmt"].Value = row["BIL_TOT_AM"];
            rowGrid.Cells["gpAmt"].Value = row["F_TNETP"];
            Decimal GpAmt = row["F_TNETP"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_TNETP"]);
            Decimal BilAmt = row["BIL_TOT_AM"] == DBNull.Value ? 0 : Convert.ToDecimal(row["BIL_TOT_AM"]);
            if (BilAmt != 0)
            {
                if ((BilAmt - GpAmt) == 0)
                {
                    rowGrid.Cells["gpPer"].Value = "100.00";
                }
                else
                {
                    rowGrid.Cells["gpPer"].Value = ((GpAmt * 100) / BilAmt).ToString("0.0000");
                }
            }
        }

        /// <summary>
        /// Appends an aquamarine Total row. Its amounts come from clsGridCalculation.ColumnValue
        /// over the grid, and its percentage follows the same rules as fillGrid.
        /// </summary>
        void grandTotal()
        {
            gridMain.Rows.Add();
            DataGridViewRow rowGrid = gridMain.Rows[gridMain.Rows.Count - 1];
            rowGrid.DefaultCellStyle.BackColor = Color.Aquamarine;
            rowGrid.Cells["month"].Value = "Total";
            rowGrid.Cells["billAmt"].Value = GstBilling.GridClass.clsGridCalculation.ColumnValue(gridMain, "billAmt");
            rowGrid.Cells["gpAmt"].Value = GstBilling.GridClass.clsGridCalculation.ColumnValue(gridMain, "gpAmt");
            Decimal gpAmt = GstBilling.GridClass.clsGridCalculation.ColumnValue(gridMain, "gpAmt");
            Decimal BilAmt = GstBilling.GridClass.clsGridCalculation.ColumnValue(gridMain, "billAmt");

            if (BilAmt != 0)
            {
                if ((BilAmt - gpAmt) == 0)
                {
                    rowGrid.Cells["gpPer"].Value = "100.00";
                }
                else
                {
                    rowGrid.Cells["gpPer"].Value = ((gpAmt * 100) / BilAmt).ToString("0.0000");
                }
            }
        }



        /// <summary>
        /// Escape closes the form only while the party list is hidden.
        /// </summary>
        private void fmMonthlySale_KeyDown(object sender, KeyEventArgs e)
        {
            // While the party list is open, the list's or the box's own Escape hides it.
            if (e.KeyCode == Keys.Escape)
            {
                if (!pnlPartyList.Visible)
                    this.Close();
            }
        }

        private void fmMonthlySale_Shown(object sender, EventArgs e)
        {
            txtPartyName.Focus();
        }

        /// <summary>
        /// Down moves focus into the party list for keyboard selection, and Escape hides the list.
        /// </summary>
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

        /// <summary>
        /// Each non-blank edit refills the list, limited to the all-debtor party type, with the
        /// current text. A blank box hides the list.
        /// </summary>
        private void txtPartyName_TextChanged(object sender, EventArgs e)
        {
            if (txtPartyName.Text.Trim() != "")
                pnlPartyList.fillList(txtPartyName.Text, EntryStaticMember.PARTY_TYPE.ALL_DEBTOR);
            else
                pnlPartyList.Hide();
        }

        /// <summary>
        /// While the list is showing, leaving the box sends focus into the list, so a pick can be
        /// made before moving on.
        /// </summary>
        private void txtPartyName_Validating(object sender, CancelEventArgs e)
        {
            if (pnlPartyList.Visible)
            {
                pnlPartyList.Focus();
            }
        }

    }
}
