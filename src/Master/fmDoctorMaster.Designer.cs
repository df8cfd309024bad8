namespace GstBilling.Master
{
    partial class fmDoctorMaster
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
            this.txtQual = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtSpclst = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtClinicAdr = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtCity = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtMob = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).BeginInit();
            this.grpBoxMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridMain
            // 
            this.gridMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridMain.Location = new System.Drawing.Point(221, 309);
            this.gridMain.Name = "gridMain";
            this.gridMain.Size = new System.Drawing.Size(574, 319);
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
            this.grpBoxMain.Controls.Add(this.txtQual);
            this.grpBoxMain.Controls.Add(this.label3);
            this.grpBoxMain.Controls.Add(this.txtSpclst);
            this.grpBoxMain.Controls.Add(this.label4);
            this.grpBoxMain.Controls.Add(this.txtClinicAdr);
            this.grpBoxMain.Controls.Add(this.label5);
            this.grpBoxMain.Controls.Add(this.txtCity);
            this.grpBoxMain.Controls.Add(this.label6);
            this.grpBoxMain.Controls.Add(this.txtMob);
            this.grpBoxMain.Location = new System.Drawing.Point(221, 43);
            this.grpBoxMain.Name = "grpBoxMain";
            this.grpBoxMain.Size = new System.Drawing.Size(574, 260);
            this.grpBoxMain.TabIndex = 0;
            this.grpBoxMain.TabStop = false;
            this.grpBoxMain.Text = "Doctor Details";
            // 
            // ucSavePnl
            // 
            this.ucSavePnl.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ucSavePnl.Location = new System.Drawing.Point(105, 211);
            this.ucSavePnl.Name = "ucSavePnl";
            this.ucSavePnl.Size = new System.Drawing.Size(364, 41);
            this.ucSavePnl.TabIndex = 6;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(86, 35);
            this.label1.Name = "label1";
            this.label1.Text = "Name :";
            // 
            // txtName
            // 
            this.txtName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtName.Location = new System.Drawing.Point(152, 32);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(365, 26);
            this.txtName.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(-4, 70);
            this.label2.Name = "label2";
            this.label2.Text = "Qualification :";
            // 
            // txtQual
            // 
            this.txtQual.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtQual.Location = new System.Drawing.Point(152, 67);
            this.txtQual.Name = "txtQual";
            this.txtQual.Size = new System.Drawing.Size(365, 26);
            this.txtQual.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(26, 105);
            this.label3.Name = "label3";
            this.label3.Text = "Speciality :";
            // 
            // txtSpclst
            // 
            this.txtSpclst.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSpclst.Location = new System.Drawing.Point(152, 102);
            this.txtSpclst.Name = "txtSpclst";
            this.txtSpclst.Size = new System.Drawing.Size(365, 26);
            this.txtSpclst.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(66, 140);
            this.label4.Name = "label4";
            this.label4.Text = "Clinic :";
            // 
            // txtClinicAdr
            // 
            this.txtClinicAdr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtClinicAdr.Location = new System.Drawing.Point(152, 137);
            this.txtClinicAdr.Name = "txtClinicAdr";
            this.txtClinicAdr.Size = new System.Drawing.Size(365, 26);
            this.txtClinicAdr.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(86, 175);
            this.label5.Name = "label5";
            this.label5.Text = "City :";
            // 
            // txtCity
            // 
            this.txtCity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCity.Location = new System.Drawing.Point(152, 172);
            this.txtCity.Name = "txtCity";
            this.txtCity.Size = new System.Drawing.Size(150, 26);
            this.txtCity.TabIndex = 4;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(306, 175);
            this.label6.Name = "label6";
            this.label6.Text = "Mobile :";
            // 
            // txtMob
            // 
            this.txtMob.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMob.Location = new System.Drawing.Point(392, 172);
            this.txtMob.Name = "txtMob";
            this.txtMob.Size = new System.Drawing.Size(150, 26);
            this.txtMob.TabIndex = 5;
            // 
            // fmDoctorMaster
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
            this.Name = "fmDoctorMaster";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Doctor Master";
            this.Load += new System.EventHandler(this.fmDoctorMaster_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fmDoctorMaster_KeyDown);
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
        private System.Windows.Forms.TextBox txtQual;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtSpclst;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtClinicAdr;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtCity;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtMob;
    }
}
