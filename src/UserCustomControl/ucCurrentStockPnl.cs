using System;
using System.Windows.Forms;

namespace GstBilling.UserCustomControl
{
    /// <summary>
    /// Shows the current stock of the item being entered.
    /// </summary>
    public partial class ucCurrentStockPnl : UserControl
    {
        public ucCurrentStockPnl()
        {
            InitializeComponent();
        }
        public Label LblStock
        {
            get { return lblStock; }
        }
    }
}
