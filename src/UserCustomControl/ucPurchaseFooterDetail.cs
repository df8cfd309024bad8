/*
 * Shows reference figures for the item being bought, in the footer of the purchase screens, which
 * fill and read them. The last rates, GST, expiry and the two margins pass through as plain label
 * text with no formatting. The present rates and the distribution rate are decimals kept in fields
 * and shown with two decimals.
 */
using System;
using System.Windows.Forms;

namespace GstBilling.UserCustomControl
{
    /// <summary>
    /// Footer of the purchase screens: last and present rates and margins of the current item, set
    /// and read by the screen.
    /// </summary>
    public partial class ucPurchaseFooterDetail : UserControl
    {
        public ucPurchaseFooterDetail()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The text properties store nothing beyond the label, so each getter returns exactly what
        /// was last set.
        /// </summary>
        public string LastMrp
        {
            get { return lblLastMrp.Text; }
            set { lblLastMrp.Text = value; }
        }
        public string LastStRate
        {
            get { return lblLastStRate.Text; }
            set { lblLastStRate.Text = value; }
        }
        public string LastTrade
        {
            get { return lblLastTrade.Text; }
            set { lblLastTrade.Text = value; }
        }
        public string Gst
        {
            get { return lblGst.Text; }
            set { lblGst.Text = value; }
        }
        public string Expiry
        {
            get { return lblExpiry.Text; }
            set { lblExpiry.Text = value; }
        }
        /// <summary>
        /// The field starts at zero, which matches the 0.00 text the designer gives the label, so
        /// the display and the getter agree before the first assignment; a value of 7.5 would show
        /// as 7.50.
        /// </summary>
        private decimal _preststrate;
        public decimal PrestStRate
        {
            get { return _preststrate; }
            set
            {
                _preststrate = value;
                lblPrestStRate.Text = value.ToString("0.00");
            }
        }
        private decimal _presttrade;
        public decimal PrestTrade
        {
            get { return _presttrade; }
            set
            {
                _presttrade = value;
                lblPrestTrade.Text = value.ToString("0.00");
            }
        }
        private decimal _distributionrate;
        public decimal DistributionRate
        {
            get { return _distributionrate; }
            set
            {
                _distributionrate = value;
                lblDistributionRate.Text = value.ToString("0.00");
            }
        }
        /// <summary>
        /// SMarg and TMarg are plain text, so any formatting of the margins is left to the caller.
        /// </summary>
        public string SMarg
        {
            get { return lblSMarg.Text; }
            set { lblSMarg.Text = value; }
        }
        public string TMarg
        {
            get { return lblTMarg.Text; }
            set { lblTMarg.Text = value; }
        }
    }
}
