namespace GstBilling.Inventory
{
    partial class fmValuationAsOnDate
    {
        private System.ComponentModel.IContainer components = null;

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
            this.gridMain = new System.Windows.Forms.DataGridView();
            this.pnlHead2 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlTotal = new System.Windows.Forms.Panel();
            this.label29 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.lblGrandVal = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.lbl28Val = new System.Windows.Forms.Label();
            this.lbl18Val = new System.Windows.Forms.Label();
            this.lbl12Val = new System.Windows.Forms.Label();
            this.lbl5Val = new System.Windows.Forms.Label();
            this.lbl0Val = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.cmbGst = new GstBilling.CustomControl.CustomComboBox();
            this.pnlReportBtn = new GstBilling.UserCustomControl.ucReportButton();
            this.cmbLocalExup = new GstBilling.CustomControl.CustomComboBox();
            this.cmbValuation = new GstBilling.CustomControl.CustomComboBox();
            this.txtCompany = new GstBilling.CustomControl.AlfaCharTxtBox();
            this.dtDate = new GstBilling.CustomControl.MaskedDate();
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).BeginInit();
            this.pnlHead2.SuspendLayout();
            this.pnlTotal.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridMain
            // 
            this.gridMain.AllowUserToAddRows = false;
            this.gridMain.AllowUserToDeleteRows = false;
            this.gridMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridMain.Location = new System.Drawing.Point(3, 118);
            this.gridMain.Name = "gridMain";
            this.gridMain.Size = new System.Drawing.Size(1010, 515);
            this.gridMain.TabIndex = 1;
            this.gridMain.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridMain_KeyDown);
            // 
            // pnlHead2
            // 
            this.pnlHead2.BackColor = System.Drawing.SystemColors.Info;
            this.pnlHead2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlHead2.Controls.Add(this.cmbGst);
            this.pnlHead2.Controls.Add(this.label5);
            this.pnlHead2.Controls.Add(this.pnlReportBtn);
            this.pnlHead2.Controls.Add(this.cmbLocalExup);
            this.pnlHead2.Controls.Add(this.label4);
            this.pnlHead2.Controls.Add(this.cmbValuation);
            this.pnlHead2.Controls.Add(this.label3);
            this.pnlHead2.Controls.Add(this.txtCompany);
            this.pnlHead2.Controls.Add(this.label1);
            this.pnlHead2.Controls.Add(this.dtDate);
            this.pnlHead2.Controls.Add(this.label2);
            this.pnlHead2.Font = new System.Drawing.Font("Verdana", 10.5F);
            this.pnlHead2.Location = new System.Drawing.Point(3, 34);
            this.pnlHead2.Name = "pnlHead2";
            this.pnlHead2.Size = new System.Drawing.Size(1010, 78);
            this.pnlHead2.TabIndex = 0;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(856, 10);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(49, 17);
            this.label5.TabIndex = 32;
            this.label5.Text = "GST :";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(388, 10);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(105, 17);
            this.label4.TabIndex = 30;
            this.label4.Text = "Choose One :";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(628, 10);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(109, 17);
            this.label3.TabIndex = 28;
            this.label3.Text = "Valuation On :";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 10.5F);
            this.label1.Location = new System.Drawing.Point(195, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(85, 17);
            this.label1.TabIndex = 26;
            this.label1.Text = "Company :";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(52, 17);
            this.label2.TabIndex = 1;
            this.label2.Text = "Date :";
            // 
            // pnlTotal
            // 
            this.pnlTotal.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlTotal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlTotal.Controls.Add(this.label29);
            this.pnlTotal.Controls.Add(this.label28);
            this.pnlTotal.Controls.Add(this.lblGrandVal);
            this.pnlTotal.Controls.Add(this.label44);
            this.pnlTotal.Controls.Add(this.lbl28Val);
            this.pnlTotal.Controls.Add(this.lbl18Val);
            this.pnlTotal.Controls.Add(this.lbl12Val);
            this.pnlTotal.Controls.Add(this.lbl5Val);
            this.pnlTotal.Controls.Add(this.lbl0Val);
            this.pnlTotal.Controls.Add(this.label18);
            this.pnlTotal.Controls.Add(this.label14);
            this.pnlTotal.Controls.Add(this.label13);
            this.pnlTotal.Controls.Add(this.label12);
            this.pnlTotal.Controls.Add(this.label11);
            this.pnlTotal.Font = new System.Drawing.Font("Lucida Console", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlTotal.Location = new System.Drawing.Point(253, 183);
            this.pnlTotal.Name = "pnlTotal";
            this.pnlTotal.Size = new System.Drawing.Size(510, 251);
            this.pnlTotal.TabIndex = 10;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label29.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label29.Location = new System.Drawing.Point(54, 210);
            this.label29.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(397, 23);
            this.label29.TabIndex = 45;
            this.label29.Text = "-------------------------------------------";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label28.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label28.Location = new System.Drawing.Point(54, 162);
            this.label28.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(397, 23);
            this.label28.TabIndex = 44;
            this.label28.Text = "-------------------------------------------";
            // 
            // lblGrandVal
            // 
            this.lblGrandVal.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGrandVal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblGrandVal.Location = new System.Drawing.Point(249, 182);
            this.lblGrandVal.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblGrandVal.Name = "lblGrandVal";
            this.lblGrandVal.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblGrandVal.Size = new System.Drawing.Size(205, 28);
            this.lblGrandVal.TabIndex = 40;
            this.lblGrandVal.Text = "0.00";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label44.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label44.Location = new System.Drawing.Point(100, 185);
            this.label44.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(139, 23);
            this.label44.TabIndex = 39;
            this.label44.Text = "Grand Total :";
            // 
            // lbl28Val
            // 
            this.lbl28Val.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl28Val.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lbl28Val.Location = new System.Drawing.Point(258, 136);
            this.lbl28Val.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lbl28Val.Name = "lbl28Val";
            this.lbl28Val.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lbl28Val.Size = new System.Drawing.Size(196, 26);
            this.lbl28Val.TabIndex = 27;
            this.lbl28Val.Text = "0.00";
            // 
            // lbl18Val
            // 
            this.lbl18Val.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl18Val.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lbl18Val.Location = new System.Drawing.Point(258, 106);
            this.lbl18Val.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lbl18Val.Name = "lbl18Val";
            this.lbl18Val.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lbl18Val.Size = new System.Drawing.Size(196, 26);
            this.lbl18Val.TabIndex = 26;
            this.lbl18Val.Text = "0.00";
            // 
            // lbl12Val
            // 
            this.lbl12Val.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl12Val.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lbl12Val.Location = new System.Drawing.Point(258, 76);
            this.lbl12Val.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lbl12Val.Name = "lbl12Val";
            this.lbl12Val.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lbl12Val.Size = new System.Drawing.Size(196, 26);
            this.lbl12Val.TabIndex = 25;
            this.lbl12Val.Text = "0.00";
            // 
            // lbl5Val
            // 
            this.lbl5Val.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl5Val.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lbl5Val.Location = new System.Drawing.Point(258, 46);
            this.lbl5Val.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lbl5Val.Name = "lbl5Val";
            this.lbl5Val.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lbl5Val.Size = new System.Drawing.Size(196, 26);
            this.lbl5Val.TabIndex = 24;
            this.lbl5Val.Text = "0.00";
            // 
            // lbl0Val
            // 
            this.lbl0Val.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl0Val.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lbl0Val.Location = new System.Drawing.Point(258, 16);
            this.lbl0Val.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lbl0Val.Name = "lbl0Val";
            this.lbl0Val.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lbl0Val.Size = new System.Drawing.Size(196, 26);
            this.lbl0Val.TabIndex = 23;
            this.lbl0Val.Text = "0.00";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label18.Location = new System.Drawing.Point(54, 136);
            this.label18.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(185, 23);
            this.label18.TabIndex = 14;
            this.label18.Text = "Total Value 28% :";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label14.Location = new System.Drawing.Point(54, 106);
            this.label14.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(185, 23);
            this.label14.TabIndex = 10;
            this.label14.Text = "Total Value 18% :";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label13.Location = new System.Drawing.Point(54, 76);
            this.label13.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(185, 23);
            this.label13.TabIndex = 9;
            this.label13.Text = "Total Value 12% :";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label12.Location = new System.Drawing.Point(52, 46);
            this.label12.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(187, 23);
            this.label12.TabIndex = 8;
            this.label12.Text = "Total Value   5% :";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label11.Location = new System.Drawing.Point(52, 16);
            this.label11.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(187, 23);
            this.label11.TabIndex = 7;
            this.label11.Text = "Total Value   0% :";
            // 
            // cmbGst
            // 
            this.cmbGst.BackColor = System.Drawing.Color.Yellow;
            this.cmbGst.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGst.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.cmbGst.FormattingEnabled = true;
            this.cmbGst.Location = new System.Drawing.Point(908, 6);
            this.cmbGst.Name = "cmbGst";
            this.cmbGst.Size = new System.Drawing.Size(93, 26);
            this.cmbGst.TabIndex = 4;
            // 
            // pnlReportBtn
            // 
            this.pnlReportBtn.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlReportBtn.BackColor = System.Drawing.Color.Transparent;
            this.pnlReportBtn.Font = new System.Drawing.Font("Verdana", 10.5F);
            this.pnlReportBtn.Location = new System.Drawing.Point(354, 39);
            this.pnlReportBtn.Name = "pnlReportBtn";
            this.pnlReportBtn.Size = new System.Drawing.Size(301, 34);
            this.pnlReportBtn.TabIndex = 5;
            // 
            // cmbLocalExup
            // 
            this.cmbLocalExup.BackColor = System.Drawing.Color.Yellow;
            this.cmbLocalExup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLocalExup.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.cmbLocalExup.FormattingEnabled = true;
            this.cmbLocalExup.Items.AddRange(new object[] {
            "Intra State",
            "Inter State",
            "Both"});
            this.cmbLocalExup.Location = new System.Drawing.Point(497, 6);
            this.cmbLocalExup.Name = "cmbLocalExup";
            this.cmbLocalExup.Size = new System.Drawing.Size(109, 26);
            this.cmbLocalExup.TabIndex = 2;
            // 
            // cmbValuation
            // 
            this.cmbValuation.BackColor = System.Drawing.Color.Yellow;
            this.cmbValuation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbValuation.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.cmbValuation.FormattingEnabled = true;
            this.cmbValuation.Location = new System.Drawing.Point(741, 6);
            this.cmbValuation.Name = "cmbValuation";
            this.cmbValuation.Size = new System.Drawing.Size(98, 26);
            this.cmbValuation.TabIndex = 3;
            // 
            // txtCompany
            // 
            this.txtCompany.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCompany.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.txtCompany.IsRequired = false;
            this.txtCompany.Location = new System.Drawing.Point(284, 6);
            this.txtCompany.MaxLength = 100;
            this.txtCompany.Name = "txtCompany";
            this.txtCompany.Size = new System.Drawing.Size(90, 26);
            this.txtCompany.TabIndex = 1;
            // 
            // dtDate
            // 
            this.dtDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dtDate.CustomFormat = "dd/MM/yyyy";
            this.dtDate.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.dtDate.IsMaxMin = true;
            this.dtDate.Location = new System.Drawing.Point(63, 6);
            this.dtDate.Mask = "00/00/0000";
            this.dtDate.MaxDate = new System.DateTime(2018, 1, 1, 0, 0, 0, 0);
            this.dtDate.MinDate = new System.DateTime(2018, 1, 1, 0, 0, 0, 0);
            this.dtDate.Name = "dtDate";
            this.dtDate.Size = new System.Drawing.Size(130, 26);
            this.dtDate.TabIndex = 0;
            this.dtDate.Text = "10092024";
            this.dtDate.Value = new System.DateTime(2024, 9, 10, 0, 0, 0, 0);
            // 
            // fmValuationAsOnDate
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(1016, 640);
            this.ControlBox = false;
            this.Controls.Add(this.pnlTotal);
            this.Controls.Add(this.gridMain);
            this.Controls.Add(this.pnlHead2);
            this.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "fmValuationAsOnDate";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Valuation As On Date";
            this.Load += new System.EventHandler(this.fmValuationAsOnDate_Load);
            this.Shown += new System.EventHandler(this.fmValuationAsOnDate_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fmValuationAsOnDate_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).EndInit();
            this.pnlHead2.ResumeLayout(false);
            this.pnlHead2.PerformLayout();
            this.pnlTotal.ResumeLayout(false);
            this.pnlTotal.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.DataGridView gridMain;
        private System.Windows.Forms.Panel pnlHead2;
        private GstBilling.CustomControl.CustomComboBox cmbValuation;
        private System.Windows.Forms.Label label3;
        private GstBilling.CustomControl.AlfaCharTxtBox txtCompany;
        private System.Windows.Forms.Label label1;
        private GstBilling.UserCustomControl.ucReportButton pnlReportBtn;
        private GstBilling.CustomControl.MaskedDate dtDate;
        private System.Windows.Forms.Label label2;
        private GstBilling.CustomControl.CustomComboBox cmbGst;
        private System.Windows.Forms.Label label5;
        private GstBilling.CustomControl.CustomComboBox cmbLocalExup;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel pnlTotal;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label lblGrandVal;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label lbl28Val;
        private System.Windows.Forms.Label lbl18Val;
        private System.Windows.Forms.Label lbl12Val;
        private System.Windows.Forms.Label lbl5Val;
        private System.Windows.Forms.Label lbl0Val;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
    }
}
