/*
 * Hosts two report viewers at the same spot and size: a print preview control and
 * crystalReportViewer1. IsCrystal tells the handlers which one is active. Callers reach the
 * viewers through PrintDlg and PrintDlgCrystal to load content. On Escape, the active viewer's
 * content is cleared and the control hides. The preview's context menu pages through it, and only
 * when IsCrystal is false.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace GstBilling.UcDisplay
{
    public class ucPrintPreview : UserControl
    {
        /// <summary>
        /// True means crystalReportViewer1 is the active viewer. Escape then clears its
        /// ReportSource, and the Next Page and Previous Page items do nothing.
        /// </summary>
        internal bool IsCrystal;

        private System.ComponentModel.IContainer components;
        private PrintPreviewControl printPreviewControl1;
        private ContextMenuStrip contxtInsertRow;
        private ToolStripMenuItem insertRowToolStripMenuItem;
        private ToolStripMenuItem previousPageToolStripMenuItem;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;

        public ucPrintPreview()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The setter changes only the field. The control added to Controls in InitializeComponent
        /// stays the one on screen.
        /// </summary>
        public PrintPreviewControl PrintDlg
        {
            get { return printPreviewControl1; }
            set { printPreviewControl1 = value; }
        }

        public CrystalDecisions.Windows.Forms.CrystalReportViewer PrintDlgCrystal
        {
            get { return crystalReportViewer1; }
            set { crystalReportViewer1 = value; }
        }

        /// <summary>
        /// Escape pressed while the user control itself has focus. It is handled the same way as in
        /// printPreviewControl1_KeyDown.
        /// </summary>
        private void ucPrintPreview_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (IsCrystal)
                {
                    crystalReportViewer1.ReportSource = null;
                }
                else
                {
                    printPreviewControl1.Document = null;
                }
                this.Hide();
            }
        }

        private void printPreviewControl1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (IsCrystal)
                {
                    crystalReportViewer1.ReportSource = null;
                }
                else
                {
                    printPreviewControl1.Document = null;
                }
                this.Hide();
            }
        }

        private void ucPrintPreview_Scroll(object sender, ScrollEventArgs e)
        {

        }

        /// <summary>
        /// Handles the "Next Page" item. It moves the first shown page forward by one.
        /// </summary>
        private void insertRowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!IsCrystal)
            {
                printPreviewControl1.StartPage = printPreviewControl1.StartPage + 1;
            }
        }

        private void previousPageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!IsCrystal)
            {
                // The decrement is applied only if the result is zero or more. For example,
                // StartPage 3 becomes 2, and StartPage 0 stays 0.
                if ((printPreviewControl1.StartPage - 1) >= 0)
                {
                    printPreviewControl1.StartPage = printPreviewControl1.StartPage - 1;
                }
            }
        }

        /// <summary>
        /// components owns the context menu, which was created with it, so disposing components
        /// also disposes the menu.
        /// </summary>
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
            this.components = new System.ComponentModel.Container();
            this.printPreviewControl1 = new System.Windows.Forms.PrintPreviewControl();
            this.contxtInsertRow = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.insertRowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.previousPageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.contxtInsertRow.SuspendLayout();
            this.SuspendLayout();
            this.printPreviewControl1.AutoZoom = false;
            this.printPreviewControl1.ContextMenuStrip = this.contxtInsertRow;
            this.printPreviewControl1.Location = new System.Drawing.Point(0, 0);
            this.printPreviewControl1.Name = "printPreviewControl1";
            this.printPreviewControl1.Size = new System.Drawing.Size(1005, 599);
            this.printPreviewControl1.TabIndex = 1;
            this.printPreviewControl1.Zoom = 1.2D;
            this.printPreviewControl1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.printPreviewControl1_KeyDown);
            this.contxtInsertRow.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.contxtInsertRow.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.insertRowToolStripMenuItem,
            this.previousPageToolStripMenuItem});
            this.contxtInsertRow.Name = "contxtMdi";
            this.contxtInsertRow.Size = new System.Drawing.Size(181, 48);
            this.insertRowToolStripMenuItem.Name = "insertRowToolStripMenuItem";
            this.insertRowToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.insertRowToolStripMenuItem.Text = "Next Page";
            this.insertRowToolStripMenuItem.Click += new System.EventHandler(this.insertRowToolStripMenuItem_Click);
            this.previousPageToolStripMenuItem.Name = "previousPageToolStripMenuItem";
            this.previousPageToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.previousPageToolStripMenuItem.Text = "Previous Page";
            this.previousPageToolStripMenuItem.Click += new System.EventHandler(this.previousPageToolStripMenuItem_Click);
            this.crystalReportViewer1.ActiveViewIndex = -1;
            this.crystalReportViewer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.crystalReportViewer1.DisplayGroupTree = false;
            this.crystalReportViewer1.Location = new System.Drawing.Point(0, 0);
            this.crystalReportViewer1.Name = "crystalReportViewer1";
            this.crystalReportViewer1.SelectionFormula = "";
            this.crystalReportViewer1.Size = new System.Drawing.Size(1005, 599);
            this.crystalReportViewer1.TabIndex = 2;
            this.crystalReportViewer1.ViewTimeSelectionFormula = "";
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.crystalReportViewer1);
            this.Controls.Add(this.printPreviewControl1);
            this.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "ucPrintPreview";
            this.Size = new System.Drawing.Size(1005, 599);
            this.Scroll += new System.Windows.Forms.ScrollEventHandler(this.ucPrintPreview_Scroll);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ucPrintPreview_KeyDown);
            this.contxtInsertRow.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
