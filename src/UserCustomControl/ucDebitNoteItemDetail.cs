/*
 * Holds the entry fields for one debit note item (batch, expiry, a normal/replacement flag, GST
 * rates and two prices) and exposes them as properties, the decimal ones reading 0 for an empty
 * box. IsIgst only stores a flag; the Paint handler reads it on each repaint to show either the
 * single IGST box on the first row or the CGST/SGST pair, and moves IGST's tab index to match.
 * Validating handlers check each rate through clsStaticMember.IsGstValid and cancel the focus
 * change on a bad value, and CGST validation copies its text into SGST so both start equal.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using GstBilling.AppClass;

namespace GstBilling.UserCustomControl
{
    public class ucDebitNoteItemDetail : System.Windows.Forms.UserControl
    {
        bool _isIgst;

        public ucDebitNoteItemDetail()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Exposes the batch and trade-rate boxes themselves so a host can focus or handle them
        /// directly.
        /// </summary>
        internal System.Windows.Forms.TextBox TxtBatch
        {
            get { return txtBatch; }
        }
        internal System.Windows.Forms.TextBox TxtTrade
        {
            get { return txtPresentTrade; }
        }
        
        public bool IsIgst
        {
            get { return _isIgst; }
            // Setting the flag does not repaint; the layout switches on the next Paint.
            set {
                _isIgst = value;
            }
        }
        public string BatchNo
        {
            get
            {
                return txtBatch.Text;
            }
            set
            {
                txtBatch.Text = value;
            }
        }
        public string Expiry
        {
            set
            {
                txtExpiry.Text = value;
            }
            get
            {
                return txtExpiry.Text;
            }
        }
        /// <summary>
        /// An empty box reads as 0; any other text goes through Convert.ToDecimal with the current
        /// culture, which throws on text that is not a number.
        /// </summary>
        public decimal Cgst
        {
            set
            {
                txtCgst.Text = value.ToString();
            }
            get
            {
                if (!string.IsNullOrEmpty(txtCgst.Text))
                {
                    return Convert.ToDecimal(txtCgst.Text);
                }
                return 0;
            }
        }
        public decimal Sgst
        {
            set
            {
                 txtSgst.Text = value.ToString();
            }
            get
            {
                if (!string.IsNullOrEmpty(txtSgst.Text))
                {
                    return Convert.ToDecimal(txtSgst.Text);
                }
                return 0;
            }
        }
        /// <summary>
        /// Holds one character, N or R in either case, as txtRepNormal_Validating requires.
        /// </summary>
        public string ReplaceNoraml
        {
            set
            {
                txtRepNormal.Text = value;
            }
            get
            {
                return txtRepNormal.Text;
            }
        }
        public decimal Igst
        {
            set
            {
                txtIgst.Text = value.ToString();
            }
            get
            {
                if (!string.IsNullOrEmpty(txtIgst.Text))
                {
                    return Convert.ToDecimal(txtIgst.Text);
                }
                return 0;
            }
        }
        
        public decimal StRate
        {
            set
            {
                txtPresentStRate.Text = value.ToString();
            }
            get
            {
                if (!string.IsNullOrEmpty(txtPresentStRate.Text))
                {
                    return Convert.ToDecimal(txtPresentStRate.Text);
                }
                return 0;
            }
        }
        public decimal Trade
        {
            set
            {
                txtPresentTrade.Text = value.ToString();
            }
            get
            {
                if (!string.IsNullOrEmpty(txtPresentTrade.Text))
                {
                    return Convert.ToDecimal(txtPresentTrade.Text);
                }
                return 0;
            }
        }

        #region Controller Events
        private void ucPurchaseItemDetail_Load(object sender, System.EventArgs e)
        {
        }
        #endregion Controller Events

        void ucPurchaseItemDetail_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            if (_isIgst)
            {
                // IGST takes CGST's place on the first row and its tab index 3, so tabbing goes
                // from the flag box straight to IGST; the hidden CGST box keeps index 3, but
                // hidden controls are not tab stops.
                label1.Location = new Point(719, 12);
                txtIgst.Location = new Point(785, 8);
                label1.Show();
                txtIgst.Show();
                txtIgst.TabIndex = 3;

                label15.Hide();
                label16.Hide();
                txtCgst.Hide();
                txtSgst.Hide();
            }
            else
            {
                // This branch hides the IGST pair, restores its tab index and shows the CGST/SGST
                // controls again.
                label1.Hide();
                txtIgst.Hide();
                txtIgst.TabIndex = 5;

                label15.Show();
                label16.Show();
                txtCgst.Show();
                txtSgst.Show();
            }
        }

        private void txtRepNormal_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Only the first character counts, upper-cased: "r" passes as R, while an empty box
            // gives an empty string and fails like any other letter.
            string inStock = txtRepNormal.Text.Length > 0 ? txtRepNormal.Text[0].ToString().ToUpper() : string.Empty;

            if (inStock != "N" && inStock != "R")
            {
                // Focus is sent back to the box and the event is cancelled.
                e.Cancel = true;
                txtRepNormal.Focus();
            }
        }

        private void txtCgst_Validating(object sender, CancelEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtCgst.Text))
            {
                if (!clsStaticMember.IsGstValid(Convert.ToDecimal(txtCgst.Text), Tax_Type.CGST))
                {
                    e.Cancel = true;
                    txtCgst.Focus();
                }

                // Runs whether or not the rate passed, so typing 9 in CGST also puts 9 in SGST
                // before the user reaches it.
                txtSgst.Text = txtCgst.Text;
            }
        }
        private void txtSgst_Validating(object sender, CancelEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtSgst.Text))
            {
                if (!clsStaticMember.IsGstValid(Convert.ToDecimal(txtSgst.Text), Tax_Type.SGST))
                {
                    e.Cancel = true;
                    txtSgst.Focus();
                }
                else if (!string.IsNullOrEmpty(txtCgst.Text) && Convert.ToDecimal(txtCgst.Text) != Convert.ToDecimal(txtSgst.Text))
                {
                    txtSgst.Focus();
                }
            }
        }
        private void txtIgst_Validating(object sender, CancelEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtIgst.Text))
            {
                // Checked against the IGST case of IsGstValid rather than the CGST or SGST one.
                if (!clsStaticMember.IsGstValid(Convert.ToDecimal(txtIgst.Text), Tax_Type.IGST))
                {
                    e.Cancel = true;
                    txtIgst.Focus();
                }
            }
        }
        
        #region Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private GstBilling.CustomControl.StringTxtBox txtRepNormal;
        private System.Windows.Forms.Label label20;
        private GstBilling.CustomControl.DecimalTxtBox txtSgst;
        private GstBilling.CustomControl.DecimalTxtBox txtCgst;
        private GstBilling.CustomControl.AlfaCharTxtBox txtExpiry;
        private GstBilling.CustomControl.AlfaCharTxtBox txtBatch;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        /// <summary>
        /// The designer places it at (785, 44) on the second row with tab index 5; Paint moves it
        /// up to CGST's spot when IsIgst is set.
        /// </summary>
        private GstBilling.CustomControl.DecimalTxtBox txtIgst;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Both price boxes have IsDefaultZero set, unlike the GST boxes, and accept up to 12
        /// characters against 5 for each GST rate.
        /// </summary>
        private GstBilling.CustomControl.DecimalTxtBox txtPresentTrade;
        private GstBilling.CustomControl.DecimalTxtBox txtPresentStRate;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label26;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label20 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtIgst = new GstBilling.CustomControl.DecimalTxtBox();
            this.txtRepNormal = new GstBilling.CustomControl.StringTxtBox();
            this.txtSgst = new GstBilling.CustomControl.DecimalTxtBox();
            this.txtCgst = new GstBilling.CustomControl.DecimalTxtBox();
            this.txtExpiry = new GstBilling.CustomControl.AlfaCharTxtBox();
            this.txtBatch = new GstBilling.CustomControl.AlfaCharTxtBox();
            this.txtPresentTrade = new GstBilling.CustomControl.DecimalTxtBox();
            this.txtPresentStRate = new GstBilling.CustomControl.DecimalTxtBox();
            this.label27 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(550, 12);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(117, 18);
            this.label20.TabIndex = 53;
            this.label20.Text = "Normal/Rep :";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(864, 13);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(63, 18);
            this.label16.TabIndex = 50;
            this.label16.Text = "SGST :";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(719, 12);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(64, 18);
            this.label15.TabIndex = 49;
            this.label15.Text = "CGST :";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(338, 13);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(70, 18);
            this.label13.TabIndex = 47;
            this.label13.Text = "Expiry :";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(74, 13);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(67, 18);
            this.label12.TabIndex = 45;
            this.label12.Text = "Batch :";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(723, 49);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 18);
            this.label1.TabIndex = 57;
            this.label1.Text = "IGST :";
            // 
            // txtIgst
            // 
            this.txtIgst.BackColor = System.Drawing.Color.White;
            this.txtIgst.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtIgst.IsDefaultZero = false;
            this.txtIgst.IsNegativeOrPositive = false;
            this.txtIgst.IsRequired = true;
            this.txtIgst.Location = new System.Drawing.Point(785, 44);
            this.txtIgst.MaxLength = 5;
            this.txtIgst.Name = "txtIgst";
            this.txtIgst.ShortcutsEnabled = false;
            this.txtIgst.Size = new System.Drawing.Size(59, 27);
            this.txtIgst.TabIndex = 5;
            this.txtIgst.Validating += new System.ComponentModel.CancelEventHandler(this.txtIgst_Validating);
            // 
            // txtRepNormal
            // 
            this.txtRepNormal.BackColor = System.Drawing.Color.White;
            this.txtRepNormal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRepNormal.IsRequired = true;
            this.txtRepNormal.Location = new System.Drawing.Point(669, 8);
            this.txtRepNormal.MaxLength = 1;
            this.txtRepNormal.Name = "txtRepNormal";
            this.txtRepNormal.Size = new System.Drawing.Size(31, 27);
            this.txtRepNormal.TabIndex = 2;
            this.txtRepNormal.Text = "N";
            this.txtRepNormal.Validating += new System.ComponentModel.CancelEventHandler(this.txtRepNormal_Validating);
            // 
            // txtSgst
            // 
            this.txtSgst.BackColor = System.Drawing.Color.White;
            this.txtSgst.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSgst.IsDefaultZero = false;
            this.txtSgst.IsNegativeOrPositive = false;
            this.txtSgst.IsRequired = true;
            this.txtSgst.Location = new System.Drawing.Point(930, 8);
            this.txtSgst.MaxLength = 5;
            this.txtSgst.Name = "txtSgst";
            this.txtSgst.ShortcutsEnabled = false;
            this.txtSgst.Size = new System.Drawing.Size(59, 27);
            this.txtSgst.TabIndex = 4;
            this.txtSgst.Validating += new System.ComponentModel.CancelEventHandler(this.txtSgst_Validating);
            // 
            // txtCgst
            // 
            this.txtCgst.BackColor = System.Drawing.Color.White;
            this.txtCgst.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCgst.IsDefaultZero = false;
            this.txtCgst.IsNegativeOrPositive = false;
            this.txtCgst.IsRequired = true;
            this.txtCgst.Location = new System.Drawing.Point(785, 8);
            this.txtCgst.MaxLength = 5;
            this.txtCgst.Name = "txtCgst";
            this.txtCgst.ShortcutsEnabled = false;
            this.txtCgst.Size = new System.Drawing.Size(59, 27);
            this.txtCgst.TabIndex = 3;
            this.txtCgst.Validating += new System.ComponentModel.CancelEventHandler(this.txtCgst_Validating);
            // 
            // txtExpiry
            // 
            this.txtExpiry.BackColor = System.Drawing.Color.White;
            this.txtExpiry.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtExpiry.IsRequired = true;
            this.txtExpiry.Location = new System.Drawing.Point(410, 9);
            this.txtExpiry.MaxLength = 5;
            this.txtExpiry.Name = "txtExpiry";
            this.txtExpiry.Size = new System.Drawing.Size(80, 27);
            this.txtExpiry.TabIndex = 1;
            // 
            // txtBatch
            // 
            this.txtBatch.BackColor = System.Drawing.Color.White;
            this.txtBatch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBatch.IsRequired = true;
            this.txtBatch.Location = new System.Drawing.Point(143, 9);
            this.txtBatch.MaxLength = 32;
            this.txtBatch.Name = "txtBatch";
            this.txtBatch.Size = new System.Drawing.Size(141, 27);
            this.txtBatch.TabIndex = 0;
            // 
            // txtPresentTrade
            // 
            this.txtPresentTrade.BackColor = System.Drawing.Color.White;
            this.txtPresentTrade.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPresentTrade.IsDefaultZero = true;
            this.txtPresentTrade.IsNegativeOrPositive = false;
            this.txtPresentTrade.IsRequired = true;
            this.txtPresentTrade.Location = new System.Drawing.Point(410, 45);
            this.txtPresentTrade.MaxLength = 12;
            this.txtPresentTrade.Name = "txtPresentTrade";
            this.txtPresentTrade.ShortcutsEnabled = false;
            this.txtPresentTrade.Size = new System.Drawing.Size(126, 27);
            this.txtPresentTrade.TabIndex = 7;
            // 
            // txtPresentStRate
            // 
            this.txtPresentStRate.BackColor = System.Drawing.Color.White;
            this.txtPresentStRate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPresentStRate.IsDefaultZero = true;
            this.txtPresentStRate.IsNegativeOrPositive = false;
            this.txtPresentStRate.IsRequired = true;
            this.txtPresentStRate.Location = new System.Drawing.Point(143, 45);
            this.txtPresentStRate.MaxLength = 12;
            this.txtPresentStRate.Name = "txtPresentStRate";
            this.txtPresentStRate.ShortcutsEnabled = false;
            this.txtPresentStRate.Size = new System.Drawing.Size(141, 27);
            this.txtPresentStRate.TabIndex = 6;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(291, 49);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(117, 18);
            this.label27.TabIndex = 61;
            this.label27.Text = "Trade  Rate :";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(1, 49);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(140, 18);
            this.label26.TabIndex = 60;
            this.label26.Text = "Stockiest Rate :";
            // 
            // ucDebitNoteItemDetail
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.Salmon;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.txtPresentTrade);
            this.Controls.Add(this.txtPresentStRate);
            this.Controls.Add(this.label27);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtIgst);
            this.Controls.Add(this.txtRepNormal);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.txtSgst);
            this.Controls.Add(this.txtCgst);
            this.Controls.Add(this.txtExpiry);
            this.Controls.Add(this.txtBatch);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label12);
            this.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ucDebitNoteItemDetail";
            this.Size = new System.Drawing.Size(996, 80);
            this.Load += new System.EventHandler(this.ucPurchaseItemDetail_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ucPurchaseItemDetail_Paint);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
