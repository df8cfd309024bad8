/*
 * Lists months in a grid for one party's monthly summary. The constructor builds and styles the
 * five columns once. The owner then sets MONTH_UPTO and calls fillGrid, which clears the rows and
 * adds one per month from clsMonthList up to that number. fillGrid sets only the Month cell; other
 * code reaches the grid through GridMonthlySummry to read or fill the remaining cells.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.GridClass;
using GstBilling.DbClass;
using GstBilling.UserControlBalanceSheet;
using System.Data.SqlClient;


namespace GstBilling.UserControlBalanceSheet
{
    /// <summary>
    /// Shows one row per month up to MONTH_UPTO, with opening, debit, credit and closing columns.
    /// </summary>
    public class ucPartyMonthlySummry : UserControl
    {
        private System.ComponentModel.IContainer components;
        private DataGridView gridMonthlySummry;

        /// <summary>
        /// Highest month NO that fillGrid lists. It is read on each fillGrid call, so a new value
        /// shows only after the next call.
        /// </summary>
        internal int MONTH_UPTO { get; set; }
        internal int AMS_ID { get; set; }
        internal char F_COMP { get; set; }

        /// <summary>
        /// Gives the owner the grid so it can fill the Opeing, Total Debit, Total Credit and
        /// Closing cells. The setter replaces the field that gridCol and fillGrid work on, so any
        /// grid assigned here needs the same column names.
        /// </summary>
        internal DataGridView GridMonthlySummry
        {
            get { return gridMonthlySummry; }
            set { gridMonthlySummry = value; }
        }

        public ucPartyMonthlySummry()
        {
            InitializeComponent();
            // Columns are built once here; fillGrid only clears rows and relies on these names.
            gridCol();
        }

        /// <summary>
        /// Must run after InitializeComponent, because gridMonthlySummry is created there.
        /// </summary>
        private void gridCol()
        {
            // Column names double as lookup keys, so "Opeing" must be spelled the same wherever it
            // is indexed.
            gridMonthlySummry.Columns.Add("Month", "Month");
            gridMonthlySummry.Columns.Add("Opeing", "Opeing");
            gridMonthlySummry.Columns.Add("Total Debit", "Total Debit");
            gridMonthlySummry.Columns.Add("Total Credit", "Total Credit");
            gridMonthlySummry.Columns.Add("Closing", "Closing");
            // The shared design helper runs before the widths and alignments below. Any of those
            // properties it sets are then overridden by the lines that follow.
            clsGridDesign.GridDesignReportWithoudBorder_BigFont(gridMonthlySummry,true);
            gridMonthlySummry.BackgroundColor= Color.FromArgb(240,230,140);
            gridMonthlySummry.DefaultCellStyle.BackColor = Color.FromArgb(240, 230, 140);
            // RowTemplate applies to rows added after this point, which includes every row
            // fillGrid adds.
            gridMonthlySummry.RowTemplate.Height = 28;


            gridMonthlySummry.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            gridMonthlySummry.Columns["Month"].Width = 150;
            gridMonthlySummry.Columns["Opeing"].Width = 150;
            gridMonthlySummry.Columns["Total Debit"].Width = 150;
            gridMonthlySummry.Columns["Total Credit"].Width = 150;
            gridMonthlySummry.Columns["Closing"].Width = 155;
            gridMonthlySummry.Columns["Total Debit"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMonthlySummry.Columns["Total Credit"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMonthlySummry.Columns["Opeing"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMonthlySummry.Columns["Closing"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // Together with AllowUserToAddRows and AllowUserToDeleteRows being false in
            // InitializeComponent, only code can add, change or remove rows.
            gridMonthlySummry.ReadOnly = true;
        
        }

        /// <summary>
        /// Adds a row for each listed month whose NO is at most MONTH_UPTO, filling only the name.
        /// With MONTH_UPTO 3, months numbered 1 to 3 appear. A MONTH_UPTO below every NO leaves the
        /// grid empty.
        /// </summary>
        internal void fillGrid()
        {
            // Clearing first lets fillGrid run again after MONTH_UPTO changes without listing
            // months twice.
            gridMonthlySummry.Rows.Clear();
            List<clsMonth> lstMonth = clsMonthList.getMonthList();
            int monthFirstNo = 0;
            for (int i = 0; i < lstMonth.Count; i++)
            {
                monthFirstNo = lstMonth[i].NO;
                // The test is on NO, not position, so rows follow the list's order.
                if (monthFirstNo <= MONTH_UPTO)
                {
                    gridMonthlySummry.Rows.Add();
                    // Rows.Add() appends at the end, so the last row is the one just added.
                    DataGridViewRow dr = gridMonthlySummry.Rows[gridMonthlySummry.Rows.Count - 1];
                    dr.Cells["Month"].Value = lstMonth[i].NAME;
                }
            }
        }
 
        private void ucPartyMonthlySummry_Load(object sender, EventArgs e)
        {
        }

        private void ucPartyMonthlySummry_VisibleChanged(object sender, EventArgs e)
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

        /// <summary>
        /// AutoScaleMode None keeps the grid at (2, 4) and the control at 775 by 344 pixels
        /// whatever the system font.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridMonthlySummry = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.gridMonthlySummry)).BeginInit();
            this.SuspendLayout();
            this.gridMonthlySummry.AllowUserToAddRows = false;
            this.gridMonthlySummry.AllowUserToDeleteRows = false;
            this.gridMonthlySummry.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridMonthlySummry.Location = new System.Drawing.Point(2, 4);
            this.gridMonthlySummry.Name = "gridMonthlySummry";
            this.gridMonthlySummry.Size = new System.Drawing.Size(770, 337);
            this.gridMonthlySummry.TabIndex = 12;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.DeepPink;
            this.Controls.Add(this.gridMonthlySummry);
            this.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ucPartyMonthlySummry";
            this.Size = new System.Drawing.Size(775, 344);
            this.Load += new System.EventHandler(this.ucPartyMonthlySummry_Load);
            this.VisibleChanged += new System.EventHandler(this.ucPartyMonthlySummry_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.gridMonthlySummry)).EndInit();
            this.ResumeLayout(false);
        }

    }
}
