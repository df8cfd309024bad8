namespace GstBilling.Master
{
    partial class fmChangeProductFieldWise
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
            this.btnShow = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).BeginInit();
            this.grpBoxMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridMain
            // 
            this.gridMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridMain.Location = new System.Drawing.Point(30, 159);
            this.gridMain.Name = "gridMain";
            this.gridMain.Size = new System.Drawing.Size(956, 469);
            this.gridMain.TabIndex = 1;
            // 
            // grpBoxMain
            // 
            this.grpBoxMain.Controls.Add(this.ucSavePnl);
            this.grpBoxMain.Controls.Add(this.label1);
            this.grpBoxMain.Controls.Add(this.txtName);
            this.grpBoxMain.Controls.Add(this.btnShow);
            this.grpBoxMain.Location = new System.Drawing.Point(30, 43);
            this.grpBoxMain.Name = "grpBoxMain";
            this.grpBoxMain.Size = new System.Drawing.Size(956, 110);
            this.grpBoxMain.TabIndex = 0;
            this.grpBoxMain.TabStop = false;
            this.grpBoxMain.Text = "Products";
            // 
            // ucSavePnl
            // 
            this.ucSavePnl.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ucSavePnl.Location = new System.Drawing.Point(296, 61);
            this.ucSavePnl.Name = "ucSavePnl";
            this.ucSavePnl.Size = new System.Drawing.Size(364, 41);
            this.ucSavePnl.TabIndex = 2;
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
            this.txtName.Size = new System.Drawing.Size(300, 26);
            this.txtName.TabIndex = 0;
            // 
            // btnShow
            // 
            this.btnShow.Text = "Show";
            this.btnShow.Location = new System.Drawing.Point(480, 28);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new System.Drawing.Size(110, 26);
            this.btnShow.TabIndex = 1;
            // 
            // fmChangeProductFieldWise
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
            this.Name = "fmChangeProductFieldWise";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Change Product Field Wise";
            this.Load += new System.EventHandler(this.fmChangeProductFieldWise_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fmChangeProductFieldWise_KeyDown);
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
        private System.Windows.Forms.Button btnShow;
    }
}
