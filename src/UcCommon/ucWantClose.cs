/*
 * Shows a close-confirmation prompt and exposes its two buttons so the hosting screen can attach
 * what each choice does.
 */
using System;
using System.Windows.Forms;

namespace GstBilling.UcCommon
{
    /// <summary>
    /// Asks whether to close the screen.
    /// </summary>
    public partial class ucWantClose : UserControl
    {
        public ucWantClose()
        {
            InitializeComponent();
        }
        public Button BtnCloseYes
        {
            get { return btnCloseYes; }
        }
        /// <summary>
        /// The spelling BtnClosetNo is what callers must use.
        /// </summary>
        public Button BtnClosetNo
        {
            get { return btnClosetNo; }
        }
    }
}
