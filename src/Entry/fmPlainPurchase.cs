/*
 * Records a plain purchase invoice and posts its ledger rows. The form first picks a firm, either
 * from a picker when more than one firm row exists or directly otherwise, and then a local or
 * inter-state mode. Next the user enters the header and picks a party; a GSTIN prompt appears if
 * the party has none. The matching tax panel then shows, and Save writes the invoice through
 * objPit and one ledger row per non-zero amount through objFat. Typing "?" as the invoice number
 * lists saved invoices instead. Choosing one and pressing Correct reloads it with IsSave false, so
 * the next save modifies the invoice and replaces its ledger rows. objPit, objAms, objFat, IsIgst
 * and IsSave are shared by every handler, and clearTxt resets most of them between entries.
 */
namespace GstBilling.Entry
{
    using System;
    using System.Windows.Forms;
    using GstBilling.CustomBindControl;
    using GstBilling.DbClass;
    using GstBilling.AppClass;
    using System.Drawing;
    using GstBilling.EntryStaticMember;
    using GstBilling.UserCustomControl;
    using System.Data;
    using GstBilling.GridClass;
    using GstBilling.CustomControl;
    using System.ComponentModel;

    public partial class fmPlainPurchase : Form
    {
        /// <summary>
        /// Selects which tax panel is read and written: true means the inter-state panel
        /// (pnlPurchaseExup), false the intra-state one. BtnLocal_Click and BtnExup_Click set it
        /// first. ucGstinFill_VisibleChanged can later overwrite it by comparing the party's state
        /// code with clsStaticMember.STATE_CODE.
        /// </summary>
        private bool IsIgst;
        /// <summary>
        /// The invoice being entered or modified. fmInwardServices_Load and clearTxt replace it
        /// with a new instance whose F_BILLTYPE is the plain-purchase bill type.
        /// </summary>
        private DbClass.PIT objPit;
        /// <summary>
        /// The selected party. Its ID is set from the party list or from the loaded invoice, and
        /// GetAMSDetailByID then fills name, address, GSTIN and state code.
        /// </summary>
        private DbClass.AMS objAms;
        /// <summary>
        /// One ledger object reused for every row in fatSave and fatDelete. Fields that a later row
        /// does not assign keep the value set for an earlier row.
        /// </summary>
        private DbClass.FAT objFat;
        private UserCustomControl.ucInteraVsInterState pnlStateSelction;
        private UserCustomControl.ucFormHeaderPanel ucHeader;
        /// <summary>
        /// The intra-state tax panel. It stays null until showLocalExupPnl runs, and
        /// pitMemberValSet, pnlSaveShow, fillLocalExupPnl and fatSave all expect it to exist when
        /// IsIgst is false.
        /// </summary>
        private UserCustomControl.ucPurchaseInwardIntraState pnlPurchaseLocal;
        /// <summary>
        /// The inter-state tax panel, created by showLocalExupPnl and expected to exist by the same
        /// methods when IsIgst is true.
        /// </summary>
        private UserCustomControl.ucPurchaseInwardInterState pnlPurchaseExup;
        private UserCustomControl.ucPartyListSimple pnlPartyList;
        private UserCustomControl.ucSaleGstinFill ucGstinFill;
        private UserCustomControl.ucFirmSelectSingle ucFirmList;
        private UserCustomControl.ucPurchaseInvAlreadyExitsPnl ucModifyPnl;
        /// <summary>
        /// Firm id copied into both the invoice and the invoice lookup. It comes from
        /// getFirmIdSingleCompany or from ucFirmList after the picker closes.
        /// </summary>
        private int BNAME_ID;
        /// <summary>
        /// Blocks a second Save while one is running. BtnSave_Click sets it, and only clearTxt
        /// clears it.
        /// </summary>
        private bool IsSaveInProcess;

        /// <summary>
        /// F_EXUP is 'U' or 'E', set by the two state buttons and copied into objPit.F_EXUP.
        /// F_STTYPE comes from the chosen firm and is written to objPit.F_STTYPE and objFat.F_COMP.
        /// </summary>
        char F_EXUP = 'U', F_STTYPE = ' ';
        /// <summary>
        /// True for a new entry, so Save calls SavePIT. fillGridModifyMain sets it false, so Save
        /// calls ModifyPIT and rewrites the ledger. clearTxt sets it back to true.
        /// </summary>
        bool IsSave = true;

