/*
 * Borderless preview form that places a Crystal Reports viewer and a print preview control over
 * the same area below a header panel, and closes itself when Escape is pressed.
 */
using System;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using System.Drawing.Printing;
using System.Drawing;

namespace GstBilling.Printing
{
    public class fmPrintPreview : Form
    {
        private UserCustomControl.ucFormHeaderPanel ucTitle;
        private System.ComponentModel.IContainer components;
        private PrintPreviewControl printPreviewControl1;
        private CrystalReportViewer crystalReportViewer1;

        public fmPrintPreview()
        {
            InitializeComponent();
            ucTitle = new UserCustomControl.ucFormHeaderPanel();
            ucTitle.LblTitle.Text = "Print Preview";
            // The header is added after the designer controls, which start at y=36 and leave the
            // top strip for it.
            this.Controls.Add(ucTitle);
        }

        private void fmPrintPreview_Load(object sender, EventArgs e)
        {

        }

        private void fmPrintPreview_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set true in InitializeComponent, so Escape reaches this handler even
            // while a child control has focus.
            if (e.KeyCode == Keys.Escape)
                this.Close();
        }

        private void printPreviewControl1_KeyDown(object sender, KeyEventArgs e)
        {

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
            this.printPreviewControl1 = new PrintPreviewControl();
            this.crystalReportViewer1 = new CrystalReportViewer();
            this.SuspendLayout();
            // 
            // printPreviewControl1
            // 
            this.printPreviewControl1.AutoZoom = false;
            this.printPreviewControl1.Location = new Point(6, 36);
            this.printPreviewControl1.Name = "printPreviewControl1";
            this.printPreviewControl1.Size = new Size(1005, 599);
            this.printPreviewControl1.TabIndex = 0;
            this.printPreviewControl1.Zoom = 1D;
            this.printPreviewControl1.KeyDown += new KeyEventHandler(this.printPreviewControl1_KeyDown);
            // 
            // crystalReportViewer1
            // 
            this.crystalReportViewer1.ActiveViewIndex = -1;
            this.crystalReportViewer1.BorderStyle = BorderStyle.FixedSingle;
            this.crystalReportViewer1.Location = new Point(6, 36);
            this.crystalReportViewer1.Name = "crystalReportViewer1";
            this.crystalReportViewer1.SelectionFormula = "";
            this.crystalReportViewer1.Size = new Size(1005, 599);
            this.crystalReportViewer1.TabIndex = 1;
            this.crystalReportViewer1.ViewTimeSelectionFormula = "";
            // 
            // fmPrintPreview
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.WhiteSmoke;
            this.ClientSize = new Size(1016, 640);
            this.ControlBox = false;
            this.Controls.Add(this.crystalReportViewer1);
            this.Controls.Add(this.printPreviewControl1);
            this.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "fmPrintPreview";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Print Priview";
            this.Load += new EventHandler(this.fmPrintPreview_Load);
            this.KeyDown += new KeyEventHandler(this.fmPrintPreview_KeyDown);
            this.ResumeLayout(false);
        }
    }
}
