namespace GstBilling.UserCustomControl
{
    partial class ucIsRefundList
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
            this.lstItem = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // lstItem
            // 
            this.lstItem.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstItem.Location = new System.Drawing.Point(2, 2);
            this.lstItem.Name = "lstItem";
            this.lstItem.Size = new System.Drawing.Size(246, 226);
            this.lstItem.TabIndex = 0;
            this.lstItem.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lstItem_KeyDown);
            this.lstItem.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lstItem_MouseDoubleClick);
            this.lstItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstItem.BackColor = System.Drawing.Color.LightYellow;
            // 
            // ucIsRefundList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(128)))));
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.lstItem);
            this.Name = "ucIsRefundList";
            this.Size = new System.Drawing.Size(250, 230);
            this.Enter += new System.EventHandler(this.uc_Enter);
            this.Padding = new System.Windows.Forms.Padding(2);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListBox lstItem;
    }
}
