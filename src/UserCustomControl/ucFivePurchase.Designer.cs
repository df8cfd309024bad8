namespace GstBilling.UserCustomControl
{
    partial class ucFivePurchase
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblCapName = new System.Windows.Forms.Label();
            this.txtPartyName = new System.Windows.Forms.TextBox();
            this.gridPurchase = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.gridPurchase)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCapName
            // 
            this.lblCapName.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCapName.Location = new System.Drawing.Point(5, 8);
            this.lblCapName.Name = "lblCapName";
            this.lblCapName.Size = new System.Drawing.Size(80, 22);
            this.lblCapName.TabIndex = 0;
            this.lblCapName.Text = "Supplier";
            this.lblCapName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtPartyName
            // 
            this.txtPartyName.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPartyName.Location = new System.Drawing.Point(90, 6);
            this.txtPartyName.Name = "txtPartyName";
            this.txtPartyName.Size = new System.Drawing.Size(300, 23);
            this.txtPartyName.TabIndex = 1;
            this.txtPartyName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPartyName_KeyDown);
            // 
            // gridPurchase
            // 
            this.gridPurchase.AllowUserToAddRows = false;
            this.gridPurchase.AllowUserToDeleteRows = false;
            this.gridPurchase.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridPurchase.ReadOnly = true;
            this.gridPurchase.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridPurchase.Location = new System.Drawing.Point(5, 36);
            this.gridPurchase.Name = "gridPurchase";
            this.gridPurchase.Size = new System.Drawing.Size(590, 200);
            this.gridPurchase.TabIndex = 2;
            this.gridPurchase.BackgroundColor = System.Drawing.Color.LightYellow;
            this.gridPurchase.RowHeadersVisible = false;
            this.gridPurchase.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPartyName_KeyDown);
            // 
            // ucFivePurchase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.gridPurchase);
            this.Controls.Add(this.txtPartyName);
            this.Controls.Add(this.lblCapName);
            this.Name = "ucFivePurchase";
            this.Size = new System.Drawing.Size(600, 242);
            ((System.ComponentModel.ISupportInitialize)(this.gridPurchase)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblCapName;
        private System.Windows.Forms.TextBox txtPartyName;
        private System.Windows.Forms.DataGridView gridPurchase;
    }
}
