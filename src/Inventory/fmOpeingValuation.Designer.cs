namespace GstBilling.Inventory
{
    partial class fmOpeingValuation
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView gridMain;
        private System.Windows.Forms.Panel pnlHead2;
        private GstBilling.CustomControl.CustomComboBox cmbValuation;
        private System.Windows.Forms.Label label3;
        private GstBilling.CustomControl.AlfaCharTxtBox txtCompany;
        private System.Windows.Forms.Label label1;
        private GstBilling.UserCustomControl.ucReportButton pnlReportBtn;
        private GstBilling.CustomControl.CustomComboBox cmbGst;
        private System.Windows.Forms.Label label5;
        private GstBilling.CustomControl.CustomComboBox cmbLocalExup;
        private System.Windows.Forms.Label label4;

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
            this.cmbGst = new GstBilling.CustomControl.CustomComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.pnlReportBtn = new GstBilling.UserCustomControl.ucReportButton();
            this.cmbLocalExup = new GstBilling.CustomControl.CustomComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbValuation = new GstBilling.CustomControl.CustomComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtCompany = new GstBilling.CustomControl.AlfaCharTxtBox();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).BeginInit();
            this.pnlHead2.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridMain
            // 
            this.gridMain.AllowUserToAddRows = false;
            this.gridMain.AllowUserToDeleteRows = false;
            this.gridMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridMain.Location = new System.Drawing.Point(3, 118);
            this.gridMain.Name = "gridMain";
            this.gridMain.Size = new System.Drawing.Size(1010, 515);
            this.gridMain.TabIndex = 1;
            // 
            // pnlHead2
            // 
            this.pnlHead2.BackColor = System.Drawing.SystemColors.Info;
            this.pnlHead2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlHead2.Controls.Add(this.cmbGst);
            this.pnlHead2.Controls.Add(this.label5);
            this.pnlHead2.Controls.Add(this.pnlReportBtn);
            this.pnlHead2.Controls.Add(this.cmbLocalExup);
            this.pnlHead2.Controls.Add(this.label4);
            this.pnlHead2.Controls.Add(this.cmbValuation);
            this.pnlHead2.Controls.Add(this.label3);
            this.pnlHead2.Controls.Add(this.txtCompany);
            this.pnlHead2.Controls.Add(this.label1);
            this.pnlHead2.Font = new System.Drawing.Font("Verdana", 10.5F);
            this.pnlHead2.Location = new System.Drawing.Point(3, 34);
            this.pnlHead2.Name = "pnlHead2";
            this.pnlHead2.Size = new System.Drawing.Size(1010, 78);
            this.pnlHead2.TabIndex = 0;
            // 
            // cmbGst
            // 
            this.cmbGst.BackColor = System.Drawing.Color.Yellow;
            this.cmbGst.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGst.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.cmbGst.FormattingEnabled = true;
            this.cmbGst.Location = new System.Drawing.Point(851, 6);
            this.cmbGst.Name = "cmbGst";
            this.cmbGst.Size = new System.Drawing.Size(93, 26);
            this.cmbGst.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(799, 10);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(49, 17);
            this.label5.TabIndex = 32;
            this.label5.Text = "GST :";
            // 
            // pnlReportBtn
            // 
            this.pnlReportBtn.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlReportBtn.BackColor = System.Drawing.Color.Transparent;
            this.pnlReportBtn.Font = new System.Drawing.Font("Verdana", 10.5F);
            this.pnlReportBtn.Location = new System.Drawing.Point(302, 39);
            this.pnlReportBtn.Name = "pnlReportBtn";
            this.pnlReportBtn.Size = new System.Drawing.Size(404, 34);
            this.pnlReportBtn.TabIndex = 4;
            // 
            // cmbLocalExup
            // 
            this.cmbLocalExup.BackColor = System.Drawing.Color.Yellow;
            this.cmbLocalExup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLocalExup.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.cmbLocalExup.FormattingEnabled = true;
            this.cmbLocalExup.Items.AddRange(new object[] {
            "Intra State",
            "Inter State",
            "Both"});
            this.cmbLocalExup.Location = new System.Drawing.Point(392, 6);
            this.cmbLocalExup.Name = "cmbLocalExup";
            this.cmbLocalExup.Size = new System.Drawing.Size(109, 26);
            this.cmbLocalExup.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(283, 10);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(105, 17);
            this.label4.TabIndex = 30;
            this.label4.Text = "Choose One :";
            // 
            // cmbValuation
            // 
            this.cmbValuation.BackColor = System.Drawing.Color.Yellow;
            this.cmbValuation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbValuation.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.cmbValuation.FormattingEnabled = true;
            this.cmbValuation.Location = new System.Drawing.Point(659, 6);
            this.cmbValuation.Name = "cmbValuation";
            this.cmbValuation.Size = new System.Drawing.Size(98, 26);
            this.cmbValuation.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(546, 10);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(109, 17);
            this.label3.TabIndex = 28;
            this.label3.Text = "Valuation On :";
            // 
            // txtCompany
            // 
            this.txtCompany.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCompany.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.txtCompany.IsRequired = false;
            this.txtCompany.Location = new System.Drawing.Point(154, 6);
            this.txtCompany.MaxLength = 100;
            this.txtCompany.Name = "txtCompany";
            this.txtCompany.Size = new System.Drawing.Size(90, 26);
            this.txtCompany.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 10.5F);
            this.label1.Location = new System.Drawing.Point(65, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(85, 17);
            this.label1.TabIndex = 26;
            this.label1.Text = "Company :";
            // 
            // fmOpeingValuation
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
            this.Name = "fmOpeingValuation";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Opening Valuation";
            this.Load += new System.EventHandler(this.fmValuationAsOnDate_Load);
            this.Shown += new System.EventHandler(this.fmOpeingValuation_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fmValuationAsOnDate_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).EndInit();
            this.pnlHead2.ResumeLayout(false);
            this.pnlHead2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
