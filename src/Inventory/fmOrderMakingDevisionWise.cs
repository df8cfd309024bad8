/*
 * Builds an order for the products of one or more divisions and one party: the user picks
 * divisions, an order date, an order number and a look-back day count, and the grid lists every
 * product of those divisions with stock, recent sales, rate and a suggested order quantity.
 * Choosing a party runs fillGrid and locks the header so the grid takes input; typing or listing
 * an existing order number reloads it through fillGrid and then fillSaved. Saving writes one ORD
 * record per product with a positive quantity, then the print panel offers printer, PDF, Excel or
 * no output, and each of these ends in clearTxt. BNAME_ID must be set before any order number or
 * grid query, so with several firms the form waits for the firm selector to close. The shared
 * objOrd, objAms and objExt instances carry values from one handler to the next.
 */
using GstBilling.CSV.Inventory;
using GstBilling.EntryStaticMember;
using GstBilling.AppClass;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GstBilling.GridClass;
using GstBilling.UcCommon;
using GstBilling.CustomControl;
using GstBilling.Printing.Inventory;
using GstBilling.UserCustomControl;
using GstBilling.UcDisplay;
using GstBilling.DbClass;

namespace GstBilling.Inventory
{
    public partial class fmOrderMakingDevision : Form
    {
        #region MemberIni
        /// <summary>
        /// Title bar panel, added in the constructor after the designer controls.
        /// </summary>
        ucFormHeaderPanel ucHeader;
        clsOrderMakingPrint objPrint = new clsOrderMakingPrint();
        clsOrderMakingExt objExt = new clsOrderMakingExt();
        /// <summary>
        /// Firm id used by every order, stock, print and export query; set from the single firm or
        /// from the firm selector before setNextOrderNo runs.
        /// </summary>
        int BNAME_ID;
        /// <summary>
        /// Value returned by getFirmSttype for BNAME_ID, passed as F_STTYPE to the stock queries in
        /// fillGrid.
        /// </summary>
        char F_COMP;
        /// <summary>
        /// One shared order object: properties set by one method stay for the next, e.g. F_ORNO set
        /// during save is read by the print, PDF and Excel handlers.
        /// </summary>
        ORD objOrd = new ORD();
        PMS objPms = new PMS();
        /// <summary>
        /// Holds the chosen party; its ID is copied into every saved ORD row and reset to 0 by
        /// clearTxt.
        /// </summary>
        AMS objAms = new AMS();
        PPT objPpt = new PPT();
        SPT objSpt = new SPT();
        RPT objRpt = new RPT();
        DPT objDpt = new DPT();
        /// <summary>
        /// True after clearTxt resets the form, false once onQuestionListSelect starts loading an
        /// existing order.
        /// </summary>
        bool IsSave = true;

        /// <summary>
        /// Overlay panels created once in the constructor, centred on the form and shown or hidden
        /// instead of opening separate windows.
        /// </summary>
        ucFirmSelectSingle ucFirmList;
        ucPartyListSimple pnlPartyList;
        ucProductDivisionListChk pnlDevisionLst;
        ucWaitPanel pnlWait;
        ucEscapeFromEnterModePnl pnlEsceEnterMode;
        ucAlreadyExitsCommanPnl pnlAlreadyExits;
        ucOrderPrintPnl pnlSavePrint;
        ucPaperSize pnlPaperSize;
        #endregion

