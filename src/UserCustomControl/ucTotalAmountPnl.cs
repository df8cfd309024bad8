using System;
using System.Windows.Forms;

namespace GstBilling.UserCustomControl
{
    /// <summary>
    /// Shows the total amount of the voucher being entered.
    /// </summary>
    public partial class ucTotalAmountPnl : UserControl
    {
        public ucTotalAmountPnl()
        {
            InitializeComponent();
        }
        public Label LblTotalAmount
        {
            get { return lblTotalAmount; }
        }
    }
}
