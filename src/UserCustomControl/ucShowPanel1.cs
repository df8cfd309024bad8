using System;
using System.Windows.Forms;

namespace GstBilling.UserCustomControl
{
    /// <summary>
    /// Show, Refresh and Close buttons of a screen; the screen attaches the Click handlers.
    /// </summary>
    public partial class ucShowPanel1 : UserControl
    {
        public ucShowPanel1()
        {
            InitializeComponent();
        }
        public Button BtnShow
        {
            get { return btnShow; }
        }
        public Button BtnRefresh
        {
            get { return btnRefresh; }
        }
        public Button BtnClose
        {
            get { return btnClose; }
        }
    }
}
