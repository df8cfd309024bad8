using System;
using System.Windows.Forms;

namespace GstBilling.UserCustomControl
{
    /// <summary>
    /// Asked when the purchase invoice number typed already exits: correct it, delete it or close.
    /// </summary>
    public partial class ucPurchaseInvAlreadyExitsPnl : UserControl
    {
        public ucPurchaseInvAlreadyExitsPnl()
        {
            InitializeComponent();
        }
        public Button BtnCorrect
        {
            get { return btnCorrect; }
        }
        public Button BtnDelete
        {
            get { return btnDelete; }
        }
        public Button BtnClose
        {
            get { return btnClose; }
        }
    }
}
