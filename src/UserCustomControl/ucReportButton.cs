using System;
using System.Windows.Forms;

namespace GstBilling.UserCustomControl
{
    /// <summary>
    /// Show, Print, Export and Close buttons of a report screen; the screen attaches the Click
    /// handlers.
    /// </summary>
    public partial class ucReportButton : UserControl
    {
        public ucReportButton()
        {
            InitializeComponent();
        }
        public Button BtnShow
        {
            get { return btnShow; }
        }
        public Button BtnPrint
        {
            get { return btnPrint; }
        }
        public Button BtnExport
        {
            get { return btnExport; }
        }
        public Button BtnClose
        {
            get { return btnClose; }
        }
    }
}
