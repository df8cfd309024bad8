namespace GstBilling.UserCustomControl
{
    partial class ucPrartyMasterFieldList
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
            this.chkFieldList = new System.Windows.Forms.CheckedListBox();
            this.SuspendLayout();
            // 
            // chkFieldList
            // 
            this.chkFieldList.BackColor = System.Drawing.SystemColors.Info;
            this.chkFieldList.Font = new System.Drawing.Font("Verdana", 11.75F);
            this.chkFieldList.FormattingEnabled = true;
            this.chkFieldList.Location = new System.Drawing.Point(0, 0);
            this.chkFieldList.Name = "chkFieldList";
            this.chkFieldList.Size = new System.Drawing.Size(252, 290);
            this.chkFieldList.TabIndex = 0;
            this.chkFieldList.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.chkFieldList_ItemCheck);
            this.chkFieldList.Enter += new System.EventHandler(this.chkFieldList_Enter);
            this.chkFieldList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chkFieldList_KeyDown);
            // 
            // ucPrartyMasterFieldList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkFieldList);
            this.Name = "ucPrartyMasterFieldList";
            this.Size = new System.Drawing.Size(252, 290);
            this.Load += new System.EventHandler(this.ucPrartyMasterFieldList_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.CheckedListBox chkFieldList;
    }
}
