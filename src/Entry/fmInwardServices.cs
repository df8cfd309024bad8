/*
 * Records inward service and other purchase invoices for a firm and posts the matching ledger
 * rows. The user first picks a firm when more than one exists, then local or the other state mode,
 * which sets F_EXUP and IsIgst; after that the header fields are filled in. Choosing an account
 * either opens an existing invoice through the modify panel or shows an amount panel for new
 * entry. Saving writes the invoice through objPit and then the ledger rows through the single
 * reused objFat. Local mode posts CGST and SGST rows and the other mode posts IGST rows. The
 * IsSave and IsIgst flags, shared across all handlers, decide which path every method takes.
 */
namespace GstBilling.Entry
{
    using AppClass;
    using CustomBindControl;
    using CustomControl;
    using DbClass;
    using GridClass;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Windows.Forms;
    using UserCustomControl;

    public partial class fmInwardServices : Form
    {
        /// <summary>
        /// Firm id, taken from the single-company lookup or from the firm picker; it is sent with
        /// every invoice lookup, list query and save.
        /// </summary>
        private int BNAME_ID;
        private IContainer components;
        /// <summary>
        /// Starts as 'U'; the local button sets 'U' and the Exup button sets 'E'. It is stored on
        /// the invoice and also used to filter the duplicate lookup and the "?" list.
        /// </summary>
        private char F_EXUP = 'U';
        /// <summary>
        /// Blank until a firm is chosen; copied to the invoice's F_STTYPE and to the ledger's
        /// F_COMP.
        /// </summary>
        private char F_STTYPE = ' ';
        /// <summary>
        /// Chooses which amount panel every method reads and fills: pnlPurchaseExup when true,
        /// pnlPurchaseLocal when false. Only the Exup button sets it to true.
        /// </summary>
        private bool IsIgst;
        /// <summary>
        /// True for a new invoice and false once Correct has loaded an existing one. It decides
        /// between SavePIT and ModifyPIT and whether old ledger rows are deleted before posting.
        /// </summary>
        private bool IsSave = true;
        /// <summary>
        /// Account picked in txtAccount; its ID is saved as F_ACOF and receives the debit row for
        /// the purchase value.
        /// </summary>
        private GstBilling.DbClass.AMS objAccount;
        /// <summary>
        /// Party picked in txtPartyName; its ID is saved as AMS_ID and FAT V_NO, and for credit
        /// invoices it also receives the credit row.
        /// </summary>
        private GstBilling.DbClass.AMS objAms;
        /// <summary>
        /// One ledger object is reused for every row posted. Each posting overwrites A_CODE,
        /// PARTICULAR, DBT_CDT and AMOUNT, while date, voucher, bill and control fields keep the
        /// values set at the start of fatMemberValSet.
        /// </summary>
        private GstBilling.DbClass.FAT objFat;
        /// <summary>
        /// Invoice being entered or edited. Its ID comes from validateInvnoNo's lookup or from the
        /// row chosen in gridMain.
        /// </summary>
        private GstBilling.DbClass.PIT objPit;
        private AlfaCharTxtBox txtAccount;
        private AlfaCharTxtBox txtInvNo;
        private AlfaCharTxtBox txtPartyName;

        /// <summary>
        /// Builds the overlay panels and starts the first step. With several firms the firm picker
        /// comes first; otherwise the local/other choice opens at once. The entry header, grid and
        /// save panel stay hidden until that choice is made.
        /// </summary>
        public fmInwardServices()
        {
            this.InitializeComponent();
            this.gridMain.Hide();
            this.pnlHead2.Hide();
            this.ucSavePanel11.Hide();
            this.ucHeader = new GstBilling.UserCustomControl.ucFormHeaderPanel();
            base.Controls.Add(this.ucHeader);
            this.ucHeader.LblTitle.Text = "Inward Services/Others";
            this.pnlStateSelction = new GstBilling.UserCustomControl.ucInteraVsInterState();
            // Centres the panel on the form. The border style is None, so Width equals the 1016
            // client width; a 400-wide panel would get x = (1016 - 400) / 2 = 308.
            this.pnlStateSelction.Location = new System.Drawing.Point((base.Width - this.pnlStateSelction.Width) / 2, (base.Height - this.pnlStateSelction.Height) / 2);
            base.Controls.Add(this.pnlStateSelction);
            this.pnlStateSelction.Hide();
            this.pnlStateSelction.BtnLocal.Click += new EventHandler(this.BtnLocal_Click);
            this.pnlStateSelction.BtnExup.Click += new EventHandler(this.BtnExup_Click);
            this.pnlStateSelction.BtnLocal.KeyDown += new KeyEventHandler(this.BtnLocal_KeyDown);
            this.pnlStateSelction.BtnExup.KeyDown += new KeyEventHandler(this.BtnExup_KeyDown);
            this.pnlPartyList = new GstBilling.UserCustomControl.ucPartyListSimple();
            // txtPartyName.Location is relative to pnlHead2, while the list is added to the form
            // itself. So (146, 38) + 60 puts the list at (146, 98), just under the textbox, which
            // spans form y 73 to 99 because pnlHead2 sits at y 35.
            this.pnlPartyList.Location = new System.Drawing.Point(this.txtPartyName.Location.X, this.txtPartyName.Location.Y + 60);
            base.Controls.Add(this.pnlPartyList);
            // The list is told which textbox it serves through ctr.
            this.pnlPartyList.ctr = this.txtPartyName;
            this.pnlPartyList.Hide();
            this.pnlPartyList.onItemSelect += new EventHandler(this.pnlPartyList_onItemSelect);
            this.pnlAccountList = new GstBilling.UserCustomControl.ucPartyListSimple();
            // Same offset as the party list: the account box at pnlHead2 (146, 69) places the list
            // at form (146, 129).
            this.pnlAccountList.Location = new System.Drawing.Point(this.txtAccount.Location.X, this.txtAccount.Location.Y + 60);
            base.Controls.Add(this.pnlAccountList);
            this.pnlAccountList.ctr = this.txtAccount;
            this.pnlAccountList.Hide();
            this.pnlAccountList.onItemSelect += new EventHandler(this.pnlAccountList_onItemSelect);
            this.ucGstinFill = new GstBilling.UserCustomControl.ucSaleGstinFill();
            this.ucGstinFill.Location = new System.Drawing.Point((base.Width - this.ucGstinFill.Width) / 2, (base.Height - this.ucGstinFill.Height) / 2);
            base.Controls.Add(this.ucGstinFill);
            this.ucGstinFill.Hide();
            // Hiding this panel resumes the account step in ucGstinFill_VisibleChanged.
            this.ucGstinFill.VisibleChanged += new EventHandler(this.ucGstinFill_VisibleChanged);
            this.ucModifyPnl = new GstBilling.UserCustomControl.ucPurchaseInvAlreadyExitsPnl();
            this.ucModifyPnl.Location = new System.Drawing.Point((base.Width - this.ucModifyPnl.Width) / 2, (base.Height - this.ucModifyPnl.Height) / 2);
            base.Controls.Add(this.ucModifyPnl);
            this.ucModifyPnl.Hide();
            this.ucModifyPnl.BtnCorrect.Click += new EventHandler(this.BtnCorrect_Click);
            this.ucModifyPnl.BtnDelete.Click += new EventHandler(this.BtnDelete_Click);
            this.ucModifyPnl.BtnClose.Click += new EventHandler(this.ucModifyBtnClose_Click);
            // More than one firm row shows the picker, and its VisibleChanged handler continues
            // once it hides. One row, or none, takes the single-company firm id and type directly
            // and shows the state choice.
            if (clsStaticMember.dtFirmMain.Rows.Count > 1)
            {
                this.ucFirmList = new GstBilling.UserCustomControl.ucFirmSelectSingle();
                this.ucFirmList.Location = new System.Drawing.Point((base.Width - this.ucFirmList.Width) / 2, (base.Height - this.ucFirmList.Height) / 2);
                base.Controls.Add(this.ucFirmList);
                this.ucFirmList.Show();
                this.ucFirmList.BringToFront();
                // The handler is attached after Show, so it reacts only when the picker is later
                // hidden.
                this.ucFirmList.VisibleChanged += new EventHandler(this.ucFirmList_VisibleChanged);
            }
            else
            {
                this.BNAME_ID = clsStaticMember.getFirmIdSingleCompany();
                this.F_STTYPE = clsStaticMember.getFirmSttype(this.BNAME_ID);
                this.pnlStateSelction.Show();
                this.pnlStateSelction.BringToFront();
            }
            this.ucSavePanel11.BtnClose.Click += new EventHandler(this.BtnClose_Click);
            this.ucSavePanel11.BtnSave.Click += new EventHandler(this.BtnSave_Click);
            this.ucSavePanel11.BtnRefresh.Click += new EventHandler(this.BtnRefresh_Click);
        }

