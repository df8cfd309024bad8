/*
 * A TextBox that takes only letters, spaces and control keys, switches between editing and
 * end-edit colors from clsColor as focus enters and is validated, and can keep focus while empty
 * when IsRequired is set.
 */
using System;
using System.Windows.Forms;
using GstBilling.AppClass;

namespace GstBilling.CustomControl 
{
    public class StringTxtBox : TextBox
    {
        private bool _isRequired;
        private System.ComponentModel.IContainer components;

        public StringTxtBox()
        {
            this.BorderStyle = BorderStyle.FixedSingle;
            InitializeComponent();
        }
       
        public bool IsRequired
        {
            get { return _isRequired; }
            set { _isRequired = value; }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Control characters such as Backspace still pass so editing works; anything else that
            // is not a letter or space is dropped by marking the press handled, so 'a' and ' ' go
            // through but '5' or '-' do not.
            if (!char.IsControl(e.KeyChar) && !char.IsLetter(e.KeyChar) && e.KeyChar != ' ')
            {
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }

        protected override void OnEnter(EventArgs e)
        {
            this.BackColor = clsColor.CcEditingBackClr;
            this.ForeColor = clsColor.CcEditingForeClr;
            base.OnEnter(e);
        }

        protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
        {
            // Only null or empty text cancels, so text of spaces alone counts as filled; the
            // end-edit colors are applied whether or not focus is kept.
            if (_isRequired && string.IsNullOrEmpty(this.Text))
            {
                e.Cancel = true;
            }
            this.BackColor = clsColor.CcEndEditBackClr;
            this.ForeColor = clsColor.CcEndEditForeClr;
            base.OnValidating(e);
        }

     
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }


    }
}
