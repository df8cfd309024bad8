namespace GstBilling.DataImport
{
    partial class fmThirdPartyDataImport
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
            this.btnPartyMaster = new System.Windows.Forms.Button();
            this.btnProductMaster = new System.Windows.Forms.Button();
            this.btnStock = new System.Windows.Forms.Button();
            this.pnlConnction = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnConnect = new System.Windows.Forms.Button();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtFilePath = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnSptOld = new System.Windows.Forms.Button();
            this.pnlConnction.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnPartyMaster
            // 
            this.btnPartyMaster.Location = new System.Drawing.Point(250, 147);
            this.btnPartyMaster.Name = "btnPartyMaster";
            this.btnPartyMaster.Size = new System.Drawing.Size(117, 56);
            this.btnPartyMaster.TabIndex = 0;
            this.btnPartyMaster.Text = "Party Master";
            this.btnPartyMaster.UseVisualStyleBackColor = true;
            this.btnPartyMaster.Click += new System.EventHandler(this.btnPartyMaster_Click);
            // 
            // btnProductMaster
            // 
            this.btnProductMaster.Location = new System.Drawing.Point(383, 147);
            this.btnProductMaster.Name = "btnProductMaster";
            this.btnProductMaster.Size = new System.Drawing.Size(117, 56);
            this.btnProductMaster.TabIndex = 1;
            this.btnProductMaster.Text = "Product Master";
            this.btnProductMaster.UseVisualStyleBackColor = true;
            this.btnProductMaster.Click += new System.EventHandler(this.btnProductMaster_Click);
            // 
            // btnStock
            // 
            this.btnStock.Location = new System.Drawing.Point(516, 147);
            this.btnStock.Name = "btnStock";
            this.btnStock.Size = new System.Drawing.Size(117, 56);
            this.btnStock.TabIndex = 2;
            this.btnStock.Text = "Stock";
            this.btnStock.UseVisualStyleBackColor = true;
            this.btnStock.Click += new System.EventHandler(this.btnStock_Click);
            // 
            // pnlConnction
            // 
            this.pnlConnction.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.pnlConnction.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlConnction.Controls.Add(this.btnClose);
            this.pnlConnction.Controls.Add(this.btnConnect);
            this.pnlConnction.Controls.Add(this.btnBrowse);
            this.pnlConnction.Controls.Add(this.txtPassword);
            this.pnlConnction.Controls.Add(this.label2);
            this.pnlConnction.Controls.Add(this.txtFilePath);
            this.pnlConnction.Controls.Add(this.label1);
            this.pnlConnction.Location = new System.Drawing.Point(57, 54);
            this.pnlConnction.Margin = new System.Windows.Forms.Padding(4);
            this.pnlConnction.Name = "pnlConnction";
            this.pnlConnction.Size = new System.Drawing.Size(903, 55);
            this.pnlConnction.TabIndex = 3;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Red;
            this.btnClose.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Location = new System.Drawing.Point(823, 10);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(70, 32);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnConnect
            // 
            this.btnConnect.BackColor = System.Drawing.Color.Red;
            this.btnConnect.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnConnect.ForeColor = System.Drawing.Color.White;
            this.btnConnect.Location = new System.Drawing.Point(747, 10);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(70, 32);
            this.btnConnect.TabIndex = 5;
            this.btnConnect.Text = "Connect";
            this.btnConnect.UseVisualStyleBackColor = false;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // btnBrowse
            // 
            this.btnBrowse.BackColor = System.Drawing.Color.Red;
            this.btnBrowse.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBrowse.ForeColor = System.Drawing.Color.White;
            this.btnBrowse.Location = new System.Drawing.Point(361, 10);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(70, 32);
            this.btnBrowse.TabIndex = 4;
            this.btnBrowse.Text = "Browse";
            this.btnBrowse.UseVisualStyleBackColor = false;
            this.btnBrowse.Click += new System.EventHandler(this.button1_Click);
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(569, 13);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(160, 26);
            this.txtPassword.TabIndex = 3;
            this.txtPassword.Text = "YOUR_PASSWORD";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(473, 17);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(92, 18);
            this.label2.TabIndex = 2;
            this.label2.Text = "Password :";
            // 
            // txtFilePath
            // 
            this.txtFilePath.Location = new System.Drawing.Point(109, 13);
            this.txtFilePath.Name = "txtFilePath";
            this.txtFilePath.Size = new System.Drawing.Size(248, 26);
            this.txtFilePath.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 18);
            this.label1.TabIndex = 0;
            this.label1.Text = "Access File :";
            // 
            // btnSptOld
            // 
            this.btnSptOld.Location = new System.Drawing.Point(649, 147);
            this.btnSptOld.Name = "btnSptOld";
            this.btnSptOld.Size = new System.Drawing.Size(117, 56);
            this.btnSptOld.TabIndex = 4;
            this.btnSptOld.Text = "SPT OLD";
            this.btnSptOld.UseVisualStyleBackColor = true;
            this.btnSptOld.Click += new System.EventHandler(this.btnSptOld_Click);
            // 
            // fmThirdPartyDataImport
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(1016, 640);
            this.ControlBox = false;
            this.Controls.Add(this.btnSptOld);
            this.Controls.Add(this.pnlConnction);
            this.Controls.Add(this.btnStock);
            this.Controls.Add(this.btnProductMaster);
            this.Controls.Add(this.btnPartyMaster);
            this.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "fmThirdPartyDataImport";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Data Import";
            this.Load += new System.EventHandler(this.fmThirdPartyDataImport_Load);
            this.pnlConnction.ResumeLayout(false);
            this.pnlConnction.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button btnPartyMaster;
        private System.Windows.Forms.Button btnProductMaster;
        private System.Windows.Forms.Button btnStock;
        private System.Windows.Forms.Panel pnlConnction;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnConnect;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtFilePath;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnSptOld;
    }
}
