/*
 * Shows a yellow-on-green label in a 1016×27 strip. Callers set the label's text through
 * LblTotalCollection.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GstBilling.AppClass;
using System.Data.SqlClient;


namespace GstBilling.UcDisplay
{
    public class ucTotalCollection : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;
        private Label lblNarr;

        public ucTotalCollection()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The setter swaps only the field. The label added to Controls stays the one displayed.
        /// </summary>
        public Label LblTotalCollection
        {
            get { return lblNarr; }
            set { lblNarr = value; }
        }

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
            this.lblNarr = new System.Windows.Forms.Label();
            this.SuspendLayout();
            this.lblNarr.AutoSize = true;
            this.lblNarr.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNarr.ForeColor = System.Drawing.Color.FromArgb(255, 255, 128);
            this.lblNarr.Location = new System.Drawing.Point(5, 2);
            this.lblNarr.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblNarr.Name = "lblNarr";
            this.lblNarr.Size = new System.Drawing.Size(176, 23);
            this.lblNarr.TabIndex = 0;
            this.lblNarr.Text = "Total Collection :";
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.Controls.Add(this.lblNarr);
            this.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.Name = "ucTotalCollection";
            this.Size = new System.Drawing.Size(1016, 27);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
