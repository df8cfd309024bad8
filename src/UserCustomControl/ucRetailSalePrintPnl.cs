/*
 * Offers five print choices for a retail sale: not print, print one or two copies, save as PDF, or
 * see on screen. No click handlers are wired here; the host subscribes through the read-only
 * button properties. Each button's Enter and Leave handlers swap its colours so the focused button
 * stands out. Tab moves through the buttons in TabIndex order: Not Print, Print One, Print Two,
 * Save As PDF, See On Screen.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GstBilling.UserCustomControl
{
    public class ucRetailSalePrintPnl : UserControl
    {       
        public ucRetailSalePrintPnl()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Getter only, so the host can attach handlers but cannot replace the buttons.
        /// </summary>
        public Button BtnPrintPnlNotPrint
        {
            get
            {
                return btnNotPrint;
            }
        }
        public Button BtnPrintPnlPrintOne
        {
            get
            {
                return btnPrintOne;
            }
        }
        public Button BtnPrintPnlPrintTwo
        {
            get
            {
                return btnPrintTwo; 
            }
        }
        public Button BtnSeeScreen
        {
            get
            {
                return btnSee;
            }
        }
        public Button BtnSaveToDrive
        {
            get
            {
                return btnSaveToDrive;
            }
        }
        /// <summary>
        /// This matches the BackColor each button gets in InitializeComponent, so Leave brings a
        /// button back to its designed look.
        /// </summary>
        private Color btnBackColor = Color.FromArgb(192, 255, 192);
        private Color btnForeColor = Color.Black;
        private Color btnHoverBackColor = Color.FromArgb(251, 36, 101);
        private Color btnHoverForeColor = Color.White;
        /// <summary>
        /// This runs on the focus Enter event, not on mouse hover, and gives the focused button
        /// btnHoverBackColor with white text.
        /// </summary>
        private void btnHoverColorChange(Button btn)
        {
            btn.BackColor = btnHoverBackColor;
            btn.ForeColor = btnHoverForeColor;
        }
        private void btnLeaveColorChange(Button btn)
        {
            btn.BackColor = btnBackColor;
            btn.ForeColor = btnForeColor;
        }
        /// <summary>
        /// The Load event is wired to this handler, but the handler does nothing.
        /// </summary>
        private void ucSalePrintPnl_Load(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Each Enter handler pairs with a Leave handler on the same button, so at most one button
        /// shows the hover colours at a time.
        /// </summary>
        private void btnNotPrint_Enter(object sender, EventArgs e)
        {
            btnHoverColorChange(btnNotPrint);
        }
        private void btnPrintOne_Enter(object sender, EventArgs e)
        {
            btnHoverColorChange(btnPrintOne);
        }
        private void btnPrintTwo_Enter(object sender, EventArgs e)
        {
            btnHoverColorChange(btnPrintTwo);
        }
        private void btnSaveToDrive_Enter(object sender, EventArgs e)
        {
            btnHoverColorChange(btnSaveToDrive);
        }
        private void btnSee_Enter(object sender, EventArgs e)
        {
            btnHoverColorChange(btnSee);
        }
        private void btnNotPrint_Leave(object sender, EventArgs e)
        {
            btnLeaveColorChange(btnNotPrint);
        }
        private void btnPrintOne_Leave(object sender, EventArgs e)
        {
            btnLeaveColorChange(btnPrintOne);
        }
        private void btnPrintTwo_Leave(object sender, EventArgs e)
        {
            btnLeaveColorChange(btnPrintTwo);
        }
        private void btnSaveToDrive_Leave(object sender, EventArgs e)
        {
            btnLeaveColorChange(btnSaveToDrive);
        }
        private void btnSee_Leave(object sender, EventArgs e)
        {
            btnLeaveColorChange(btnSee);
        }

        private IContainer components;
        private Button btnPrintOne;
        private Button btnPrintTwo;
        private Button btnNotPrint;
        private Label label1;
        private Button btnSaveToDrive;
        private Button btnSee;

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
            this.btnPrintOne = new Button();
            this.btnPrintTwo = new Button();
            this.btnNotPrint = new Button();
            this.label1 = new Label();
            this.btnSaveToDrive = new Button();
            this.btnSee = new Button();
            this.SuspendLayout();
            // 
            // btnPrintOne
            // 
            this.btnPrintOne.Anchor = AnchorStyles.Bottom;
            this.btnPrintOne.BackColor = Color.FromArgb(192, 255, 192);
            this.btnPrintOne.FlatStyle = FlatStyle.Popup;
            this.btnPrintOne.Font = new Font("Verdana", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnPrintOne.ForeColor = Color.Black;
            this.btnPrintOne.Location = new Point(148, 42);
            this.btnPrintOne.Name = "btnPrintOne";
            this.btnPrintOne.Size = new Size(115, 29);
            this.btnPrintOne.TabIndex = 1;
            this.btnPrintOne.Text = "Print One Copy";
            this.btnPrintOne.UseVisualStyleBackColor = false;
            this.btnPrintOne.Leave += new EventHandler(this.btnPrintOne_Leave);
            this.btnPrintOne.Enter += new EventHandler(this.btnPrintOne_Enter);
            // 
            // btnPrintTwo
            // 
            this.btnPrintTwo.Anchor = AnchorStyles.Bottom;
            this.btnPrintTwo.BackColor = Color.FromArgb(192, 255, 192);
            this.btnPrintTwo.FlatStyle = FlatStyle.Popup;
            this.btnPrintTwo.Font = new Font("Verdana", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnPrintTwo.ForeColor = Color.Black;
            this.btnPrintTwo.Location = new Point(268, 42);
            this.btnPrintTwo.Name = "btnPrintTwo";
            this.btnPrintTwo.Size = new Size(122, 29);
            this.btnPrintTwo.TabIndex = 2;
            this.btnPrintTwo.Text = "Print Two Copy";
            this.btnPrintTwo.UseVisualStyleBackColor = false;
            this.btnPrintTwo.Leave += new EventHandler(this.btnPrintTwo_Leave);
            this.btnPrintTwo.Enter += new EventHandler(this.btnPrintTwo_Enter);
            // 
            // btnNotPrint
            // 
            this.btnNotPrint.Anchor = AnchorStyles.Bottom;
            this.btnNotPrint.BackColor = Color.FromArgb(192, 255, 192);
            this.btnNotPrint.FlatStyle = FlatStyle.Popup;
            this.btnNotPrint.Font = new Font("Verdana", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnNotPrint.ForeColor = Color.Black;
            this.btnNotPrint.Location = new Point(28, 42);
            this.btnNotPrint.Name = "btnNotPrint";
            this.btnNotPrint.Size = new Size(115, 29);
            this.btnNotPrint.TabIndex = 0;
            this.btnNotPrint.Text = "Not Print";
            this.btnNotPrint.UseVisualStyleBackColor = false;
            this.btnNotPrint.Leave += new EventHandler(this.btnNotPrint_Leave);
            this.btnNotPrint.Enter += new EventHandler(this.btnNotPrint_Enter);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Verdana", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = Color.Blue;
            this.label1.Location = new Point(8, 11);
            this.label1.Name = "label1";
            this.label1.Size = new Size(403, 18);
            this.label1.TabIndex = 36;
            this.label1.Text = "Give The Printing Status (Choose One Of Them)";
            // 
            // btnSaveToDrive
            // 
            this.btnSaveToDrive.Anchor = AnchorStyles.Bottom;
            this.btnSaveToDrive.BackColor = Color.FromArgb(192, 255, 192);
            this.btnSaveToDrive.FlatStyle = FlatStyle.Popup;
            this.btnSaveToDrive.Font = new Font("Verdana", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnSaveToDrive.ForeColor = Color.Black;
            this.btnSaveToDrive.Location = new Point(28, 77);
            this.btnSaveToDrive.Name = "btnSaveToDrive";
            this.btnSaveToDrive.Size = new Size(115, 29);
            this.btnSaveToDrive.TabIndex = 3;
            this.btnSaveToDrive.Text = "Save As  PDF";
            this.btnSaveToDrive.UseVisualStyleBackColor = false;
            this.btnSaveToDrive.Leave += new EventHandler(this.btnSaveToDrive_Leave);
            this.btnSaveToDrive.Enter += new EventHandler(this.btnSaveToDrive_Enter);
            // 
            // btnSee
            // 
            this.btnSee.Anchor = AnchorStyles.Bottom;
            this.btnSee.BackColor = Color.FromArgb(192, 255, 192);
            this.btnSee.FlatStyle = FlatStyle.Popup;
            this.btnSee.Font = new Font("Verdana", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnSee.ForeColor = Color.Black;
            this.btnSee.Location = new Point(148, 77);
            this.btnSee.Name = "btnSee";
            this.btnSee.Size = new Size(115, 29);
            this.btnSee.TabIndex = 4;
            this.btnSee.Text = "See On Screen";
            this.btnSee.UseVisualStyleBackColor = false;
            this.btnSee.Leave += new EventHandler(this.btnSee_Leave);
            this.btnSee.Enter += new EventHandler(this.btnSee_Enter);
            // 
            // ucRetailSalePrintPnl
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BackColor = Color.FromArgb(255, 255, 192);
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(this.btnSee);
            this.Controls.Add(this.btnSaveToDrive);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnPrintOne);
            this.Controls.Add(this.btnPrintTwo);
            this.Controls.Add(this.btnNotPrint);
            this.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ucRetailSalePrintPnl";
            this.Size = new Size(419, 117);
            this.Load += new EventHandler(this.ucSalePrintPnl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }    
}
