/*
 * Shows a confirmation prompt whose question the caller supplies, and exposes Yes and No buttons
 * for the host's own click handlers.
 */
using System;
using System.Windows.Forms;

namespace GstBilling.UcCommon
{
    /// <summary>
    /// Asks a question set in Title, Yes first.
    /// </summary>
    public partial class ucYesNo : UserControl
    {
        public ucYesNo()
        {
            InitializeComponent();
        }
        public Button BtnYes
        {
            get { return btnYes; }
        }
        public Button BtnNo
        {
            get { return btnNo; }
        }
        /// <summary>
        /// The label starts with no text, so the prompt stays blank until a caller sets Title.
        /// </summary>
        public string Title
        {
            get { return lblTitle.Text; }
            set { lblTitle.Text = value; }
        }
    }
}