        public fmPlainPurchase()
        {
            InitializeComponent();

            // Grid, header and save panel stay hidden until a local or inter-state mode is chosen;
            // BtnLocal_Click and BtnExup_Click reveal the header.
            gridMain.Hide();
            pnlHead2.Hide();
            ucSavePanel11.Hide();

            ucHeader = new UserCustomControl.ucFormHeaderPanel();
            this.Controls.Add(ucHeader);
            ucHeader.LblTitle.Text = "Plain Purchase";


            pnlStateSelction = new UserCustomControl.ucInteraVsInterState();
            // Centres the overlay on the borderless form; for example, a 400-pixel-wide panel on
            // the 1016-pixel form gets X = (1016 - 400) / 2 = 308.
            pnlStateSelction.Location = new Point((this.Width - pnlStateSelction.Width) / 2, (this.Height - pnlStateSelction.Height) / 2);
            this.Controls.Add(pnlStateSelction);
            pnlStateSelction.Hide();
            pnlStateSelction.BtnLocal.Click += BtnLocal_Click;
            pnlStateSelction.BtnExup.Click += BtnExup_Click;

            pnlPartyList = new UserCustomControl.ucPartyListSimple();
            // The header text box sits at (144, 38), so the list is placed at (144, 98) on the
            // form, 60 pixels lower.
            pnlPartyList.Location = new Point(txtPartyName.Location.X, txtPartyName.Location.Y + 60);
            this.Controls.Add(pnlPartyList);
            pnlPartyList.ctr = txtPartyName;
            pnlPartyList.Hide();
            // Picking a party in the list drives the rest of the entry flow through
            // pnlPartyList_onItemSelect.
            pnlPartyList.onItemSelect += pnlPartyList_onItemSelect;

            ucGstinFill = new UserCustomControl.ucSaleGstinFill();
            ucGstinFill.Location = new Point((this.Width - ucGstinFill.Width) / 2, (this.Height - ucGstinFill.Height) / 2);
            this.Controls.Add(ucGstinFill);
            ucGstinFill.Hide();
            // The GSTIN prompt has no completion event of its own here. The flow resumes when it
            // hides, in ucGstinFill_VisibleChanged.
            ucGstinFill.VisibleChanged += ucGstinFill_VisibleChanged;

            ucModifyPnl = new UserCustomControl.ucPurchaseInvAlreadyExitsPnl();
            ucModifyPnl.Location = new Point((this.Width - ucModifyPnl.Width) / 2, (this.Height - ucModifyPnl.Height) / 2);
            this.Controls.Add(ucModifyPnl);
            ucModifyPnl.Hide();
            ucModifyPnl.BtnCorrect.Click += BtnCorrect_Click;
            ucModifyPnl.BtnDelete.Click += BtnDelete_Click;
            ucModifyPnl.BtnClose.Click += ucModifyBtnClose_Click;

            // With more than one firm row, the picker shows first and ucFirmList_VisibleChanged
            // continues once it hides. Otherwise the single firm is used and the state-selection
            // panel shows at once.
            if (AppClass.clsStaticMember.dtFirmMain.Rows.Count > 1)
            {
                
                ucFirmList = new UserCustomControl.ucFirmSelectSingle();
                ucFirmList.Location = new Point((this.Width - ucFirmList.Width) / 2, (this.Height - ucFirmList.Height) / 2);
                this.Controls.Add(ucFirmList);
                ucFirmList.Show();
                ucFirmList.BringToFront();
                ucFirmList.VisibleChanged += ucFirmList_VisibleChanged;
            }
            else
            {
                BNAME_ID = AppClass.clsStaticMember.getFirmIdSingleCompany();
                F_STTYPE = AppClass.clsStaticMember.getFirmSttype(BNAME_ID);
                pnlStateSelction.Show();
                pnlStateSelction.BringToFront();
            }
           
            ucSavePanel11.BtnClose.Click += BtnClose_Click;
            // Ctrl shortcuts in fmInwardServices_KeyDown call these same three handlers.
            ucSavePanel11.BtnSave.Click += BtnSave_Click;
            ucSavePanel11.BtnRefresh.Click += BtnRefresh_Click;
        }

        void BtnDelete_Click(object sender, EventArgs e)
        {
        }
       
        void BtnRefresh_Click(object sender, EventArgs e)
        {
            clearTxt();
        }
        /// <summary>
        /// Resets the form for the next invoice and re-arms Save. The invoice type, the dates,
        /// F_EXUP, IsIgst and BNAME_ID are left as they were, so the next entry keeps the same mode
        /// and firm.
        /// </summary>
        private void clearTxt()
        {
            IsSaveInProcess = false;
            pnlHead2.Enabled = true;
            IsSave = true;          
            txtInvNo.Clear();
            txtPartyName.Clear();
            objAms = new AMS();
            objPit = new DbClass.PIT();
            // A fresh PIT carries no ID or amounts from the previous invoice. Only the bill type
            // must be set again.
            objPit.F_BILLTYPE = AppClass.clsPitEntryMember.F_BILLTYPE_PLAIN_PURCHASE;
            objFat = new DbClass.FAT();
            lblGstin.Text = "....";
            gridMain.DataSource = null;
            // Hides just the panel for the current mode; showLocalExupPnl builds a new panel the
            // next time a party is chosen.
            if (IsIgst)
            {
                if (pnlPurchaseExup != null)
                {
                    pnlPurchaseExup.Hide();
                }
            }
            else
            {
                if (pnlPurchaseLocal != null)
                {
                    pnlPurchaseLocal.Hide();
                }
            }
            ucSavePanel11.Hide();
        }
       
        /// <summary>
        /// Runs after the grid handlers stored the chosen row's ID in objPit.ID, and loads that
        /// invoice for editing.
        /// </summary>
        void BtnCorrect_Click(object sender, EventArgs e)
        {
            fillGridModifyMain();
            ucModifyPnl.Hide();
        }
        void ucModifyBtnClose_Click(object sender, EventArgs e)
        {
            // Focus goes back to the grid so another row can be chosen with Tab or a double-click.
            ucModifyPnl.Hide();
            gridMain.Focus();
        }
      
        /// <summary>
        /// Acts only when the picker hides. It takes the chosen firm's id and state type, appends "
        /// (" + FIRM_NAME + ")" to the title and opens the state-selection step.
        /// </summary>
        void ucFirmList_VisibleChanged(object sender, EventArgs e)
        {
            if (!ucFirmList.Visible)
            {
                ucHeader.LblTitle.Text = ucHeader.LblTitle.Text + " (" + ucFirmList.FIRM_NAME + ")";
                F_STTYPE = ucFirmList.F_STTYPE;
                BNAME_ID = ucFirmList.BNAME_ID;
                pnlStateSelction.Show();
                pnlStateSelction.BringToFront();                
            }
        }
        void BtnSave_Click(object sender, EventArgs e)
        {
            // A second Save while the flag is set only shows a message. The flag stays set until
            // clearTxt runs at the end of this method or through Refresh.
            if (IsSaveInProcess)
            {
                AppClass.GuiExtensionMethods.ShowMessage(this, "Save In Process..");
                return;
            }
            IsSaveInProcess = true;
            // Copies header and panel values into objPit before either database call, so both
            // paths write what is on screen.
            pitMemberValSet();
            if (IsSave)
            {
                // fatSave reads objPit.ID into F_CONTROL after SavePIT has run, linking the ledger
                // rows to this invoice.
                objPit.SavePIT();
                fatSave();
            }
            else
            {
                objPit.ModifyPIT();
                // Ledger rows are deleted using the values captured when the invoice was loaded
                // and then written again from the edited values. This order lets a changed date,
                // party or bill number still find the old rows.
                fatDelete();
                fatSave();
            }
            clearTxt();
        }
              
