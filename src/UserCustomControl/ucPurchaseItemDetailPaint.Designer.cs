namespace GstBilling.UserCustomControl
{
    partial class ucPurchaseItemDetailPaint
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label22 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.lblBox = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblStBalance = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblCase = new System.Windows.Forms.Label();
            this.txtBatch = new GstBilling.CustomControl.AlfaCharTxtBox();
            this.txtMfd = new GstBilling.CustomControl.AlfaCharTxtBox();
            this.txtCase = new GstBilling.CustomControl.DecimalTxtBox();
            this.txtUnitUnit = new GstBilling.CustomControl.DecimalTxtBox();
            this.txtIgst = new GstBilling.CustomControl.DecimalTxtBox();
            this.txtHsnCode = new GstBilling.CustomControl.IntTextBox();
            this.txtStockLocation = new GstBilling.CustomControl.AlfaCharTxtBox();
            this.txtRepNormal = new GstBilling.CustomControl.StringTxtBox();
            this.txtUnitBox = new GstBilling.CustomControl.DecimalTxtBox();
            this.txtSgst = new GstBilling.CustomControl.DecimalTxtBox();
            this.txtCgst = new GstBilling.CustomControl.DecimalTxtBox();
            this.txtOrMfg = new GstBilling.CustomControl.AlfaCharTxtBox();
            this.SuspendLayout();
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.ForeColor = System.Drawing.Color.Black;
            this.label22.Location = new System.Drawing.Point(20, 74);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(90, 17);
            this.label22.TabIndex = 55;
            this.label22.Text = "HSN Code :";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.ForeColor = System.Drawing.Color.Black;
            this.label21.Location = new System.Drawing.Point(648, 43);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(123, 17);
            this.label21.TabIndex = 54;
            this.label21.Text = "Stock Location :";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.ForeColor = System.Drawing.Color.Black;
            this.label20.Location = new System.Drawing.Point(500, 44);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(45, 17);
            this.label20.TabIndex = 53;
            this.label20.Text = "N/R :";
            // 
            // lblBox
            // 
            this.lblBox.AutoSize = true;
            this.lblBox.ForeColor = System.Drawing.Color.Black;
            this.lblBox.Location = new System.Drawing.Point(212, 44);
            this.lblBox.Name = "lblBox";
            this.lblBox.Size = new System.Drawing.Size(47, 17);
            this.lblBox.TabIndex = 52;
            this.lblBox.Text = "Box :";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.ForeColor = System.Drawing.Color.Black;
            this.label16.Location = new System.Drawing.Point(856, 9);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(59, 17);
            this.label16.TabIndex = 50;
            this.label16.Text = "SGST :";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.ForeColor = System.Drawing.Color.Black;
            this.label15.Location = new System.Drawing.Point(712, 9);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(59, 17);
            this.label15.TabIndex = 49;
            this.label15.Text = "CGST :";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.ForeColor = System.Drawing.Color.Black;
            this.label14.Location = new System.Drawing.Point(496, 9);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(49, 17);
            this.label14.TabIndex = 48;
            this.label14.Text = "Mfg. :";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.Color.Black;
            this.label12.Location = new System.Drawing.Point(47, 11);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(63, 17);
            this.label12.TabIndex = 45;
            this.label12.Text = "Shade :";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(717, 74);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 17);
            this.label1.TabIndex = 57;
            this.label1.Text = "IGST :";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(444, 78);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(105, 18);
            this.label2.TabIndex = 58;
            this.label2.Text = "Bal. Stock :";
            // 
            // lblStBalance
            // 
            this.lblStBalance.AutoSize = true;
            this.lblStBalance.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStBalance.Location = new System.Drawing.Point(555, 78);
            this.lblStBalance.Name = "lblStBalance";
            this.lblStBalance.Size = new System.Drawing.Size(36, 18);
            this.lblStBalance.TabIndex = 59;
            this.lblStBalance.Text = "0.0";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(354, 44);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(47, 17);
            this.label3.TabIndex = 61;
            this.label3.Text = "Unit :";
            // 
            // lblCase
            // 
            this.lblCase.AutoSize = true;
            this.lblCase.ForeColor = System.Drawing.Color.Black;
            this.lblCase.Location = new System.Drawing.Point(57, 42);
            this.lblCase.Name = "lblCase";
            this.lblCase.Size = new System.Drawing.Size(53, 17);
            this.lblCase.TabIndex = 63;
            this.lblCase.Text = "Case :";
            // 
            // txtBatch
            // 
            this.txtBatch.BackColor = System.Drawing.Color.White;
            this.txtBatch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBatch.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBatch.IsRequired = true;
            this.txtBatch.Location = new System.Drawing.Point(113, 6);
            this.txtBatch.MaxLength = 32;
            this.txtBatch.Name = "txtBatch";
            this.txtBatch.Size = new System.Drawing.Size(352, 27);
            this.txtBatch.TabIndex = 0;
            this.txtBatch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBatch_KeyDown);
            this.txtBatch.Enter += new System.EventHandler(this.txtBatch_Enter);
            // 
            // txtMfd
            // 
            this.txtMfd.BackColor = System.Drawing.Color.White;
            this.txtMfd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMfd.IsRequired = false;
            this.txtMfd.Location = new System.Drawing.Point(958, 67);
            this.txtMfd.MaxLength = 16;
            this.txtMfd.Name = "txtMfd";
            this.txtMfd.Size = new System.Drawing.Size(20, 25);
            this.txtMfd.TabIndex = 64;
            this.txtMfd.Visible = false;
            // 
            // txtCase
            // 
            this.txtCase.BackColor = System.Drawing.Color.White;
            this.txtCase.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCase.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCase.IsDefaultZero = false;
            this.txtCase.IsNegativeOrPositive = false;
            this.txtCase.IsRequired = true;
            this.txtCase.Location = new System.Drawing.Point(113, 38);
            this.txtCase.MaxLength = 5;
            this.txtCase.Name = "txtCase";
            this.txtCase.ShortcutsEnabled = false;
            this.txtCase.Size = new System.Drawing.Size(60, 27);
            this.txtCase.TabIndex = 4;
            // 
            // txtUnitUnit
            // 
            this.txtUnitUnit.BackColor = System.Drawing.Color.White;
            this.txtUnitUnit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtUnitUnit.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUnitUnit.IsDefaultZero = false;
            this.txtUnitUnit.IsNegativeOrPositive = false;
            this.txtUnitUnit.IsRequired = true;
            this.txtUnitUnit.Location = new System.Drawing.Point(405, 39);
            this.txtUnitUnit.MaxLength = 5;
            this.txtUnitUnit.Name = "txtUnitUnit";
            this.txtUnitUnit.ShortcutsEnabled = false;
            this.txtUnitUnit.Size = new System.Drawing.Size(60, 27);
            this.txtUnitUnit.TabIndex = 6;
            this.txtUnitUnit.Validating += new System.ComponentModel.CancelEventHandler(this.txtUnitUnit_Validating);
            // 
            // txtIgst
            // 
            this.txtIgst.BackColor = System.Drawing.Color.White;
            this.txtIgst.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtIgst.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtIgst.IsDefaultZero = false;
            this.txtIgst.IsNegativeOrPositive = false;
            this.txtIgst.IsRequired = true;
            this.txtIgst.Location = new System.Drawing.Point(776, 69);
            this.txtIgst.MaxLength = 5;
            this.txtIgst.Name = "txtIgst";
            this.txtIgst.ShortcutsEnabled = false;
            this.txtIgst.Size = new System.Drawing.Size(59, 27);
            this.txtIgst.TabIndex = 11;
            this.txtIgst.Validating += new System.ComponentModel.CancelEventHandler(this.txtIgst_Validating);
            // 
            // txtHsnCode
            // 
            this.txtHsnCode.BackColor = System.Drawing.Color.White;
            this.txtHsnCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtHsnCode.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtHsnCode.IsRequired = true;
            this.txtHsnCode.Location = new System.Drawing.Point(113, 70);
            this.txtHsnCode.MaxLength = 8;
            this.txtHsnCode.Name = "txtHsnCode";
            this.txtHsnCode.Size = new System.Drawing.Size(110, 27);
            this.txtHsnCode.TabIndex = 9;
            this.txtHsnCode.Validating += new System.ComponentModel.CancelEventHandler(this.txtHsnCode_Validating);
            // 
            // txtStockLocation
            // 
            this.txtStockLocation.BackColor = System.Drawing.Color.White;
            this.txtStockLocation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtStockLocation.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtStockLocation.IsRequired = false;
            this.txtStockLocation.Location = new System.Drawing.Point(776, 38);
            this.txtStockLocation.MaxLength = 8;
            this.txtStockLocation.Name = "txtStockLocation";
            this.txtStockLocation.Size = new System.Drawing.Size(58, 27);
            this.txtStockLocation.TabIndex = 8;
            // 
            // txtRepNormal
            // 
            this.txtRepNormal.BackColor = System.Drawing.Color.White;
            this.txtRepNormal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRepNormal.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRepNormal.IsRequired = true;
            this.txtRepNormal.Location = new System.Drawing.Point(548, 38);
            this.txtRepNormal.MaxLength = 1;
            this.txtRepNormal.Name = "txtRepNormal";
            this.txtRepNormal.Size = new System.Drawing.Size(31, 27);
            this.txtRepNormal.TabIndex = 7;
            this.txtRepNormal.Text = "N";
            this.txtRepNormal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtRepNormal.Validating += new System.ComponentModel.CancelEventHandler(this.txtRepNormal_Validating);
            // 
            // txtUnitBox
            // 
            this.txtUnitBox.BackColor = System.Drawing.Color.White;
            this.txtUnitBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtUnitBox.IsDefaultZero = false;
            this.txtUnitBox.IsNegativeOrPositive = false;
            this.txtUnitBox.IsRequired = true;
            this.txtUnitBox.Location = new System.Drawing.Point(263, 40);
            this.txtUnitBox.MaxLength = 5;
            this.txtUnitBox.Name = "txtUnitBox";
            this.txtUnitBox.ShortcutsEnabled = false;
            this.txtUnitBox.Size = new System.Drawing.Size(60, 25);
            this.txtUnitBox.TabIndex = 5;
            this.txtUnitBox.Validating += new System.ComponentModel.CancelEventHandler(this.txtUnitBox_Validating);
            // 
            // txtSgst
            // 
            this.txtSgst.BackColor = System.Drawing.Color.White;
            this.txtSgst.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSgst.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSgst.IsDefaultZero = false;
            this.txtSgst.IsNegativeOrPositive = false;
            this.txtSgst.IsRequired = true;
            this.txtSgst.Location = new System.Drawing.Point(919, 5);
            this.txtSgst.MaxLength = 5;
            this.txtSgst.Name = "txtSgst";
            this.txtSgst.ShortcutsEnabled = false;
            this.txtSgst.Size = new System.Drawing.Size(59, 27);
            this.txtSgst.TabIndex = 3;
            this.txtSgst.Validating += new System.ComponentModel.CancelEventHandler(this.txtSgst_Validating);
            // 
            // txtCgst
            // 
            this.txtCgst.BackColor = System.Drawing.Color.White;
            this.txtCgst.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCgst.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCgst.IsDefaultZero = false;
            this.txtCgst.IsNegativeOrPositive = false;
            this.txtCgst.IsRequired = true;
            this.txtCgst.Location = new System.Drawing.Point(776, 5);
            this.txtCgst.MaxLength = 5;
            this.txtCgst.Name = "txtCgst";
            this.txtCgst.ShortcutsEnabled = false;
            this.txtCgst.Size = new System.Drawing.Size(59, 27);
            this.txtCgst.TabIndex = 2;
            this.txtCgst.Validating += new System.ComponentModel.CancelEventHandler(this.txtCgst_Validating);
            // 
            // txtOrMfg
            // 
            this.txtOrMfg.BackColor = System.Drawing.Color.White;
            this.txtOrMfg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtOrMfg.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOrMfg.IsRequired = false;
            this.txtOrMfg.Location = new System.Drawing.Point(548, 5);
            this.txtOrMfg.MaxLength = 16;
            this.txtOrMfg.Name = "txtOrMfg";
            this.txtOrMfg.Size = new System.Drawing.Size(110, 27);
            this.txtOrMfg.TabIndex = 1;
            // 
            // ucPurchaseItemDetailPaint
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.txtBatch);
            this.Controls.Add(this.txtMfd);
            this.Controls.Add(this.lblCase);
            this.Controls.Add(this.txtCase);
            this.Controls.Add(this.txtUnitUnit);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblStBalance);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtIgst);
            this.Controls.Add(this.txtHsnCode);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.txtStockLocation);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.txtRepNormal);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.txtUnitBox);
            this.Controls.Add(this.lblBox);
            this.Controls.Add(this.txtSgst);
            this.Controls.Add(this.txtCgst);
            this.Controls.Add(this.txtOrMfg);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label12);
            this.Font = new System.Drawing.Font("Verdana", 10.5F);
            this.Name = "ucPurchaseItemDetailPaint";
            this.Size = new System.Drawing.Size(996, 102);
            this.Load += new System.EventHandler(this.ucPurchaseItemDetail_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ucPurchaseItemDetail_Paint);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private GstBilling.CustomControl.IntTextBox txtHsnCode;
        private System.Windows.Forms.Label label22;
        private GstBilling.CustomControl.AlfaCharTxtBox txtStockLocation;
        private System.Windows.Forms.Label label21;
        private GstBilling.CustomControl.StringTxtBox txtRepNormal;
        private System.Windows.Forms.Label label20;
        private GstBilling.CustomControl.DecimalTxtBox txtUnitBox;
        private System.Windows.Forms.Label lblBox;
        private GstBilling.CustomControl.DecimalTxtBox txtSgst;
        private GstBilling.CustomControl.DecimalTxtBox txtCgst;
        private GstBilling.CustomControl.AlfaCharTxtBox txtOrMfg;
        private GstBilling.CustomControl.AlfaCharTxtBox txtBatch;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label12;
        private GstBilling.CustomControl.DecimalTxtBox txtIgst;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblStBalance;
        private GstBilling.CustomControl.DecimalTxtBox txtUnitUnit;
        private System.Windows.Forms.Label label3;
        private GstBilling.CustomControl.DecimalTxtBox txtCase;
        private System.Windows.Forms.Label lblCase;
        private GstBilling.CustomControl.AlfaCharTxtBox txtMfd;
    }
}
