/*
 * Lists stock batches that still have positive computed stock on or before a chosen last date and
 * have no SPT row dated after that date, grouped under supplier header rows, with optional filters
 * for firm, supplier and company. The constructor adds the overlay panels (title, optional firm
 * picker, party list, paper size, export, wait) and wires their buttons. Load then adds the grid
 * columns that fillGrid writes into by name. Show runs fillGrid, which queries PPT rows joined to
 * AMS and looks up each row's latest SPT date in memory. Print and PDF export copy the filter
 * values and grid contents into the shared print object through setValueToPrintClass.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using GstBilling.CustomControl;
using GstBilling.DbClass;
using GstBilling.AppClass;

namespace GstBilling.Inventory
{
    public partial class fmListOfNonSalalbleProd : Form
    {
        public fmListOfNonSalalbleProd()
        {
            // InitializeComponent must run first, because the code below uses the designer's
            // controls (dtLast, txtPartyName, txtMfd, pnlReportBtn) and this.Width and this.Height
            // to centre the panels.
            InitializeComponent();
            #region FormTitle
            pnlTitle = new GstBilling.UserCustomControl.ucFormHeaderPanel();
            this.Controls.Add(pnlTitle);
            pnlTitle.LblTitle.Text = "List Of Non-Saleable Product";
            #endregion FormTitle

            #region Firm List Panel
            // With more than one firm row, a picker is laid over the form and BNAME_ID stays 0
            // until an item is chosen. With one firm, the ID and F_STTYPE are taken directly, so
            // fillGrid filters by that firm from the start.
            if (clsStaticMember.dtFirmMain.Rows.Count > 1)
            {
                pnlFirmList = new GstBilling.UserCustomControl.ucFirmSelectSingle();
                pnlFirmList.IsMultiFirm = true;
                // Centres the panel on the form, e.g. a 400-wide panel on the 1016-wide borderless
                // form gets X = (1016 - 400) / 2 = 308.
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
                dtLast.Focus();
            }
            #endregion Firm List Panel

            #region Party List
            pnlPartyList = new GstBilling.UserCustomControl.ucPartyListSimple();
            pnlPartyList.Location = new System.Drawing.Point((this.Width - pnlPartyList.Width) / 2, (this.Height - pnlPartyList.Height) / 2);
            this.Controls.Add(pnlPartyList);
            // ctr ties the list to txtPartyName, and the list stays hidden until
            // txtParty_TextChanged fills it.
            pnlPartyList.ctr = txtPartyName;
            pnlPartyList.Hide();
            pnlPartyList.onItemSelect += new EventHandler(pnlPartyList_onItemSelect);
            #endregion Party List

            #region Paper size of print
            pnlPaperSize = new GstBilling.UcCommon.ucPaperSize();
            pnlPaperSize.Location = new System.Drawing.Point((this.Width - pnlPaperSize.Width) / 2, (this.Height - pnlPaperSize.Height) / 2);
            this.Controls.Add(pnlPaperSize);
            pnlPaperSize.Hide();
            pnlPaperSize.Btn6Inch.Click += new System.EventHandler(this.Btn6Inch_Click);
            pnlPaperSize.Btn8Inch.Click += new System.EventHandler(this.Btn8Inch_Click);
            pnlPaperSize.Btn12Inch.Click += new System.EventHandler(this.Btn12Inch_Click);
            #endregion Paper size of print

            #region Export
            pnlExport = new GstBilling.UcCommon.ucExport();
            pnlExport.IsNotExcel = true;
            pnlExport.Location = new System.Drawing.Point((this.Width - pnlExport.Width) / 2, (this.Height - pnlExport.Height) / 2);
            this.Controls.Add(pnlExport);
            pnlExport.Hide();
            pnlExport.BtnPdf.Click += new System.EventHandler(this.BtnPdf_Click);
            pnlExport.BtnExcel.Click += new System.EventHandler(this.BtnExcel_Click);
            #endregion

            #region Wait Panel
            pnlWait = new GstBilling.UcDisplay.ucWaitPanel();
            pnlWait.Location = new System.Drawing.Point((this.Width - pnlWait.Width) / 2, (this.Height - pnlWait.Height) / 2);
            this.Controls.Add(pnlWait);
            pnlWait.Hide();
            #endregion Wait Panel
            pnlReportBtn.BtnShow.Click += new System.EventHandler(this.BtnShow_Click);
            pnlReportBtn.BtnClose.Click += new System.EventHandler(this.BtnClose_Click);
            pnlReportBtn.BtnPrint.Click += new System.EventHandler(this.BtnPrint_Click);
            pnlReportBtn.BtnExport.Click += new System.EventHandler(this.BtnExport_Click);


            // Attaches company-name autocompletion to txtMfd; whatever text ends up there is
            // matched exactly against F_MFD in fillGrid.
            clsAutoComplete objAtoCmp = new clsAutoComplete();
            objAtoCmp.ProductCompany(txtMfd);
        }
        private void BtnExcel_Click(object sender, EventArgs e)
        {
            if (gridMain.Rows.Count > 0)
            {
                SaveFileDialog SFD = new SaveFileDialog();
                SFD.Filter = "Excel File (.xlsx)|*.xlsx";
                SFD.ShowDialog();
            }
        }
        private void BtnExport_Click(object sender, EventArgs e)
        {
            pnlExport.Show();
            pnlExport.BringToFront();
            pnlExport.BtnExcel.Focus();
        }
        private void BtnPdf_Click(object sender, EventArgs e)
        {
            SaveFileDialog svD = new SaveFileDialog();
            svD.Filter = "PDF File (.PDF)|*.PDF";
            if (svD.ShowDialog() == DialogResult.OK)
            {
                // PDF output always passes 12 as the paper size, the same value as the 12 inch
                // print button.
                setValueToPrintClass(12);
                clsSaveFiles.savePdf(objPrint.genratePrn(), svD.FileName);
                // The export panel closes only when a file name was chosen; cancelling the dialog
                // leaves it open.
                pnlExport.Hide();
                txtMfd.Focus();
            }
        }

        private void BtnPrint_Click(object sender, System.EventArgs e)
        {
            // The chosen paper size button hides this panel and calls printBill with 6, 8 or 12.
            pnlPaperSize.Show();
            pnlPaperSize.BringToFront();
            pnlPaperSize.Btn6Inch.Focus();
        }        

        private void Btn12Inch_Click(object sender, EventArgs e)
        {
            pnlPaperSize.Hide();
            printBill(12);
            txtMfd.Focus();
        }

        private void Btn8Inch_Click(object sender, EventArgs e)
        {
            pnlPaperSize.Hide();
            printBill(8);
            txtMfd.Focus();
        }

        private void Btn6Inch_Click(object sender, EventArgs e)
        {
            pnlPaperSize.Hide();
            printBill(6);
            txtMfd.Focus();
        }
        private void printBill(int paperSize)
        {
            setValueToPrintClass(paperSize);
            objPrint.printToPrinter();             
        }
        /// <summary>
        /// Filter values are read from the controls at print time, while the rows and total come
        /// from the last fillGrid run. Before Show has been pressed, the grid is empty and the
        /// total is the designer's 0.00.
        /// </summary>
        private void setValueToPrintClass(int paperSize)
        {
            objPrint.ENDDT = dtLast.Value;
            objPrint.COMPANY = txtMfd.Text;
            objPrint.BNAME_ID = BNAME_ID;
            objPrint.PAPER_SIZE = paperSize;
            objPrint.TOTAL_VAL = lblTotalAmt.Text;
            objPrint.dtData = clsDataTableWork.GetDataTableFromGrid(gridMain);
        }
        private void BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void BtnShow_Click(object sender, EventArgs e)
        {
            fillGrid();
        }
        private void pnlFirmList_onItemSelect(object sender, EventArgs e)
        {
            // Each firm choice appends the firm name to the title text.
            pnlTitle.LblTitle.Text = pnlTitle.LblTitle.Text + " (" + pnlFirmList.FIRM_NAME + ")";
            F_STTYPE = pnlFirmList.F_STTYPE;
            BNAME_ID = pnlFirmList.BNAME_ID;
            // A BNAME_ID of 0 clears F_STTYPE, and fillGrid then leaves out the F_STTYPE filter
            // entirely.
            if (BNAME_ID == 0)
            {
                F_STTYPE = null;
            }
            GuiExtensionMethods.Enable(this, true);
            dtLast.Focus();
        }
        private void pnlPartyList_onItemSelect(object sender, EventArgs e)
        {
            // The chosen ID is kept in the form's objAms. fillGrid filters AMS_ID by it as long as
            // txtPartyName is not empty.
            objAms.ID = pnlPartyList.objAms.ID;
            objAms.GetAMSDetailByID();
            txtPartyName.Text = objAms.A_NAME + "," + objAms.A_ADR;
            pnlReportBtn.BtnShow.Focus();
        }
        /// <summary>
        /// Defines the seven columns fillGrid addresses by name. recsto is hidden and only carries
        /// each row's F_RECSTO.
        /// </summary>
        private void gridColumn()
        {
            gridMain.Columns.Add("pname", "Product Name");
            gridMain.Columns.Add("pck", "Packing");
            gridMain.Columns.Add("lstSold", "Last Sold");
            gridMain.Columns.Add("purDate", "Pur-Date");
            gridMain.Columns.Add("stock", "CL-Stock");
            gridMain.Columns.Add("value", "Value");

            gridMain.Columns.Add("recsto", "recsto");
            GridClass.clsGridDesign.GridDesignReportWithoudBorder_LowFont(gridMain, false);
            gridMain.DefaultCellStyle.BackColor = Color.WhiteSmoke;
            gridMain.ReadOnly = true;
            gridMain.Columns["pname"].Width = 480;
            gridMain.Columns["pck"].Width = 80;            
            gridMain.Columns["lstSold"].Width = 130;
            gridMain.Columns["purDate"].Width = 110;
            gridMain.Columns["stock"].Width = 90;
            gridMain.Columns["recsto"].Visible = false;
            // The format 0.0## shows one to three decimals, e.g. 5 displays as 5.0 and 2.12345 as
            // 2.123.
            gridMain.Columns["stock"].DefaultCellStyle.Format = "0.0##";
            gridMain.Columns["value"].DefaultCellStyle.Format = "0.0##";
            gridMain.Columns["stock"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["value"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }

        private void fillGrid()
        {
            // The wait panel is brought up and the form repainted before the synchronous query, so
            // the panel is drawn while the UI thread is blocked.
            pnlWait.Show();
            pnlWait.BringToFront();
            this.Refresh();
            gridMain.Rows.Clear();
            StringBuilder SbQuery = new StringBuilder();
            // STK is P_QNT - F_QNT13 + F_BQNT13 (e.g. 100 - 70 + 5 = 35), and VALUE is STK times
            // F_QNT (35 x 12.5 = 437.5). F_DATE is converted with style 103 into dd/mm/yyyy text.
            SbQuery.Append("SELECT (AMS.A_NAME+', '+AMS.A_ADR) AS ADR,PPT.F_RECSTO, PPT.P_NAME, PPT.P_PACKING, PPT.INVOICE_NO,CONVERT(VARCHAR(10),PPT.F_DATE,103) AS F_DATE, PPT.F_EXPDT,(PPT.P_QNT - PPT.F_QNT13 + PPT.F_BQNT13) AS STK,PPT.AMS_ID,PPT.BAT_NO ,(PPT.P_QNT - PPT.F_QNT13 + PPT.F_BQNT13)*F_QNT AS VALUE,PPT.P_QNT  FROM AMS ");
            SbQuery.Append("INNER JOIN PPT ON AMS.ID = PPT.AMS_ID ");
            // Only rows with positive STK and an F_RECDT on or before the chosen last date are
            // returned.
            SbQuery.Append(" WHERE (PPT.P_QNT - PPT.F_QNT13 + PPT.F_BQNT13)>0 AND PPT.F_RECDT<='" + dtLast.Value.Date + "'");
            SbQuery.Append(" AND PPT.M_ID='" + clsStaticMember.M_ID + "'");
            if (BNAME_ID != 0)
            {
                SbQuery.Append(" AND PPT.F_STTYPE='" + F_STTYPE + "'");
            }
            // Both a selected supplier ID and non-empty text are needed. Clearing the box drops
            // the supplier filter, while editing the text keeps the ID chosen earlier.
            if (objAms.ID != 0 && !string.IsNullOrEmpty(txtPartyName.Text))
            {
                SbQuery.Append(" AND PPT.AMS_ID='" + objAms.ID + "'");
            }
            if (!string.IsNullOrEmpty(txtMfd.Text))
            {
                // Quotes in the company text are doubled, so Men's becomes Men''s inside the
                // literal.
                SbQuery.Append(" AND PPT.F_MFD='" + txtMfd.Text.Replace("'", "''") + "'");
            }
            DataTable dt = clsQueryClass.getDataTable(SbQuery.ToString());
            if (dt.Rows.Count > 0)
            {
                // SPT rows with a non-null SBT_ID are loaded once and searched in memory for every
                // batch, rather than queried once per row.
                DataTable dtSpt = clsQueryClass.getDataTable("SELECT * FROM SPT WHERE SBT_ID IS NOT NULL");
                DataRow dRow;
                DataGridViewRow dgRow;
                // PRE_SUP_ID starts at 0, so the first kept row always gets a supplier header
                // unless its AMS_ID is 0.
                Int32 PRE_SUP_ID = 0;
                DateTime? dtMaxSaleDate;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dRow = dt.Rows[i];
                    dtMaxSaleDate = getMaxSaleDate(dtSpt, Convert.ToInt32(dRow["F_RECSTO"]));
                    // A batch whose latest SPT date falls after the last date is skipped. Batches
                    // with no SPT row (null) or with a latest date on or before it are listed.
                    if (dtMaxSaleDate.HasValue && dtMaxSaleDate.Value.Date > dtLast.Value.Date)
                    {
                        continue;
                    }
                    // A header row holding the supplier name and address is inserted whenever
                    // AMS_ID differs from the previous kept row's. One supplier's rows therefore
                    // share a single header only when the query returns them consecutively.
                    if (Convert.ToInt32(dRow["AMS_ID"]) != PRE_SUP_ID)
                    {
                        gridMain.Rows.Add();
                        dgRow = gridMain.Rows[gridMain.Rows.Count - 1];
                        dgRow.Cells["pname"].Value = dRow["ADR"];
                        PRE_SUP_ID = Convert.ToInt32(dRow["AMS_ID"]);
                        dgRow.DefaultCellStyle.BackColor = Color.FromArgb(232, 255, 245);
                        dgRow.DefaultCellStyle.Font = dateAndTotalFont;
                    }
                    gridMain.Rows.Add();
                    dgRow = gridMain.Rows[gridMain.Rows.Count - 1];
                    dgRow.Cells["pname"].Value = dRow["P_NAME"];
                    dgRow.Cells["pck"].Value = dRow["P_PACKING"];
                    // Last Sold stays blank when getMaxSaleDate returned null.
                    if (dtMaxSaleDate.HasValue)
                    {
                        dgRow.Cells["lstSold"].Value = dtMaxSaleDate.Value.ToString("dd/MM/yyyy");
                    }
                    dgRow.Cells["purDate"].Value = dRow["F_DATE"];
                    dgRow.Cells["stock"].Value = dRow["STK"];
                    dgRow.Cells["value"].Value = dRow["VALUE"];
                    dgRow.Cells["recsto"].Value = dRow["F_RECSTO"];
                }
                // The total is shown with two decimals, e.g. 437.5 becomes 437.50. It is set
                // whenever the query returned rows, even if every row was then skipped.
                lblTotalAmt.Text = GridClass.clsGridCalculation.ColumnValue(gridMain, "value").ToString("0.00");
            }
            else
            {
                this.ShowMessage("No Record Found On Given Search Option.");
            }
            pnlWait.Hide();
        }
        /// <summary>
        /// Returns the latest F_DATE among the rows whose F_RECSTO matches. Max over an empty
        /// DateTime sequence throws, so a batch with no matching row lands in the catch and yields
        /// null. Any failure reading a field, such as a DBNull value, ends the same way.
        /// </summary>
        private DateTime? getMaxSaleDate(DataTable dt, int F_RECSTO)
        {
            try
            {
                return (from x in dt.AsEnumerable()
                        where x.Field<int>("F_RECSTO") == F_RECSTO
                        select x.Field<DateTime>("F_DATE")).Max<DateTime>();
            }
            catch
            { }
             return null;
        }
        private void txtParty_TextChanged(object sender, EventArgs e)
        {
            // Each change refills the party list from the text across all party types; blank or
            // whitespace-only text hides the list.
            if (txtPartyName.Text.Trim() != "")
            {
                pnlPartyList.fillList(txtPartyName.Text, EntryStaticMember.PARTY_TYPE.ALL_PARTY);
            }
            else
            {
                pnlPartyList.Hide();
            }
        }

        private void txtParty_Validating(object sender, CancelEventArgs e)
        {
            // While the list is open, leaving the box moves focus into the list.
            if (pnlPartyList.Visible)
            {
                pnlPartyList.Focus();
            }
        }
        private void txtPartyName_KeyDown(object sender, KeyEventArgs e)
        {
            // The Down arrow enters the list, and Escape hides it.
            if (e.KeyCode == Keys.Down)
            {
                pnlPartyList.Focus();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                pnlPartyList.Hide();
            }
        }
        private void txtMfd_TextChanged(object sender, EventArgs e)
        {

        }

        private void fmSoldDealDetail_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in the designer, so this runs before the focused control sees the
            // key. Escape closes the export panel first, then the paper size panel, and closes the
            // form only when neither is open.
            if (e.KeyCode == Keys.Escape)
            {
                if (pnlExport.Visible)
                {
                    pnlExport.Hide();
                }
                else if (pnlPaperSize.Visible)
                {
                    pnlPaperSize.Hide();
                }
                else
                {
                    this.Close();
                }
            }
        }

        private void fmListOfExpirtyNearExpiry_Load(object sender, EventArgs e)
        {
            // The columns must exist before Show is pressed, because fillGrid sets cells by column
            // name.
            gridColumn();
        }

        private void fmListOfExpirtyNearExpiry_Shown(object sender, EventArgs e)
        {
            // pnlFirmList exists only when there is more than one firm. Focus goes to it while it
            // is still open, otherwise to the last date box.
            if (pnlFirmList != null)
            {
                if (pnlFirmList.Visible)
                {
                    pnlFirmList.Focus();
                }
                else
                {
                    dtLast.Focus();
                }
            }
            else
            {
                dtLast.Focus();
            }
        }

    }
}
