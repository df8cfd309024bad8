namespace GstBilling.UserCustomControl
{
    partial class ucLastItemDetailOfParty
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
            this.gridLast = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.gridLast)).BeginInit();
            this.SuspendLayout();
            // 
            // gridLast
            // 
            this.gridLast.AllowUserToAddRows = false;
            this.gridLast.AllowUserToDeleteRows = false;
            this.gridLast.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridLast.ReadOnly = true;
            this.gridLast.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridLast.Location = new System.Drawing.Point(2, 2);
            this.gridLast.Name = "gridLast";
            this.gridLast.Size = new System.Drawing.Size(754, 54);
            this.gridLast.TabIndex = 0;
            this.gridLast.BackgroundColor = System.Drawing.Color.LightYellow;
            this.gridLast.RowHeadersVisible = false;
            // 
            // ucLastItemDetailOfParty
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.gridLast);
            this.Name = "ucLastItemDetailOfParty";
            this.Size = new System.Drawing.Size(760, 60);
            ((System.ComponentModel.ISupportInitialize)(this.gridLast)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView gridLast;
    }
}