        /// <summary>
        /// Loads the invoice whose ID is already in objPit into the form for editing, then removes
        /// the prompt.
        /// </summary>
        private void BtnCorrect_Click(object sender, EventArgs e)
        {
            this.fillGridModifyMain();
            this.ucModifyPnl.Hide();
        }

        /// <summary>
        /// objPit.ID was set either by the duplicate lookup in validateInvnoNo or by the grid row
        /// chosen.
        /// </summary>
        private void BtnDelete_Click(object sender, EventArgs e)
        {
            this.deleteInvoice(this.objPit.ID);
        }

        /// <summary>
        /// Other mode: inter-state posting through pnlPurchaseExup with IGST rows. It then reveals
        /// the header and starts entry at the invoice type.
        /// </summary>
        private void BtnExup_Click(object sender, EventArgs e)
        {
            this.F_EXUP = 'E';
            this.IsIgst = true;
            this.pnlStateSelction.Hide();
            this.pnlHead2.Show();
            this.cmbInvType.Focus();
        }

        /// <summary>
        /// Escape on either mode button closes the whole form, because no entry has begun yet.
        /// </summary>
        private void BtnExup_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                base.Close();
            }
        }

        /// <summary>
        /// Local mode: pnlPurchaseLocal with CGST and SGST rows.
        /// </summary>
        private void BtnLocal_Click(object sender, EventArgs e)
        {
            this.F_EXUP = 'U';
            this.IsIgst = false;
            this.pnlStateSelction.Hide();
            this.pnlHead2.Show();
            this.cmbInvType.Focus();
        }

        private void BtnLocal_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                base.Close();
            }
        }

        private void BtnRefresh_Click(object sender, EventArgs e)
        {
            this.clearTxt();
        }

        /// <summary>
        /// The order matters. deleteFat reads the invoice values as they were loaded, such as
        /// AMS_ID, F_RECDT and F_CACR, so it must run before pitMemberValSet overwrites them with
        /// the edited form values. fatMemberValSet then reads objPit.ID after the save or modify
        /// call. clearTxt finally resets everything for the next invoice.
        /// </summary>
        private void BtnSave_Click(object sender, EventArgs e)
        {
            // When modifying, the old ledger rows for this invoice are removed so that
            // fatMemberValSet can post fresh ones.
            if (!this.IsSave)
            {
                this.deleteFat();
            }
            this.pitMemberValSet();
            if (this.IsSave)
            {
                this.objPit.SavePIT();
            }
            else
            {
                this.objPit.ModifyPIT();
            }
            this.fatMemberValSet();
            this.clearTxt();
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Returns the form to a blank new entry. It re-enables the controls, sets IsSave back to
        /// true, creates fresh DB objects so no ID carries over, resets all three dates to the
        /// current date, and hides the grid, the modify prompt and the save panel.
        /// </summary>
        private void clearTxt()
        {
            GuiExtensionMethods.Enable(this, true);
            this.ucModifyPnl.Hide();
            this.gridMain.Hide();
            this.pnlHead2.Enabled = true;
            this.IsSave = true;
            this.txtInvNo.Clear();
            this.txtPartyName.Clear();
            this.txtAccount.Clear();
            this.objAccount = new GstBilling.DbClass.AMS();
            this.objAms = new GstBilling.DbClass.AMS();
            this.objPit = new GstBilling.DbClass.PIT();
            // A fresh PIT has no bill type, so it is set again here in the same way as in Load.
            this.objPit.F_BILLTYPE = new char?(clsPitEntryMember.F_BILLTYPE_INWARD_SERVICES);
            this.objFat = new GstBilling.DbClass.FAT();
            this.lblGstin.Text = "....";
            this.gridMain.DataSource = null;
            // Only the panel of the current mode is hidden. A panel is null until showLocalExupPnl
            // first creates it, hence the null checks.
            if (this.IsIgst)
            {
                if (this.pnlPurchaseExup != null)
                {
                    this.pnlPurchaseExup.Hide();
                }
            }
            else if (this.pnlPurchaseLocal != null)
            {
                this.pnlPurchaseLocal.Hide();
            }
            clsDate.setCurrentMasked(this.dtInvDate);
            clsDate.setCurrentMasked(this.dtRecDate);
            clsDate.setCurrentMasked(this.dtDueDate);
            this.ucSavePanel11.Hide();
            GuiExtensionMethods.Enable(this.pnlHead2, true);
            this.cmbInvType.Focus();
        }

        private void cmbInvType_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                base.Close();
            }
        }

        /// <summary>
        /// Removes the ledger rows of the loaded invoice, found by receipt date, party, firm type,
        /// entry kind, GID and the invoice ID as F_CONTROL.
        /// </summary>
        private void deleteFat()
        {
            this.objFat.F_DATE = new DateTime?(this.objPit.F_RECDT.Date);
            this.objFat.V_NO = new int?(this.objPit.AMS_ID);
            this.objFat.F_COMP = new char?(this.objPit.F_STTYPE);
            // A lifted comparison: a null F_CACR compares false, so null, like any value other
            // than 'R', selects INWARD_CASH.
            if ((this.objPit.F_CACR == 'R') && this.objPit.F_CACR.HasValue)
            {
                this.objFat.ENTRY = clsFatStaticMember.INWARD_CREDIT;
            }
            else
            {
                this.objFat.ENTRY = clsFatStaticMember.INWARD_CASH;
            }
            this.objFat.M_ID = this.objPit.M_ID;
            this.objFat.GID = clsFatStaticMember.GID_INWARD_SERVICES;
            this.objFat.F_CONTROL = new int?(this.objPit.ID);
            this.objFat.deleteFatInwardServices();
        }

        /// <summary>
        /// Reloads the invoice by ID. An invoice with any paid amount cannot be deleted; otherwise,
        /// after confirmation, its purchase ledger rows are deleted before the invoice itself and
        /// the form is cleared.
        /// </summary>
        private void deleteInvoice(int PIT_ID)
        {
            this.objPit.ID = PIT_ID;
            this.objPit.GetPITDetailByID();
            if (this.objPit.F_PDAMT != 0M)
            {
                MessageBox.Show("Payment Transaction Exists,Unable To Delete.", "Inward Services", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else if (MessageBox.Show("Are You Sure Want To Delete?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                this.objFat.M_ID = this.objPit.M_ID;
                this.objFat.F_DATE = new DateTime?(this.objPit.F_RECDT.Date);
                this.objFat.V_NO = new int?(this.objPit.AMS_ID);
                // Here the test is on 'C', so a null or any other value selects INWARD_CREDIT.
                if ((this.objPit.F_CACR == 'C') && this.objPit.F_CACR.HasValue)
                {
                    this.objFat.ENTRY = clsFatStaticMember.INWARD_CASH;
                }
                else
                {
                    this.objFat.ENTRY = clsFatStaticMember.INWARD_CREDIT;
                }
                this.objFat.F_COMP = new char?(this.objPit.F_STTYPE);
                // Bill date and bill number are set because DeleteFat_Purchase receives them,
                // whereas deleteFat sets GID and F_CONTROL instead.
                this.objFat.F_BDATE = new DateTime?(this.objPit.INV_DATE.Date);
                this.objFat.F_BILLNO = this.objPit.INVOICE_NO;
                this.objFat.DeleteFat_Purchase();
                this.objPit.DeletePIT();
                this.clearTxt();
            }
        }

        private void dtInvDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                base.Close();
            }
        }

        private void dtRecDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                base.Close();
            }
        }

        /// <summary>
        /// Posts the ledger rows for the invoice just saved. A credit invoice gets one credit row
        /// for the party at the grand total. The account gets one debit row at the purchase value.
        /// Each non-zero tax slab gets its debit rows, and any non-zero adjustment gets a rounding
        /// row. Debit amounts are stored negative and the party's credit amount positive.
        /// </summary>
        private void fatMemberValSet()
        {
            this.objFat.F_DATE = new DateTime?(this.dtRecDate.Value.Date);
            this.objFat.V_NO = new int?(this.objAms.ID);
            // Comparing the string form of SelectedValue with "R" separates credit from everything
            // else; the cash entry kind covers every other value.
            if (this.cmbInvType.SelectedValue.ToString() == "R")
            {
                this.objFat.ENTRY = clsFatStaticMember.INWARD_CREDIT;
            }
            else
            {
                this.objFat.ENTRY = clsFatStaticMember.INWARD_CASH;
            }
            this.objFat.F_COMP = new char?(this.F_STTYPE);
            this.objFat.F_BDATE = new DateTime?(this.dtInvDate.Value.Date);
            this.objFat.F_BILLNO = this.txtInvNo.Text;
            this.objFat.GID = clsFatStaticMember.GID_INWARD_SERVICES;
            this.objFat.F_CONTROL = new int?(this.objPit.ID);
            this.objFat.A_CODE = new int?(this.objAms.ID);
            // Looks up any existing row for the current A_CODE and fills objFat.ID with it; 0
            // means no row exists. The save-or-modify choice below depends on this.
            this.objFat.getIdFromFatInwardBased();
            if (this.cmbInvType.SelectedValue.ToString() == "R")
            {
                this.objFat.PARTICULAR = "By Credit Purchase Bill No. " + this.txtInvNo.Text + " of " + this.txtPartyName.Text;
                this.objFat.DBT_CDT = new char?('C');
                if (this.IsIgst)
                {
                    this.objFat.AMOUNT = this.pnlPurchaseExup.GrandTotal;
                }
                else
                {
                    this.objFat.AMOUNT = this.pnlPurchaseLocal.GrandTotal;
                }
                if (this.objFat.ID == 0)
                {
                    this.objFat.SaveFAT();
                }
                else
                {
                    this.objFat.ModifyFAT();
                }
            }
            else if (this.objFat.ID != 0)
            {
                this.objFat.DeleteFAT();
            }
            // Narration shared by the account and tax rows; it begins with "To", unlike the party
            // row, which begins with "By".
            string str = "";
            if (this.cmbInvType.SelectedValue.ToString() == "R")
            {
                str = "To Credit Purchase Bill No. " + this.txtInvNo.Text + " of " + this.txtPartyName.Text;
            }
            else
            {
                str = "To Cash Purchase Bill No. " + this.txtInvNo.Text + " of " + this.txtPartyName.Text;
            }
            decimal num = 0M;
            if (this.IsIgst)
            {
                // The purchase value is the exempt amount plus the four taxable values. For
                // example 200 + 1000 + 0 + 500 + 0 = 1700 posts as a debit of -1700 to the
                // account.
                num = ((((this.pnlPurchaseExup.ExemputedPurchase + this.pnlPurchaseExup.TaxVal5) + this.pnlPurchaseExup.TaxVal12) + this.pnlPurchaseExup.TaxVal18) + this.pnlPurchaseExup.TaxVal28);
                if (num != 0M)
                {
                    this.objFat.A_CODE = new int?(this.objAccount.ID);
                    this.objFat.getIdFromFatInwardBased();
                    this.objFat.PARTICULAR = str;
                    this.objFat.DBT_CDT = new char?('D');
                    this.objFat.AMOUNT = -num;
                    if (this.objFat.ID == 0)
                    {
                        this.objFat.SaveFAT();
                    }
                    else
                    {
                        this.objFat.ModifyFAT();
                    }
                }
                else
                {
                    // A zero value posts nothing, and any earlier account row found for this
                    // invoice is deleted.
                    this.objFat.A_CODE = new int?(this.objAccount.ID);
                    this.objFat.getIdFromFatInwardBased();
                    if (this.objFat.ID != 0)
                    {
                        this.objFat.DeleteFAT();
                    }
                }
            }
            else
            {
                num = ((((this.pnlPurchaseLocal.ExemputedPurchase + this.pnlPurchaseLocal.TaxVal5) + this.pnlPurchaseLocal.TaxVal12) + this.pnlPurchaseLocal.TaxVal18) + this.pnlPurchaseLocal.TaxVal28);
                if (num != 0M)
                {
                    this.objFat.A_CODE = new int?(this.objAccount.ID);
                    this.objFat.getIdFromFatInwardBased();
                    this.objFat.PARTICULAR = str;
                    this.objFat.DBT_CDT = new char?('D');
                    this.objFat.AMOUNT = -num;
                    if (this.objFat.ID == 0)
                    {
                        this.objFat.SaveFAT();
                    }
                    else
                    {
                        this.objFat.ModifyFAT();
                    }
                }
                else
                {
                    this.objFat.A_CODE = new int?(this.objAccount.ID);
                    this.objFat.getIdFromFatInwardBased();
                    if (this.objFat.ID != 0)
                    {
                        this.objFat.DeleteFAT();
                    }
                }
            }
            // The tax rows call SaveFAT with no lookup first. On modify, deleteFat has already run
            // before these inserts.
            if (!this.IsIgst)
            {
                if (this.pnlPurchaseLocal.TaxVal5 != 0M)
                {
                    // Each non-zero slab posts two rows, a CGST half and an SGST half. For
                    // example, with TaxVal5 = 1000, Cgst2 = 25 and Sgst2 = 25, two rows of -25
                    // each are posted.
                    this.objFat.A_CODE = new int?(EntryStaticMember.clsAmsStaticMember.CGST_2Point5Percent_5Percent_Ac);
                    this.objFat.PARTICULAR = str;
                    this.objFat.DBT_CDT = new char?('D');
                    this.objFat.AMOUNT = -this.pnlPurchaseLocal.Cgst2;
                    this.objFat.SaveFAT();
                    this.objFat.A_CODE = new int?(EntryStaticMember.clsAmsStaticMember.SGST_2Point5Percent_5Percent_Ac);
                    this.objFat.PARTICULAR = str;
                    this.objFat.DBT_CDT = new char?('D');
                    this.objFat.AMOUNT = -this.pnlPurchaseLocal.Sgst2;
                    this.objFat.SaveFAT();
                }
                if (this.pnlPurchaseLocal.TaxVal12 != 0M)
                {
                    this.objFat.A_CODE = new int?(EntryStaticMember.clsAmsStaticMember.CGST_6Percent_12Percent_Ac);
                    this.objFat.PARTICULAR = str;
                    this.objFat.DBT_CDT = new char?('D');
                    this.objFat.AMOUNT = -this.pnlPurchaseLocal.Cgst6;
                    this.objFat.SaveFAT();
                    this.objFat.A_CODE = new int?(EntryStaticMember.clsAmsStaticMember.SGST_6Percent_12Percent_Ac);
                    this.objFat.PARTICULAR = str;
                    this.objFat.DBT_CDT = new char?('D');
                    this.objFat.AMOUNT = -this.pnlPurchaseLocal.Sgst6;
                    this.objFat.SaveFAT();
                }
                if (this.pnlPurchaseLocal.TaxVal18 != 0M)
                {
                    this.objFat.A_CODE = new int?(EntryStaticMember.clsAmsStaticMember.CGST_9Percent_18Percent_Ac);
                    this.objFat.PARTICULAR = str;
                    this.objFat.DBT_CDT = new char?('D');
                    this.objFat.AMOUNT = -this.pnlPurchaseLocal.Cgst9;
                    this.objFat.SaveFAT();
                    this.objFat.A_CODE = new int?(EntryStaticMember.clsAmsStaticMember.SGST_9Percent_18Percent_Ac);
                    this.objFat.PARTICULAR = str;
                    this.objFat.DBT_CDT = new char?('D');
                    this.objFat.AMOUNT = -this.pnlPurchaseLocal.Sgst9;
                    this.objFat.SaveFAT();
                }
                if (this.pnlPurchaseLocal.TaxVal28 != 0M)
                {
                    this.objFat.A_CODE = new int?(EntryStaticMember.clsAmsStaticMember.CGST_14Percent_28Percent_Ac);
                    this.objFat.PARTICULAR = str;
                    this.objFat.DBT_CDT = new char?('D');
                    this.objFat.AMOUNT = -this.pnlPurchaseLocal.Cgst14;
                    this.objFat.SaveFAT();
                    this.objFat.A_CODE = new int?(EntryStaticMember.clsAmsStaticMember.SGST_14Percent_28Percent_Ac);
                    this.objFat.PARTICULAR = str;
                    this.objFat.DBT_CDT = new char?('D');
                    this.objFat.AMOUNT = -this.pnlPurchaseLocal.Sgst14;
                    this.objFat.SaveFAT();
                }
            }
            else
            {
                // Inter-state slabs post one IGST row each, at the negated tax amount, to the
                // account constant for that slab.
                if (this.pnlPurchaseExup.TaxVal5 != 0M)
                {
                    this.objFat.A_CODE = new int?(EntryStaticMember.clsAmsStaticMember.IGST_5Percent__Ac);
                    this.objFat.PARTICULAR = str;
                    this.objFat.DBT_CDT = new char?('D');
                    this.objFat.AMOUNT = -this.pnlPurchaseExup.Igst5;
                    this.objFat.SaveFAT();
                }
                if (this.pnlPurchaseExup.TaxVal12 != 0M)
                {
                    this.objFat.A_CODE = new int?(EntryStaticMember.clsAmsStaticMember.IGST_12Percent_Ac);
                    this.objFat.PARTICULAR = str;
                    this.objFat.DBT_CDT = new char?('D');
                    this.objFat.AMOUNT = -this.pnlPurchaseExup.Igst12;
                    this.objFat.SaveFAT();
                }
                if (this.pnlPurchaseExup.TaxVal18 != 0M)
                {
                    this.objFat.A_CODE = new int?(EntryStaticMember.clsAmsStaticMember.IGST_18Percent_Ac);
                    this.objFat.PARTICULAR = str;
                    this.objFat.DBT_CDT = new char?('D');
                    this.objFat.AMOUNT = -this.pnlPurchaseExup.Igst18;
                    this.objFat.SaveFAT();
                }
                if (this.pnlPurchaseExup.TaxVal28 != 0M)
                {
                    this.objFat.A_CODE = new int?(EntryStaticMember.clsAmsStaticMember.IGST_28Percent_Ac);
                    this.objFat.PARTICULAR = str;
                    this.objFat.DBT_CDT = new char?('D');
                    this.objFat.AMOUNT = -this.pnlPurchaseExup.Igst28;
                    this.objFat.SaveFAT();
                }
            }
            if (this.IsIgst)
            {
                // Adjest may be stored in a type other than decimal, so it is converted for the
                // sign test.
                decimal num3 = Convert.ToDecimal(this.pnlPurchaseExup.Adjest);
                if (num3 != 0M)
                {
                    if (this.cmbInvType.SelectedValue.ToString() == "R")
                    {
                        this.objFat.PARTICULAR = "By Rounding Off Bill No. " + this.txtInvNo.Text;
                    }
                    else
                    {
                        this.objFat.PARTICULAR = "To Rounding Off Bill No. " + this.txtInvNo.Text;
                    }
                    this.objFat.A_CODE = new int?(EntryStaticMember.clsAmsStaticMember.Rounding_Off_Ac);
                    // A positive adjustment is marked debit and a negative one credit. In both
                    // cases the stored amount is -Adjest; for example, +0.40 gives a 'D' row of
                    // -0.40.
                    if (num3 > 0M)
                    {
                        this.objFat.DBT_CDT = new char?('D');
                    }
                    else
                    {
                        this.objFat.DBT_CDT = new char?('C');
                    }
                    this.objFat.AMOUNT = -this.pnlPurchaseExup.Adjest;
                    this.objFat.SaveFAT();
                }
            }
            else
            {
                decimal num2 = Convert.ToDecimal(this.pnlPurchaseLocal.Adjest);
                if (num2 != 0M)
                {
                    if (this.cmbInvType.SelectedValue.ToString() == "R")
                    {
                        this.objFat.PARTICULAR = "By Rounding Off Bill No. " + this.txtInvNo.Text;
                    }
                    else
                    {
                        this.objFat.PARTICULAR = "To Rounding Off Bill No. " + this.txtInvNo.Text;
                    }
                    this.objFat.A_CODE = new int?(EntryStaticMember.clsAmsStaticMember.Rounding_Off_Ac);
                    if (num2 > 0M)
                    {
                        this.objFat.DBT_CDT = new char?('D');
                    }
                    else
                    {
                        this.objFat.DBT_CDT = new char?('C');
                    }
                    this.objFat.AMOUNT = -this.pnlPurchaseLocal.Adjest;
                    this.objFat.SaveFAT();
                }
            }
        }

        /// <summary>
        /// Switches the form into edit mode for the invoice in objPit.ID. The type combo stays
        /// disabled so cash or credit cannot change while editing. The amount panel must be created
        /// by showLocalExupPnl before fillLocalExupPnl writes into it.
        /// </summary>
        private void fillGridModifyMain()
        {
            // Re-enables the form, which validateInvnoNo disabled while the modify prompt was
            // showing.
            GuiExtensionMethods.Enable(this, true);
            GuiExtensionMethods.Enable(this.cmbInvType, false);
            this.objPit.GetPITDetailByID();
            this.fillPitModify();
            this.IsSave = false;
            this.gridMain.Hide();
            this.showLocalExupPnl();
            this.fillLocalExupPnl();
            this.pnlSaveShow();
            this.pnlHead2.Enabled = true;
            this.txtInvNo.Focus();
        }

        /// <summary>
        /// Shows the existing invoices matching the user, the chosen cash or credit type, the firm
        /// and the mode, after "?" was typed as the invoice number. An empty result changes
        /// nothing. Any exception is shown as a message box with its full text.
        /// </summary>
        private void fillGridQustionMark()
        {
            try
            {
                this.objPit.M_ID = clsStaticMember.M_ID;
                // The cast unboxes, so SelectedValue must hold a char at this point.
                this.objPit.F_CACR = new char?((char)this.cmbInvType.SelectedValue);
                this.objPit.BNAME_ID = this.BNAME_ID;
                this.objPit.F_EXUP = this.F_EXUP;
                DataTable allInvoiceCashOrCredit_InwardServices = this.objPit.getAllInvoiceCashOrCredit_InwardServices();
                if (allInvoiceCashOrCredit_InwardServices.Rows.Count > 0)
                {
                    // The header is locked while the grid has focus; Escape in the grid unlocks it
                    // again.
                    this.pnlHead2.Enabled = false;
                    this.gridMain.ReadOnly = true;
                    this.gridMain.DataSource = allInvoiceCashOrCredit_InwardServices;
                    this.gridMain.Columns["ID"].Visible = false;
                    clsGridDesign.GridDesign_Purchase_FillColumn(this.gridMain, true);
                    this.gridMain.Show();
                    this.gridMain.Focus();
                    // Moves the selection to the first invoice of the party just picked.
                    this.scrollToQuestionGrid(this.gridMain, this.objAms.A_NAME);
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.ToString());
            }
        }

        /// <summary>
        /// Copies the loaded invoice amounts into the panel of the current mode. It is the exact
        /// reverse of the mapping in pitMemberValSet, so a field changed in one place must be
        /// changed in the other as well.
        /// </summary>
        private void fillLocalExupPnl()
        {
            if (!this.IsIgst)
            {
                this.pnlPurchaseLocal.Adjest = this.objPit.INV_ADJ_AM;
                this.pnlPurchaseLocal.GrandTotal = this.objPit.INV_TOT_AM;
                this.pnlPurchaseLocal.ExemputedPurchase = this.objPit.F_TGST0;
                this.pnlPurchaseLocal.TaxVal5 = this.objPit.F_TCSG5;
                this.pnlPurchaseLocal.Sgst2 = this.objPit.F_SGST5;
                this.pnlPurchaseLocal.Cgst2 = this.objPit.F_CGST5;
                this.pnlPurchaseLocal.TaxVal12 = this.objPit.F_TCSG12;
                this.pnlPurchaseLocal.Sgst6 = this.objPit.F_SGST12;
                this.pnlPurchaseLocal.Cgst6 = this.objPit.F_CGST12;
                this.pnlPurchaseLocal.TaxVal18 = this.objPit.F_TCSG18;
                this.pnlPurchaseLocal.Sgst9 = this.objPit.F_SGST18;
                this.pnlPurchaseLocal.Cgst9 = this.objPit.F_CGST18;
                this.pnlPurchaseLocal.TaxVal28 = this.objPit.F_TCSG28;
                this.pnlPurchaseLocal.Sgst14 = this.objPit.F_SGST28;
                this.pnlPurchaseLocal.Cgst14 = this.objPit.F_CGST28;
                this.pnlPurchaseLocal.Remark = this.objPit.F_REMARK;
                this.pnlPurchaseLocal.Qantity = this.objPit.F_TQTY;
                this.pnlPurchaseLocal.HSN = this.objPit.F_HSN;
            }
            else
            {
                this.pnlPurchaseExup.Adjest = this.objPit.INV_ADJ_AM;
                this.pnlPurchaseExup.GrandTotal = this.objPit.INV_TOT_AM;
                this.pnlPurchaseExup.ExemputedPurchase = this.objPit.F_TGST0;
                this.pnlPurchaseExup.TaxVal5 = this.objPit.F_IGSTAM5;
                this.pnlPurchaseExup.Igst5 = this.objPit.F_IGST5;
                this.pnlPurchaseExup.TaxVal12 = this.objPit.F_IGSTAM12;
                this.pnlPurchaseExup.Igst12 = this.objPit.F_IGST12;
                this.pnlPurchaseExup.TaxVal18 = this.objPit.F_IGSTAM18;
                this.pnlPurchaseExup.Igst18 = this.objPit.F_IGST18;
                this.pnlPurchaseExup.TaxVal28 = this.objPit.F_IGSTAM28;
                this.pnlPurchaseExup.Igst28 = this.objPit.F_IGST28;
                this.pnlPurchaseExup.Remark = this.objPit.F_REMARK;
                this.pnlPurchaseExup.Qantity = this.objPit.F_TQTY;
                this.pnlPurchaseExup.HSN = this.objPit.F_HSN;
            }
        }

        /// <summary>
        /// Fills the header from the loaded invoice and looks up the party and account names. The
        /// party is read through AMS_ID and the account through F_ACOF.
        /// </summary>
        private void fillPitModify()
        {
            this.txtInvNo.Text = this.objPit.INVOICE_NO;
            this.dtInvDate.Value = this.objPit.INV_DATE;
            this.dtRecDate.Value = this.objPit.F_RECDT;
            this.objAms.ID = this.objPit.AMS_ID;
            this.objAms.GetAMSDetailByID();
            this.txtPartyName.Text = this.objAms.A_NAME + ", " + this.objAms.A_ADR;
            this.objAccount.ID = Convert.ToInt32(this.objPit.F_ACOF);
            this.objAccount.GetAMSDetailByID();
            this.txtAccount.Text = this.objAccount.A_NAME + ", " + this.objAccount.A_ADR;
            this.lblGstin.Text = this.objAccount.A_GSTIN;
            // The receipt date is written back from the control that was just set from it. The due
            // date is taken from the control, which the invoice data does not set here.
            this.objPit.F_RECDT = this.dtRecDate.Value.Date;
            this.objPit.F_DUEDT = new DateTime?(this.dtDueDate.Value.Date);
        }

        /// <summary>
        /// KeyPreview is on, so these shortcuts reach the form before the focused control does.
        /// Save runs only while the save panel is visible, that is, once amounts are being entered.
        /// </summary>
        private void fmInwardServices_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && (e.KeyCode == AppClass.clsShortKeys.SaveKey))
            {
                if (this.ucSavePanel11.Visible)
                {
                    this.BtnSave_Click(sender, e);
                }
            }
            else if (e.Control && (e.KeyCode == AppClass.clsShortKeys.RestKey))
            {
                this.BtnRefresh_Click(sender, e);
            }
            else if (e.Control && (e.KeyCode == AppClass.clsShortKeys.CloseKey))
            {
                this.BtnClose_Click(sender, e);
            }
        }

        /// <summary>
        /// Runs after the constructor, so the combo and DB objects are ready before any handler
        /// uses them; clearTxt later replaces the objects the same way.
        /// </summary>
        private void fmInwardServices_Load(object sender, EventArgs e)
        {
            clsDate.setCurrentMasked(this.dtInvDate);
            clsDate.setCurrentMasked(this.dtRecDate);
            clsDate.setCurrentMasked(this.dtDueDate);
            new clsBillTypeCombo().fillCombo(this.cmbInvType);
            this.objPit = new GstBilling.DbClass.PIT();
            this.objPit.F_BILLTYPE = new char?(clsPitEntryMember.F_BILLTYPE_INWARD_SERVICES);
            this.objAms = new GstBilling.DbClass.AMS();
            this.objAccount = new GstBilling.DbClass.AMS();
            this.objFat = new GstBilling.DbClass.FAT();
        }

        /// <summary>
        /// In the single-firm case the state choice is already showing, so focus goes to the local
        /// button. With several firms the firm picker has the focus instead.
        /// </summary>
        private void fmInwardServices_Shown(object sender, EventArgs e)
        {
            if (this.pnlStateSelction.Visible)
            {
                this.pnlStateSelction.BtnLocal.Focus();
            }
        }

        /// <summary>
        /// Tab picks the current row's invoice and opens the modify prompt while the grid is
        /// disabled. Escape abandons the list and resets the form.
        /// </summary>
        private void gridMain_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                this.objPit.ID = Convert.ToInt32(this.gridMain.CurrentRow.Cells["ID"].Value);
                GuiExtensionMethods.Enable(this.gridMain, false);
                GuiExtensionMethods.Enable(this.ucModifyPnl, true);
                this.ucModifyPnl.BringToFront();
                this.ucModifyPnl.Show();
                this.ucModifyPnl.BtnCorrect.Focus();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                this.clearTxt();
                this.gridMain.Hide();
                this.pnlHead2.Enabled = true;
                this.txtInvNo.Focus();
            }
        }

        /// <summary>
        /// Works like Tab but leaves the grid enabled. ucModifyBtnClose_Click returns to the grid
        /// whenever it is visible.
        /// </summary>
        private void gridMain_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.objPit.ID = Convert.ToInt32(this.gridMain.CurrentRow.Cells["ID"].Value);
            this.ucModifyPnl.BringToFront();
            this.ucModifyPnl.Show();
            this.ucModifyPnl.BtnCorrect.Focus();
        }

        /// <summary>
        /// Copies the form state into objPit before SavePIT or ModifyPIT. Only the field set of the
        /// current mode is written; the other set keeps whatever objPit already holds, either a
        /// fresh object's defaults or the loaded record's values.
        /// </summary>
        private void pitMemberValSet()
        {
            this.objPit.F_EXUP = this.F_EXUP;
            this.objPit.M_ID = clsStaticMember.M_ID;
            this.objPit.INVOICE_NO = this.txtInvNo.Text;
            this.objPit.INV_DATE = this.dtInvDate.Value.Date;
            this.objPit.AMS_ID = this.objAms.ID;
            this.objPit.BNAME_ID = this.BNAME_ID;
            this.objPit.F_RECDT = this.dtRecDate.Value.Date;
            // Unboxing cast again; the combo value must be a char.
            this.objPit.F_CACR = new char?((char)this.cmbInvType.SelectedValue);
            this.objPit.F_STTYPE = this.F_STTYPE;
            this.objPit.F_ACOF = new int?(this.objAccount.ID);
            if (!this.IsIgst)
            {
                this.objPit.INV_ADJ_AM = this.pnlPurchaseLocal.Adjest;
                this.objPit.INV_TOT_AM = this.pnlPurchaseLocal.GrandTotal;
                this.objPit.F_TGST0 = this.pnlPurchaseLocal.ExemputedPurchase;
                this.objPit.F_TCSG5 = this.pnlPurchaseLocal.TaxVal5;
                this.objPit.F_SGST5 = this.pnlPurchaseLocal.Sgst2;
                this.objPit.F_CGST5 = this.pnlPurchaseLocal.Cgst2;
                this.objPit.F_TCSG12 = this.pnlPurchaseLocal.TaxVal12;
                this.objPit.F_SGST12 = this.pnlPurchaseLocal.Sgst6;
                this.objPit.F_CGST12 = this.pnlPurchaseLocal.Cgst6;
                this.objPit.F_TCSG18 = this.pnlPurchaseLocal.TaxVal18;
                this.objPit.F_SGST18 = this.pnlPurchaseLocal.Sgst9;
                this.objPit.F_CGST18 = this.pnlPurchaseLocal.Cgst9;
                this.objPit.F_TCSG28 = this.pnlPurchaseLocal.TaxVal28;
                this.objPit.F_SGST28 = this.pnlPurchaseLocal.Sgst14;
                this.objPit.F_CGST28 = this.pnlPurchaseLocal.Cgst14;
                this.objPit.F_REMARK = this.pnlPurchaseLocal.Remark;
                this.objPit.F_TQTY = this.pnlPurchaseLocal.Qantity;
                this.objPit.F_HSN = this.pnlPurchaseLocal.HSN;
            }
            else
            {
                this.objPit.INV_ADJ_AM = this.pnlPurchaseExup.Adjest;
                this.objPit.INV_TOT_AM = this.pnlPurchaseExup.GrandTotal;
                this.objPit.F_TGST0 = this.pnlPurchaseExup.ExemputedPurchase;
                this.objPit.F_IGSTAM5 = this.pnlPurchaseExup.TaxVal5;
                this.objPit.F_IGST5 = this.pnlPurchaseExup.Igst5;
                this.objPit.F_IGSTAM12 = this.pnlPurchaseExup.TaxVal12;
                this.objPit.F_IGST12 = this.pnlPurchaseExup.Igst12;
                this.objPit.F_IGSTAM18 = this.pnlPurchaseExup.TaxVal18;
                this.objPit.F_IGST18 = this.pnlPurchaseExup.Igst18;
                this.objPit.F_IGSTAM28 = this.pnlPurchaseExup.TaxVal28;
                this.objPit.F_IGST28 = this.pnlPurchaseExup.Igst28;
                this.objPit.F_REMARK = this.pnlPurchaseExup.Remark;
                this.objPit.F_TQTY = this.pnlPurchaseExup.Qantity;
                this.objPit.F_HSN = this.pnlPurchaseExup.HSN;
            }
        }

        /// <summary>
        /// Loads the chosen account. While the invoice number is "?", nothing further happens. An
        /// account without GSTIN opens the GSTIN panel, whose hiding resumes the flow. Otherwise a
        /// new entry checks for an existing invoice, and an edit goes straight to the amount panel.
        /// </summary>
        private void pnlAccountList_onItemSelect(object sender, EventArgs e)
        {
            this.objAccount.ID = this.pnlAccountList.objAms.ID;
            this.objAccount.GetAMSDetailByID();
            this.txtAccount.Text = this.objAccount.A_NAME + "," + this.objAccount.A_ADR;
            if (this.txtInvNo.Text != "?")
            {
                if (string.IsNullOrEmpty(this.objAccount.A_GSTIN))
                {
                    this.ucGstinFill.objAms.ID = this.objAccount.ID;
                    this.ucGstinFill.BringToFront();
                    this.ucGstinFill.Show();
                }
                else if (this.IsSave)
                {
                    this.validateInvnoNo();
                }
                else
                {
                    this.lblGstin.Text = this.objAccount.A_GSTIN;
                    this.showLocalExupPnl();
                    this.pnlSaveShow();
                }
            }
        }

        /// <summary>
        /// Loads the chosen party. With "?" as the invoice number it lists the existing invoices;
        /// otherwise focus moves on to the account.
        /// </summary>
        private void pnlPartyList_onItemSelect(object sender, EventArgs e)
        {
            this.objAms.ID = this.pnlPartyList.objAms.ID;
            this.objAms.GetAMSDetailByID();
            this.txtPartyName.Text = this.objAms.A_NAME + "," + this.objAms.A_ADR;
            if (string.IsNullOrEmpty(this.txtInvNo.Text))
            {
                this.txtAccount.Focus();
            }
            else if (this.txtInvNo.Text == "?")
            {
                this.fillGridQustionMark();
            }
            else
            {
                this.txtAccount.Focus();
            }
        }

        /// <summary>
        /// Places the save panel 10 px below the amount panel of the current mode. That panel sits
        /// at y = 35 + 102 + 10 = 147, so a 250-high panel puts the save panel at y 407.
        /// </summary>
        private void pnlSaveShow()
        {
            if (this.IsIgst)
            {
                this.ucSavePanel11.Location = new System.Drawing.Point(this.ucSavePanel11.Location.X, this.pnlPurchaseExup.Location.Y + this.pnlPurchaseExup.Height + 10);
            }
            else
            {
                this.ucSavePanel11.Location = new System.Drawing.Point(this.ucSavePanel11.Location.X, this.pnlPurchaseLocal.Location.Y + this.pnlPurchaseLocal.Height + 10);
            }
            this.ucSavePanel11.Show();
        }

        /// <summary>
        /// Finds the first row whose party cell starts with the given name, then selects it,
        /// scrolls to it and makes its invoice cell current. It returns on the first match; with no
        /// match the grid is left unchanged.
        /// </summary>
        private void scrollToQuestionGrid(DataGridView gridQuestion, string txtToScrool)
        {
            foreach (DataGridViewRow row in gridQuestion.Rows)
            {
                if (row.Cells["PARTY NAME/ADDRESS"].Value.ToString().StartsWith(txtToScrool))
                {
                    int index = row.Index;
                    gridQuestion.ClearSelection();
                    gridQuestion.Rows[index].Selected = true;
                    gridQuestion.FirstDisplayedScrollingRowIndex = index;
                    gridQuestion.Focus();
                    gridQuestion.CurrentCell = gridQuestion.Rows[index].Cells["INVOIC-NO"];
                    return;
                }
            }
        }

        /// <summary>
        /// A new amount panel for the current mode is built on every call and replaces the field's
        /// reference. It is centred horizontally and placed 10 px under the header, at y 147.
        /// </summary>
        private void showLocalExupPnl()
        {
            if (this.IsIgst)
            {
                this.pnlPurchaseExup = new GstBilling.UserCustomControl.ucPurchaseInwardInterState();
                this.pnlPurchaseExup.Location = new System.Drawing.Point((base.Width - this.pnlPurchaseExup.Width) / 2, this.pnlHead2.Location.Y + this.pnlHead2.Height + 10);
                base.Controls.Add(this.pnlPurchaseExup);
                GuiExtensionMethods.Enable(this.pnlPurchaseExup, true);
                this.pnlPurchaseExup.Show();
                this.pnlPurchaseExup.BringToFront();
                this.pnlPurchaseExup.Focus();
            }
            else
            {
                this.pnlPurchaseLocal = new GstBilling.UserCustomControl.ucPurchaseInwardIntraState();
                this.pnlPurchaseLocal.Location = new System.Drawing.Point((base.Width - this.pnlPurchaseLocal.Width) / 2, this.pnlHead2.Location.Y + this.pnlHead2.Height + 10);
                base.Controls.Add(this.pnlPurchaseLocal);
                GuiExtensionMethods.Enable(this.pnlPurchaseLocal, true);
                this.pnlPurchaseLocal.Show();
                this.pnlPurchaseLocal.BringToFront();
                this.pnlPurchaseLocal.Focus();
            }
        }

        /// <summary>
        /// Set back to true each time the box is entered, because the Escape path clears it.
        /// </summary>
        private void txtAccount_Enter(object sender, EventArgs e)
        {
            this.txtAccount.IsRequired = true;
        }

        private void txtAccount_KeyDown(object sender, KeyEventArgs e)
        {
            // Down moves focus into the suggestion list so an item can be picked by key.
            if (e.KeyCode == Keys.Down)
            {
                this.pnlAccountList.Focus();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                // The first Escape closes the list; a second one clears the required flag and
                // steps back to the invoice type.
                if (this.pnlAccountList.Visible)
                {
                    this.pnlAccountList.Hide();
                }
                else
                {
                    this.txtAccount.IsRequired = false;
                    this.cmbInvType.Focus();
                }
            }
        }

        /// <summary>
        /// Every non-blank change refills the suggestions across all parties; blank text hides the
        /// list.
        /// </summary>
        private void txtAccount_TextChanged(object sender, EventArgs e)
        {
            if (this.txtAccount.Text.Trim() != "")
            {
                this.pnlAccountList.fillList(this.txtAccount.Text, EntryStaticMember.PARTY_TYPE.ALL_PARTY);
            }
            else
            {
                this.pnlAccountList.Hide();
            }
        }

        /// <summary>
        /// The message is shown without setting e.Cancel. If the list is still open, focus goes
        /// into it so a pick is made.
        /// </summary>
        private void txtAccount_Validating(object sender, CancelEventArgs e)
        {
            if (string.IsNullOrEmpty(this.txtAccount.Text))
            {
                GuiExtensionMethods.ShowMessage(this, "Please Fill Account.");
            }
            else if (this.pnlAccountList.Visible)
            {
                this.pnlAccountList.Focus();
            }
        }

        private void txtInvNo_Enter(object sender, EventArgs e)
        {
            this.txtInvNo.IsRequired = true;
        }

        /// <summary>
        /// Escape here closes the form. The required flag is cleared first, before Close runs.
        /// </summary>
        private void txtInvNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.txtInvNo.IsRequired = false;
                base.Close();
            }
        }

        /// <summary>
        /// "?" is the marker that asks for the list of existing invoices; focus jumps to the party
        /// box so a party can be chosen first.
        /// </summary>
        private void txtInvNo_Validating(object sender, CancelEventArgs e)
        {
            if (string.IsNullOrEmpty(this.txtInvNo.Text))
            {
                GuiExtensionMethods.ShowMessage(this, "Please Fill Invoice No.");
            }
            else if (this.txtInvNo.Text == "?")
            {
                this.txtPartyName.Focus();
            }
        }

        private void txtPartyName_Enter(object sender, EventArgs e)
        {
            this.txtPartyName.IsRequired = true;
        }

        private void txtPartyName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                this.pnlPartyList.Focus();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                if (this.pnlPartyList.Visible)
                {
                    this.pnlPartyList.Hide();
                }
                else
                {
                    this.txtPartyName.IsRequired = false;
                    this.cmbInvType.Focus();
                }
            }
        }

        private void txtPartyName_TextChanged(object sender, EventArgs e)
        {
            if (this.txtPartyName.Text.Trim() != "")
            {
                // The party list is limited to the creditor type, unlike the account list, which
                // shows all parties.
                this.pnlPartyList.fillList(this.txtPartyName.Text, EntryStaticMember.PARTY_TYPE.ALL_CREDTOR);
            }
            else
            {
                this.pnlPartyList.Hide();
            }
        }

        private void txtPartyName_Validating(object sender, CancelEventArgs e)
        {
            if (string.IsNullOrEmpty(this.txtPartyName.Text))
            {
                GuiExtensionMethods.ShowMessage(this, "Please Fill Party Name.");
            }
            else if (this.pnlPartyList.Visible)
            {
                this.pnlPartyList.Focus();
            }
        }

        /// <summary>
        /// Runs when the firm picker hides. It appends the firm name to the title, takes the firm's
        /// type and id, and moves on to the state choice.
        /// </summary>
        private void ucFirmList_VisibleChanged(object sender, EventArgs e)
        {
            if (!this.ucFirmList.Visible)
            {
                this.ucHeader.LblTitle.Text = this.ucHeader.LblTitle.Text + " (" + this.ucFirmList.FIRM_NAME + ")";
                this.F_STTYPE = this.ucFirmList.F_STTYPE;
                this.BNAME_ID = this.ucFirmList.BNAME_ID;
                this.pnlStateSelction.Show();
                this.pnlStateSelction.BringToFront();
                this.pnlStateSelction.BtnLocal.Focus();
            }
        }

        /// <summary>
        /// Runs when the GSTIN panel hides. It reloads the account so a GSTIN just entered appears,
        /// then continues exactly as an account with GSTIN would in pnlAccountList_onItemSelect.
        /// </summary>
        private void ucGstinFill_VisibleChanged(object sender, EventArgs e)
        {
            if (!this.ucGstinFill.Visible)
            {
                this.objAccount.GetAMSDetailByID();
                this.lblGstin.Text = this.objAccount.A_GSTIN;
                if (this.IsSave)
                {
                    this.validateInvnoNo();
                }
                else
                {
                    this.lblGstin.Text = this.objAccount.A_GSTIN;
                    this.showLocalExupPnl();
                    this.pnlSaveShow();
                }
            }
        }

        /// <summary>
        /// Closing the prompt returns to the grid when it was opened from there; otherwise, as
        /// after a duplicate found by validateInvnoNo, the form is reset.
        /// </summary>
        private void ucModifyBtnClose_Click(object sender, EventArgs e)
        {
            if (this.gridMain.Visible)
            {
                this.ucModifyPnl.Hide();
                GuiExtensionMethods.Enable(this.gridMain, true);
                this.gridMain.Focus();
            }
            else
            {
                this.clearTxt();
            }
        }

        /// <summary>
        /// Looks for an invoice with the same number, invoice date, party, account, firm, type and
        /// mode. ID 0 means none exists, so amount entry starts. Any other ID leaves that ID in
        /// objPit and disables the form, apart from the prompt offering Correct, Delete or Close.
        /// </summary>
        private void validateInvnoNo()
        {
            this.objPit.M_ID = clsStaticMember.M_ID;
            this.objPit.INVOICE_NO = this.txtInvNo.Text;
            this.objPit.INV_DATE = this.dtInvDate.Value.Date;
            this.objPit.AMS_ID = this.objAms.ID;
            this.objPit.F_ACOF = new int?(this.objAccount.ID);
            this.objPit.BNAME_ID = this.BNAME_ID;
            // Takes the first character of the combo value's string form, so no unboxing is needed
            // here.
            this.objPit.F_CACR = new char?(this.cmbInvType.SelectedValue.ToString()[0]);
            this.objPit.F_EXUP = this.F_EXUP;
            this.objPit.getIdFromPitByInvNo_InwardServices();
            if (this.objPit.ID == 0)
            {
                this.lblGstin.Text = this.objAccount.A_GSTIN;
                this.showLocalExupPnl();
                this.pnlSaveShow();
            }
            else
            {
                GuiExtensionMethods.Enable(this, false);
                GuiExtensionMethods.Enable(this.ucModifyPnl, true);
                this.ucModifyPnl.Show();
                this.ucModifyPnl.BringToFront();
                this.ucModifyPnl.BtnCorrect.Focus();
            }
        }
    }
}

