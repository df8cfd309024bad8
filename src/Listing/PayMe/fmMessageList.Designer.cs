namespace GstBilling.PAYME.Reports
{
    partial class fmMessageList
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
            this.lblCountNrr = new System.Windows.Forms.Label();
            this.lblCount = new System.Windows.Forms.Label();
            this.gridMain = new System.Windows.Forms.DataGridView();
            this.pnlHead2 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbType = new GstBilling.CustomControl.CustomComboBox();
            this.lblStdt = new System.Windows.Forms.Label();
            this.dtStdt = new GstBilling.CustomControl.MaskedDate();
            this.lblEndDt = new System.Windows.Forms.Label();
            this.dtEndDt = new GstBilling.CustomControl.MaskedDate();
            this.pnlReportBtn = new GstBilling.UserCustomControl.ucReportButton();
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).BeginInit();
            this.pnlHead2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblCountNrr
            // 
            this.lblCountNrr.AutoSize = true;
            this.lblCountNrr.Font = new System.Drawing.Font("Verdana", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCountNrr.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblCountNrr.Location = new System.Drawing.Point(700, 612);
            this.lblCountNrr.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblCountNrr.Name = "lblCountNrr";
            this.lblCountNrr.Size = new System.Drawing.Size(110, 23);
            this.lblCountNrr.Text = "Messages :";
            // 
            // lblCount
            // 
            this.lblCount.AutoSize = true;
            this.lblCount.Font = new System.Drawing.Font("Verdana", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCount.ForeColor = System.Drawing.Color.Blue;
            this.lblCount.Location = new System.Drawing.Point(815, 612);
            this.lblCount.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(53, 23);
            this.lblCount.Text = "0";
            // 
            // gridMain
            // 
            this.gridMain.AllowUserToAddRows = false;
            this.gridMain.AllowUserToDeleteRows = false;
            this.gridMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridMain.Location = new System.Drawing.Point(7, 93);
            this.gridMain.Name = "gridMain";
            this.gridMain.Size = new System.Drawing.Size(1002, 516);
            this.gridMain.TabIndex = 9;
            // 
            // pnlHead2
            // 
            this.pnlHead2.BackColor = System.Drawing.Color.Gainsboro;
            this.pnlHead2.Controls.Add(this.label6);
            this.pnlHead2.Controls.Add(this.cmbType);
            this.pnlHead2.Controls.Add(this.lblStdt);
            this.pnlHead2.Controls.Add(this.dtStdt);
            this.pnlHead2.Controls.Add(this.lblEndDt);
            this.pnlHead2.Controls.Add(this.dtEndDt);
            this.pnlHead2.Controls.Add(this.pnlReportBtn);
            this.pnlHead2.Font = new System.Drawing.Font("Verdana", 10.5F);
            this.pnlHead2.Location = new System.Drawing.Point(4, 36);
            this.pnlHead2.Name = "pnlHead2";
            this.pnlHead2.Size = new System.Drawing.Size(1008, 51);
            this.pnlHead2.TabIndex = 8;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 17);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 17);
            this.label6.Text = "Type :";
            // 
            // cmbType
            // 
            this.cmbType.BackColor = System.Drawing.Color.Yellow;
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.cmbType.FormattingEnabled = true;
            this.cmbType.Items.AddRange(new object[] {
            "Sent",
            "Unsent",
            "Unsent With Error"});
            this.cmbType.Location = new System.Drawing.Point(64, 13);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(150, 26);
            this.cmbType.TabIndex = 0;
            // 
            // lblStdt
            // 
            this.lblStdt.AutoSize = true;
            this.lblStdt.Location = new System.Drawing.Point(225, 17);
            this.lblStdt.Name = "lblStdt";
            this.lblStdt.Size = new System.Drawing.Size(55, 17);
            this.lblStdt.Text = "From :";
            // 
            // dtStdt
            // 
            this.dtStdt.CustomFormat = "dd/MM/yyyy";
            this.dtStdt.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.dtStdt.IsMaxMin = true;
            this.dtStdt.MaxDate = new System.DateTime(2050, 1, 1, 0, 0, 0, 0);
            this.dtStdt.MinDate = new System.DateTime(2020, 1, 1, 0, 0, 0, 0);
            this.dtStdt.Location = new System.Drawing.Point(280, 13);
            this.dtStdt.Name = "dtStdt";
            this.dtStdt.Size = new System.Drawing.Size(130, 26);
            this.dtStdt.TabIndex = 1;
            // 
            // lblEndDt
            // 
            this.lblEndDt.AutoSize = true;
            this.lblEndDt.Location = new System.Drawing.Point(420, 17);
            this.lblEndDt.Name = "lblEndDt";
            this.lblEndDt.Size = new System.Drawing.Size(35, 17);
            this.lblEndDt.Text = "To :";
            // 
            // dtEndDt
            // 
            this.dtEndDt.CustomFormat = "dd/MM/yyyy";
            this.dtEndDt.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.dtEndDt.IsMaxMin = true;
            this.dtEndDt.MaxDate = new System.DateTime(2050, 1, 1, 0, 0, 0, 0);
            this.dtEndDt.MinDate = new System.DateTime(2020, 1, 1, 0, 0, 0, 0);
            this.dtEndDt.Location = new System.Drawing.Point(455, 13);
            this.dtEndDt.Name = "dtEndDt";
            this.dtEndDt.Size = new System.Drawing.Size(130, 26);
            this.dtEndDt.TabIndex = 2;
            // 
            // pnlReportBtn
            // 
            this.pnlReportBtn.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlReportBtn.BackColor = System.Drawing.Color.Transparent;
            this.pnlReportBtn.Font = new System.Drawing.Font("Verdana", 10.5F);
            this.pnlReportBtn.Location = new System.Drawing.Point(590, 5);
            this.pnlReportBtn.Name = "pnlReportBtn";
            this.pnlReportBtn.Size = new System.Drawing.Size(413, 41);
            this.pnlReportBtn.TabIndex = 3;
            // 
            // fmMessageList
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(1016, 640);
            this.ControlBox = false;
            this.Controls.Add(this.lblCountNrr);
            this.Controls.Add(this.lblCount);
            this.Controls.Add(this.gridMain);
            this.Controls.Add(this.pnlHead2);
            this.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "fmMessageList";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "WhatsApp Message List";
            this.Load += new System.EventHandler(this.fmMessageList_Load);
            this.Shown += new System.EventHandler(this.fmMessageList_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fmMessageList_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).EndInit();
            this.pnlHead2.ResumeLayout(false);
            this.pnlHead2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblCountNrr;
        private System.Windows.Forms.Label lblCount;
        private System.Windows.Forms.DataGridView gridMain;
        private System.Windows.Forms.Panel pnlHead2;
        private System.Windows.Forms.Label label6;
        private GstBilling.CustomControl.CustomComboBox cmbType;
        private System.Windows.Forms.Label lblStdt;
        private GstBilling.CustomControl.MaskedDate dtStdt;
        private System.Windows.Forms.Label lblEndDt;
        private GstBilling.CustomControl.MaskedDate dtEndDt;
        private GstBilling.UserCustomControl.ucReportButton pnlReportBtn;
        private GstBilling.UserCustomControl.ucFormHeaderPanel pnlTitle;
    }
}
