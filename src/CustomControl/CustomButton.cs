using System;
using System.Drawing;
using System.Windows.Forms;

namespace GstBilling.CustomControl
{
    /// <summary>
    /// Button that shows which button has the focus: it takes the focus colours on Enter and
    /// its own colours back on Leave.
    /// </summary>
    public class CustomButton : Button
    {
        private Color backColor;
        private Color foreColor;

        public CustomButton()
        {
            FlatStyle = FlatStyle.Popup;
            Font = new Font("Verdana", 9F, FontStyle.Bold);
        }

        /// <summary>
        /// The designer form: the button joins the form's component container.
        /// </summary>
        public CustomButton(System.ComponentModel.IContainer container) : this()
        {
            container.Add(this);
        }

        protected override void OnEnter(EventArgs e)
        {
            backColor = BackColor;
            foreColor = ForeColor;
            BackColor = Color.Black;
            ForeColor = Color.White;
            base.OnEnter(e);
        }
        protected override void OnLeave(EventArgs e)
        {
            BackColor = backColor;
            ForeColor = foreColor;
            base.OnLeave(e);
        }
    }
}
