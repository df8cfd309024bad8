using System;
using System.Windows.Forms;

namespace GstBilling.UserCustomControl
{
    /// <summary>
    /// Asks whether to make the short list afresh or open the previous one.
    /// </summary>
    public partial class ucShortListIIAlready : UserControl
    {
        public ucShortListIIAlready()
        {
            InitializeComponent();
        }
        public Button BtnFresh
        {
            get { return btnFresh; }
        }
        public Button BtnPrevious
        {
            get { return btnPrevious; }
        }
    }
}
