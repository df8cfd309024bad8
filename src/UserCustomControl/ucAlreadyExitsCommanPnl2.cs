using System;
using System.Windows.Forms;

namespace GstBilling.UserCustomControl
{
    /// <summary>
    /// Asked when the number typed already exits: correct, cancel, delete or close; the screen sets
    /// Title and attaches the Click handlers.
    /// </summary>
    public partial class ucAlreadyExitsCommanPnl2 : UserControl
    {
        public ucAlreadyExitsCommanPnl2()
        {
            InitializeComponent();
        }
        public Button BtnCorrect
        {
            get { return btnCorrect; }
        }
        public Button BtnCancel
        {
            get { return btnCancel; }
        }
        public Button BtnDelete
        {
            get { return btnDelete; }
        }
        public Button BtnClose
        {
            get { return btnClose; }
        }
        public string Title
        {
            get { return lblTitle.Text; }
            set { lblTitle.Text = value; }
        }
    }
}
