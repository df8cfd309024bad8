/*
 * Shows per-item and bill figures on labels for a sale screen to set and read back. Numeric
 * properties keep their exact value in a backing field and write only a formatted copy to their
 * label, so reads never parse label text. String properties have no field; their label's text is
 * the stored value.
 */
using System;
using System.Windows.Forms;

namespace GstBilling.UserCustomControl
{
    /// <summary>
    /// Footer of the sale screens: the batch, expiry, MRP and rates of the current item and the
    /// bill totals, set by the screen.
    /// </summary>
    public partial class ucSaleFooterPnl : UserControl
    {
        public ucSaleFooterPnl()
        {
            InitializeComponent();
        }
        public string Batch
        {
            get { return lblBatch.Text; }
            set { lblBatch.Text = value; }
        }
        public string Expiry
        {
            get { return lblExpiry.Text; }
            set { lblExpiry.Text = value; }
        }
        /// <summary>
        /// Later fields follow this pattern: the getter returns the unrounded value, while the
        /// label shows two places, so 12.346 displays as 12.35 but Mrp still returns 12.346.
        /// </summary>
        private decimal _mrp;
        public decimal Mrp
        {
            get { return _mrp; }
            set
            {
                _mrp = value;
                lblMrp.Text = value.ToString("0.00");
            }
        }
        private decimal _gstrate;
        public decimal GstRate
        {
            get { return _gstrate; }
            set
            {
                _gstrate = value;
                lblGstRate.Text = value.ToString("0.00");
            }
        }
        private decimal _singleqtyamt;
        public decimal SingleQtyAmt
        {
            get { return _singleqtyamt; }
            set
            {
                _singleqtyamt = value;
                lblSingleQtyAmt.Text = value.ToString("0.00");
            }
        }
        private decimal _currenttotal;
        public decimal CurrentTotal
        {
            get { return _currenttotal; }
            set
            {
                _currenttotal = value;
                lblCurrentTotal.Text = value.ToString("0.00");
            }
        }
        /// <summary>
        /// The caller passes text that is shown as given, with no formatting applied.
        /// </summary>
        public string Profit
        {
            get { return lblProfit.Text; }
            set { lblProfit.Text = value; }
        }
        public string TotalProfit
        {
            get { return lblTotalProfit.Text; }
            set { lblTotalProfit.Text = value; }
        }
        private int _totalitems;
        public int TotalItems
        {
            get { return _totalitems; }
            set
            {
                _totalitems = value;
                // Shown with no decimal places, unlike the decimal totals.
                lblTotalItems.Text = value.ToString();
            }
        }
        private decimal _gradtotal;
        /// <summary>
        /// Reading GradTotal returns the field, so text written straight to lblGradTotal is never
        /// reflected in this value.
        /// </summary>
        public decimal GradTotal
        {
            get { return _gradtotal; }
            set
            {
                _gradtotal = value;
                lblGradTotal.Text = value.ToString("0.00");
            }
        }
    }
}
