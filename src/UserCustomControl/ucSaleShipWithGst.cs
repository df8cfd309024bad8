using System;
using System.Windows.Forms;

namespace GstBilling.UserCustomControl
{
    /// <summary>
    /// Shipping charge of a sale with its GST: CGST and SGST at half the rate each, or IGST at the
    /// full rate; Enter on the rate closes the panel.
    /// </summary>
    public partial class ucSaleShipWithGst : UserControl
    {
        public ucSaleShipWithGst()
        {
            InitializeComponent();
        }
        internal Control ctr;
        internal bool IsIgst;
        internal decimal SHIP_CGST, SHIP_SGST, SHIP_IGST;

        internal decimal SHIP_VAL
        {
            get { return string.IsNullOrEmpty(txtShipVal.Text) ? 0 : Convert.ToDecimal(txtShipVal.Text); }
            set { txtShipVal.Text = value.ToString("0.00"); showTotal(); }
        }

        internal decimal SHIP_GST_RATE
        {
            get { return string.IsNullOrEmpty(txtGstRate.Text) ? 0 : Convert.ToDecimal(txtGstRate.Text); }
            set { txtGstRate.Text = value.ToString("0.00"); showTotal(); }
        }

        /// <summary>
        /// Shipping value with its GST.
        /// </summary>
        internal decimal TOT_SHIP_VAL
        {
            get { return SHIP_VAL + SHIP_CGST + SHIP_SGST + SHIP_IGST; }
        }

        /// <summary>
        /// 1000 at 18% gives CGST 90 and SGST 90, or IGST 180.
        /// </summary>
        private void calcTax()
        {
            decimal tax = Math.Round(SHIP_VAL * SHIP_GST_RATE / 100, 2);
            if (IsIgst)
            {
                SHIP_IGST = tax;
                SHIP_CGST = SHIP_SGST = 0;
            }
            else
            {
                SHIP_CGST = Math.Round(tax / 2, 2);
                SHIP_SGST = tax - SHIP_CGST;
                SHIP_IGST = 0;
            }
        }

        private void showTotal()
        {
            lblTax.Text = (SHIP_CGST + SHIP_SGST + SHIP_IGST).ToString("0.00");
            lblTotal.Text = TOT_SHIP_VAL.ToString("0.00");
        }

        private void ship_Validated(object sender, EventArgs e)
        {
            calcTax();
            showTotal();
        }

        private void txtGstRate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                calcTax();
                showTotal();
                this.Hide();
                ctr.Focus();
            }
        }
    }
}
