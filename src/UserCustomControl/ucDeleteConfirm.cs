using System;
using System.Windows.Forms;

namespace GstBilling.UserCustomControl
{
    /// <summary>
    /// Asks to confirm a delete; the screen attaches the Click handlers and hides the panel.
    /// </summary>
    public partial class ucDeleteConfirm : UserControl
    {
        public ucDeleteConfirm()
        {
            InitializeComponent();
        }
        public Button BtnYes
        {
            get { return btnYes; }
        }
        public Button BtnNo
        {
            get { return btnNo; }
        }
    }
}
