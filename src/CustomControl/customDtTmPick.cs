/*
 * A DateTimePicker that, once created, shows dd/MM/yyyy, starts at today and limits the range to
 * clsStaticMember's STDT..ENDDT, or to 2000–2050 when IsMaxMin is false. If a reflected
 * notification with code -759 arrives after an unmodified digit key goes down and before it is
 * released, OnKeyUp sends a synthetic key down and key up with key code 39 to the base window
 * procedure.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace GstBilling.CustomControl
{
    public class customDtTmPick : DateTimePicker
    {
        const int WM_KEYUP = 0x0101;
        const int WM_KEYDOWN = 0x0100;
        /// <summary>
        /// WinForms sends a control's own notify messages back to it as WM_REFLECT combined with
        /// WM_NOTIFY, so WndProc tests for that combined value.
        /// </summary>
        const int WM_REFLECT = 0x2000;
        const int WM_NOTIFY = 0x004E;

        private IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        private struct NMHDR
        {
            public IntPtr hwndFrom;
            public IntPtr idFrom;
            public int Code;
        }

        private bool selectionComplete = false;
        private bool numberKeyPressed = false;

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Only unmodified top-row or keypad digits set the flag; any other key clears it.
            // Clearing selectionComplete on every key down means only a notification that arrives
            // after this key counts.
            numberKeyPressed = e.Modifiers == 0 && ((e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9) || (e.KeyCode != Keys.Back && e.KeyCode >= Keys.NumPad0 && e.KeyCode <= Keys.NumPad9));
            selectionComplete = false;
            base.OnKeyDown(e);
        }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == (WM_REFLECT | WM_NOTIFY))
            {
                NMHDR hdr = (NMHDR)m.GetLParam(typeof(NMHDR));
                if (hdr.Code == -759)
                {
                    selectionComplete = true;
                }
            }
            base.WndProc(ref m);
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);

            // Needs both the digit key down and the -759 notification since the last key down, and
            // the released key must again be an unmodified digit. The flags are cleared
            // afterwards, so one keystroke triggers at most one synthetic key.
            if (this.numberKeyPressed && this.selectionComplete && e.Modifiers == 0)
            {
                if ((e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9) || (e.KeyCode != Keys.Back && e.KeyCode >= Keys.NumPad0 && e.KeyCode <= Keys.NumPad9))
                {
                    Message keydownMsg = new Message();
                    keydownMsg.HWnd = Handle;
                    keydownMsg.LParam = IntPtr.Zero;
                    keydownMsg.WParam = new IntPtr(39);
                    keydownMsg.Msg = WM_KEYDOWN;

                    base.WndProc(ref keydownMsg);

                    keydownMsg.Msg = WM_KEYUP;
                    base.WndProc(ref keydownMsg);

                    this.numberKeyPressed = false;
                    this.selectionComplete = false;
                }

            }
        }

        private bool _isMaxMin = true;

        /// <summary>
        /// preparePicker reads this when the control is created, so it must be set before then to
        /// choose between STDT..ENDDT and 2000–2050.
        /// </summary>
        public bool IsMaxMin
        {
            get { return _isMaxMin; }
            set { _isMaxMin = value; }
        }
        

        public customDtTmPick()
        {            
            InitializeComponent();            
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            preparePicker();
        }

        private void preparePicker()
        {
            try
            {
                // Day and month are both 01, so these strings give 1 January under either
                // day/month order. The wide range is set before Value so today's date can be
                // assigned, and any exception here is only shown in a message box.
                base.MinDate = Convert.ToDateTime("01/01/2000");
                base.MaxDate = Convert.ToDateTime("01/01/2050");
                base.Format = DateTimePickerFormat.Custom;
                base.CustomFormat = "dd/MM/yyyy";
                if (ShowCheckBox)
                {
                    this.Size = new Size(135, 23);
                }
                else
                {
                    this.Size = new Size(134, 23);
                }
                this.Value = DateTime.Now.Date;
                if (IsMaxMin)
                {
                    this.MinDate = AppClass.clsStaticMember.STDT;
                    this.MaxDate = AppClass.clsStaticMember.ENDDT;
                }
                else
                {
                    this.MinDate = Convert.ToDateTime("01/01/2000");
                    this.MaxDate = Convert.ToDateTime("01/01/2050");
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.ToString()); }
        }
    }
}
