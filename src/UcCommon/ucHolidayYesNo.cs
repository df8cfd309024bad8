using System;
using System.Windows.Forms;

namespace GstBilling.UcCommon
{
    /// <summary>
    /// Asks again when a date typed falls on a Sunday: Yes goes on to CtrlNextFocus, No returns to
    /// the date.
    /// </summary>
    public partial class ucHolidayYesNo : UserControl
    {
        public ucHolidayYesNo()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The date box checked by ValidateHoliday.
        /// </summary>
        internal CustomControl.MaskedDate CtrlValidate;
        /// <summary>
        /// Receives the focus when the holiday date is kept.
        /// </summary>
        internal Control CtrlNextFocus;

        /// <summary>
        /// Shows the question when the date in CtrlValidate is a Sunday; other dates pass.
        /// </summary>
        internal void ValidateHoliday()
        {
            if (CtrlValidate.Value.DayOfWeek == DayOfWeek.Sunday)
            {
                this.Show();
                this.BringToFront();
                btnNo.Focus();
            }
        }

        private void btnYes_Click(object sender, EventArgs e)
        {
            this.Hide();
            CtrlNextFocus.Focus();
        }

        private void btnNo_Click(object sender, EventArgs e)
        {
            this.Hide();
            CtrlValidate.Focus();
        }
    }
}
