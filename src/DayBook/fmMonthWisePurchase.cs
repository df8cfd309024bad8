/*
 * Builds a month-wise purchase total report. For each month in clsMonthList it runs a SUM query on
 * PIT rows dated on or after clsStaticMember.STDT, leaving out purchase returns and filtering by
 * M_ID, and optionally by firm and party. It fills gridMain with one row per month and then a
 * Total row. The constructor adds the header, an optional firm picker and the paper-size, export
 * and party-list panels. Firm selection or the single-company lookup sets BNAME_ID and F_STTYPE,
 * and party selection sets objAms.ID; Print and PDF both read back whatever the grid currently
 * shows.
 */
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.GridClass;
using GstBilling.UcCommon;
using GstBilling.UserCustomControl;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
namespace GstBilling.DayBook
{
    public partial class fmMonthWisePurchase : Form
    {
        public fmMonthWisePurchase()
        {
            InitializeComponent();
            pnlTitle = new ucFormHeaderPanel();
            this.Controls.Add(pnlTitle);
            pnlTitle.LblTitle.Text = "Month-Wise Purchase";
            // With more than one firm row the user must pick a firm first, and the Load handler
            // disables the rest of the form until pnlFirmList_onItemSelect enables it again.
            // Otherwise the single company's id and type are read directly.
            if (clsStaticMember.dtFirmMain.Rows.Count > 1)
            {
                this.pnlFirmList = new ucFirmSelectSingle();
                this.pnlFirmList.IsMultiFirm = true;
                // Centres the panel from the form size set by InitializeComponent; for example, a
                // 400-wide panel on the 1016-wide form gets x = (1016 - 400) / 2 = 308.
                this.pnlFirmList.Location = new Point((this.Width - this.pnlFirmList.Width) / 2, (this.Height - this.pnlFirmList.Height) / 2);
                this.Controls.Add(this.pnlFirmList);
                this.pnlFirmList.Show();
                this.pnlFirmList.BringToFront();
                this.pnlFirmList.onItemSelect += new EventHandler(this.pnlFirmList_onItemSelect);
            }
            else
            {
                BNAME_ID = clsStaticMember.getFirmIdSingleCompany();
                F_STTYPE = clsStaticMember.getFirmSttype(BNAME_ID);
            }

            this.pnlPaperSize = new ucPaperSize();
            this.pnlPaperSize.Location = new Point((this.Width - this.pnlPaperSize.Width) / 2, (this.Height - this.pnlPaperSize.Height) / 2);
            this.Controls.Add(this.pnlPaperSize);
            this.pnlPaperSize.Hide();
            this.pnlPaperSize.Btn6Inch.Click += new EventHandler(this.Btn6Inch_Click);
            this.pnlPaperSize.Btn8Inch.Click += new EventHandler(this.Btn8Inch_Click);
            this.pnlPaperSize.Btn12Inch.Click += new EventHandler(this.Btn12Inch_Click);

            this.pnlExport = new ucExport();
            this.pnlExport.IsNotExcel = true;
            this.pnlExport.Location = new Point((this.Width - this.pnlExport.Width) / 2, (this.Height - this.pnlExport.Height) / 2);
            this.Controls.Add(this.pnlExport);
            this.pnlExport.Hide();
            this.pnlExport.BtnExcel.Click += new EventHandler(this.BtnExcel_Click);
            this.pnlExport.BtnPdf.Click += new EventHandler(this.BtnPdf_Click);

            this.pnlPartyList = new ucPartyListSimple();
            this.pnlPartyList.Location = new Point((this.Width - this.pnlPartyList.Width) / 2, (this.Height - this.pnlPartyList.Height) / 2);
            this.Controls.Add(this.pnlPartyList);
            this.pnlPartyList.ctr = txtPartyName;
            this.pnlPartyList.Hide();
            this.pnlPartyList.onItemSelect += new EventHandler(this.pnlPartyList_onItemSelect);

            pnlReportBtn.BtnShow.Click += new EventHandler(this.BtnShow_Click);
            pnlReportBtn.BtnClose.Click += new EventHandler(this.BtnClose_Click);
            pnlReportBtn.BtnPrint.Click += new EventHandler(this.BtnPrint_Click);
            pnlReportBtn.BtnExport.Click += new EventHandler(this.BtnExport_Click);
        }
        #region Calss_Object
        #endregion
        #region pnlPartyList_onItemSelect
        private void pnlPartyList_onItemSelect(object sender, EventArgs e)
        {
            // Only the id is taken from the list's own AMS object, and the full record is then
            // reloaded. The resulting "name,address" text also keeps txtPartyName non-blank, which
            // getDataFromDb needs before it adds the AMS_ID filter.
            objAms.ID = pnlPartyList.objAms.ID;
            objAms.GetAMSDetailByID();
            txtPartyName.Text = objAms.A_NAME + ',' + objAms.A_ADR;
            pnlReportBtn.BtnShow.Focus();
        }

