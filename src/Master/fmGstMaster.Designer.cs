namespace GstBilling.Master
{
    partial class fmGstMaster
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
            this.txtCgst = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtSgst = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtIgst = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.dtStart = new System.Windows.Forms.DateTimePicker();
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).BeginInit();
            this.grpBoxMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridMain
            // 
            this.gridMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridMain.Location = new System.Drawing.Point(221, 249);
            this.gridMain.Name = "gridMain";
            this.gridMain.Size = new System.Drawing.Size(574, 379);
            this.gridMain.TabIndex = 1;
            this.gridMain.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gridMain_CellMouseDoubleClick);
            this.gridMain.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridMain_KeyDown);
            // 
            // grpBoxMain
            // 
            this.grpBoxMain.Controls.Add(this.ucSavePnl);
            this.grpBoxMain.Controls.Add(this.label1);
            this.grpBoxMain.Controls.Add(this.txtCgst);
            this.grpBoxMain.Controls.Add(this.label2);
            this.grpBoxMain.Controls.Add(this.txtSgst);
            this.grpBoxMain.Controls.Add(this.label3);
            this.grpBoxMain.Controls.Add(this.txtIgst);
            this.grpBoxMain.Controls.Add(this.label4);
            this.grpBoxMain.Controls.Add(this.dtStart);
            this.grpBoxMain.Location = new System.Drawing.Point(221, 43);
            this.grpBoxMain.Name = "grpBoxMain";
            this.grpBoxMain.Size = new System.Drawing.Size(574, 200);
            this.grpBoxMain.TabIndex = 0;
            this.grpBoxMain.TabStop = false;
            this.grpBoxMain.Text = "GST Rate Details";
            // 
            // ucSavePnl
            // 
            this.ucSavePnl.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ucSavePnl.Location = new System.Drawing.Point(105, 151);
            this.ucSavePnl.Name = "ucSavePnl";
            this.ucSavePnl.Size = new System.Drawing.Size(364, 41);
            this.ucSavePnl.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(66, 35);
            this.label1.Name = "label1";
            this.label1.Text = "CGST % :";
            // 
            // txtCgst
            // 
            this.txtCgst.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCgst.Location = new System.Drawing.Point(152, 32);
            this.txtCgst.Name = "txtCgst";
            this.txtCgst.Size = new System.Drawing.Size(100, 26);
            this.txtCgst.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(306, 35);
            this.label2.Name = "label2";
            this.label2.Text = "SGST % :";
            // 
            // txtSgst
            // 
            this.txtSgst.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSgst.Location = new System.Drawing.Point(392, 32);
            this.txtSgst.Name = "txtSgst";
            this.txtSgst.Size = new System.Drawing.Size(100, 26);
            this.txtSgst.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(66, 75);
            this.label3.Name = "label3";
            this.label3.Text = "IGST % :";
            // 
            // txtIgst
            // 
            this.txtIgst.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtIgst.Location = new System.Drawing.Point(152, 72);
            this.txtIgst.Name = "txtIgst";
            this.txtIgst.Size = new System.Drawing.Size(100, 26);
            this.txtIgst.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(326, 75);
            this.label4.Name = "label4";
            this.label4.Text = "From :";
            // 
            // dtStart
            // 
            this.dtStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtStart.Location = new System.Drawing.Point(392, 72);
            this.dtStart.Name = "dtStart";
            this.dtStart.Size = new System.Drawing.Size(140, 26);
            this.dtStart.TabIndex = 3;
            // 
            // fmGstMaster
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
            this.Name = "fmGstMaster";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "GST Master";
            this.Load += new System.EventHandler(this.fmGstMaster_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fmGstMaster_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).EndInit();
            this.grpBoxMain.ResumeLayout(false);
            this.grpBoxMain.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView gridMain;
        private System.Windows.Forms.GroupBox grpBoxMain;
        private GstBilling.UserCustomControl.ucSavePanel1 ucSavePnl;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtCgst;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtSgst;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtIgst;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DateTimePicker dtStart;
    }
}
