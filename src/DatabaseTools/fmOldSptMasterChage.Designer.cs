namespace GstBilling.DatabaseTools
{
    partial class fmOldSptMasterChage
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.btnClose = new System.Windows.Forms.Button();
            this.btnShow = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtPartyName2 = new GstBilling.CustomControl.AlfaCharTxtBox();
            this.txtPartyName = new GstBilling.CustomControl.AlfaCharTxtBox();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.DarkSlateBlue;
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Location = new System.Drawing.Point(369, 108);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(87, 31);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnShow
            // 
            this.btnShow.BackColor = System.Drawing.Color.DarkSlateBlue;
            this.btnShow.ForeColor = System.Drawing.Color.White;
            this.btnShow.Location = new System.Drawing.Point(260, 108);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new System.Drawing.Size(87, 31);
            this.btnShow.TabIndex = 1;
            this.btnShow.Text = "Update";
            this.btnShow.UseVisualStyleBackColor = false;
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(201, 39);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(59, 18);
            this.label6.TabIndex = 23;
            this.label6.Text = "Party :";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(145, 80);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(112, 18);
            this.label1.TabIndex = 25;
            this.label1.Text = "Party Update:";
            // 
            // txtPartyName2
            // 
            this.txtPartyName2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPartyName2.IsRequired = false;
            this.txtPartyName2.Location = new System.Drawing.Point(263, 76);
            this.txtPartyName2.MaxLength = 100;
            this.txtPartyName2.Name = "txtPartyName2";
            this.txtPartyName2.Size = new System.Drawing.Size(339, 26);
            this.txtPartyName2.TabIndex = 24;
            this.txtPartyName2.TextChanged += new System.EventHandler(this.txtPartyName2_TextChanged);
            this.txtPartyName2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPartyName2_KeyDown);
            this.txtPartyName2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPartyName2_KeyPress);
            // 
            // txtPartyName
            // 
            this.txtPartyName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPartyName.IsRequired = false;
            this.txtPartyName.Location = new System.Drawing.Point(263, 35);
            this.txtPartyName.MaxLength = 100;
            this.txtPartyName.Name = "txtPartyName";
            this.txtPartyName.Size = new System.Drawing.Size(339, 26);
            this.txtPartyName.TabIndex = 0;
            this.txtPartyName.TextChanged += new System.EventHandler(this.txtPartyName_TextChanged);
            this.txtPartyName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPartyName_KeyDown);
            // 
            // fmOldSptMasterChage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(1016, 640);
            this.ControlBox = false;
            this.Controls.Add(this.txtPartyName2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtPartyName);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.btnShow);
            this.Controls.Add(this.btnClose);
            this.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "fmOldSptMasterChage";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Old SPT Master Change";
            this.Shown += new System.EventHandler(this.fmPaymentCheck_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnShow;
        private GstBilling.CustomControl.AlfaCharTxtBox txtPartyName;
        private System.Windows.Forms.Label label6;
        private GstBilling.CustomControl.AlfaCharTxtBox txtPartyName2;
        private System.Windows.Forms.Label label1;
    }
}
