namespace GstBilling.UcDisplay
{
    partial class ucOutwardList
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.lblPartyBalance = new System.Windows.Forms.Label();
            this.gridOutwardServicesList = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.gridOutwardServicesList)).BeginInit();
            this.SuspendLayout();
            // 
            // lblPartyBalance
            // 
            this.lblPartyBalance.AutoSize = true;
            this.lblPartyBalance.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPartyBalance.ForeColor = System.Drawing.Color.Black;
            this.lblPartyBalance.Location = new System.Drawing.Point(267, 3);
            this.lblPartyBalance.Name = "lblPartyBalance";
            this.lblPartyBalance.Size = new System.Drawing.Size(199, 18);
            this.lblPartyBalance.TabIndex = 95;
            this.lblPartyBalance.Text = "Outward Services List";
            // 
            // gridOutwardServicesList
            // 
            this.gridOutwardServicesList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridOutwardServicesList.Location = new System.Drawing.Point(3, 25);
            this.gridOutwardServicesList.Name = "gridOutwardServicesList";
            this.gridOutwardServicesList.Size = new System.Drawing.Size(726, 433);
            this.gridOutwardServicesList.TabIndex = 96;
            // 
            // ucOutwardList
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(226, 254, 169);
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.gridOutwardServicesList);
            this.Controls.Add(this.lblPartyBalance);
            this.Name = "ucOutwardList";
            this.Padding = new System.Windows.Forms.Padding(4);
            this.Size = new System.Drawing.Size(732, 464);
            ((System.ComponentModel.ISupportInitialize)(this.gridOutwardServicesList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblPartyBalance;
        private System.Windows.Forms.DataGridView gridOutwardServicesList;
    }
}
