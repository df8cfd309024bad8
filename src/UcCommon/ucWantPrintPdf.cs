/*
 * Exposes the message label and the three buttons so that the owning screen can set the text and
 * attach its own Click handlers; the control handles no clicks itself.
 */
using System;
using System.Windows.Forms;

namespace GstBilling.UcCommon
{
    /// <summary>
    /// Asks whether to print, save as PDF or not print.
    /// </summary>
    public partial class ucWantPrintPdf : UserControl
    {
        public ucWantPrintPdf()
        {
            InitializeComponent();
        }
        public Label LblMsz
        {
            get { return lblMsz; }
        }
        public Button BtnPrint
        {
            get { return btnPrint; }
        }
        public Button BtnPdf
        {
            get { return btnPdf; }
        }
        public Button BtnNotPrint
        {
            get { return btnNotPrint; }
        }
    }
}
