/*
 * Shows two buttons for choosing intra-state or inter-state supply. The class wires no click
 * handlers, so the host attaches them through BtnLocal and BtnExup.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GstBilling.UserCustomControl
{
    public class ucInteraVsInterState : UserControl
    {
        public ucInteraVsInterState()
        {
            InitializeComponent();            
        }

        /// <summary>
        /// The setter only changes the field; the button already added to Controls in
        /// InitializeComponent stays on screen.
        /// </summary>
        public Button BtnLocal
        {
            get
            {
                return btnLocal;
            }
            set
            {
                btnLocal = value;
            }
        }

        public Button BtnExup
        {
            get
            {
                return btnExup;
            }
            set
            {
                btnExup = value;
            }
        }

        private IContainer components;
        private Button btnLocal;
        private Button btnExup;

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
            this.btnLocal = new Button();
            this.btnExup = new Button();
            this.SuspendLayout();
            // 
            // btnLocal
            // 
            this.btnLocal.Anchor = AnchorStyles.Bottom;
            this.btnLocal.BackColor = Color.Gold;
            this.btnLocal.FlatStyle = FlatStyle.Popup;
            this.btnLocal.Font = new Font("Verdana", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnLocal.ForeColor = Color.Black;
            this.btnLocal.Location = new Point(13, 16);
            this.btnLocal.Name = "btnLocal";
            this.btnLocal.Size = new Size(172, 35);
            this.btnLocal.TabIndex = 28;
            this.btnLocal.Text = "Intra-State (Local)";
            this.btnLocal.UseVisualStyleBackColor = false;
            // 
            // btnExup
            // 
            this.btnExup.Anchor = AnchorStyles.Bottom;
            this.btnExup.BackColor = Color.Gold;
            this.btnExup.FlatStyle = FlatStyle.Popup;
            this.btnExup.Font = new Font("Verdana", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnExup.ForeColor = Color.Black;
            this.btnExup.Location = new Point(201, 16);
            this.btnExup.Name = "btnExup";
            this.btnExup.Size = new Size(172, 35);
            this.btnExup.TabIndex = 29;
            this.btnExup.Text = "Inter-State (IGST)";
            this.btnExup.UseVisualStyleBackColor = false;
            // 
            // ucInteraVsInterState
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BackColor = SystemColors.Info;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(this.btnExup);
            this.Controls.Add(this.btnLocal);
            this.Name = "ucInteraVsInterState";
            this.Size = new Size(387, 66);
            this.ResumeLayout(false);
        }
    }
}