        #region ini
        public fmOrderMakingDevision()
        {
            // Must run first: the panel positions below are computed from this.Width and
            // this.Height, and the handlers refer to designer controls.
            InitializeComponent();

            ucHeader = new ucFormHeaderPanel();
            this.Controls.Add(ucHeader);

            ucHeader.LblTitle.Text = "Order Making (Division Wise)";

            pnlEsceEnterMode = new ucEscapeFromEnterModePnl();
            // Centres the panel; with the borderless 1016 by 640 form and a panel 400 wide, x =
            // (1016 - 400) / 2 = 308.
            pnlEsceEnterMode.Location = new Point((this.Width - pnlEsceEnterMode.Width) / 2, (this.Height - pnlEsceEnterMode.Height) / 2);
            this.Controls.Add(pnlEsceEnterMode);
            pnlEsceEnterMode.Hide();
            pnlEsceEnterMode.BtnNoEscpeFromEntering.Click += new EventHandler(BtnNoEscpeFromEntering_Click);
            pnlEsceEnterMode.BtnYesEscpeFromEntering.Click += new EventHandler(BtnYesEscpeFromEntering_Click);

            //for multiple company
            if (AppClass.clsStaticMember.dtFirmMain.Rows.Count > 1)
            {
                // With more than one firm nothing can be entered until a firm is chosen, since
                // BNAME_ID is still unset; ucFirmList_VisibleChanged re-enables these when the
                // selector hides.
                pnlHead.Enabled = false;
                gridMain.Enabled = false;
                ucFirmList = new ucFirmSelectSingle();
                ucFirmList.Location = new Point((this.Width - ucFirmList.Width) / 2, (this.Height - ucFirmList.Height) / 2);
                this.Controls.Add(ucFirmList);
                ucFirmList.Show();
                ucFirmList.BringToFront();
                ucFirmList.VisibleChanged += new EventHandler(ucFirmList_VisibleChanged);
            }
            else
            {
                // With a single firm the id is known at once, so the next order number can be
                // shown immediately.
                BNAME_ID = clsStaticMember.getFirmIdSingleCompany();
                F_COMP = clsStaticMember.getFirmSttype(BNAME_ID);
                setNextOrderNo();
                txtDivison.Focus();
            }

            //party list
            pnlPartyList = new ucPartyListSimple();
            pnlPartyList.Location = new Point((this.Width - pnlPartyList.Width) / 2, (this.Height - pnlPartyList.Height) / 2);
            this.Controls.Add(pnlPartyList);
            pnlPartyList.ctr = gridMain;
            pnlPartyList.Hide();
            // Selecting a party from this list is what fills the grid, through
            // ucPartyList_onItemSelect.
            pnlPartyList.onItemSelect += new EventHandler(ucPartyList_onItemSelect);

            //PnlDevsion list
            pnlDevisionLst = new ucProductDivisionListChk();
            pnlDevisionLst.Location = new Point((this.Width - pnlDevisionLst.Width) / 2, (this.Height - pnlDevisionLst.Height) / 2);
            this.Controls.Add(pnlDevisionLst);
            pnlDevisionLst.ctr = txtDivison;
            pnlDevisionLst.Hide();
            // The division checklist reports its selection through this event, handled by
            // pnlCompanyLst_onItemSelect.
            pnlDevisionLst.onItemSelect += new EventHandler(pnlCompanyLst_onItemSelect);

            //wait panel
            pnlWait = new ucWaitPanel();
            pnlWait.Location = new Point((this.Width - pnlWait.Width) / 2, (this.Height - pnlWait.Height) / 2);
            this.Controls.Add(pnlWait);
            pnlWait.Hide();

            //already exists panel
            pnlAlreadyExits = new ucAlreadyExitsCommanPnl();
            // Panel for an order number that already exists; its three buttons are wired to the
            // handlers in the already-exists section.
            pnlAlreadyExits.Title = "Order Number Already Exits Please Choose Any One";
            pnlAlreadyExits.Location = new Point((this.Width - pnlAlreadyExits.Width) / 2, (this.Height - pnlAlreadyExits.Height) / 2);
            this.Controls.Add(pnlAlreadyExits);
            pnlAlreadyExits.BtnCorrect.Click += new EventHandler(BtnCorrect_Click);
            pnlAlreadyExits.BtnClose.Click += new EventHandler(BtnCloseAlreadyExists_Click);
            pnlAlreadyExits.BtnDelete.Click += new EventHandler(BtnDelete_Click);

            //save print pnl
            pnlSavePrint = new ucOrderPrintPnl();
            pnlSavePrint.Location = new Point((this.Width - pnlSavePrint.Width) / 2, (this.Height - pnlSavePrint.Height) / 2);
            this.Controls.Add(pnlSavePrint);
            // Shown after a save; every button here eventually calls clearTxt, which starts the
            // next order.
            pnlSavePrint.BtnPrintPnlNotPrint.Click += new EventHandler(BtnPrintPnlNotPrint_Click);
            pnlSavePrint.BtnPrintPnlPrintOne.Click += new EventHandler(BtnPrintPnlPrintOne_Click);
            pnlSavePrint.BtnPrintPnlPrintTwo.Click += new EventHandler(BtnPrintPnlPrintTwo_Click);
            pnlSavePrint.BtnExcel.Click += new EventHandler(BtnExcel_Click);
            pnlSavePrint.BtnPdf.Click += new EventHandler(BtnPdf_Click);

            //Paper Size
            pnlPaperSize = new ucPaperSize();
            pnlPaperSize.Location = new Point((this.Width - pnlPaperSize.Width) / 2, (this.Height - pnlPaperSize.Height) / 2);
            this.Controls.Add(pnlPaperSize);
            pnlPaperSize.Hide();
            // Each paper-size button prints with its width in inches and then clears the form.
            pnlPaperSize.Btn6Inch.Click += new EventHandler(Btn6Inch_Click);
            pnlPaperSize.Btn8Inch.Click += new EventHandler(Btn8Inch_Click);
            pnlPaperSize.Btn12Inch.Click += new EventHandler(Btn12Inch_Click);

            //==================Auto Complete============
            AppClass.clsAutoComplete ObAutoComplete = new AppClass.clsAutoComplete();
            // Attaches division suggestions to txtDivison so names can be typed without opening
            // the "?" list.
            ObAutoComplete.ProductDivision(txtDivison);
        }
        #endregion

        //================================//PRINT//========================//

        private void setValueToPrintClass(int paperSize)
        {
            // Copies what the print class needs to locate the order just saved: paper size, order
            // number, firm and the division order type.
            objPrint.PAPER_SIZE = paperSize;
            objPrint.ORD_NO = objOrd.F_ORNO;
            objPrint.BNAME_ID = BNAME_ID;
            objPrint.F_TYP = clsOrdStaticMember.F_TYP_DIVISION;
        }

        /// <summary>
        /// Prints at 12 inch width, the same size used for PDF output, then resets the form for a
        /// new order.
        /// </summary>
        private void Btn12Inch_Click(object sender, EventArgs e)
        {
            pnlPaperSize.Hide();
            //call printing code
            setValueToPrintClass(12);
            objPrint.printToPrinter();
            clearTxt();
        }

        /// <summary>
        /// Prints at 8 inch width, then resets the form.
        /// </summary>
        private void Btn8Inch_Click(object sender, EventArgs e)
        {
            pnlPaperSize.Hide();
            //call printing code
            setValueToPrintClass(8);
            objPrint.printToPrinter();
            clearTxt();
        }

        /// <summary>
        /// Prints at 6 inch width, then resets the form.
        /// </summary>
        private void Btn6Inch_Click(object sender, EventArgs e)
        {
            pnlPaperSize.Hide();
            //call printing code
            setValueToPrintClass(6);
            objPrint.printToPrinter();
            clearTxt();
        }

        //===============Print Save Panal ===========//

        private void BtnPrintPnlNotPrint_Click(object sender, EventArgs e)
        {
            // Skips output; the order was already written by btnSave_Click_1, so only the form is
            // reset.
            clearTxt();
        }

        /// <summary>
        /// Runs only after objOrd.F_ORNO has been set by a save or load; cancelling the file dialog
        /// leaves the panel open and the form unchanged.
        /// </summary>
        private void BtnPdf_Click(object sender, EventArgs e)
        {
            if (objOrd.F_ORNO > 0)
            {
                //call PDF code
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.Filter = "PDF File (.PDF)|*.PDF";
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    // PDF output reuses the print layout at 12 inch width before writing it to the
                    // chosen file.
                    setValueToPrintClass(12);
                    clsSaveFiles.savePdf(objPrint.genratePrn(), sfd.FileName);
                    pnlSavePrint.Hide();
                    clearTxt();
                }
            }
        }

