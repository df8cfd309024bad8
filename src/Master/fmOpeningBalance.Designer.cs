namespace GstBilling.Master
{
    partial class fmOpeningBalance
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
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbFirm = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).BeginInit();
            this.grpBoxMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridMain
            // 
            this.gridMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridMain.Location = new System.Drawing.Point(120, 169);
            this.gridMain.Name = "gridMain";
            this.gridMain.Size = new System.Drawing.Size(776, 459);
            this.gridMain.TabIndex = 1;
            // 
            // grpBoxMain
            // 
            this.grpBoxMain.Controls.Add(this.ucSavePnl);
            this.grpBoxMain.Controls.Add(this.label1);
            this.grpBoxMain.Controls.Add(this.cmbType);
            this.grpBoxMain.Controls.Add(this.label2);
            this.grpBoxMain.Controls.Add(this.cmbFirm);
            this.grpBoxMain.Location = new System.Drawing.Point(120, 43);
            this.grpBoxMain.Name = "grpBoxMain";
            this.grpBoxMain.Size = new System.Drawing.Size(776, 120);
            this.grpBoxMain.TabIndex = 0;
            this.grpBoxMain.TabStop = false;
            this.grpBoxMain.Text = "Opening Balance";
            // 
            // ucSavePnl
            // 
            this.ucSavePnl.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ucSavePnl.Location = new System.Drawing.Point(206, 71);
            this.ucSavePnl.Name = "ucSavePnl";
            this.ucSavePnl.Size = new System.Drawing.Size(364, 41);
            this.ucSavePnl.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(86, 33);
            this.label1.Name = "label1";
            this.label1.Text = "Type :";
            // 
            // cmbType
            // 
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType.Location = new System.Drawing.Point(152, 30);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(180, 26);
            this.cmbType.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(354, 33);
            this.label2.Name = "label2";
            this.label2.Text = "Firm :";
            // 
            // cmbFirm
            // 
            this.cmbFirm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFirm.Location = new System.Drawing.Point(420, 30);
            this.cmbFirm.Name = "cmbFirm";
            this.cmbFirm.Size = new System.Drawing.Size(300, 26);
            this.cmbFirm.TabIndex = 1;
            // 
            // fmOpeningBalance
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
            this.Name = "fmOpeningBalance";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Fill Opening Balance";
            this.Load += new System.EventHandler(this.fmOpeningBalance_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fmOpeningBalance_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).EndInit();
            this.grpBoxMain.ResumeLayout(false);
            this.grpBoxMain.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView gridMain;
        private System.Windows.Forms.GroupBox grpBoxMain;
        private GstBilling.UserCustomControl.ucSavePanel1 ucSavePnl;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbType;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbFirm;
    }
}
