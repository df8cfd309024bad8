/*
 * Shows the amounts of one purchase in input boxes and exposes them as properties. Every numeric
 * box sends its Validated event to amount_Validated. When the box is a taxable value, that handler
 * first fills the matching CGST and SGST boxes. It then rebuilds the grand total by reading every
 * amount back from its box. Numeric properties read an empty box as 0 and write values with two
 * decimals.
 */
using System;
using System.Windows.Forms;

namespace GstBilling.UserCustomControl
{
    /// <summary>
    /// Amounts of a plain purchase within the state: taxable values by rate with their CGST and
    /// SGST, adjustment and grand total.
    /// </summary>
    public partial class ucPurchaseInwardIntraState : UserControl
    {
        public ucPurchaseInwardIntraState()
        {
            InitializeComponent();
        }
        public decimal ExemputedPurchase
        {
            // Text that does not parse as a decimal in the current culture makes Convert.ToDecimal
            // throw. Every numeric getter works this way.
            get { return string.IsNullOrEmpty(txtExemputedPurchase.Text) ? 0 : Convert.ToDecimal(txtExemputedPurchase.Text); }
            // Formatting with "0.00" rounds the shown value to two places. Later reads return that
            // rounded text, not the value that was assigned.
            set { txtExemputedPurchase.Text = value.ToString("0.00"); }
        }
        /// <summary>
        /// Quantity shares the Validated handler but is not part of the grand total. Editing it
        /// recomputes the total without changing it.
        /// </summary>
        public decimal Qantity
        {
            get { return string.IsNullOrEmpty(txtQantity.Text) ? 0 : Convert.ToDecimal(txtQantity.Text); }
            set { txtQantity.Text = value.ToString("0.00"); }
        }
        /// <summary>
        /// HSN is kept as raw text, with no conversion.
        /// </summary>
        public string HSN
        {
            get { return txtHSN.Text; }
            set { txtHSN.Text = value; }
        }
        public decimal TaxVal5
        {
            get { return string.IsNullOrEmpty(txtTaxVal5.Text) ? 0 : Convert.ToDecimal(txtTaxVal5.Text); }
            set { txtTaxVal5.Text = value.ToString("0.00"); }
        }
        public decimal Cgst2
        {
            get { return string.IsNullOrEmpty(txtCgst2.Text) ? 0 : Convert.ToDecimal(txtCgst2.Text); }
            set { txtCgst2.Text = value.ToString("0.00"); }
        }
        public decimal Sgst2
        {
            get { return string.IsNullOrEmpty(txtSgst2.Text) ? 0 : Convert.ToDecimal(txtSgst2.Text); }
            set { txtSgst2.Text = value.ToString("0.00"); }
        }
        public decimal TaxVal12
        {
            get { return string.IsNullOrEmpty(txtTaxVal12.Text) ? 0 : Convert.ToDecimal(txtTaxVal12.Text); }
            set { txtTaxVal12.Text = value.ToString("0.00"); }
        }
        public decimal Cgst6
        {
            get { return string.IsNullOrEmpty(txtCgst6.Text) ? 0 : Convert.ToDecimal(txtCgst6.Text); }
            set { txtCgst6.Text = value.ToString("0.00"); }
        }
        public decimal Sgst6
        {
            get { return string.IsNullOrEmpty(txtSgst6.Text) ? 0 : Convert.ToDecimal(txtSgst6.Text); }
            set { txtSgst6.Text = value.ToString("0.00"); }
        }
        public decimal TaxVal18
        {
            get { return string.IsNullOrEmpty(txtTaxVal18.Text) ? 0 : Convert.ToDecimal(txtTaxVal18.Text); }
            set { txtTaxVal18.Text = value.ToString("0.00"); }
        }
        public decimal Cgst9
        {
            get { return string.IsNullOrEmpty(txtCgst9.Text) ? 0 : Convert.ToDecimal(txtCgst9.Text); }
            set { txtCgst9.Text = value.ToString("0.00"); }
        }
        public decimal Sgst9
        {
            get { return string.IsNullOrEmpty(txtSgst9.Text) ? 0 : Convert.ToDecimal(txtSgst9.Text); }
            set { txtSgst9.Text = value.ToString("0.00"); }
        }
        public decimal TaxVal28
        {
            get { return string.IsNullOrEmpty(txtTaxVal28.Text) ? 0 : Convert.ToDecimal(txtTaxVal28.Text); }
            set { txtTaxVal28.Text = value.ToString("0.00"); }
        }
        public decimal Cgst14
        {
            get { return string.IsNullOrEmpty(txtCgst14.Text) ? 0 : Convert.ToDecimal(txtCgst14.Text); }
            set { txtCgst14.Text = value.ToString("0.00"); }
        }
        public decimal Sgst14
        {
            get { return string.IsNullOrEmpty(txtSgst14.Text) ? 0 : Convert.ToDecimal(txtSgst14.Text); }
            set { txtSgst14.Text = value.ToString("0.00"); }
        }
        /// <summary>
        /// The designer sets IsNegativeOrPositive on this box, so a negative adjustment lowers the
        /// grand total.
        /// </summary>
        public decimal Adjest
        {
            get { return string.IsNullOrEmpty(txtAdjest.Text) ? 0 : Convert.ToDecimal(txtAdjest.Text); }
            set { txtAdjest.Text = value.ToString("0.00"); }
        }
        /// <summary>
        /// amount_Validated overwrites this box after every validated edit, so anything typed here
        /// is replaced.
        /// </summary>
        public decimal GrandTotal
        {
            get { return string.IsNullOrEmpty(txtGrandTotal.Text) ? 0 : Convert.ToDecimal(txtGrandTotal.Text); }
            set { txtGrandTotal.Text = value.ToString("0.00"); }
        }
        public string Remark
        {
            get { return txtRemark.Text; }
            set { txtRemark.Text = value; }
        }

        /// <summary>
        /// A taxable value fills its CGST and SGST at half the rate each (5%% gives 2.5%% and
        /// 2.5%%); any change recomputes the grand total.
        /// </summary>
        private void amount_Validated(object sender, EventArgs e)
        {
            // Only a taxable-value box rewrites its CGST and SGST. A value typed straight into a
            // tax box stays until its taxable box is validated again.
            if (sender == txtTaxVal5)
            {
                // Math.Round uses banker's rounding. For example, 10.10 × 2.5 / 100 = 0.2525,
                // which becomes 0.25 for both CGST and SGST.
                Cgst2 = Sgst2 = Math.Round(TaxVal5 * 2.5m / 100, 2);
            }
            else if (sender == txtTaxVal12)
            {
                Cgst6 = Sgst6 = Math.Round(TaxVal12 * 6m / 100, 2);
            }
            else if (sender == txtTaxVal18)
            {
                // For example, a taxable value of 1000 gives 90.00 CGST and 90.00 SGST, adding
                // 1180 to the total.
                Cgst9 = Sgst9 = Math.Round(TaxVal18 * 9m / 100, 2);
            }
            else if (sender == txtTaxVal28)
            {
                Cgst14 = Sgst14 = Math.Round(TaxVal28 * 14m / 100, 2);
            }
            // The taxes are written before this sum so that it reads the new values.
            GrandTotal = ExemputedPurchase + TaxVal5 + TaxVal12 + TaxVal18 + TaxVal28 + Cgst2 + Sgst2 + Cgst6 + Sgst6 + Cgst9 + Sgst9 + Cgst14 + Sgst14 + Adjest;
        }
    }
}
