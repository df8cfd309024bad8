/*
 * Records which received cheques are deposited into a chosen bank account on a date, and posts the
 * matching ledger entries. The firm is fixed first, either by a firm picker when more than one
 * firm exists or directly when there is only one. The user then types a bank name to fill a party
 * list, picks an account into objAms, and sets a date that is checked against holidays; Show then
 * loads the cheques into the grid, where Y/N cells mark them as banked and assign slip numbers.
 * Save writes each row's deposit state through objChq, then deletes and rebuilds the deposit
 * ledger rows through objFat, then resets the form. The four data objects are shared by all
 * handlers and are recreated on load and after each save.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace GstBilling.Entry
{
    public partial class fmChequeDipositInBank : Form
    {
        /// <summary>
        /// Firm id that filters the cheque query and selects F_COMP for ledger rows; it is set in
        /// the constructor for a single firm, or when the firm picker hides.
        /// </summary>
        int BNAME_ID = 0;
        UserCustomControl.ucFormHeaderPanel ucHeader;
        UserCustomControl.ucFirmSelectSingle ucFirmList;
        UserCustomControl.ucPartyListSimple ucPartyList;
        UcCommon.ucHolidayYesNo pnlHoliday;

        /// <summary>
        /// objAms holds the selected bank account; its ID gates Show, filters cheques as F_BCODE,
        /// and becomes V_NO and the bank-side A_CODE of ledger rows. These objects are created in
        /// Load, not in the constructor.
        /// </summary>
        DbClass.AMS objAms;
        DbClass.CHQ objChq;
        DbClass.FAT objFat;
        DbClass.SBT objSbt;

        public fmChequeDipositInBank()
        {
            InitializeComponent();

            #region Form Designing
            ucHeader = new UserCustomControl.ucFormHeaderPanel();
            this.Controls.Add(ucHeader);
            ucHeader.LblTitle.Text = ("Cheque Deposit In Bank");
            this.ucSavePanel11.BtnSave.Click += new EventHandler(BtnSave_Click);
            this.ucSavePanel11.BtnRefresh.Click += new EventHandler(BtnRefresh_Click);
            this.ucSavePanel11.BtnClose.Click += new EventHandler(BtnClose_Click);

            // With more than one firm, the form's own controls stay disabled while a centred firm
            // picker is shown; ucFirmList_VisibleChanged enables them again once the picker hides.
            if (AppClass.clsStaticMember.dtFirmMain.Rows.Count > 1)
            {
                #region Disable for Own Control
                pnlHead.Enabled = false;
                gridMain.Enabled = false;
                ucSavePanel11.Enabled = false;
                #endregion

                ucFirmList = new UserCustomControl.ucFirmSelectSingle();
                ucFirmList.Location = new Point((this.Width - ucFirmList.Width) / 2, (this.Height - ucFirmList.Height) / 2);
                this.Controls.Add(ucFirmList);
                ucFirmList.Show();
                ucFirmList.BringToFront();
                ucFirmList.VisibleChanged += new EventHandler(ucFirmList_VisibleChanged);
            }
            else
            {
                BNAME_ID = AppClass.clsStaticMember.getFirmIdSingleCompany();
            }

            // The party list starts hidden; txtBank_TextChanged fills it and
            // ucPartyList_onItemSelect takes the account chosen in it.
            ucPartyList = new GstBilling.UserCustomControl.ucPartyListSimple();
            ucPartyList.Location = new Point((this.Width - ucPartyList.Width) / 2, (this.Height - ucPartyList.Height) / 2);
            this.Controls.Add(ucPartyList);
            ucPartyList.ctr = gridMain;
            ucPartyList.Hide();
            ucPartyList.onItemSelect += new EventHandler(ucPartyList_onItemSelect);

            // dtDate_Validating calls this panel's ValidateHoliday, and the panel is given the
            // date control and the Show button through CtrlValidate and CtrlNextFocus.
            pnlHoliday = new GstBilling.UcCommon.ucHolidayYesNo();
            pnlHoliday.CtrlValidate = dtDate;
            pnlHoliday.CtrlNextFocus = btnShow;
            pnlHoliday.Location = new Point((this.Width - pnlHoliday.Width) / 2, (this.Height - pnlHoliday.Height) / 2);
            this.Controls.Add(pnlHoliday);
            pnlHoliday.Hide();
            #endregion
        }

        void BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        void BtnRefresh_Click(object sender, EventArgs e)
        {
            clearTxt();
        }

        void BtnSave_Click(object sender, EventArgs e)
        {
            // AllowUserToAddRows is off, so a count of zero means no cheques were loaded; saving
            // then writes nothing and only moves focus to the date.
            if (gridMain.Rows.Count == 0)
            {
                dtDate.Focus();
                return;
            }
            saveClick();
        }

        /// <summary>
        /// Runs after a save and on Refresh. The old objAms has its ID zeroed before all four
        /// objects are replaced, so the next Show needs a fresh bank selection; M_ID is set again
        /// on the new CHQ and FAT objects, as in Load.
        /// </summary>
        private void clearTxt()
        {
            gridMain.Rows.Clear();
            txtBank.Clear();

            #region Object Ref.
            objAms.ID = 0;
            objAms = new GstBilling.DbClass.AMS();
            objFat = new GstBilling.DbClass.FAT();
            objChq = new GstBilling.DbClass.CHQ();
            objSbt = new GstBilling.DbClass.SBT();
            objChq.M_ID = AppClass.clsStaticMember.M_ID;
            objFat.M_ID = AppClass.clsStaticMember.M_ID;
            #endregion
            AppClass.clsDate.setCurrentMasked(dtDate);
            pnlHead.Enabled = true;
            txtBank.Focus();
        }

        /// <summary>
        /// Cells are read by these column names throughout the form, and gridMain_CellFormatting
        /// depends on yn being the first column. chqDt and ams_id are hidden but kept so that
        /// getGroupChqWithSerial's table carries ams_id. With sl limited to 2 characters, a typed
        /// slip number can be at most 99.
        /// </summary>
        private void gridColumn()
        {
            gridMain.Columns.Add("yn", "Y/N");
            gridMain.Columns.Add("sl", "SL.");
            gridMain.Columns.Add("chqNo", "Cheque No.");
            gridMain.Columns.Add("chqDt", "chqDt");
            gridMain.Columns.Add("bank", "Bank");
            gridMain.Columns.Add("chqAmt", "Cheque Amount");
            gridMain.Columns.Add("ams_id", "ams_id");

            gridMain.Columns["yn"].Width = 50; //Show Y/N
            gridMain.Columns["sl"].Width = 50; //SL.
            gridMain.Columns["chqNo"].Width = 150; //Chq No.
            gridMain.Columns["bank"].Width = 200; //bank
            gridMain.Columns["chqAmt"].Width = 200; //Chq Amt
            gridMain.Columns["chqDt"].Visible = false; //Chq Date
            gridMain.Columns["ams_id"].Visible = false;

            ((DataGridViewTextBoxColumn)gridMain.Columns["yn"]).MaxInputLength = 1; //Show Y/N
            ((DataGridViewTextBoxColumn)gridMain.Columns["sl"]).MaxInputLength = 2; //SL.

            gridMain.Columns["chqNo"].ReadOnly = true; //Chq No.
            gridMain.Columns["bank"].ReadOnly = true; //bank
            gridMain.Columns["chqAmt"].ReadOnly = true; //chq Amount
            gridMain.Columns["chqAmt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            if (AppClass.clsStaticMember.IsBigFont)
            {
                GridClass.clsGridDesign.GridDesign_Purchase_BigFont(gridMain, false);
            }
            else
            {
                GridClass.clsGridDesign.GridDesign_Purchase(gridMain, false);
            }


            gridMain.AllowUserToAddRows = false;
        }

        void ucPartyList_onItemSelect(object sender, EventArgs e)
        {
            // The ID is copied before the details are loaded, and the bank box then shows the
            // account as "name, address".
            objAms.ID = ucPartyList.objAms.ID;
            objAms.GetAMSDetailByID();
            txtBank.Text = objAms.A_NAME + ", " + objAms.A_ADR;
            dtDate.Focus();
        }

        /// <summary>
        /// Fires both when the picker hides and when it shows. Each time it hides, the firm name is
        /// appended to the current title.
        /// </summary>
        private void ucFirmList_VisibleChanged(object sender, EventArgs e)
        {
            if (ucFirmList.Visible == false)
            {
                ucSavePanel11.Enabled = true;
                pnlHead.Enabled = true;
                gridMain.Enabled = true;
                txtBank.Focus();
                BNAME_ID = ucFirmList.BNAME_ID;
                ucHeader.LblTitle.Text = ucHeader.LblTitle.Text + " (" + ucFirmList.FIRM_NAME + ")";
            }
            else
            {
                ucSavePanel11.Enabled = false;
                pnlHead.Enabled = false;
                gridMain.Enabled = false;
            }
        }

        /// <summary>
        /// Load runs after the constructor, so the data objects exist before any handler can use
        /// them, and the grid columns exist before fillGrid adds rows.
        /// </summary>
        private void fmChequeDipositInBank_Load(object sender, EventArgs e)
        {
            #region Object Ref.
            objAms = new GstBilling.DbClass.AMS();
            objChq = new GstBilling.DbClass.CHQ();
            objFat = new GstBilling.DbClass.FAT();
            objSbt = new GstBilling.DbClass.SBT();
            objChq.M_ID = AppClass.clsStaticMember.M_ID;
            objFat.M_ID = AppClass.clsStaticMember.M_ID;
            #endregion
            gridColumn();
        }

        private void txtBank_TextChanged(object sender, EventArgs e)
        {
            // An emptied box leaves the list unchanged instead of refilling it.
            if (!string.IsNullOrEmpty(txtBank.Text))
            {
                ucPartyList.fillList(txtBank.Text, EntryStaticMember.PARTY_TYPE.ALL_GENRAL);
            }
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            // Typed text alone is not enough; an account must have been picked so that objAms.ID
            // is non-zero.
            if (string.IsNullOrEmpty(txtBank.Text) || objAms.ID == 0)
            {
                txtBank.Focus();
                return;
            }

            fillGrid();
        }

        /// <summary>
        /// The selected date is used for both F_CHQDT and F_BDATE in the query. Rows come back in
        /// table order, so grid index i matches table row i. A cheque already marked "B" is shown
        /// as Y and highlighted, while every other cheque starts as N. When rows are found the
        /// header is locked, and Escape in the grid unlocks it.
        /// </summary>
        private void fillGrid()
        {
            gridMain.Rows.Clear();
            objChq.BNAME_ID = BNAME_ID;
            objChq.F_CHQDT = dtDate.Value.Date;
            objChq.F_BCODE = System.Convert.ToInt32(objAms.ID);
            objChq.F_BDATE = dtDate.Value.Date;
            objChq.ENTRY = EntryExupStaticMember.clsChqEntryMember.CHEQUE_ENTRY;
            DataTable dtTemp = objChq.GetAllChqForChequeDeposit();
            if (dtTemp.Rows.Count > 0)
            {
                pnlHead.Enabled = false;
                DataRow dr;
                for (int i = 0; i < dtTemp.Rows.Count; i++)
                {
                    dr = dtTemp.Rows[i];
                    gridMain.Rows.Add();
                    if (dr["DBT_CDT"].ToString() == "B")
                    {
                        gridMain.Rows[i].Cells["yn"].Value = "Y";
                        gridMain.Rows[i].DefaultCellStyle.BackColor = Color.Aquamarine;
                    }
                    else
                    {
                        gridMain.Rows[i].Cells["yn"].Value = "N";
                    }
                    gridMain.Rows[i].Cells["sl"].Value = dr["F_CONTROL"];
                    gridMain.Rows[i].Cells["chqNO"].Value = dr["F_CHQNO"];
                    gridMain.Rows[i].Cells["bank"].Value = dr["F_BANK"];
                    gridMain.Rows[i].Cells["chqAmt"].Value = dr["CHQAMT"];
                    gridMain.Rows[i].Cells["chqDt"].Value = dr["F_CHQDT"];
                    gridMain.Rows[i].Cells["ams_id"].Value = dr["AMS_ID"];
                }
                gridMain.PerformLayout();
            }
            else
            {
                MessageBox.Show("No Record Found.", "Not Found", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// The grid reuses its editing TextBox, so each handler is removed before it is added,
        /// keeping exactly one subscription per event.
        /// </summary>
        private void gridMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            TextBox txtControl = e.Control as TextBox;
            if (txtControl != null)
            {
                txtControl.KeyPress -= new KeyPressEventHandler(txtBox_KeyPress);
                txtControl.KeyPress += new KeyPressEventHandler(txtBox_KeyPress);

                txtControl.TextChanged -= new EventHandler(txtBox_TextChanged);
                txtControl.TextChanged += new EventHandler(txtBox_TextChanged);
            }
        }

        private void txtBox_TextChanged(object sender, EventArgs e)
        {
            // Only edits in the Y/N column change the slip number.
            if (gridMain.CurrentCell == null || gridMain.CurrentCell.OwningColumn.Name != "yn") { return; }
            string took_bank = ((TextBox)sender).Text;
            if (took_bank.ToUpper() == "Y")
            {
                // Runs on every keystroke in the Y/N cell. Y takes the next slip number, one
                // above what GetMaxValueOfColumn returns for sl: with slips 1, 2 and 3 in use, it
                // gets 4. Any other text resets the slip to "0".
                gridMain.CurrentRow.Cells["sl"].Value = GridClass.clsGridCalculation.GetMaxValueOfColumn(gridMain, "sl") + 1;
            }
            else
            {
                gridMain.CurrentRow.Cells["sl"].Value = "0";
            }
        }

        private void txtBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Y/N keys go through the yes/no filter and sl keys through the integer filter; the
            // other visible columns are read-only.
            if (gridMain.CurrentCell != null)
            {
                string strColNam = gridMain.CurrentCell.OwningColumn.Name;
                if (strColNam == "yn")
                {
                    GridClass.clsGridCellValidation.charValue_YesNO_KeyPress(sender, e);
                }
                else if (strColNam == "sl")
                {
                    GridClass.clsGridCellValidation.intValueKeyPress(sender, e);
                }
            }
        }

        private void txtBank_KeyDown(object sender, KeyEventArgs e)
        {
            // Down moves into the party list. Escape hides the list if it is open; otherwise
            // IsRequired is turned off and the form closes, and txtBank_Enter turns it back on
            // when the box is entered again.
            if (e.KeyCode == Keys.Down)
            {
                ucPartyList.Focus();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                if (ucPartyList.Visible)
                {
                    ucPartyList.Hide();
                }
                else
                {
                    txtBank.IsRequired = false;
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Order matters: memberValFat reads objAms.ID and the grid, and clearTxt replaces objAms
        /// and clears the grid, so it must run last.
        /// </summary>
        private void saveClick()
        {
            memberValChq();
            memberValFat();
            clearTxt();
        }

        /// <summary>
        /// Each grid row updates its cheque by number. Y sets DBT_CDT to 'B' with the bank code,
        /// date and slip number, while N sets 'C' and nulls those three fields, so unmarking a
        /// previously banked cheque clears its deposit. A typed "y" is upper-cased before the
        /// check.
        /// </summary>
        private void memberValChq()
        {
            for (int i = 0; i < gridMain.Rows.Count; i++)
            {
                #region Validating Bill Cheque
                objChq.F_CHQNO = gridMain.Rows[i].Cells["ChqNo"].Value.ToString();
                objChq.F_BANK = gridMain.Rows[i].Cells["bank"].Value.ToString();

                string chk = gridMain.Rows[i].Cells["yn"].Value.ToString().ToUpper();
                if (chk == "Y")
                {
                    objChq.DBT_CDT = 'B';
                    objChq.F_BCODE = System.Convert.ToInt32(objAms.ID);
                    objChq.F_BDATE = dtDate.Value.Date;
                    objChq.F_CONTROL = System.Convert.ToInt32(gridMain.Rows[i].Cells["sl"].Value);
                }
                else
                {
                    objChq.DBT_CDT = 'C';
                    objChq.F_BCODE = null;
                    objChq.F_BDATE = null;
                    objChq.F_CONTROL = null;
                }
                objChq.ModifyChqDeposit_By_ChqNo();
                #endregion
            }
        }

        /// <summary>
        /// Existing deposit ledger rows for this REF_NO, firm, bank id, date and ENTRY are deleted
        /// first, so saving the same bank and date again replaces them rather than adding
        /// duplicates.
        /// </summary>
        private void memberValFat()
        {
            Int32 fControl = 0;
            string ledgerParticular = "";
            #region Vouver No
            objFat.REF_NO = AppClass.clsFatStaticMember.REF_NO_CHEQUE_DEPOSIT_IN_BNK;
            objFat.F_COMP = AppClass.clsStaticMember.getFirmSttype(BNAME_ID);
            objFat.V_NO = objAms.ID;
            objFat.F_DATE = dtDate.Value.Date;
            objFat.ENTRY = AppClass.clsFatStaticMember.CHEQUE_DEPOSIT_IN_BNK;
            objFat.DeleteFat_ChequeDeposit();
            #endregion

            #region Select Cheque
            // Only rows marked Y are posted. For each one, a bank-side debit row is saved, and its
            // SaveFAT result becomes fControl, which links the per-bill credit rows to it.
            DataTable dtTemp = getGroupChqWithSerial();
            if (dtTemp.Rows.Count > 0)
            {
                DataRow dr;
                for (int i = 0; i < dtTemp.Rows.Count; i++)
                {
                    dr = dtTemp.Rows[i];
                    objChq.F_CHQNO = dr["chqNo"].ToString();
                    objChq.AMS_ID = System.Convert.ToInt32(dr["ams_id"]);
                    // Each returned row names one bill (SBT_ID) and the AMOUNT of this cheque
                    // applied to it.
                    DataTable dtChq = objChq.GetCHQDetailBy_ChqNo();

                    #region Particular
                    // The bank row's text lists every bill number. For example, cheque 123 paying
                    // bills A and B gives "Cheque No.123 Ag. Bill A B".
                    ledgerParticular = "Cheque No." + objChq.F_CHQNO + " Ag. Bill";
                    if (dtChq.Rows.Count > 0)
                    {
                        for (int j = 0; j < dtChq.Rows.Count; j++)
                        {
                            objSbt.ID = System.Convert.ToInt32(dtChq.Rows[j]["SBT_ID"]);
                            objSbt.GetSBTDetailByID();
                            ledgerParticular = ledgerParticular + " " + objSbt.BILL_NO;
                        }
                    }
                    #endregion

                    #region Save FAT
                    // objFat is reused across rows, so every field, including the nulls, is set
                    // again for each saved row.
                    objFat.REF_NO = AppClass.clsFatStaticMember.REF_NO_CHEQUE_DEPOSIT_IN_BNK;
                    objFat.F_COMP = AppClass.clsStaticMember.getFirmSttype(BNAME_ID);
                    objFat.V_NO = objAms.ID;
                    objFat.F_DATE = dtDate.Value.Date;
                    objFat.ENTRY = AppClass.clsFatStaticMember.CHEQUE_DEPOSIT_IN_BNK;
                    objFat.A_CODE = objAms.ID;
                    objFat.DBT_CDT = 'D';
                    objFat.PARTICULAR = ledgerParticular;
                    // The bank row stores the cheque amount negated: a cheque of 500 is saved as
                    // -500 with DBT_CDT 'D'.
                    objFat.AMOUNT = -System.Convert.ToDecimal(dr["chqAmt"]);
                    objFat.F_BDATE = null;
                    objFat.F_BILLNO = null;
                    objFat.F_CONTROL = null;
                    objFat.GID = objChq.F_CHQNO;
                    fControl = objFat.SaveFAT();
                    #endregion

                    #region Party Transaction

                    ledgerParticular = "";
                    for (int j = 0; j < dtChq.Rows.Count; j++)
                    {
                        #region Particular
                        // The text is rebuilt for each bill, so each credit row names only its own
                        // bill, for example "Cheque No.123 Ag. Bill A" with that bill's AMOUNT of
                        // 300.
                        ledgerParticular = "Cheque No." + objChq.F_CHQNO + " Ag. Bill";
                        dr = dtChq.Rows[j];
                        objSbt.ID = System.Convert.ToInt32(dr["SBT_ID"]);
                        objSbt.GetSBTDetailByID();
                        ledgerParticular = ledgerParticular + " " + objSbt.BILL_NO;
                        #endregion

                        #region Save FAT
                        objFat.REF_NO = AppClass.clsFatStaticMember.REF_NO_CHEQUE_DEPOSIT_IN_BNK;
                        objFat.F_COMP = AppClass.clsStaticMember.getFirmSttype(BNAME_ID);
                        objFat.V_NO = objAms.ID;
                        objFat.F_DATE = dtDate.Value.Date;
                        objFat.ENTRY = AppClass.clsFatStaticMember.CHEQUE_DEPOSIT_IN_BNK;
                        // The credit goes to the bill's party account, with the bill's date and
                        // number, and F_CONTROL points back to the bank row saved above.
                        objFat.A_CODE = objSbt.AMS_ID;
                        objFat.DBT_CDT = 'C';
                        objFat.PARTICULAR = ledgerParticular;
                        objFat.AMOUNT = System.Convert.ToDecimal(dr["AMOUNT"]);
                        objFat.F_BDATE = objSbt.F_DATE.Date;
                        objFat.F_BILLNO = objSbt.BILL_NO;
                        objFat.F_CONTROL = fControl;
                        objFat.GID = objChq.F_CHQNO;
                        objFat.SaveFAT();
                        #endregion
                    }
                    #endregion
                }
            }
            #endregion
        }

        private DataTable getGroupChqWithSerial()
        {
            // The table's column names follow the grid's, which is why memberValFat reads chqNo,
            // ams_id and chqAmt from it.
            DataTable dtTemp = AppClass.clsDataTableWork.GetDataTableFromGrid(gridMain);
            dtTemp = AppClass.clsDataTableWork.FilterDataTable(dtTemp, "yn", "Y");
            return dtTemp;
        }

        private void gridMain_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // This changes only the displayed text in column 0; the stored cell value keeps the
            // case it was typed in.
            if (e.ColumnIndex == 0 && e.Value != null)
            {
                e.Value = e.Value.ToString().ToUpper();
                e.FormattingApplied = true;
            }
        }

        private void gridMain_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape in the grid unlocks the header, so another bank or date can be chosen and
            // shown.
            if (e.KeyCode == Keys.Escape)
            {
                AppClass.GuiExtensionMethods.Enable(pnlHead, true);
                txtBank.Focus();
            }
        }

        private void txtBank_Validating(object sender, CancelEventArgs e)
        {
            // If the party list is open when the bank box loses focus, focus moves into the list
            // so a choice can be made.
            if (ucPartyList.Visible) { ucPartyList.Focus(); }
        }

        private void fmChequeDipositInBank_Shown(object sender, EventArgs e)
        {
            this.txtBank.Focus();
        }

        private void fmChequeDipositInBank_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control)
            {
                // Ctrl with either key takes the same path as the Save button, including its
                // empty-grid check.
                if (e.KeyCode == AppClass.clsShortKeys.SaveKey || e.KeyCode == Keys.End)
                {
                    this.BtnSave_Click(sender, e);
                }
            }
        }

        private void gridMain_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            string headerText = gridMain.Columns[e.ColumnIndex].Name;
            // A blank Y/N is refused only while the cell is being edited: a message is shown,
            // editing restarts, and the cancel keeps focus in the cell.
            if (gridMain.IsCurrentCellInEditMode == true && headerText == "yn")
            {
                if (string.IsNullOrEmpty(e.FormattedValue.ToString()))
                {
                    AppClass.GuiExtensionMethods.ShowMessage(this, "Please Fill Y/N.");
                    gridMain.BeginEdit(true);
                    e.Cancel = true;
                }
            }
        }

        private void txtBank_Enter(object sender, EventArgs e)
        {
            txtBank.IsRequired = true;
        }

        private void dtDate_Validating(object sender, CancelEventArgs e)
        {
            pnlHoliday.ValidateHoliday();
        }
    }
}
