namespace GstBilling.Calculator
{
    partial class fmCalculator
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
            this.txtExpr = new System.Windows.Forms.TextBox();
            this.lblResult = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // txtExpr
            // 
            this.txtExpr.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.txtExpr.Location = new System.Drawing.Point(10, 10);
            this.txtExpr.Name = "txtExpr";
            this.txtExpr.Size = new System.Drawing.Size(260, 26);
            this.txtExpr.TabIndex = 0;
            this.txtExpr.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtExpr.TextChanged += new System.EventHandler(this.txtExpr_TextChanged);
            this.txtExpr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtExpr_KeyDown);
            // 
            // lblResult
            // 
            this.lblResult.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
            this.lblResult.Location = new System.Drawing.Point(10, 45);
            this.lblResult.Name = "lblResult";
            this.lblResult.Size = new System.Drawing.Size(260, 30);
            this.lblResult.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // fmCalculator
            // 
            this.ClientSize = new System.Drawing.Size(280, 85);
            this.Controls.Add(this.txtExpr);
            this.Controls.Add(this.lblResult);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Name = "fmCalculator";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Calculator";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.fmCalculator_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox txtExpr;
        private System.Windows.Forms.Label lblResult;
    }
}
