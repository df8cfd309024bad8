namespace GstBilling.UserCustomControl
{
    partial class ucPurchaseItemDetail
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.txtHsnCode = new GstBilling.CustomControl.IntTextBox();
            this.lblHsnNarr = new System.Windows.Forms.Label();
            this.txtStockLocation = new GstBilling.CustomControl.AlfaCharTxtBox();
            this.lblStockLocation = new System.Windows.Forms.Label();
            this.txtRepNormal = new GstBilling.CustomControl.StringTxtBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txtUnitBox = new GstBilling.CustomControl.DecimalTxtBox();
            this.lblBox = new System.Windows.Forms.Label();
            this.txtSgst = new GstBilling.CustomControl.DecimalTxtBox();
            this.txtCgst = new GstBilling.CustomControl.DecimalTxtBox();
            this.txtOrMfg = new GstBilling.CustomControl.AlfaCharTxtBox();
            this.txtBatch = new GstBilling.CustomControl.AlfaCharTxtBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.lblMfg = new System.Windows.Forms.Label();
            this.lblExpiry = new System.Windows.Forms.Label();
            this.lblBatch = new System.Windows.Forms.Label();
            this.txtIgst = new GstBilling.CustomControl.DecimalTxtBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtExpiry = new System.Windows.Forms.MaskedTextBox();
            this.lblStockNarr = new System.Windows.Forms.Label();
            this.lblStBalance = new System.Windows.Forms.Label();
            this.txtUnitUnit = new GstBilling.CustomControl.DecimalTxtBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtCase = new GstBilling.CustomControl.DecimalTxtBox();
            this.lblCase = new System.Windows.Forms.Label();
            this.txtMfd = new GstBilling.CustomControl.AlfaCharTxtBox();
            this.txtDivision = new GstBilling.CustomControl.AlfaCharTxtBox();
            this.lblDivision = new System.Windows.Forms.Label();
            this.txtMfgDt = new System.Windows.Forms.MaskedTextBox();
            this.lblMfgDt = new System.Windows.Forms.Label();
            this.txtCessPercent = new GstBilling.CustomControl.DecimalTxtBox();
            this.lblCess = new System.Windows.Forms.Label();
            this.txtCessAmt = new GstBilling.CustomControl.DecimalTxtBox();
            this.SuspendLayout();
            // 
            // txtHsnCode
            // 
            this.txtHsnCode.BackColor = System.Drawing.Color.White;
            this.txtHsnCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtHsnCode.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtHsnCode.IsRequired = true;
            this.txtHsnCode.Location = new System.Drawing.Point(523, 65);
            this.txtHsnCode.MaxLength = 8;
            this.txtHsnCode.Name = "txtHsnCode";
            this.txtHsnCode.Size = new System.Drawing.Size(110, 27);
            this.txtHsnCode.TabIndex = 13;
            this.txtHsnCode.Validating += new System.ComponentModel.CancelEventHandler(this.txtHsnCode_Validating);
            // 
            // lblHsnNarr
            // 
            this.lblHsnNarr.AutoSize = true;
            this.lblHsnNarr.ForeColor = System.Drawing.Color.Black;
            this.lblHsnNarr.Location = new System.Drawing.Point(430, 70);
            this.lblHsnNarr.Name = "lblHsnNarr";
            this.lblHsnNarr.Size = new System.Drawing.Size(90, 17);
            this.lblHsnNarr.TabIndex = 55;
            this.lblHsnNarr.Text = "HSN Code :";
            // 
            // txtStockLocation
            // 
            this.txtStockLocation.BackColor = System.Drawing.Color.White;
            this.txtStockLocation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtStockLocation.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtStockLocation.IsRequired = false;
            this.txtStockLocation.Location = new System.Drawing.Point(776, 40);
            this.txtStockLocation.MaxLength = 8;
            this.txtStockLocation.Name = "txtStockLocation";
            this.txtStockLocation.Size = new System.Drawing.Size(58, 27);
            this.txtStockLocation.TabIndex = 8;
            // 
            // lblStockLocation
            // 
            this.lblStockLocation.AutoSize = true;
            this.lblStockLocation.ForeColor = System.Drawing.Color.Black;
            this.lblStockLocation.Location = new System.Drawing.Point(649, 43);
            this.lblStockLocation.Name = "lblStockLocation";
            this.lblStockLocation.Size = new System.Drawing.Size(123, 17);
            this.lblStockLocation.TabIndex = 54;
            this.lblStockLocation.Text = "Stock Location :";
            // 
            // txtRepNormal
            // 
            this.txtRepNormal.BackColor = System.Drawing.Color.White;
            this.txtRepNormal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRepNormal.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRepNormal.IsRequired = true;
            this.txtRepNormal.Location = new System.Drawing.Point(352, 38);
            this.txtRepNormal.MaxLength = 1;
            this.txtRepNormal.Name = "txtRepNormal";
            this.txtRepNormal.Size = new System.Drawing.Size(31, 27);
            this.txtRepNormal.TabIndex = 6;
            this.txtRepNormal.Text = "N";
            this.txtRepNormal.Validating += new System.ComponentModel.CancelEventHandler(this.txtRepNormal_Validating);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.ForeColor = System.Drawing.Color.Black;
            this.label20.Location = new System.Drawing.Point(249, 43);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(101, 17);
            this.label20.TabIndex = 53;
            this.label20.Text = "Normal/Rep :";
            // 
            // txtUnitBox
            // 
            this.txtUnitBox.BackColor = System.Drawing.Color.White;
            this.txtUnitBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtUnitBox.IsDefaultZero = false;
            this.txtUnitBox.IsNegativeOrPositive = false;
            this.txtUnitBox.IsRequired = true;
            this.txtUnitBox.Location = new System.Drawing.Point(113, 41);
            this.txtUnitBox.MaxLength = 5;
            this.txtUnitBox.Name = "txtUnitBox";
            this.txtUnitBox.ShortcutsEnabled = false;
            this.txtUnitBox.Size = new System.Drawing.Size(80, 25);
            this.txtUnitBox.TabIndex = 5;
            this.txtUnitBox.Validating += new System.ComponentModel.CancelEventHandler(this.txtUnitBox_Validating);
            // 
            // lblBox
            // 
            this.lblBox.AutoSize = true;
            this.lblBox.ForeColor = System.Drawing.Color.Black;
            this.lblBox.Location = new System.Drawing.Point(28, 44);
            this.lblBox.Name = "lblBox";
            this.lblBox.Size = new System.Drawing.Size(81, 17);
            this.lblBox.TabIndex = 52;
            this.lblBox.Text = "Unit/Box :";
            // 
            // txtSgst
            // 
            this.txtSgst.BackColor = System.Drawing.Color.White;
            this.txtSgst.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSgst.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSgst.IsDefaultZero = false;
            this.txtSgst.IsNegativeOrPositive = false;
            this.txtSgst.IsRequired = true;
            this.txtSgst.Location = new System.Drawing.Point(919, 13);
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
            this.txtCgst.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCgst.IsDefaultZero = false;
            this.txtCgst.IsNegativeOrPositive = false;
            this.txtCgst.IsRequired = true;
            this.txtCgst.Location = new System.Drawing.Point(776, 13);
            this.txtCgst.MaxLength = 5;
            this.txtCgst.Name = "txtCgst";
            this.txtCgst.ShortcutsEnabled = false;
            this.txtCgst.Size = new System.Drawing.Size(59, 27);
            this.txtCgst.TabIndex = 3;
            this.txtCgst.Validating += new System.ComponentModel.CancelEventHandler(this.txtCgst_Validating);
            // 
            // txtOrMfg
            // 
            this.txtOrMfg.BackColor = System.Drawing.Color.White;
            this.txtOrMfg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtOrMfg.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOrMfg.IsRequired = false;
            this.txtOrMfg.Location = new System.Drawing.Point(523, 13);
            this.txtOrMfg.MaxLength = 16;
            this.txtOrMfg.Name = "txtOrMfg";
            this.txtOrMfg.Size = new System.Drawing.Size(183, 27);
            this.txtOrMfg.TabIndex = 2;
            // 
            // txtBatch
            // 
            this.txtBatch.BackColor = System.Drawing.Color.White;
            this.txtBatch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBatch.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBatch.IsRequired = true;
            this.txtBatch.Location = new System.Drawing.Point(113, 15);
            this.txtBatch.MaxLength = 32;
            this.txtBatch.Name = "txtBatch";
            this.txtBatch.Size = new System.Drawing.Size(168, 27);
            this.txtBatch.TabIndex = 0;
            this.txtBatch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBatch_KeyDown);
            this.txtBatch.Enter += new System.EventHandler(this.txtBatch_Enter);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.ForeColor = System.Drawing.Color.Black;
            this.label16.Location = new System.Drawing.Point(856, 17);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(59, 17);
            this.label16.TabIndex = 50;
            this.label16.Text = "SGST :";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.ForeColor = System.Drawing.Color.Black;
            this.label15.Location = new System.Drawing.Point(712, 17);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(59, 17);
            this.label15.TabIndex = 49;
            this.label15.Text = "CGST :";
            // 
            // lblMfg
            // 
            this.lblMfg.AutoSize = true;
            this.lblMfg.ForeColor = System.Drawing.Color.Black;
            this.lblMfg.Location = new System.Drawing.Point(471, 17);
            this.lblMfg.Name = "lblMfg";
            this.lblMfg.Size = new System.Drawing.Size(49, 17);
            this.lblMfg.TabIndex = 48;
            this.lblMfg.Text = "Mfg. :";
            // 
            // lblExpiry
            // 
            this.lblExpiry.AutoSize = true;
            this.lblExpiry.ForeColor = System.Drawing.Color.Black;
            this.lblExpiry.Location = new System.Drawing.Point(287, 15);
            this.lblExpiry.Name = "lblExpiry";
            this.lblExpiry.Size = new System.Drawing.Size(63, 17);
            this.lblExpiry.TabIndex = 47;
            this.lblExpiry.Text = "Expiry :";
            // 
            // lblBatch
            // 
            this.lblBatch.AutoSize = true;
            this.lblBatch.ForeColor = System.Drawing.Color.Black;
            this.lblBatch.Location = new System.Drawing.Point(49, 19);
            this.lblBatch.Name = "lblBatch";
            this.lblBatch.Size = new System.Drawing.Size(59, 17);
            this.lblBatch.TabIndex = 45;
            this.lblBatch.Text = "Batch :";
            // 
            // txtIgst
            // 
            this.txtIgst.BackColor = System.Drawing.Color.White;
            this.txtIgst.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtIgst.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtIgst.IsDefaultZero = false;
            this.txtIgst.IsNegativeOrPositive = false;
            this.txtIgst.IsRequired = true;
            this.txtIgst.Location = new System.Drawing.Point(776, 67);
            this.txtIgst.MaxLength = 5;
            this.txtIgst.Name = "txtIgst";
            this.txtIgst.ShortcutsEnabled = false;
            this.txtIgst.Size = new System.Drawing.Size(59, 27);
            this.txtIgst.TabIndex = 14;
            this.txtIgst.VisibleChanged += new System.EventHandler(this.txtIgst_VisibleChanged);
            this.txtIgst.Validating += new System.ComponentModel.CancelEventHandler(this.txtIgst_Validating);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(717, 72);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 17);
            this.label1.TabIndex = 57;
            this.label1.Text = "IGST :";
            // 
            // txtExpiry
            // 
            this.txtExpiry.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtExpiry.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtExpiry.Location = new System.Drawing.Point(352, 11);
            this.txtExpiry.Mask = "00/00";
            this.txtExpiry.Name = "txtExpiry";
            this.txtExpiry.Size = new System.Drawing.Size(65, 27);
            this.txtExpiry.TabIndex = 1;
            this.txtExpiry.Validating += new System.ComponentModel.CancelEventHandler(this.txtExpiry_Validating);
            this.txtExpiry.Enter += new System.EventHandler(this.txtExpiry_Enter);
            // 
            // lblStockNarr
            // 
            this.lblStockNarr.AutoSize = true;
            this.lblStockNarr.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStockNarr.Location = new System.Drawing.Point(810, 78);
            this.lblStockNarr.Name = "lblStockNarr";
            this.lblStockNarr.Size = new System.Drawing.Size(105, 18);
            this.lblStockNarr.TabIndex = 58;
            this.lblStockNarr.Text = "Bal. Stock :";
            // 
            // lblStBalance
            // 
            this.lblStBalance.AutoSize = true;
            this.lblStBalance.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStBalance.Location = new System.Drawing.Point(921, 78);
            this.lblStBalance.Name = "lblStBalance";
            this.lblStBalance.Size = new System.Drawing.Size(36, 18);
            this.lblStBalance.TabIndex = 59;
            this.lblStBalance.Text = "0.0";
            // 
            // txtUnitUnit
            // 
            this.txtUnitUnit.BackColor = System.Drawing.Color.White;
            this.txtUnitUnit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtUnitUnit.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUnitUnit.IsDefaultZero = false;
            this.txtUnitUnit.IsNegativeOrPositive = false;
            this.txtUnitUnit.IsRequired = true;
            this.txtUnitUnit.Location = new System.Drawing.Point(523, 39);
            this.txtUnitUnit.MaxLength = 5;
            this.txtUnitUnit.Name = "txtUnitUnit";
            this.txtUnitUnit.ShortcutsEnabled = false;
            this.txtUnitUnit.Size = new System.Drawing.Size(80, 27);
            this.txtUnitUnit.TabIndex = 7;
            this.txtUnitUnit.Validating += new System.ComponentModel.CancelEventHandler(this.txtUnitUnit_Validating);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(439, 44);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(81, 17);
            this.label3.TabIndex = 61;
            this.label3.Text = "Unit/Unit :";
            // 
            // txtCase
            // 
            this.txtCase.BackColor = System.Drawing.Color.White;
            this.txtCase.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCase.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCase.IsDefaultZero = false;
            this.txtCase.IsNegativeOrPositive = false;
            this.txtCase.IsRequired = true;
            this.txtCase.Location = new System.Drawing.Point(113, 41);
            this.txtCase.MaxLength = 5;
            this.txtCase.Name = "txtCase";
            this.txtCase.ShortcutsEnabled = false;
            this.txtCase.Size = new System.Drawing.Size(80, 27);
            this.txtCase.TabIndex = 5;
            // 
            // lblCase
            // 
            this.lblCase.AutoSize = true;
            this.lblCase.ForeColor = System.Drawing.Color.Black;
            this.lblCase.Location = new System.Drawing.Point(21, 46);
            this.lblCase.Name = "lblCase";
            this.lblCase.Size = new System.Drawing.Size(87, 17);
            this.lblCase.TabIndex = 63;
            this.lblCase.Text = "Unit/Case :";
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
            // txtDivision
            // 
            this.txtDivision.BackColor = System.Drawing.Color.White;
            this.txtDivision.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDivision.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDivision.IsRequired = false;
            this.txtDivision.Location = new System.Drawing.Point(919, 41);
            this.txtDivision.MaxLength = 32;
            this.txtDivision.Name = "txtDivision";
            this.txtDivision.Size = new System.Drawing.Size(59, 27);
            this.txtDivision.TabIndex = 9;
            // 
            // lblDivision
            // 
            this.lblDivision.AutoSize = true;
            this.lblDivision.ForeColor = System.Drawing.Color.Black;
            this.lblDivision.Location = new System.Drawing.Point(845, 45);
            this.lblDivision.Name = "lblDivision";
            this.lblDivision.Size = new System.Drawing.Size(70, 17);
            this.lblDivision.TabIndex = 66;
            this.lblDivision.Text = "Divison :";
            // 
            // txtMfgDt
            // 
            this.txtMfgDt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMfgDt.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMfgDt.Location = new System.Drawing.Point(352, 64);
            this.txtMfgDt.Mask = "00/00";
            this.txtMfgDt.Name = "txtMfgDt";
            this.txtMfgDt.Size = new System.Drawing.Size(63, 27);
            this.txtMfgDt.TabIndex = 12;
            this.txtMfgDt.Validating += new System.ComponentModel.CancelEventHandler(this.txtMfgDt_Validating);
            this.txtMfgDt.Enter += new System.EventHandler(this.txtMfgDt_Enter);
            // 
            // lblMfgDt
            // 
            this.lblMfgDt.AutoSize = true;
            this.lblMfgDt.ForeColor = System.Drawing.Color.Black;
            this.lblMfgDt.Location = new System.Drawing.Point(276, 69);
            this.lblMfgDt.Name = "lblMfgDt";
            this.lblMfgDt.Size = new System.Drawing.Size(74, 17);
            this.lblMfgDt.TabIndex = 68;
            this.lblMfgDt.Text = "MFG DT :";
            // 
            // txtCessPercent
            // 
            this.txtCessPercent.BackColor = System.Drawing.Color.White;
            this.txtCessPercent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCessPercent.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCessPercent.IsDefaultZero = true;
            this.txtCessPercent.IsNegativeOrPositive = false;
            this.txtCessPercent.IsRequired = true;
            this.txtCessPercent.Location = new System.Drawing.Point(113, 67);
            this.txtCessPercent.MaxLength = 5;
            this.txtCessPercent.Name = "txtCessPercent";
            this.txtCessPercent.ShortcutsEnabled = false;
            this.txtCessPercent.Size = new System.Drawing.Size(59, 27);
            this.txtCessPercent.TabIndex = 10;
            // 
            // lblCess
            // 
            this.lblCess.AutoSize = true;
            this.lblCess.ForeColor = System.Drawing.Color.Black;
            this.lblCess.Location = new System.Drawing.Point(50, 72);
            this.lblCess.Name = "lblCess";
            this.lblCess.Size = new System.Drawing.Size(58, 17);
            this.lblCess.TabIndex = 70;
            this.lblCess.Text = "CESS :";
            // 
            // txtCessAmt
            // 
            this.txtCessAmt.BackColor = System.Drawing.Color.White;
            this.txtCessAmt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCessAmt.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCessAmt.IsDefaultZero = true;
            this.txtCessAmt.IsNegativeOrPositive = false;
            this.txtCessAmt.IsRequired = true;
            this.txtCessAmt.Location = new System.Drawing.Point(178, 67);
            this.txtCessAmt.MaxLength = 10;
            this.txtCessAmt.Name = "txtCessAmt";
            this.txtCessAmt.ShortcutsEnabled = false;
            this.txtCessAmt.Size = new System.Drawing.Size(92, 27);
            this.txtCessAmt.TabIndex = 11;
            // 
            // ucPurchaseItemDetail
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.txtCessAmt);
            this.Controls.Add(this.txtCessPercent);
            this.Controls.Add(this.lblCess);
            this.Controls.Add(this.txtMfgDt);
            this.Controls.Add(this.lblMfgDt);
            this.Controls.Add(this.txtBatch);
            this.Controls.Add(this.txtDivision);
            this.Controls.Add(this.lblDivision);
            this.Controls.Add(this.txtMfd);
            this.Controls.Add(this.lblCase);
            this.Controls.Add(this.txtCase);
            this.Controls.Add(this.txtUnitUnit);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblStBalance);
            this.Controls.Add(this.lblStockNarr);
            this.Controls.Add(this.txtExpiry);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtIgst);
            this.Controls.Add(this.txtHsnCode);
            this.Controls.Add(this.lblHsnNarr);
            this.Controls.Add(this.txtStockLocation);
            this.Controls.Add(this.lblStockLocation);
            this.Controls.Add(this.txtRepNormal);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.txtUnitBox);
            this.Controls.Add(this.lblBox);
            this.Controls.Add(this.txtSgst);
            this.Controls.Add(this.txtCgst);
            this.Controls.Add(this.txtOrMfg);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.lblMfg);
            this.Controls.Add(this.lblExpiry);
            this.Controls.Add(this.lblBatch);
            this.Font = new System.Drawing.Font("Verdana", 10.5F);
            this.Name = "ucPurchaseItemDetail";
            this.Size = new System.Drawing.Size(996, 102);
            this.Load += new System.EventHandler(this.ucPurchaseItemDetail_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ucPurchaseItemDetail_Paint);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private GstBilling.CustomControl.IntTextBox txtHsnCode;
        private System.Windows.Forms.Label lblHsnNarr;
        private GstBilling.CustomControl.AlfaCharTxtBox txtStockLocation;
        private System.Windows.Forms.Label lblStockLocation;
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
        private System.Windows.Forms.Label lblMfg;
        private System.Windows.Forms.Label lblExpiry;
        private System.Windows.Forms.Label lblBatch;
        private GstBilling.CustomControl.DecimalTxtBox txtIgst;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.MaskedTextBox txtExpiry;
        private System.Windows.Forms.Label lblStockNarr;
        private System.Windows.Forms.Label lblStBalance;
        private GstBilling.CustomControl.DecimalTxtBox txtUnitUnit;
        private System.Windows.Forms.Label label3;
        private GstBilling.CustomControl.DecimalTxtBox txtCase;
        private System.Windows.Forms.Label lblCase;
        private GstBilling.CustomControl.AlfaCharTxtBox txtMfd;
        private GstBilling.CustomControl.AlfaCharTxtBox txtDivision;
        private System.Windows.Forms.Label lblDivision;
        private System.Windows.Forms.MaskedTextBox txtMfgDt;
        private System.Windows.Forms.Label lblMfgDt;
        private GstBilling.CustomControl.DecimalTxtBox txtCessPercent;
        private System.Windows.Forms.Label lblCess;
        private GstBilling.CustomControl.DecimalTxtBox txtCessAmt;
    }
}
