namespace GstBilling.UserCustomControl
{
    partial class ucCreditNotePurchaseReturnQM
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
            this.gridQuestinMarkList = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.gridQuestinMarkList)).BeginInit();
            this.SuspendLayout();
            // 
            // gridQuestinMarkList
            // 
            this.gridQuestinMarkList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridQuestinMarkList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridQuestinMarkList.Location = new System.Drawing.Point(2, 2);
            this.gridQuestinMarkList.Margin = new System.Windows.Forms.Padding(10);
            this.gridQuestinMarkList.MultiSelect = false;
            this.gridQuestinMarkList.Name = "gridQuestinMarkList";
            this.gridQuestinMarkList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridQuestinMarkList.Size = new System.Drawing.Size(1012, 342);
            this.gridQuestinMarkList.TabIndex = 2;
            this.gridQuestinMarkList.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.gridQuestinMarkList_MouseDoubleClick);
            this.gridQuestinMarkList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridQuestinMarkList_KeyDown);
            // 
            // ucCreditNotePurchaseReturnQM
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.gridQuestinMarkList);
            this.Name = "ucCreditNotePurchaseReturnQM";
            this.Padding = new System.Windows.Forms.Padding(2);
            this.Size = new System.Drawing.Size(1016, 346);
            this.Load += new System.EventHandler(this.ucSelfBreakgeQustionMarkList_Load);
            this.Enter += new System.EventHandler(this.ucSelfBreakgeQustionMarkList_Enter);
            ((System.ComponentModel.ISupportInitialize)(this.gridQuestinMarkList)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView gridQuestinMarkList;
    }
}
