/*
 * Collects one purchase line's batch, expiry and manufacture dates, GST and cess rates, unit
 * counts, HSN code, stock location and division. The constructor and the Paint handler show, hide
 * and move fields using the static settings in clsStaticMember and clsPrinterStaticMember. Paint
 * also reads IsIgst, so the host should set it before the control is drawn. Typed properties turn
 * box text into decimals, using fixed values when a box is blank. Validating handlers set e.Cancel
 * so focus stays on a field until its input is accepted.
 */
using GstBilling.AppClass;
using GstBilling.CustomControl;
using GstBilling.DbClass;
using GstBilling.EntryStaticMember;
using GstBilling.MemoryTable;
using GstBilling.OldDbaseImport;
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;



namespace GstBilling.UserCustomControl
{
    public partial class ucPurchaseItemDetail : UserControl
    {
        /// <summary>
        /// Attaches the HSN autocomplete list to txtHsnCode, then loads printer settings for the
        /// firm id from getFirmIdOfFirstPakaa before any layout decisions are made.
        /// </summary>
        public ucPurchaseItemDetail()
        {
            InitializeComponent();
            clsAutoComplete objAuto = new clsAutoComplete();
            objAuto.HSNLIST_CODE(txtHsnCode);
            clsPrinterStaticMember.getDetailByBnameId(clsStaticMember.getFirmIdOfFirstPakaa());
            // Only the exact string "NO" hides the division pair; any other value, including null,
            // leaves them visible.
            if (clsPrinterStaticMember.IS_DIVW_BSRL == "NO")
            {
                lblDivision.Visible = false;
                txtDivision.Visible = false;
            }

            if (clsStaticMember.IS_CESS_ENABLED)
            {
                lblCess.Show();
                txtCessPercent.Show();
                txtCessAmt.Show();
            }
            else
            {
                lblCess.Hide();
                txtCessPercent.Hide();
                txtCessAmt.Hide();
                // With cess off, HSN takes the MFG DT slot (352,64) and MFG DT drops into the
                // freed cess slot (113,67). The order matters: copying txtMfgDt.Location after it
                // has moved would put HSN on the cess slot. Each label is right-aligned to its
                // box. With the designer widths, lblHsnNarr (90) lands at X = 352 - 93 = 259, Y =
                // 66, and lblMfgDt (74) at X = 113 - 79 = 34, Y = 69.
                txtHsnCode.Location = txtMfgDt.Location;
                lblHsnNarr.Location = new Point(txtHsnCode.Location.X - (lblHsnNarr.Width + 3), txtHsnCode.Location.Y + 2);
                txtMfgDt.Location = txtCessPercent.Location;
                lblMfgDt.Location = new Point(txtMfgDt.Location.X - (lblMfgDt.Width + 5), txtMfgDt.Location.Y + 2);
            }
        }

        /// <summary>
        /// Expose the inner boxes so the host form can focus them or hook their events directly.
        /// </summary>
        public TextBox TxtBatch { get { return txtBatch; } }
        public TextBox TxtHsn { get { return txtHsnCode; } }
        public DecimalTxtBox TxtCgst { get { return txtCgst; } set { txtCgst = value; } }
        public DecimalTxtBox TxtSgst { get { return txtSgst; } set { txtSgst = value; } }
        public DecimalTxtBox TxtIgst { get { return txtIgst; } set { txtIgst = value; } }
        /// <summary>
        /// Packing text; in pharma retail mode txtUnitUnit_Validating compares the entered
        /// Unit/Unit against the unit derived from it.
        /// </summary>
        public String PACKING { get; set; }
        public int BNAME_ID { get; set; }

