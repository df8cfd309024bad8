/*
 * A fixed yes/no prompt with no behaviour of its own; the label and both buttons are exposed
 * read-only so the owning screen can change the text and attach its own Click handlers.
 */
using System;
using System.Windows.Forms;

namespace GstBilling.UserCustomControl
{
    /// <summary>
    /// Asks whether to make a credit note.
    /// </summary>
    public partial class ucWantCN : UserControl
    {
        public ucWantCN()
        {
            InitializeComponent();
        }
        public Label LblMsz
        {
            get { return lblMsz; }
        }
        public Button BtnCnYes
        {
            get { return btnCnYes; }
        }
        public Button BtnCnNo
        {
            get { return btnCnNo; }
        }
    }
}
