using System;
using System.Windows.Forms;

namespace GstBilling.UserCustomControl
{
    /// <summary>
    /// Asks whether to list all products sold to the party or those with a balance only.
    /// </summary>
    public partial class ucSaleProductSoldToPartyOptions : UserControl
    {
        public ucSaleProductSoldToPartyOptions()
        {
            InitializeComponent();
        }
        public Button BtnAllProducct
        {
            get { return btnAllProducct; }
        }
        public Button BtnBalanceOnly
        {
            get { return btnBalanceOnly; }
        }
    }
}