        DbClass.HSNLST objHsnLst = new HSNLST();
        /// <summary>
        /// Copied onto txtBatch.IsRequired each time the batch box gains focus, so a change applies
        /// from the next entry into that box.
        /// </summary>
        bool _isBatchRequired = true;
        public bool IsBatchRequired { get { return _isBatchRequired; } set { _isBatchRequired = value; } }
        bool _isIgst = false;
        /// <summary>
        /// Read only by the Paint handler, so switching between IGST and CGST/SGST shows on the
        /// next repaint.
        /// </summary>
        public bool IsIgst { get { return _isIgst; } set { _isIgst = value; } }
        public String BatchNo { get { return txtBatch.Text; } set { txtBatch.Text = value; } }
        public String Expiry { get { return txtExpiry.Text; } set { txtExpiry.Text = value; } }
        public String MfgDT { get { return txtMfgDt.Text; } set { txtMfgDt.Text = value; } }
        public String Mfd { get { return txtMfd.Text; } set { txtMfd.Text = value; } }
        public String OrMfd { get { return txtOrMfg.Text; } set { txtOrMfg.Text = value; } }
        /// <summary>
        /// A blank box reads as 0. Non-blank text goes through Convert.ToDecimal with the current
        /// culture and throws if it is not a number.
        /// </summary>
        public decimal Cgst { get { if (!String.IsNullOrEmpty(txtCgst.Text)) { return Convert.ToDecimal(txtCgst.Text); } else { return 0; } } set { txtCgst.Text = value.ToString(); } }
        public decimal Sgst { get { if (!String.IsNullOrEmpty(txtSgst.Text)) { return Convert.ToDecimal(txtSgst.Text); } else { return 0; } } set { txtSgst.Text = value.ToString(); } }
        public String StockBalance { get { return lblStBalance.Text; } set { lblStBalance.Text = value.ToString(); } }
        /// <summary>
        /// Blank reads as 1 rather than 0, matching the validators that replace a typed 0 with 1.
        /// </summary>
        public decimal UnitBox
        {
            get
            {
                if (!String.IsNullOrEmpty(txtUnitBox.Text))
                {
                    return Convert.ToDecimal(txtUnitBox.Text);
                }
                else
                {
                    return 1;
                }
            }
            set { txtUnitBox.Text = value.ToString(); }
        }
        /// <summary>
        /// Same blank-as-1 rule for the Unit/Case box shown in FMCG mode.
        /// </summary>
        public decimal UnitCase
        {
            get
            {
                if (!String.IsNullOrEmpty(txtCase.Text))
                {
                    return Convert.ToDecimal(txtCase.Text);
                }
                else
                {
                    return 1;
                }
            }
            set { txtCase.Text = value.ToString(); }
        }
        /// <summary>
        /// Same blank-as-1 rule as UnitBox.
        /// </summary>
        public decimal UnitUnit
        {
            get
            {
                if (!String.IsNullOrEmpty(txtUnitUnit.Text))
                {
                    return Convert.ToDecimal(txtUnitUnit.Text);
                }
                else
                {
                    return 1;
                }
            }
            set { txtUnitUnit.Text = value.ToString(); }
        }
        public String ReplaceNoraml { get { return txtRepNormal.Text; } set { txtRepNormal.Text = value; } }
        public String StockLocation { get { return txtStockLocation.Text; } set { txtStockLocation.Text = value; } }
        public String HSN { get { return txtHsnCode.Text; } set { txtHsnCode.Text = value; } }
        public decimal Igst
        {
            get
            {
                if (!String.IsNullOrEmpty(txtIgst.Text))
                {
                    return Convert.ToDecimal(txtIgst.Text);
                }
                else
                {
                    return 0;
                }
            }
            set { txtIgst.Text = value.ToString(); }
        }
        public String Division { get { return txtDivision.Text; } set { txtDivision.Text = value; } }

        /// <summary>
        /// Reads 0 when blank; the box is still read even when hidden because cess is disabled.
        /// </summary>
        public decimal CessRate
        {
            get
            {
                if (!string.IsNullOrEmpty(txtCessPercent.Text))
                {
                    return Convert.ToDecimal(txtCessPercent.Text);
                }
                else
                {
                    return 0;
                }
            }
            set { txtCessPercent.Text = value.ToString(); }
        }

        public decimal CessAmt
        {
            get
            {
                if (!string.IsNullOrEmpty(txtCessAmt.Text))
                {
                    return Convert.ToDecimal(txtCessAmt.Text);
                }
                else
                {
                    return 0;
                }
            }
            set { txtCessAmt.Text = value.ToString(); }
        }
        /// <summary>
        /// Applies the background colour once the control loads, overriding the designer colour
        /// when the setting requires.
        /// </summary>
        private void ucPurchaseItemDetail_Load(object sender, EventArgs e)
        {
            rendarenSettings();
        }

        /// <summary>
        /// The panel turns light blue only when IS_RENDAREN is false. Otherwise it keeps the designer
        /// colour.
        /// </summary>
        void rendarenSettings()
        {
            if (!clsStaticMember.IS_RENDAREN)
            {
                this.BackColor = Color.LightBlue;
            }
        }