        /// <summary>
        /// Exports the same order as CSV data through clsOrderMakingCsv; like PDF it needs a
        /// positive F_ORNO and does nothing if the dialog is cancelled.
        /// </summary>
        private void BtnExcel_Click(object sender, EventArgs e)
        {
            if (objOrd.F_ORNO > 0)
            {
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.Filter = clsFileFilter.ExcelFile;
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    clsOrderMakingCsv objCsv = new clsOrderMakingCsv();
                    objCsv.ORD_NO = objOrd.F_ORNO;
                    objCsv.F_TYP = clsOrdStaticMember.F_TYP_DIVISION;
                    objCsv.BNAME_ID = BNAME_ID;
                    clsSaveFiles.saveExcel(objCsv.genrateCsv(), sfd.FileName);
                    pnlSavePrint.Hide();
                    clearTxt();
                }
            }
        }

        /// <summary>
        /// Both print buttons go to the paper-size choice; the size picked there decides how the
        /// order is printed.
        /// </summary>
        private void BtnPrintPnlPrintTwo_Click(object sender, EventArgs e)
        {
            pnlSavePrint.Hide();
            pnlPaperSize.Show();
            pnlPaperSize.BringToFront();
            pnlPaperSize.Btn6Inch.Focus();
        }

        /// <summary>
        /// Same path as the other print button: hide this panel, show the paper sizes, focus the 6
        /// inch option.
        /// </summary>
        private void BtnPrintPnlPrintOne_Click(object sender, EventArgs e)
        {
            pnlSavePrint.Hide();
            pnlPaperSize.Show();
            pnlPaperSize.BringToFront();
            pnlPaperSize.Btn6Inch.Focus();
        }

        //===============Already exists Panel===============//
        private void BtnCloseAlreadyExists_Click(object sender, EventArgs e)
        {
        }

        private void BtnDelete_Click(object sender, EventArgs e)
        {
        }

        private void BtnCorrect_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Resets the form for a fresh order: clears header and grid, zeroes totals and party,
        /// locks the grid, unlocks the header and fetches the next order number for the current
        /// firm.
        /// </summary>
        private void clearTxt()
        {
            AppClass.clsDate.setCurrentMasked(dtDate);
            txtDivison.Clear();
            txtOrderNumber.Clear();
            txtDays.Clear();
            // Ends any open cell edit before the rows are removed.
            gridMain.EndEdit();
            gridMain.Rows.Clear();
            lblTotal.Text = "0.00";
            lblItemCount.Text = "0";
            // Index 0 is "Box", which setMemberValOrd maps to the BOX unit.
            cmbUnit.SelectedIndex = 0;
            txtPartyName.Clear();
            objAms.ID = 0;
            pnlSavePrint.Hide();
            pnlSavePrint.Hide();
            gridMain.Enable(false);
            pnlHead.Enable(true);
            txtDivison.Focus();
            // Called last so the cleared order number box receives the next free number for
            // BNAME_ID.
            setNextOrderNo();
            IsSave = true;
        }

        /// <summary>
        /// User confirmed leaving grid entry: unsaved grid values are discarded by clearTxt.
        /// </summary>
        private void BtnYesEscpeFromEntering_Click(object sender, EventArgs e)
        {
            clearTxt();
            pnlEsceEnterMode.Hide();
        }

        /// <summary>
        /// User chose to keep editing, so focus goes back to the grid.
        /// </summary>
        private void BtnNoEscpeFromEntering_Click(object sender, EventArgs e)
        {
            pnlEsceEnterMode.Hide();
            gridMain.Focus();
        }

        //======================================//FILL PRODUCT//=========================//
        private void pnlCompanyLst_onItemSelect(object sender, EventArgs e)
        {
            // Re-enables the form disabled by txtMfd_Validating when the division list was opened.
            this.Enable(true);
            dtDate.Focus();

            //set company name
            DataTable dt = null;
            // Keeps only ticked rows; Any is checked first because CopyToDataTable throws on an
            // empty sequence, so with nothing ticked txtDivison keeps its "?" text.
            var query = pnlDevisionLst.dt.AsEnumerable().Where(r => r.Field<bool>("CHK"));
            if (query.Any())
            {
                dt = query.CopyToDataTable();
            }
            if (dt != null)
            {
                string devision = "";
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Each name is cut before its first "(" and trimmed, then prefixed with a
                    // comma; e.g. "Cardio (12)" and "Neuro" build ",Cardio,Neuro".
                    devision = devision + "," + dt.Rows[i]["DEV"].ToString().Split('(')[0].Trim();
                }
                if (devision.Length > 0)
                {
                    // Drops the leading comma, turning ",Cardio,Neuro" into "Cardio,Neuro";
                    // fillGrid later splits this text again.
                    devision = devision.Remove(0, 1);
                }
                txtDivison.Text = devision;
            }
        }

        /// <summary>
        /// Fires when the firm selector closes; only the hiding case matters, at which point the
        /// chosen firm becomes BNAME_ID and the header is unlocked.
        /// </summary>
        private void ucFirmList_VisibleChanged(object sender, EventArgs e)
        {
            if (!ucFirmList.Visible)
            {
                pnlHead.Enabled = true;
                gridMain.Enabled = true;
                txtDivison.Focus();
                BNAME_ID = ucFirmList.BNAME_ID;
                F_COMP = clsStaticMember.getFirmSttype(BNAME_ID);
                // The order number depends on the firm, so it is fetched only after BNAME_ID is
                // known.
                setNextOrderNo();
            }
        }

        /// <summary>
        /// Loads the chosen party's name and address, builds the product grid for it, then switches
        /// input from the header to the grid.
        /// </summary>
        private void ucPartyList_onItemSelect(object sender, EventArgs e)
        {
            objAms.ID = pnlPartyList.objAms.ID;
            objAms.GetAMSDetailByID();
            txtPartyName.Text = objAms.A_NAME + ", " + objAms.A_ADR;
            pnlPartyList.Hide();
            // fillGrid reads dtDate, txtDays and txtDivison, so those must be filled before a
            // party is picked.
            fillGrid();
            pnlWait.Hide();
            showTotal();
            pnlHead.Enable(false);
            gridMain.Enable(true);
            gridMain.PerformLayout();
            gridMain.Focus();
        }

        //======================= List panel =============================//
        private void orderListColumn()
        {
            // Columns for the "?" order list; fillListOnQuestion adds subitems in this same order.
            listOrder.Columns.Add("ordNo", "Order No.", 100);
            listOrder.Columns.Add("dt", "Date", 110);
            listOrder.Columns.Add("pname", "Party Name/Address", 610);
            // Zero width keeps this fourth column out of view; fillListOnQuestion stores F_TYP in
            // it.
            listOrder.Columns.Add("F_REMARK", 0);
        }

        private void fmOrderMaking_Load(object sender, EventArgs e)
        {
            listOrder.Hide();
            // Grid columns, including pmsid, ordid and enterCount used by this form, come from
            // objExt.gridColumn.
            objExt.gridColumn(gridMain);
            cmbUnit.SelectedIndex = 0;
            orderListColumn();
        }

        /// <summary>
        /// Each change refilters the party list for the typed text; clearing the text hides the
        /// list.
        /// </summary>
        private void txtPartyName_TextChanged(object sender, EventArgs e)
        {
            if (txtPartyName.Text.Trim() != "")
            {
                pnlPartyList.fillList(txtPartyName.Text, PARTY_TYPE.ALL_CREDTOR);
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
                // Down arrow moves focus into the party list so a match can be picked by keyboard.
                pnlPartyList.Focus();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                // Escape turns off the required check so focus can leave the empty party box and
                // go back to the divisions.
                txtPartyName.IsRequired = false;
                pnlPartyList.Hide();
                txtDivison.Focus();
            }
        }

        private void txtMfd_Validating(object sender, CancelEventArgs e)
        {
            // Typing exactly "?" opens the division checklist; the whole form is disabled until a
            // selection returns through pnlCompanyLst_onItemSelect.
            if (txtDivison.Text == "?")
            {
                this.Enable(false);
                pnlDevisionLst.fillFieldList();
                pnlDevisionLst.Enable(true);
                pnlDevisionLst.Show();
                pnlDevisionLst.BringToFront();
                pnlDevisionLst.ChkBoxLst.Focus();
            }
        }

        /// <summary>
        /// Rebuilds the grid with one read-only row per product of the listed divisions. Date-based
        /// tables are loaded into objExt once, then per-product getters read from them using
        /// PMS_ID.
        /// </summary>
        private void fillGrid()
        {
            decimal STOCK = 0;
            decimal SaleQnt = 0;
            decimal SaleQntInDays = 0;
            decimal RET = 0;
            decimal RPT = 0;
            decimal RATE = 0;
            string FREE = "";
            decimal FLOAT_QNT1 = 0;

            #region//@ Property Values
            objExt.BNAME_ID = BNAME_ID;
            objExt.F_STTYPE = F_COMP;
            // Every stock and sale figure below is computed as of the order date.
            objExt.STDT = dtDate.Value.Date;

            //getAllPPT
            objPpt.F_RECDT = dtDate.Value.Date;
            objPpt.F_STTYPE = F_COMP;
            objExt.dtPpt = objPpt.getAllPQNT_ByRecDt();

            //get quantity,fqnty from last entryied product
            //get only one record
            objExt.dtPptTopOneFqntAndDealOfAllItem = objPpt.getLastOne_FQNT_And_Deal_of_All_Product();

            //get sales QNTY & SQNT
            objSpt.M_ID = clsStaticMember.M_ID;

            // Sale quantities are fetched in two kinds, replacement and normal or free, each with
            // separate SQNT and FQNT tables for objExt to combine.
            objSpt.F_WHATTODO = clsSptEntryMember.F_WHATTODO_REPLACEMENT;
            objSpt.F_DATE = dtDate.Value.Date;
            objExt.dtSptSqntReplacemnt = objSpt.getAllSQNT_Repacement_ByDate();
            objExt.dtSptFqntReplacemnt = objSpt.getAllFQNT_Repacement_ByDate();

            objExt.dtSptSqntNormal = objSpt.getAllSQNT_NormalFree_ByDate();
            objExt.dtSptFqntNormal = objSpt.getAllFQNT_NormalFree_ByDate();

            //get Self breakage qnty
            objRpt.M_ID = clsStaticMember.M_ID;
            objRpt.F_DATE = dtDate.Value.Date;
            objRpt.F_ENTRY = clsRptEntryMember.F_ENTRY_SELF_BREAKAGE;
            objExt.dtRpt = objRpt.getAllSQNT_ByDate();

            //getPurchasereturn
            objDpt.M_ID = clsStaticMember.M_ID;
            objDpt.F_DATE = dtDate.Value.Date;
            objExt.dtDpt = objDpt.getAllPQNT_ByDate();

            //get Quanty Manually selected from sales entry
            int days = Convert.ToInt32(txtDays.Text);
            if (days != 0)
            {
                // Moves the sale query start back by the day count, e.g. order date 20th with 7
                // days queries from the 13th.
                objSpt.F_DATE = dtDate.Value.AddDays(-Convert.ToInt32(txtDays.Text));
                objExt.dtSptSqntNormalInDays = objSpt.getAllSQNT_NormalFree_FromDate();
                objExt.dtSptFqntNormalInDays = objSpt.getAllFQNT_NormalFree_FromDate();
            }

            #endregion

            //reset grid
            gridMain.Rows.Clear();

            //====================Refersh Value

            DataTable dt = null;
            // Doubles any apostrophe and turns each comma into "','", so "Cardio,Neuro" becomes
            // "Cardio','Neuro" for the multi-division product query.
            objPms.P_DIVISION = txtDivison.Text.Replace("'", "''").Replace(",", "','");
            dt = objPms.getProductListAll_By_DivisonMultiple();
            if (dt.Rows.Count > 0)
            {
                // The wait panel is forced to paint before the row loop, which can take a while
                // for many products.
                pnlWait.Show();
                pnlWait.BringToFront();
                this.Refresh();
                pnlWait.Refresh();

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow dr = dt.Rows[i];
                    objExt.PMS_ID = Convert.ToInt32(dr["ID"]);

                    // Only products with positive opening quantity get stock, sales, rate and deal
                    // figures; others keep the reset values and show stock 0.0, rate 0.00 and
                    // blank free.
                    decimal OpenQnt = objExt.getOpeingQnt();
                    if (OpenQnt > 0)
                    {
                        SaleQnt = objExt.getSaleQnt();
                        RPT = objExt.getBreakageQnt();
                        RET = objExt.getPurchaseReturnQnt();
                        // Stock is opening minus sales, breakage and purchase return, e.g. 50 - 10
                        // - 2 - 3 = 35.
                        STOCK = OpenQnt - SaleQnt - RPT - RET;

                        if (days != 0)
                        {
                            SaleQntInDays = objExt.getSaleQntInDays();
                        }
                        RATE = objExt.getRate();
                        FREE = objExt.getDeal();
                    }
                    else
                    {
                        STOCK = 0;
                    }


                    gridMain.Rows.Add();
                    DataGridViewRow gridRow = gridMain.Rows[gridMain.Rows.Count - 1];
                    // Serial number equals the row count right after the add, so rows are numbered
                    // from 1.
                    gridRow.Cells["sl"].Value = gridMain.Rows.Count;
                    gridRow.Cells["pname"].Value = dr["P_NAME"];
                    gridRow.Cells["pck"].Value = dr["P_PACKING"];

                    gridRow.Cells["sale"].Value = SaleQntInDays.ToString("0.0");
                    gridRow.Cells["clstock"].Value = STOCK.ToString("0.0");
                    gridRow.Cells["rate"].Value = RATE.ToString("0.00");
                    gridRow.Cells["free"].Value = FREE;
                    gridRow.Cells["pmsid"].Value = objExt.PMS_ID;

                    FLOAT_QNT1 = STOCK - SaleQntInDays;

                    // Suggested quantity is the shortfall of stock against sales in the period:
                    // stock 35 and sales 40 give 35 - 40 = -5, so 5 is suggested; stock at or
                    // above sales suggests 0.
                    if (days != 0)
                    {
                        FLOAT_QNT1 = STOCK - SaleQntInDays;
                        if (FLOAT_QNT1 < 0)
                        {
                            FLOAT_QNT1 = FLOAT_QNT1 * -1;
                        }
                        else
                        {
                            FLOAT_QNT1 = 0;
                        }
                    }
                    else
                    {
                        FLOAT_QNT1 = 0;
                    }

                    gridRow.Cells["ordqnt"].Value = FLOAT_QNT1;
                    if (FLOAT_QNT1 > 0)
                    {
                        // Rows with a suggested quantity are highlighted so they stand out before
                        // the user edits.
                        gridRow.DefaultCellStyle.BackColor = clsColor.GridCheckedRow_2;
                    }

                    // Amount is quantity times rate, e.g. 5 × 12.50 = 62.50; showTotal later sums
                    // this column.
                    gridRow.Cells["amt"].Value = FLOAT_QNT1 * RATE;
                    // Rows start read-only; the Tab handling in ProcessCmdKey unlocks the ordqnt
                    // and free cells one at a time.
                    gridRow.ReadOnly = true;

                    //Reset Value
                    OpenQnt = 0;
                    SaleQnt = 0;
                    SaleQntInDays = 0;
                    RPT = 0;
                    RET = 0;
                    STOCK = 0;
                    RATE = 0;
                    FREE = "";
                    FLOAT_QNT1 = 0;
                }
            }
            else
            {
                // With no products for the divisions, the header stays editable and focus returns
                // to the division box.
                pnlHead.Enable(true);
                txtDivison.Focus();
                this.ShowMessage("No Record Found...");
            }
        }

        /// <summary>
        /// Overlays a saved order onto the rows fillGrid just built, matching by PMS_ID; saved
        /// products not present in the grid are skipped, so fillGrid must run first.
        /// </summary>
        private void fillSaved()
        {
            objOrd.M_ID = clsStaticMember.M_ID;
            objOrd.BNAME_ID = BNAME_ID;
            objOrd.F_ORNO = Convert.ToInt32(txtOrderNumber.Text);
            objOrd.F_TYP = clsOrdStaticMember.F_TYP_DIVISION;
            DataTable dt = objOrd.SelectAllORD_ByOrderNO();
            if (dt.Rows.Count > 0)
            {
                DataGridViewRow gridRow;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow dr = dt.Rows[i];
                    for (int j = 0; j < gridMain.Rows.Count; j++)
                    {
                        gridRow = gridMain.Rows[j];
                        if (Convert.ToInt32(dr["PMS_ID"]) == Convert.ToInt32(gridRow.Cells["pmsid"].Value))
                        {
                            gridRow.DefaultCellStyle.BackColor = clsColor.GridCheckedRow_2;
                            // Storing ordid makes setMemberValOrd modify this record instead of
                            // inserting a new one on the next save.
                            gridRow.Cells["ordid"].Value = dr["ID"];
                            gridRow.Cells["ordqnt"].Value = dr["F_QTY"];
                            gridRow.Cells["free"].Value = dr["F_FREE"];
                            gridRow.Cells["rate"].Value = dr["F_RATE"];
                            // Amount is recomputed from the saved quantity and saved rate, which
                            // replace the current rate shown by fillGrid.
                            gridRow.Cells["amt"].Value = Convert.ToDecimal(gridRow.Cells["ordqnt"].Value) * Convert.ToDecimal(gridRow.Cells["rate"].Value);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes the grid to the database: each row with ordqnt above 0 is inserted when it has no
        /// ordid and modified when it has one; rows with 0 are not written.
        /// </summary>
        private void setMemberValOrd()
        {
            // Index 0 ("Box") maps to BOX, any other index to STRIP; the same unit applies to
            // every row of the order.
            if (cmbUnit.SelectedIndex == 0)
            {
                objOrd.F_ORPART = clsOrdStaticMember.BOX;
            }
            else
            {
                objOrd.F_ORPART = clsOrdStaticMember.STRIP;
            }

            for (int i = 0; i < gridMain.Rows.Count; i++)
            {
                DataGridViewRow gridRow = gridMain.Rows[i];
                // A DBNull cell counts as 0, and a null cell also gives 0 through
                // Convert.ToDecimal.
                decimal ordqnt = gridRow.Cells["ordqnt"].Value == DBNull.Value ? 0 : Convert.ToDecimal(gridRow.Cells["ordqnt"].Value);
                string free = gridRow.Cells["free"].Value == null ? "" : gridRow.Cells["free"].Value.ToString();
                if (ordqnt > 0)
                {
                    //@ Property Values
                    objOrd.AMS_ID = objAms.ID;
                    // All rows share the header values: party, date, order number, days, firm and
                    // type.
                    objOrd.F_ORDATE = dtDate.Value.Date;
                    objOrd.PMS_ID = Convert.ToInt32(gridRow.Cells["pmsid"].Value);
                    objOrd.F_QTY = ordqnt;
                    objOrd.F_ORNO = Convert.ToInt32(txtOrderNumber.Text);
                    objOrd.F_DAYS = Convert.ToInt32(txtDays.Text);
                    objOrd.F_CANCEL = false;
                    objOrd.F_FREE = free;
                    objOrd.BNAME_ID = BNAME_ID;
                    objOrd.M_ID = clsStaticMember.M_ID;
                    objOrd.F_TYP = clsOrdStaticMember.F_TYP_DIVISION;
                    objOrd.F_REMARK = "";
                    objOrd.F_RATE = Convert.ToDecimal(gridRow.Cells["rate"].Value);
                    //============
                    if (gridRow.Cells["ordid"].Value == null)
                    {
                        objOrd.SaveORD();
                    }
                    else
                    {
                        objOrd.ID = Convert.ToInt32(gridRow.Cells["ordid"].Value);
                        objOrd.ModifyORD();
                    }
                }
            }
        }

        /// <summary>
        /// The grid reuses its editing TextBox, so the handler is removed before it is added to
        /// keep it from being attached more than once.
        /// </summary>
        private void gridMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            TextBox tbx = e.Control as TextBox;
            if (tbx != null)
            {
                tbx.KeyPress -= new KeyPressEventHandler(txtBox_KeyPress);
                tbx.KeyPress += new KeyPressEventHandler(txtBox_KeyPress);
            }
        }

        /// <summary>
        /// Only the ordqnt column filters keystrokes as a decimal value; other editable cells
        /// accept any key.
        /// </summary>
        private void txtBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            //@ grid text box editing keypress
            if (gridMain.CurrentRow != null)
            {
                string currentColumnName = gridMain.CurrentCell.OwningColumn.Name;
                if (currentColumnName == "ordqnt")
                {
                    //decimalvalue
                    clsGridCellValidation.decimalValueKeyPress(sender, e);
                }
            }
        }

        /// <summary>
        /// Recolours the edited cell; the amount is recalculated only when the edit ends in the
        /// free column, which the Tab sequence reaches after ordqnt.
        /// </summary>
        private void gridMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            gridMain.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = clsColor.GridCheckedRow_2;
            gridMain.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = clsColor.CcEndEditForeClr;

            DataGridViewRow gridRow = gridMain.Rows[e.RowIndex];
            if (e.ColumnIndex == gridMain.Columns["free"].Index)
            {
                decimal qnt = gridRow.Cells["ordqnt"].Value == null ? 0 : Convert.ToDecimal(gridRow.Cells["ordqnt"].Value);
                decimal rate = gridRow.Cells["rate"].Value == null ? 0 : Convert.ToDecimal(gridRow.Cells["rate"].Value);
                gridRow.Cells["amt"].Value = qnt * rate;
            }
            // Totals are refreshed after every edit, whichever column changed.
            showTotal();
        }

        /// <summary>
        /// Read-only rows are selected whole via row-header selection; unlocked rows switch to
        /// single-cell selection so the edited cell is visible.
        /// </summary>
        private void gridMain_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            string currentColumnName = gridMain.CurrentCell.OwningColumn.Name;
            if (gridMain.Rows[e.RowIndex].ReadOnly == true)
            {
                gridMain.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
                gridMain.Rows[e.RowIndex].Selected = true;
            }
            else
            {
                gridMain.SelectionMode = DataGridViewSelectionMode.CellSelect;
            }
        }

        /// <summary>
        /// Sums the amt column into the estimated amount and counts rows whose ordqnt is not null,
        /// empty or zero; e.g. quantities 5, 0 and 2 give a count of 2.
        /// </summary>
        private void showTotal()
        {
            //get estimated Amount
            lblTotal.Text = clsGridCalculation.ColumnValue(gridMain, "amt").ToString("0.00");
            //get Item Count
            int ic = 0;
            foreach (DataGridViewRow row in gridMain.Rows)
            {
                if ((row.Cells["ordqnt"].Value != null) && (row.Cells["ordqnt"].Value != DBNull.Value) && row.Cells["ordqnt"].Value.ToString() != "" && Convert.ToDecimal(row.Cells["ordqnt"].Value) != 0)
                {
                    ic += 1;
                }
            }
            lblItemCount.Text = ic.ToString();
        }

        /// <summary>
        /// Escape inside the grid asks before leaving entry mode; focus starts on "No" so a stray
        /// Enter keeps the data.
        /// </summary>
        private void gridMain_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                pnlEsceEnterMode.Enable(true);
                pnlEsceEnterMode.Show();
                pnlEsceEnterMode.BringToFront();
                pnlEsceEnterMode.BtnNoEscpeFromEntering.Focus();
            }
        }

        private void fmOrderMaking_KeyDown(object sender, KeyEventArgs e)
        {
            // With KeyPreview on, the form sees keys first, so Ctrl with the save key or Ctrl+End
            // saves from any control.
            if (e.Control)
            {
                if (e.KeyCode == clsShortKeys.SaveKey || e.KeyCode == Keys.End)
                {
                    btnSave_Click_1(sender, e);
                }
            }
            // Escape closes whichever overlay is open, the division list first, then the order
            // list.
            if (e.KeyCode == Keys.Escape)
            {
                if (pnlDevisionLst.Visible)
                {
                    pnlDevisionLst.Hide();
                }
                else if (listOrder.Visible)
                {
                    listOrder.Hide();
                }
            }
        }

        //====================List================================

        private void fillListOnQuestion()
        {
            objOrd.M_ID = clsStaticMember.M_ID;
            objOrd.F_TYP = clsOrdStaticMember.F_TYP_DIVISION;
            objOrd.BNAME_ID = BNAME_ID;
            DataTable dt = objOrd.SelectAllORDList();
            if (dt.Rows.Count > 0)
            {
                listOrder.Items.Clear();
                listOrder.Show();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow dr = dt.Rows[i];
                    ListViewItem item = new ListViewItem(dr["F_ORNO"].ToString());
                    item.SubItems.Add(dr["DT"].ToString());
                    item.SubItems.Add(dr["ADR"].ToString());
                    item.SubItems.Add(dr["F_TYP"].ToString());
                    listOrder.Items.Add(item);
                }
                listOrder.Focus();
                // Pre-selects the first order so Enter opens it without moving the selection.
                listOrder.Items[0].Selected = true;
            }
            else
            {
                MessageBox.Show("No Order Found.", "Order Making", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtOrderNumber.Focus();
            }
        }

        /// <summary>
        /// An empty box is not checked; "?" opens the order list; a number above the next free
        /// order number is refused and focus stays; anything else is tried as an existing order.
        /// </summary>
        private void txtOrderNumber_Validating(object sender, CancelEventArgs e)
        {
            if (txtOrderNumber.Text.Trim() != "")
            {
                if (txtOrderNumber.Text.Contains("?"))
                {
                    fillListOnQuestion();
                }
                else
                {
                    //max no validation
                    objOrd.M_ID = clsStaticMember.M_ID;
                    objOrd.BNAME_ID = BNAME_ID;
                    objOrd.F_TYP = clsOrdStaticMember.F_TYP_DIVISION;
                    // E.g. with next free number 15, entering 16 is rejected, while 15 or lower
                    // goes on to the existence check.
                    if (Convert.ToInt32(txtOrderNumber.Text) > objOrd.getNextOrderNo())
                    {
                        MessageBox.Show("Wrong Order Number.", "Order Making", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        e.Cancel = true;
                        return;

                    }
                    onQuestionListSelect(false);
                }
            }
        }

        private void listOrder_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                listOrder.Hide();
                txtOrderNumber.Focus();
            }
            else if (e.KeyCode == Keys.Return)
            {
                // Enter opens the focused order, the same path as a double click.
                onQuestionListSelect(true);
            }
        }

        /// <summary>
        /// Allows only digits, control keys and a single "?"; a second "?" is dropped because the
        /// text already contains one.
        /// </summary>
        private void txtOrderNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != '?')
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
                // Escape in the division box closes the whole form.
                this.Close();
            }
        }

        /// <summary>
        /// Keeps focus in the party list while it is visible so a match can still be picked.
        /// </summary>
        private void txtPartyName_Leave(object sender, EventArgs e)
        {
            if (pnlPartyList.Visible)
            {
                pnlPartyList.Focus();
            }
        }

        private void txtOrderNumber_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Turns off validation first so the Validating handler and the required check
                // don't stop the form from closing.
                txtOrderNumber.CausesValidation = false;
                txtOrderNumber.IsRequired = false;
                this.Close();
            }
        }

        /// <summary>
        /// Fetches the next order number for the current firm and division type; BNAME_ID must
        /// already be set.
        /// </summary>
        private void setNextOrderNo()
        {
            objOrd.M_ID = clsStaticMember.M_ID;
            objOrd.BNAME_ID = BNAME_ID;
            objOrd.F_TYP = clsOrdStaticMember.F_TYP_DIVISION;
            //@ next order no set

            txtOrderNumber.Text = objOrd.getNextOrderNo().ToString();
        }

        private void txtPartyName_Enter(object sender, EventArgs e)
        {
            // Required again on entry, undoing the Escape case in txtPartyName_KeyDown.
            txtPartyName.IsRequired = true;
        }

        private void gridMain_KeyUp(object sender, KeyEventArgs e)
        {
        }

        private void txtPartyName_Validating(object sender, CancelEventArgs e)
        {

            // While matches are listed, focus moves into the list rather than on to the next
            // control.
            if (pnlPartyList.Visible)
            {
                pnlPartyList.Focus();
            }
        }

        private void txtDays_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                //@txtbox required false
                txtDays.IsRequired = false;
                this.Close();
            }
        }

        /// <summary>
        /// Loads an existing order into the form. IsList true takes the order number from the
        /// focused list item; false takes it from txtOrderNumber and returns early when
        /// IsOrderExits reports no such order.
        /// </summary>
        private void onQuestionListSelect(bool IsList)
        {
            // A list call with no focused item does nothing.
            if (!(IsList && listOrder.FocusedItem == null))
            {
                IsSave = false;
                int ono = 0;
                if (IsList)
                {
                    // The first column of each list item holds the order number.
                    ono = Convert.ToInt32(listOrder.Items[listOrder.FocusedItem.Index].SubItems[0].Text);
                }
                else
                {
                    ono = Convert.ToInt32(txtOrderNumber.Text); 
                    objOrd.F_ORNO = ono;
                    objOrd.M_ID = clsStaticMember.M_ID;
                    objOrd.BNAME_ID = BNAME_ID;
                    objOrd.F_TYP = clsOrdStaticMember.F_TYP_DIVISION;
                    if (!objOrd.IsOrderExits())
                    {
                        return;
                    }
                } 
                objOrd.F_ORNO = ono;
                objOrd.F_TYP = clsOrdStaticMember.F_TYP_DIVISION;
                objOrd.BNAME_ID = BNAME_ID;
                // Header details come from the saved order, and the party from its AMS_ID.
                objOrd.GetORDDetailByOrderNo();
                objAms.ID = objOrd.AMS_ID;
                objAms.GetAMSDetailByID();
                // Divisions must be set before fillGrid, which rebuilds rows from txtDivison.
                txtDivison.Text = objOrd.getDivisonOfOrder();
                dtDate.Value = objOrd.F_ORDATE;
                txtOrderNumber.Text = objOrd.F_ORNO.ToString();
                txtDays.Text = objOrd.F_DAYS.ToString();
                cmbUnit.SelectedIndex = 0;
                txtPartyName.Text = objAms.A_NAME + ", " + objAms.A_ADR;
                // fillGrid builds current stock rows and fillSaved then lays the saved quantities,
                // free and rates over them; the order matters.
                fillGrid();
                fillSaved();
                listOrder.Hide();
                pnlWait.Hide();
                showTotal();
                pnlHead.Enable(false);
                gridMain.Enable(true);
                gridMain.PerformLayout();
                gridMain.Focus();
            }
        }

        private void listOrder_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            onQuestionListSelect(true);
        }

        /// <summary>
        /// Saves only when the grid has rows and the ordqnt column value is not zero, then shows
        /// the output choices; the form is reset later from that panel.
        /// </summary>
        private void btnSave_Click_1(object sender, EventArgs e)
        {
            if (gridMain.Rows.Count > 0)
            {
                if (new decimal(0) != clsGridCalculation.ColumnValue(gridMain, "ordqnt"))
                {
                    // Writes to the database before any printing, so every print and export
                    // handler reads the saved order.
                    setMemberValOrd();
                    pnlSavePrint.Show();
                    pnlSavePrint.BringToFront();
                    pnlSavePrint.BtnPrintPnlNotPrint.Focus();
                }
                else
                {
                    this.ShowMessage("Please Fill Order Qantity.");
                }
            }
            else
            {
                this.ShowMessage("No Item Found, Unable To Make Order.");
            }
        }

        private void btnClose_Click_1(object sender, EventArgs e)
        {
            this.Close();
        }

        private void fmOrderMaking_Shown(object sender, EventArgs e)
        {
            // Focus goes to the division box once the form is displayed, since focus set in the
            // constructor may not hold before the window appears.
            txtDivison.Focus();
        }

        /// <summary>
        /// Tab in the grid moves through a fixed per-row sequence kept in the enterCount cell: 0
        /// unlocks and edits ordqnt, 1 edits free, 2 relocks the row and jumps to the next row's
        /// ordqnt.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Tab)
            {
                if (gridMain.CurrentRow != null)
                {
                    // An empty enterCount cell counts as 0, the first step of the sequence.
                    int enterCount = gridMain.CurrentRow.Cells["enterCount"].Value == null ? 0 : Convert.ToInt32(gridMain.CurrentRow.Cells["enterCount"].Value);
                    if (enterCount == 0)
                    {
                        // Only a row still locked starts the sequence; an unlocked row with count
                        // 0 falls through to return false.
                        if (gridMain.CurrentRow.ReadOnly)
                        {
                            gridMain.CurrentCell = gridMain.CurrentRow.Cells["ordqnt"];
                            gridMain.CurrentRow.ReadOnly = false;
                            gridMain.CurrentCell.ReadOnly = false;
                            gridMain.BeginEdit(true);
                            gridMain.CurrentRow.Cells["enterCount"].Value = enterCount + 1;
                            // Returning true consumes the Tab so focus stays in the grid on the
                            // cell just opened.
                            return true;
                        }
                    }
                    else if (enterCount == 1)
                    {
                        gridMain.CurrentCell = gridMain.CurrentRow.Cells["free"];
                        gridMain.CurrentRow.ReadOnly = false;
                        gridMain.CurrentCell.ReadOnly = false;
                        gridMain.BeginEdit(true);
                        gridMain.CurrentRow.Cells["enterCount"].Value = enterCount + 1;
                        return true;
                    }
                    else if (enterCount == 2)
                    {
                        int rIndex = gridMain.CurrentRow.Index;
                        // On the last row the row is neither relocked nor reset, so the sequence
                        // stops there.
                        if (gridMain.Rows.Count - 1 > rIndex)
                        {
                            gridMain.CurrentRow.ReadOnly = true;
                            gridMain.CurrentRow.Cells["enterCount"].Value = 0;
                            gridMain.CurrentCell = gridMain.Rows[rIndex + 1].Cells["ordqnt"];
                        }
                    }
                }
                // Any other Tab case returns false without calling the base, leaving the key to
                // normal processing.
                return false;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void gridMain_RowValidated(object sender, DataGridViewCellEventArgs e)
        {
            // Relocks a row once it is validated, so the Tab sequence starts from the locked state
            // when the row is entered again.
            gridMain.Rows[e.RowIndex].ReadOnly = true;
        }

        private void gridMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Editing colours mark the open cell; CellEndEdit swaps them for the finished colours.
            gridMain.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = clsColor.CcEditingBackClr;
            gridMain.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = clsColor.CcEditingForeClr;
        }

        private void txtMfd_Enter(object sender, EventArgs e)
        {
            // Shows a hint about "?" when the division box is entered empty.
            if (String.IsNullOrEmpty(txtDivison.Text))
            {
                this.ShowMessage("Please Enter ? To Show Product Divison List.");
            }
        }

        private void gridMain_RowLeave(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewRow gridRow = gridMain.Rows[e.RowIndex];
        }

        private void gridMain_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewRow gridRow = gridMain.Rows[e.RowIndex];
        }

        /// <summary>
        /// Colours the current row, not the row being formatted, by its ordqnt: highlighted when
        /// non-zero, normal when empty or zero.
        /// </summary>
        private void gridMain_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridViewRow gridRow = gridMain.CurrentRow;
            if (gridRow.Cells["ordqnt"].Value != null && gridRow.Cells["ordqnt"].Value.ToString() != "" && Convert.ToDecimal(gridRow.Cells["ordqnt"].Value) != 0)
            {
                gridRow.DefaultCellStyle.BackColor = clsColor.GridCheckedRow_2;
                gridRow.DefaultCellStyle.ForeColor = clsColor.CcEndEditForeClr;
            }
            else
            {
                gridRow.DefaultCellStyle.BackColor = clsColor.GridUncheckedRow;
                gridRow.DefaultCellStyle.ForeColor = clsColor.CcEndEditForeClr;
            }
        }
    }
}
