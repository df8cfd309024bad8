namespace GstBilling.UserCustomControl
{
    partial class ucExpiryDetails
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
            this.panel2 = new System.Windows.Forms.Panel();
            this.gridExpiry = new System.Windows.Forms.DataGridView();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblFirmGstin = new System.Windows.Forms.Label();
            this.lblFirmCity = new System.Windows.Forms.Label();
            this.lblFirmAdr = new System.Windows.Forms.Label();
            this.lblFirmName = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.gridNearExpiry = new System.Windows.Forms.DataGridView();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridExpiry)).BeginInit();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridNearExpiry)).BeginInit();
            this.SuspendLayout();

            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.gridExpiry);
            this.panel2.Location = new System.Drawing.Point(4, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(337, 275);
            this.panel2.TabIndex = 1;

            this.gridExpiry.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridExpiry.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridExpiry.Location = new System.Drawing.Point(0, 0);
            this.gridExpiry.Name = "gridExpiry";
            this.gridExpiry.Size = new System.Drawing.Size(335, 273);
            this.gridExpiry.TabIndex = 0;

            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.lblFirmGstin);
            this.panel3.Controls.Add(this.lblFirmCity);
            this.panel3.Controls.Add(this.lblFirmAdr);
            this.panel3.Controls.Add(this.lblFirmName);
            this.panel3.Location = new System.Drawing.Point(4, 536);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(337, 101);
            this.panel3.TabIndex = 13;

            this.lblFirmGstin.AutoSize = true;
            this.lblFirmGstin.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFirmGstin.ForeColor = System.Drawing.Color.DeepPink;
            this.lblFirmGstin.Location = new System.Drawing.Point(6, 73);
            this.lblFirmGstin.Name = "lblFirmGstin";
            this.lblFirmGstin.Size = new System.Drawing.Size(33, 16);
            this.lblFirmGstin.TabIndex = 13;
            this.lblFirmGstin.Text = ".....";

            this.lblFirmCity.AutoSize = true;
            this.lblFirmCity.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFirmCity.ForeColor = System.Drawing.Color.DeepPink;
            this.lblFirmCity.Location = new System.Drawing.Point(6, 52);
            this.lblFirmCity.Name = "lblFirmCity";
            this.lblFirmCity.Size = new System.Drawing.Size(33, 16);
            this.lblFirmCity.TabIndex = 12;
            this.lblFirmCity.Text = ".....";

            this.lblFirmAdr.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFirmAdr.ForeColor = System.Drawing.Color.DeepPink;
            this.lblFirmAdr.Location = new System.Drawing.Point(6, 31);
            this.lblFirmAdr.Name = "lblFirmAdr";
            this.lblFirmAdr.Size = new System.Drawing.Size(326, 21);
            this.lblFirmAdr.TabIndex = 11;
            this.lblFirmAdr.Text = ".....";

            this.lblFirmName.AutoSize = true;
            this.lblFirmName.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFirmName.ForeColor = System.Drawing.Color.DeepPink;
            this.lblFirmName.Location = new System.Drawing.Point(6, 10);
            this.lblFirmName.Name = "lblFirmName";
            this.lblFirmName.Size = new System.Drawing.Size(33, 16);
            this.lblFirmName.TabIndex = 10;
            this.lblFirmName.Text = ".....";

            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.gridNearExpiry);
            this.panel1.Location = new System.Drawing.Point(5, 283);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(337, 247);
            this.panel1.TabIndex = 2;

            this.gridNearExpiry.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridNearExpiry.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridNearExpiry.Location = new System.Drawing.Point(0, 0);
            this.gridNearExpiry.Name = "gridNearExpiry";
            this.gridNearExpiry.Size = new System.Drawing.Size(335, 245);
            this.gridNearExpiry.TabIndex = 0;

            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ucExpiryDetails";
            this.Size = new System.Drawing.Size(344, 640);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridExpiry)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridNearExpiry)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.DataGridView gridExpiry;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label lblFirmGstin;
        private System.Windows.Forms.Label lblFirmCity;
        private System.Windows.Forms.Label lblFirmAdr;
        private System.Windows.Forms.Label lblFirmName;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGridView gridNearExpiry;
    }
}
