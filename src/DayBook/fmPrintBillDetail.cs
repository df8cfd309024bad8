/*
 * Lays out a borderless form with no control box: a results grid below a header panel that holds
 * the bill number box and the report buttons. KeyPreview lets the form's key handler see Escape
 * before child controls do.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.GridClass;
using GstBilling.CustomControl;
using GstBilling.UserCustomControl;

namespace GstBilling.DayBook
{
    public partial class fmPrintBillDetail : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Disposes the designer component container, when present, along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.Windows.Forms.DataGridView gridMain;

        private System.Windows.Forms.Panel pnlHead2;
        private GstBilling.CustomControl.AlfaCharTxtBox txtBillNo;

        private System.Windows.Forms.Label label5;
        private GstBilling.UserCustomControl.ucReportButton pnlReportBtn;
        private GstBilling.UserCustomControl.ucFormHeaderPanel pnlTitle;

        private void InitializeComponent()
        {
            gridMain = new System.Windows.Forms.DataGridView();
            pnlHead2 = new System.Windows.Forms.Panel();
            txtBillNo = new GstBilling.CustomControl.AlfaCharTxtBox();
            label5 = new System.Windows.Forms.Label();
            pnlReportBtn = new GstBilling.UserCustomControl.ucReportButton();
            ((System.ComponentModel.ISupportInitialize)gridMain).BeginInit();
            pnlHead2.SuspendLayout();
            SuspendLayout();
            //
            // gridMain
            //
            gridMain.AllowUserToAddRows = false;
            gridMain.AllowUserToDeleteRows = false;
            gridMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            gridMain.Location = new System.Drawing.Point(4, 90);
            gridMain.Name = "gridMain";
            gridMain.Size = new System.Drawing.Size(1008, 516);
            gridMain.TabIndex = 17;
            //
            //pnlHead2
            //
            pnlHead2.BackColor = System.Drawing.SystemColors.Info;
            pnlHead2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pnlHead2.Controls.Add(txtBillNo);
            pnlHead2.Controls.Add(label5);
            pnlHead2.Controls.Add(pnlReportBtn);
            pnlHead2.Font = new System.Drawing.Font("Verdana", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            pnlHead2.Location = new System.Drawing.Point(182, 35);
            pnlHead2.Name = "pnlHead2";
            pnlHead2.Size = new System.Drawing.Size(653, 49);
            pnlHead2.TabIndex = 16;
            //
            //txtBillNo
            //
            txtBillNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtBillNo.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
            txtBillNo.IsRequired = false;
            txtBillNo.Location = new System.Drawing.Point(117, 11);
            txtBillNo.Name = "txtBillNo";
            txtBillNo.Size = new System.Drawing.Size(100, 26);
            txtBillNo.TabIndex = 31;
            //
            //label5
            //
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(15, 15);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(98, 17);
            label5.TabIndex = 30;
            label5.Text = "Bill Number :";
            //
            //pnlReportBtn
            //
            pnlReportBtn.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            pnlReportBtn.BackColor = System.Drawing.Color.Transparent;
            pnlReportBtn.Font = new System.Drawing.Font("Verdana", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            pnlReportBtn.Location = new System.Drawing.Point(232, 6);
            pnlReportBtn.Name = "pnlReportBtn";
            pnlReportBtn.Size = new System.Drawing.Size(403, 34);
            pnlReportBtn.TabIndex = 8;
            //
            // fmPrintBillDetail
            //
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            BackColor = System.Drawing.Color.WhiteSmoke;
            ClientSize = new System.Drawing.Size(1016, 640);
            ControlBox = false;
            Controls.Add(gridMain);
            Controls.Add(pnlHead2);
            Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            KeyPreview = true;
            Name = "fmPrintBillDetail";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Print Bill Detail(With Payment)";
            Load += new System.EventHandler(fmPrintBillDetail_Load);
            Shown += new System.EventHandler(fmPrintBillDetail_Shown);
            KeyDown += new System.Windows.Forms.KeyEventHandler(fmPrintBillDetail_KeyDown);
            ((System.ComponentModel.ISupportInitialize)gridMain).EndInit();
            pnlHead2.ResumeLayout(false);
            pnlHead2.PerformLayout();
            ResumeLayout(false);
        }
    }
}
