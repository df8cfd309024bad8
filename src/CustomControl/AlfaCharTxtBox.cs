/*
 * A text box that recolors itself while focused and again on leaving, using colors from clsColor.
 * When IsRequired is set, it refuses to give up focus while its text is empty or only whitespace.
 * DrawCaret can also replace the caret of any control with a 10 by 20 pixel block caret. Key
 * presses and focus gain pass through unchanged.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using GstBilling.AppClass;

namespace GstBilling.CustomControl
{
    public class AlfaCharTxtBox : TextBox
    {
        /// <summary>
        /// When true, OnValidating cancels while the trimmed text is empty.
        /// </summary>
        private bool _isRequired;
        private IContainer components;

        /// <summary>
        /// Win32 caret calls used by DrawCaret; a zero bitmap handle gives a solid caret of the
        /// given size.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern bool CreateCaret(IntPtr hWnd,
           IntPtr hBitmap, int nWidth, int nHeight);

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern bool ShowCaret(IntPtr hWnd);

        public bool IsRequired
        {
            get { return _isRequired; }
            set { _isRequired = value; }
        }

        public AlfaCharTxtBox()
        {
            BorderStyle = BorderStyle.FixedSingle;
            InitializeComponent();
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {            
            base.OnKeyPress(e);
        }
        protected override void OnEnter(EventArgs e)
        {
            // Editing colors apply from the moment focus arrives; OnValidating and OnLeave restore
            // the end-edit colors.
            BackColor = clsColor.CcEditingBackClr;
            ForeColor = clsColor.CcEditingForeClr;
            base.OnEnter(e);
        }
        protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
        {
            // Trimming makes "   " count as empty, so a field of only spaces is also held.
            if (_isRequired == true && string.IsNullOrEmpty(Text.Trim()))
            {                
                // Cancelling keeps focus in the box, but the colors below still switch to end-edit
                // even when cancelled.
                e.Cancel = true;
            }
            BackColor = clsColor.CcEndEditBackClr;
            ForeColor = clsColor.CcEndEditForeClr;
            base.OnValidating(e);
        }
        protected override void OnLeave(EventArgs e)
        {
            BackColor = clsColor.CcEndEditBackClr;
            ForeColor = clsColor.CcEndEditForeClr;
            base.OnLeave(e);
        }

        protected override void OnGotFocus(EventArgs e)
        {          
            base.OnGotFocus(e);
        }

        public void DrawCaret(Control ctrl)
        {
            int icaretHeight = 20;
            int icaretWidth = 10;

            // The caret is created on the control passed in, not necessarily this box; a new caret
            // starts hidden, so ShowCaret is needed to make it visible.
            CreateCaret(ctrl.Handle, IntPtr.Zero, icaretWidth, icaretHeight);
            ShowCaret(ctrl.Handle);
        }

        protected override void Dispose(bool disposing)
        {
            // components exists only after InitializeComponent runs in the constructor.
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
    }
}
