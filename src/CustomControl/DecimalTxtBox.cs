/*
 * A text box for decimal numbers, limited to 12 characters with shortcuts turned off. OnKeyPress
 * tests each typed character against a regex and drops any that would make the text invalid. A
 * leading sign is allowed only when IsNegativeOrPositive is set. On validation, a required box
 * that is empty either becomes "0" (when IsDefaultZero is set) or keeps focus. The editing and
 * end-edit colors come from clsColor.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using GstBilling.AppClass;
namespace GstBilling.CustomControl
{
    public class DecimalTxtBox : TextBox
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Rebuilt on every key press, so a change to IsNegativeOrPositive takes effect on the next
        /// keystroke.
        /// </summary>
        private System.Text.RegularExpressions.Regex reg;
        private bool _isNegativeOrPositve;
        private bool _isRequired;
        /// <summary>
        /// Only read inside the IsRequired branch, so it has no effect on an optional box.
        /// </summary>
        private bool _isDefaultZero;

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
        public DecimalTxtBox()
        {
            MaxLength = 12;
            // With shortcuts off, text can't come in through the clipboard keys or the context
            // menu, so it has to pass the key filter.
            ShortcutsEnabled = false;
            BorderStyle = BorderStyle.FixedSingle;
            InitializeComponent();
        }

        public bool IsDefaultZero
        {
            get { return _isDefaultZero; }
            set { _isDefaultZero = value; }
        }
        public bool IsNegativeOrPositive
        {
            get { return _isNegativeOrPositve; }
            set { _isNegativeOrPositve = value; }
        }
        public bool IsRequired
        {
            get { return _isRequired; }
            set { _isRequired = value; }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (_isNegativeOrPositve)
            {
                reg = new System.Text.RegularExpressions.Regex(@"^(\+|\-)?\d+[.]?\d*$");
            }
            else
            {
                reg = new System.Text.RegularExpressions.Regex(@"^\d+[.]?\d*$");
            }
            // Backspace and other control characters skip the pattern so deletion is always
            // possible.
            if (char.IsControl(e.KeyChar))
            {
                return;
            }
            else if (!reg.IsMatch(Text.Insert(SelectionStart, e.KeyChar.ToString()) + "1"))
            {
                e.Handled = true;
            }
        }
        protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
        {
            if (_isRequired == true)
            {
                // Filling in "0" first lets the empty check below pass for a default-zero field.
                if(IsDefaultZero == true && string.IsNullOrEmpty(Text) ==true)
                {
                    Text = "0";
                }
                // Only a truly empty string is held here, since the text is not trimmed.
                if (string.IsNullOrEmpty(Text) == true)
                {                    
                    e.Cancel = true;
                }
            }
            BackColor = clsColor.CcEndEditBackClr;
            ForeColor = clsColor.CcEndEditForeClr;
            base.OnValidating(e);
        }
        protected override void OnEnter(System.EventArgs e)
        {
            BackColor = clsColor.CcEditingBackClr;
            ForeColor = clsColor.CcEditingForeClr;
            base.OnEnter(e);
        }
    }
}
