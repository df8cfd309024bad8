namespace GstBilling.PharmaRack
{
    partial class fmPharmaRackAppSetting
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.txtDistApiKey = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtSoftApiKey = new System.Windows.Forms.TextBox();
            this.chkOutstanding = new System.Windows.Forms.CheckBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 48);
            this.label1.Name = "label1";
            this.label1.Text = "Distributor API Key";
            // 
            // txtDistApiKey
            // 
            this.txtDistApiKey.Location = new System.Drawing.Point(230, 45);
            this.txtDistApiKey.Name = "txtDistApiKey";
            this.txtDistApiKey.Size = new System.Drawing.Size(480, 25);
            this.txtDistApiKey.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 80);
            this.label2.Name = "label2";
            this.label2.Text = "Software API Key";
            // 
            // txtSoftApiKey
            // 
            this.txtSoftApiKey.Location = new System.Drawing.Point(230, 77);
            this.txtSoftApiKey.Name = "txtSoftApiKey";
            this.txtSoftApiKey.Size = new System.Drawing.Size(480, 25);
            this.txtSoftApiKey.TabIndex = 1;
            // 
            // chkOutstanding
            // 
            this.chkOutstanding.AutoSize = true;
            this.chkOutstanding.Location = new System.Drawing.Point(230, 109);
            this.chkOutstanding.Name = "chkOutstanding";
            this.chkOutstanding.TabIndex = 2;
            this.chkOutstanding.Text = "All Bills (Outstanding)";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(230, 149);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(90, 30);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(330, 149);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 30);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // fmPharmaRackAppSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(740, 191);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtDistApiKey);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtSoftApiKey);
            this.Controls.Add(this.chkOutstanding);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClose);
            this.Font = new System.Drawing.Font("Verdana", 10.5F);
            this.Name = "fmPharmaRackAppSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Pharmarack Application Settings";
            this.Load += new System.EventHandler(this.fmPharmaRackAppSetting_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private UserCustomControl.ucFormHeaderPanel ucHeader;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtDistApiKey;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtSoftApiKey;
        private System.Windows.Forms.CheckBox chkOutstanding;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClose;
    }
}
