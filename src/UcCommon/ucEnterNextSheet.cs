using System;
using System.Windows.Forms;

namespace GstBilling.UcCommon
{
    /// <summary>
    /// Asks whether to go on to the next sheet.
    /// </summary>
    public partial class ucEnterNextSheet : UserControl
    {
        public ucEnterNextSheet()
        {
            InitializeComponent();
        }
        public Button BtnYesNextSheet
        {
            get { return btnYesNextSheet; }
        }
        public Button BtnNoNextSheet
        {
            get { return btnNoNextSheet; }
        }
    }
}
