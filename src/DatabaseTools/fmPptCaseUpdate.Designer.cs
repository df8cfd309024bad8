namespace GstBilling.DatabaseTools
{
    partial class fmPptCaseUpdate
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
            this.components = new System.ComponentModel.Container();
            this.gridMain = new System.Windows.Forms.DataGridView();
            this.btnPptMfdClose = new GstBilling.CustomControl.CustomButton(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).BeginInit();
            this.SuspendLayout();
            // 
            // gridMain
            // 
            this.gridMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridMain.Location = new System.Drawing.Point(175, 42);
            this.gridMain.Name = "gridMain";
            this.gridMain.Size = new System.Drawing.Size(667, 546);
            this.gridMain.TabIndex = 15;
            this.gridMain.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridMain_CellEndEdit);
            this.gridMain.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.gridMain_EditingControlShowing);
            this.gridMain.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridMain_KeyDown);
            // 
            // btnPptMfdClose
            // 
            this.btnPptMfdClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.btnPptMfdClose.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnPptMfdClose.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPptMfdClose.ForeColor = System.Drawing.Color.Black;
            this.btnPptMfdClose.Location = new System.Drawing.Point(742, 594);
            this.btnPptMfdClose.Name = "btnPptMfdClose";
            this.btnPptMfdClose.Size = new System.Drawing.Size(100, 34);
            this.btnPptMfdClose.TabIndex = 18;
            this.btnPptMfdClose.Text = "Close";
            this.btnPptMfdClose.UseVisualStyleBackColor = true;
            this.btnPptMfdClose.Click += new System.EventHandler(this.btnPptMfdClose_Click);
            // 
            // fmPptCaseUpdate
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(1016, 640);
            this.ControlBox = false;
            this.Controls.Add(this.btnPptMfdClose);
            this.Controls.Add(this.gridMain);
            this.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "fmPptCaseUpdate";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PPT MFD(Company) Update";
            this.Load += new System.EventHandler(this.fmSaleBillPartyVsTaxSaleInv_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView gridMain;
        private GstBilling.CustomControl.CustomButton btnPptMfdClose;
    }
}