        void BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Runs when the GSTIN prompt hides. It reloads the party so the new GSTIN and state code
        /// are read. A state code equal to the firm's STATE_CODE means intra-state, anything else
        /// inter-state, and this overrides the mode picked on the state buttons.
        /// </summary>
        void ucGstinFill_VisibleChanged(object sender, EventArgs e)
        {
            if (!ucGstinFill.Visible)
            {
                objAms.GetAMSDetailByID();
                if (AppClass.clsStaticMember.getStateCodeById(objAms.STATE_CD) == AppClass.clsStaticMember.STATE_CODE)
                {
                    IsIgst = false;
                }
                else {
                    IsIgst = true;
                }
                lblGstin.Text = objAms.A_GSTIN;
                // In modify mode the panel already exists from fillGridModifyMain, so only the
                // GSTIN label is refreshed.
                if (IsSave)
                {
                    showLocalExupPnl();
                    pnlSaveShow();
                    if (IsIgst)
                    {
                        pnlPurchaseExup.Focus();
                    }
                    else {
                        pnlPurchaseLocal.Focus();
                    }
                }
            }
        }
      
        /// <summary>
        /// Loads the picked party and shows "name,address" in the box. Setting the text runs
        /// txtPartyName_TextChanged again. With "?" as the invoice number it lists saved invoices
        /// instead of going on to amounts.
        /// </summary>
        void pnlPartyList_onItemSelect(object sender, EventArgs e)
        {
            objAms.ID = pnlPartyList.objAms.ID;
            objAms.GetAMSDetailByID();
            txtPartyName.Text = objAms.A_NAME + "," + objAms.A_ADR;
            if (txtInvNo.Text != "?")
            {
                // A party without a GSTIN goes through the prompt first, and
                // ucGstinFill_VisibleChanged then builds the tax panel. In this branch IsIgst is
                // recomputed from the state code.
                if (string.IsNullOrEmpty(objAms.A_GSTIN))
                {
                    ucGstinFill.objAms.ID = objAms.ID;
                    ucGstinFill.BringToFront();
                    ucGstinFill.Show();
                }
                else if(IsSave)
                {
                    lblGstin.Text = objAms.A_GSTIN;
                    showLocalExupPnl();
                    pnlSaveShow();
                    if (IsIgst)
                    {                       
                        pnlPurchaseExup.Focus();
                    }
                    else {
                        pnlPurchaseLocal.Focus();
                    }
                }
                else
                {
                    // In modify mode the panel already holds the loaded amounts, so focus simply
                    // moves into it.
                    if (IsIgst)
                    {
                        pnlPurchaseExup.Focus();
                    }
                    else
                    {
                        pnlPurchaseLocal.Focus();
                    }
                }
            }
            else {
                fillGridQustionMark();
            }
        }       
        void BtnExup_Click(object sender, EventArgs e)
        {
            // 'E' pairs with the inter-state panel, and 'U' in BtnLocal_Click pairs with the
            // intra-state one.
            F_EXUP = 'E';
            IsIgst = true;
            pnlStateSelction.Hide();
            pnlHead2.Show();
            cmbInvType.Focus();
        }
        void BtnLocal_Click(object sender, EventArgs e)
        {
            F_EXUP = 'U';
            IsIgst = false;          
            pnlStateSelction.Hide();
            pnlHead2.Show();
            cmbInvType.Focus();
        }
        /// <summary>
        /// Builds a new panel for the current IsIgst and stores it in the matching field. It sits
        /// 10 pixels below the header: Y = 35 + 71 + 10 = 116.
        /// </summary>
        private void showLocalExupPnl()
        {
            if (IsIgst)
            {
                pnlPurchaseExup = new UserCustomControl.ucPurchaseInwardInterState();
                pnlPurchaseExup.Location = new Point((this.Width - pnlPurchaseExup.Width) / 2, pnlHead2.Location.Y + pnlHead2.Height + 10);
                this.Controls.Add(pnlPurchaseExup);
                pnlPurchaseExup.Show();
                pnlPurchaseExup.BringToFront();
            }
            else
            {
                pnlPurchaseLocal = new UserCustomControl.ucPurchaseInwardIntraState();
                pnlPurchaseLocal.Location = new Point((this.Width - pnlPurchaseLocal.Width) / 2, pnlHead2.Location.Y + pnlHead2.Height + 10);
                this.Controls.Add(pnlPurchaseLocal);
                pnlPurchaseLocal.Show();
                pnlPurchaseLocal.BringToFront();
            }
        }
        /// <summary>
        /// Model objects are created here as well as in clearTxt, so the first party pick finds
        /// objAms ready.
        /// </summary>
        private void fmInwardServices_Load(object sender, EventArgs e)
        {           
            // Fills cmbInvType. Its SelectedValue is later cast to char and compared with "R", so
            // the values must be chars.
            new clsBillTypeCombo().fillCombo(cmbInvType);
            objPit = new DbClass.PIT();
            objPit.F_BILLTYPE = AppClass.clsPitEntryMember.F_BILLTYPE_PLAIN_PURCHASE;
            objAms = new AMS();
            objFat = new DbClass.FAT();
        }

