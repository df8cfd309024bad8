using System;
using System.Windows.Forms;

namespace GstBilling.UcCommon
{
    /// <summary>
    /// Asks whether to print, save as PDF or Excel, or not print.
    /// </summary>
    public partial class ucWantPrintPdfExcel : UserControl
    {
        public ucWantPrintPdfExcel()
        {
            InitializeComponent();
        }
        public Button BtnPrint
        {
            get { return btnPrint; }
        }
        public Button BtnPdf
        {
            get { return btnPdf; }
        }
        public Button BtnExcl
        {
            get { return btnExcl; }
        }
        public Button BtnNotPrint
        {
            get { return btnNotPrint; }
        }
    }
}
