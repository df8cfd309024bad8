using System;
using System.Windows.Forms;

namespace GstBilling.UserCustomControl
{
    /// <summary>
    /// Asked when the bill number typed already exits: correct, delete, print, cancel or close.
    /// </summary>
    public partial class ucSaleBillAlreadyExitsPnl : UserControl
    {
        public ucSaleBillAlreadyExitsPnl()
        {
            InitializeComponent();
        }
        public Label LblTitle
        {
            get { return lblTitle; }
        }
        public Button BtnCorrect
        {
            get { return btnCorrect; }
        }
        public Button BtnDelete
        {
            get { return btnDelete; }
        }
        public Button BtnPrint
        {
            get { return btnPrint; }
        }
        public Button BtnCancel
        {
            get { return btnCancel; }
        }
        public Button BtnClose
        {
            get { return btnClose; }
        }
    }
}
