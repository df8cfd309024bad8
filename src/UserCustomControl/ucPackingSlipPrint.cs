using System;
using System.Windows.Forms;

namespace GstBilling.UserCustomControl
{
    /// <summary>
    /// Asks whether to print the normal bill or the packing slip.
    /// </summary>
    public partial class ucPackingSlipPrint : UserControl
    {
        public ucPackingSlipPrint()
        {
            InitializeComponent();
        }
        public Button BtnNormal
        {
            get { return btnNormal; }
        }
        public Button BtnPackingSlip
        {
            get { return btnPackingSlip; }
        }
    }
}