        /// <summary>
        /// Runs on every repaint, so visibility and tab order are reasserted each time and stay in
        /// line with APP_TYPE and IsIgst. FMCG swaps Unit/Box for Unit/Case; both sit at (113,41)
        /// and share tab index 5. With IGST, label1 and txtIgst move into the CGST slot and take
        /// tab index 3 while CGST and SGST are hidden.
        /// </summary>
        private void ucPurchaseItemDetail_Paint(object sender, PaintEventArgs e)
        {
            if (clsStaticMember.APP_TYPE == clsAppSetEntryMember.APP_TYPE_FMCG)
            {
                lblCase.Show();
                txtCase.Show();
                txtCase.TabIndex = 5;
                lblBox.Hide();
                txtUnitBox.Hide();
            }
            else
            {
                lblCase.Hide();
                txtCase.Hide();
                lblBox.Show();
                txtUnitBox.Show();
                txtUnitBox.TabIndex = 5;
            }

            if (_isIgst)
            {
                label1.Location = new Point(712, 17);
                txtIgst.Location = new Point(775, 13);
                label1.Show();
                txtIgst.Show();
                txtIgst.TabIndex = 3;
                label15.Hide();
                label16.Hide();
                txtCgst.Hide();
                txtSgst.Hide();
            }
            else
            {
                label1.Hide();
                txtIgst.Hide();
                label15.Show();
                label16.Show();
                txtCgst.Show();
                txtSgst.Show();
            }
        }

