namespace GstBilling.Master
{
    partial class fmDefineBillSerialDivision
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
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).BeginInit();
            this.grpBoxMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridMain
            // 
            this.gridMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridMain.Location = new System.Drawing.Point(221, 109);
            this.gridMain.Name = "gridMain";
            this.gridMain.Size = new System.Drawing.Size(574, 519);
            this.gridMain.TabIndex = 1;
            // 
            // grpBoxMain
            // 
            this.grpBoxMain.Controls.Add(this.ucSavePnl);
            this.grpBoxMain.Location = new System.Drawing.Point(221, 43);
            this.grpBoxMain.Name = "grpBoxMain";
            this.grpBoxMain.Size = new System.Drawing.Size(574, 60);
            this.grpBoxMain.TabIndex = 0;
            this.grpBoxMain.TabStop = false;
            this.grpBoxMain.Text = "";
            // 
            // ucSavePnl
            // 
            this.ucSavePnl.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ucSavePnl.Location = new System.Drawing.Point(105, 11);
            this.ucSavePnl.Name = "ucSavePnl";
            this.ucSavePnl.Size = new System.Drawing.Size(364, 41);
            this.ucSavePnl.TabIndex = 0;
            // 
            // fmDefineBillSerialDivision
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
            this.Name = "fmDefineBillSerialDivision";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Define Bill Serial For Division";
            this.Load += new System.EventHandler(this.fmDefineBillSerialDivision_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fmDefineBillSerialDivision_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).EndInit();
            this.grpBoxMain.ResumeLayout(false);
            this.grpBoxMain.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView gridMain;
        private System.Windows.Forms.GroupBox grpBoxMain;
        private GstBilling.UserCustomControl.ucSavePanel1 ucSavePnl;
    }
}
