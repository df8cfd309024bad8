using System;
using System.Windows.Forms;

namespace GstBilling.UcCommon
{
    /// <summary>
    /// Asks for a password; the screen checks TxtPassword when BtnContinue is pressed.
    /// </summary>
    public partial class ucPassword : UserControl
    {
        public ucPassword()
        {
            InitializeComponent();
        }
        public TextBox TxtPassword
        {
            get { return txtPassword; }
        }
        public Button BtnContinue
        {
            get { return btnContinue; }
        }
    }
}