namespace GstBilling.Entry
{
    using CustomControl;
    using System.Windows.Forms;
    using UserCustomControl;

    partial class fmInwardServices
    {
        private UserCustomControl.ucSavePanel1 ucSavePanel11;
        private Panel pnlHead2;
        private Label lblGstin;
        private Label label11;
        private CustomComboBox cmbInvType;
        private Label label9;
        private MaskedDate dtRecDate;
        private MaskedDate dtInvDate;
        private Label label6;
        private Label label3;
        private Label label2;
        private Label label1;
        private Label label4;
        private MaskedDate dtDueDate;
        private Label label5;
        private DataGridView gridMain;
        private ucInteraVsInterState pnlStateSelction;
        private UserCustomControl.ucFormHeaderPanel ucHeader;
        /// <summary>
        /// Null until showLocalExupPnl first runs in local mode.
        /// </summary>
        private ucPurchaseInwardIntraState pnlPurchaseLocal;
        /// <summary>
        /// Null until showLocalExupPnl first runs in the other mode.
        /// </summary>
        private ucPurchaseInwardInterState pnlPurchaseExup;
        private ucPartyListSimple pnlPartyList;
        private ucPartyListSimple pnlAccountList;
        private ucSaleGstinFill ucGstinFill;
        private UserCustomControl.ucFirmSelectSingle ucFirmList;
        private ucPurchaseInvAlreadyExitsPnl ucModifyPnl;

