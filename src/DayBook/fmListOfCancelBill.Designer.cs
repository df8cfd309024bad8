namespace GstBilling.DayBook
{
    partial class fmListOfCancelBill
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView gridMain;
        private System.Windows.Forms.Panel pnlHead2;
        private GstBilling.CustomControl.MaskedDate dtEndDt;
        private System.Windows.Forms.Label label4;
        private GstBilling.CustomControl.MaskedDate dtStdt;
        private System.Windows.Forms.Label label5;
        private GstBilling.UserCustomControl.ucReportButton pnlReportBtn;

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
            this.gridMain = new System.Windows.Forms.DataGridView();
            this.pnlHead2 = new System.Windows.Forms.Panel();
            this.dtEndDt = new GstBilling.CustomControl.MaskedDate();
            this.label4 = new System.Windows.Forms.Label();
            this.dtStdt = new GstBilling.CustomControl.MaskedDate();
            this.label5 = new System.Windows.Forms.Label();
            this.pnlReportBtn = new GstBilling.UserCustomControl.ucReportButton();
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).BeginInit();
            this.pnlHead2.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridMain
            // 
            this.gridMain.AllowUserToAddRows = false;
            this.gridMain.AllowUserToDeleteRows = false;
            this.gridMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridMain.Location = new System.Drawing.Point(4, 99);
            this.gridMain.Name = "gridMain";
            this.gridMain.Size = new System.Drawing.Size(1008, 538);
            this.gridMain.TabIndex = 5;
            this.gridMain.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridMain_CellClick);
            // 
            // pnlHead2
            // 
            this.pnlHead2.BackColor = System.Drawing.SystemColors.Info;
            this.pnlHead2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlHead2.Controls.Add(this.dtEndDt);
            this.pnlHead2.Controls.Add(this.label4);
            this.pnlHead2.Controls.Add(this.dtStdt);
            this.pnlHead2.Controls.Add(this.label5);
            this.pnlHead2.Controls.Add(this.pnlReportBtn);
            this.pnlHead2.Font = new System.Drawing.Font("Verdana", 10.5F);
            this.pnlHead2.Location = new System.Drawing.Point(103, 45);
            this.pnlHead2.Name = "pnlHead2";
            this.pnlHead2.Size = new System.Drawing.Size(810, 48);
            this.pnlHead2.TabIndex = 4;
            // 
            // dtEndDt
            // 
            this.dtEndDt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dtEndDt.CustomFormat = "dd/MM/yyyy";
            this.dtEndDt.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.dtEndDt.IsMaxMin = true;
            this.dtEndDt.Location = new System.Drawing.Point(341, 10);
            this.dtEndDt.Mask = "00/00/0000";
            this.dtEndDt.MaxDate = new System.DateTime(2050, 1, 1, 0, 0, 0, 0);
            this.dtEndDt.MinDate = new System.DateTime(2020, 1, 1, 0, 0, 0, 0);
            this.dtEndDt.Name = "dtEndDt";
            this.dtEndDt.Size = new System.Drawing.Size(130, 26);
            this.dtEndDt.TabIndex = 3;
            this.dtEndDt.Text = "01012018";
            this.dtEndDt.Value = new System.DateTime(2018, 1, 1, 0, 0, 0, 0);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(262, 15);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(75, 17);
            this.label4.TabIndex = 32;
            this.label4.Text = "To Date :";
            // 
            // dtStdt
            // 
            this.dtStdt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dtStdt.CustomFormat = "dd/MM/yyyy";
            this.dtStdt.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.dtStdt.IsMaxMin = true;
            this.dtStdt.Location = new System.Drawing.Point(116, 10);
            this.dtStdt.Mask = "00/00/0000";
            this.dtStdt.MaxDate = new System.DateTime(2050, 1, 1, 0, 0, 0, 0);
            this.dtStdt.MinDate = new System.DateTime(2020, 1, 1, 0, 0, 0, 0);
            this.dtStdt.Name = "dtStdt";
            this.dtStdt.Size = new System.Drawing.Size(130, 26);
            this.dtStdt.TabIndex = 2;
            this.dtStdt.Text = "01012018";
            this.dtStdt.Value = new System.DateTime(2018, 1, 1, 0, 0, 0, 0);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(19, 15);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(93, 17);
            this.label5.TabIndex = 30;
            this.label5.Text = "From Date :";
            // 
            // pnlReportBtn
            // 
            this.pnlReportBtn.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlReportBtn.BackColor = System.Drawing.Color.Transparent;
            this.pnlReportBtn.Font = new System.Drawing.Font("Verdana", 10.5F);
            this.pnlReportBtn.Location = new System.Drawing.Point(477, 6);
            this.pnlReportBtn.Name = "pnlReportBtn";
            this.pnlReportBtn.Size = new System.Drawing.Size(313, 34);
            this.pnlReportBtn.TabIndex = 8;
            // 
            // fmListOfCancelBill
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(1016, 640);
            this.ControlBox = false;
            this.Controls.Add(this.gridMain);
            this.Controls.Add(this.pnlHead2);
            this.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "fmListOfCancelBill";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "List Of Cancel Bill";
            this.Load += new System.EventHandler(this.fmListOfCancelBill_Load);
            this.Shown += new System.EventHandler(this.fmListOfCancelBill_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fmListOfCancelBill_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).EndInit();
            this.pnlHead2.ResumeLayout(false);
            this.pnlHead2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
