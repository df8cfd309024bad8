using System;
using System.Windows.Forms;

namespace GstBilling.UcDisplay
{
    /// <summary>
    /// Message panel that GuiExtensionMethods.ShowMessage puts over a control.
    /// </summary>
    public partial class ucMessageBox : UserControl
    {
        public ucMessageBox()
        {
            InitializeComponent();
        }
        public Label LblMessage
        {
            get { return lblMessage; }
        }
    }
}
