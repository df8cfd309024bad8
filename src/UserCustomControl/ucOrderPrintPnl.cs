using System;
using System.Windows.Forms;

namespace GstBilling.UserCustomControl
{
    /// <summary>
    /// Asks how to print the order: not at all, one or two copies, to Excel or to PDF.
    /// </summary>
    public partial class ucOrderPrintPnl : UserControl
    {
        public ucOrderPrintPnl()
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
        public Button BtnExcel
        {
            get { return btnExcel; }
        }
        public Button BtnPdf
        {
            get { return btnPdf; }
        }
    }
}
