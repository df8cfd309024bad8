/*
 * Restricts a WinForms text box to digit keystrokes, caps entries at nine characters, and, when
 * IsRequired is set, keeps focus in the box while it is empty.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace GstBilling.CustomControl
{
    /// <summary>
    /// Text box for whole numbers: only digits can be typed, and a required box cannot be left
    /// empty.
    /// </summary>
    public class IntTextBox : TextBox
    {
        private System.ComponentModel.IContainer components;
        private bool _isRequired;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        public IntTextBox()
        {
            // Nine digits keep the largest entry, 999999999, below int.MaxValue (2147483647).
            MaxLength = 9;
            // Disabling shortcuts also removes the paste menu, so pasted text cannot get past the
            // keystroke filter in OnKeyPress.
            ShortcutsEnabled = false;
            BorderStyle = BorderStyle.FixedSingle;
            InitializeComponent();
        }

        public bool IsRequired
        {
            get { return _isRequired; }
            set { _isRequired = value; }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Control characters such as Backspace pass, so editing still works.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }
        protected override void OnValidating(CancelEventArgs e)
        {
            if (_isRequired == true && string.IsNullOrEmpty(Text) == true)
            {
                e.Cancel = true;
            }
            base.OnValidating(e);
        }
    }
}
