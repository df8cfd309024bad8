/*
 * Holds the amounts of a sale to another state. Each decimal property reads and writes its text
 * box, with the text serving as the only store. When a box is validated, amount_Validated may
 * recompute one IGST amount and then rebuilds the grand total from the other values. Callers can
 * load a saved entry through the setters and read it back through the getters.
 */
using System;
using System.Windows.Forms;

namespace GstBilling.UserCustomControl
{
    /// <summary>
    /// Amounts of a plain sale to another state: taxable values by rate with their IGST, adjustment
    /// and grand total.
    /// </summary>
    public partial class ucSaleOutwardInterState : UserControl
    {
        public ucSaleOutwardInterState()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Empty text reads as 0, and the setter writes two decimals, so 12.5 shows as 12.50.
        /// Convert.ToDecimal follows the current culture and throws on text it cannot parse.
        /// </summary>
        public decimal ExemputedPurchase
        {
            get { return string.IsNullOrEmpty(txtExemputedPurchase.Text) ? 0 : Convert.ToDecimal(txtExemputedPurchase.Text); }
            set { txtExemputedPurchase.Text = value.ToString("0.00"); }
        }
        /// <summary>
        /// Quantity is kept beside the amounts but is never added into GrandTotal.
        /// </summary>
        public decimal Qantity
        {
            get { return string.IsNullOrEmpty(txtQantity.Text) ? 0 : Convert.ToDecimal(txtQantity.Text); }
            set { txtQantity.Text = value.ToString("0.00"); }
        }
        public decimal TaxVal5
        {
            get { return string.IsNullOrEmpty(txtTaxVal5.Text) ? 0 : Convert.ToDecimal(txtTaxVal5.Text); }
            set { txtTaxVal5.Text = value.ToString("0.00"); }
        }
        public decimal Igst5
        {
            get { return string.IsNullOrEmpty(txtIgst5.Text) ? 0 : Convert.ToDecimal(txtIgst5.Text); }
            set { txtIgst5.Text = value.ToString("0.00"); }
        }
        public decimal TaxVal12
        {
            get { return string.IsNullOrEmpty(txtTaxVal12.Text) ? 0 : Convert.ToDecimal(txtTaxVal12.Text); }
            set { txtTaxVal12.Text = value.ToString("0.00"); }
        }
        public decimal Igst12
        {
            get { return string.IsNullOrEmpty(txtIgst12.Text) ? 0 : Convert.ToDecimal(txtIgst12.Text); }
            set { txtIgst12.Text = value.ToString("0.00"); }
        }
        public decimal TaxVal18
        {
            get { return string.IsNullOrEmpty(txtTaxVal18.Text) ? 0 : Convert.ToDecimal(txtTaxVal18.Text); }
            set { txtTaxVal18.Text = value.ToString("0.00"); }
        }
        public decimal Igst18
        {
            get { return string.IsNullOrEmpty(txtIgst18.Text) ? 0 : Convert.ToDecimal(txtIgst18.Text); }
            set { txtIgst18.Text = value.ToString("0.00"); }
        }
        public decimal TaxVal28
        {
            get { return string.IsNullOrEmpty(txtTaxVal28.Text) ? 0 : Convert.ToDecimal(txtTaxVal28.Text); }
            set { txtTaxVal28.Text = value.ToString("0.00"); }
        }
        public decimal Igst28
        {
            get { return string.IsNullOrEmpty(txtIgst28.Text) ? 0 : Convert.ToDecimal(txtIgst28.Text); }
            set { txtIgst28.Text = value.ToString("0.00"); }
        }
        public decimal Adjest
        {
            get { return string.IsNullOrEmpty(txtAdjest.Text) ? 0 : Convert.ToDecimal(txtAdjest.Text); }
            set { txtAdjest.Text = value.ToString("0.00"); }
        }
        /// <summary>
        /// amount_Validated overwrites this on every pass, so a value set here lasts only until the
        /// next validation.
        /// </summary>
        public decimal GrandTotal
        {
            get { return string.IsNullOrEmpty(txtGrandTotal.Text) ? 0 : Convert.ToDecimal(txtGrandTotal.Text); }
            set { txtGrandTotal.Text = value.ToString("0.00"); }
        }
        /// <summary>
        /// HSN, Remark and Company pass the text through as entered, with no parsing.
        /// </summary>
        public string HSN
        {
            get { return txtHSN.Text; }
            set { txtHSN.Text = value; }
        }
        public string Remark
        {
            get { return txtRemark.Text; }
            set { txtRemark.Text = value; }
        }
        public string Company
        {
            get { return txtCompany.Text; }
            set { txtCompany.Text = value; }
        }

        /// <summary>
        /// A taxable value fills its IGST at the full rate; any change recomputes the grand total.
        /// </summary>
        private void amount_Validated(object sender, EventArgs e)
        {
            // Only a taxable-value box recomputes its own IGST. For any other sender no IGST is
            // written, so a hand-entered IGST stays until its taxable value is validated again.
            if (sender == txtTaxVal5)
            {
                // For example, 1234.50 × 5 / 100 = 61.725. Math.Round rounds a midpoint to the
                // even digit by default, so the result is 61.72.
                Igst5 = Math.Round(TaxVal5 * 5m / 100, 2);
            }
            else if (sender == txtTaxVal12)
            {
                Igst12 = Math.Round(TaxVal12 * 12m / 100, 2);
            }
            else if (sender == txtTaxVal18)
            {
                Igst18 = Math.Round(TaxVal18 * 18m / 100, 2);
            }
            else if (sender == txtTaxVal28)
            {
                Igst28 = Math.Round(TaxVal28 * 28m / 100, 2);
            }
            // This adds the exempted amount, every taxable value, every IGST and the signed
            // adjustment. For example, 1234.50 + 61.72 + an adjustment of −0.22 gives 1296.00.
            GrandTotal = ExemputedPurchase + TaxVal5 + TaxVal12 + TaxVal18 + TaxVal28 + Igst5 + Igst12 + Igst18 + Igst28 + Adjest;
        }
    }
}
