/*
 * Shows the purchase record behind a stock batch while an item is being sold. The caller sets
 * RECSTO and calls showDetail. That loads a PPT by this value, copies its fields into the labels
 * through the properties, then shows the control on top. Text values live only in their labels,
 * while the three rates also keep their decimal value beside the formatted text.
 */
using System;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.DbClass;

namespace GstBilling.UcDisplay
{
    /// <summary>
    /// Purchase details of the stock batch being sold (showDetail with RECSTO): supplier, invoice,
    /// rates and deal.
    /// </summary>
    public partial class ucPurchaseDetailOfItemWhileSale : UserControl
    {
        public ucPurchaseDetailOfItemWhileSale()
        {
            InitializeComponent();
        }
        public string Supplier
        {
            get { return lblSupplier.Text; }
            set { lblSupplier.Text = value; }
        }
        public string InvoiceNo
        {
            get { return lblInvoiceNo.Text; }
            set { lblInvoiceNo.Text = value; }
        }
        public string RecDate
        {
            get { return lblRecDate.Text; }
            set { lblRecDate.Text = value; }
        }
        public string Batch
        {
            get { return lblBatch.Text; }
            set { lblBatch.Text = value; }
        }
        /// <summary>
        /// The decimal is kept beside the label because the label holds only two-place text:
        /// setting 12.5 shows 12.50 while Mrp still returns 12.5.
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
        private decimal _strate;
        public decimal StRate
        {
            get { return _strate; }
            set
            {
                _strate = value;
                lblStRate.Text = value.ToString("0.00");
            }
        }
        private decimal _trade;
        public decimal Trade
        {
            get { return _trade; }
            set
            {
                _trade = value;
                lblTrade.Text = value.ToString("0.00");
            }
        }
        public string PDeal
        {
            get { return lblPDeal.Text; }
            set { lblPDeal.Text = value; }
        }
        internal int RECSTO;
        private PPT objPpt = new PPT();

        internal void showDetail()
        {
            objPpt = new PPT();
            objPpt.F_RECSTO = RECSTO;
            objPpt.GetPPTDetailBy_Recsto();
            // A null AMS_ID gives an empty supplier instead of a party lookup.
            Supplier = objPpt.AMS_ID == null ? "" : clsStaticMember.getPartyNameAdr(objPpt.AMS_ID.Value);
            InvoiceNo = objPpt.INVOICE_NO;
            // The receive date is shown day first, so a date of 5 March shows as 05/03 followed by
            // the year.
            RecDate = objPpt.F_RECDT.ToString("dd/MM/yyyy");
            Batch = objPpt.BAT_NO;
            Mrp = objPpt.F_MRP;
            StRate = objPpt.F_STRATE;
            Trade = objPpt.F_TRADE;
            PDeal = objPpt.F_PDEAL;
            // BringToFront keeps the panel above any sibling controls that share its space on the
            // parent.
            this.Show();
            this.BringToFront();
        }
    }
}
