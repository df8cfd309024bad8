namespace GstBilling.SpecialManagement.UserDatabaseTool
{
    partial class fmPurchaseFirmChange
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
            this.pnlSearch = new System.Windows.Forms.Panel();
            this.btnShow = new System.Windows.Forms.Button();
            this.dtEndDt = new GstBilling.CustomControl.customDtTmPick();
            this.label4 = new System.Windows.Forms.Label();
            this.dtStdt = new GstBilling.CustomControl.customDtTmPick();
            this.label5 = new System.Windows.Forms.Label();
            this.gridMain = new System.Windows.Forms.DataGridView();
            this.pnlFirmToChange = new System.Windows.Forms.Panel();
            this.btnChange = new System.Windows.Forms.Button();
            this.cmbFirmToChange = new GstBilling.CustomControl.CustomComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).BeginInit();
            this.pnlFirmToChange.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlSearch
            // 
            this.pnlSearch.BackColor = System.Drawing.SystemColors.Info;
            this.pnlSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlSearch.Controls.Add(this.btnShow);
            this.pnlSearch.Controls.Add(this.dtEndDt);
            this.pnlSearch.Controls.Add(this.label4);
            this.pnlSearch.Controls.Add(this.dtStdt);
            this.pnlSearch.Controls.Add(this.label5);
            this.pnlSearch.Font = new System.Drawing.Font("Verdana", 10.5F);
            this.pnlSearch.Location = new System.Drawing.Point(186, 51);
            this.pnlSearch.Name = "pnlSearch";
            this.pnlSearch.Size = new System.Drawing.Size(645, 49);
            this.pnlSearch.TabIndex = 0;
            // 
            // btnShow
            // 
            this.btnShow.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnShow.BackColor = System.Drawing.Color.Gold;
            this.btnShow.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnShow.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnShow.ForeColor = System.Drawing.Color.Black;
            this.btnShow.Location = new System.Drawing.Point(556, 9);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new System.Drawing.Size(73, 29);
            this.btnShow.TabIndex = 2;
            this.btnShow.Text = "Show";
            this.btnShow.UseVisualStyleBackColor = false;
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click_1);
            this.btnShow.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnShow_KeyDown);
            // 
            // dtEndDt
            // 
            this.dtEndDt.CustomFormat = "dd/MM/yyyy";
            this.dtEndDt.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtEndDt.IsMaxMin = true;
            this.dtEndDt.Location = new System.Drawing.Point(392, 11);
            this.dtEndDt.MaxDate = new System.DateTime(2018, 1, 1, 0, 0, 0, 0);
            this.dtEndDt.MinDate = new System.DateTime(2018, 1, 1, 0, 0, 0, 0);
            this.dtEndDt.Name = "dtEndDt";
            this.dtEndDt.Size = new System.Drawing.Size(130, 25);
            this.dtEndDt.TabIndex = 1;
            this.dtEndDt.Value = new System.DateTime(2018, 1, 1, 0, 0, 0, 0);
            this.dtEndDt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtEndDt_KeyDown);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(292, 15);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(96, 17);
            this.label4.TabIndex = 32;
            this.label4.Text = "Inv. Dt. To :";
            // 
            // dtStdt
            // 
            this.dtStdt.CustomFormat = "dd/MM/yyyy";
            this.dtStdt.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtStdt.IsMaxMin = true;
            this.dtStdt.Location = new System.Drawing.Point(132, 11);
            this.dtStdt.MaxDate = new System.DateTime(2018, 1, 1, 0, 0, 0, 0);
            this.dtStdt.MinDate = new System.DateTime(2018, 1, 1, 0, 0, 0, 0);
            this.dtStdt.Name = "dtStdt";
            this.dtStdt.Size = new System.Drawing.Size(130, 25);
            this.dtStdt.TabIndex = 0;
            this.dtStdt.Value = new System.DateTime(2018, 1, 1, 0, 0, 0, 0);
            this.dtStdt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtStdt_KeyDown);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(14, 15);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(114, 17);
            this.label5.TabIndex = 30;
            this.label5.Text = "Inv. Dt. From :";
            // 
            // gridMain
            // 
            this.gridMain.AllowUserToAddRows = false;
            this.gridMain.AllowUserToDeleteRows = false;
            this.gridMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridMain.Location = new System.Drawing.Point(5, 106);
            this.gridMain.Name = "gridMain";
            this.gridMain.Size = new System.Drawing.Size(1006, 522);
            this.gridMain.TabIndex = 0;
            this.gridMain.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.gridMain_MouseDoubleClick);
            this.gridMain.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridMain_KeyDown);
            this.gridMain.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridDeleteBill_CellContentClick);
            // 
            // pnlFirmToChange
            // 
            this.pnlFirmToChange.BackColor = System.Drawing.Color.DeepPink;
            this.pnlFirmToChange.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlFirmToChange.Controls.Add(this.btnChange);
            this.pnlFirmToChange.Controls.Add(this.cmbFirmToChange);
            this.pnlFirmToChange.Controls.Add(this.label1);
            this.pnlFirmToChange.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlFirmToChange.ForeColor = System.Drawing.Color.White;
            this.pnlFirmToChange.Location = new System.Drawing.Point(201, 293);
            this.pnlFirmToChange.Name = "pnlFirmToChange";
            this.pnlFirmToChange.Size = new System.Drawing.Size(615, 55);
            this.pnlFirmToChange.TabIndex = 1;
            // 
            // btnChange
            // 
            this.btnChange.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnChange.BackColor = System.Drawing.Color.Gold;
            this.btnChange.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnChange.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnChange.ForeColor = System.Drawing.Color.Black;
            this.btnChange.Location = new System.Drawing.Point(529, 12);
            this.btnChange.Name = "btnChange";
            this.btnChange.Size = new System.Drawing.Size(73, 29);
            this.btnChange.TabIndex = 0;
            this.btnChange.Text = "Change";
            this.btnChange.UseVisualStyleBackColor = false;
            this.btnChange.Click += new System.EventHandler(this.btnChange_Click);
            // 
            // cmbFirmToChange
            // 
            this.cmbFirmToChange.FormattingEnabled = true;
            this.cmbFirmToChange.Location = new System.Drawing.Point(163, 13);
            this.cmbFirmToChange.Name = "cmbFirmToChange";
            this.cmbFirmToChange.Size = new System.Drawing.Size(354, 26);
            this.cmbFirmToChange.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(147, 18);
            this.label1.TabIndex = 31;
            this.label1.Text = "Firm To Change :";
            // 
            // fmPurchaseFirmChange
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(1016, 640);
            this.ControlBox = false;
            this.Controls.Add(this.pnlFirmToChange);
            this.Controls.Add(this.gridMain);
            this.Controls.Add(this.pnlSearch);
            this.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "fmPurchaseFirmChange";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Purchase Firm Change";
            this.Load += new System.EventHandler(this.fmDeleteBill_Load);
            this.Shown += new System.EventHandler(this.fmPurchaseFirmChange_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fmPurchaseFirmChange_KeyDown);
            this.pnlSearch.ResumeLayout(false);
            this.pnlSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).EndInit();
            this.pnlFirmToChange.ResumeLayout(false);
            this.pnlFirmToChange.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlSearch;
        private GstBilling.CustomControl.customDtTmPick dtEndDt;
        private System.Windows.Forms.Label label4;
        private GstBilling.CustomControl.customDtTmPick dtStdt;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.DataGridView gridMain;
        private System.Windows.Forms.Button btnShow;
        private System.Windows.Forms.Panel pnlFirmToChange;
        private System.Windows.Forms.Button btnChange;
        private GstBilling.CustomControl.CustomComboBox cmbFirmToChange;
        private System.Windows.Forms.Label label1;
    }
}
