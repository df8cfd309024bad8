using System;
using System.Windows.Forms;

namespace GstBilling.UcCommon
{
    /// <summary>
    /// Asks whether to leave the entry being made.
    /// </summary>
    public partial class ucEscapeFromEnterModePnl : UserControl
    {
        public ucEscapeFromEnterModePnl()
        {
            InitializeComponent();
        }
        public Button BtnYesEscpeFromEntering
        {
            get { return btnYesEscpeFromEntering; }
        }
        public Button BtnNoEscpeFromEntering
        {
            get { return btnNoEscpeFromEntering; }
        }
    }
}
