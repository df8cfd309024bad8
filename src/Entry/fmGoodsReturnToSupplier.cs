/*
 * Runs the goods-return-to-supplier screen, which builds, corrects or deletes a debit note by
 * ticking stock rows and setting return quantities. Start-up asks for a firm (only when more than
 * one firm row exists) and then local or IGST, followed by the date, debit note number and a
 * creditor party. The chosen party and the yes/no and opening-stock prompts decide which product
 * rows fill the grid. Save checks the header and ticks and opens the transport panel; leaving its
 * remark box writes the header through objRbt and each grid row through objRpt. The print and
 * paper-size panels follow, and clearTxt resets the shared flags and fields for the next note.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using GstBilling.Calculations;
using GstBilling.DbClass;
using GstBilling.UcDisplay;
using GstBilling.UserCustomControl;
using GstBilling.GridClass;
using GstBilling.UcCommon;
using GstBilling.AppClass;
using GstBilling.Printing.Entry;
using GstBilling.EntryStaticMember;
using GstBilling.EntryExupStaticMember;

namespace GstBilling.Entry
{
    public partial class fmGoodsReturnToSupplier : Form
    {
        /// <summary>
        /// Helper that defines the grid columns, recalculates a row's amounts and fills or clears
        /// the footer for the selected row.
        /// </summary>
        clsGoodsReturnToSupplierExtension objExt = new clsGoodsReturnToSupplierExtension();
        /// <summary>
        /// Header of the note being built or corrected. Its ID, set by getID_DebitNote on lookup or
        /// by SaveRBT on save, is what delete, correct and every print path use.
        /// </summary>
        RBT objRbt = new RBT();
        /// <summary>
        /// One instance serves both the product queries and the per-row writes. BNAME_ID and M_ID
        /// are set once by rptDefaultMemberSet, while F_DBCODE, F_DBNOTE and F_STAT are set before
        /// each query.
        /// </summary>
        RPT objRpt = new RPT();
        /// <summary>
        /// The chosen party. ID 0 means none was picked, which BtnSave_Click refuses and clearTxt
        /// restores.
        /// </summary>
        AMS objAms = new AMS();
        /// <summary>
        /// Set by the state panel buttons. It chooses the IGST rate or twice the CGST rate in
        /// fillGrid, and which tax fields memberValRbt fills.
        /// </summary>
        private bool IsIgst;
        /// <summary>
        /// Firm id from the single-firm lookup or the firm list. It is copied to objRpt and objRbt,
        /// and written as the debit company on ticked rows.
        /// </summary>
        private int BNAME_ID;
        private char F_STTYPE;
        /// <summary>
        /// Guards the write: it is set when the remark box commits and cleared by clearTxt, and
        /// both BtnSave_Click and TxtRemark_Leave check it so one entry is written once.
        /// </summary>
        private bool IsSaveInProcess = false;
        /// <summary>
        /// True for a new note. AlreadyExitsBtnCorrect_Click makes it false, which switches
        /// memberValRbt from insert to modify or delete, skips the date check and changes what Ctrl
        /// check-all does.
        /// </summary>
        private bool IsSave = true;
        /// <summary>
        /// Copy count chosen on the print panel, read later when a paper size button prints.
        /// </summary>
        private int noOfPrintCopy = 1;
        private UserCustomControl.ucFormHeaderPanel ucHeader;
        private ucFirmSelectSingle pnlFirmList;
        private ucInteraVsInterState pnlStateSelction;
        private ucGdrToSupplierFooterPnl pnlFooter;
        private ucPartyListSimple pnlPartyList;
        private ucAlreadyExitsCommanPnl pnlAlreadyExits;
        private ucYesNo pnlYesNo;
        private ucDirectDebitNoteTransportDetails pnlTrnsportDetail;
        private ucPaperSize pnlPaperSize;
        private UserCustomControl.ucSalePrintPnl ucPrintPnl;
        /// <summary>
        /// Builds the pop-up panels in code and wires them. Each is centred on the form and hidden,
        /// except the first step: the firm list when several firms exist, otherwise the state
        /// panel.
        /// </summary>
        public fmGoodsReturnToSupplier()
        {
            InitializeComponent();
            // The save panel is a user control that exposes its buttons, so their handlers are
            // attached here.
            this.pnlSave.BtnSave.Click += new System.EventHandler(this.BtnSave_Click);
            this.pnlSave.BtnRefresh.Click += new System.EventHandler(this.BtnRefresh_Click);
            this.pnlSave.BtnClose.Click += new System.EventHandler(this.BtnClose_Click);
            this.gridMain.LostFocus += new System.EventHandler(this.gridMain_LostFocus);
            #region Form Header Define
            ucHeader = new UserCustomControl.ucFormHeaderPanel();
            this.Controls.Add(ucHeader);
            ucHeader.LblTitle.Text = "Goods Return To Supplier";
            #endregion Form Header Define
            #region Footer Define
            // The footer sits 5 pixels under the grid at the grid's width. With the grid at y 77
            // and 418 high, it lands at y 500.
            pnlFooter = new ucGdrToSupplierFooterPnl();
            pnlFooter.Width = this.gridMain.Width;
            pnlFooter.Location = new System.Drawing.Point(this.gridMain.Location.X
                                                , this.gridMain.Location.Y + this.gridMain.Height + 5);
            this.Controls.Add(pnlFooter);
            this.pnlFooter.Show();
            this.pnlFooter.BringToFront();
            #endregion Footer Define
            #region ucInteraVsInterState Define
            pnlStateSelction = new ucInteraVsInterState();
            // Every pop-up uses this centring. For example, a panel 400 wide on the 1016-wide
            // borderless form gets x = (1016 - 400) / 2 = 308.
            pnlStateSelction.Location = new System.Drawing.Point((this.Width - this.pnlStateSelction.Width) / 2, (this.Height - this.pnlStateSelction.Height) / 2);
            this.Controls.Add(pnlStateSelction);
            pnlStateSelction.Hide();
            pnlStateSelction.VisibleChanged += new System.EventHandler(this.pnlStateSelction_VisibleChanged);
            pnlStateSelction.BtnLocal.Click += new System.EventHandler(this.BtnLocal_Click);
            pnlStateSelction.BtnExup.Click += new System.EventHandler(this.BtnExup_Click);
            #endregion ucInteraVsInterState Define
            #region ucPartyListSimple Define
            pnlPartyList = new ucPartyListSimple();
            pnlPartyList.Location = new System.Drawing.Point((this.Width - this.pnlPartyList.Width) / 2, (this.Height - this.pnlPartyList.Height) / 2);
            this.Controls.Add(pnlPartyList);
            pnlPartyList.ctr = txtPartyName;
            pnlPartyList.Hide();
            pnlPartyList.onItemSelect += new System.EventHandler(this.pnlPartyList_onItemSelect);
            #endregion ucPartyListSimple Define
            #region ucYesNo Define
            pnlYesNo = new ucYesNo();
            pnlYesNo.Title = "Do You Want Prouduct Of Other Party Also?";
            pnlYesNo.Location = new System.Drawing.Point((this.Width - this.pnlYesNo.Width) / 2, (this.Height - this.pnlYesNo.Height) / 2);
            this.Controls.Add(pnlYesNo);
            pnlYesNo.Hide();
            pnlYesNo.BtnYes.Click += new System.EventHandler(this.BtnYes_Click);
            pnlYesNo.BtnNo.Click += new System.EventHandler(this.BtnNo_Click);
            #endregion ucYesNo Define
            #region ucAlreadyExitsCommanPnl Define
            pnlAlreadyExits = new ucAlreadyExitsCommanPnl();
            pnlAlreadyExits.Title = "Debit Note No. Already Exits.";
            pnlAlreadyExits.Location = new System.Drawing.Point((this.Width - this.pnlAlreadyExits.Width) / 2, (this.Height - this.pnlAlreadyExits.Height) / 2);
            this.Controls.Add(pnlAlreadyExits);
            pnlAlreadyExits.Hide();
            pnlAlreadyExits.BtnCorrect.Click += new System.EventHandler(this.AlreadyExitsBtnCorrect_Click);
            pnlAlreadyExits.BtnClose.Click += new System.EventHandler(this.AlreadyExitsBtnClose_Click);
            pnlAlreadyExits.BtnDelete.Click += new System.EventHandler(this.BtnDelete_Click);
            #endregion 
            // More than one firm row means a firm must be picked first; the state panel then
            // follows from pnlFirmList_onItemSelect.
            if (clsStaticMember.dtFirmMain.Rows.Count > 1)
            {
                #region ucFirmSelectSingle Define
                pnlFirmList = new ucFirmSelectSingle();
                pnlFirmList.Location = new System.Drawing.Point((this.Width - this.pnlFirmList.Width) / 2, (this.Height - this.pnlFirmList.Height) / 2);
                this.Controls.Add(pnlFirmList);
                pnlFirmList.Show();
                pnlFirmList.BringToFront();
                pnlFirmList.onItemSelect += new System.EventHandler(this.pnlFirmList_onItemSelect);
                #endregion ucFirmSelectSingle Define
            }
            else
            {
                // With a single firm, its id and type are looked up directly and the state panel
                // becomes the first step.
                BNAME_ID = clsStaticMember.getFirmIdSingleCompany();
                F_STTYPE = clsStaticMember.getFirmSttype(BNAME_ID);
                pnlStateSelction.Show();
                pnlStateSelction.BringToFront();
            }
            #region ucDirectDebitNoteTransportDetails Define
            pnlTrnsportDetail = new ucDirectDebitNoteTransportDetails();
            pnlTrnsportDetail.Location = new System.Drawing.Point((this.Width - this.pnlTrnsportDetail.Width) / 2, (this.Height - this.pnlTrnsportDetail.Height) / 2);
            this.Controls.Add(pnlTrnsportDetail);
            pnlTrnsportDetail.Hide();
            pnlTrnsportDetail.KeyDown += new KeyEventHandler(pnlTrnsportDetail_KeyDown);
            // Leaving the remark box is the commit step of the save path; see TxtRemark_Leave.
            pnlTrnsportDetail.TxtRemark.Leave += new EventHandler(TxtRemark_Leave);
            #endregion ucDirectDebitNoteTransportDetails Define
            #region ucSalePrintPnl Define
            ucPrintPnl = new UserCustomControl.ucSalePrintPnl();
            // With these two hidden, the print panel offers not printing, one to three copies, and
            // saving as PDF.
            ucPrintPnl.BtnSeeScreen.Hide();
            ucPrintPnl.BtnSaveToCSV.Hide();
            ucPrintPnl.Location = new System.Drawing.Point((this.Width - this.ucPrintPnl.Width) / 2, (this.Height - this.ucPrintPnl.Height) / 2);
            this.Controls.Add(ucPrintPnl);
            ucPrintPnl.Hide();
            ucPrintPnl.BtnPrintPnlNotPrint.Click += new System.EventHandler(BtnPrintPnlNotPrint_Click);
            ucPrintPnl.BtnPrintPnlPrintOne.Click += new System.EventHandler(BtnPrintPnlPrintOne_Click);
            ucPrintPnl.BtnPrintPnlPrintTwo.Click += new System.EventHandler(BtnPrintPnlPrintTwo_Click);
            ucPrintPnl.BtnPrintPnlPrintThree.Click += new System.EventHandler(BtnPrintPnlPrintThree_Click);
            ucPrintPnl.BtnSaveToDrive.Click += new System.EventHandler(this.BtnSaveToDrive_Click);
            ucPrintPnl.BtnSeeScreen.Click += new System.EventHandler(this.BtnSeeScreen_Click);
            #endregion ucSalePrintPnl Define
            #region ucPaperSize Define
            pnlPaperSize = new ucPaperSize();
            pnlPaperSize.Location = new System.Drawing.Point((this.Width - this.pnlPaperSize.Width) / 2, (this.Height - this.pnlPaperSize.Height) / 2);
            this.Controls.Add(pnlPaperSize);
            pnlPaperSize.Hide();
            pnlPaperSize.Btn6Inch.Click += new System.EventHandler(this.Btn6Inch_Click);
            pnlPaperSize.Btn8Inch.Click += new System.EventHandler(this.Btn8Inch_Click);
            pnlPaperSize.Btn12Inch.Click += new System.EventHandler(this.Btn12Inch_Click);
            #endregion ucPaperSize Define
        }

        /// <summary>
        /// Deletes the note loaded through the already-exists panel, but only when it carries the
        /// highest debit note number. objRbt.ID comes from getID_DebitNote in txtDbNo_Validating,
        /// and GetRBTDetailByID refreshes F_DBNOTE and F_DATE for the comparison. With last number
        /// 57, note 57 can be deleted, while note 55 gets the warning.
        /// </summary>
        private void BtnDelete_Click(object sender, EventArgs e)
        {
            DialogResult YorN = MessageBox.Show("Are you sure want to delete?"
                                        , "Confirm"
                                        , MessageBoxButtons.YesNo
                                        , MessageBoxIcon.Question);
            if (YorN == DialogResult.Yes)
            {
                int lastDebitNoteNo = objRbt.getLastDebitNoteNo();
                objRbt.GetRBTDetailByID();
                if (objRbt.F_DBNOTE == lastDebitNoteNo)
                {
                    // The header is deleted first. The row side is then reset using the note
                    // number and date copied from the loaded header.
                    objRbt.DeleteRBT();
                    objRpt.F_DBNOTE = objRbt.F_DBNOTE;
                    objRpt.F_DBDATE = objRbt.F_DATE;
                    objRpt.DeleteRPT_GoodsReturnToSpplirRest();

                    pnlAlreadyExits.Hide();
                    this.Enable(true);
                    this.dtDate.Focus();
                    clearTxt();
                }
                else
                {
                    MessageBox.Show("Unable To Delete. You Can Delete Only Last One."
                                                , "Goods Return To Supplier"
                                                , MessageBoxButtons.OK
                                                , MessageBoxIcon.Warning);
                }
            }
        }
        #region show Print PNL
        /// <summary>
        /// Opens the print choice after a write. Focus starts on the not-print button, so pressing
        /// Enter alone skips printing.
        /// </summary>
        void showPrintPnl()
        {
            ucPrintPnl.Enable(true);
            ucPrintPnl.Show();
            ucPrintPnl.BringToFront();
            ucPrintPnl.BtnPrintPnlNotPrint.Focus();
        }

        void BtnPrintPnlNotPrint_Click(object sender, EventArgs e)
        {
            ucPrintPnl.Hide();
            clearTxt();
        }

        /// <summary>
        /// Three copies, like two, needs an available printer before the paper size panel opens;
        /// otherwise an error is shown and the print panel stays up.
        /// </summary>
        void BtnPrintPnlPrintThree_Click(object sender, EventArgs e)
        {
            if (clsPrintingComponent.IsRpcAvilable())
            {
                // Held until a paper size button passes it to printBill.
                noOfPrintCopy = 3;
                ucPrintPnl.Hide();
                pnlPaperSize.Enable(true);
                pnlPaperSize.Show();
                pnlPaperSize.BringToFront();
                pnlPaperSize.Btn6Inch.Focus();
            }
            else
            {
                MessageBox.Show("No Active Printer Found."
                                    , "Printing"
                                    , MessageBoxButtons.OK
                                    , MessageBoxIcon.Error);

            }
        }

        void BtnPrintPnlPrintTwo_Click(object sender, EventArgs e)
        {
            if (clsPrintingComponent.IsRpcAvilable())
            {
                noOfPrintCopy = 2;
                ucPrintPnl.Hide();
                pnlPaperSize.Enable(true);
                pnlPaperSize.Show();
                pnlPaperSize.BringToFront();
                pnlPaperSize.Btn6Inch.Focus();
            }
            else
            {
                MessageBox.Show("No Active Printer Found."
                                    , "Printing"
                                    , MessageBoxButtons.OK
                                    , MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// One copy goes to the paper size panel without the printer check that two and three
        /// copies make.
        /// </summary>
        void BtnPrintPnlPrintOne_Click(object sender, EventArgs e)
        {
            noOfPrintCopy = 1;
            pnlPaperSize.Enable(true);
            ucPrintPnl.Hide();
            pnlPaperSize.Show();
            pnlPaperSize.BringToFront();
            pnlPaperSize.Btn6Inch.Focus();
        }

        #endregion show Print PNL

        /// <summary>
        /// Writes the note as a PDF using genratePrn with 12, the same value the 12-inch button
        /// passes. Whether or not a file is chosen, the panel closes and the form is cleared for
        /// the next note.
        /// </summary>
        private void BtnSaveToDrive_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "PDF File (.PDF)|*.PDF";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                clsSaveFiles.savePdf(
                    new clsGoodsReturnToSupplierPrint().genratePrn(objRbt.ID, 12),
                    dialog.FileName);
            }
            this.ucPrintPnl.Hide();
            clearTxt();
        }

        private void BtnSeeScreen_Click(object sender, EventArgs e)
        {
            ucPrintPnl.Hide();
            clearTxt();
        }

        #region Pnl Paper Size
        /// <summary>
        /// Each paper size button prints objRbt.ID with the stored copy count, then clears the form
        /// for a new entry.
        /// </summary>
        void Btn12Inch_Click(object sender, EventArgs e)
        {
            pnlPaperSize.Hide();
            printBill(12, noOfPrintCopy);
            clearTxt();
        }

        void Btn8Inch_Click(object sender, EventArgs e)
        {
            pnlPaperSize.Hide();
            printBill(8, noOfPrintCopy);
            clearTxt();
        }

        void Btn6Inch_Click(object sender, EventArgs e)
        {
            pnlPaperSize.Hide();
            printBill(6, noOfPrintCopy);
            clearTxt();
        }
        #endregion Pnl Paper Size

        void printBill(int paperSize, int noOfCopy)
        {
            new clsGoodsReturnToSupplierPrint().printToPrinter(objRbt.ID, paperSize, noOfCopy);
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void BtnRefresh_Click(object sender, EventArgs e)
        {
            clearTxt();
        }

        private void pnlTrnsportDetail_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape leaves the transport panel without saving. IsSaveInProcess is false again
            // afterwards, so Save can be pressed again.
            if (e.KeyCode == Keys.Escape)
            {
                this.Enable(true);
                IsSaveInProcess = true;
                pnlTrnsportDetail.Hide();
                this.gridMain.Focus();
                IsSaveInProcess = false;
            }
        }
        /// <summary>
        /// Leaving the remark box, the last field of the transport panel, is what commits the note.
        /// IsSaveInProcess lets this run once per entry, since focus can leave the box more than
        /// once, and after a write only clearTxt resets it. Moving back with Shift+Tab does not write.
        /// </summary>
        private void TxtRemark_Leave(object sender, EventArgs e)
        {
            if (!IsSaveInProcess && (Control.ModifierKeys & Keys.Shift) != Keys.Shift)
            {
                IsSaveInProcess = true;
            }
            else
            {
                return;
            }
            // Write order: memberValRbt writes the header and, for a new note, sets objRbt.ID.
            // memberValRpt then writes every grid row, and the print choice opens last.
            pnlTrnsportDetail.Hide();
            memberValRbt();
            memberValRpt();
            showPrintPnl();
        }

        #region Button Save
        /// <summary>
        /// Checks the header in order: debit note number, picked party, party text, then at least
        /// one ticked row. The first failure focuses its field and stops. When all pass, it commits
        /// any open cell edit, locks the form and opens the transport panel, whose remark box does
        /// the actual write.
        /// </summary>
        private void BtnSave_Click(object sender, EventArgs e)
        {
            // Once this entry has been written, Save does nothing until clearTxt.
            if (IsSaveInProcess)
            {
                return;
            }
            if (String.IsNullOrEmpty(txtDbNo.Text))
            {
                txtDbNo.Focus();
                IsSaveInProcess = false;
                return;
            }

            // ID 0 means no party was picked from the list, even if text was typed into the box.
            if (objAms.ID == 0)
            {
                txtPartyName.Focus();
                return;
            }
            if (String.IsNullOrEmpty(txtPartyName.Text))
            {
                txtPartyName.Focus();
                IsSaveInProcess = false;
                return;
            }
            if (clsGridCalculation.getCheckedRowCount(gridMain, "chk") == 0)
            {
                this.ShowMessage("Please Select Minimum One Product.");
                IsSaveInProcess = false;
                return;
            }
            // EndEdit pushes a quantity still being typed into the grid, so the totals and the
            // write use it.
            this.gridMain.EndEdit();
            this.Enable(false);
            pnlTrnsportDetail.Show();
            pnlTrnsportDetail.BringToFront();
            pnlTrnsportDetail.Enable(true);
            pnlTrnsportDetail.TxtGrNo.Focus();
        }

        private void AlreadyExitsBtnClose_Click(object sender, EventArgs e)
        {
            pnlAlreadyExits.Hide();
            this.Enable(true);
            txtDbNo.Focus();
        }

        /// <summary>
        /// Loads the existing note for correction. IsSave becomes false, and the date and party are
        /// copied from the saved header. The same yes/no product step as a new entry follows.
        /// </summary>
        private void AlreadyExitsBtnCorrect_Click(object sender, EventArgs e)
        {
            pnlAlreadyExits.Hide();
            IsSave = false;

            objRbt.GetRBTDetailByID();

            dtDate.Value = objRbt.F_DATE.Date;
            objAms.ID = objRbt.AMS_ID.Value;
            objAms.GetAMSDetailByID();
            txtPartyName.Text = objAms.A_NAME + "," + objAms.A_ADR;

            this.Enable(false);
            pnlYesNo.Enable(true);
            pnlYesNo.Show();
            pnlYesNo.BringToFront();
            pnlYesNo.BtnNo.Focus();

        }

        private void gridMain_LostFocus(object sender, EventArgs e)
        {
            gridMain.ClearSelection();
        }
        #endregion Button Save

        #region ucYesNo Function

        /// <summary>
        /// No means only this party's products: the query runs with F_DBCODE set to the party, and
        /// optionally again for the opening stock account. F_DBNOTE is passed too, and fillGrid
        /// shows rows returned with a debit note number as ticked.
        /// </summary>
        private void BtnNo_Click(object sender, EventArgs e)
        {
            pnlYesNo.Hide();
            bool stockFlag = false;
            // The default button is No, so pressing Enter on this prompt leaves opening stock out.
            DialogResult result = MessageBox.Show("Want Opeing Stock Also?",
                                                    "Confirm",
                                                    MessageBoxButtons.YesNo,
                                                    MessageBoxIcon.Question,
                                                    MessageBoxDefaultButton.Button2);
            if (result == DialogResult.Yes)
            {
                stockFlag = true;
            }

            objRpt.F_DBNOTE = Convert.ToInt32(txtDbNo.Text);
            objRpt.F_DBCODE = objAms.ID;
            objRpt.F_STAT = clsRptEntryMember.BRKG_TYP_FRESH;
            DataTable dtPur = objRpt.getProductList_Gdr_To_SupplierWithoutFresh();

            if (stockFlag)
            {
                objRpt.F_DBCODE = EntryStaticMember.clsAmsStaticMember.Opening_Stock_Ac;
                DataTable dtOpening = objRpt.getProductList_Gdr_To_SupplierWithoutFresh();
                // Merge brings the opening-stock rows into dtPur, so both sets fill the grid
                // together.
                dtPur.Merge(dtOpening);
            }
            if (dtPur.Rows.Count > 0)
            {
                // The value-changed handler is detached during the fill so it does not run tick
                // handling and totals for every cell set. fillGrid computes the totals once at its
                // end.
                this.gridMain.CellValueChanged -= new System.Windows.Forms.DataGridViewCellEventHandler(this.gridMain_CellValueChanged);
                fillGrid(dtPur);
                fillCourierDetail();
                this.Enable(true);
                // The header panel is disabled once products are loaded, so the date, number and
                // party cannot change under the grid.
                pnlHead2.Enable(false);
                gridMain.Focus();
                this.gridMain.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridMain_CellValueChanged);
            }
            else
            {
                MessageBox.Show("No Record Found Of \n" + txtPartyName.Text
                                        , "Goods Return To Supplier"
                                        , MessageBoxButtons.OK
                                        , MessageBoxIcon.Warning);
                // With nothing found, the party is cleared so another can be chosen; the date and
                // number stay as entered.
                this.Enable(true);
                txtPartyName.Clear();
                txtPartyName.Focus();
            }
        }

        /// <summary>
        /// Yes means products of all parties: a null F_DBCODE drops the party filter from the same
        /// query.
        /// </summary>
        private void BtnYes_Click(object sender, EventArgs e)
        {
            pnlYesNo.Hide();

            objRpt.F_DBCODE = null;
            objRpt.F_DBNOTE = Convert.ToInt32(txtDbNo.Text);
            objRpt.F_STAT = clsRptEntryMember.BRKG_TYP_FRESH;
            DataTable dtPur = objRpt.getProductList_Gdr_To_SupplierWithoutFresh();

            if (dtPur.Rows.Count > 0)
            {
                this.gridMain.CellValueChanged -= new System.Windows.Forms.DataGridViewCellEventHandler(this.gridMain_CellValueChanged);
                fillGrid(dtPur);
                fillCourierDetail();
                this.Enable(true);
                pnlHead2.Enable(false);
                gridMain.PerformLayout();
                gridMain.Focus();
                this.gridMain.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridMain_CellValueChanged);

            }
            else
            {
                this.ShowMessage("No Record Found...");
                this.Enable(true);
                txtPartyName.Focus();
            }
        }

        #endregion ucYesNo Function

        #region ucPartyListSimple Function
        /// <summary>
        /// Picking a party loads its record and shows name and address joined by a comma. It then
        /// asks whether products of other parties are wanted.
        /// </summary>
        private void pnlPartyList_onItemSelect(object sender, EventArgs e)
        {
            objAms.ID = pnlPartyList.objAms.ID;
            objAms.GetAMSDetailByID();
            txtPartyName.Text = objAms.A_NAME + "," + objAms.A_ADR;
            this.Enable(false);
            pnlYesNo.Enable(true);
            pnlYesNo.Show();
            pnlYesNo.BringToFront();
            pnlYesNo.BtnNo.Focus();
        }

        #endregion ucPartyListSimple Function

        #region ucInteraVsInterState Function
        /// <summary>
        /// The IGST and local buttons differ only in IsIgst. Both then set defaults on objRpt and
        /// objRbt and propose the next debit note number.
        /// </summary>
        private void BtnExup_Click(object sender, EventArgs e)
        {
            IsIgst = true;
            pnlStateSelction.Hide();
            this.Enable(true);
            txtDbNo.Focus();
            rptDefaultMemberSet();
            showLastDebitNoteNo();
        }

        private void BtnLocal_Click(object sender, EventArgs e)
        {
            IsIgst = false;
            pnlStateSelction.Hide();
            this.Enable(true);
            txtDbNo.Focus();
            rptDefaultMemberSet();
            showLastDebitNoteNo();
        }

        /// <summary>
        /// Focus goes to the local button each time the state panel appears.
        /// </summary>
        private void pnlStateSelction_VisibleChanged(object sender, EventArgs e)
        {
            if (pnlStateSelction.Visible)
            {
                pnlStateSelction.BtnLocal.Focus();
            }
        }
        #endregion ucInteraVsInterState Function

        #region  ucFirmSelectSingle Function
        /// <summary>
        /// Adds the firm name to the title, keeps the firm's id and type, then moves on to the
        /// state choice panel.
        /// </summary>
        private void pnlFirmList_onItemSelect(object sender, EventArgs e)
        {
            this.ucHeader.LblTitle.Text = ucHeader.LblTitle.Text + " (" + pnlFirmList.FIRM_NAME + ")";

            F_STTYPE = pnlFirmList.F_STTYPE;
            BNAME_ID = pnlFirmList.BNAME_ID;
            pnlStateSelction.Show();
            pnlStateSelction.BringToFront();
            this.Enable(false);
            pnlStateSelction.Enable(true);
            pnlStateSelction.BtnLocal.Focus();
        }
        #endregion  ucFirmSelectSingle Function

        /// <summary>
        /// Must run before any query or write, so the firm, M_ID and the entry kind are set on the
        /// shared row and header objects.
        /// </summary>
        void rptDefaultMemberSet()
        {
            objRpt.BNAME_ID = BNAME_ID;
            objRpt.M_ID = clsStaticMember.M_ID;

            objRbt.BNAME_ID = BNAME_ID;
            objRbt.M_ID = clsStaticMember.M_ID;
            objRbt.F_ENTRY = clsRbtEntryMember.F_ENTRY_GOODS_RETURN_TO_SUPPLIER;
        }
        /// <summary>
        /// Grid columns come from objExt before any fill, because fillGrid addresses cells by
        /// column name. The form is disabled except for whichever first-step panel is showing.
        /// </summary>
        private void fmGoodsReturnToSupplier_Load(object sender, EventArgs e)
        {
            pnlSave.Hide();
            objExt.gridColumn(gridMain);
            if (pnlFirmList != null && pnlFirmList.Visible)
            {
                this.Enable(false);
                pnlFirmList.Enable(true);
            }
            else
            {
                this.Enable(false);
                pnlStateSelction.Enable(true);
            }
        }

        /// <summary>
        /// Down moves into the party list. Escape closes an open list first; with no list open, it
        /// closes the form.
        /// </summary>
        private void txtPartyName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                pnlPartyList.Focus();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                if (pnlPartyList.Visible)
                {
                    pnlPartyList.Hide();
                }
                else
                {
                    txtPartyName.IsRequired = false;
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Each non-blank change refills the list with creditor parties for the typed text; blank
        /// text hides the list.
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

        /// <summary>
        /// An existing number opens the already-exists panel, with objRbt.ID set for correct or
        /// delete. A new number must be exactly one above the last: with last 41, 42 passes and 44
        /// is refused, keeping focus in the box.
        /// </summary>
        private void txtDbNo_Validating(object sender, CancelEventArgs e)
        {
            // A blank number is not cancelled here; BtnSave_Click stops on it later.
            if (String.IsNullOrEmpty(txtDbNo.Text))
            {
                txtDbNo.Focus();
                return;
            }
            objRbt.F_DBNOTE = Convert.ToInt32(txtDbNo.Text);
            if (objRbt.IsDebitNoteExits())
            {
                objRbt.getID_DebitNote();
                this.Enable(false);
                pnlAlreadyExits.Enable(true);
                pnlAlreadyExits.Show();
                pnlAlreadyExits.BringToFront();
                pnlAlreadyExits.BtnCorrect.Focus();
            }
            else
            {
                if ((objRbt.getLastDebitNoteNo() + 1) != Convert.ToInt32(txtDbNo.Text))
                {
                    MessageBox.Show("Wrong Debit Note Number.", "Goods Return To Supplier", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Replaces all grid rows with one row per table row. Rows already on a debit note come in
        /// ticked with their saved return quantity F_DBQNT; others show the stock quantity S_QNT
        /// unticked. Amount is the taxable value from quantity, purchase deal, discount and rate.
        /// The final amount adds GST at the IGST rate or, for local notes, twice the CGST rate, so
        /// CGST 6 gives 12 percent.
        /// </summary>
        void fillGrid(DataTable dt)
        {
            this.gridMain.Rows.Clear();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Rows are added one per data row, so grid row i always matches data row i.
                this.gridMain.Rows.Add();
                DataGridViewRow row = this.gridMain.Rows[i];
                DataRow dr = dt.Rows[i];

                row.Cells["pname"].Value = dr["P_NAME"];
                row.Cells["batNo"].Value = dr["BAT_NO"];
                row.Cells["mrp"].Value = dr["F_MRP"];
                row.Cells["exp"].Value = dr["F_EXP"];
                row.Cells["invNo"].Value = dr["F_PINVNO"];
                decimal qnt = 0;
                if (dr["F_DBNOTE"] != DBNull.Value)
                {
                    row.Cells["chk"].Value = true;
                    qnt = Convert.ToDecimal(dr["F_DBQNT"]);
                }
                else
                {
                    qnt = Convert.ToDecimal(dr["S_QNT"]);
                }
                row.Cells["qnt"].Value = qnt;
                row.Cells["typ"].Value = dr["F_STAT"];
                row.Cells["rate"].Value = dr["F_STRATE"];
                row.Cells["pack"].Value = dr["P_PACKING"];
                row.Cells["invDt"].Value = dr["F_PINVDT"];
                row.Cells["trade"].Value = dr["F_TRADE"];
                row.Cells["stRate"].Value = dr["F_STRATE"];

                // A missing deal is passed as an empty string to the taxable value calculation.
                String deal = dr["F_PDEAL"] == DBNull.Value ? "" : dr["F_PDEAL"].ToString();
                decimal amt = clsTaxableValCalByQntRateDealDisc.getTaxableVal(qnt
                                                            , deal
                                                            , Convert.ToDecimal(dr["F_PDISC"])
                                                            , Convert.ToDecimal(dr["F_STRATE"]));
                row.Cells["amt"].Value = amt.ToString("0.00");
                decimal gstPper = 0;
                if (IsIgst)
                {
                    gstPper = Convert.ToDecimal(dr["F_IGSTRATE"]);
                }
                else
                {
                    gstPper = Convert.ToDecimal(dr["F_CGSTRATE"]) * 2;
                }
                row.Cells["finalAmt"].Value = clsTaxableValCalByQntRateDealDisc.getFinalValAfterGst(gstPper, amt)
                                                .ToString("0.00");
                row.Cells["pRate"].Value = dr["F_PRATE"];
                row.Cells["pptAmsId"].Value = dr["PUR AMS ID"]; ;
                row.Cells["sptAmsId"].Value = dr["SALE AMS ID"];
                row.Cells["rptId"].Value = dr["ID"];
                row.Cells["purDeal"].Value = dr["F_PDEAL"];
                row.Cells["purDisc"].Value = dr["F_PDISC"];
                row.Cells["cgst"].Value = dr["F_CGSTRATE"];
                row.Cells["sgst"].Value = dr["F_SGSTRATE"];
                row.Cells["igst"].Value = dr["F_IGSTRATE"];
                // Ticked rows also go through objExt.amtCalculation, the same step a quantity edit
                // runs.
                if (dr["F_DBNOTE"] != DBNull.Value)
                {
                    objExt.amtCalculation(row, IsIgst);
                }
            }
            // Totals are computed once here, since the value-changed handler is detached while the
            // grid fills.
            gridMain.PerformLayout();
            showGrandTotal();
        }

        /// <summary>
        /// A checkbox click changes the cell only in edit mode. Committing now raises
        /// CellValueChanged at once, so row colour and totals follow the tick.
        /// </summary>
        private void gridMain_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            gridMain.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void gridMain_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // This fires for any cell in the row, including quantity after an edit. Ticking a row
            // moves the cursor to its quantity cell and opens it for editing.
            if (Convert.ToBoolean(gridMain.Rows[e.RowIndex].Cells["chk"].Value))
            {
                gridMain.Rows[e.RowIndex].DefaultCellStyle.BackColor = clsColor.GridCheckedRow;
                if (gridMain.Columns[e.ColumnIndex].Name == "chk")
                {
                    gridMain.CurrentCell = gridMain.Rows[e.RowIndex].Cells["qnt"];
                    gridMain.BeginEdit(true);
                }
            }
            else
            {
                gridMain.Rows[e.RowIndex].DefaultCellStyle.BackColor = clsColor.GridUncheckedRow;
            }
            // Totals are recomputed after every value change, whether the row is ticked or not.
            showGrandTotal();
        }

        /// <summary>
        /// The total amount sums finalAmt over ticked rows only. Total items counts all rows, and
        /// selected counts ticked ones. Ticked rows of 100.00 and 50.50 beside an unticked 30.00
        /// show 150.50, 3 and 2.
        /// </summary>
        void showGrandTotal()
        {
            pnlTotalAmount.LblTotalAmount.Text = clsGridCalculation.ColumnValue_IsCheckedColumn(this.gridMain, "finalAmt", "chk").ToString("0.00");
            pnlTotalItem.LblTotalItem.Text = this.gridMain.Rows.Count.ToString();
            pnlTotalSelectedItem.LblTotalItem.Text = clsGridCalculation.getCheckedRowCount(this.gridMain, "chk").ToString();

            this.pnlTotalItem.Enable(true);
            this.pnlTotalAmount.Enable(true);
        }

        /// <summary>
        /// The footer follows the row that is now selected.
        /// </summary>
        private void gridMain_SelectionChanged(object sender, EventArgs e)
        {
            objExt.showFooterDetail(gridMain, pnlFooter);
        }
        /// <summary>
        /// Resets for the next note: flags go back to the new-note state and totals to zero. The
        /// date is set to today through clsDate, and the header fields, party, grid and transport
        /// fields are emptied. Focus returns to the date and the next number is proposed.
        /// </summary>
        void clearTxt()
        {
            IsSaveInProcess = false;
            IsSave = true;
            pnlTotalAmount.LblTotalAmount.Text = "0.00";
            pnlTotalItem.LblTotalItem.Text = "0";
            pnlTotalSelectedItem.LblTotalItem.Text = "0";
            clsDate.setCurrentMasked(this.dtDate);
            txtDbNo.Clear();
            txtPartyName.Clear();
            objAms.ID = 0;
            this.gridMain.Rows.Clear();
            this.Enable(true);

            pnlTrnsportDetail.TxtGrNo.Clear();
            pnlTrnsportDetail.TxtNoOfCase.Clear();
            pnlTrnsportDetail.TxtTransport.Clear();
            pnlTrnsportDetail.TxtRemark.Clear();
            dtDate.Focus();
            // The number is proposed after the clear, so it reflects a note that was just saved.
            showLastDebitNoteNo();
            objExt.clearFooterDetail(pnlFooter);
        }
        /// <summary>
        /// Fills the header from the form and writes it. The item total is read back from the total
        /// amount label, so showGrandTotal must already reflect the final ticks. F_TOTAMT is that
        /// total rounded with Math.Round's default to-even rule, so 1234.50 becomes 1234 and
        /// 1235.50 becomes 1236.
        /// </summary>
        void memberValRbt()
        {
            objRbt.F_DATE = dtDate.Value.Date;
            objRbt.AMS_ID = objAms.ID;

            decimal itot = Convert.ToDecimal(pnlTotalAmount.LblTotalAmount.Text);
            objRbt.F_ITOT = itot;
            objRbt.F_TOTAMT = Math.Round(itot);
            objRbt.F_DBNOTE = Convert.ToInt32(txtDbNo.Text);
            objRbt.BNAME_ID = BNAME_ID;
            if (IsIgst)
            {
                objRbt.F_EXUP = clsRbtEntryMember.F_EXUP_CREDIT_NOTE_IGST;
            }
            else
            {
                objRbt.F_EXUP = clsRbtEntryMember.F_EXUP_CREDIT_NOTE_LOCAL;
            }
            // getGrandTotal fills static totals on clsGstGrandTotal from the grid. The assignments
            // below read them, so this call must come first.
            clsGstGrandTotal.getGrandTotal(gridMain, IsIgst);
            objRbt.F_SGSTAM0 = clsGstGrandTotal.ExemputedTaxVal;

            // IGST notes store a taxable amount and the tax for each slab. Local notes store CGST
            // and SGST for each slab, plus the taxable amounts in the F_TCSG fields.
            if (IsIgst)
            {
                objRbt.F_IGSTAM5 = clsGstGrandTotal.TaxVal5;
                objRbt.F_IGST5 = clsGstGrandTotal.Igst5;

                objRbt.F_IGSTAM12 = clsGstGrandTotal.TaxVal12;
                objRbt.F_IGST12 = clsGstGrandTotal.Igst12;

                objRbt.F_IGSTAM18 = clsGstGrandTotal.TaxVal18;
                objRbt.F_IGST18 = clsGstGrandTotal.Igst18;

                objRbt.F_IGSTAM28 = clsGstGrandTotal.TaxVal28;
                objRbt.F_IGST28 = clsGstGrandTotal.Igst28;
            }
            else
            {
                //   Cgst Value                 GST      CGST+SGST
                objRbt.F_CGST5 = clsGstGrandTotal.Cgst2;
                objRbt.F_CGST12 = clsGstGrandTotal.Cgst6;
                objRbt.F_CGST18 = clsGstGrandTotal.Cgst9;
                objRbt.F_CGST28 = clsGstGrandTotal.Cgst14;
                //   Cgst Value                 GST      CGST+SGST
                objRbt.F_SGST5 = clsGstGrandTotal.Sgst2;
                objRbt.F_SGST12 = clsGstGrandTotal.Sgst6;
                objRbt.F_SGST18 = clsGstGrandTotal.Sgst9;
                objRbt.F_SGST28 = clsGstGrandTotal.Sgst14;

                objRbt.F_TCSG5 = clsGstGrandTotal.TaxVal5;
                objRbt.F_TCSG12 = clsGstGrandTotal.TaxVal12;
                objRbt.F_TCSG18 = clsGstGrandTotal.TaxVal18;
                objRbt.F_TCSG28 = clsGstGrandTotal.TaxVal28;
            }

            objRbt.F_DBGRNO = pnlTrnsportDetail.TxtGrNo.Text;
            objRbt.F_DBGRDT = pnlTrnsportDetail.DtGrDate.Value.Date;
            // A blank number of cases is stored as 0.
            objRbt.F_NOOFCASE = pnlTrnsportDetail.TxtNoOfCase.Text == "" ? 0 : Convert.ToInt32(pnlTrnsportDetail.TxtNoOfCase.Text);
            objRbt.F_TRANSP = pnlTrnsportDetail.TxtTransport.Text;
            objRbt.F_REMARK = pnlTrnsportDetail.TxtRemark.Text;

            // A new note stores the id returned by SaveRBT in objRbt.ID for the print steps. A
            // correction modifies the note while any row is ticked, and deletes it when every tick
            // was removed.
            if (IsSave)
            {
                objRbt.ID = objRbt.SaveRBT();
            }
            else
            {
                if (clsGridCalculation.getCheckedRowCount(gridMain, "chk") > 0)
                {
                    objRbt.ModifyRBT();
                }
                else
                {
                    objRbt.DeleteRBT();
                }
            }
        }
        /// <summary>
        /// Writes every grid row back by its rptId. Ticked rows get this note's number, date,
        /// party, firm and quantity. Unticked rows have the note number, date, party and firm set
        /// to null, which releases rows unticked during a correction.
        /// </summary>
        void memberValRpt()
        {
            for (int i = 0; i < gridMain.Rows.Count; i++)
            {
                DataGridViewRow row = gridMain.Rows[i];
                objRpt.ID = Convert.ToInt32(row.Cells["rptId"].Value);
                // The stored row is reloaded first, so fields not set below keep their loaded
                // values when ModifyRPT runs.
                objRpt.GetRPTDetailByID();
                if (Convert.ToBoolean(row.Cells["chk"].Value))
                {
                    objRpt.F_DBNOTE = Convert.ToInt32(txtDbNo.Text);
                    objRpt.F_DBDATE = dtDate.Value.Date;
                    objRpt.F_DBISSUE = objAms.ID;
                    objRpt.F_DBCOMP = BNAME_ID;
                    objRpt.F_DBQNT = Convert.ToDecimal(row.Cells["qnt"].Value);
                }
                else
                {
                    objRpt.F_DBNOTE = null;
                    objRpt.F_DBDATE = null;
                    objRpt.F_DBISSUE = null;
                    objRpt.F_DBCOMP = null;
                }
                objRpt.ModifyRPT();
            }
        }

        /// <summary>
        /// Copies the transport details of the loaded header into the panel. Any exception, for
        /// instance when F_DBGRDT holds no value, is ignored. That field and the ones after it are
        /// then left unchanged.
        /// </summary>
        void fillCourierDetail()
        {
            try
            {
                pnlTrnsportDetail.TxtGrNo.Text = objRbt.F_DBGRNO;
                pnlTrnsportDetail.DtGrDate.Value = objRbt.F_DBGRDT.Value;
                pnlTrnsportDetail.TxtNoOfCase.Text = objRbt.F_NOOFCASE.ToString();
                pnlTrnsportDetail.TxtTransport.Text = objRbt.F_TRANSP;
                pnlTrnsportDetail.TxtRemark.Text = objRbt.F_REMARK;
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Shows the highest saved debit note number and proposes one more: 41 is shown and 42 is
        /// entered.
        /// </summary>
        void showLastDebitNoteNo()
        {
            lblLastSerialNo.Text = objRbt.getLastDebitNoteNo().ToString();
            txtDbNo.Text = (Convert.ToInt32(lblLastSerialNo.Text) + 1).ToString();
        }

        /// <summary>
        /// KeyPreview lets these Ctrl shortcuts work from any control: save (the save key or End),
        /// reset, close, and check all.
        /// </summary>
        private void fmGoodsReturnToSupplier_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.Control)
            {
                if (e.KeyCode == clsShortKeys.SaveKey || e.KeyCode == Keys.End)
                {
                    BtnSave_Click(sender, e);
                    return;
                }
            }
            if (e.Control && e.KeyCode == clsShortKeys.RestKey)
            {
                BtnRefresh_Click(sender, e);
                return;
            }
            if (e.Control && e.KeyCode == clsShortKeys.CloseKey)
            {
                BtnClose_Click(sender, e);
                return;
            }
            // In correction mode every row is ticked; for a new note checkUnchekAll is used
            // instead. RefreshEdit then redraws the cell being edited.
            if(e.Control && e.KeyCode==clsShortKeys.CheckUnchekAll)
            {
                if (!IsSave)
                {
                    clsGridCellFormating.checkAll(gridMain, "chk");
                }
                else
                {
                    clsGridCellFormating.checkUnchekAll(gridMain, "chk");

                }
                gridMain.RefreshEdit();
            }
        }

        private void dtDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                dtDate.CausesValidation = false;
                this.Close();
            }
        }

        private void txtDbNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        /// <summary>
        /// If the suggestion list is open when the party box is left, focus moves into the list.
        /// </summary>
        private void txtPartyName_Validating(object sender, CancelEventArgs e)
        {
            if (pnlPartyList.Visible)
            {
                pnlPartyList.Focus();
            }
        }

        /// <summary>
        /// After a quantity edit, the row's amounts are recalculated through objExt. The edited
        /// cell gets the end-edit colours.
        /// </summary>
        private void gridMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            gridMain.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = clsColor.CcEndEditBackClr;
            gridMain.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = clsColor.CcEndEditForeClr;

            string fildName = gridMain.Columns[e.ColumnIndex].Name;
            switch (fildName)
            {
                case "qnt":
                    objExt.amtCalculation(gridMain.CurrentRow, IsIgst);

                    break;
            }

        }

        private void gridMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            gridMain.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = clsColor.CcEditingBackClr;
            gridMain.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = clsColor.CcEditingForeClr;
        }

        /// <summary>
        /// Escape in the grid drops the whole entry through clearTxt.
        /// </summary>
        private void gridMain_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.clearTxt();
            }
        }

        /// <summary>
        /// An empty quantity is refused while editing: the edit reopens and leaving the cell is
        /// cancelled.
        /// </summary>
        private void gridMain_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {

            DataGridViewRow row = gridMain.CurrentRow;
            if (row == null)
            {
                return;
            }
            string fildName = gridMain.Columns[e.ColumnIndex].Name;
            switch (fildName)
            {
                case "qnt":
                    if (gridMain.IsCurrentCellInEditMode && String.IsNullOrEmpty(e.FormattedValue.ToString()))
                    {
                        gridMain.BeginEdit(true);
                        e.Cancel = true;
                    }
                    break;
            }
        }

        /// <summary>
        /// The grid reuses its editing text box, so the KeyPress handler is removed before it is
        /// added, keeping exactly one attached.
        /// </summary>
        private void gridMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            TextBox txt = e.Control as TextBox;
            if (txt != null)
            {
                txt.KeyPress -= new KeyPressEventHandler(txtBox_KeyPress);
                txt.KeyPress += new KeyPressEventHandler(txtBox_KeyPress);
            }
        }

        /// <summary>
        /// Only the quantity column filters keystrokes, through decimalValueKeyPress; other columns
        /// take keys unchanged.
        /// </summary>
        private void txtBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            string fildName = gridMain.CurrentCell.OwningColumn.Name;
            switch (fildName)
            {
                case "qnt":
                    clsGridCellValidation.decimalValueKeyPress(sender, e);
                    break;
            }
        }

        /// <summary>
        /// For a new note only, a date other than today asks for confirmation with No as the
        /// default. Answering No keeps focus on the date.
        /// </summary>
        private void dtDate_Validating(object sender, CancelEventArgs e)
        {
            if (IsSave)
            {
                if (DateTime.Now.Date != dtDate.Value.Date)
                {
                    DialogResult dr = MessageBox.Show("System Date Not Matching, Want To Continue?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2); ;
                    if (dr == DialogResult.No)
                    {
                        e.Cancel = true;
                    }
                }
            }
        }

    }
}
