namespace GstBilling.UserCustomControl
{
    partial class ucReasonForIssueDoc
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
            this.lstReason = new System.Windows.Forms.ListBox();
            this.SuspendLayout();

            this.lstReason.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            this.lstReason.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstReason.FormattingEnabled = true;
            this.lstReason.ItemHeight = 23;
            this.lstReason.Location = new System.Drawing.Point(0, 4);
            this.lstReason.Name = "lstReason";
            this.lstReason.Size = new System.Drawing.Size(512, 234);
            this.lstReason.TabIndex = 1;
            this.lstReason.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lstBoxBreakageType_MouseDoubleClick);
            this.lstReason.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lstBoxBreakageType_KeyDown);

            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lstReason);
            this.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.Name = "ucReasonForIssueDoc";
            this.Size = new System.Drawing.Size(512, 242);
            this.Load += new System.EventHandler(this.ucReasonForIssueDoc_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListBox lstReason;
    }
}
