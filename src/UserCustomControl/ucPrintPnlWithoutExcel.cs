using System;
using System.Windows.Forms;

namespace GstBilling.UserCustomControl
{
    /// <summary>
    /// Asks how to print the saved voucher: not at all, one or two copies, or as a PDF file.
    /// </summary>
    public partial class ucPrintPnlWithoutExcel : UserControl
    {
        public ucPrintPnlWithoutExcel()
        {
            InitializeComponent();
        }
        public Button BtnPrintPnlNotPrint
        {
            get { return btnPrintPnlNotPrint; }
        }
        public Button BtnPrintPnlPrintOne
        {
            get { return btnPrintPnlPrintOne; }
        }
        public Button BtnPrintPnlPrintTwo
        {
            get { return btnPrintPnlPrintTwo; }
        }
        public Button BtnPdf
        {
            get { return btnPdf; }
        }
    }
}