        private void txtPartyName_TextChanged(object sender, EventArgs e)
        {
            // Every non-blank change, including text set by code, refreshes the list with creditor
            // parties. A blank or all-space text hides it.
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
            // Down moves focus into the list so a party can be chosen with the keyboard; Escape
            // dismisses it.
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
        /// Keeps X at 326 and places the save panel 10 pixels below whichever tax panel is active.
        /// </summary>
        private void pnlSaveShow()
        {
            if (IsIgst)
            {
                ucSavePanel11.Location = new Point(ucSavePanel11.Location.X, pnlPurchaseExup.Location.Y + pnlPurchaseExup.Height + 10);
            }
            else {
                ucSavePanel11.Location = new Point(ucSavePanel11.Location.X, pnlPurchaseLocal.Location.Y + pnlPurchaseLocal.Height + 10);
            }
            ucSavePanel11.Show();
        }
        /// <summary>
        /// objPit.ID must already hold the chosen row's ID. The record is loaded and its original
        /// keys are captured before IsSave turns false. The panel type follows the current IsIgst,
        /// not a value read from the record.
        /// </summary>
        private void fillGridModifyMain()
        {
            objPit.GetPITDetailByID();
            fillPitModify();

            IsSave = false;
            gridMain.Hide();
            showLocalExupPnl();
            fillLocalExupPnl();
            pnlSaveShow();
            pnlHead2.Enabled = true;
            txtInvNo.Focus();
        }
        /// <summary>
        /// Mirrors pitMemberValSet in reverse. The intra-state panel takes taxable values from the
        /// F_TCSG fields with SGST/CGST pairs, and the inter-state panel takes F_IGSTAM values with
        /// F_IGST amounts.
        /// </summary>
        private void fillLocalExupPnl()
        {
            if (!IsIgst)
            {
                pnlPurchaseLocal.Adjest = objPit.INV_ADJ_AM;
                pnlPurchaseLocal.GrandTotal = objPit.INV_TOT_AM;
                pnlPurchaseLocal.ExemputedPurchase = objPit.F_TGST0;
                pnlPurchaseLocal.TaxVal5 = objPit.F_TCSG5;
                pnlPurchaseLocal.Sgst2 = objPit.F_SGST5;
                pnlPurchaseLocal.Cgst2 = objPit.F_CGST5;
                pnlPurchaseLocal.TaxVal12 = objPit.F_TCSG12;
                pnlPurchaseLocal.Sgst6 = objPit.F_SGST12;
                pnlPurchaseLocal.Cgst6 = objPit.F_CGST12;
                pnlPurchaseLocal.TaxVal18 = objPit.F_TCSG18;
                pnlPurchaseLocal.Sgst9 = objPit.F_SGST18;
                pnlPurchaseLocal.Cgst9 = objPit.F_CGST18;
                pnlPurchaseLocal.TaxVal28 = objPit.F_TCSG28;
                pnlPurchaseLocal.Sgst14 = objPit.F_SGST28;
                pnlPurchaseLocal.Cgst14 = objPit.F_CGST28;
                pnlPurchaseLocal.Remark = objPit.F_REMARK;
                pnlPurchaseLocal.Qantity = objPit.F_TQTY;
                pnlPurchaseLocal.HSN = objPit.F_HSN;
            }
            else
            {
                pnlPurchaseExup.Adjest = objPit.INV_ADJ_AM;
                pnlPurchaseExup.GrandTotal = objPit.INV_TOT_AM;
                pnlPurchaseExup.ExemputedPurchase = objPit.F_TGST0;
                pnlPurchaseExup.TaxVal5 = objPit.F_IGSTAM5;
                pnlPurchaseExup.Igst5 = objPit.F_IGST5;
                pnlPurchaseExup.TaxVal12 = objPit.F_IGSTAM12;
                pnlPurchaseExup.Igst12 = objPit.F_IGST12;
                pnlPurchaseExup.TaxVal18 = objPit.F_IGSTAM18;
                pnlPurchaseExup.Igst18 = objPit.F_IGST18;
                pnlPurchaseExup.TaxVal28 = objPit.F_IGSTAM28;
                pnlPurchaseExup.Igst28 = objPit.F_IGST28;
                pnlPurchaseExup.Remark = objPit.F_REMARK;
                pnlPurchaseExup.Qantity = objPit.F_TQTY;
                pnlPurchaseExup.HSN = objPit.F_HSN;
            }
        }
        /// <summary>
        /// Original keys of the loaded invoice. fatDelete uses them to find the rows written at the
        /// first save, because fatSave builds new rows from the possibly edited screen values.
        /// </summary>
        private DateTime REC_DT_MOD;
        private int V_NO_MOD;
        private DateTime INV_DT_MOD;
        private string BILL_NO_MOD;
        private string ENTRY_MOD;
        private void fillPitModify()
        {
            REC_DT_MOD = objPit.F_RECDT;
            V_NO_MOD = objPit.AMS_ID;
            INV_DT_MOD = objPit.INV_DATE;           
            BILL_NO_MOD = objPit.INVOICE_NO;
            // 'R' means credit purchase and any other value cash, the same rule fatSave applies to
            // the combo value.
            if (objPit.F_CACR == 'R')
            {
                ENTRY_MOD = AppClass.clsFatStaticMember.CREDIT_PURCHASE;
            }
            else {
                ENTRY_MOD = AppClass.clsFatStaticMember.CASH_PURCHASE;
            }  
            txtInvNo.Text = objPit.INVOICE_NO;
            dtInvDate.Value = objPit.INV_DATE;
            dtRecDate.Value = objPit.F_RECDT;
            objAms.ID = objPit.AMS_ID;
            objAms.GetAMSDetailByID();
            // Setting this text runs txtPartyName_TextChanged, which refreshes and may show the
            // party list.
            txtPartyName.Text = objAms.A_NAME + ", " + objAms.A_ADR;
            objPit.F_RECDT = dtRecDate.Value.Date;  
            // Due date is taken from dtDueDate as it stands when the invoice is loaded;
            // pitMemberValSet does not assign F_DUEDT.
            objPit.F_DUEDT = dtDueDate.Value.Date;          
        }
        /// <summary>
        /// Lists saved invoices matching the current user, invoice type, firm and F_EXUP. With at
        /// least one row, the header is locked and the grid shows with the ID and AMS_ID columns
        /// hidden. An empty result changes nothing, and any exception is shown in a message box.
        /// </summary>
        private void fillGridQustionMark()
        {
            try
            {
                objPit.M_ID = AppClass.clsStaticMember.M_ID;
                // Unboxing to char succeeds only if SelectedValue holds a boxed char; any other
                // type throws and lands in the catch below.
                objPit.F_CACR = (char)cmbInvType.SelectedValue;
                objPit.BNAME_ID = BNAME_ID;
                objPit.F_EXUP = F_EXUP;
                DataTable dtCashOrCredit = objPit.getAllInvoiceCashOrCredit(false);
                if (dtCashOrCredit.Rows.Count > 0)
                {
                    pnlHead2.Enabled = false;                    
                    gridMain.ReadOnly = true;
                    gridMain.DataSource = dtCashOrCredit;
                    gridMain.Columns["ID"].Visible =false;
                    gridMain.Columns["AMS_ID"].Visible =false;
                    clsGridDesign.GridDesign_New(gridMain,false);
                    gridMain.Show();  //Show Grid
                    gridMain.Focus();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }    
        /// <summary>
        /// Copies the header and the active panel into objPit. Only the field set for the current
        /// mode is assigned, so the other mode's tax fields keep whatever objPit already held.
        /// </summary>
        private void pitMemberValSet()
        {
            objPit.F_EXUP = F_EXUP;
            objPit.M_ID = AppClass.clsStaticMember.M_ID;
            objPit.INVOICE_NO = txtInvNo.Text;
            objPit.INV_DATE = dtInvDate.Value.Date;
            objPit.AMS_ID = objAms.ID;
            objPit.BNAME_ID = BNAME_ID;
            objPit.F_RECDT = dtRecDate.Value.Date;
            // Same char unboxing as in fillGridQustionMark, but here nothing catches a failure.
            objPit.F_CACR = (char)cmbInvType.SelectedValue;
            objPit.F_STTYPE = F_STTYPE;
            if (!IsIgst)
            {
                objPit.INV_ADJ_AM = this.pnlPurchaseLocal.Adjest;
                objPit.INV_TOT_AM = pnlPurchaseLocal.GrandTotal;
                objPit.F_TGST0 = pnlPurchaseLocal.ExemputedPurchase;
                objPit.F_TCSG5 = pnlPurchaseLocal.TaxVal5;
                objPit.F_SGST5 = pnlPurchaseLocal.Sgst2;
                objPit.F_CGST5 = pnlPurchaseLocal.Cgst2;
                objPit.F_TCSG12 = pnlPurchaseLocal.TaxVal12;
                objPit.F_SGST12 = pnlPurchaseLocal.Sgst6;
                objPit.F_CGST12 = pnlPurchaseLocal.Cgst6;
                objPit.F_TCSG18 = pnlPurchaseLocal.TaxVal18;
                objPit.F_SGST18 = pnlPurchaseLocal.Sgst9;
                objPit.F_CGST18 = pnlPurchaseLocal.Cgst9;
                objPit.F_TCSG28 = pnlPurchaseLocal.TaxVal28;
                objPit.F_SGST28 = pnlPurchaseLocal.Sgst14;
                objPit.F_CGST28 = pnlPurchaseLocal.Cgst14;
                objPit.F_REMARK = pnlPurchaseLocal.Remark;
                objPit.F_TQTY = pnlPurchaseLocal.Qantity;
                objPit.F_HSN = pnlPurchaseLocal.HSN;
            }
            else
            {
                objPit.INV_ADJ_AM = this.pnlPurchaseExup.Adjest;
                objPit.INV_TOT_AM = pnlPurchaseExup.GrandTotal;
                objPit.F_TGST0 = pnlPurchaseExup.ExemputedPurchase;
                objPit.F_IGSTAM5 = pnlPurchaseExup.TaxVal5;
                objPit.F_IGST5 = pnlPurchaseExup.Igst5;
                objPit.F_IGSTAM12 = pnlPurchaseExup.TaxVal12;
                objPit.F_IGST12 = pnlPurchaseExup.Igst12;
                objPit.F_IGSTAM18 = pnlPurchaseExup.TaxVal18;
                objPit.F_IGST18 = pnlPurchaseExup.Igst18;
                objPit.F_IGSTAM28 = pnlPurchaseExup.TaxVal28;
                objPit.F_IGST28 = pnlPurchaseExup.Igst28;
                objPit.F_REMARK = pnlPurchaseExup.Remark;
                objPit.F_TQTY = pnlPurchaseExup.Qantity;
                objPit.F_HSN = pnlPurchaseExup.HSN;
            }
        }
        /// <summary>
        /// Identifies the ledger rows to remove by the captured original date, party, entry type
        /// and bill number, along with the invoice ID and the plain-purchase reference. F_COMP uses
        /// the current F_STTYPE.
        /// </summary>
        private void fatDelete()
        {
            objFat.F_DATE = REC_DT_MOD;
            objFat.V_NO = V_NO_MOD;
            objFat.ENTRY = ENTRY_MOD;
            objFat.F_COMP = F_STTYPE;
            objFat.F_BDATE = INV_DT_MOD;
            objFat.F_BILLNO = BILL_NO_MOD;
            objFat.F_CONTROL = objPit.ID;
            objFat.REF_NO = AppClass.clsFatStaticMember.REF_NO_PLAIN_PURCHASE;
            objFat.DeleteFat_PlainPurchase();
        }      
        /// <summary>
        /// Posts the invoice to the ledger. Shared fields are set once, then each row overwrites
        /// A_CODE, PARTICULAR, DBT_CDT and AMOUNT before SaveFAT. A credit purchase gets one
        /// positive credit row for the party. Purchase and tax rows are debits stored as negative
        /// amounts, and rounding adds a last row.
        /// </summary>
        private void fatSave() 
        {
            objFat.F_DATE = dtRecDate.Value.Date;
            objFat.V_NO = objAms.ID;
            // Credit purchase ('R') posts the party's credit row. A cash purchase writes no party
            // row.
            if (cmbInvType.SelectedValue.ToString() == "R")
            {
                objFat.ENTRY = AppClass.clsFatStaticMember.CREDIT_PURCHASE;
            }
            else
            {
                objFat.ENTRY = AppClass.clsFatStaticMember.CASH_PURCHASE;
            }
            objFat.F_COMP = F_STTYPE;
            objFat.F_BDATE = dtInvDate.Value.Date;
            objFat.F_BILLNO = txtInvNo.Text;
            objFat.F_CONTROL = objPit.ID;
            objFat.REF_NO = AppClass.clsFatStaticMember.REF_NO_PLAIN_PURCHASE; 
            objFat.A_CODE = objAms.ID;
            if (cmbInvType.SelectedValue.ToString() == "R")
            {
                objFat.PARTICULAR = "By Credit Purchase Bill No. " + txtInvNo.Text + " of " + txtPartyName.Text;
                objFat.DBT_CDT = 'C';
                if (!this.IsIgst)
                {
                    objFat.AMOUNT = pnlPurchaseLocal.GrandTotal;
                }
                else
                {
                    objFat.AMOUNT = pnlPurchaseExup.GrandTotal;
                }
                // A zero or negative grand total skips the party row while the debit rows below
                // are still written.
                if (objFat.AMOUNT > 0)
                {
                    objFat.SaveFAT();
                }
            }

            if (!this.IsIgst)
            {
                // Exempt purchases post to the 0% purchase account only when non-zero; for
                // example, 500 writes a debit row of -500.
                if (this.pnlPurchaseLocal.ExemputedPurchase != 0)
                {
                    objFat.A_CODE = EntryStaticMember.clsAmsStaticMember.GST_0_Percent_PURCHASE_Ac;
                    objFat.PARTICULAR = "To Credit Purchase Bill No. " + txtInvNo.Text + " of " + txtPartyName.Text;
                    objFat.DBT_CDT = 'D';
                    objFat.AMOUNT = -this.pnlPurchaseLocal.ExemputedPurchase;
                    objFat.SaveFAT();
                }
            }
            else {
                if (this.pnlPurchaseExup.ExemputedPurchase != 0)
                {
                    objFat.A_CODE = EntryStaticMember.clsAmsStaticMember.GST_0_Percent_PURCHASE_Ac;
                    objFat.PARTICULAR = "To Credit Purchase Bill No. " + txtInvNo.Text + " of " + txtPartyName.Text;
                    objFat.DBT_CDT = 'D';
                    objFat.AMOUNT = -this.pnlPurchaseExup.ExemputedPurchase;
                    objFat.SaveFAT();
                }
            }


            if (!this.IsIgst)
            {
                // Each rate writes three rows: taxable value, CGST and SGST. For example, TaxVal5
                // = 1000 with Cgst2 = 25 and Sgst2 = 25 writes -1000, -25 and -25 as debits. The
                // whole rate is skipped when its taxable value is 0, even if the tax fields are
                // not.
                if (this.pnlPurchaseLocal.TaxVal5 != 0)
                {
                    objFat.A_CODE = EntryStaticMember.clsAmsStaticMember.CGST_SGST_5Percent_PURCHASE__Ac;
                    objFat.PARTICULAR = "To Credit Purchase Bill No. " + txtInvNo.Text + " of " + txtPartyName.Text;
                    objFat.DBT_CDT = 'D';
                    objFat.AMOUNT = -this.pnlPurchaseLocal.TaxVal5;
                    objFat.SaveFAT();
                    objFat.A_CODE = EntryStaticMember.clsAmsStaticMember.CGST_2Point5Percent_5Percent_Ac;
                    objFat.PARTICULAR = "To Credit Purchase Bill No. " + txtInvNo.Text + " of " + txtPartyName.Text;
                    objFat.DBT_CDT = 'D';
                    objFat.AMOUNT = -this.pnlPurchaseLocal.Cgst2;
                    objFat.SaveFAT();
                    objFat.A_CODE = EntryStaticMember.clsAmsStaticMember.SGST_2Point5Percent_5Percent_Ac;
                    objFat.PARTICULAR = "To Credit Purchase Bill No. " + txtInvNo.Text + " of " + txtPartyName.Text;
                    objFat.DBT_CDT = 'D';
                    objFat.AMOUNT = -this.pnlPurchaseLocal.Sgst2;
                    objFat.SaveFAT();
                }
                if (this.pnlPurchaseLocal.TaxVal12 != 0)
                {
                    objFat.A_CODE = EntryStaticMember.clsAmsStaticMember.CGST_SGST_12Percent_PURCHASE_Ac;
                    objFat.PARTICULAR = "To Credit Purchase Bill No. " + txtInvNo.Text + " of " + txtPartyName.Text;
                    objFat.DBT_CDT = 'D';
                    objFat.AMOUNT = -this.pnlPurchaseLocal.TaxVal12;
                    objFat.SaveFAT();
                    objFat.A_CODE = EntryStaticMember.clsAmsStaticMember.CGST_6Percent_12Percent_Ac;
                    objFat.PARTICULAR = "To Credit Purchase Bill No. " + txtInvNo.Text + " of " + txtPartyName.Text;
                    objFat.DBT_CDT = 'D';
                    objFat.AMOUNT = -this.pnlPurchaseLocal.Cgst6;
                    objFat.SaveFAT();
                    objFat.A_CODE = EntryStaticMember.clsAmsStaticMember.SGST_6Percent_12Percent_Ac;
                    objFat.PARTICULAR = "To Credit Purchase Bill No. " + txtInvNo.Text + " of " + txtPartyName.Text;
                    objFat.DBT_CDT = 'D';
                    objFat.AMOUNT = -this.pnlPurchaseLocal.Sgst6;
                    objFat.SaveFAT();
                }
                if (this.pnlPurchaseLocal.TaxVal18 != 0)
                {
                    objFat.A_CODE = EntryStaticMember.clsAmsStaticMember.CGST_SGST_18Percent_PURCHASE_Ac;
                    objFat.PARTICULAR = "To Credit Purchase Bill No. " + txtInvNo.Text + " of " + txtPartyName.Text;
                    objFat.DBT_CDT = 'D';
                    objFat.AMOUNT = -this.pnlPurchaseLocal.TaxVal18;
                    objFat.SaveFAT();
                    objFat.A_CODE = EntryStaticMember.clsAmsStaticMember.CGST_9Percent_18Percent_Ac;
                    objFat.PARTICULAR = "To Credit Purchase Bill No. " + txtInvNo.Text + " of " + txtPartyName.Text;
                    objFat.DBT_CDT = 'D';
                    objFat.AMOUNT = -this.pnlPurchaseLocal.Cgst9;
                    objFat.SaveFAT();
                    objFat.A_CODE = EntryStaticMember.clsAmsStaticMember.SGST_9Percent_18Percent_Ac;
                    objFat.PARTICULAR = "To Credit Purchase Bill No. " + txtInvNo.Text + " of " + txtPartyName.Text;
                    objFat.DBT_CDT = 'D';
                    objFat.AMOUNT = -this.pnlPurchaseLocal.Sgst9;
                    objFat.SaveFAT();
                }
                if (this.pnlPurchaseLocal.TaxVal28 != 0)
                {
                    objFat.A_CODE = EntryStaticMember.clsAmsStaticMember.CGST_SGST_28Percent_PURCHASE_Ac;
                    objFat.PARTICULAR = "To Credit Purchase Bill No. " + txtInvNo.Text + " of " + txtPartyName.Text;
                    objFat.DBT_CDT = 'D';
                    objFat.AMOUNT = -this.pnlPurchaseLocal.TaxVal28;
                    objFat.SaveFAT();
                    objFat.A_CODE = EntryStaticMember.clsAmsStaticMember.CGST_14Percent_28Percent_Ac;
                    objFat.PARTICULAR = "To Credit Purchase Bill No. " + txtInvNo.Text + " of " + txtPartyName.Text;
                    objFat.DBT_CDT = 'D';
                    objFat.AMOUNT = -this.pnlPurchaseLocal.Cgst14;
                    objFat.SaveFAT();
                    objFat.A_CODE = EntryStaticMember.clsAmsStaticMember.SGST_14Percent_28Percent_Ac;
                    objFat.PARTICULAR = "To Credit Purchase Bill No. " + txtInvNo.Text + " of " + txtPartyName.Text;
                    objFat.DBT_CDT = 'D';
                    objFat.AMOUNT = -this.pnlPurchaseLocal.Sgst14;
                    objFat.SaveFAT();
                }
            }
            else
            {
                // Inter-state rates write two rows each, taxable value and IGST; TaxVal18 = 1000
                // with Igst18 = 180 writes -1000 and -180.
                if (this.pnlPurchaseExup.TaxVal5 != 0)
                {
                    objFat.A_CODE = EntryStaticMember.clsAmsStaticMember.IGST_5Percent_PURCHASE__Ac;
                    objFat.PARTICULAR = "To Credit Purchase Bill No. " + txtInvNo.Text + " of " + txtPartyName.Text;
                    objFat.DBT_CDT = 'D';
                    objFat.AMOUNT = -this.pnlPurchaseExup.TaxVal5;
                    objFat.SaveFAT();
                    objFat.A_CODE = EntryStaticMember.clsAmsStaticMember.IGST_5Percent__Ac;
                    objFat.PARTICULAR = "To Credit Purchase Bill No. " + txtInvNo.Text + " of " + txtPartyName.Text;
                    objFat.DBT_CDT = 'D';
                    objFat.AMOUNT = -this.pnlPurchaseExup.Igst5;
                    objFat.SaveFAT();
                }
                if (this.pnlPurchaseExup.TaxVal12 != 0)
                {
                    objFat.A_CODE = EntryStaticMember.clsAmsStaticMember.IGST_12Percent_PURCHASE_Ac;
                    objFat.PARTICULAR = "To Credit Purchase Bill No. " + txtInvNo.Text + " of " + txtPartyName.Text;
                    objFat.DBT_CDT = 'D';
                    objFat.AMOUNT = -this.pnlPurchaseExup.TaxVal12;
                    objFat.SaveFAT();
                    objFat.A_CODE = EntryStaticMember.clsAmsStaticMember.IGST_12Percent_Ac;
                    objFat.PARTICULAR = "To Credit Purchase Bill No. " + txtInvNo.Text + " of " + txtPartyName.Text;
                    objFat.DBT_CDT = 'D';
                    objFat.AMOUNT = -this.pnlPurchaseExup.Igst12;
                    objFat.SaveFAT();
                }
                if (this.pnlPurchaseExup.TaxVal18 != 0)
                {
                    objFat.A_CODE = EntryStaticMember.clsAmsStaticMember.IGST_18Percent_PURCHASE_Ac;
                    objFat.PARTICULAR = "To Credit Purchase Bill No. " + txtInvNo.Text + " of " + txtPartyName.Text;
                    objFat.DBT_CDT = 'D';
                    objFat.AMOUNT = -this.pnlPurchaseExup.TaxVal18;
                    objFat.SaveFAT();
                    objFat.A_CODE = EntryStaticMember.clsAmsStaticMember.IGST_18Percent_Ac;
                    objFat.PARTICULAR = "To Credit Purchase Bill No. " + txtInvNo.Text + " of " + txtPartyName.Text;
                    objFat.DBT_CDT = 'D';
                    objFat.AMOUNT = -this.pnlPurchaseExup.Igst18;
                    objFat.SaveFAT();
                }
                if (this.pnlPurchaseExup.TaxVal28 != 0)
                {
                    objFat.A_CODE = EntryStaticMember.clsAmsStaticMember.IGST_28Percent_PURCHASE_Ac;
                    objFat.PARTICULAR = "To Credit Purchase Bill No. " + txtInvNo.Text + " of " + txtPartyName.Text;
                    objFat.DBT_CDT = 'D';
                    objFat.AMOUNT = -this.pnlPurchaseExup.TaxVal28;
                    objFat.SaveFAT();
                    objFat.A_CODE = EntryStaticMember.clsAmsStaticMember.IGST_28Percent_Ac;
                    objFat.PARTICULAR = "To Credit Purchase Bill No. " + txtInvNo.Text + " of " + txtPartyName.Text;
                    objFat.DBT_CDT = 'D';
                    objFat.AMOUNT = -this.pnlPurchaseExup.Igst28;
                    objFat.SaveFAT();
                }
            }
            decimal Rounding = 0;
            if (!IsIgst)
            {
                Rounding = Convert.ToDecimal(pnlPurchaseLocal.Adjest);
            }
            else
            {
                Rounding = Convert.ToDecimal(pnlPurchaseExup.Adjest);
            }
            // A positive adjustment becomes a debit and a negative one a credit, and the amount is
            // stored negated. An adjustment of 0.40 writes 'D' with -0.40, while -0.30 writes 'C'
            // with 0.30.
            if (Rounding != 0)
            {
                if (cmbInvType.SelectedValue.ToString() == "R")
                {
                    objFat.PARTICULAR = "By Rounding Off Bill No. " + txtInvNo.Text;
                }
                else {
                    objFat.PARTICULAR = "To Rounding Off Bill No. " + txtInvNo.Text;
                }
                objFat.A_CODE = EntryStaticMember.clsAmsStaticMember.Rounding_Off_Ac;
                // Called after A_CODE points at the rounding account and before DBT_CDT and AMOUNT
                // are set for this row.
                objFat.getIdFromFatPurchaseBased();
                if (Rounding > 0)
                {
                    objFat.DBT_CDT = 'D';
                }
                else {
                    objFat.DBT_CDT = 'C';
                }
                objFat.AMOUNT = -Rounding;
                objFat.SaveFAT();
            }
        }

        /// <summary>
        /// "?" starts the invoice lookup when focus leaves the box. The event is never cancelled,
        /// so focus moves on whatever was typed.
        /// </summary>
        private void txtInvNo_Validating(object sender, CancelEventArgs e)
        {            
            if (!string.IsNullOrEmpty(txtInvNo.Text))
            {                
                if(txtInvNo.Text =="?")
                {
                    fillGridQustionMark();
                }
            }
        }

        /// <summary>
        /// Tab takes the current row's hidden ID and opens the modify panel with Correct focused.
        /// Escape hides the grid, unlocks the header and returns to the invoice number.
        /// </summary>
        private void gridMain_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                objPit.ID = Convert.ToInt32(gridMain.CurrentRow.Cells["ID"].Value);               
                ucModifyPnl.BringToFront();
                ucModifyPnl.Show();
                ucModifyPnl.BtnCorrect.Focus();   
            }
            else if (e.KeyCode == Keys.Escape)
            {
                this.gridMain.Hide();
                pnlHead2.Enabled = true;
                this.txtInvNo.Focus();
            }
            
        }

        /// <summary>
        /// A double-click does the same as Tab.
        /// </summary>
        private void gridMain_MouseDoubleClick(object sender, MouseEventArgs e)
        {
                objPit.ID = Convert.ToInt32(gridMain.CurrentRow.Cells["ID"].Value);
                ucModifyPnl.BringToFront();
                ucModifyPnl.Show();
                ucModifyPnl.BtnCorrect.Focus(); 
        }

        private void fmInwardServices_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so the form sees these Ctrl shortcuts before the focused control
            // and routes them to the save-panel handlers.
            if (e.Control && e.KeyCode == AppClass.clsShortKeys.SaveKey)
            {
                BtnSave_Click(sender, e);
            }
            else if (e.Control && e.KeyCode == AppClass.clsShortKeys.RestKey)
            {
                BtnRefresh_Click(sender, e);
            }
            else if (e.Control && e.KeyCode == AppClass.clsShortKeys.CloseKey)
            {
                BtnClose_Click(sender, e);
            }
        }

        private void cmbInvType_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape on any of these header fields closes the whole form.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        private void txtInvNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        private void dtInvDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        private void dtRecDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        private void txtPartyName_Leave(object sender, EventArgs e)
        {
            // Leaving the box while matches are listed moves focus into the list so a party gets
            // picked.
            if(pnlPartyList.Visible)
            {
                pnlPartyList.Focus();
            }
        }
    }
}
