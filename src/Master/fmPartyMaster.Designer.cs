namespace GstBilling.Master
{
    partial class fmPartyMaster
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
            this.grpBoxMain = new System.Windows.Forms.GroupBox();
            this.ucSavePnl = new GstBilling.UserCustomControl.ucSavePanel1();
            this.label1 = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbHead = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtAdr = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtPin = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtCity = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtDist = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cmbState = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtGstin = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtDlNo = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtDlNo2 = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtMobile = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtPhone = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtDueDays = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtLimit = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtPan = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).BeginInit();
            this.grpBoxMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridMain
            // 
            this.gridMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridMain.Location = new System.Drawing.Point(60, 369);
            this.gridMain.Name = "gridMain";
            this.gridMain.Size = new System.Drawing.Size(896, 259);
            this.gridMain.TabIndex = 1;
            this.gridMain.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gridMain_CellMouseDoubleClick);
            this.gridMain.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridMain_KeyDown);
            // 
            // grpBoxMain
            // 
            this.grpBoxMain.Controls.Add(this.ucSavePnl);
            this.grpBoxMain.Controls.Add(this.label1);
            this.grpBoxMain.Controls.Add(this.txtName);
            this.grpBoxMain.Controls.Add(this.label2);
            this.grpBoxMain.Controls.Add(this.cmbHead);
            this.grpBoxMain.Controls.Add(this.label3);
            this.grpBoxMain.Controls.Add(this.txtAdr);
            this.grpBoxMain.Controls.Add(this.label4);
            this.grpBoxMain.Controls.Add(this.txtPin);
            this.grpBoxMain.Controls.Add(this.label5);
            this.grpBoxMain.Controls.Add(this.txtCity);
            this.grpBoxMain.Controls.Add(this.label6);
            this.grpBoxMain.Controls.Add(this.txtDist);
            this.grpBoxMain.Controls.Add(this.label7);
            this.grpBoxMain.Controls.Add(this.cmbState);
            this.grpBoxMain.Controls.Add(this.label8);
            this.grpBoxMain.Controls.Add(this.txtGstin);
            this.grpBoxMain.Controls.Add(this.label9);
            this.grpBoxMain.Controls.Add(this.txtDlNo);
            this.grpBoxMain.Controls.Add(this.label10);
            this.grpBoxMain.Controls.Add(this.txtDlNo2);
            this.grpBoxMain.Controls.Add(this.label11);
            this.grpBoxMain.Controls.Add(this.txtMobile);
            this.grpBoxMain.Controls.Add(this.label12);
            this.grpBoxMain.Controls.Add(this.txtPhone);
            this.grpBoxMain.Controls.Add(this.label13);
            this.grpBoxMain.Controls.Add(this.txtEmail);
            this.grpBoxMain.Controls.Add(this.label14);
            this.grpBoxMain.Controls.Add(this.txtDueDays);
            this.grpBoxMain.Controls.Add(this.label15);
            this.grpBoxMain.Controls.Add(this.txtLimit);
            this.grpBoxMain.Controls.Add(this.label16);
            this.grpBoxMain.Controls.Add(this.txtPan);
            this.grpBoxMain.Location = new System.Drawing.Point(60, 43);
            this.grpBoxMain.Name = "grpBoxMain";
            this.grpBoxMain.Size = new System.Drawing.Size(896, 320);
            this.grpBoxMain.TabIndex = 0;
            this.grpBoxMain.TabStop = false;
            this.grpBoxMain.Text = "Party Details";
            // 
            // ucSavePnl
            // 
            this.ucSavePnl.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ucSavePnl.Location = new System.Drawing.Point(266, 271);
            this.ucSavePnl.Name = "ucSavePnl";
            this.ucSavePnl.Size = new System.Drawing.Size(364, 41);
            this.ucSavePnl.TabIndex = 16;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(86, 33);
            this.label1.Name = "label1";
            this.label1.Text = "Name :";
            // 
            // txtName
            // 
            this.txtName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtName.Location = new System.Drawing.Point(152, 30);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(400, 26);
            this.txtName.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(574, 33);
            this.label2.Name = "label2";
            this.label2.Text = "Head :";
            // 
            // cmbHead
            // 
            this.cmbHead.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHead.Location = new System.Drawing.Point(640, 30);
            this.cmbHead.Name = "cmbHead";
            this.cmbHead.Size = new System.Drawing.Size(220, 26);
            this.cmbHead.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(56, 68);
            this.label3.Name = "label3";
            this.label3.Text = "Address :";
            // 
            // txtAdr
            // 
            this.txtAdr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAdr.Location = new System.Drawing.Point(152, 65);
            this.txtAdr.Name = "txtAdr";
            this.txtAdr.Size = new System.Drawing.Size(400, 26);
            this.txtAdr.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(584, 68);
            this.label4.Name = "label4";
            this.label4.Text = "Pin :";
            // 
            // txtPin
            // 
            this.txtPin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPin.Location = new System.Drawing.Point(640, 65);
            this.txtPin.Name = "txtPin";
            this.txtPin.Size = new System.Drawing.Size(100, 26);
            this.txtPin.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(86, 103);
            this.label5.Name = "label5";
            this.label5.Text = "City :";
            // 
            // txtCity
            // 
            this.txtCity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCity.Location = new System.Drawing.Point(152, 100);
            this.txtCity.Name = "txtCity";
            this.txtCity.Size = new System.Drawing.Size(200, 26);
            this.txtCity.TabIndex = 4;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(354, 103);
            this.label6.Name = "label6";
            this.label6.Text = "District :";
            // 
            // txtDist
            // 
            this.txtDist.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDist.Location = new System.Drawing.Point(460, 100);
            this.txtDist.Name = "txtDist";
            this.txtDist.Size = new System.Drawing.Size(180, 26);
            this.txtDist.TabIndex = 5;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(76, 138);
            this.label7.Name = "label7";
            this.label7.Text = "State :";
            // 
            // cmbState
            // 
            this.cmbState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbState.Location = new System.Drawing.Point(152, 135);
            this.cmbState.Name = "cmbState";
            this.cmbState.Size = new System.Drawing.Size(250, 26);
            this.cmbState.TabIndex = 6;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(444, 138);
            this.label8.Name = "label8";
            this.label8.Text = "GSTIN :";
            // 
            // txtGstin
            // 
            this.txtGstin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtGstin.Location = new System.Drawing.Point(520, 135);
            this.txtGstin.Name = "txtGstin";
            this.txtGstin.Size = new System.Drawing.Size(200, 26);
            this.txtGstin.TabIndex = 7;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(56, 173);
            this.label9.Name = "label9";
            this.label9.Text = "D.L.No. :";
            // 
            // txtDlNo
            // 
            this.txtDlNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDlNo.Location = new System.Drawing.Point(152, 170);
            this.txtDlNo.Name = "txtDlNo";
            this.txtDlNo.Size = new System.Drawing.Size(200, 26);
            this.txtDlNo.TabIndex = 8;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(354, 173);
            this.label10.Name = "label10";
            this.label10.Text = "D.L.No.2 :";
            // 
            // txtDlNo2
            // 
            this.txtDlNo2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDlNo2.Location = new System.Drawing.Point(460, 170);
            this.txtDlNo2.Name = "txtDlNo2";
            this.txtDlNo2.Size = new System.Drawing.Size(200, 26);
            this.txtDlNo2.TabIndex = 9;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(66, 208);
            this.label11.Name = "label11";
            this.label11.Text = "Mobile :";
            // 
            // txtMobile
            // 
            this.txtMobile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMobile.Location = new System.Drawing.Point(152, 205);
            this.txtMobile.Name = "txtMobile";
            this.txtMobile.Size = new System.Drawing.Size(150, 26);
            this.txtMobile.TabIndex = 10;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(324, 208);
            this.label12.Name = "label12";
            this.label12.Text = "Phone :";
            // 
            // txtPhone
            // 
            this.txtPhone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPhone.Location = new System.Drawing.Point(400, 205);
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new System.Drawing.Size(150, 26);
            this.txtPhone.TabIndex = 11;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(564, 208);
            this.label13.Name = "label13";
            this.label13.Text = "Email :";
            // 
            // txtEmail
            // 
            this.txtEmail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtEmail.Location = new System.Drawing.Point(640, 205);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(220, 26);
            this.txtEmail.TabIndex = 12;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(46, 243);
            this.label14.Name = "label14";
            this.label14.Text = "Due Days :";
            // 
            // txtDueDays
            // 
            this.txtDueDays.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDueDays.Location = new System.Drawing.Point(152, 240);
            this.txtDueDays.Name = "txtDueDays";
            this.txtDueDays.Size = new System.Drawing.Size(60, 26);
            this.txtDueDays.TabIndex = 13;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(254, 243);
            this.label15.Name = "label15";
            this.label15.Text = "Limit :";
            // 
            // txtLimit
            // 
            this.txtLimit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLimit.Location = new System.Drawing.Point(330, 240);
            this.txtLimit.Name = "txtLimit";
            this.txtLimit.Size = new System.Drawing.Size(100, 26);
            this.txtLimit.TabIndex = 14;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(464, 243);
            this.label16.Name = "label16";
            this.label16.Text = "PAN :";
            // 
            // txtPan
            // 
            this.txtPan.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPan.Location = new System.Drawing.Point(520, 240);
            this.txtPan.Name = "txtPan";
            this.txtPan.Size = new System.Drawing.Size(140, 26);
            this.txtPan.TabIndex = 15;
            // 
            // fmPartyMaster
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(1016, 640);
            this.ControlBox = false;
            this.Controls.Add(this.grpBoxMain);
            this.Controls.Add(this.gridMain);
            this.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "fmPartyMaster";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Party Master";
            this.Load += new System.EventHandler(this.fmPartyMaster_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fmPartyMaster_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).EndInit();
            this.grpBoxMain.ResumeLayout(false);
            this.grpBoxMain.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView gridMain;
        private System.Windows.Forms.GroupBox grpBoxMain;
        private GstBilling.UserCustomControl.ucSavePanel1 ucSavePnl;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbHead;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtAdr;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtPin;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtCity;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtDist;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cmbState;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtGstin;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtDlNo;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtDlNo2;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtMobile;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtPhone;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtEmail;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtDueDays;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txtLimit;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtPan;
    }
}
