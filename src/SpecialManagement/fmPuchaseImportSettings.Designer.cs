namespace GstBilling.SpecialManagement
{
    partial class fmPuchaseImportSettings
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkDealTreat = new System.Windows.Forms.CheckBox();
            this.txtStyleName = new GstBilling.CustomControl.AlfaCharTxtBox();
            this.txtDateFormat = new GstBilling.CustomControl.AlfaCharTxtBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtRecDateIndex = new GstBilling.CustomControl.IntTextBox();
            this.txtPartyCodeIndex = new GstBilling.CustomControl.IntTextBox();
            this.txtInvDateIndex = new GstBilling.CustomControl.IntTextBox();
            this.txtInvNoIndex = new GstBilling.CustomControl.IntTextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.gridMain = new System.Windows.Forms.DataGridView();
            this.label4 = new System.Windows.Forms.Label();
            this.txtFooterChar = new GstBilling.CustomControl.StringTxtBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtItemChar = new GstBilling.CustomControl.StringTxtBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtHeadChar = new GstBilling.CustomControl.StringTxtBox();
            this.label1 = new System.Windows.Forms.Label();
            this.ucSavePanel11 = new GstBilling.UserCustomControl.ucSavePanel1();
            this.panel1 = new System.Windows.Forms.Panel();
            this.chkFileWithColumnName = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkFileWithColumnName);
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Controls.Add(this.chkDealTreat);
            this.groupBox1.Controls.Add(this.txtStyleName);
            this.groupBox1.Controls.Add(this.gridMain);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Location = new System.Drawing.Point(93, 36);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(830, 560);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Setting Details";
            // 
            // chkDealTreat
            // 
            this.chkDealTreat.AutoSize = true;
            this.chkDealTreat.Location = new System.Drawing.Point(159, 139);
            this.chkDealTreat.Name = "chkDealTreat";
            this.chkDealTreat.Size = new System.Drawing.Size(162, 22);
            this.chkDealTreat.TabIndex = 9;
            this.chkDealTreat.Text = "Treat Deal As Qnt.";
            this.chkDealTreat.UseVisualStyleBackColor = true;
            // 
            // txtStyleName
            // 
            this.txtStyleName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtStyleName.IsRequired = false;
            this.txtStyleName.Location = new System.Drawing.Point(159, 32);
            this.txtStyleName.MaxLength = 32;
            this.txtStyleName.Name = "txtStyleName";
            this.txtStyleName.Size = new System.Drawing.Size(218, 26);
            this.txtStyleName.TabIndex = 0;
            this.txtStyleName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtStyleName_KeyDown);
            this.txtStyleName.Validating += new System.ComponentModel.CancelEventHandler(this.txtStyleName_Validating);
            // 
            // txtDateFormat
            // 
            this.txtDateFormat.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDateFormat.IsRequired = false;
            this.txtDateFormat.Location = new System.Drawing.Point(714, 36);
            this.txtDateFormat.MaxLength = 10;
            this.txtDateFormat.Name = "txtDateFormat";
            this.txtDateFormat.Size = new System.Drawing.Size(98, 26);
            this.txtDateFormat.TabIndex = 8;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(597, 41);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(115, 18);
            this.label9.TabIndex = 17;
            this.label9.Text = "Date Format :";
            // 
            // txtRecDateIndex
            // 
            this.txtRecDateIndex.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRecDateIndex.IsRequired = false;
            this.txtRecDateIndex.Location = new System.Drawing.Point(533, 37);
            this.txtRecDateIndex.MaxLength = 2;
            this.txtRecDateIndex.Name = "txtRecDateIndex";
            this.txtRecDateIndex.Size = new System.Drawing.Size(39, 26);
            this.txtRecDateIndex.TabIndex = 7;
            // 
            // txtPartyCodeIndex
            // 
            this.txtPartyCodeIndex.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPartyCodeIndex.IsRequired = false;
            this.txtPartyCodeIndex.Location = new System.Drawing.Point(154, 38);
            this.txtPartyCodeIndex.MaxLength = 2;
            this.txtPartyCodeIndex.Name = "txtPartyCodeIndex";
            this.txtPartyCodeIndex.Size = new System.Drawing.Size(37, 26);
            this.txtPartyCodeIndex.TabIndex = 5;
            // 
            // txtInvDateIndex
            // 
            this.txtInvDateIndex.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtInvDateIndex.IsRequired = false;
            this.txtInvDateIndex.Location = new System.Drawing.Point(333, 38);
            this.txtInvDateIndex.MaxLength = 2;
            this.txtInvDateIndex.Name = "txtInvDateIndex";
            this.txtInvDateIndex.Size = new System.Drawing.Size(37, 26);
            this.txtInvDateIndex.TabIndex = 6;
            // 
            // txtInvNoIndex
            // 
            this.txtInvNoIndex.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtInvNoIndex.IsRequired = false;
            this.txtInvNoIndex.Location = new System.Drawing.Point(714, 5);
            this.txtInvNoIndex.MaxLength = 2;
            this.txtInvNoIndex.Name = "txtInvNoIndex";
            this.txtInvNoIndex.Size = new System.Drawing.Size(37, 26);
            this.txtInvNoIndex.TabIndex = 4;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(398, 41);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(133, 18);
            this.label8.TabIndex = 12;
            this.label8.Text = "Rec.Date Index :";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(4, 41);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(149, 18);
            this.label7.TabIndex = 11;
            this.label7.Text = "Party Code Index :";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(203, 41);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(128, 18);
            this.label6.TabIndex = 10;
            this.label6.Text = "Inv.Date Index :";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(587, 9);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(124, 18);
            this.label5.TabIndex = 9;
            this.label5.Text = "Inv. No. Index :";
            // 
            // gridMain
            // 
            this.gridMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridMain.Location = new System.Drawing.Point(159, 161);
            this.gridMain.Name = "gridMain";
            this.gridMain.Size = new System.Drawing.Size(508, 393);
            this.gridMain.TabIndex = 10;
            this.gridMain.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.gridMain_CellFormatting);
            this.gridMain.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridMain_CellEndEdit);
            this.gridMain.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.gridMain_EditingControlShowing);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(54, 35);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(106, 18);
            this.label4.TabIndex = 6;
            this.label4.Text = "Style Name :";
            // 
            // txtFooterChar
            // 
            this.txtFooterChar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFooterChar.IsRequired = false;
            this.txtFooterChar.Location = new System.Drawing.Point(533, 6);
            this.txtFooterChar.MaxLength = 1;
            this.txtFooterChar.Name = "txtFooterChar";
            this.txtFooterChar.Size = new System.Drawing.Size(39, 26);
            this.txtFooterChar.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(421, 10);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(110, 18);
            this.label3.TabIndex = 4;
            this.label3.Text = "Footer Char :";
            // 
            // txtItemChar
            // 
            this.txtItemChar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtItemChar.IsRequired = false;
            this.txtItemChar.Location = new System.Drawing.Point(333, 7);
            this.txtItemChar.MaxLength = 1;
            this.txtItemChar.Name = "txtItemChar";
            this.txtItemChar.Size = new System.Drawing.Size(37, 26);
            this.txtItemChar.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(237, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(95, 18);
            this.label2.TabIndex = 2;
            this.label2.Text = "Item Char :";
            // 
            // txtHeadChar
            // 
            this.txtHeadChar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtHeadChar.IsRequired = false;
            this.txtHeadChar.Location = new System.Drawing.Point(154, 7);
            this.txtHeadChar.MaxLength = 1;
            this.txtHeadChar.Name = "txtHeadChar";
            this.txtHeadChar.Size = new System.Drawing.Size(37, 26);
            this.txtHeadChar.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(40, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(113, 18);
            this.label1.TabIndex = 0;
            this.label1.Text = "Header Char :";
            // 
            // ucSavePanel11
            // 
            this.ucSavePanel11.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ucSavePanel11.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ucSavePanel11.Font = new System.Drawing.Font("Verdana", 10.5F);
            this.ucSavePanel11.Location = new System.Drawing.Point(326, 600);
            this.ucSavePanel11.Name = "ucSavePanel11";
            this.ucSavePanel11.Size = new System.Drawing.Size(364, 41);
            this.ucSavePanel11.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.txtItemChar);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.txtHeadChar);
            this.panel1.Controls.Add(this.txtDateFormat);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.txtRecDateIndex);
            this.panel1.Controls.Add(this.txtFooterChar);
            this.panel1.Controls.Add(this.txtPartyCodeIndex);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.txtInvDateIndex);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.txtInvNoIndex);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Location = new System.Drawing.Point(6, 63);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(818, 71);
            this.panel1.TabIndex = 18;
            // 
            // chkFileWithColumnName
            // 
            this.chkFileWithColumnName.AutoSize = true;
            this.chkFileWithColumnName.Location = new System.Drawing.Point(540, 34);
            this.chkFileWithColumnName.Name = "chkFileWithColumnName";
            this.chkFileWithColumnName.Size = new System.Drawing.Size(200, 22);
            this.chkFileWithColumnName.TabIndex = 19;
            this.chkFileWithColumnName.Text = "File With Column Name";
            this.chkFileWithColumnName.UseVisualStyleBackColor = true;
            // 
            // fmPuchaseImportSettings
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(1016, 640);
            this.ControlBox = false;
            this.Controls.Add(this.ucSavePanel11);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "fmPuchaseImportSettings";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Purchase Import Settings";
            this.Load += new System.EventHandler(this.fmPuchaseImportSettings_Load);
            this.Shown += new System.EventHandler(this.fmPuchaseImportSettings_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fmPuchaseImportSettings_KeyDown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private GstBilling.CustomControl.StringTxtBox txtFooterChar;
        private System.Windows.Forms.Label label3;
        private GstBilling.CustomControl.StringTxtBox txtItemChar;
        private System.Windows.Forms.Label label2;
        private GstBilling.CustomControl.StringTxtBox txtHeadChar;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DataGridView gridMain;
        private GstBilling.UserCustomControl.ucSavePanel1 ucSavePanel11;
        private System.Windows.Forms.Label label5;
        private GstBilling.CustomControl.IntTextBox txtRecDateIndex;
        private GstBilling.CustomControl.IntTextBox txtPartyCodeIndex;
        private GstBilling.CustomControl.IntTextBox txtInvDateIndex;
        private GstBilling.CustomControl.IntTextBox txtInvNoIndex;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label9;
        private GstBilling.CustomControl.AlfaCharTxtBox txtDateFormat;
        private GstBilling.CustomControl.AlfaCharTxtBox txtStyleName;
        private System.Windows.Forms.CheckBox chkDealTreat;
        private System.Windows.Forms.CheckBox chkFileWithColumnName;
        private System.Windows.Forms.Panel panel1;
    }
}
