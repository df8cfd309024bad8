namespace GstBilling.UserCustomControl
{
    partial class ucSelfBreakgeQustionMarkList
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
            this.lblTitle = new System.Windows.Forms.Label();
            this.gridQuestionMarkList = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.gridQuestionMarkList)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTitle.Location = new System.Drawing.Point(2, 2);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(594, 24);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Self Breakage List";
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            // 
            // gridQuestionMarkList
            // 
            this.gridQuestionMarkList.AllowUserToAddRows = false;
            this.gridQuestionMarkList.AllowUserToDeleteRows = false;
            this.gridQuestionMarkList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridQuestionMarkList.ReadOnly = true;
            this.gridQuestionMarkList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridQuestionMarkList.Location = new System.Drawing.Point(2, 28);
            this.gridQuestionMarkList.Name = "gridQuestionMarkList";
            this.gridQuestionMarkList.Size = new System.Drawing.Size(594, 268);
            this.gridQuestionMarkList.TabIndex = 1;
            this.gridQuestionMarkList.BackgroundColor = System.Drawing.Color.LightYellow;
            this.gridQuestionMarkList.RowHeadersVisible = false;
            this.gridQuestionMarkList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grid_KeyDown);
            this.gridQuestionMarkList.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_CellDoubleClick);
            // 
            // ucSelfBreakgeQustionMarkList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(128)))));
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.gridQuestionMarkList);
            this.Controls.Add(this.lblTitle);
            this.Name = "ucSelfBreakgeQustionMarkList";
            this.Size = new System.Drawing.Size(600, 300);
            ((System.ComponentModel.ISupportInitialize)(this.gridQuestionMarkList)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.DataGridView gridQuestionMarkList;
    }
}
