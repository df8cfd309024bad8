/*
 * A ComboBox that switches to the clsColor editing colors when it gets focus and back to the
 * end-edit colors when it loses focus. Its components container is released when the control is
 * disposed.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using GstBilling.AppClass;
namespace GstBilling.CustomControl
{
    public class CustomComboBox : ComboBox
    {
        private IContainer components;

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

        public CustomComboBox()
        {
            InitializeComponent();
            FlatStyle = FlatStyle.Standard;
        }
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
        }
        protected override void OnEnter(EventArgs e)
        {
            // The colors are set before the base call, so Enter handlers already see the editing
            // colors.
            BackColor = clsColor.CcEditingBackClr;
            ForeColor = clsColor.CcEditingForeClr;
            base.OnEnter(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            // Leaving restores the end-edit pair, so only the focused combo shows the editing
            // colors.
            BackColor = clsColor.CcEndEditBackClr;
            ForeColor = clsColor.CcEndEditForeClr;
            base.OnLeave(e);
        }
    }
}