        #endregion
        #region PnlReportBtn
        private void BtnExport_Click(object sender, EventArgs e)
        {
            pnlExport.Show();
            pnlExport.BringToFront();
            pnlExport.BtnExcel.Focus();

        }
        /// <summary>
        /// PDF export always uses paper size 12 and builds from the grid's current rows. If the
        /// save dialog is cancelled, the export panel stays open.
        /// </summary>
        private void BtnPdf_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = clsFileFilter.PdfFile;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                setDataToPrintClass(12);
                clsSaveFiles.savePdf(objPrint.genratePrn(), dlg.FileName);
                pnlExport.Hide();
                txtPartyName.Focus();
            }
        }
        private void BtnExcel_Click(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Printing takes two steps: this shows the paper-size chooser, and one of its buttons then
        /// hides it and calls printBill with 6, 8 or 12.
        /// </summary>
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
            txtPartyName.Focus();
        }

        private void Btn8Inch_Click(object sender, EventArgs e)
        {
            pnlPaperSize.Hide();
            printBill(8);
            txtPartyName.Focus();
        }

        private void Btn6Inch_Click(object sender, EventArgs e)
        {
            pnlPaperSize.Hide();
            printBill(6);
            txtPartyName.Focus();
        }
        private void printBill(int paperSize)
        {
            setDataToPrintClass(paperSize);
            objPrint.printToPrinter();
        }
        /// <summary>
        /// Hands the print class the firm id, the paper size and a DataTable built from gridMain.
        /// After Show, the grid also holds the Total row, so the output matches what was last
        /// displayed.
        /// </summary>
        private void setDataToPrintClass(int paperSize)
        {
            objPrint.BNAME_ID = BNAME_ID;
            objPrint.PAPER_SIZE = paperSize;
            objPrint.dtData = clsDataTableWork.GetDataTableFromGrid(this.gridMain);
        }
        private void BtnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void BtnShow_Click(object sender, EventArgs e)
        {
            getDataFromDb();
        }
        #endregion
        #region pnlFirmList
        /// <summary>
        /// Each selection appends the firm name to the title. A BNAME_ID of 0 clears F_STTYPE and
        /// also stops getDataFromDb from adding a BNAME_ID condition, so all firms are summed.
        /// </summary>
        private void pnlFirmList_onItemSelect(object sender, EventArgs e)
        {
            pnlTitle.LblTitle.Text = pnlTitle.LblTitle.Text + " (" + pnlFirmList.FIRM_NAME + ")";
            this.F_STTYPE = pnlFirmList.F_STTYPE;
            this.BNAME_ID = pnlFirmList.BNAME_ID;
            if (BNAME_ID == 0) F_STTYPE = null;
            GstBilling.AppClass.GuiExtensionMethods.Enable(this, true);
            txtPartyName.Focus();
        }
        #endregion
        #region FormMethods

        #region FormCall
        /// <summary>
        /// Rebuilds the columns from scratch. The names "month" and "billAmt" are the keys that
        /// getDataFromDb, grandTotal and ColumnValue look up, so a rename must be made in all of
        /// them.
        /// </summary>
        private void gridCol()
        {
            gridMain.Rows.Clear();
            gridMain.Columns.Clear();
            gridMain.Columns.Add("month", "Month");
            gridMain.Columns.Add("billAmt", "Total Amount");

            gridMain.Columns["month"].Width = 220;
            gridMain.Columns["billAmt"].Width = 230;

            gridMain.Columns["billAmt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
          
            GridClass.clsGridDesign.GridDesign_Marg(gridMain, true, 17f, 14f);
             
            gridMain.ReadOnly = true;
        }
        #endregion

        #region getFromDb
        private void fmMonthlySale_Load(object sender, EventArgs e)
        {
            // Columns must exist before any Show click, because getDataFromDb writes cells by
            // column name.
            gridCol();

            if (pnlFirmList != null && pnlFirmList.Visible)
            {
                // firm selection is still open: keep only its panel enabled
                GstBilling.AppClass.GuiExtensionMethods.Enable(this, false);
                GstBilling.AppClass.GuiExtensionMethods.Enable(this.pnlFirmList, true);
            }
            else
                txtPartyName.Focus();
        }
        /// <summary>
        /// Runs one scalar query per month, for example twelve queries for a twelve-entry month
        /// list. Rows are grouped by MONTH(F_RECDT) alone, with only a lower date bound, so the
        /// same calendar month from different years lands in one row.
        /// </summary>
        private void getDataFromDb()
        {
            gridMain.Rows.Clear();
            StringBuilder sb = new StringBuilder();
            List<clsMonth> lstMonth = clsMonthList.getMonthList();
            int month = 0;
            DataGridViewRow dr;

            for (int a = 0; a < lstMonth.Count; a++)
            {
                month = lstMonth[a].NO;
                sb = new StringBuilder();
                sb.Append("SELECT SUM(INV_TOT_AM) AS INV_TOT_AM FROM PIT ");
                // The month list's NO value is compared with MONTH(F_RECDT), so NO is expected to
                // be a calendar month number from 1 to 12.
                sb.Append(" WHERE (F_RECDT>='" + clsStaticMember.STDT + "') AND (MONTH(F_RECDT)='" + month + "' ) AND F_BILLTYPE!='" + clsPitEntryMember.F_BILLTYPE_PURCHASE_RETRUN + "' ");
                sb.Append(" AND M_ID='" + clsStaticMember.M_ID + "'");
                if (BNAME_ID != 0)
                {
                    sb.Append(" AND BNAME_ID='" + BNAME_ID + "'");
                }
                // The party filter applies only when an id has been selected and the box is
                // non-blank. Clearing the text drops the filter even though objAms.ID stays set.
                if (objAms.ID != 0 && txtPartyName.Text.Trim() != "")
                {
                    sb.Append(" AND AMS_ID='" + objAms.ID + "'");
                }

                gridMain.Rows.Add();
                // Reads back the row just added, which is always the last one because
                // AllowUserToAddRows is false and no new-row placeholder sits at the end.
                dr = gridMain.Rows[gridMain.Rows.Count - 1];
                dr.Cells["month"].Value = lstMonth[a].NAME;
                dr.Cells["billAmt"].Value = DbClass.clsQueryClass.ExecuteScalerDecimal(sb.ToString());

            }
            gridMain.PerformLayout();
            // Must run after all month rows exist, because the total is taken from the billAmt
            // column as it stands at that moment.
            grandTotal();
            gridMain.Focus();
        }
        private void grandTotal()
        {
            gridMain.Rows.Add();

            DataGridViewRow dr = gridMain.Rows[gridMain.Rows.Count - 1];
            dr.DefaultCellStyle.BackColor = System.Drawing.Color.Aquamarine;

            dr.Cells["month"].Value = "Total";
        
            // ColumnValue runs after the Total row is added but before this row's amount is set,
            // so the row's own cell is still empty during the sum.
            dr.Cells["billAmt"].Value = clsGridCalculation.ColumnValue(gridMain, "billAmt");

        }
        #endregion
        #endregion
        #region generell event
        private void fmMonthlySale_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so Escape reaches this handler even while a child control has
            // focus. While the party list is open, the list's or the box's own Escape hides it.
            if (e.KeyCode == Keys.Escape)
            {
                if (!pnlPartyList.Visible)
                    Close();
            }

        }

        private void fmMonthlySale_Shown(object sender, EventArgs e)
        {
            txtPartyName.Focus();
        }

        /// <summary>
        /// Every non-blank edit refreshes the party list with creditor parties matching the typed
        /// text, and blanking the box hides the list.
        /// </summary>
        private void txtPartyName_TextChanged(object sender, EventArgs e)
        {
            if (txtPartyName.Text.Trim() != "")
                this.pnlPartyList.fillList(txtPartyName.Text, EntryStaticMember.PARTY_TYPE.ALL_CREDTOR);
            else
                pnlPartyList.Hide();
        }

        #endregion

        /// <summary>
        /// If the list is open, focus is moved into it instead of leaving for the next control; the
        /// event is not cancelled.
        /// </summary>
        private void txtPartyName_Validating(object sender, CancelEventArgs e)
        {
            if (pnlPartyList.Visible)
                pnlPartyList.Focus();
        }

        /// <summary>
        /// The form's preview handler runs first and sees the list still visible, so one Escape
        /// here hides only the list and does not close the form. The Down arrow moves into the
        /// list.
        /// </summary>
        private void txtPartyName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                pnlPartyList.Focus();
            }
            else if (e.KeyCode == Keys.Escape)
                pnlPartyList.Hide();


        }
    }
}
