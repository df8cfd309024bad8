/*
 * Shows the fixed question "Do You Want To Print?" with Yes and No buttons. The control wires no
 * click handlers itself; the host attaches them through these properties.
 */
using System;
using System.Windows.Forms;

namespace GstBilling.UcCommon
{
    /// <summary>
    /// Asks whether to print.
    /// </summary>
    public partial class ucWantPrint : UserControl
    {
        public ucWantPrint()
        {
            InitializeComponent();
        }
        public Button BtnPrintYes
        {
            get { return btnPrintYes; }
        }
        public Button BtnPrintNo
        {
            get { return btnPrintNo; }
        }
    }
}
