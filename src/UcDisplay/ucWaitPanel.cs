using System;
using System.Windows.Forms;

namespace GstBilling.UcDisplay
{
    /// <summary>
    /// Shown over a screen while a long job runs; the screen shows and hides it.
    /// </summary>
    public partial class ucWaitPanel : UserControl
    {
        public ucWaitPanel()
        {
            InitializeComponent();
        }
        public Label LblMessage
        {
            get { return lblMessage; }
        }
    }
}
