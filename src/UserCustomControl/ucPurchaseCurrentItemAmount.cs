using System;
using System.Windows.Forms;

namespace GstBilling.UserCustomControl
{
    /// <summary>
    /// Shows the amounts of the purchase item being entered and the invoice total.
    /// </summary>
    public partial class ucPurchaseCurrentItemAmount : UserControl
    {
        public ucPurchaseCurrentItemAmount()
        {
            InitializeComponent();
        }
        public Label LblQntRate
        {
            get { return lblQntRate; }
        }
        public Label LblAfterDealDiscount
        {
            get { return lblAfterDealDiscount; }
        }
        public Label LblFinalAmt
        {
            get { return lblFinalAmt; }
        }
        public Label LblGrandTotal
        {
            get { return lblGrandTotal; }
        }
    }
}
