namespace GstBilling.DataImport.Vayapar
{
    partial class fmVyaparDataImport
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
            this.btnPartyMaster = new System.Windows.Forms.Button();
            this.btnProductMaster = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnPartyMaster
            // 
            this.btnPartyMaster.Location = new System.Drawing.Point(307, 292);
            this.btnPartyMaster.Name = "btnPartyMaster";
            this.btnPartyMaster.Size = new System.Drawing.Size(117, 56);
            this.btnPartyMaster.TabIndex = 0;
            this.btnPartyMaster.Text = "Party Master";
            this.btnPartyMaster.UseVisualStyleBackColor = true;
            this.btnPartyMaster.Click += new System.EventHandler(this.btnPartyMaster_Click);
            // 
            // btnProductMaster
            // 
            this.btnProductMaster.Location = new System.Drawing.Point(450, 292);
            this.btnProductMaster.Name = "btnProductMaster";
            this.btnProductMaster.Size = new System.Drawing.Size(117, 56);
            this.btnProductMaster.TabIndex = 1;
            this.btnProductMaster.Text = "Product Master";
            this.btnProductMaster.UseVisualStyleBackColor = true;
            this.btnProductMaster.Click += new System.EventHandler(this.btnProductMaster_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(593, 292);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(117, 56);
            this.button1.TabIndex = 3;
            this.button1.Text = "Close";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // fmVyaparDataImport
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(1016, 640);
            this.ControlBox = false;
            this.Controls.Add(this.button1);
            this.Controls.Add(this.btnProductMaster);
            this.Controls.Add(this.btnPartyMaster);
            this.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "fmVyaparDataImport";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Vaypar Data Import";
            this.Load += new System.EventHandler(this.fmThirdPartyDataImport_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnPartyMaster;
        private System.Windows.Forms.Button btnProductMaster;
        private System.Windows.Forms.Button button1;
        private GstBilling.UserCustomControl.ucFormHeaderPanel pnlTitle;
    }
}
