using System;
using System.Windows.Forms;

namespace GstBilling.UserControlAlreadyExits
{
    /// <summary>
    /// Asks how to print the saved voucher: not at all, one to three copies, or as a PDF file.
    /// </summary>
    public partial class ucPrintAndPdfOnly : UserControl
    {
        public ucPrintAndPdfOnly()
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
        public Button BtnPrintPnlPrintThree
        {
            get { return btnPrintPnlPrintThree; }
        }
        public Button BtnSaveToDrive
        {
            get { return btnSaveToDrive; }
        }
    }
}
