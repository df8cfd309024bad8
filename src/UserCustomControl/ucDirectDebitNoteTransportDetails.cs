/*
 * Groups the transport inputs of a direct debit note (G.R. number and date, number of cases,
 * transport name, remark). It exposes each to the host through a property and forwards the KeyDown
 * of each of the four text boxes to the control's own KeyDown, so the host can handle their keys
 * with one handler.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
namespace GstBilling.UserCustomControl
{
    public partial class ucDirectDebitNoteTransportDetails : UserControl
    {
        public ucDirectDebitNoteTransportDetails()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The setters only change the field the getter returns; the control already placed in
        /// Controls stays on screen.
        /// </summary>
        internal GstBilling.CustomControl.customDtTmPick DtGrDate {
            get { return dtGrDate; }
            set { dtGrDate = value; }
        }

        internal GstBilling.CustomControl.IntTextBox TxtNoOfCase {
            get { return txtNoOfCase; }
            set { txtNoOfCase = value; }
        }

        internal GstBilling.CustomControl.AlfaCharTxtBox TxtTransport {
            get { return txtTransport; }
            set { txtTransport = value; }
        }

        internal GstBilling.CustomControl.IntTextBox TxtGrNo {
            get { return txtGrNo; }
            set { txtGrNo = value; }
        }

        internal GstBilling.CustomControl.AlfaCharTxtBox TxtRemark {
            get { return txtRemark; }
            set { txtRemark = value; }
        }

        private void ucDirectDebitNoteTransportDetails_Load(object sender, EventArgs e)
        {

        }

        private void txtGrNo_KeyDown(object sender, KeyEventArgs e)
        {
           // The same KeyEventArgs is passed on, so a host handler that sets Handled or
           // SuppressKeyPress also affects the key in the text box.
           this.OnKeyDown(e);
        }

        private void txtNoOfCase_KeyDown(object sender, KeyEventArgs e)
        {
            this.OnKeyDown(e);
        }

        private void txtTransport_KeyDown(object sender, KeyEventArgs e)
        {
            this.OnKeyDown(e);
        }

        private void txtRemark_KeyDown(object sender, KeyEventArgs e)
        {
            this.OnKeyDown(e);
        }
    }
}
