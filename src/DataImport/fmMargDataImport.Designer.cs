namespace GstBilling.DataImport
{
    partial class fmMargDataImport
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
            this.panel4 = new System.Windows.Forms.Panel();
            this.txtDbfPath = new System.Windows.Forms.TextBox();
            this.btnBrowseDbf = new System.Windows.Forms.Button();
            this.label18 = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkProductMaster = new System.Windows.Forms.CheckBox();
            this.chkPartyMaster = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.chkPendings = new System.Windows.Forms.CheckBox();
            this.chkHsn = new System.Windows.Forms.CheckBox();
            this.chkPurchase = new System.Windows.Forms.CheckBox();
            this.chkSale = new System.Windows.Forms.CheckBox();
            this.pnbFooter = new System.Windows.Forms.Panel();
            this.btnImport = new System.Windows.Forms.Button();
            this.bgWorker = new System.ComponentModel.BackgroundWorker();
            this.chkDis = new System.Windows.Forms.CheckBox();
            this.panel4.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.pnbFooter.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.txtDbfPath);
            this.panel4.Controls.Add(this.btnBrowseDbf);
            this.panel4.Controls.Add(this.label18);
            this.panel4.Location = new System.Drawing.Point(212, 74);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(593, 39);
            this.panel4.TabIndex = 0;
            // 
            // txtDbfPath
            // 
            this.txtDbfPath.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDbfPath.Location = new System.Drawing.Point(151, 5);
            this.txtDbfPath.Name = "txtDbfPath";
            this.txtDbfPath.ReadOnly = true;
            this.txtDbfPath.Size = new System.Drawing.Size(319, 27);
            this.txtDbfPath.TabIndex = 0;
            // 
            // btnBrowseDbf
            // 
            this.btnBrowseDbf.BackColor = System.Drawing.Color.Gold;
            this.btnBrowseDbf.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBrowseDbf.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBrowseDbf.ForeColor = System.Drawing.Color.Black;
            this.btnBrowseDbf.Location = new System.Drawing.Point(482, 3);
            this.btnBrowseDbf.Name = "btnBrowseDbf";
            this.btnBrowseDbf.Size = new System.Drawing.Size(92, 30);
            this.btnBrowseDbf.TabIndex = 1;
            this.btnBrowseDbf.Text = "Browse";
            this.btnBrowseDbf.UseVisualStyleBackColor = false;
            this.btnBrowseDbf.Click += new System.EventHandler(this.btnBrowseDbf_Click);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.BackColor = System.Drawing.Color.Transparent;
            this.label18.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.ForeColor = System.Drawing.Color.Black;
            this.label18.Location = new System.Drawing.Point(15, 9);
            this.label18.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(131, 18);
            this.label18.TabIndex = 75;
            this.label18.Text = "Program Path :";
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Gold;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = System.Drawing.Color.Black;
            this.btnClose.Location = new System.Drawing.Point(133, 8);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(92, 30);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkProductMaster);
            this.groupBox1.Controls.Add(this.chkPartyMaster);
            this.groupBox1.Location = new System.Drawing.Point(198, 124);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(275, 135);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Masters";
            // 
            // chkProductMaster
            // 
            this.chkProductMaster.AutoSize = true;
            this.chkProductMaster.Location = new System.Drawing.Point(67, 66);
            this.chkProductMaster.Name = "chkProductMaster";
            this.chkProductMaster.Size = new System.Drawing.Size(140, 22);
            this.chkProductMaster.TabIndex = 2;
            this.chkProductMaster.Text = "Product Master";
            this.chkProductMaster.UseVisualStyleBackColor = true;
            // 
            // chkPartyMaster
            // 
            this.chkPartyMaster.AutoSize = true;
            this.chkPartyMaster.Location = new System.Drawing.Point(67, 30);
            this.chkPartyMaster.Name = "chkPartyMaster";
            this.chkPartyMaster.Size = new System.Drawing.Size(122, 22);
            this.chkPartyMaster.TabIndex = 1;
            this.chkPartyMaster.Text = "Party Master";
            this.chkPartyMaster.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.chkDis);
            this.groupBox2.Controls.Add(this.chkPendings);
            this.groupBox2.Controls.Add(this.chkHsn);
            this.groupBox2.Controls.Add(this.chkPurchase);
            this.groupBox2.Controls.Add(this.chkSale);
            this.groupBox2.Location = new System.Drawing.Point(486, 124);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(481, 135);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Voucher";
            // 
            // chkPendings
            // 
            this.chkPendings.AutoSize = true;
            this.chkPendings.Location = new System.Drawing.Point(163, 66);
            this.chkPendings.Name = "chkPendings";
            this.chkPendings.Size = new System.Drawing.Size(92, 22);
            this.chkPendings.TabIndex = 5;
            this.chkPendings.Text = "Pendings";
            this.chkPendings.UseVisualStyleBackColor = true;
            this.chkPendings.CheckedChanged += new System.EventHandler(this.chkPendings_CheckedChanged);
            // 
            // chkHsn
            // 
            this.chkHsn.AutoSize = true;
            this.chkHsn.Location = new System.Drawing.Point(163, 30);
            this.chkHsn.Name = "chkHsn";
            this.chkHsn.Size = new System.Drawing.Size(315, 22);
            this.chkHsn.TabIndex = 4;
            this.chkHsn.Text = "HSN/Product Company/Others Update";
            this.chkHsn.UseVisualStyleBackColor = true;
            // 
            // chkPurchase
            // 
            this.chkPurchase.AutoSize = true;
            this.chkPurchase.Location = new System.Drawing.Point(42, 66);
            this.chkPurchase.Name = "chkPurchase";
            this.chkPurchase.Size = new System.Drawing.Size(94, 22);
            this.chkPurchase.TabIndex = 3;
            this.chkPurchase.Text = "Purchase";
            this.chkPurchase.UseVisualStyleBackColor = true;
            this.chkPurchase.CheckedChanged += new System.EventHandler(this.chkPurchase_CheckedChanged);
            // 
            // chkSale
            // 
            this.chkSale.AutoSize = true;
            this.chkSale.Location = new System.Drawing.Point(42, 30);
            this.chkSale.Name = "chkSale";
            this.chkSale.Size = new System.Drawing.Size(58, 22);
            this.chkSale.TabIndex = 0;
            this.chkSale.Text = "Sale";
            this.chkSale.UseVisualStyleBackColor = true;
            // 
            // pnbFooter
            // 
            this.pnbFooter.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnbFooter.Controls.Add(this.btnClose);
            this.pnbFooter.Controls.Add(this.btnImport);
            this.pnbFooter.Location = new System.Drawing.Point(383, 282);
            this.pnbFooter.Name = "pnbFooter";
            this.pnbFooter.Size = new System.Drawing.Size(251, 47);
            this.pnbFooter.TabIndex = 4;
            this.pnbFooter.Paint += new System.Windows.Forms.PaintEventHandler(this.pnbFooter_Paint);
            // 
            // btnImport
            // 
            this.btnImport.BackColor = System.Drawing.Color.Gold;
            this.btnImport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnImport.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnImport.ForeColor = System.Drawing.Color.Black;
            this.btnImport.Location = new System.Drawing.Point(25, 8);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(92, 30);
            this.btnImport.TabIndex = 0;
            this.btnImport.Text = "Import";
            this.btnImport.UseVisualStyleBackColor = false;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // bgWorker
            // 
            this.bgWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgWorker_DoWork);
            this.bgWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgWorker_RunWorkerCompleted);
            this.bgWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgWorker_ProgressChanged);
            // 
            // chkDis
            // 
            this.chkDis.AutoSize = true;
            this.chkDis.Location = new System.Drawing.Point(42, 103);
            this.chkDis.Name = "chkDis";
            this.chkDis.Size = new System.Drawing.Size(266, 22);
            this.chkDis.TabIndex = 6;
            this.chkDis.Text = "Create Discount/Deal From Sale";
            this.chkDis.UseVisualStyleBackColor = true;
            // 
            // fmMargDataImport
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(1016, 640);
            this.ControlBox = false;
            this.Controls.Add(this.pnbFooter);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel4);
            this.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "fmMargDataImport";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Marg Data Import";
            this.Load += new System.EventHandler(this.fmDbaseImport_Load);
            this.Shown += new System.EventHandler(this.fmDbaseImport_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fmDbaseImport_KeyDown);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.pnbFooter.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        
        private GstBilling.UcDisplay.ucWaitPanel pnlWait;
        private GstBilling.UserCustomControl.ucFormHeaderPanel ucHeader;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.TextBox txtDbfPath;
        private System.Windows.Forms.Button btnBrowseDbf;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox chkProductMaster;
        private System.Windows.Forms.CheckBox chkPartyMaster;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox chkPurchase;
        private System.Windows.Forms.CheckBox chkSale;
        private System.Windows.Forms.Panel pnbFooter;
        private System.Windows.Forms.Button btnImport;
        private System.ComponentModel.BackgroundWorker bgWorker;
        private System.Windows.Forms.CheckBox chkHsn;
        private System.Windows.Forms.CheckBox chkPendings;
        private System.Windows.Forms.CheckBox chkDis;
    }
}
