/*
 * Collects the details of one purchase line (batch, manufacturer text, GST rates, case, box and
 * unit quantities, an N/R/F flag, stock location, HSN code) and exposes them as typed properties
 * for the hosting form. The constructor attaches autocomplete lists to the HSN and batch boxes and
 * loads detail through MemoryTable.clsPrinterStaticMember. The Paint handler switches between one
 * IGST box and a CGST/SGST pair according to IsIgst. The Validating handlers check rates with
 * clsStaticMember.IsGstValid, keep CGST and SGST equal, turn zero quantities into 1 and enforce an
 * HSN length that depends on a turnover setting. Numeric getters read empty text as 0 for tax
 * rates and as 1 for quantities.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using GstBilling.AppClass;

namespace GstBilling.UserCustomControl
{
    public partial class ucPurchaseItemDetailPaint : UserControl
    {
        /// <summary>
        /// Read only by the Paint handler, so a new value shows on the next repaint. The setter
        /// does not request a repaint.
        /// </summary>
        private Boolean _isIgst = false;

        /// <summary>
        /// Copied into txtBatch.IsRequired each time the batch box gets focus, so a change applies
        /// from the next entry into that box.
        /// </summary>
        private Boolean _isBatchRequired = true;
        public ucPurchaseItemDetailPaint()
        {
            InitializeComponent();

            // HSN and batch lists are filled through two separate clsAutoComplete instances.
            clsAutoComplete ac = new clsAutoComplete();
            ac.HSNLIST_CODE(txtHsnCode);


            // The HSN validation below reads F_TURNOVER_PRV_YR from this same static class.
            GstBilling.MemoryTable.clsPrinterStaticMember.getDetailByBnameId(clsStaticMember.getFirmIdOfFirstPakaa());

            clsAutoComplete acData = new clsAutoComplete();
            acData.setBatchList(txtBatch);
        }


        #region Properties

        /// <summary>
        /// Typed as the base TextBox so callers can read or focus the batch box without the custom
        /// type.
        /// </summary>
        public TextBox TxtBatch
        {
            get
            {
                return this.txtBatch;
            }
        }

        public TextBox TxtHsn
        {
            get
            {
                return this.txtHsnCode;
            }
        }

        public CustomControl.DecimalTxtBox TxtCgst
        {
            get { return txtCgst; }
            set { txtCgst = value; }
        }

        public CustomControl.DecimalTxtBox TxtSgst
        {
            get { return txtSgst; }
            set { txtSgst = value; }
        }

        public CustomControl.DecimalTxtBox TxtIgst
        {
            get { return txtIgst; }
            set { txtIgst = value; }
        }

        public Boolean IsBatchRequired
        {
            get
            {
                return this._isBatchRequired;
            }
            set
            {
                this._isBatchRequired = value;
            }
        }

        public Boolean IsIgst
        {
            get
            {
                return this._isIgst;
            }
            set
            {
                this._isIgst = value;
            }
        }
        public String BatchNo
        {
            get { return txtBatch.Text; }
            set { txtBatch.Text = value; }
        }
        public String Mfd
        {
            get { return txtMfd.Text; }
            set { txtMfd.Text = value; }
        }

        public string OrMfd
        {
            get { return txtOrMfg.Text; }
            set { txtOrMfg.Text = value; }
        }

        /// <summary>
        /// Empty text reads as a 0 rate. Other text is parsed with Convert.ToDecimal under the
        /// current culture. The setter writes value.ToString(), so 9m becomes "9".
        /// </summary>
        public decimal Cgst
        {
            get
            {
                if (!String.IsNullOrEmpty(txtCgst.Text))
                { return Convert.ToDecimal(txtCgst.Text); }
                else { return 0; }
            }
            set { txtCgst.Text = value.ToString(); }
        }

        public decimal Sgst
        {
            get
            {
                if (!String.IsNullOrEmpty(txtSgst.Text))
                { return Convert.ToDecimal(txtSgst.Text); }
                else { return 0; }
            }
            set { txtSgst.Text = value.ToString(); }
        }

        /// <summary>
        /// The text is shown unchanged in the bold balance label, which starts as "0.0".
        /// </summary>
        public String StockBalance
        {
            get { return lblStBalance.Text; }
            set { lblStBalance.Text = value.ToString(); }
        }

        /// <summary>
        /// A blank box reads as 1 here, not 0 as the tax rates do.
        /// </summary>
        public decimal UnitBox
        {
            get
            {
                if (!String.IsNullOrEmpty(txtUnitBox.Text))
                { return Convert.ToDecimal(txtUnitBox.Text); }
                else { return 1; }
            }
            set { txtUnitBox.Text = value.ToString(); }
        }

        public decimal UnitCase
        {
            get
            {
                if (!String.IsNullOrEmpty(txtCase.Text))
                { return Convert.ToDecimal(txtCase.Text); }
                else { return 1; }
            }
            set { txtCase.Text = value.ToString(); }
        }

        public decimal UnitUnit
        {
            get
            {
                if (!String.IsNullOrEmpty(txtUnitUnit.Text))
                { return Convert.ToDecimal(txtUnitUnit.Text); }
                else { return 1; }
            }
            set { txtUnitUnit.Text = value.ToString(); }
        }
        /// <summary>
        /// Returns the raw text. Validation upper-cases only for its own check, so an entered "n"
        /// passes and comes back as "n".
        /// </summary>
        public string ReplaceNoraml
        {
            get
            {
                return txtRepNormal.Text;
            }
            set
            {
                txtRepNormal.Text = value;
            }
        }
        public string StockLocation
        {
            get
            {
                return txtStockLocation.Text;
            }
            set
            {
                txtStockLocation.Text = value;
            }
        }

        public string HSN
        {
            get
            {
                return txtHsnCode.Text;
            }
            set
            {
                txtHsnCode.Text = value;
            }
        }

        public decimal Igst
        {
            get
            {
                if (!String.IsNullOrEmpty(txtIgst.Text))
                { return Convert.ToDecimal(txtIgst.Text); }
                else { return 0; }
            }
            set { txtIgst.Text = value.ToString(); }
        }

        /// <summary>
        /// Set by the caller. Read only in txtUnitUnit_Validating, and only when APP_TYPE equals
        /// APP_TYPE_PHARAM_RETAIL.
        /// </summary>
        public string PACKING { get; set; }
        #endregion








        private void ucPurchaseItemDetail_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs on every repaint, so IsIgst can change after construction. In IGST mode the IGST
        /// box moves into the CGST slot and takes tab index 2, the same as txtCgst. CGST and SGST
        /// are hidden here and are shown again by the else branch.
        /// </summary>
        private void ucPurchaseItemDetail_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            if (_isIgst)
            {
                label1.Location = new Point(712, 17);
                txtIgst.Location = new Point(775, 5);

                label1.Show();
                txtIgst.Show();
                txtIgst.TabIndex = 2;

                label15.Hide();
                label16.Hide();
                txtCgst.Hide();
                txtSgst.Hide();
            }
            else
            {
                // Only visibility changes here. txtIgst keeps the location and TabIndex that the
                // IGST branch gave it.
                label1.Hide();
                txtIgst.Hide();

                label15.Show();
                label16.Show();
                txtCgst.Show();
                txtSgst.Show();
            }
        }

        /// <summary>
        /// Only the first character counts, upper-cased, so "n" is accepted. A wrong letter
        /// cancels validation, and an empty box also shows a message.
        /// </summary>
        private void txtRepNormal_Validating(object sender, CancelEventArgs e)
        {
            if (!String.IsNullOrEmpty(txtRepNormal.Text))
            {
                var sNormal = txtRepNormal.Text[0].ToString().ToUpper();
                // For example, "r" becomes "R" and passes, while "X" cancels without any message,
                // unlike the empty case.
                if (sNormal != "N" && sNormal != "R" && sNormal != "F")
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
        /// CGST and SGST are kept equal: a valid CGST is copied into SGST. An invalid rate cancels
        /// validation.
        /// </summary>
        private void txtCgst_Validating(object sender, CancelEventArgs e)
        {
            // Empty CGST skips the check, so validation passes and SGST keeps its old text.
            if (!String.IsNullOrEmpty(txtCgst.Text))
            {
                if (!clsStaticMember.IsGstValid(Convert.ToDecimal(txtCgst.Text), Tax_Type.CGST))
                { e.Cancel = true; txtCgst.Focus(); }
                else
                { txtSgst.Text = txtCgst.Text; }
            }
        }

        /// <summary>
        /// Mirror of the CGST handler. A valid SGST is copied into CGST, so typing 9 here also sets
        /// CGST to "9". Empty SGST is not checked.
        /// </summary>
        private void txtSgst_Validating(object sender, CancelEventArgs e)
        {
            if (!String.IsNullOrEmpty(txtSgst.Text))
            {
                if (!clsStaticMember.IsGstValid(Convert.ToDecimal(txtSgst.Text), Tax_Type.SGST))
                {

                    e.Cancel = true;
                    txtSgst.Focus();

                }
                else
                { txtCgst.Text = txtSgst.Text; }
            }
        }

        private void txtIgst_Validating(object sender, CancelEventArgs e)
        {
            // IGST is only checked and is never copied into another box.
            if (!String.IsNullOrEmpty(txtIgst.Text))
            {
                if (!clsStaticMember.IsGstValid(Convert.ToDecimal(txtIgst.Text), Tax_Type.IGST))
                {
                    e.Cancel = true;
                    txtIgst.Focus();
                }
            }
        }

        private void txtBatch_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing Shift alone in the batch box sends Tab, moving focus to the next control in
            // tab order (txtOrMfg, tab index 1).
            if (e.KeyCode == Keys.ShiftKey)
            {
                SendKeys.Send("{Tab}");
            }
        }

        private void txtBatch_Enter(object sender, EventArgs e)
        {
            // Applies the current IsBatchRequired at focus time.
            txtBatch.IsRequired = this.IsBatchRequired;
        }

        private void txtUnitUnit_Validating(object sender, CancelEventArgs e)
        {
            if (txtUnitUnit.Text != "")
            {
                // A zero unit such as "0" or "0.00" is replaced with "1" before the packing check,
                // so that check compares the corrected value.
                if (Convert.ToDecimal(txtUnitUnit.Text) == 0)
                {
                    txtUnitUnit.Text = "1";
                }

                if (clsStaticMember.APP_TYPE == EntryStaticMember.clsAppSetEntryMember.APP_TYPE_PHARAM_RETAIL)
                {
                    if (PACKING != null && PACKING.Trim() != "")
                    {
                        // The packing unit is an int compared with the entered decimal, so "10.0"
                        // matches 10 but "10.5" does not. On a mismatch the user gets a Yes/No
                        // prompt with No as the default. No cancels validation; Yes keeps the
                        // entered value.
                        int iUnit = OldDbaseImport.clsProductPacking.getUnitFromPacking(PACKING);
                        if (Convert.ToDecimal(txtUnitUnit.Text) != iUnit)
                        {
                            DialogResult result = MessageBox.Show("Looks Like Unit Is Wrong, Want To Continue?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                            if (result == DialogResult.No)
                            {
                                e.Cancel = true;
                            }
                        }
                    }
                }
            }


        }

        private void txtUnitBox_Validating(object sender, CancelEventArgs e)
        {

            // The && stops Convert.ToDecimal from running on empty text. An empty box is left as
            // is, and the UnitBox getter reads it as 1.
            if (txtUnitBox.Text != "" && Convert.ToDecimal(txtUnitBox.Text) == 0)
            {
                txtUnitBox.Text = "1";
            }

        }

        private void txtHsnCode_Validating(object sender, CancelEventArgs e)
        {
            // Nothing is checked when the box is blank or dtHsnLst has no rows, so any code is
            // accepted then.
            if (txtHsnCode.Text.Trim() != "" && clsStaticMember.dtHsnLst.Rows.Count > 0)
            {
                // An empty return means the code was not found: the user sees a stop message and
                // validation is cancelled.
                var retTxt = clsStaticMember.getTxtByHsnCode(txtHsnCode.Text);
                if (retTxt == "")
                {
                    MessageBox.Show("Wrong HSN Code.", "HSN/SAC", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    e.Cancel = true; return;
                }
                else
                {
                    var _fTurnOver = MemoryTable.clsPrinterStaticMember.F_TURNOVER_PRV_YR;
                    int iReqLen = 0;
                    // F_TURNOVER_PRV_YR equal to 4 needs at least 6 characters, and any other
                    // value needs 4. For example, with 4 the code "3208" is rejected with
                    // "Required HSN Lenght Is 6." while "320890" passes. Length is measured on the
                    // trimmed text.
                    if (_fTurnOver == 4)
                    {
                        iReqLen = 6;
                    }
                    else
                    {
                        iReqLen = 4;
                    }
                    if (txtHsnCode.Text.Trim().Length < iReqLen)
                    {
                        MessageBox.Show("Required HSN Lenght Is " + iReqLen + ".", "HSN/SAC", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        e.Cancel = true; return;
                    }
                }
            }
        }
    }
}
