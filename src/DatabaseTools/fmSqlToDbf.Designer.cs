namespace GstBilling.DatabaseTools
{
    partial class fmSqlToDbf
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button button80;
        private GstBilling.CustomControl.AlfaCharTxtBox txtTableName;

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
            this.button80 = new System.Windows.Forms.Button();
            this.txtTableName = new GstBilling.CustomControl.AlfaCharTxtBox();
            this.SuspendLayout();
            // 
            // button80
            // 
            this.button80.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button80.Location = new System.Drawing.Point(317, 258);
            this.button80.Name = "button80";
            this.button80.Size = new System.Drawing.Size(228, 43);
            this.button80.TabIndex = 70;
            this.button80.Text = "CREATE DBF";
            this.button80.UseVisualStyleBackColor = false;
            this.button80.Click += new System.EventHandler(this.button80_Click);
            // 
            // txtTableName
            // 
            this.txtTableName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTableName.IsRequired = false;
            this.txtTableName.Location = new System.Drawing.Point(317, 212);
            this.txtTableName.Name = "txtTableName";
            this.txtTableName.Size = new System.Drawing.Size(228, 26);
            this.txtTableName.TabIndex = 71;
            // 
            // fmSqlToDbf
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(1016, 640);
            this.ControlBox = false;
            this.Controls.Add(this.txtTableName);
            this.Controls.Add(this.button80);
            this.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "fmSqlToDbf";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SQL To DBF";
            this.Load += new System.EventHandler(this.fmSqlToDbf_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