        /// <summary>
        /// Only the first character is checked, case-insensitively, against N, R and F; for example
        /// "r" passes as R. A wrong letter cancels silently, and only an empty box shows a message.
        /// </summary>
        private void txtRepNormal_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!String.IsNullOrEmpty(txtRepNormal.Text))
            {

                string tc = txtRepNormal.Text[0].ToString().ToUpper();
                if (tc != "N" && tc != "R" && tc != "F")
                {
                    e.Cancel = true;
                    txtRepNormal.Focus();
                }
            }
            else
            {
                e.Cancel = true;
                txtRepNormal.Focus();
                this.ShowMessage("Please Fill N/R/F.");
            }
        }

        /// <summary>
        /// A valid CGST is copied into SGST, so typing 9 here sets SGST to 9. An invalid rate per
        /// IsGstValid keeps focus, and a blank box is accepted.
        /// </summary>
        private void txtCgst_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!String.IsNullOrEmpty(txtCgst.Text))
            {
                if (!clsStaticMember.IsGstValid(Convert.ToDecimal(txtCgst.Text), Tax_Type.CGST))
                {
                    e.Cancel = true;
                    txtCgst.Focus();
                }
                else
                {
                    txtSgst.Text = txtCgst.Text;
                }
            }
        }

        /// <summary>
        /// Mirror of the CGST handler: a valid SGST overwrites CGST.
        /// </summary>
        private void txtSgst_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!String.IsNullOrEmpty(txtSgst.Text))
            {
                if (!clsStaticMember.IsGstValid(Convert.ToDecimal(txtSgst.Text), Tax_Type.SGST))
                {
                    e.Cancel = true;
                    txtSgst.Focus();
                }
                else
                {
                    txtCgst.Text = txtSgst.Text;
                }
            }
        }

        /// <summary>
        /// IGST is checked only against IsGstValid; a blank box passes.
        /// </summary>
        private void txtIgst_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!String.IsNullOrEmpty(txtIgst.Text))
            {
                if (!clsStaticMember.IsGstValid(Convert.ToDecimal(txtIgst.Text), Tax_Type.IGST))
                {
                    e.Cancel = true;
                    txtIgst.Focus();
                }
            }
        }

        /// <summary>
        /// With mask "00/00", an untouched box trims to just "/" and is accepted as no date.
        /// Anything else must parse as MM/yy in the invariant culture: "02/25" passes, while
        /// "13/25" or a partly filled "1 /2 " cancels. A rejected value keeps the editing colours
        /// set in txtExpiry_Enter.
        /// </summary>
        private void txtExpiry_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (txtExpiry.Text.Trim() != "/")
            {
                DateTime dtResult;

                bool dateSucceed = DateTime.TryParseExact(txtExpiry.Text, "MM/yy", CultureInfo.InvariantCulture, DateTimeStyles.None, out dtResult);

                if (!dateSucceed)
                {
                    e.Cancel = true;
                    return;
                }
            }

            txtExpiry.BackColor = clsColor.CcEndEditBackClr;
            txtExpiry.ForeColor = clsColor.CcEndEditForeClr;
        }

        /// <summary>
        /// SelectAll is queued with BeginInvoke so it runs after focus handling ends; otherwise a
        /// mouse click that placed the caret would clear the selection.
        /// </summary>
        private void txtExpiry_Enter(object sender, EventArgs e)
        {
            this.BeginInvoke((MethodInvoker)delegate { txtExpiry.SelectAll(); });
            txtExpiry.BackColor = clsColor.CcEditingBackClr;
            txtExpiry.ForeColor = clsColor.CcEditingForeClr;
        }

        private void txtIgst_VisibleChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Pressing Shift in the batch box sends Tab, moving focus to the next tab stop, which is
        /// txtExpiry at tab index 1.
        /// </summary>
        private void txtBatch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.ShiftKey)
            {
                SendKeys.Send("{Tab}");
            }
        }

        private void txtBatch_Enter(object sender, EventArgs e)
        {
            txtBatch.IsRequired = IsBatchRequired;
        }

        /// <summary>
        /// A typed 0 becomes 1 before the packing check, so it is compared as 1. In pharma retail
        /// mode with non-blank PACKING, a unit different from getUnitFromPacking asks for
        /// confirmation with No as the default. For example, 10 against a packing unit of 15
        /// prompts, and answering No keeps focus here.
        /// </summary>
        private void txtUnitUnit_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (txtUnitUnit.Text != "")
            {
                if (Convert.ToDecimal(txtUnitUnit.Text) == 0)
                {
                    txtUnitUnit.Text = "1";
                }
                if (clsStaticMember.APP_TYPE == clsAppSetEntryMember.APP_TYPE_PHARAM_RETAIL && PACKING != null && PACKING.Trim() != "")
                {
                    int unitFromPacking = clsProductPacking.getUnitFromPacking(PACKING);

                    if (Convert.ToDecimal(txtUnitUnit.Text) != unitFromPacking)
                    {
                        DialogResult msgResult = MessageBox.Show("Looks Like Unit Is Wrong, Want To Continue?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                        if (msgResult == DialogResult.No)
                        {
                            e.Cancel = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A typed 0 becomes 1. There is no packing check for Unit/Box.
        /// </summary>
        private void txtUnitBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (txtUnitBox.Text != "")
            {
                if (Convert.ToDecimal(txtUnitBox.Text) == 0)
                {
                    txtUnitBox.Text = "1";
                }
            }
        }

        /// <summary>
        /// The check is skipped for a blank code or an empty HSN table, so with no rows loaded any
        /// code passes. A code for which getTxtByHsnCode returns "" is rejected. A known code needs
        /// at least 6 characters when F_TURNOVER_PRV_YR is 4 and at least 4 otherwise, so "1234"
        /// fails only in the first case.
        /// </summary>
        private void txtHsnCode_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (txtHsnCode.Text.Trim() != "" && clsStaticMember.dtHsnLst.Rows.Count > 0)
            {
                if (clsStaticMember.getTxtByHsnCode(txtHsnCode.Text) == "")
                {
                    MessageBox.Show("Wrong HSN Code.", "HSN/SAC", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    e.Cancel = true;
                }
                else
                {
                    int finYear = clsPrinterStaticMember.F_TURNOVER_PRV_YR;
                    int reqdLen = 0;
                    if (finYear == 4)
                    {
                        reqdLen = 6;
                    }
                    else
                    {
                        reqdLen = 4;
                    }

                    if (txtHsnCode.Text.Trim().Length < reqdLen)
                    {
                        MessageBox.Show("Required HSN Lenght Is " + reqdLen + ".", "HSN/SAC", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        e.Cancel = true;
                    }

                }
            }
        }

        /// <summary>
        /// Same deferred select-all and editing colours as txtExpiry_Enter.
        /// </summary>
        private void txtMfgDt_Enter(object sender, EventArgs e)
        {
            this.BeginInvoke((MethodInvoker)delegate { txtMfgDt.SelectAll(); });
            txtMfgDt.BackColor = clsColor.CcEditingBackClr;
            txtMfgDt.ForeColor = clsColor.CcEditingForeClr;
        }

        /// <summary>
        /// Same rule as expiry: an empty mask ("/" after trim) is accepted, anything else must
        /// parse as MM/yy, and only an accepted value restores the end-edit colours.
        /// </summary>
        private void txtMfgDt_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (txtMfgDt.Text.Trim() != "/")
            {
                DateTime dtResult;

                bool dateSucceed = DateTime.TryParseExact(txtMfgDt.Text, "MM/yy", CultureInfo.InvariantCulture, DateTimeStyles.None, out dtResult);

                if (!dateSucceed)
                {
                    e.Cancel = true;
                    return;
                }
            }

            txtMfgDt.BackColor = clsColor.CcEndEditBackClr;
            txtMfgDt.ForeColor = clsColor.CcEndEditForeClr;
        }

    }
}
