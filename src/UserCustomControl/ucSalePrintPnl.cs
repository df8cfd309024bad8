using System;
using System.Windows.Forms;

namespace GstBilling.UserCustomControl
{
    /// <summary>
    /// Asks how to print the saved bill: not at all, one to three copies, on screen, as a PDF or as
    /// a CSV file.
    /// </summary>
    public partial class ucSalePrintPnl : UserControl
    {
        public ucSalePrintPnl()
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
        public Button BtnSeeScreen
        {
            get { return btnSeeScreen; }
        }
        public Button BtnSaveToDrive
        {
            get { return btnSaveToDrive; }
        }
        public Button BtnSaveToCSV
        {
            get { return btnSaveToCSV; }
        }
    }
}
