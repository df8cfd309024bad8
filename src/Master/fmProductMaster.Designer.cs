namespace GstBilling.Master
{
    partial class fmProductMaster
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
            this.txtPacking = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtMfd = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtDivision = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbUnit = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtGst = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cmbSalt = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtStRate = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtTrade = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtMrp = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtMinStock = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).BeginInit();
            this.grpBoxMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridMain
            // 
            this.gridMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridMain.Location = new System.Drawing.Point(60, 299);
            this.gridMain.Name = "gridMain";
            this.gridMain.Size = new System.Drawing.Size(896, 329);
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
            this.grpBoxMain.Controls.Add(this.txtPacking);
            this.grpBoxMain.Controls.Add(this.label3);
            this.grpBoxMain.Controls.Add(this.txtMfd);
            this.grpBoxMain.Controls.Add(this.label4);
            this.grpBoxMain.Controls.Add(this.txtDivision);
            this.grpBoxMain.Controls.Add(this.label5);
            this.grpBoxMain.Controls.Add(this.cmbUnit);
            this.grpBoxMain.Controls.Add(this.label6);
            this.grpBoxMain.Controls.Add(this.txtGst);
            this.grpBoxMain.Controls.Add(this.label7);
            this.grpBoxMain.Controls.Add(this.cmbSalt);
            this.grpBoxMain.Controls.Add(this.label8);
            this.grpBoxMain.Controls.Add(this.txtStRate);
            this.grpBoxMain.Controls.Add(this.label9);
            this.grpBoxMain.Controls.Add(this.txtTrade);
            this.grpBoxMain.Controls.Add(this.label10);
            this.grpBoxMain.Controls.Add(this.txtMrp);
            this.grpBoxMain.Controls.Add(this.label11);
            this.grpBoxMain.Controls.Add(this.txtMinStock);
            this.grpBoxMain.Location = new System.Drawing.Point(60, 43);
            this.grpBoxMain.Name = "grpBoxMain";
            this.grpBoxMain.Size = new System.Drawing.Size(896, 250);
            this.grpBoxMain.TabIndex = 0;
            this.grpBoxMain.TabStop = false;
            this.grpBoxMain.Text = "Product Details";
            // 
            // ucSavePnl
            // 
            this.ucSavePnl.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ucSavePnl.Location = new System.Drawing.Point(266, 201);
            this.ucSavePnl.Name = "ucSavePnl";
            this.ucSavePnl.Size = new System.Drawing.Size(364, 41);
            this.ucSavePnl.TabIndex = 11;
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
            this.label2.Location = new System.Drawing.Point(584, 33);
            this.label2.Name = "label2";
            this.label2.Text = "Packing :";
            // 
            // txtPacking
            // 
            this.txtPacking.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPacking.Location = new System.Drawing.Point(680, 30);
            this.txtPacking.Name = "txtPacking";
            this.txtPacking.Size = new System.Drawing.Size(150, 26);
            this.txtPacking.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(56, 68);
            this.label3.Name = "label3";
            this.label3.Text = "Company :";
            // 
            // txtMfd
            // 
            this.txtMfd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMfd.Location = new System.Drawing.Point(152, 65);
            this.txtMfd.Name = "txtMfd";
            this.txtMfd.Size = new System.Drawing.Size(250, 26);
            this.txtMfd.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(454, 68);
            this.label4.Name = "label4";
            this.label4.Text = "Division :";
            // 
            // txtDivision
            // 
            this.txtDivision.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDivision.Location = new System.Drawing.Point(560, 65);
            this.txtDivision.Name = "txtDivision";
            this.txtDivision.Size = new System.Drawing.Size(270, 26);
            this.txtDivision.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(86, 103);
            this.label5.Name = "label5";
            this.label5.Text = "Unit :";
            // 
            // cmbUnit
            // 
            this.cmbUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUnit.Location = new System.Drawing.Point(152, 100);
            this.cmbUnit.Name = "cmbUnit";
            this.cmbUnit.Size = new System.Drawing.Size(150, 26);
            this.cmbUnit.TabIndex = 4;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(344, 103);
            this.label6.Name = "label6";
            this.label6.Text = "GST % :";
            // 
            // txtGst
            // 
            this.txtGst.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtGst.Location = new System.Drawing.Point(420, 100);
            this.txtGst.Name = "txtGst";
            this.txtGst.Size = new System.Drawing.Size(80, 26);
            this.txtGst.TabIndex = 5;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(494, 103);
            this.label7.Name = "label7";
            this.label7.Text = "Salt :";
            // 
            // cmbSalt
            // 
            this.cmbSalt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSalt.Location = new System.Drawing.Point(560, 100);
            this.cmbSalt.Name = "cmbSalt";
            this.cmbSalt.Size = new System.Drawing.Size(270, 26);
            this.cmbSalt.TabIndex = 6;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(86, 138);
            this.label8.Name = "label8";
            this.label8.Text = "Rate :";
            // 
            // txtStRate
            // 
            this.txtStRate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtStRate.Location = new System.Drawing.Point(152, 135);
            this.txtStRate.Name = "txtStRate";
            this.txtStRate.Size = new System.Drawing.Size(100, 26);
            this.txtStRate.TabIndex = 7;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(344, 138);
            this.label9.Name = "label9";
            this.label9.Text = "Trade :";
            // 
            // txtTrade
            // 
            this.txtTrade.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTrade.Location = new System.Drawing.Point(420, 135);
            this.txtTrade.Name = "txtTrade";
            this.txtTrade.Size = new System.Drawing.Size(100, 26);
            this.txtTrade.TabIndex = 8;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(594, 138);
            this.label10.Name = "label10";
            this.label10.Text = "M.R.P. :";
            // 
            // txtMrp
            // 
            this.txtMrp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMrp.Location = new System.Drawing.Point(680, 135);
            this.txtMrp.Name = "txtMrp";
            this.txtMrp.Size = new System.Drawing.Size(100, 26);
            this.txtMrp.TabIndex = 9;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(26, 173);
            this.label11.Name = "label11";
            this.label11.Text = "Min. Stock :";
            // 
            // txtMinStock
            // 
            this.txtMinStock.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMinStock.Location = new System.Drawing.Point(152, 170);
            this.txtMinStock.Name = "txtMinStock";
            this.txtMinStock.Size = new System.Drawing.Size(100, 26);
            this.txtMinStock.TabIndex = 10;
            // 
            // fmProductMaster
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
            this.Name = "fmProductMaster";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Product Master";
            this.Load += new System.EventHandler(this.fmProductMaster_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fmProductMaster_KeyDown);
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
        private System.Windows.Forms.TextBox txtPacking;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtMfd;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtDivision;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cmbUnit;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtGst;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cmbSalt;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtStRate;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtTrade;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtMrp;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtMinStock;
    }
}
