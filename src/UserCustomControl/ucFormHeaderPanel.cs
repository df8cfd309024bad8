using System;
using System.Windows.Forms;

namespace GstBilling.UserCustomControl
{
    /// <summary>
    /// Title strip of a screen: docks itself at the top; the screen writes its title into LblTitle.
    /// </summary>
    public partial class ucFormHeaderPanel : UserControl
    {
        public ucFormHeaderPanel()
        {
            InitializeComponent();
        }
        public Label LblTitle
        {
            get { return lblTitle; }
        }
    }
}
