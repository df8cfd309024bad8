/*
 * Wraps the order and courier text boxes and date pickers as typed properties, so the sale screen
 * can read and write values without touching the controls. Text fields pass through unchanged.
 * Numeric fields read empty text as zero and write a fixed format. clearTxt resets every box for
 * the next bill.
 */
using System;
using System.Windows.Forms;

namespace GstBilling.UserCustomControl
{
    /// <summary>
    /// Order and courier details of a distribution sale, read and filled by the sale screen.
    /// </summary>
    public partial class ucDistributionSaleCourior : UserControl
    {
        public ucDistributionSaleCourior()
        {
            InitializeComponent();
        }
        internal string OrderNo
        {
            get { return txtOrderNo.Text; }
            set { txtOrderNo.Text = value; }
        }
        internal DateTime OrderDate
        {
            get { return dtOrderDate.Value; }
            set { dtOrderDate.Value = value; }
        }
        internal string OrderThru
        {
            get { return txtOrderThru.Text; }
            set { txtOrderThru.Text = value; }
        }
        internal string Carrier
        {
            get { return txtCarrier.Text; }
            set { txtCarrier.Text = value; }
        }
        internal string LrNo
        {
            get { return txtLrNo.Text; }
            set { txtLrNo.Text = value; }
        }
        internal DateTime LrDate
        {
            get { return dtLrDate.Value; }
            set { dtLrDate.Value = value; }
        }
        internal string PvtMark
        {
            get { return txtPvtMark.Text; }
            set { txtPvtMark.Text = value; }
        }
        internal decimal Weight
        {
            // Empty text reads as 0. Any other text goes through Convert.ToDecimal with the
            // current culture, so letters or whitespace-only text throw instead of returning 0.
            get { return string.IsNullOrEmpty(txtWeight.Text) ? 0 : Convert.ToDecimal(txtWeight.Text); }
            // Always writes two decimals: 12.5 becomes "12.50", which the getter reads back as
            // 12.50.
            set { txtWeight.Text = value.ToString("0.00"); }
        }
        internal decimal Frieght
        {
            get { return string.IsNullOrEmpty(txtFrieght.Text) ? 0 : Convert.ToDecimal(txtFrieght.Text); }
            set { txtFrieght.Text = value.ToString("0.00"); }
        }
        internal int Case
        {
            // Whole numbers only: "3" reads as 3, while "3.0" makes Convert.ToInt32 throw.
            get { return string.IsNullOrEmpty(txtCase.Text) ? 0 : Convert.ToInt32(txtCase.Text); }
            set { txtCase.Text = value.ToString(); }
        }
        internal string Remark
        {
            get { return txtRemark.Text; }
            set { txtRemark.Text = value; }
        }

        /// <summary>
        /// Empties the boxes for the next bill; the dates go back to today.
        /// </summary>
        internal void clearTxt()
        {
            txtOrderNo.Clear();
            txtOrderThru.Clear();
            txtCarrier.Clear();
            txtLrNo.Clear();
            txtPvtMark.Clear();
            txtWeight.Clear();
            txtFrieght.Clear();
            txtCase.Clear();
            txtRemark.Clear();
            // Date drops the time of day, so OrderDate and LrDate read back as midnight today
            // until the user picks another date.
            dtOrderDate.Value = DateTime.Now.Date;
            dtLrDate.Value = DateTime.Now.Date;
        }
    }
}