        /// <summary>
        /// Disposes the component container when disposing is true, then lets the base form release
        /// its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the header panel with its invoice type, number, dates, party, account and GSTIN
        /// fields, the invoice grid and the save panel, and wires their key, enter, text-changed
        /// and validating handlers. The overlay panels are built in the constructor instead.
        /// </summary>
        private void InitializeComponent()
        {
            pnlHead2 = new System.Windows.Forms.Panel();
            dtDueDate = new CustomControl.MaskedDate();
            label5 = new System.Windows.Forms.Label();
            txtAccount = new CustomControl.AlfaCharTxtBox();
            label4 = new System.Windows.Forms.Label();
            lblGstin = new System.Windows.Forms.Label();
            label11 = new System.Windows.Forms.Label();
            cmbInvType = new GstBilling.CustomControl.CustomComboBox();
            label9 = new System.Windows.Forms.Label();
            txtPartyName = new CustomControl.AlfaCharTxtBox();
            dtRecDate = new CustomControl.MaskedDate();
            dtInvDate = new CustomControl.MaskedDate();
            txtInvNo = new CustomControl.AlfaCharTxtBox();
            label6 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            gridMain = new System.Windows.Forms.DataGridView();
            ucSavePanel11 = new GstBilling.UserCustomControl.ucSavePanel1();
            pnlHead2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(gridMain)).BeginInit();
            SuspendLayout();
            // 
            // pnlHead2
            // 
            pnlHead2.BackColor = System.Drawing.Color.Gainsboro;
            pnlHead2.Controls.Add(dtDueDate);
            pnlHead2.Controls.Add(label5);
            pnlHead2.Controls.Add(txtAccount);
            pnlHead2.Controls.Add(label4);
            pnlHead2.Controls.Add(lblGstin);
            pnlHead2.Controls.Add(label11);
            pnlHead2.Controls.Add(cmbInvType);
            pnlHead2.Controls.Add(label9);
            pnlHead2.Controls.Add(txtPartyName);
            pnlHead2.Controls.Add(dtRecDate);
            pnlHead2.Controls.Add(dtInvDate);
            pnlHead2.Controls.Add(txtInvNo);
            pnlHead2.Controls.Add(label6);
            pnlHead2.Controls.Add(label3);
            pnlHead2.Controls.Add(label2);
            pnlHead2.Controls.Add(label1);
            pnlHead2.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            pnlHead2.Location = new System.Drawing.Point(1, 35);
            pnlHead2.Name = "pnlHead2";
            pnlHead2.Size = new System.Drawing.Size(1014, 102);
            pnlHead2.TabIndex = 92;
            // 
            // dtDueDate
            // 
            dtDueDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            dtDueDate.CustomFormat = "dd/MM/yyyy";
            dtDueDate.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            dtDueDate.IsMaxMin = false;
            dtDueDate.Location = new System.Drawing.Point(652, 36);
            dtDueDate.Mask = "00/00/0000";
            dtDueDate.MaxDate = new System.DateTime(2050, 1, 1, 0, 0, 0, 0);
            dtDueDate.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            dtDueDate.Name = "dtDueDate";
            dtDueDate.Size = new System.Drawing.Size(130, 26);
            dtDueDate.TabIndex = 5;
            dtDueDate.Text = "11042024";
            dtDueDate.Value = new System.DateTime(2024, 4, 11, 0, 0, 0, 0);
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(550, 40);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(98, 18);
            label5.TabIndex = 20;
            label5.Text = "Due Date :";
            // 
            // txtAccount
            // 
            txtAccount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtAccount.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtAccount.IsRequired = true;
            txtAccount.Location = new System.Drawing.Point(146, 69);
            txtAccount.Name = "txtAccount";
            txtAccount.Size = new System.Drawing.Size(389, 26);
            txtAccount.TabIndex = 6;
            txtAccount.TextChanged += txtAccount_TextChanged;
            txtAccount.KeyDown += txtAccount_KeyDown;
            txtAccount.Enter += txtAccount_Enter;
            txtAccount.Validating += txtAccount_Validating;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(58, 73);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(85, 18);
            label4.TabIndex = 18;
            label4.Text = "Account :";
            // 
            // lblGstin
            // 
            lblGstin.AutoSize = true;
            lblGstin.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblGstin.ForeColor = System.Drawing.Color.Blue;
            lblGstin.Location = new System.Drawing.Point(652, 72);
            lblGstin.Name = "lblGstin";
            lblGstin.Size = new System.Drawing.Size(44, 18);
            lblGstin.TabIndex = 17;
            lblGstin.Text = "......";
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Location = new System.Drawing.Point(576, 72);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(72, 18);
            label11.TabIndex = 16;
            label11.Text = "GSTIN :";
            // 
            // cmbInvType
            // 
            cmbInvType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbInvType.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cmbInvType.FormattingEnabled = true;
            cmbInvType.Location = new System.Drawing.Point(146, 7);
            cmbInvType.Name = "cmbInvType";
            cmbInvType.Size = new System.Drawing.Size(121, 26);
            cmbInvType.TabIndex = 0;
            cmbInvType.KeyDown += cmbInvType_KeyDown;
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new System.Drawing.Point(18, 11);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(125, 18);
            label9.TabIndex = 14;
            label9.Text = "Invoice Type :";
            // 
            // txtPartyName
            // 
            txtPartyName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtPartyName.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtPartyName.IsRequired = true;
            txtPartyName.Location = new System.Drawing.Point(146, 38);
            txtPartyName.Name = "txtPartyName";
            txtPartyName.Size = new System.Drawing.Size(389, 26);
            txtPartyName.TabIndex = 4;
            txtPartyName.TextChanged += txtPartyName_TextChanged;
            txtPartyName.KeyDown += txtPartyName_KeyDown;
            txtPartyName.Enter += txtPartyName_Enter;
            txtPartyName.Validating += txtPartyName_Validating;
            // 
            // dtRecDate
            // 
            dtRecDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            dtRecDate.CustomFormat = "dd/MM/yyyy";
            dtRecDate.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            dtRecDate.IsMaxMin = true;
            dtRecDate.Location = new System.Drawing.Point(881, 6);
            dtRecDate.Mask = "00/00/0000";
            dtRecDate.MaxDate = new System.DateTime(2050, 1, 1, 0, 0, 0, 0);
            dtRecDate.MinDate = new System.DateTime(2020, 1, 1, 0, 0, 0, 0);
            dtRecDate.Name = "dtRecDate";
            dtRecDate.Size = new System.Drawing.Size(130, 26);
            dtRecDate.TabIndex = 3;
            dtRecDate.Text = "01012018";
            dtRecDate.Value = new System.DateTime(2018, 1, 1, 0, 0, 0, 0);
            dtRecDate.KeyDown += dtRecDate_KeyDown;
            // 
            // dtInvDate
            // 
            dtInvDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            dtInvDate.CustomFormat = "dd/MM/yyyy";
            dtInvDate.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            dtInvDate.IsMaxMin = true;
            dtInvDate.Location = new System.Drawing.Point(652, 7);
            dtInvDate.Mask = "00/00/0000";
            dtInvDate.MaxDate = new System.DateTime(2050, 1, 1, 0, 0, 0, 0);
            dtInvDate.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            dtInvDate.Name = "dtInvDate";
            dtInvDate.Size = new System.Drawing.Size(130, 26);
            dtInvDate.TabIndex = 2;
            dtInvDate.Text = "11042024";
            dtInvDate.Value = new System.DateTime(2024, 4, 11, 0, 0, 0, 0);
            dtInvDate.KeyDown += dtInvDate_KeyDown;
            // 
            // txtInvNo
            // 
            txtInvNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtInvNo.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtInvNo.IsRequired = false;
            txtInvNo.Location = new System.Drawing.Point(397, 6);
            txtInvNo.Name = "txtInvNo";
            txtInvNo.Size = new System.Drawing.Size(138, 26);
            txtInvNo.TabIndex = 1;
            txtInvNo.KeyDown += txtInvNo_KeyDown;
            txtInvNo.Enter += txtInvNo_Enter;
            txtInvNo.Validating += txtInvNo_Validating;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(80, 42);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(63, 18);
            label6.TabIndex = 5;
            label6.Text = "Party :";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(782, 10);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(95, 18);
            label3.TabIndex = 2;
            label3.Text = "Rec.Date :";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(556, 11);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(92, 18);
            label2.TabIndex = 1;
            label2.Text = "Inv.Date :";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(280, 10);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(114, 18);
            label1.TabIndex = 0;
            label1.Text = "Invoice No. :";
            // 
            // gridMain
            // 
            gridMain.AllowUserToAddRows = false;
            gridMain.AllowUserToDeleteRows = false;
            gridMain.AllowUserToResizeRows = false;
            gridMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            gridMain.Location = new System.Drawing.Point(4, 143);
            gridMain.Name = "gridMain";
            gridMain.Size = new System.Drawing.Size(1009, 493);
            gridMain.TabIndex = 93;
            gridMain.MouseDoubleClick += gridMain_MouseDoubleClick;
            gridMain.KeyDown += gridMain_KeyDown;
            // 
            // ucSavePanel11
            // 
            ucSavePanel11.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            ucSavePanel11.BackColor = System.Drawing.Color.WhiteSmoke;
            ucSavePanel11.Font = new System.Drawing.Font("Verdana", 10.5F);
            ucSavePanel11.Location = new System.Drawing.Point(326, 433);
            ucSavePanel11.Name = "ucSavePanel11";
            ucSavePanel11.Size = new System.Drawing.Size(364, 41);
            ucSavePanel11.TabIndex = 0;
            // 
            // fmInwardServices
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            BackColor = System.Drawing.Color.WhiteSmoke;
            ClientSize = new System.Drawing.Size(1016, 640);
            ControlBox = false;
            Controls.Add(gridMain);
            Controls.Add(pnlHead2);
            Controls.Add(ucSavePanel11);
            Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            KeyPreview = true;
            Name = "fmInwardServices";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Inward Services/Others";
            Load += fmInwardServices_Load;
            Shown += fmInwardServices_Shown;
            KeyDown += fmInwardServices_KeyDown;
            pnlHead2.ResumeLayout(false);
            pnlHead2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(gridMain)).EndInit();
            ResumeLayout(false);
        }
    }
}
