namespace GstBilling.DatabaseTools
{
    partial class fmTransferOneBillItemToOtherBill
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dtEndDtFrom = new GstBilling.CustomControl.customDtTmPick();
            this.label4 = new System.Windows.Forms.Label();
            this.dtStdtFrom = new GstBilling.CustomControl.customDtTmPick();
            this.label5 = new System.Windows.Forms.Label();
            this.btnShowFrom = new System.Windows.Forms.Button();
            this.gridFrom = new System.Windows.Forms.DataGridView();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnTransfer = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.dtEndDtTo = new GstBilling.CustomControl.customDtTmPick();
            this.label1 = new System.Windows.Forms.Label();
            this.dtStDtTo = new GstBilling.CustomControl.customDtTmPick();
            this.label2 = new System.Windows.Forms.Label();
            this.btnShowTo = new System.Windows.Forms.Button();
            this.gridTo = new System.Windows.Forms.DataGridView();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridFrom)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridTo)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dtEndDtFrom);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.dtStdtFrom);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.btnShowFrom);
            this.groupBox1.Controls.Add(this.gridFrom);
            this.groupBox1.Location = new System.Drawing.Point(3, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1011, 293);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "From Bill";
            this.groupBox1.Enter += new System.EventHandler(this.groupBox1_Enter);
            // 
            // dtEndDtFrom
            // 
            this.dtEndDtFrom.CustomFormat = "dd/MM/yyyy";
            this.dtEndDtFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtEndDtFrom.IsMaxMin = true;
            this.dtEndDtFrom.Location = new System.Drawing.Point(550, 15);
            this.dtEndDtFrom.MaxDate = new System.DateTime(2050, 1, 1, 0, 0, 0, 0);
            this.dtEndDtFrom.MinDate = new System.DateTime(2020, 1, 1, 0, 0, 0, 0);
            this.dtEndDtFrom.Name = "dtEndDtFrom";
            this.dtEndDtFrom.Size = new System.Drawing.Size(115, 26);
            this.dtEndDtFrom.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(467, 19);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(79, 18);
            this.label4.TabIndex = 36;
            this.label4.Text = "To Date :";
            // 
            // dtStdtFrom
            // 
            this.dtStdtFrom.CustomFormat = "dd/MM/yyyy";
            this.dtStdtFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtStdtFrom.IsMaxMin = true;
            this.dtStdtFrom.Location = new System.Drawing.Point(328, 15);
            this.dtStdtFrom.MaxDate = new System.DateTime(2050, 1, 1, 0, 0, 0, 0);
            this.dtStdtFrom.MinDate = new System.DateTime(2020, 1, 1, 0, 0, 0, 0);
            this.dtStdtFrom.Name = "dtStdtFrom";
            this.dtStdtFrom.Size = new System.Drawing.Size(115, 26);
            this.dtStdtFrom.TabIndex = 0;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(225, 19);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(100, 18);
            this.label5.TabIndex = 35;
            this.label5.Text = "From Date :";
            // 
            // btnShowFrom
            // 
            this.btnShowFrom.BackColor = System.Drawing.Color.DarkSlateBlue;
            this.btnShowFrom.ForeColor = System.Drawing.Color.White;
            this.btnShowFrom.Location = new System.Drawing.Point(689, 12);
            this.btnShowFrom.Name = "btnShowFrom";
            this.btnShowFrom.Size = new System.Drawing.Size(87, 31);
            this.btnShowFrom.TabIndex = 2;
            this.btnShowFrom.Text = "Show";
            this.btnShowFrom.UseVisualStyleBackColor = false;
            this.btnShowFrom.Click += new System.EventHandler(this.btnShowFrom_Click);
            // 
            // gridFrom
            // 
            this.gridFrom.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridFrom.Location = new System.Drawing.Point(6, 45);
            this.gridFrom.Name = "gridFrom";
            this.gridFrom.Size = new System.Drawing.Size(999, 242);
            this.gridFrom.TabIndex = 3;
            this.gridFrom.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridFrom_CellValueChanged);
            this.gridFrom.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridFrom_CellContentClick);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Location = new System.Drawing.Point(473, 606);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(87, 33);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnTransfer
            // 
            this.btnTransfer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnTransfer.ForeColor = System.Drawing.Color.White;
            this.btnTransfer.Location = new System.Drawing.Point(371, 606);
            this.btnTransfer.Name = "btnTransfer";
            this.btnTransfer.Size = new System.Drawing.Size(87, 33);
            this.btnTransfer.TabIndex = 2;
            this.btnTransfer.Text = "Transfer";
            this.btnTransfer.UseVisualStyleBackColor = false;
            this.btnTransfer.Click += new System.EventHandler(this.btnTransfer_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.dtEndDtTo);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.dtStDtTo);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.btnShowTo);
            this.groupBox2.Controls.Add(this.gridTo);
            this.groupBox2.Location = new System.Drawing.Point(3, 294);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(1011, 309);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "To Bill";
            // 
            // dtEndDtTo
            // 
            this.dtEndDtTo.CustomFormat = "dd/MM/yyyy";
            this.dtEndDtTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtEndDtTo.IsMaxMin = true;
            this.dtEndDtTo.Location = new System.Drawing.Point(550, 15);
            this.dtEndDtTo.MaxDate = new System.DateTime(2050, 1, 1, 0, 0, 0, 0);
            this.dtEndDtTo.MinDate = new System.DateTime(2020, 1, 1, 0, 0, 0, 0);
            this.dtEndDtTo.Name = "dtEndDtTo";
            this.dtEndDtTo.Size = new System.Drawing.Size(115, 26);
            this.dtEndDtTo.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(467, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 18);
            this.label1.TabIndex = 36;
            this.label1.Text = "To Date :";
            // 
            // dtStDtTo
            // 
            this.dtStDtTo.CustomFormat = "dd/MM/yyyy";
            this.dtStDtTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtStDtTo.IsMaxMin = true;
            this.dtStDtTo.Location = new System.Drawing.Point(328, 15);
            this.dtStDtTo.MaxDate = new System.DateTime(2050, 1, 1, 0, 0, 0, 0);
            this.dtStDtTo.MinDate = new System.DateTime(2020, 1, 1, 0, 0, 0, 0);
            this.dtStDtTo.Name = "dtStDtTo";
            this.dtStDtTo.Size = new System.Drawing.Size(115, 26);
            this.dtStDtTo.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(225, 19);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 18);
            this.label2.TabIndex = 35;
            this.label2.Text = "From Date :";
            // 
            // btnShowTo
            // 
            this.btnShowTo.BackColor = System.Drawing.Color.DarkSlateBlue;
            this.btnShowTo.ForeColor = System.Drawing.Color.White;
            this.btnShowTo.Location = new System.Drawing.Point(689, 12);
            this.btnShowTo.Name = "btnShowTo";
            this.btnShowTo.Size = new System.Drawing.Size(87, 31);
            this.btnShowTo.TabIndex = 2;
            this.btnShowTo.Text = "Show";
            this.btnShowTo.UseVisualStyleBackColor = false;
            this.btnShowTo.Click += new System.EventHandler(this.btnShowTo_Click);
            // 
            // gridTo
            // 
            this.gridTo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridTo.Location = new System.Drawing.Point(6, 47);
            this.gridTo.Name = "gridTo";
            this.gridTo.Size = new System.Drawing.Size(999, 251);
            this.gridTo.TabIndex = 3;
            this.gridTo.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridTo_CellValueChanged);
            this.gridTo.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridTo_CellContentClick);
            // 
            // fmTransferOneBillItemToOtherBill
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(1016, 640);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btnTransfer);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "fmTransferOneBillItemToOtherBill";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "fmTransferOneBillItemToOtherBill";
            this.Load += new System.EventHandler(this.fmTransferOneBillItemToOtherBill_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridFrom)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridTo)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnTransfer;
        private GstBilling.CustomControl.customDtTmPick dtEndDtFrom;
        private System.Windows.Forms.Label label4;
        private GstBilling.CustomControl.customDtTmPick dtStdtFrom;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.DataGridView gridFrom;
        private System.Windows.Forms.Button btnShowFrom;
        private System.Windows.Forms.GroupBox groupBox2;
        private GstBilling.CustomControl.customDtTmPick dtEndDtTo;
        private System.Windows.Forms.Label label1;
        private GstBilling.CustomControl.customDtTmPick dtStDtTo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnShowTo;
        private System.Windows.Forms.DataGridView gridTo;
        
    }
        }
