/*
 * A transparent-background Label whose text colour switches between red and green every 500
 * milliseconds. A Windows Forms Timer drives the switch, and it is started when the control's
 * layout is initialised rather than in the constructor.
 */
using System;

using System.Windows.Forms;
using System.Drawing;

namespace GstBilling.CustomControl
{
    public class CustomBlinkingLabel : Label
    {
        #region fields
        Timer timer = new Timer();
        #endregion
        #region Designer
        private System.ComponentModel.IContainer components;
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
        #endregion
        #region contructor
        public CustomBlinkingLabel()
        {
            InitializeComponent();

            this.BackColor = Color.Transparent;

            timer.Interval = 500;
            timer.Tick += new EventHandler(timer_Tick);
        }
        #endregion
        /// <summary>
        /// Resets the colour to green each time layout is initialised and starts the blink timer
        /// from here.
        /// </summary>
        protected override void InitLayout()
        {
            this.ForeColor = Color.Green;
            timer.Start();
            base.InitLayout();
        }
        void timer_Tick(object sender, EventArgs e)
        {
            // Any colour other than red becomes red and red becomes green, so a green start
            // alternates red, green, red.
            this.ForeColor = this.ForeColor == Color.Red ? Color.Green : Color.Red;
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }
    }
}
