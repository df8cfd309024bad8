/*
 * Builds a purchase order for one firm, party and set of product companies. The user fills the
 * header, picks a party, and fillGrid then works out, for each product, closing stock and sales
 * over the last N days, and suggests a quantity that covers any shortfall. The user adjusts
 * quantities and free terms in the grid using Tab. setMemberValOrd then inserts or updates one ORD
 * row per line with a positive quantity. Entering an existing order number, or '?' for a list,
 * reloads a saved order: fillGrid rebuilds the rows and fillSaved overlays the stored lines. The
 * save panel then offers printing on 6, 8 or 12 inch paper, PDF or Excel export, and clearTxt
 * resets the form for the next order number.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.CSV.Inventory;
using GstBilling.DbClass;
using GstBilling.GridClass;
using GstBilling.Printing.Inventory;

namespace GstBilling.Inventory
{
    public partial class fmOrderMaking : Form
    {

        /// <summary>
        /// Print and grid helpers. objExt gathers the per-date stock tables in fillGrid and then
        /// answers per-product quantity queries for its current PMS_ID.
        /// </summary>
        private clsOrderMakingPrint objPrint = new clsOrderMakingPrint();
        private clsOrderMakingExt objExt = new clsOrderMakingExt();

        /// <summary>
        /// Shared data objects. Each method that uses one sets its key fields first, because
        /// earlier calls leave values behind; objOrd in particular is reused for lookup,
        /// next-number, load and per-row save.
        /// </summary>
        private ORD objOrd = new ORD();
        private PMS objPms = new PMS();
        private AMS objAms = new AMS();
        private PPT objPpt = new PPT();
        private SPT objSpt = new SPT();
        private RPT objRpt = new RPT();
        private DPT objDpt = new DPT();

        private UserCustomControl.ucFormHeaderPanel ucHeader;
        private UserCustomControl.ucFirmSelectSingle ucFirmList;
        private UserCustomControl.ucPartyListSimple pnlPartyList;
        private UserCustomControl.ucProductCompanyListChk pnlCompanyLst;
        private UserCustomControl.ucAlreadyExitsCommanPnl pnlAlreadyExits;
        private UserCustomControl.ucOrderPrintPnl pnlSavePrint;
        /// <summary>
        /// Selected firm id, passed to every order query, save and print. It is set once for a
        /// single-firm setup, or when the firm picker closes.
        /// </summary>
        private int BNAME_ID;
        /// <summary>
        /// Firm type from getFirmSttype, passed to stock queries as F_STTYPE. It becomes a space
        /// when the firm picker closes with no firm chosen.
        /// </summary>
        private char F_COMP;
        private UcDisplay.ucWaitPanel pnlWait;
        private UcCommon.ucEscapeFromEnterModePnl pnlEsceEnterMode;
        bool IsSave = true;
        private UcCommon.ucPaperSize pnlPaperSize;

        #region ===========================CONSTUCTOR============================

        public fmOrderMaking()
        {
            // Designer controls must exist before the overlay panels below are added and centred
            // over them.
            InitializeComponent();

            ucHeader = new UserCustomControl.ucFormHeaderPanel();
            this.Controls.Add(ucHeader);
            ucHeader.LblTitle.Text = "Order Making";
    
            pnlEsceEnterMode = new UcCommon.ucEscapeFromEnterModePnl();
            // Each overlay panel is centred from the form's size and starts hidden. Handlers show
            // and BringToFront a panel when it is needed.
            this.pnlEsceEnterMode.Location = new Point((this.Width - this.pnlEsceEnterMode.Width) / 2, (this.Height - pnlEsceEnterMode.Height) / 2);
            this.Controls.Add(this.pnlEsceEnterMode);
            this.pnlEsceEnterMode.Hide();
            this.pnlEsceEnterMode.BtnNoEscpeFromEntering.Click += new EventHandler(BtnNoEscpeFromEntering_Click);
            this.pnlEsceEnterMode.BtnYesEscpeFromEntering.Click += new EventHandler(BtnYesEscpeFromEntering_Click);

            // With more than one firm, header and grid stay disabled until the picker closes;
            // ucFirmList_VisibleChanged then sets the firm and order number.
            if (clsStaticMember.dtFirmMain.Rows.Count > 1)
            {
                pnlHead.Enabled = false;
                gridMain.Enabled = false;

                ucFirmList = new UserCustomControl.ucFirmSelectSingle();
                ucFirmList.IsMultiFirm = true;
                ucFirmList.Location = new Point((this.Width - ucFirmList.Width) / 2, (this.Height - ucFirmList.Height) / 2);
                this.Controls.Add(ucFirmList);
                ucFirmList.Show();
                ucFirmList.BringToFront();
                ucFirmList.VisibleChanged += new EventHandler(ucFirmList_VisibleChanged);
            }
            else
            {
                // Only one firm exists, so its id and type are read directly and the next order
                // number can be shown at once.
                BNAME_ID = clsStaticMember.getFirmIdSingleCompany();
                F_COMP = clsStaticMember.getFirmSttype(BNAME_ID);
                setNextOrderNo();
                txtMfd.Focus();
            }

            pnlPartyList = new UserCustomControl.ucPartyListSimple();
            this.pnlPartyList.Location = new Point((this.Width - this.pnlPartyList.Width) / 2, (this.Height - pnlPartyList.Height) / 2);
            this.Controls.Add(pnlPartyList);
            // The party list is given the grid as its ctr, and the company checklist below is
            // given txtMfd.
            pnlPartyList.ctr = this.gridMain;
            pnlPartyList.Hide();
            pnlPartyList.onItemSelect += new EventHandler(ucPartyList_onItemSelect);

            pnlCompanyLst = new UserCustomControl.ucProductCompanyListChk();
            this.pnlCompanyLst.Location = new Point((this.Width - this.pnlCompanyLst.Width) / 2, (this.Height - pnlCompanyLst.Height) / 2);
            this.Controls.Add(pnlCompanyLst);
            pnlCompanyLst.ctr = this.txtMfd;
            pnlCompanyLst.Hide();
            pnlCompanyLst.onItemSelect += new EventHandler(pnlCompanyLst_onItemSelect);


            this.pnlWait = new UcDisplay.ucWaitPanel();
            this.pnlWait.Location = new Point((this.Width - this.pnlWait.Width) / 2, (this.Height - pnlWait.Height) / 2);
            this.Controls.Add(this.pnlWait);
            this.pnlWait.Hide();


            this.pnlAlreadyExits = new UserCustomControl.ucAlreadyExitsCommanPnl();
            pnlAlreadyExits.Title = "Order Number Already Exits Please Choose Any One";
            this.pnlAlreadyExits.Location = new Point((this.Width - this.pnlAlreadyExits.Width) / 2, (this.Height - pnlAlreadyExits.Height) / 2);
            this.Controls.Add(this.pnlAlreadyExits);
            this.pnlAlreadyExits.BtnCorrect.Click += new EventHandler(BtnCorrect_Click);
            this.pnlAlreadyExits.BtnClose.Click += new EventHandler(BtnCloseAlreadyExists_Click);
            this.pnlAlreadyExits.BtnDelete.Click += new EventHandler(BtnDelete_Click);


            this.pnlSavePrint = new UserCustomControl.ucOrderPrintPnl();
            this.pnlSavePrint.Location = new Point((this.Width - this.pnlSavePrint.Width) / 2, (this.Height - pnlSavePrint.Height) / 2);
            this.Controls.Add(this.pnlSavePrint);
            this.pnlSavePrint.BtnPrintPnlNotPrint.Click += new EventHandler(BtnPrintPnlNotPrint_Click);
            this.pnlSavePrint.BtnPrintPnlPrintOne.Click += new EventHandler(BtnPrintPnlPrintOne_Click);
            this.pnlSavePrint.BtnPrintPnlPrintTwo.Click += new EventHandler(BtnPrintPnlPrintTwo_Click);
            this.pnlSavePrint.BtnExcel.Click += new EventHandler(BtnExcel_Click);
            this.pnlSavePrint.BtnPdf.Click += new EventHandler(BtnPdf_Click);


            pnlPaperSize = new UcCommon.ucPaperSize();
            this.pnlPaperSize.Location = new Point((this.Width - this.pnlPaperSize.Width) / 2, (this.Height - pnlPaperSize.Height) / 2);
            this.Controls.Add(this.pnlPaperSize);
            pnlPaperSize.Hide();
            pnlPaperSize.Btn6Inch.Click += new EventHandler(Btn6Inch_Click);
            pnlPaperSize.Btn8Inch.Click += new EventHandler(Btn8Inch_Click);
            pnlPaperSize.Btn12Inch.Click += new EventHandler(Btn12Inch_Click);

            clsAutoComplete AC = new clsAutoComplete();

            // Attaches product company autocomplete to txtMfd, alongside the '?' checklist.
            AC.ProductCompany(txtMfd);

        }
        #endregion


        #region ==================PRINT CLICK==============
        /// <summary>
        /// Copies the paper size, firm and the order number last held in objOrd into the print
        /// object. Print handlers run after a save or load, so F_ORNO holds the order just handled.
        /// </summary>
        private void setValueToPrintClass(int paperSize)
        {
            objPrint.PAPER_SIZE = paperSize;
            objPrint.F_TYP = EntryStaticMember.clsOrdStaticMember.F_TYP_NORMAL;
            objPrint.BNAME_ID = BNAME_ID;
            objPrint.ORD_NO = objOrd.F_ORNO;
        }


        /// <summary>
        /// Paper size buttons print the order at the chosen width and then reset the form for a new
        /// order.
        /// </summary>
        void Btn12Inch_Click(object sender, EventArgs e)
        {
            pnlPaperSize.Hide();
            setValueToPrintClass(12);
            objPrint.printToPrinter();
            clearTxt();
        }

        void Btn8Inch_Click(object sender, EventArgs e)
        {
            pnlPaperSize.Hide();
            setValueToPrintClass(8);
            objPrint.printToPrinter();
            clearTxt();
        }

        void Btn6Inch_Click(object sender, EventArgs e)
        {
            pnlPaperSize.Hide();
            setValueToPrintClass(6);
            objPrint.printToPrinter();
            clearTxt();
        }

        /// <summary>
        /// Closes the save panel without output; clearTxt hides the panel and starts a new order.
        /// </summary>
        void BtnPrintPnlNotPrint_Click(object sender, EventArgs e)
        {
            clearTxt();
        }

        /// <summary>
        /// PDF export uses the 12 inch layout. Nothing happens unless an order number is set, or if
        /// the dialog is cancelled.
        /// </summary>
        void BtnPdf_Click(object sender, EventArgs e)
        {
            if (objOrd.F_ORNO > 0)
            {
                SaveFileDialog fd = new SaveFileDialog();
                fd.Filter = clsFileFilter.PdfFile;

                if (fd.ShowDialog() == DialogResult.OK)
                {
                    setValueToPrintClass(12);
                    clsSaveFiles.savePdf(objPrint.genratePrn(), fd.FileName);
                    pnlSavePrint.Hide();
                    clearTxt();
                }
            }
        }

        /// <summary>
        /// Writes the order lines from clsOrderMakingCsv to the chosen Excel file, keyed by firm,
        /// order number and normal order type.
        /// </summary>
        void BtnExcel_Click(object sender, EventArgs e)
        {
            if (objOrd.F_ORNO > 0)
            {
                SaveFileDialog fd = new SaveFileDialog();
                fd.Filter = clsFileFilter.ExcelFile;

                if (fd.ShowDialog() == DialogResult.OK)
                {
                    clsOrderMakingCsv csv = new clsOrderMakingCsv();
                    csv.ORD_NO = objOrd.F_ORNO;
                    csv.BNAME_ID = BNAME_ID;
                    csv.F_TYP = EntryStaticMember.clsOrdStaticMember.F_TYP_NORMAL;
                    clsSaveFiles.saveExcel(csv.genrateCsv(), fd.FileName);
                    pnlSavePrint.Hide();
                    clearTxt();
                }
            }
        }

        /// <summary>
        /// Both print buttons lead to the paper size panel. The actual printing happens in the
        /// Btn6Inch, Btn8Inch and Btn12Inch handlers.
        /// </summary>
        void BtnPrintPnlPrintTwo_Click(object sender, EventArgs e)
        {
            pnlSavePrint.Hide();
            this.pnlPaperSize.Show();
            this.pnlPaperSize.BringToFront();
            this.pnlPaperSize.Btn6Inch.Focus();
        }

        void BtnPrintPnlPrintOne_Click(object sender, EventArgs e)
        {

            pnlSavePrint.Hide();
            this.pnlPaperSize.Show();
            this.pnlPaperSize.BringToFront();
            this.pnlPaperSize.Btn6Inch.Focus();
        }

        #endregion


        #region =================ALREADY EXIST===============
        void BtnCloseAlreadyExists_Click(object sender, EventArgs e)
        {

        }

        void BtnDelete_Click(object sender, EventArgs e)
        {

        }


        void BtnCorrect_Click(object sender, EventArgs e)
        {

        }

        #endregion


        /// <summary>
        /// Returns the form to new-order state: today's date, empty header and grid, zero total,
        /// first unit, no party, header enabled, grid disabled. It also fetches the next order
        /// number.
        /// </summary>
        private void clearTxt()
        {
            clsDate.setCurrentMasked(dtDate);
            txtMfd.Clear();
            txtOrderNumber.Clear();
            txtDays.Clear();
            // Ends any pending cell edit before the rows are cleared.
            gridMain.EndEdit();
            gridMain.Rows.Clear();
            lblTotal.Text = "0.00";
            cmbUnit.SelectedIndex = 0;
            txtPartyName.Clear();
            // Clearing the party id means a later save cannot reuse the previous order's party.
            objAms.ID = 0;
            pnlSavePrint.Hide();
            pnlSavePrint.Hide();
            gridMain.Enable(false);
            pnlHead.Enable(true);
            txtMfd.Focus();
            setNextOrderNo();
            IsSave = true;
        }

        #region ========YES NO BUTTON CLICK==========
        /// <summary>
        /// Yes on the escape prompt discards the grid and the unsaved entries. No closes the prompt
        /// and returns to the grid.
        /// </summary>
        void BtnYesEscpeFromEntering_Click(object sender, EventArgs e)
        {
            clearTxt();
            pnlEsceEnterMode.Hide();
        }

        void BtnNoEscpeFromEntering_Click(object sender, EventArgs e)
        {
            pnlEsceEnterMode.Hide();
            gridMain.Focus();
        }
        #endregion



        /// <summary>
        /// Called when the company checklist is confirmed. It re-enables the form, which
        /// txtMfd_Validating disabled, and joins the checked F_MFD values into txtMfd.
        /// </summary>
        void pnlCompanyLst_onItemSelect(object sender, EventArgs e)
        {
            this.Enable(true);
            dtDate.Focus();

            DataTable dt = null;
            // Only rows with CHK true are kept. If none are checked, dt stays null and txtMfd
            // keeps its current text.
            var q = pnlCompanyLst.dt.AsEnumerable().Where(r => r.Field<bool>("CHK") == true);

            if (q.Any())
            {
                dt = q.CopyToDataTable<DataRow>();
            }

            if (dt != null)
            {
                string lst = "";

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Each name is added with a leading comma, for example "AB" and "CD" give
                    // ",AB,CD". Remove(0,1) then leaves "AB,CD".
                    lst = lst + "," + dt.Rows[i]["F_MFD"].ToString();
                }

                if (lst.Length > 0)
                {
                    lst = lst.Remove(0, 1);
                }

                txtMfd.Text = lst;
            }
        }


        #region ========FIRM LIST VISIBLE CHANGED===========
        /// <summary>
        /// Runs when the firm picker hides. It unlocks the header and grid and takes the chosen
        /// firm. With no firm chosen, BNAME_ID keeps its previous value and F_COMP is set to a
        /// space.
        /// </summary>
        void ucFirmList_VisibleChanged(object sender, EventArgs e)
        {
            if (!ucFirmList.Visible)
            {
                pnlHead.Enabled = true;
                gridMain.Enabled = true;
                txtMfd.Focus();
                if (ucFirmList.BNAME_ID != 0)
                {
                    BNAME_ID = ucFirmList.BNAME_ID;
                    F_COMP = clsStaticMember.getFirmSttype(BNAME_ID);
                }
                else
                {
                    F_COMP = ' ';
                }
                // The order number sequence depends on the firm, so it is fetched again after the
                // firm is known.
                setNextOrderNo();
            }
        }

        #endregion

        /// <summary>
        /// Picking a party loads its name and address and builds the product grid. The header is
        /// then locked and the grid opened for editing.
        /// </summary>
        void ucPartyList_onItemSelect(object sender, EventArgs e)
        {
            objAms.ID = pnlPartyList.objAms.ID;
            objAms.GetAMSDetailByID();
            txtPartyName.Text = objAms.A_NAME + ", " + objAms.A_ADR;
            pnlPartyList.Hide();
            // fillGrid asks the "This Supplier Only?" question and may show the wait panel, which
            // is hidden again right after.
            fillGrid();
            pnlWait.Hide();
            showTotal();
            pnlHead.Enable(false);
            gridMain.Enable(true);
            gridMain.PerformLayout();
            gridMain.Focus();
        }

        /// <summary>
        /// Columns of the saved-order list. The fourth column is zero-width and holds each order's
        /// F_TYP.
        /// </summary>
        private void orderListColumn()
        {
            listOrder.Columns.Add("ordNo", "Order No.", 100);
            listOrder.Columns.Add("dt", "Date", 110);
            listOrder.Columns.Add("pname", "Party Name/Address", 610);
            listOrder.Columns.Add("F_REMARK", 0);
        }

        private void fmOrderMaking_Load(object sender, EventArgs e)
        {
            listOrder.Hide();
            // Grid columns come from objExt.gridColumn. The names used below (sl, pname, pck,
            // sale, clstock, rate, free, pmsid, ordqnt, amt, ordid, enterCount) must match them.
            objExt.gridColumn(gridMain);
            cmbUnit.SelectedIndex = 0;
            orderListColumn();
        }

        #region ===============PARTY VALIDATION===============
       
        /// <summary>
        /// Each text change refilters the party popup over all creditors. Clearing the box hides
        /// the popup.
        /// </summary>
        private void txtPartyName_TextChanged(object sender, EventArgs e)
        {
            if (txtPartyName.Text.Trim() != "")
            {
                pnlPartyList.fillList(txtPartyName.Text, EntryStaticMember.PARTY_TYPE.ALL_CREDTOR);
            }
            else
            {
                pnlPartyList.Hide();
            }
        }

        /// <summary>
        /// Down moves into the popup. Escape clears IsRequired so focus can go back to txtMfd;
        /// txtPartyName_Enter sets it again.
        /// </summary>
        private void txtPartyName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                pnlPartyList.Focus();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                txtPartyName.IsRequired = false;
                pnlPartyList.Hide();
                txtMfd.Focus();
            }
        }

        /// <summary>
        /// An empty value only shows a hint and does not cancel validation. Exactly "?" disables
        /// the form and opens the company checklist.
        /// </summary>
        private void txtMfd_Validating(object sender, CancelEventArgs e)
        {
            if (String.IsNullOrEmpty(txtMfd.Text))
            {
                this.ShowMessage("Please Enter ? To Show Product Compnay List.");
            }

            if (txtMfd.Text == "?")
            {
                this.Enable(false);

                pnlCompanyLst.fillFieldList();
                pnlCompanyLst.Enable(true);
                pnlCompanyLst.Show();
                pnlCompanyLst.BringToFront();
                pnlCompanyLst.ChkBoxLst.Focus();
            }
        }

        #endregion


        #region ===================FILLING GRID===========
/// <summary>
/// Builds one read-only grid row per product of the chosen companies. It first loads date-based
/// stock, sale, replacement, breakage and return tables into objExt, and then asks objExt for each
/// product's figures. It expects txtDays to hold a whole number.
/// </summary>
private void fillGrid()
{
    objExt.BNAME_ID = BNAME_ID;
    objExt.F_STTYPE = F_COMP;
    objExt.STDT = dtDate.Value.Date;

    objPpt.F_RECDT = dtDate.Value.Date;
    objPpt.F_STTYPE = F_COMP;
    objExt.dtPpt = objPpt.getAllPQNT_ByRecDt();

    objExt.dtPptTopOneFqntAndDealOfAllItem = objPpt.getLastOne_FQNT_And_Deal_of_All_Product();

    objSpt.M_ID = clsStaticMember.M_ID;
    objSpt.F_WHATTODO = EntryStaticMember.clsSptEntryMember.F_WHATTODO_REPLACEMENT;
    objSpt.F_DATE = dtDate.Value.Date;
    objExt.dtSptSqntReplacemnt = objSpt.getAllSQNT_Repacement_ByDate();
    objExt.dtSptFqntReplacemnt = objSpt.getAllFQNT_Repacement_ByDate();
    objExt.dtSptSqntNormal = objSpt.getAllSQNT_NormalFree_ByDate();
    objExt.dtSptFqntNormal = objSpt.getAllFQNT_NormalFree_ByDate();


    objRpt.M_ID = clsStaticMember.M_ID;
    objRpt.F_DATE = dtDate.Value.Date;
    objRpt.F_ENTRY = clsRptEntryMember.F_ENTRY_SELF_BREAKAGE;
    objExt.dtRpt = objRpt.getAllSQNT_ByDate();

    objDpt.M_ID = clsStaticMember.M_ID;
    objDpt.F_DATE = dtDate.Value.Date;
    objExt.dtDpt = objDpt.getAllPQNT_ByDate();

    // A Days value of 0 skips the look-back sales tables. The sale column then stays 0.0 and every
    // suggested quantity is 0.
    Int32 Days = Convert.ToInt32(txtDays.Text);
    if (Days != 0)
    {
        // The look-back start is the order date minus Days. For example, 15 days before an order
        // dated the 20th gives the 5th.
        objSpt.F_DATE = dtDate.Value.AddDays(-Days);
        objExt.dtSptSqntNormalInDays = objSpt.getAllSQNT_NormalFree_FromDate();
        objExt.dtSptFqntNormalInDays = objSpt.getAllFQNT_NormalFree_FromDate();
    }

    gridMain.Rows.Clear();
    DataTable _dtPms = null;

    // Yes lists only products bought from the selected party for these companies. No lists every
    // product of the companies.
    DialogResult g = MessageBox.Show("This Supplier Only?", "Order Making", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
    if (g == DialogResult.Yes)
    {
        objPpt.AMS_ID = objAms.ID;
        // Doubles each single quote and replaces each comma with quote-comma-quote. For example,
        // "AB,CD" becomes "AB','CD".
        objPpt.F_MFD = txtMfd.Text.Replace("'", "''").Replace(",", "','");
        _dtPms = objPpt.getProductListAll_By_CompnayMultiple();        
    }
    else
    {
        objPms.F_MFD = txtMfd.Text.Replace("'", "''").Replace(",", "','");
        _dtPms = objPms.getProductListAll_By_CompnayMultiple();
    }

    if (_dtPms.Rows.Count > 0)
    {
        pnlWait.Show();
        pnlWait.BringToFront();
        // Refreshing draws the wait panel before the per-product loop starts.
        this.Refresh();
        pnlWait.Refresh();

        for (Int32 i = 0; i < _dtPms.Rows.Count; i++)
        {
            DataRow oDr = _dtPms.Rows[i];
            decimal OpeningQnt = 0;
            decimal ClosingQnt = 0;
            decimal SaleQnt = 0;
            decimal SaleInDaysQnt = 0;
            decimal BreakageQnt = 0, PurchaseReturnQnt = 0;
            decimal Rate = 0;
            string Free = "";
            decimal OrdQnt = 0;

            Int32 PMS_ID = Convert.ToInt32(oDr["ID"]);
            // objExt answers every query below for this PMS_ID. It must be set before getOpeingQnt
            // and the other getters are called.
            objExt.PMS_ID = PMS_ID;
            OpeningQnt = objExt.getOpeingQnt();

            // Products with no opening stock skip the sale, rate and deal lookups. They still get
            // a row with closing stock 0.
            if (OpeningQnt > 0)
            {
                SaleQnt = objExt.getSaleQnt();
                BreakageQnt = objExt.getBreakageQnt();
                PurchaseReturnQnt = objExt.getPurchaseReturnQnt() ; 

                // Closing stock is opening stock minus sales, breakage and purchase returns. For
                // example, 50 - 30 - 2 - 6 gives 12.
                ClosingQnt = (OpeningQnt - SaleQnt - BreakageQnt -  PurchaseReturnQnt);
                if (Days != 0)
                {
                    SaleInDaysQnt = objExt.getSaleQntInDays();
                }
                Rate = objExt.getRate();
                Free = objExt.getDeal();
            }
            else
            {
                ClosingQnt = 0;
            }

            gridMain.Rows.Add();
            DataGridViewRow gRow = gridMain.Rows[gridMain.Rows.Count - 1];
            gRow.Cells["sl"].Value = gridMain.Rows.Count;
            gRow.Cells["pname"].Value = oDr["P_NAME"];
            gRow.Cells["pck"].Value = oDr["P_PACKING"];
            gRow.Cells["sale"].Value = SaleInDaysQnt.ToString("0.0");
            gRow.Cells["clstock"].Value = ClosingQnt.ToString("0.0");
            gRow.Cells["rate"].Value = Rate.ToString("0.00");
            gRow.Cells["free"].Value = Free;
            gRow.Cells["pmsid"].Value = objExt.PMS_ID;

            if (Days != 0)
            {
                // The suggested order covers only a shortfall. With closing stock 12 and 30 sold
                // in the period, 12 - 30 = -18, so 18 is ordered. With closing stock 40, 40 - 30 =
                // 10 is not negative, so 0 is ordered.
                OrdQnt = ClosingQnt - SaleInDaysQnt;
                if (OrdQnt < 0)
                {
                    OrdQnt = OrdQnt * (-1);
                }
                else
                {
                    OrdQnt = 0;
                }
            }
            else
            {
                OrdQnt = 0;
            }

            gRow.Cells["ordqnt"].Value = OrdQnt;

            if (OrdQnt > 0)
            {
                gRow.DefaultCellStyle.BackColor = clsColor.GridCheckedRow_2;
            }
            // The line amount is quantity times rate, for example 18 × 4.50 = 81.00. Rows start
            // read-only and ProcessCmdKey unlocks them with Tab.
            gRow.Cells["amt"].Value = OrdQnt * Rate;
            gRow.ReadOnly = true;

            // The loop variables are reset at the end of each pass, although each one is also
            // reinitialised at the top of the next pass.
            OpeningQnt = 0;
            ClosingQnt = 0;
            SaleQnt = 0;
            SaleInDaysQnt = 0;
            BreakageQnt = 0;
            PurchaseReturnQnt = 0;
            Rate = 0;
            Free = "";
            OrdQnt = 0;
        }
    }
    else
    {
        // No products matched, so the header is unlocked again for a new company entry.
        this.ShowMessage("No Record Found.");
        pnlHead.Enable(true);
        txtMfd.Focus();
    }
}
        #endregion

        #region =============FILLING SAVED ORDERS===========
        /// <summary>
        /// Overlays a saved order's lines onto the grid that fillGrid just built. Each saved line
        /// is matched to a grid row by PMS_ID.
        /// </summary>
        private void fillSaved()
        {
            objOrd.M_ID = clsStaticMember.M_ID;
            objOrd.BNAME_ID = BNAME_ID;
            objOrd.F_ORNO = Convert.ToInt32(txtOrderNumber.Text);
            objOrd.F_TYP = EntryStaticMember.clsOrdStaticMember.F_TYP_NORMAL;

            DataTable dtOrdSaved = objOrd.SelectAllORD_ByOrderNO();

            if (dtOrdSaved.Rows.Count > 0)
            {
                for (Int32 i = 0; i < dtOrdSaved.Rows.Count; i++)
                {
                    DataRow dr = dtOrdSaved.Rows[i];
                    for (Int32 j = 0; j < gridMain.Rows.Count; j++)
                    {
                        DataGridViewRow gRow = gridMain.Rows[j];
                        // The first row with a matching product id takes the saved quantity, free
                        // text and rate, and the amount is recomputed. Storing ordid makes
                        // setMemberValOrd update this line instead of inserting it.
                        if (Convert.ToInt32(dr["PMS_ID"]) == Convert.ToInt32(gRow.Cells["pmsid"].Value)
                            )
                        {
                            gRow.DefaultCellStyle.BackColor = clsColor.GridCheckedRow_2;
                            gRow.Cells["ordid"].Value = dr["ID"];
                            gRow.Cells["ordqnt"].Value = dr["F_QTY"];
                            gRow.Cells["free"].Value = dr["F_FREE"];
                            gRow.Cells["rate"].Value = dr["F_RATE"];
                            gRow.Cells["amt"].Value = (Convert.ToDecimal(gRow.Cells["ordqnt"].Value) * Convert.ToDecimal(gRow.Cells["rate"].Value));
                            break;
                        }
                    }
                }
            }
        } 
        #endregion


        #region ===============MEMBER VALUE================
        /// <summary>
        /// Writes the order to the database, one ORD record per grid row with a positive quantity.
        /// Every field of the shared objOrd is reassigned for each row, and the unit comes from
        /// cmbUnit: index 0 is box, any other index is strip.
        /// </summary>
        private void setMemberValOrd()
        {
            if (cmbUnit.SelectedIndex == 0)
            {
                objOrd.F_ORPART = EntryStaticMember.clsOrdStaticMember.BOX;
            }
            else
            {
                objOrd.F_ORPART = EntryStaticMember.clsOrdStaticMember.STRIP;
            }
            for (Int32 i = 0; i < gridMain.Rows.Count; i++)
            {
                DataGridViewRow gRow = gridMain.Rows[i];
                decimal OrdQty = 0;
                if (gRow.Cells["ordqnt"].Value != DBNull.Value)
                {
                    OrdQty = Convert.ToDecimal(gRow.Cells["ordqnt"].Value);
                }
                // The free cell may be null on rows never edited, so it is saved as an empty
                // string.
                String free = gRow.Cells["free"].Value == null ? "" : gRow.Cells["free"].Value.ToString();
                if (OrdQty > 0)
                {
                    objOrd.AMS_ID = objAms.ID;
                    objOrd.F_ORDATE = dtDate.Value.Date;
                    objOrd.PMS_ID = Convert.ToInt32(gRow.Cells["pmsid"].Value);
                    objOrd.F_QTY = OrdQty;
                    objOrd.F_ORNO = Convert.ToInt32(txtOrderNumber.Text);
                    objOrd.F_DAYS = Convert.ToInt32(txtDays.Text);
                    objOrd.F_CANCEL = false;
                    objOrd.F_FREE = free;
                    objOrd.BNAME_ID = BNAME_ID;
                    objOrd.M_ID = clsStaticMember.M_ID;
                    objOrd.F_TYP = EntryStaticMember.clsOrdStaticMember.F_TYP_NORMAL;
                    objOrd.F_REMARK = "";
                    objOrd.F_RATE = Convert.ToDecimal(gRow.Cells["rate"].Value);
                    // Rows without an ordid are new lines and are inserted. Rows loaded by
                    // fillSaved carry their record id and are modified.
                    if (gRow.Cells["ordid"].Value == null)
                    {
                        objOrd.SaveORD();
                    }
                    else
                    {
                        objOrd.ID = Convert.ToInt32(gRow.Cells["ordid"].Value);
                        objOrd.ModifyORD();
                    }
                }
            }
        }        
        #endregion

        #region ================EDITING TEXT BX==========
        /// <summary>
        /// The grid can reuse its editing TextBox, so the handler is removed before it is added.
        /// This keeps a single KeyPress subscription.
        /// </summary>
        private void gridMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            TextBox tb = e.Control as TextBox;
            if (tb != null)
            {
                tb.KeyPress -= new KeyPressEventHandler(txtBox_KeyPress);
                tb.KeyPress += new KeyPressEventHandler(txtBox_KeyPress);
            }
        }

        /// <summary>
        /// Only the ordqnt column limits keys to decimal input. The free column accepts any text.
        /// </summary>
        private void txtBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (gridMain.CurrentRow != null)
            {
                String colName = gridMain.CurrentCell.OwningColumn.Name;

                if (colName == "ordqnt")
                {
                    clsGridCellValidation.decimalValueKeyPress(sender, e);
                }
            }
        }
        #endregion

        #region =================GRIG CELL ENDEDIT AND ENTER==============
        /// <summary>
        /// Marks the edited cell as changed. Tab moves from ordqnt to free, so the amount is
        /// recomputed when the free cell finishes editing. The total is refreshed after every edit.
        /// </summary>
        private void gridMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            gridMain.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = clsColor.GridCheckedRow_2;
            gridMain.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = clsColor.CcEndEditForeClr;

            DataGridViewRow gRow = gridMain.Rows[e.RowIndex];
            if (e.ColumnIndex == gridMain.Columns["free"].Index )
            {
                decimal OrdQty = gRow.Cells["ordqnt"].Value == null ? 0 : Convert.ToDecimal(gRow.Cells["ordqnt"].Value);
                decimal rate = gRow.Cells["rate"].Value == null ? 0 : Convert.ToDecimal(gRow.Cells["rate"].Value);
                gRow.Cells["amt"].Value = OrdQty * rate;
            }
            showTotal();
        }

        /// <summary>
        /// Read-only rows are highlighted as whole rows. A row unlocked by Tab switches to cell
        /// selection so the edited cell is visible.
        /// </summary>
        private void gridMain_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            String colName = gridMain.CurrentCell.OwningColumn.Name;
            if (gridMain.Rows[e.RowIndex].ReadOnly)
            {
                gridMain.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
                gridMain.Rows[e.RowIndex].Selected = true;
            }
            else
            {
                gridMain.SelectionMode = DataGridViewSelectionMode.CellSelect;
            }
        }
        #endregion

        #region ====================SHOW TOTAL=================
        /// <summary>
        /// The total is the sum of the amt column, shown with two decimals.
        /// </summary>
        private void showTotal()
        {
            lblTotal.Text = clsGridCalculation.ColumnValue(gridMain, "amt").ToString("0.00");
        }


        /// <summary>
        /// Escape in the grid asks for confirmation before the entered order is discarded.
        /// </summary>
        private void gridMain_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.pnlEsceEnterMode.Enable(true);
                pnlEsceEnterMode.Show();
                pnlEsceEnterMode.BringToFront();
                pnlEsceEnterMode.BtnNoEscpeFromEntering.Focus();
            }
        }

        /// <summary>
        /// KeyPreview lets the form see keys first. Ctrl with the save shortcut, or Ctrl+End, runs
        /// the same checks and save as the Save button.
        /// </summary>
        private void fmOrderMaking_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control)
            {
                if (e.KeyCode == clsShortKeys.SaveKey || e.KeyCode == Keys.End)
                {
                    btnSave_Click_1(sender, e);
                    return;
                }
            }

            // Escape closes whichever popup is open, the company checklist before the order list.
            if (e.KeyCode == Keys.Escape)
            {
                if (pnlCompanyLst.Visible)
                {
                    pnlCompanyLst.Hide();
                }
                else if (listOrder.Visible)
                {
                    listOrder.Hide();
                }
            }
        }
        #endregion






        #region =============FILLING LIST ON QUETION==================
        /// <summary>
        /// Fills the saved-order list for this firm and opens it with the first order selected.
        /// With no saved orders, it warns and returns focus to the order number.
        /// </summary>
        private void fillListOnQuestion()
        {
            objOrd.M_ID = clsStaticMember.M_ID;
            objOrd.F_TYP = EntryStaticMember.clsOrdStaticMember.F_TYP_NORMAL;
            objOrd.BNAME_ID = BNAME_ID;

            DataTable dtOrd = objOrd.SelectAllORDList();

            if (dtOrd.Rows.Count > 0)
            {
                listOrder.Items.Clear();
                listOrder.Show();

                for (Int32 i = 0; i < dtOrd.Rows.Count; i++)
                {
                    DataRow dRow = dtOrd.Rows[i];
                    ListViewItem lItem = new ListViewItem(dRow["F_ORNO"].ToString());
                    lItem.SubItems.Add(dRow["DT"].ToString());
                    lItem.SubItems.Add(dRow["ADR"].ToString());
                    lItem.SubItems.Add(dRow["F_TYP"].ToString());
                    listOrder.Items.Add(lItem);
                }

                listOrder.Focus();
                listOrder.Items[0].Selected = true;
            }
            else
            {
                MessageBox.Show("No Order Found.", "Order Making", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtOrderNumber.Focus();
            }
        }
        #endregion

        /// <summary>
        /// A '?' anywhere opens the saved-order list. Otherwise the number must not exceed the next
        /// free number; for example, with next number 25, 26 is rejected and validation is
        /// cancelled. A number up to 25 loads that order if it exists.
        /// </summary>
        private void txtOrderNumber_Validating(object sender, CancelEventArgs e)
        {
            if (txtOrderNumber.Text.Trim() != "")
            {
                if (txtOrderNumber.Text.Contains("?"))
                {
                    fillListOnQuestion();
                    return;
                }

                objOrd.M_ID = clsStaticMember.M_ID;
                objOrd.BNAME_ID = BNAME_ID;
                objOrd.F_TYP = EntryStaticMember.clsOrdStaticMember.F_TYP_NORMAL;
                int NextOrder = objOrd.getNextOrderNo();

                if (Convert.ToInt32(txtOrderNumber.Text) > NextOrder)
                {
                    MessageBox.Show("Wrong Order Number.", "Order Making", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    e.Cancel = true;
                }
                else
                {
                    onQuestionListSelect(false);
                }
            }
        }



        /// <summary>
        /// Enter opens the focused order. Escape closes the list and returns to the order number
        /// box.
        /// </summary>
        private void listOrder_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                listOrder.Hide();
                txtOrderNumber.Focus();
            }
            else if (e.KeyCode == Keys.Enter)
            {
                onQuestionListSelect(true);
            }
        }

        /// <summary>
        /// Allows only digits, control keys and a single '?', so the text is either a number or
        /// contains one '?'.
        /// </summary>
        private void txtOrderNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '?')
            {
                e.Handled = true;
            }

            if (e.KeyChar == '?' && (sender as TextBox).Text.IndexOf('?') > -1)
            {
                e.Handled = true;
            }
        }

        private void txtMfd_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        private void txtPartyName_Leave(object sender, EventArgs e)
        {
            if (pnlPartyList.Visible)
            {
                pnlPartyList.Focus();
            }
        }

        /// <summary>
        /// Validation is turned off first, so txtOrderNumber_Validating's cancel cannot block the
        /// close.
        /// </summary>
        private void txtOrderNumber_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                txtOrderNumber.CausesValidation = false;
                txtOrderNumber.IsRequired = false;
                this.Close();
            }
        }

        #region =============NEXT ORDER NO==================
        /// <summary>
        /// Shows the next unused normal order number for the current firm.
        /// </summary>
        private void setNextOrderNo()
        {
            objOrd.M_ID = clsStaticMember.M_ID;
            objOrd.BNAME_ID = BNAME_ID;
            objOrd.F_TYP = EntryStaticMember.clsOrdStaticMember.F_TYP_NORMAL;
            txtOrderNumber.Text = objOrd.getNextOrderNo().ToString();
        }
        #endregion

        private void txtPartyName_Enter(object sender, EventArgs e)
        {
            txtPartyName.IsRequired = true;
        }

        private void txtPartyName_Validating(object sender, CancelEventArgs e)
        {
            if (pnlPartyList.Visible)
            {
                pnlPartyList.Focus();
            }
        }

        private void txtDays_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                txtDays.IsRequired = false;
                this.Close();
            }
        }


        #region ============ON QUESTION LIST SELECT===========
        /// <summary>
        /// Loads an existing order into the form. With IsList true, the order number comes from the
        /// focused list item. Otherwise it comes from txtOrderNumber, and the method returns
        /// quietly when no such order exists, so a new number stays in new-order mode.
        /// </summary>
        private void onQuestionListSelect(bool IsList)
        {
            if (IsList && listOrder.FocusedItem == null) return;

            IsSave = false;
            Int32 OrderNo = 0;
            if (IsList)
            {
                OrderNo = Convert.ToInt32(listOrder.Items[listOrder.FocusedItem.Index].SubItems[0].Text);
            }
            else
            {
                OrderNo = Convert.ToInt32(txtOrderNumber.Text);
                objOrd.F_ORNO = OrderNo;
                objOrd.M_ID = clsStaticMember.M_ID;
                objOrd.BNAME_ID = BNAME_ID;
                objOrd.F_TYP = EntryStaticMember.clsOrdStaticMember.F_TYP_NORMAL;
                if (!objOrd.IsOrderExits()) return;
            }

            objOrd.F_ORNO = OrderNo;
            objOrd.BNAME_ID = BNAME_ID;
            objOrd.F_TYP = EntryStaticMember.clsOrdStaticMember.F_TYP_NORMAL;
            // Loads the order header and its party. Companies, date, days and party then refill
            // the header, so fillGrid rebuilds the products as they would be listed on that date.
            objOrd.GetORDDetailByOrderNo();
            objAms.ID = objOrd.AMS_ID;
            objAms.GetAMSDetailByID();

            txtMfd.Text = objOrd.getMfdOfOrder();
            dtDate.Value = objOrd.F_ORDATE;
            txtOrderNumber.Text = objOrd.F_ORNO.ToString();
            txtDays.Text = objOrd.F_DAYS.ToString();
            // The unit is set to the first entry whatever unit the order was saved with.
            cmbUnit.SelectedIndex = 0;
            txtPartyName.Text = objAms.A_NAME + ", " + objAms.A_ADR;
            fillGrid();
            // fillSaved must run after fillGrid, because it writes into the rows fillGrid creates.
            fillSaved();
            listOrder.Hide();
            pnlWait.Hide();
            showTotal();
            pnlHead.Enable(false);
            gridMain.Enable(true);
            gridMain.PerformLayout();
            gridMain.Focus();

        }
        #endregion

        private void listOrder_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            onQuestionListSelect(true);
        }

        /// <summary>
        /// Saving needs at least one grid row and a non-zero ordqnt column total. After saving, the
        /// print/export panel opens.
        /// </summary>
        private void btnSave_Click_1(object sender, EventArgs e)
        {
            if (gridMain.Rows.Count <= 0)
            {
                this.ShowMessage("No Item Found, Unable To Make Order.");
                return;
            }

            if (0 == clsGridCalculation.ColumnValue(gridMain, "ordqnt"))
            {
                this.ShowMessage("Please Fill Order Qantity.");
                return;
            }

            setMemberValOrd();
            pnlSavePrint.Show();
            pnlSavePrint.BringToFront();
            pnlSavePrint.BtnPrintPnlNotPrint.Focus();
        }

        private void btnClose_Click_1(object sender, EventArgs e)
        {
            this.Close();
        }

        private void fmOrderMaking_Shown(object sender, EventArgs e)
        {
            txtMfd.Focus();
        }

        /// <summary>
        /// Tab drives a per-row edit cycle counted in the hidden enterCount cell. At 0, a read-only
        /// row unlocks and edits ordqnt. At 1, it edits free. At 2, the row is locked and reset,
        /// and focus moves to the next row's ordqnt, except on the last row. True is returned only
        /// where Tab started an edit.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Tab)
            {
                if (gridMain.CurrentRow != null)
                {
                    int enterCount = gridMain.CurrentRow.Cells["enterCount"].Value == null ? 0 : Convert.ToInt32(gridMain.CurrentRow.Cells["enterCount"].Value);

                    if (enterCount == 0)
                    {
                        if (gridMain.CurrentRow.ReadOnly)
                        {
                            gridMain.CurrentCell = gridMain.CurrentRow.Cells["ordqnt"];
                            gridMain.CurrentRow.ReadOnly = false;
                            gridMain.CurrentCell.ReadOnly = false;
                            gridMain.BeginEdit(true);
                            gridMain.CurrentRow.Cells["enterCount"].Value = (enterCount + 1);
                            return true;
                        }
                    }
                    else if (enterCount == 1)
                    {
                        gridMain.CurrentCell = gridMain.CurrentRow.Cells["free"];
                        gridMain.CurrentRow.ReadOnly = false;
                        gridMain.CurrentCell.ReadOnly = false;
                        gridMain.BeginEdit(true);
                        gridMain.CurrentRow.Cells["enterCount"].Value = (enterCount + 1);
                        return true;
                    }
                    else if (enterCount == 2)
                    {
                        int RowIndex = gridMain.CurrentRow.Index;
                        if (gridMain.Rows.Count - 1 > RowIndex)
                        {
                            gridMain.CurrentRow.ReadOnly = true;
                            gridMain.CurrentRow.Cells["enterCount"].Value = 0;
                            gridMain.CurrentCell = gridMain.Rows[RowIndex + 1].Cells["ordqnt"];
                        }
                    }
                }
                // Tab in any other state returns false without the base handling.
                return false;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// A row is locked again whenever it is validated on leaving, so only the Tab cycle reopens
        /// it.
        /// </summary>
        private void gridMain_RowValidated(object sender, DataGridViewCellEventArgs e)
        {
            gridMain.Rows[e.RowIndex].ReadOnly = true;
        }

        /// <summary>
        /// Editing colours show which cell is being edited; CellEndEdit replaces them when the edit
        /// ends.
        /// </summary>
        private void gridMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            gridMain.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = clsColor.CcEditingBackClr;
            gridMain.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = clsColor.CcEditingForeClr;
        }

        private void txtMfd_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Colours the grid's current row whenever a cell is formatted: the checked colour when its
        /// ordqnt is non-zero, the unchecked colour when it is empty or zero.
        /// </summary>
        private void gridMain_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridViewRow gRow = gridMain.CurrentRow;
            if (gRow.Cells["ordqnt"].Value != null && gRow.Cells["ordqnt"].Value.ToString() != "" && Convert.ToDecimal(gRow.Cells["ordqnt"].Value) != (decimal)0)
            {
                gRow.DefaultCellStyle.BackColor = clsColor.GridCheckedRow_2;
                gRow.DefaultCellStyle.ForeColor = clsColor.CcEndEditForeClr;
            }
            else
            {
                gRow.DefaultCellStyle.BackColor = clsColor.GridUncheckedRow;
                gRow.DefaultCellStyle.ForeColor = clsColor.CcEndEditForeClr;
            }
        }



    }
}
