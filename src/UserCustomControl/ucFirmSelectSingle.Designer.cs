namespace GstBilling.UserCustomControl
{
    partial class ucFirmSelectSingle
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
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // listBox1
            // 
            this.listBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(55)))), ((int)(((byte)(117)))));
            this.listBox1.Font = new System.Drawing.Font("Verdana", 13.25F);
            this.listBox1.ForeColor = System.Drawing.Color.White;
            this.listBox1.FormattingEnabled = true;
            this.listBox1.ItemHeight = 22;
            this.listBox1.Location = new System.Drawing.Point(1, 1);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(487, 114);
            this.listBox1.TabIndex = 0;
            this.listBox1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listBox1_MouseDoubleClick);
            this.listBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listBox1_KeyDown);
            // 
            // ucFirmSelectSingle
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.listBox1);
            this.Font = new System.Drawing.Font("Verdana", 10.5F);
            this.Name = "ucFirmSelectSingle";
            this.Size = new System.Drawing.Size(489, 117);
            this.Load += new System.EventHandler(this.ucFirmSelectSingle_Load);
            this.VisibleChanged += new System.EventHandler(this.ucFirmSelectSingle_VisibleChanged);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListBox listBox1;
    }
}
