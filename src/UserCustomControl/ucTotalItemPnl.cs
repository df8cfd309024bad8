using System;
using System.Windows.Forms;

namespace GstBilling.UserCustomControl
{
    /// <summary>
    /// Shows the number of items in the voucher being entered.
    /// </summary>
    public partial class ucTotalItemPnl : UserControl
    {
        public ucTotalItemPnl()
        {
            InitializeComponent();
        }
        public Label LblTotalItem
        {
            get { return lblTotalItem; }
        }
    }
}
