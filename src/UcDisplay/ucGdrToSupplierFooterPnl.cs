/*
 * Holds the six display values of a goods-return footer. Each property reads and writes the Text
 * of its own label directly, so the label is the only store. Nothing here loads or computes a
 * value; whoever owns the panel sets them all.
 */
using System;
using System.Windows.Forms;

namespace GstBilling.UcDisplay
{
    /// <summary>
    /// Footer of goods return to supplier: where the current item was bought and returned from, set
    /// by the screen.
    /// </summary>
    public partial class ucGdrToSupplierFooterPnl : UserControl
    {
        public ucGdrToSupplierFooterPnl()
        {
            InitializeComponent();
        }
        public string PurchaseFrom
        {
            get { return lblPurchaseFrom.Text; }
            set { lblPurchaseFrom.Text = value; }
        }
        public string ReturnFrom
        {
            get { return lblReturnFrom.Text; }
            set { lblReturnFrom.Text = value; }
        }
        public string InvDt
        {
            get { return lblInvDt.Text; }
            set { lblInvDt.Text = value; }
        }
        public string PurchaseDeal
        {
            get { return lblPurchaseDeal.Text; }
            set { lblPurchaseDeal.Text = value; }
        }
        public string StRate
        {
            get { return lblStRate.Text; }
            set { lblStRate.Text = value; }
        }
        public string Packing
        {
            get { return lblPacking.Text; }
            set { lblPacking.Text = value; }
        }
        /// <summary>
        /// Returns the label object itself rather than its text, so a caller can change its look or
        /// other properties as well as its wording.
        /// </summary>
        public Label LblReturnFrom
        {
            get { return lblReturnFrom; }
        }
    }
}
