/*
 * Runs the plain credit note screen, where the note's amounts are entered by HSN code and GST rate
 * and can be set off against the party's pending bills. The constructor hides the main panel and
 * builds the overlay panels. A firm choice, if there are several firm rows, and then the
 * intra/inter-state choice set BNAME_ID, F_STTYPE and IsIgst, build gridHsn's columns and reveal
 * the form. txtRpt_Validating resolves the serial number: it either proposes the next one or
 * routes an existing one to the modify panel, where Correct reloads the note and Delete reverses
 * it. gridHsn edits drive lblTotal through objExt, and gridMain adjustments are capped by that
 * total. btnSave_Click writes the RBT header first, because its id is the parent of the bill
 * adjustments, DBN_PLAIN lines and FAT ledger rows written after it. clearTxt then resets the
 * controls and recreates every DbClass object.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.UserCustomControl;

namespace GstBilling.Entry
{
    public partial class fmPlainCreditNoteHsn : Form
    {
        /// <summary>
        /// Builds the form in a fixed order: gridMain's columns, then the header and the overlay
        /// panels, each centred as ((form size − panel size) / 2). For example, with the borderless
        /// form 1016 wide and a panel 400 wide, the panel sits at x = 308. The overlays are only
        /// added and wired here. Which one shows first depends on how many firm rows exist.
        /// </summary>
        public fmPlainCreditNoteHsn()
        {
            InitializeComponent();
            // The entry panel stays hidden until a state choice sets IsIgst, because gridHsn's
            // columns and every tax computation depend on that flag.
            pnlContiner.Hide();
            // gridMain's columns are created once per form; clearTxt and fillGridBillModify only
            // clear rows, so the named columns used everywhere stay in place.
            gridColumnMain();
            ucHeader  = new UserCustomControl.ucFormHeaderPanel();
            Controls.Add(ucHeader);
            ucHeader.LblTitle.Text = "Plain Credit Note(HSN Wise)";

            // The state panel's two buttons are the only places that set IsIgst. Local leaves it
            // false (CGST+SGST) and the other button sets it true (IGST).
            pnlStateSelction = new UserCustomControl.ucInteraVsInterState();
            pnlStateSelction.Location = new Point((Width - pnlStateSelction.Width) / 2,
                (Height - pnlStateSelction.Height) / 2);
            Controls.Add(pnlStateSelction);
            pnlStateSelction.Hide();
            pnlStateSelction.BtnLocal.Click += new EventHandler(BtnLocal_Click);
            pnlStateSelction.BtnExup.Click += new EventHandler(BtnExup_Click);

            // With more than one firm row, the firm list is shown first and the state panel is
            // deferred to pnlFirmList_VisibleChanged, which runs when the list hides after a pick.
            if (AppClass.clsStaticMember.dtFirmMain.Rows.Count > 1)
            {
                pnlFirmList = new UserCustomControl.ucFirmSelectSingle();
                pnlFirmList.Location = new Point((Width - pnlFirmList.Width) / 2,
                    (Height - pnlFirmList.Height) / 2);
                Controls.Add(pnlFirmList);
                pnlFirmList.Show();
                pnlFirmList.BringToFront();
                pnlFirmList.VisibleChanged += new EventHandler(pnlFirmList_VisibleChanged);
            }
            else
            {
                // With a single firm, the firm id and its state type are read straight from
                // clsStaticMember and the user goes directly to the state choice.
                BNAME_ID = AppClass.clsStaticMember.getFirmIdSingleCompany();
                F_STTYPE = AppClass.clsStaticMember.getFirmSttype(BNAME_ID);
                pnlStateSelction.Show();
                pnlStateSelction.BringToFront();
                pnlStateSelction.BtnLocal.Focus();
            }

            pnlPartyList = new UserCustomControl.ucPartyListSimple();
            pnlPartyList.Location = new Point((Width - pnlPartyList.Width) / 2,
                (Height - pnlPartyList.Height) / 2);
            Controls.Add(pnlPartyList);
            // The party list is tied to txtPartyName through ctr. txtPartyName_TextChanged refills
            // it as the user types, and a pick comes back through onItemSelect.
            pnlPartyList.ctr = txtPartyName;
            pnlPartyList.Hide();
            pnlPartyList.onItemSelect += new EventHandler(pnlPartyList_onItemSelect);


            // A second instance of the same list control serves the account to debit. It is
            // filtered with ALL_PARTY rather than ALL_DEBTOR, and a pick fills objAccount, not
            // objAms.
            pnlAccountList = new UserCustomControl.ucPartyListSimple();
            pnlAccountList.Location = new Point((Width - pnlAccountList.Width) / 2,
                (Height - pnlAccountList.Height) / 2);
            Controls.Add(pnlAccountList);
            pnlAccountList.ctr = txtAccount;
            pnlAccountList.Hide();
            pnlAccountList.onItemSelect += new EventHandler(pnlAccountList_onItemSelect);

            //print
            pnlPrint = new UserCustomControl.ucPrintPnlWithoutExcel();
            pnlPrint.Location = new Point((Width - pnlPrint.Width) / 2,
                (Height - pnlPrint.Height) / 2);
            Controls.Add(pnlPrint);
            // The "not print" button just resets the form. Print One and Print Two both lead to
            // the same paper-size panel, and PDF saves at size 12 without asking.
            pnlPrint.BtnPrintPnlNotPrint.Click += new EventHandler(BtnPrintPnlNotPrint_Click);
            pnlPrint.BtnPrintPnlPrintOne.Click += new EventHandler(BtnPrintPnlPrintOne_Click);
            pnlPrint.BtnPrintPnlPrintTwo.Click += new EventHandler(BtnPrintPnlPrintTwo_Click);
            pnlPrint.BtnPdf.Click += new EventHandler(BtnPdf_Click);
            pnlPrint.Hide();

            // pnlModify is shown by validateBillNoInDb when the typed serial already exists.
            // Correct loads the note for editing, Delete removes it after a confirmation, and
            // Close returns to the serial box.
            pnlModify = new UserCustomControl.ucSaleBillAlreadyExitsPnl();
            pnlModify.Location = new Point((Width - pnlModify.Width) / 2,
                (Height - pnlModify.Height) / 2);
            Controls.Add(pnlModify);
            pnlModify.Hide();
            pnlModify.LblTitle.Text = "Credit Note Already Exits Please Choose Any One";
            pnlModify.BtnCorrect.Click += new EventHandler(BtnCorrect_Click);
            pnlModify.BtnClose.Click += new EventHandler(BtnClose_Click);
            pnlModify.BtnDelete.Click += new EventHandler(BtnDelete_Click);

            // Each paper-size button hides the panel, prints the last saved note at size 6, 8 or
            // 12, and then resets the form through clearTxt.
            pnlPaperSize = new UcCommon.ucPaperSize();
            pnlPaperSize.Location = new Point((Width - pnlPaperSize.Width) / 2,
                (Height - pnlPaperSize.Height) / 2);
            Controls.Add(pnlPaperSize);
            pnlPaperSize.Hide();
            pnlPaperSize.Btn6Inch.Click += new EventHandler(Btn6Inch_Click);
            pnlPaperSize.Btn8Inch.Click += new EventHandler(Btn8Inch_Click);
            pnlPaperSize.Btn12Inch.Click += new EventHandler(Btn12Inch_Click);
        }

        /// <summary>
        /// VisibleChanged fires on both show and hide, so the body acts only when the firm list has
        /// gone hidden, which is when a firm was picked. The firm's id and state type are copied
        /// before the state panel appears.
        /// </summary>
        private void pnlFirmList_VisibleChanged(object sender, EventArgs e)
        {
            if (!pnlFirmList.Visible)
            {
                ucHeader.LblTitle.Text = ucHeader.LblTitle.Text + " (" + pnlFirmList.FIRM_NAME + ")";
                F_STTYPE = pnlFirmList.F_STTYPE;
                BNAME_ID = pnlFirmList.BNAME_ID;
                pnlStateSelction.Show();
                pnlStateSelction.BringToFront();
                pnlStateSelction.BtnLocal.Focus();
            }
        }

        /// <summary>
        /// gridMain lists the party's bills for adjustment. Only adjAmt is meant to be typed into,
        /// and only after Tab unlocks a row (see ProcessCmdKey). The hidden sbtId holds the bill
        /// id, and the hidden prevPaid is filled only for bills this note had already adjusted.
        /// </summary>
        private void gridColumnMain()
        {
            gridMain.Columns.Add("billNo", "Bill No.");
            gridMain.Columns.Add("billAmt", "Bill Amt.");
            gridMain.Columns.Add("balAmt", "Balance Amt.");
            gridMain.Columns.Add("adjAmt", "Adjustment Amt.");
            gridMain.Columns.Add("sbtId", "sbtId");
            // prevPaid stays null on fresh bill rows. pnlPartyList_onItemSelect uses that null to
            // find rows to drop, and updateSbtPaidAmt turns a null into 0, so a fresh bill is
            // charged its full adjusted amount.
            gridMain.Columns.Add("prevPaid", "prevPaid");    

            gridMain.Columns["billNo"].ReadOnly = true;
            gridMain.Columns["billAmt"].ReadOnly = true;
            gridMain.Columns["balAmt"].ReadOnly = true;

            gridMain.Columns["billNo"].Width = 90;
            gridMain.Columns["billAmt"].Width = 140;
            gridMain.Columns["balAmt"].Width = 160;
            gridMain.Columns["adjAmt"].Width = 180;
            
            gridMain.Columns["billAmt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["balAmt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["adjAmt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            gridMain.Columns["sbtId"].Visible = false;
            gridMain.Columns["prevPaid"].Visible = false;

            GridClass.clsGridDesign.GridDesign_Purchase(gridMain, true);
            // Rows come only from the two fill methods, so users cannot add or delete them. Tab
            // and RowValidating toggle each row's ReadOnly state.
            gridMain.AllowUserToAddRows = false;
            gridMain.AllowUserToDeleteRows = false;
            gridMain.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }
        
        /// <summary>
        /// Inter-state mode. Both state buttons run the same sequence and differ only in the flag.
        /// IsIgst must be set before objExt.mainGridColumn, because the columns built for gridHsn
        /// depend on it, and before the header text and any tax work.
        /// </summary>
        private void BtnExup_Click(object sender, EventArgs e)
        {
            IsIgst = true;
            pnlStateSelction.Hide();
            // The title is replaced outright, so any firm name appended by
            // pnlFirmList_VisibleChanged does not remain.
            headerTxtChange();
            objExt.mainGridColumn(gridHsn, IsIgst);
            setNextCrNo();
            pnlContiner.Show();
            txtCrNote.Focus();
        }

        private void BtnLocal_Click(object sender, EventArgs e)
        {
            IsIgst = false;
            pnlStateSelction.Hide();
            headerTxtChange();
            objExt.mainGridColumn(gridHsn, IsIgst);
            setNextCrNo();
            pnlContiner.Show();
            txtCrNote.Focus();
        }

        private void headerTxtChange()
        {
            if (IsIgst)
            {
                ucHeader.LblTitle.Text = "Plain Credit Note (Inter-State)";
            }
            else
            {
                ucHeader.LblTitle.Text = "Plain Credit Note (Intra-State)";
            }
        }

        /// <summary>
        /// Prints the just-saved note. objRbt still holds its id here because clearTxt, which
        /// recreates objRbt, runs only after printBill returns.
        /// </summary>
        private void Btn12Inch_Click(object sender, EventArgs e)
        {
            pnlPaperSize.Hide();
            printBill(12);
            clearTxt();
        }

        private void Btn8Inch_Click(object sender, EventArgs e)
        {
            pnlPaperSize.Hide();
            printBill(8);
            clearTxt();
        }

        private void Btn6Inch_Click(object sender, EventArgs e)
        {
            pnlPaperSize.Hide();
            printBill(6);
            clearTxt();
        }

        /// <summary>
        /// Printing takes the note id and paper size from setValueToPrintClass, so it must run
        /// while objRbt.ID still identifies the saved note.
        /// </summary>
        private void printBill(int paperSize)
        {
            setValueToPrintClass(paperSize);
            objPrint.printToPrinter();
        }

        /// <summary>
        /// The print class is given only the note's id (held in DBN_ID) and the paper size. The PDF
        /// path calls this with 12.
        /// </summary>
        private void setValueToPrintClass(int paperSize)
        {
            objPrint.DBN_ID = objRbt.ID;
            objPrint.PAPER_SIZE = paperSize;
        }

        /// <summary>
        /// The delete path relies on objRbt.ID having been set by validateBillNoInDb before
        /// pnlModify appeared. After deleteCreditNote has reversed and removed the note, clearTxt
        /// resets the form for a new entry.
        /// </summary>
        private void BtnDelete_Click(object sender, EventArgs e)
        {
            DialogResult a = MessageBox.Show("Are you sure want to delete?", "Confirm",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (a == DialogResult.Yes)
            {
                deleteCreditNote();
                clearTxt();
            }
        }

        /// <summary>
        /// Dismisses the modify panel and returns to the serial box. The serial typed there still
        /// has to be changed before a save would be treated as new.
        /// </summary>
        private void BtnClose_Click(object sender, EventArgs e)
        {
            pnlModify.Hide();
            this.Enable();
            txtCrNote.Focus();
        }

        /// <summary>
        /// Switches the form into modify mode for the note whose id validateBillNoInDb stored.
        /// IsSave false makes btnSave_Click delete the old ledger and HSN lines and call ModifyRBT
        /// instead of inserting. The serial box is locked so the id and serial stay matched.
        /// </summary>
        private void BtnCorrect_Click(object sender, EventArgs e)
        {
            this.Enable();
            txtCrNote.Enabled = false;
            IsSave = false;
            fillModifyControlDetail();
            dtDate.Focus();
            pnlModify.Hide();


            // The bills this note already adjusted are loaded first, because fillGridBillModify
            // clears the grid. The party's pending bills are then appended, and fillGridFreshBill
            // skips any sbtId already present, so an adjusted bill appears once with its prevPaid
            // set.
            objAdj.F_ENTRY = EntryStaticMember.clsAdjEntryMember.F_ENTRY_PLAIN_CN_HSN;
            objAdj.PARENT_ID = objRbt.ID;
            fillGridBillModify(objAdj.getBillListPlainCreditNoteAdj());

            objSbtPaid.BNAME_ID = BNAME_ID;
            objSbtPaid.M_ID = AppClass.clsStaticMember.M_ID;
            objSbtPaid.AMS_ID = objAms.ID;
            fillGridFreshBill(objSbtPaid.getPendingBillList_WithPartyName());
            gridMain.ClearSelection();
            // The stored HSN lines go into gridHsn. lblTotal was already set from the header by
            // fillModifyControlDetail, so no grand total is recomputed here.
            fillHsnGridModify();
        }

        /// <summary>
        /// Exports the saved note as a PDF at size 12. The form is reset only when a file was
        /// chosen; a cancelled dialog leaves the print panel up.
        /// </summary>
        private void BtnPdf_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "PDF File (.PDF)|*.PDF";
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                setValueToPrintClass(12);
                AppClass.clsSaveFiles.savePdf(objPrint.genratePrn(), saveFileDialog.FileName);
                clearTxt();
            }
        }

        /// <summary>
        /// Moves from the print panel to the paper-size panel. The form is switched off with
        /// Enable(false) while the overlay is switched on and focused.
        /// </summary>
        private void BtnPrintPnlPrintTwo_Click(object sender, EventArgs e)
        {
            this.Enable(false);

            pnlPrint.Hide();
            pnlPaperSize.Show();
            pnlPaperSize.Enable();
            pnlPaperSize.BringToFront();
            pnlPaperSize.Btn6Inch.Focus();
        }

        private void BtnPrintPnlPrintOne_Click(object sender, EventArgs e)
        {
            this.Enable(false);
            pnlPrint.Hide();
            pnlPaperSize.Show();
            pnlPaperSize.Enable();
            pnlPaperSize.BringToFront();
            pnlPaperSize.Btn6Inch.Focus();
        }

        /// <summary>
        /// Skips printing; the note is already saved, so only the form is reset.
        /// </summary>
        private void BtnPrintPnlNotPrint_Click(object sender, EventArgs e)
        {
            clearTxt();
        }

        /// <summary>
        /// Loading the party also loads its pending bills. fillGridFreshBill appends and skips
        /// bills already listed, so the fresh rows left from an earlier party are removed first.
        /// </summary>
        private void pnlPartyList_onItemSelect(object sender, EventArgs e)
        {
            // objAms.ID, not the text typed in the box, is what btnSave_Click checks. A party
            // counts as chosen only after a pick here.
            txtAccount.Focus();
            objAms.ID = pnlPartyList.objAms.ID;
            objAms.GetAMSDetailByID();
            // Setting Text raises txtPartyName_TextChanged, which refills the party list with this
            // combined name and address.
            txtPartyName.Text = objAms.A_NAME + "," + objAms.A_ADR;

            objSbtPaid.BNAME_ID = BNAME_ID;
            objSbtPaid.M_ID = AppClass.clsStaticMember.M_ID;
            objSbtPaid.AMS_ID = objAms.ID;
            // Walks backwards so that RemoveAt does not shift rows not yet visited. With five rows
            // and rows 4 and 2 fresh, index 4 is removed first and index 2 is still the same row
            // afterwards.
            for (int i = gridMain.Rows.Count - 1; i >= 0; i--)
            {
                if (gridMain.Rows[i].Cells["prevPaid"].Value == null)
                {
                    gridMain.Rows.RemoveAt(i);
                }
            }
            fillGridFreshBill(objSbtPaid.getPendingBillList_WithPartyName());
            // The adjusted total is recomputed because the removed fresh rows may have carried
            // adjustment amounts.
            lblTotAdjAmt.Text = GridClass.clsGridCalculation.ColumnValue(gridMain, "adjAmt").ToString("0.00");
            txtAccount.Focus();
        }

        /// <summary>
        /// The picked account's id later becomes RBT.AC_ID and the A_CODE of the debit FAT row in
        /// memberValFat.
        /// </summary>
        private void pnlAccountList_onItemSelect(object sender, EventArgs e)
        {
            txtNarration.Focus();
            objAccount.ID = pnlAccountList.objAms.ID;
            objAccount.GetAMSDetailByID();
            txtAccount.Text = objAccount.A_NAME + "," + objAccount.A_ADR;            
            txtNarration.Focus();
        }

        private void fmPlainCreditNote_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Every text change refilters the party list against debtors only. Clearing the box hides
        /// the list.
        /// </summary>
        private void txtPartyName_TextChanged(object sender, EventArgs e)
        {
            if (txtPartyName.Text.Trim() != "")
            {
                pnlPartyList.fillList(txtPartyName.Text, EntryStaticMember.PARTY_TYPE.ALL_DEBTOR);
            }
            else
            {
                pnlPartyList.Hide();
            }
        }

        /// <summary>
        /// Same as the party box, but the list is filtered over all parties, since any account may
        /// be debited.
        /// </summary>
        private void txtAccount_TextChanged(object sender, EventArgs e)
        {
            if (txtAccount.Text.Trim() != "")
            {
                pnlAccountList.fillList(txtAccount.Text, EntryStaticMember.PARTY_TYPE.ALL_PARTY);
            }
            else
            {
                pnlAccountList.Hide();
            }
        }

        /// <summary>
        /// Down moves focus into the open list. Escape closes the list if it is showing, and
        /// otherwise closes the whole form with the required flag turned off.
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
                    Close();
                }
            }
        }

        private void txtAccount_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                pnlAccountList.Focus();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                if (pnlAccountList.Visible)
                {
                    pnlAccountList.Hide();
                }
                else
                {
                    txtAccount.IsRequired = false;
                    Close();
                }
            }
        }

        /// <summary>
        /// Copies the header into objRbt from the form, the chosen party and account, gridMain and
        /// the dtGrp snapshot built by btnSave_Click. dtGrp must already exist, because every tax
        /// field is summed from it.
        /// </summary>
        private void rbtMemberVal()
        {
            objRbt.M_ID = AppClass.clsStaticMember.M_ID;
            objRbt.BNAME_ID = BNAME_ID;
            objRbt.F_DATE = dtDate.Value.Date;
            objRbt.F_RPTNO = txtCrNote.Text;
            objRbt.AMS_ID = objAms.ID;
            objRbt.F_TOTAMT = Convert.ToDecimal(lblTotal.Text);
            objRbt.F_ENTRY = EntryExupStaticMember.clsRbtEntryMember.F_ENTRY_CREDIT_NOTE_PLAIN;
            objRbt.AC_ID = objAccount.ID;
            DataGridViewRow dgvr;
            for (int i = 0; i < gridMain.Rows.Count; i++)
            {
                dgvr = gridMain.Rows[i];
                // An empty adjAmt cell counts as 0 here, so untouched bill rows never qualify as
                // the adjusted bill.
                decimal tmpAdjAmt = dgvr.Cells["adjAmt"].Value==null ? 0 : Convert.ToDecimal(dgvr.Cells["adjAmt"].Value);
                if (tmpAdjAmt > 0)
                {
                    // Only the first bill with a positive adjustment is stored. With rows adjusted
                    // 0, 300 and 200, F_ADJBILL gets the second row's sbtId, while F_ADJAMT below
                    // still takes the 500 total from lblTotAdjAmt.
                    objRbt.F_ADJBILL = Convert.ToInt32(dgvr.Cells["sbtId"].Value);
                    break;
                }
            }
            objRbt.F_ADJAMT = Convert.ToDecimal(lblTotAdjAmt.Text);
            objRbt.F_ADJDATE = dtDate.Value.Date;
            objRbt.F_REMARK = txtNarration.Text;

            if (IsIgst)
            {
                objRbt.F_EXUP = EntryExupStaticMember.clsRbtEntryMember.F_EXUP_CREDIT_NOTE_IGST;
                // Compute returns DBNull when no dtGrp row matches the filter, hence the 0
                // fallback. Each sum is therefore evaluated twice. Rows at rate 0 go into
                // F_SGSTAM0 in both modes. Example: rows (18%, taxable 1000, igst 180) and (18%,
                // 500, 90) give F_IGSTAM18 = 1500 and F_IGST18 = 270.
                objRbt.F_SGSTAM0 = dtGrp.Compute("SUM(taxableAmt)", "igstRate = 0") == DBNull.Value ? 0 : Convert.ToDecimal(dtGrp.Compute("SUM(taxableAmt)", "igstRate = 0"));
                objRbt.F_IGSTAM5 = dtGrp.Compute("SUM(taxableAmt)", "igstRate = 5") == DBNull.Value ? 0 : Convert.ToDecimal(dtGrp.Compute("SUM(taxableAmt)", "igstRate = 5"));
                objRbt.F_IGST5 = dtGrp.Compute("SUM(igst)", "igstRate = 5") == DBNull.Value ? 0 : Convert.ToDecimal(dtGrp.Compute("SUM(igst)", "igstRate = 5"));
                objRbt.F_IGSTAM12 = dtGrp.Compute("SUM(taxableAmt)", "igstRate = 12") == DBNull.Value ? 0 : Convert.ToDecimal(dtGrp.Compute("SUM(taxableAmt)", "igstRate = 12"));
                objRbt.F_IGST12 = dtGrp.Compute("SUM(igst)", "igstRate = 12") == DBNull.Value ? 0 : Convert.ToDecimal(dtGrp.Compute("SUM(igst)", "igstRate = 12"));
                objRbt.F_IGSTAM18 = dtGrp.Compute("SUM(taxableAmt)", "igstRate = 18") == DBNull.Value ? 0 : Convert.ToDecimal(dtGrp.Compute("SUM(taxableAmt)", "igstRate = 18"));
                objRbt.F_IGST18 = dtGrp.Compute("SUM(igst)", "igstRate = 18") == DBNull.Value ? 0 : Convert.ToDecimal(dtGrp.Compute("SUM(igst)", "igstRate = 18"));
                objRbt.F_IGSTAM28 = dtGrp.Compute("SUM(taxableAmt)", "igstRate = 28") == DBNull.Value ? 0 : Convert.ToDecimal(dtGrp.Compute("SUM(taxableAmt)", "igstRate = 28"));
                objRbt.F_IGST28 = dtGrp.Compute("SUM(igst)", "igstRate = 28") == DBNull.Value ? 0 : Convert.ToDecimal(dtGrp.Compute("SUM(igst)", "igstRate = 28"));
            }
            else
            {
                objRbt.F_EXUP = EntryExupStaticMember.clsRbtEntryMember.F_EXUP_CREDIT_NOTE_LOCAL;
                // In local mode each slab field is keyed by the half rate held in cgstRate or
                // sgstRate. A cgstRate of 9 with taxable 1000, cgst 90 and sgst 90 fills F_TCSG18
                // = 1000, F_CGST18 = 90 and F_SGST18 = 90. The taxable amounts in the F_TCSG
                // fields are filtered on cgstRate alone.
                objRbt.F_SGSTAM0 = dtGrp.Compute("SUM(taxableAmt)","cgstRate = 0" ) == DBNull.Value ? 0 :Convert.ToDecimal( dtGrp.Compute("SUM(taxableAmt)", "cgstRate = 0"));
                objRbt.F_CGST5 = dtGrp.Compute("SUM(cgst)", "cgstRate = 2.5") == DBNull.Value ? 0 : Convert.ToDecimal(dtGrp.Compute("SUM(cgst)", "cgstRate = 2.5"));
                objRbt.F_CGST12 = dtGrp.Compute("SUM(cgst)", "cgstRate = 6") == DBNull.Value ? 0 : Convert.ToDecimal(dtGrp.Compute("SUM(cgst)", "cgstRate = 6"));
                objRbt.F_CGST18 = dtGrp.Compute("SUM(cgst)", "cgstRate = 9") == DBNull.Value ? 0 : Convert.ToDecimal(dtGrp.Compute("SUM(cgst)", "cgstRate = 9"));
                objRbt.F_CGST28 = dtGrp.Compute("SUM(cgst)","cgstRate = 14" ) == DBNull.Value ? 0 : Convert.ToDecimal( dtGrp.Compute("SUM(cgst)", "cgstRate = 14"));
                objRbt.F_SGST5 = dtGrp.Compute("SUM(sgst)", "sgstRate = 2.5") == DBNull.Value ? 0 : Convert.ToDecimal(dtGrp.Compute("SUM(sgst)", "sgstRate = 2.5"));
                objRbt.F_SGST12 = dtGrp.Compute("SUM(sgst)", "sgstRate = 6") == DBNull.Value ? 0 : Convert.ToDecimal(dtGrp.Compute("SUM(sgst)", "sgstRate = 6"));
                objRbt.F_SGST18 = dtGrp.Compute("SUM(sgst)", "sgstRate = 9") == DBNull.Value ? 0 : Convert.ToDecimal(dtGrp.Compute("SUM(sgst)", "sgstRate = 9"));
                objRbt.F_SGST28 = dtGrp.Compute("SUM(sgst)", "sgstRate = 14") == DBNull.Value ? 0 : Convert.ToDecimal(dtGrp.Compute("SUM(sgst)", "sgstRate = 14"));
                objRbt.F_TCSG5 = dtGrp.Compute("SUM(taxableAmt)", "cgstRate = 2.5") == DBNull.Value ? 0 : Convert.ToDecimal(dtGrp.Compute("SUM(taxableAmt)", "cgstRate = 2.5"));
                objRbt.F_TCSG12 = dtGrp.Compute("SUM(taxableAmt)", "cgstRate = 6") == DBNull.Value ? 0 : Convert.ToDecimal(dtGrp.Compute("SUM(taxableAmt)", "cgstRate = 6"));
                objRbt.F_TCSG18 = dtGrp.Compute("SUM(taxableAmt)", "cgstRate = 9") == DBNull.Value ? 0: Convert.ToDecimal(dtGrp.Compute("SUM(taxableAmt)", "cgstRate = 9"));
                objRbt.F_TCSG28 = dtGrp.Compute("SUM(taxableAmt)", "cgstRate = 14") == DBNull.Value ? 0 : Convert.ToDecimal(dtGrp.Compute("SUM(taxableAmt)", "cgstRate = 14"));
            }
        }

        private void fillGridQuestion()
        {            
        }
                
        /// <summary>
        /// Writes one DBN_PLAIN line per complete gridHsn row under objRbt.ID, so it must run after
        /// the RBT save has assigned that id. In modify mode the note's old lines are deleted
        /// first, so a re-save replaces them instead of duplicating them.
        /// </summary>
        private void sptMemberValGet_SaveUpdate()
        {
            if (IsSave == false)
            {
                objDbnPln.DBN_ID = objRbt.ID;
                objDbnPln.DeleteDBN_PLAIN_ByDbnId();
            }

            DataGridViewRow dgv;
            decimal tmpTaxableAmt = 0;
            // Stops one short of Rows.Count to skip gridHsn's trailing new-row placeholder
            // (fillHsnGridModify's Count − 2 relies on the same row).
            for (int i = 0; i < gridHsn.Rows.Count -1; i++)
            {
                dgv = gridHsn.Rows[i];
                // A row needs quantity, HSN and taxable amount, plus the rate and tax cells of the
                // current mode; any row missing one of these is skipped without a message.
                if (dgv.Cells["qnt"].Value != null && dgv.Cells["hsn"].Value != null && dgv.Cells["taxableAmt"].Value != null )
                {
                    if (IsIgst)
                    {
                        if (dgv.Cells["igstRate"].Value == null ||
                        dgv.Cells["igst"].Value == null)
                        {
                            continue;
                        }
                    }
                    else
                    {
                        if (dgv.Cells["cgstRate"].Value == null ||
                        dgv.Cells["sgstRate"].Value == null ||
                        dgv.Cells["cgst"].Value == null ||
                        dgv.Cells["sgst"].Value == null)
                        {
                            continue;
                        }
                    }

                    objDbnPln.DBN_ID = objRbt.ID;
                    objDbnPln.S_QNT = Convert.ToDecimal(dgv.Cells["qnt"].Value);
                    objDbnPln.F_HSN = dgv.Cells["hsn"].Value.ToString();
                    objDbnPln.F_BILLTYPE = EntryStaticMember.clsDbnPlainEntryMember.BILLTYPE_CREDIT_NOTE;
                    tmpTaxableAmt = Convert.ToDecimal(dgv.Cells["taxableAmt"].Value);
                    if (IsIgst)
                    {
                        objDbnPln.F_IGSTRATE = Convert.ToDecimal(dgv.Cells["igstRate"].Value);
                        objDbnPln.F_IGSTAMT = tmpTaxableAmt;
                        objDbnPln.F_IGST = Convert.ToDecimal(dgv.Cells["igst"].Value);
                        // objDbnPln is reused for every row, so the other mode's fields are zeroed
                        // explicitly. Each stored line then carries only the fields of its own
                        // mode.
                        objDbnPln.F_CGSTRATE = objDbnPln.F_CGSTAMT = objDbnPln.F_CGST = objDbnPln.F_SGSTRATE = objDbnPln.F_SGSTAMT = objDbnPln.F_SGST = 0;
                    }
                    else
                    {
                        objDbnPln.F_CGSTRATE = Convert.ToDecimal(dgv.Cells["cgstRate"].Value);
                        // In local mode the same taxable amount is stored as both the CGST and the
                        // SGST base. fillHsnGridModify reads it back from F_CGSTAMT.
                        objDbnPln.F_CGSTAMT = tmpTaxableAmt;
                        objDbnPln.F_CGST = Convert.ToDecimal(dgv.Cells["cgst"].Value);
                        objDbnPln.F_SGSTRATE = Convert.ToDecimal(dgv.Cells["sgstRate"].Value);
                        objDbnPln.F_SGSTAMT = tmpTaxableAmt;
                        objDbnPln.F_SGST = Convert.ToDecimal(dgv.Cells["sgst"].Value);
                        objDbnPln.F_IGSTRATE = objDbnPln.F_IGSTAMT = objDbnPln.F_IGST = 0;
                    }
                    objDbnPln.SaveDBN_PLAIN();
                }
            }
        }
               
        /// <summary>
        /// Posts the two ledger rows that pair the party with the account: the party is credited
        /// with lblTotal, and the chosen account gets a negative 'D' amount equal to the taxable
        /// value. It reads objRbt's fields, so it must run after rbtMemberVal and the RBT save.
        /// </summary>
        private void memberValFat()
        {
            objFat.F_DATE = objRbt.F_DATE;
            objFat.V_NO = objRbt.AMS_ID;
            objFat.F_COMP = F_STTYPE;
            objFat.ENTRY = AppClass.clsFatStaticMember.CREDIT_NOTE_PLAIN;
            objFat.REF_NO = objRbt.F_RPTNO;
            objFat.GID = AppClass.clsFatStaticMember.GID_PLAIN_CREIDT_NOTE_HSN;
            objFat.F_BDATE = null;
            objFat.F_BILLNO = null;
            objFat.F_CONTROL = objRbt.ID;

            DataGridViewRow dgvr;
            // Builds the bill reference for the party row. With serial A00012 and bills 45 and 46
            // adjusted, PARTICULAR becomes "By Credit Note A00012(Bill No. 45 46)"; with no bills
            // it ends "(Bill No.)".
            string tmpBillNo = "(Bill No.";
            for (int i = 0; i < gridMain.Rows.Count; i++)
            {
                dgvr = gridMain.Rows[i];
                decimal tmpAdjAmt = dgvr.Cells["adjAmt"].Value == null ? 0 : Convert.ToDecimal(dgvr.Cells["adjAmt"].Value);
                if (tmpAdjAmt > 0)
                {
                    tmpBillNo = tmpBillNo + " " + dgvr.Cells["billNo"].Value.ToString();
                }
            }

            objFat.A_CODE = objRbt.AMS_ID;
            objFat.DBT_CDT = 'C';
            objFat.PARTICULAR = "By Credit Note " +  txtCrNote.Text + tmpBillNo + ")";
            objFat.AMOUNT = Convert.ToDecimal(lblTotal.Text);
            objFat.SaveFAT();

            objFat.A_CODE = objAccount.ID;
            objFat.DBT_CDT = 'D';
            objFat.PARTICULAR = "To Credit Note " + txtCrNote.Text;
            // Adds the zero-rate amount and every slab's taxable amount from both modes, so the
            // account row carries the taxable value without tax. For example, taxable 1000 at 18%
            // gives −1000.
            objFat.AMOUNT = -(objRbt.F_SGSTAM0 + objRbt.F_TCSG5 + objRbt.F_TCSG12 + objRbt.F_TCSG18 + objRbt.F_TCSG28 + objRbt.F_IGSTAM5 + objRbt.F_IGSTAM12 + objRbt.F_IGSTAM18 + objRbt.F_IGSTAM28);
            objFat.SaveFAT();
        }

        /// <summary>
        /// Posts one negated 'D' row per tax account for each slab present in the note, reusing
        /// objFat with fresh identifying fields. Local mode posts a CGST and SGST pair, and
        /// inter-state posts one IGST row. For example, F_TCSG12 = 2000 posts −120 to both the CGST
        /// and SGST 6% accounts when each tax is 120.
        /// </summary>
        private void fatMemberValSet()
        {
            objFat.F_DATE = dtDate.Value.Date;
            objFat.DBT_CDT = 'D';
            objFat.V_NO = objAms.ID;
            objFat.ENTRY = AppClass.clsFatStaticMember.CREDIT_NOTE_PLAIN;
            objFat.PARTICULAR = "To Credit Note No. " + txtCrNote.Text;
            objFat.F_COMP = F_STTYPE;
            objFat.F_BDATE = null;
            objFat.F_BILLNO = null;
            objFat.F_CONTROL = objRbt.ID;
            objFat.REF_NO = objRbt.F_RPTNO;
            objFat.GID = AppClass.clsFatStaticMember.GID_PLAIN_CREIDT_NOTE_HSN;

            if (!IsIgst)
            {
                // A slab is included when its taxable amount is non-zero, so a slab with taxable
                // value but zero tax still posts a zero-amount pair.
                if (objRbt.F_TCSG5 != 0)
                {
                    objFat.A_CODE = EntryStaticMember.clsAmsStaticMember.CGST_2Point5Percent_5Percent_Ac;
                    objFat.AMOUNT = -objRbt.F_CGST5;
                    objFat.SaveFAT();

                    objFat.A_CODE = EntryStaticMember.clsAmsStaticMember.SGST_2Point5Percent_5Percent_Ac;
                    objFat.AMOUNT = -objRbt.F_SGST5;
                    objFat.SaveFAT();
                }

                if (objRbt.F_TCSG12 != 0)
                {
                    objFat.A_CODE = EntryStaticMember.clsAmsStaticMember.CGST_6Percent_12Percent_Ac;
                    objFat.AMOUNT = -objRbt.F_CGST12;
                    objFat.SaveFAT();

                    objFat.A_CODE = EntryStaticMember.clsAmsStaticMember.SGST_6Percent_12Percent_Ac;
                    objFat.AMOUNT = -objRbt.F_SGST12;
                    objFat.SaveFAT();
                }

                if (objRbt.F_TCSG18 != 0)
                {
                    objFat.A_CODE = EntryStaticMember.clsAmsStaticMember.CGST_9Percent_18Percent_Ac;
                    objFat.AMOUNT = -objRbt.F_CGST18;
                    objFat.SaveFAT();

                    objFat.A_CODE = EntryStaticMember.clsAmsStaticMember.SGST_9Percent_18Percent_Ac;
                    objFat.AMOUNT = -objRbt.F_SGST18;
                    objFat.SaveFAT();
                }

                if (objRbt.F_TCSG28 != 0)
                {
                    objFat.A_CODE = EntryStaticMember.clsAmsStaticMember.CGST_14Percent_28Percent_Ac;
                    objFat.AMOUNT = -objRbt.F_CGST28;
                    objFat.SaveFAT();

                    objFat.A_CODE = EntryStaticMember.clsAmsStaticMember.SGST_14Percent_28Percent_Ac;
                    objFat.AMOUNT = -objRbt.F_SGST28;
                    objFat.SaveFAT();
                }
            }
            else
            {
                if (objRbt.F_IGSTAM5 != 0)
                {
                    objFat.A_CODE = EntryStaticMember.clsAmsStaticMember.IGST_5Percent__Ac;
                    objFat.AMOUNT = -objRbt.F_IGST5;
                    objFat.SaveFAT();                    
                }

                if (objRbt.F_IGSTAM12 != 0)
                {
                    objFat.A_CODE = EntryStaticMember.clsAmsStaticMember.IGST_12Percent_Ac;
                    objFat.AMOUNT = -objRbt.F_IGST12;
                    objFat.SaveFAT();                    
                }

                if (objRbt.F_IGSTAM18 != 0)
                {
                    objFat.A_CODE = EntryStaticMember.clsAmsStaticMember.IGST_18Percent_Ac;
                    objFat.AMOUNT = -objRbt.F_IGST18;
                    objFat.SaveFAT();
                }

                if (objRbt.F_IGSTAM28 != 0)
                {
                    objFat.A_CODE = EntryStaticMember.clsAmsStaticMember.IGST_28Percent_Ac;
                    objFat.AMOUNT = -objRbt.F_IGST28;
                    objFat.SaveFAT();                    
                }
            }
        }

        /// <summary>
        /// Removes every ADJ row stored under this entry type and note id, whatever the grid now
        /// shows.
        /// </summary>
        private void deleteAdj()
        {
            objAdj.F_ENTRY = EntryStaticMember.clsAdjEntryMember.F_ENTRY_PLAIN_CN_HSN;
            objAdj.PARENT_ID = objRbt.ID;
            objAdj.DeleteADJ_byEntry();            
        }

        private DataTable getAdjList()
        {
            objAdj.F_ENTRY = EntryStaticMember.clsAdjEntryMember.F_ENTRY_PLAIN_CN_HSN;
            objAdj.PARENT_ID = objRbt.ID;
            return objAdj.SelectAllADJ_ByEntry();
        }
        /// <summary>
        /// Re-records the note's bill adjustments from gridMain. All old ADJ rows are deleted
        /// first, and each bill's paid amount is moved by the difference from what this note had
        /// already put on it. Example: prevPaid 500 and adjAmt 300 give F_PDAMT = −200; a fresh row
        /// has a null prevPaid, which converts to 0, so the full adjAmt is added.
        /// </summary>
        private void updateSbtPaidAmt()
        {
            deleteAdj();
            DataGridViewRow dgvr;
            for (int i = 0; i < gridMain.Rows.Count; i++)
            {
                dgvr = gridMain.Rows[i];
                if (dgvr.Cells["sbtId"].Value != null)
                {
                    objSbtPaid.ID = Convert.ToInt32(dgvr.Cells["sbtId"].Value);
                    decimal tmpAdjAmt = dgvr.Cells["adjAmt"].Value == null ? 0 : Convert.ToDecimal(dgvr.Cells["adjAmt"].Value);
                    decimal tmpPrevPaid = Convert.ToDecimal(dgvr.Cells["prevPaid"].Value);
                    // An unchanged amount makes no paid-amount call, but the ADJ row is still
                    // re-saved below because deleteAdj removed it.
                    if (tmpAdjAmt != tmpPrevPaid)
                    {
                        objSbtPaid.F_PDAMT = -tmpPrevPaid + tmpAdjAmt;
                        objSbtPaid.ModifySbtPaidAmt();
                    }

                    if (tmpAdjAmt > 0)
                    {
                        objAdj.BILL_ID = objSbtPaid.ID;
                        objAdj.ADJ_AMT = tmpAdjAmt;
                        objAdj.F_ENTRY = EntryStaticMember.clsAdjEntryMember.F_ENTRY_PLAIN_CN_HSN;
                        objAdj.PARENT_ID = objRbt.ID;
                        objAdj.SaveADJ();
                    }
                }
            }
        }

        /// <summary>
        /// On delete, the adjustments are reversed from the stored ADJ rows rather than from the
        /// grid, by subtracting each ADJ_AMT from its bill's paid amount. The list must be read
        /// before deleteAdj runs, or it would be empty.
        /// </summary>
        private void updateSbtPaidAmtOnDelete()
        {
            DataTable dt = getAdjList();
            DataRow dr;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dr = dt.Rows[i];
                objSbtPaid.ID = Convert.ToInt32(dr["BILL_ID"]);
                objSbtPaid.F_PDAMT = -Convert.ToDecimal(dr["ADJ_AMT"]);
                objSbtPaid.ModifySbtPaidAmt();
            }
            deleteAdj();
        }

        /// <summary>
        /// Identifies the note's ledger rows by objRbt's date, party and serial together with the
        /// firm type, entry, M_ID and GID. It must therefore run while objRbt still holds the
        /// stored values, as btnSave_Click ensures by calling it before rbtMemberVal.
        /// </summary>
        private void deleteFat()
        {
            objFat.F_DATE = objRbt.F_DATE.Date;
            objFat.V_NO = objRbt.AMS_ID;
            objFat.F_COMP = F_STTYPE;
            objFat.ENTRY = AppClass.clsFatStaticMember.CREDIT_NOTE_PLAIN;
            objFat.REF_NO = objRbt.F_RPTNO;
            objFat.M_ID = AppClass.clsStaticMember.M_ID;
            objFat.GID = AppClass.clsFatStaticMember.GID_PLAIN_CREIDT_NOTE_HSN;
            objFat.deleteFatPlainCreditNote();
        }

        /// <summary>
        /// Loads the stored header for objRbt.ID into the controls, objAms and objAccount. AMS_ID
        /// is read with .Value and so must be present for the stored note. The MODIFY_ fields keep
        /// the original party, total and date.
        /// </summary>
        private void fillModifyControlDetail()
        {
            objRbt.GetRBTDetailByID();
            dtDate.Value = objRbt.F_DATE;
            objAms.ID = objRbt.AMS_ID.Value;
            objAms.GetAMSDetailByID();
            txtPartyName.Text = objAms.A_NAME + ", " + objAms.A_ADR;
            objAccount.ID = objRbt.AC_ID;
            objAccount.GetAMSDetailByID();
            txtAccount.Text = objAccount.A_NAME + ", " + objAccount.A_ADR;
            txtNarration.Text = objRbt.F_REMARK;
            lblTotal.Text = objRbt.F_TOTAMT.ToString();
            MODIFY_AMS_ID = objAms.ID;
            MODIFY_PDAMT = objRbt.F_TOTAMT;
            MODIFY_DATE = objRbt.F_DATE;
        }

        /// <summary>
        /// Deletes a saved note by first loading it exactly as Correct does, then reversing its
        /// bill adjustments, then removing its ledger rows, the RBT header and its DBN_PLAIN lines.
        /// The adjustment reversal and deleteFat both depend on objRbt, so they run before
        /// DeleteRBT; objRbt.ID stays in memory for the final line delete.
        /// </summary>
        private void deleteCreditNote()
        {
            IsSave = false;
            txtPartyName.Enabled = false;
            fillModifyControlDetail();
            dtDate.Focus();
            pnlModify.Hide();

            objFat.DBT_CDT = 'C';
            objFat.F_COMP = F_STTYPE;
            objFat.M_ID = AppClass.clsStaticMember.M_ID;
            objFat.ENTRY = AppClass.clsFatStaticMember.CREDIT_NOTE_PLAIN;
            objFat.REF_NO = txtCrNote.Text;
            // Here the already-adjusted bills are read through objFat, keyed by the serial in
            // REF_NO, rather than through objAdj as in BtnCorrect_Click.
            fillGridBillModify(objFat.getBillListPlainCreditNoteAdj());

            objSbtPaid.BNAME_ID = BNAME_ID;
            objSbtPaid.M_ID = AppClass.clsStaticMember.M_ID;
            objSbtPaid.AMS_ID = objAms.ID;
            fillGridFreshBill(objSbtPaid.getPendingBillList_WithPartyName());
            gridMain.ClearSelection();
            fillHsnGridModify();
            updateSbtPaidAmtOnDelete();
            deleteFat();
            objRbt.DeleteRBT();
            objDbnPln.DBN_ID = objRbt.ID;
            objDbnPln.DeleteDBN_PLAIN_ByDbnId();
        }

        /// <summary>
        /// Returns the form to a blank new-entry state after save, print, delete or refresh. Flags
        /// and panels are reset, and every DbClass object is recreated so no id or loaded value
        /// from the previous note carries into the next. IsIgst and gridHsn's columns are left
        /// unchanged, so the chosen state mode holds for the rest of the session.
        /// </summary>
        private void clearTxt()
        {
            gridHsn.Rows.Clear();
            this.Enable();
            pnlPaperSize.Hide();
            pnlPrint.Hide();
            txtCrNote.Enabled = true;
            txtCrNote.Focus();
            txtCrNote.Clear();
            txtPartyName.Clear();
            txtAccount.Clear();
            txtNarration.Clear();
            lblTotal.Text = "0.00";
            IsSave = true;
            // This is the only place IsSaveInProcess is cleared, so another save is possible only
            // after the form has been reset.
            IsSaveInProcess = false;
            setNextCrNo();
            pnlAccountList.Hide();
            pnlModify.Hide();
            pnlPaperSize.Hide();
            gridMain.Rows.Clear();
            lblTotAdjAmt.Text = "0.00";
            txtPartyName.Enabled = true;

            objSbtPaid = new DbClass.SBT();
            objRbt = new DbClass.RBT();
            objDbnPln = new DbClass.DBN_PLAIN();
            objAdj = new DbClass.ADJ();
            objAms = new DbClass.AMS();
            objAccount = new DbClass.AMS();
            objFat = new DbClass.FAT();
        }

        /// <summary>
        /// Fills gridMain with the bills this note already adjusted, replacing any rows. balAmt
        /// adds the note's own adjustment back, so the user can re-adjust up to the full figure.
        /// Example: BAL 200 and FAT_AMT 500 show balance 700, with adjAmt and prevPaid both 500.
        /// </summary>
        private void fillGridBillModify(DataTable dt)
        {
            gridMain.Rows.Clear();
            if (dt.Rows.Count > 0)
            {
                DataGridViewRow dgv;
                DataRow dr;
                // After Rows.Clear the count is 0, so i indexes the newly added rows directly,
                // while j walks the DataTable.
                int currRow = gridMain.Rows.Count;
                int j = 0;
                for (int i = currRow; i < currRow + dt.Rows.Count; i++)
                {
                    gridMain.Rows.Add();
                    dgv = gridMain.Rows[i];
                    dr = dt.Rows[j];
                    dgv.Cells["billNo"].Value = dr["BILL_NO"];
                    dgv.Cells["billAmt"].Value = dr["BIL_TOT_AM"];
                    dgv.Cells["balAmt"].Value = Convert.ToDecimal(dr["BAL"]) + Convert.ToDecimal(dr["FAT_AMT"]);
                    dgv.Cells["sbtId"].Value = dr["ID"];
                    dgv.Cells["adjAmt"].Value = dr["FAT_AMT"];
                    dgv.Cells["prevPaid"].Value = dr["FAT_AMT"];
                    j = j + 1;
                    dgv.ReadOnly = true;
                }
                gridMain.PerformLayout();
            }
        }

        /// <summary>
        /// Appends the party's pending bills without clearing, skipping ids already in the grid.
        /// prevPaid is left null to mark these rows as fresh. Each row is written at the last
        /// index, because skipped bills mean i no longer matches the new row's position.
        /// </summary>
        private void fillGridFreshBill(DataTable dt)
        {
            if (dt.Rows.Count > 0)
            {
                DataGridViewRow dgv;
                DataRow dr;
                int currRow = gridMain.Rows.Count;
                int j = 0;
                for (int i = currRow; i < currRow + dt.Rows.Count; i++)
                {
                    dr = dt.Rows[j];
                    if (!IsSbtIdAlreadyExits(Convert.ToInt32(dr["ID"])))
                    {
                        gridMain.Rows.Add();
                        dgv = gridMain.Rows[gridMain.Rows.Count - 1];
                        dgv.Cells["billNo"].Value = dr["BILL_NO"];
                        dgv.Cells["billAmt"].Value = dr["BIL_TOT_AM"];
                        dgv.Cells["balAmt"].Value = dr["BAL"];
                        dgv.Cells["sbtId"].Value = dr["ID"];
                        dgv.ReadOnly = true;
                    }
                    j = j + 1;
                    
                }
                gridMain.PerformLayout();
                gridMain.ClearSelection();
                // No cell is left current, so Tab does not start editing a bill until the user
                // moves into the grid.
                gridMain.CurrentCell = null;
            }
        }

        private bool IsSbtIdAlreadyExits(int sbtId)
        {
            for (int i = 0; i < gridMain.Rows.Count; i++)
            {
                // A row whose sbtId cell is empty converts to 0 and so matches only an id of 0.
                if (Convert.ToInt32(gridMain.Rows[i].Cells["sbtId"].Value) == sbtId)
                { return true; }
            }
            return false;
        }

        /// <summary>
        /// Reloads the stored HSN lines of objRbt.ID into gridHsn. The taxable amount is read from
        /// the IGST or CGST base according to IsIgst, which mirrors how sptMemberValGet_SaveUpdate
        /// wrote it.
        /// </summary>
        private void fillHsnGridModify()
        {
            objDbnPln.DBN_ID = objRbt.ID;
            DataTable dt = objDbnPln.SelectAllPlain_by_DbnId();
            // Commits any cell still being edited before rows are added beneath it.
            gridHsn.EndEdit();
            DataRow dr;
            DataGridViewRow dgr;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                gridHsn.Rows.Add();
                // Rows.Add inserts ahead of the trailing new row. On a grid holding only that
                // placeholder, Count becomes 2 and the added row is index 0, which is Count − 2.
                dgr = gridHsn.Rows[gridHsn.Rows.Count - 2];
                dr = dt.Rows[i];
                dgr.Cells["cgstRate"].Value = dr["F_CGSTRATE"];
                dgr.Cells["sgstRate"].Value = dr["F_SGSTRATE"];
                dgr.Cells["igstRate"].Value = dr["F_IGSTRATE"];
                dgr.Cells["qnt"].Value = dr["S_QNT"];
                dgr.Cells["hsn"].Value = dr["F_HSN"];
                if (IsIgst)
                {
                    dgr.Cells["taxableAmt"].Value = dr["F_IGSTAMT"];
                }
                else
                {
                    dgr.Cells["taxableAmt"].Value = dr["F_CGSTAMT"];
                }
                dgr.Cells["cgst"].Value = dr["F_CGST"];
                dgr.Cells["sgst"].Value = dr["F_SGST"];
                dgr.Cells["igst"].Value = dr["F_IGST"];
            }
            gridHsn.PerformLayout();
        } 

        /// <summary>
        /// Saves a new note or re-saves one being modified. IsSaveInProcess blocks repeat clicks
        /// and shortcut presses until clearTxt runs. Inputs are checked first, then dtGrp is built
        /// and the writes happen in order: old ledger rows, header, bill adjustments, HSN lines,
        /// party/account rows, tax rows. The print panel follows.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!IsSaveInProcess)
            {
                if (string.IsNullOrEmpty(txtCrNote.Text))
                {
                    this.ShowMessage("Please Fill Credit Note No.");
                    txtCrNote.Focus();
                    return;
                }

                if (string.IsNullOrEmpty(txtPartyName.Text))
                {
                    this.ShowMessage("Please Fill Party Name.");
                    txtPartyName.Focus();
                    return;
                }

                // The box can hold typed text with no list pick. An id of 0 means no party was
                // actually chosen.
                if (objAms.ID == 0)
                {
                    this.ShowMessage("Please Fill Party Name.");
                    txtPartyName.Focus();
                    return;
                }

                if (string.IsNullOrEmpty(txtAccount.Text))
                {
                    this.ShowMessage("Please Fill Account Name.");
                    txtAccount.Focus();
                    return;
                }

                if (objAccount.ID == 0)
                {
                    this.ShowMessage("Please Fill Account Name.");
                    txtAccount.Focus();
                    return;
                }

                // lblTotal is kept by objExt.grandTotal after each gridHsn edit, so 0 means no
                // amount has been entered yet.
                if (Convert.ToDecimal(lblTotal.Text) == 0)
                {
                    this.ShowMessage("Please Fill HSN Wise Amount.");
                    gridHsn.Focus();
                    return;
                }

                IsSaveInProcess = true;

                dtGrp = new DataTable();
                dtGrp.Columns.Add("cgstRate", typeof(decimal));
                dtGrp.Columns.Add("sgstRate", typeof(decimal));
                dtGrp.Columns.Add("igstRate", typeof(decimal));
                dtGrp.Columns.Add("hsn", typeof(string));
                dtGrp.Columns.Add("taxableAmt", typeof(decimal));
                dtGrp.Columns.Add("cgst", typeof(decimal));
                dtGrp.Columns.Add("sgst", typeof(decimal));
                dtGrp.Columns.Add("igst", typeof(decimal));
                DataGridViewRow dgvr;
                DataRow dr;
                // Snapshots every gridHsn row into dtGrp with empty cells as 0, so rows with
                // missing values add nothing to the per-rate sums in rbtMemberVal.
                for (int i = 0; i < gridHsn.Rows.Count; i++)
                {
                    dgvr = gridHsn.Rows[i];
                    dr = dtGrp.NewRow();
                    dr["cgstRate"] = dgvr.Cells["cgstRate"].Value == null ? 0 : dgvr.Cells["cgstRate"].Value;
                    dr["sgstRate"] = dgvr.Cells["sgstRate"].Value == null ? 0 : dgvr.Cells["sgstRate"].Value;
                    dr["igstRate"] = dgvr.Cells["igstRate"].Value == null ? 0 : dgvr.Cells["igstRate"].Value;
                    dr["hsn"] = dgvr.Cells["hsn"].Value;
                    dr["taxableAmt"] = dgvr.Cells["taxableAmt"].Value == null ? 0 : dgvr.Cells["taxableAmt"].Value;
                    dr["cgst"] = dgvr.Cells["cgst"].Value == null ? 0 : dgvr.Cells["cgst"].Value;
                    dr["sgst"] = dgvr.Cells["sgst"].Value == null ? 0 : dgvr.Cells["sgst"].Value;
                    dr["igst"] = dgvr.Cells["igst"].Value == null ? 0 : dgvr.Cells["igst"].Value;
                    dtGrp.Rows.Add(dr);
                }

                // Old ledger rows must go before rbtMemberVal overwrites objRbt's date, party and
                // serial, because deleteFat matches on those stored values.
                if (!IsSave)
                {
                    deleteFat();
                }

                rbtMemberVal();
                if (IsSave)
                {
                    // The new id returned by SaveRBT becomes the parent id for every adjustment,
                    // HSN line and ledger row written after it.
                    objRbt.ID = objRbt.SaveRBT();
                }
                else
                {
                    objRbt.ModifyRBT();
                }

                updateSbtPaidAmt();
                sptMemberValGet_SaveUpdate();
                memberValFat();
                fatMemberValSet();

                this.Enable(false);
                pnlPrint.Show();
                pnlPrint.Enable();
                pnlPrint.BringToFront();
                pnlPrint.BtnPrintPnlNotPrint.Focus();
            }
        }

        /// <summary>
        /// Leaving the box while its suggestion list is open sends focus into the list instead.
        /// </summary>
        private void txtPartyName_Validating(object sender, CancelEventArgs e)
        {
            if (pnlPartyList.Visible)
            {
                pnlPartyList.Focus();
            }
        }

        private void txtAccount_Validating(object sender, CancelEventArgs e)
        {
            if (pnlAccountList.Visible)
            {
                pnlAccountList.Focus();
            }
        }

        private void setNextCrNo()
        {
        }

        private void txtCrNote_Validating(object sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// KeyPreview is on, so the form sees these keys before the focused control. Ctrl with the
        /// save key or End steps from gridHsn to gridMain (or saves if there are no bills), steps
        /// from gridMain to the Save button, and saves from anywhere else.
        /// </summary>
        private void fmPlainCreditNote_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control)
            {
                if (e.KeyCode == AppClass.clsShortKeys.SaveKey || e.KeyCode == Keys.End)
                {
                    if (gridHsn.Focused)
                    {
                        if (gridMain.Rows.Count > 0)
                        {
                            gridMain.Focus();
                            gridMain.CurrentCell = gridMain.Rows[0].Cells[0];
                            gridHsn.ClearSelection();
                        }
                        else
                        {
                            btnSave_Click(sender, e);
                        }
                    }
                    else if (gridMain.Focused)
                    {
                        btnSave.Focus();
                        gridMain.ClearSelection();
                    }
                    else
                    {
                        btnSave_Click(sender, e);
                    }
                }
            }

            // Escape on the paper-size or print panel abandons printing. The note is already
            // saved, so the form is just reset.
            if (e.KeyCode == Keys.Escape)
            {
                if (pnlPaperSize.Visible)
                {
                    pnlPaperSize.Hide();
                    clearTxt();
                }
                else if (pnlPrint.Visible)
                {
                    pnlPrint.Hide();
                    clearTxt();
                }
            }
        }

        private void btnClose_Click_1(object sender, EventArgs e)
        {
            Close();
        }

        private void txtAmt_Validating(object sender, CancelEventArgs e)
        {

        }

        /// <summary>
        /// Focus set in the constructor runs before the form is visible, so the state panel's Local
        /// button is focused again once the form is shown.
        /// </summary>
        private void fmPlainCreditNote_Shown(object sender, EventArgs e)
        {
            if (pnlStateSelction.Visible)
            {
                pnlStateSelction.BtnLocal.Focus();
            }
        }

        /// <summary>
        /// Entering edit on a bill's adjAmt also pre-fills it with a suggested amount.
        /// </summary>
        private void gridMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            gridMain.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = AppClass.clsColor.CcEditingBackClr;
            gridMain.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = AppClass.clsColor.CcEditingForeClr;

            setAdjustValuePreditable();            
        }

        /// <summary>
        /// Suggests the smaller of the bill's balance and what remains of the note total. The
        /// column total includes this row's current value. Example: total 1000 with 700 already
        /// adjusted leaves 300, so a 500 balance gets 300 and a 200 balance gets 200; nothing is
        /// filled once the remainder is 0 or less.
        /// </summary>
        private void setAdjustValuePreditable()
        {
            if (Convert.ToDecimal(lblTotal.Text) != 0)
            {
                decimal totAdjAmt = GridClass.clsGridCalculation.ColumnValue(gridMain, "adjAmt");
                decimal tmpBalAmt = Convert.ToDecimal(gridMain.CurrentRow.Cells["balAmt"].Value);
                decimal tmpAdjAmt = Convert.ToDecimal(lblTotal.Text) - totAdjAmt;
                if (tmpAdjAmt > 0)
                {
                    if (tmpBalAmt <= tmpAdjAmt)
                    {
                        gridMain.CurrentRow.Cells["adjAmt"].Value = tmpBalAmt;
                    }
                    else
                    {
                        gridMain.CurrentRow.Cells["adjAmt"].Value = tmpAdjAmt;
                    }
                    gridMain.EndEdit();
                }
            }
        }

        /// <summary>
        /// After an adjAmt edit the column total is checked against the note total. Example: a
        /// total of 1000 with 600 and 500 typed gives 1100, so the current row is set back to 0.
        /// lblTotAdjAmt is refreshed unless the serial box is empty.
        /// </summary>
        private void gridMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (Convert.ToDecimal(lblTotal.Text) != 0)
            {
                string columnName = gridMain.CurrentCell.OwningColumn.Name;

                gridMain.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = AppClass.clsColor.CcEndEditBackClr;
                gridMain.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = AppClass.clsColor.CcEndEditForeClr;

                if (columnName == "adjAmt")
                {
                    if (string.IsNullOrEmpty(txtCrNote.Text))
                    {
                        return;
                    }
                    decimal tmpTotAdjAmt = GridClass.clsGridCalculation.ColumnValue(gridMain, "adjAmt");
                    if (Convert.ToDecimal(lblTotal.Text) < tmpTotAdjAmt)
                    {
                        MessageBox.Show("Adjustment Value Should Be Less or Equal To Credit Note Amount.");
                        gridMain.CurrentRow.Cells["adjAmt"].Value = 0;
                        SendKeys.Send("{UP}");
                    }
                    lblTotAdjAmt.Text = GridClass.clsGridCalculation.ColumnValue(gridMain, "adjAmt").ToString("0.00");
                }
            }
        }

        /// <summary>
        /// Shows adjustment amounts with two decimals, so 300 displays as 300.00; the stored value
        /// is unchanged.
        /// </summary>
        private void gridMain_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if ((e.ColumnIndex == gridMain.Columns["adjAmt"].Index) && e.Value != null)
            {
                double d = double.Parse(e.Value.ToString());
                e.Value = d.ToString("0.00");
            }
        }

        /// <summary>
        /// The grid reuses its editing TextBox, so the handler is removed before it is added to
        /// avoid stacking duplicate handlers.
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
        /// Key filtering applies only to adjAmt, through the shared decimal key-press check.
        /// </summary>
        private void txtBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                string columnName = gridMain.CurrentCell.OwningColumn.Name;

                if (columnName == "adjAmt")
                {
                    GridClass.clsGridCellValidation.decimalValueKeyPress(sender, e);
                }
            }
            catch { }
        }

        /// <summary>
        /// Escape in the bill grid returns to the first cell of gridHsn.
        /// </summary>
        private void gridMain_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                gridHsn.Focus();
                gridHsn.CurrentCell = gridHsn.Rows[0].Cells[0];
                gridMain.ClearSelection();
            }
        }

        /// <summary>
        /// Locks a bill row again when it is left, so a row can be edited only after Tab has
        /// unlocked it.
        /// </summary>
        private void gridMain_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
        {
            gridMain.Rows[e.RowIndex].ReadOnly = true;
        }

        /// <summary>
        /// Tab on a locked row in gridMain unlocks that row's adjAmt and starts editing it, which
        /// raises CellBeginEdit and its pre-fill. Any other Tab returns false without reaching
        /// base, leaving the key to normal processing.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Tab)
            {
                if (gridMain.CurrentRow != null && gridMain.ContainsFocus)
                    if (gridMain.CurrentRow.ReadOnly == true)
                    {
                        gridMain.CurrentCell = gridMain.CurrentRow.Cells["adjAmt"];
                        gridMain.CurrentRow.ReadOnly = false;
                        gridMain.CurrentCell.ReadOnly = false;
                        gridMain.BeginEdit(true);
                        return true;
                    }
                return false;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void txtAccount_Enter(object sender, EventArgs e)
        {
            txtAccount.IsRequired = true;
        }

        private void gridHsn_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            string columnName = gridHsn.CurrentCell.OwningColumn.Name;

            gridHsn.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = AppClass.clsColor.CcEditingBackClr;
            gridHsn.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = AppClass.clsColor.CcEditingForeClr;
        }

        /// <summary>
        /// A CGST or SGST rate is copied to its partner, so entering 9 in cgstRate also sets
        /// sgstRate to 9. Tax is recomputed when the row already has a taxable amount. A
        /// taxable-amount edit always recomputes, and the grand total in lblTotal is refreshed
        /// after an edit to any column.
        /// </summary>
        private void gridHsn_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            string columnName = gridHsn.Columns[e.ColumnIndex].Name;
            gridHsn.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = AppClass.clsColor.CcEndEditBackClr;
            gridHsn.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = AppClass.clsColor.CcEndEditForeClr;

            DataGridViewRow dgvr = gridHsn.Rows[e.RowIndex];
            if (columnName == "cgstRate" || columnName == "sgstRate")
            {
                if (columnName == "cgstRate")
                {
                    dgvr.Cells["sgstRate"].Value = dgvr.Cells["cgstRate"].Value;
                }
                else
                {
                    dgvr.Cells["cgstRate"].Value = dgvr.Cells["sgstRate"].Value;
                }
                decimal igstAmt = dgvr.Cells["taxableAmt"].Value == null ? 0 : Convert.ToDecimal(dgvr.Cells["taxableAmt"].Value);
                if (igstAmt > 0)
                {
                    objExt.gstCalculation(dgvr, IsIgst);                    
                }
            }
            else if (columnName == "taxableAmt")
            {
                objExt.gstCalculation(dgvr, IsIgst);
            }
            objExt.grandTotal(gridHsn, lblTotal);
        }

        /// <summary>
        /// Rejects a rate cell that is not a number or that clsStaticMember.IsGstValid refuses for
        /// its tax type; a blank rate is allowed. An HSN code is checked only while the cell is
        /// being edited, holds a value and an HSN list is loaded. Setting e.Cancel keeps focus in
        /// the cell.
        /// </summary>
        private void gridHsn_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            DataGridViewRow dgvr = gridHsn.CurrentRow;
            if (dgvr == null)
            {
                return;
            }

            string columnName = gridHsn.Columns[e.ColumnIndex].Name;
            if (columnName == "cgstRate" || columnName == "sgstRate" || columnName == "igstRate")
            {
                if (!string.IsNullOrEmpty(e.FormattedValue.ToString()))
                {
                    decimal gstRate;
                    if (!decimal.TryParse(e.FormattedValue.ToString(), out gstRate))
                    {
                        e.Cancel = true;
                        this.ShowMessage("Wrong GST Rate.");
                        return;
                    }
                    if (columnName == "cgstRate")
                    {
                        if (!GstBilling.AppClass.clsStaticMember.IsGstValid(gstRate, Tax_Type.CGST))
                        {
                            e.Cancel = true;
                            this.ShowMessage("Wrong CGST Rate.");
                            return;
                        }
                    }
                    else if (columnName == "sgstRate")
                    {
                        if (!GstBilling.AppClass.clsStaticMember.IsGstValid(gstRate, Tax_Type.SGST))
                        {
                            e.Cancel = true;
                            this.ShowMessage("Wrong SGST Rate.");
                            return;
                        }
                    }
                    else
                    {
                        if (!GstBilling.AppClass.clsStaticMember.IsGstValid(gstRate, Tax_Type.IGST))
                        {
                            e.Cancel = true;
                            this.ShowMessage("Wrong IGST Rate.");
                            return;
                        }
                    }
                }
            }
            else if (columnName == "hsn")
            {
                if (gridHsn.CurrentCell.IsInEditMode)
                {
                    if (dgvr.Cells["hsn"].Value != null)
                    {
                        if (GstBilling.AppClass.clsStaticMember.dtHsnLst.Rows.Count > 0)
                        {
                            if (GstBilling.AppClass.clsStaticMember.getTxtByHsnCode(dgvr.Cells["hsn"].Value.ToString()) == "")
                            {
                                MessageBox.Show("Invalid HSN Code.","HSN Update", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                e.Cancel = true;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same remove-then-add pattern as gridMain to keep one key handler on the reused
        /// editing TextBox.
        /// </summary>
        private void gridHsn_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            TextBox tb = e.Control as TextBox;
            if (tb != null)
            {
                tb.KeyPress -= new KeyPressEventHandler(txtBox_KeyPress_HsnGrid);
                tb.KeyPress += new KeyPressEventHandler(txtBox_KeyPress_HsnGrid);
            }
        }

        /// <summary>
        /// Rate and amount columns accept only decimal input; the qnt and hsn columns are not
        /// filtered here.
        /// </summary>
        private void txtBox_KeyPress_HsnGrid(object sender, KeyPressEventArgs e)
        {
            string columnName = gridHsn.CurrentCell.OwningColumn.Name;
            if (columnName == "cgstRate" || columnName == "sgstRate" || columnName == "igstRate"
                || columnName == "taxableAmt" || columnName == "cgst" || columnName == "sgst" || columnName == "igst")
            {
                GridClass.clsGridCellValidation.decimalValueKeyPress(sender, e);
            }
        }

        private void pnlHead2_Paint(object sender, PaintEventArgs e)
        {

        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            clearTxt();
        }

        /// <summary>
        /// Resolves the serial on leaving the box; e.Cancel is never set, so problems only refocus
        /// the box. Blank takes the next number for the stored prefix. One character must equal the
        /// stored prefix, or any prefix before the first note, and then becomes that prefix's next
        /// number. Six characters are checked against the pattern and must share the prefix: the
        /// exact next number stays new, and any other goes to validateBillNoInDb. Other lengths
        /// only warn.
        /// </summary>
        private void txtRpt_Validating(object sender, CancelEventArgs e)
        {
            objRbt.M_ID = AppClass.clsStaticMember.M_ID;
            objRbt.BNAME_ID = BNAME_ID;
            objRbt.F_ENTRY = EntryExupStaticMember.clsRbtEntryMember.F_ENTRY_CREDIT_NOTE_PLAIN;
            if (string.IsNullOrEmpty(txtCrNote.Text))
            {
                // Before the first note there is no stored prefix, so a blank box stays blank.
                if (!objRbt.IsPlainCnFirstEntry())
                {
                    txtCrNote.Text = getNewRptNo(objRbt.getPlainCnSerial()[0]);
                }
            }
            else
            {
                // A lone "?" is left untouched and skips every check.
                if (txtCrNote.Text == "?")
                {
                    return;
                }
                txtCrNote.Text = txtCrNote.Text.ToUpper();
                if (txtCrNote.Text.Length == 1)
                {
                    if (!AppClass.clsRegex.IsSingleCharOrInt(txtCrNote.Text))
                    {
                        MessageBox.Show("Must Start With Single Char (A-Z/1-9).", "Credit Note", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtCrNote.Focus();
                        return;
                    }
                    if (objRbt.IsPlainCnFirstEntry())
                    {
                        txtCrNote.Text = getNewRptNo(txtCrNote.Text[0]);
                    }
                    else
                    {
                        if (txtCrNote.Text == objRbt.getPlainCnSerial())
                        {
                            txtCrNote.Text = getNewRptNo(txtCrNote.Text[0]);
                        }
                        else
                        {
                            MessageBox.Show("First Entry Will Defined Serial.", "Credit Note", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            txtCrNote.Focus();
                            return;

                        }
                    }
                }
                else if (txtCrNote.Text.Length == 6)
                {
                    if (!AppClass.clsRegex.IsBillNumberMatchedFirstCharIntOrString(txtCrNote.Text))
                    {
                        txtCrNote.Focus();
                        return;
                    }
                    // Before the first note, any valid six-character entry is replaced by the next
                    // number for its first character.
                    if (objRbt.IsPlainCnFirstEntry())
                    {
                        txtCrNote.Text = getNewRptNo(txtCrNote.Text[0]);
                    }
                    else
                    {
                        if (txtCrNote.Text[0] == objRbt.getPlainCnSerial()[0])
                        {
                            // Typing the exact next number keeps it as a new note. Any other
                            // number with the right prefix is treated as a possible existing note.
                            if (txtCrNote.Text != getNewRptNo(txtCrNote.Text[0]))
                            {
                                validateBillNoInDb();
                                return;
                            }

                        }
                        else
                        {
                            MessageBox.Show("First Entry Will Credit Note Serial.", "Credit Note", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            txtCrNote.Focus();
                            return;
                        }
                    }
                }
                else
                {
                    MessageBox.Show("Wrong Serial No., Length Should Be 6 Characters.", "Credit Note", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Sets F_RPTNO to the single prefix character before asking for the current maximum
        /// number. clsBillGenrate then derives the next serial from that maximum and the prefix.
        /// </summary>
        private string getNewRptNo(char rptNo)
        {
            objRbt.F_RPTNO = rptNo.ToString();
            return GstBilling.AppClass.clsBillGenrate.getNextBillNo_StartinCharInt(objRbt.getMaxBillNo(), rptNo.ToString());
        }

        /// <summary>
        /// An existing serial stores the note's id and opens pnlModify with the rest of the form
        /// switched off. An unknown one is rejected and cleared, since only the next number may
        /// start a new note.
        /// </summary>
        private void validateBillNoInDb()
        {
            objRbt.F_RPTNO = txtCrNote.Text;
            if(objRbt.IsPlainCnAlreadyExits())
            {
                objRbt.ID = objRbt.getIdOfPlainCnByRptno();
                gridMain.Enabled = false;
                this.Enable(false);
                ucHeader.Enable();
                pnlModify.Show();
                pnlModify.BringToFront();
                pnlModify.Enable();
                pnlModify.BtnCorrect.Focus();
            }
            else
            {
                MessageBox.Show("Next Credit Note No. Not Matching.", "Credit Note", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtCrNote.Clear();
                txtCrNote.Focus();
            }
        }

        private void txtCrNote_Enter(object sender, EventArgs e)
        {
            txtCrNote.IsRequired = true;
        }

        /// <summary>
        /// Escape in the serial box closes the form, with the required flag switched off first.
        /// </summary>
        private void txtCrNote_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                txtCrNote.IsRequired = false;
                Close();
            }            
        }

        /// <summary>
        /// Escape on the Save button steps back to the bill grid if it has rows, otherwise to the
        /// first HSN cell.
        /// </summary>
        private void btnSave_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (gridMain.Rows.Count > 0)
                {
                    gridMain.Focus();
                    gridMain.CurrentCell = gridMain.Rows[0].Cells[0];
                }
                else
                {
                    gridHsn.Focus();
                    gridHsn.CurrentCell = gridHsn.Rows[0].Cells[0];
                }
            }
        }

        private void gridHsn_Leave(object sender, EventArgs e)
        {
            gridHsn.ClearSelection();
        }

        /// <summary>
        /// Escape leaves gridHsn for the serial box on a new note. In modify mode the serial box is
        /// locked, so focus goes to the date instead.
        /// </summary>
        private void gridHsn_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (IsSave)
                {
                    txtCrNote.Focus();
                }
                else
                {
                    dtDate.Focus();
                }
                gridHsn.ClearSelection();
            }
        }

        private void gridHsn_RowLeave(object sender, DataGridViewCellEventArgs e)
        {

        }
    }
}
