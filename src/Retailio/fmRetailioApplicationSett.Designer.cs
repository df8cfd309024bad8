namespace GstBilling.Retailio
{
    partial class fmRetailioApplicationSett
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
            this.label1 = new System.Windows.Forms.Label();
            this.txtToken = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtUrlProduct = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtUrlParty = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtUrlOrderNoSalesman = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtUrlOrderSalesman = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtUrlOrderStatus = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtUrlOutstanding = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.numProductFq = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.numPartyFq = new System.Windows.Forms.NumericUpDown();
            this.label10 = new System.Windows.Forms.Label();
            this.numOrderFq = new System.Windows.Forms.NumericUpDown();
            this.label11 = new System.Windows.Forms.Label();
            this.numOrderStatusFq = new System.Windows.Forms.NumericUpDown();
            this.label12 = new System.Windows.Forms.Label();
            this.numOutstandingFq = new System.Windows.Forms.NumericUpDown();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numProductFq)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPartyFq)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOrderFq)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOrderStatusFq)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOutstandingFq)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 48);
            this.label1.Name = "label1";
            this.label1.Text = "Token";
            // 
            // txtToken
            // 
            this.txtToken.Location = new System.Drawing.Point(230, 45);
            this.txtToken.Name = "txtToken";
            this.txtToken.Size = new System.Drawing.Size(480, 25);
            this.txtToken.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 80);
            this.label2.Name = "label2";
            this.label2.Text = "Product Url";
            // 
            // txtUrlProduct
            // 
            this.txtUrlProduct.Location = new System.Drawing.Point(230, 77);
            this.txtUrlProduct.Name = "txtUrlProduct";
            this.txtUrlProduct.Size = new System.Drawing.Size(480, 25);
            this.txtUrlProduct.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 112);
            this.label3.Name = "label3";
            this.label3.Text = "Party Url";
            // 
            // txtUrlParty
            // 
            this.txtUrlParty.Location = new System.Drawing.Point(230, 109);
            this.txtUrlParty.Name = "txtUrlParty";
            this.txtUrlParty.Size = new System.Drawing.Size(480, 25);
            this.txtUrlParty.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 144);
            this.label4.Name = "label4";
            this.label4.Text = "Order Url";
            // 
            // txtUrlOrderNoSalesman
            // 
            this.txtUrlOrderNoSalesman.Location = new System.Drawing.Point(230, 141);
            this.txtUrlOrderNoSalesman.Name = "txtUrlOrderNoSalesman";
            this.txtUrlOrderNoSalesman.Size = new System.Drawing.Size(480, 25);
            this.txtUrlOrderNoSalesman.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 176);
            this.label5.Name = "label5";
            this.label5.Text = "Order Url (Salesman)";
            // 
            // txtUrlOrderSalesman
            // 
            this.txtUrlOrderSalesman.Location = new System.Drawing.Point(230, 173);
            this.txtUrlOrderSalesman.Name = "txtUrlOrderSalesman";
            this.txtUrlOrderSalesman.Size = new System.Drawing.Size(480, 25);
            this.txtUrlOrderSalesman.TabIndex = 4;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 208);
            this.label6.Name = "label6";
            this.label6.Text = "Order Status Url";
            // 
            // txtUrlOrderStatus
            // 
            this.txtUrlOrderStatus.Location = new System.Drawing.Point(230, 205);
            this.txtUrlOrderStatus.Name = "txtUrlOrderStatus";
            this.txtUrlOrderStatus.Size = new System.Drawing.Size(480, 25);
            this.txtUrlOrderStatus.TabIndex = 5;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 240);
            this.label7.Name = "label7";
            this.label7.Text = "Outstanding Url";
            // 
            // txtUrlOutstanding
            // 
            this.txtUrlOutstanding.Location = new System.Drawing.Point(230, 237);
            this.txtUrlOutstanding.Name = "txtUrlOutstanding";
            this.txtUrlOutstanding.Size = new System.Drawing.Size(480, 25);
            this.txtUrlOutstanding.TabIndex = 6;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 272);
            this.label8.Name = "label8";
            this.label8.Text = "Product Frequency";
            // 
            // numProductFq
            // 
            this.numProductFq.Location = new System.Drawing.Point(230, 269);
            this.numProductFq.Name = "numProductFq";
            this.numProductFq.Size = new System.Drawing.Size(120, 25);
            this.numProductFq.TabIndex = 7;
            this.numProductFq.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(12, 304);
            this.label9.Name = "label9";
            this.label9.Text = "Party Frequency";
            // 
            // numPartyFq
            // 
            this.numPartyFq.Location = new System.Drawing.Point(230, 301);
            this.numPartyFq.Name = "numPartyFq";
            this.numPartyFq.Size = new System.Drawing.Size(120, 25);
            this.numPartyFq.TabIndex = 8;
            this.numPartyFq.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(12, 336);
            this.label10.Name = "label10";
            this.label10.Text = "Order Frequency";
            // 
            // numOrderFq
            // 
            this.numOrderFq.Location = new System.Drawing.Point(230, 333);
            this.numOrderFq.Name = "numOrderFq";
            this.numOrderFq.Size = new System.Drawing.Size(120, 25);
            this.numOrderFq.TabIndex = 9;
            this.numOrderFq.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(12, 368);
            this.label11.Name = "label11";
            this.label11.Text = "Order Status Frequency";
            // 
            // numOrderStatusFq
            // 
            this.numOrderStatusFq.Location = new System.Drawing.Point(230, 365);
            this.numOrderStatusFq.Name = "numOrderStatusFq";
            this.numOrderStatusFq.Size = new System.Drawing.Size(120, 25);
            this.numOrderStatusFq.TabIndex = 10;
            this.numOrderStatusFq.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(12, 400);
            this.label12.Name = "label12";
            this.label12.Text = "Outstanding Frequency";
            // 
            // numOutstandingFq
            // 
            this.numOutstandingFq.Location = new System.Drawing.Point(230, 397);
            this.numOutstandingFq.Name = "numOutstandingFq";
            this.numOutstandingFq.Size = new System.Drawing.Size(120, 25);
            this.numOutstandingFq.TabIndex = 11;
            this.numOutstandingFq.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(230, 437);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(90, 30);
            this.btnSave.TabIndex = 12;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(330, 437);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 30);
            this.btnClose.TabIndex = 13;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // fmRetailioApplicationSett
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(740, 479);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtToken);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtUrlProduct);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtUrlParty);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtUrlOrderNoSalesman);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtUrlOrderSalesman);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtUrlOrderStatus);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtUrlOutstanding);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.numProductFq);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.numPartyFq);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.numOrderFq);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.numOrderStatusFq);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.numOutstandingFq);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClose);
            this.Font = new System.Drawing.Font("Verdana", 10.5F);
            this.Name = "fmRetailioApplicationSett";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Retailio Application Setting";
            this.Load += new System.EventHandler(this.fmRetailioApplicationSett_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numProductFq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPartyFq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOrderFq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOrderStatusFq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOutstandingFq)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private UserCustomControl.ucFormHeaderPanel ucHeader;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtToken;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtUrlProduct;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtUrlParty;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtUrlOrderNoSalesman;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtUrlOrderSalesman;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtUrlOrderStatus;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtUrlOutstanding;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.NumericUpDown numProductFq;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.NumericUpDown numPartyFq;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.NumericUpDown numOrderFq;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.NumericUpDown numOrderStatusFq;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.NumericUpDown numOutstandingFq;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClose;
    }
}
