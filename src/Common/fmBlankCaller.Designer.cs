namespace GstBilling.Common
{
    partial class fmBlankCaller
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

        private void InitializeComponent()
        {
            this.btnCashRealisation_PartyWise = new System.Windows.Forms.Button();
            this.btnCashRealisation_Normal = new System.Windows.Forms.Button();
            this.pnlCashRealisation = new System.Windows.Forms.Panel();
            this.btnCashRealisationBillWise = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlChequeRealisatin = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.btnChequeRealisation_Normal = new System.Windows.Forms.Button();
            this.btnChequeRealisation_PartyWise = new System.Windows.Forms.Button();
            this.pnlPurchase = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.btnPurchaseLocal = new System.Windows.Forms.Button();
            this.btnPurchaseIgst = new System.Windows.Forms.Button();
            this.pnlSale = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.btnSaleLocal = new System.Windows.Forms.Button();
            this.btnSaleIgst = new System.Windows.Forms.Button();
            this.pnlCashRealisation.SuspendLayout();
            this.pnlChequeRealisatin.SuspendLayout();
            this.pnlPurchase.SuspendLayout();
            this.pnlSale.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCashRealisation_PartyWise
            // 
            this.btnCashRealisation_PartyWise.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnCashRealisation_PartyWise.BackColor = System.Drawing.Color.Gold;
            this.btnCashRealisation_PartyWise.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCashRealisation_PartyWise.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.btnCashRealisation_PartyWise.ForeColor = System.Drawing.Color.Black;
            this.btnCashRealisation_PartyWise.Location = new System.Drawing.Point(158, 38);
            this.btnCashRealisation_PartyWise.Name = "btnCashRealisation_PartyWise";
            this.btnCashRealisation_PartyWise.Size = new System.Drawing.Size(120, 35);
            this.btnCashRealisation_PartyWise.TabIndex = 31;
            this.btnCashRealisation_PartyWise.Text = "Party Wise";
            this.btnCashRealisation_PartyWise.UseVisualStyleBackColor = false;
            this.btnCashRealisation_PartyWise.Click += new System.EventHandler(this.btnCashRealisation_PartyWise_Click);
            // 
            // btnCashRealisation_Normal
            // 
            this.btnCashRealisation_Normal.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnCashRealisation_Normal.BackColor = System.Drawing.Color.Gold;
            this.btnCashRealisation_Normal.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCashRealisation_Normal.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.btnCashRealisation_Normal.ForeColor = System.Drawing.Color.Black;
            this.btnCashRealisation_Normal.Location = new System.Drawing.Point(17, 38);
            this.btnCashRealisation_Normal.Name = "btnCashRealisation_Normal";
            this.btnCashRealisation_Normal.Size = new System.Drawing.Size(120, 35);
            this.btnCashRealisation_Normal.TabIndex = 30;
            this.btnCashRealisation_Normal.Text = "Normal";
            this.btnCashRealisation_Normal.UseVisualStyleBackColor = false;
            this.btnCashRealisation_Normal.Click += new System.EventHandler(this.btnCashRealisation_Normal_Click);
            // 
            // pnlCashRealisation
            // 
            this.pnlCashRealisation.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.pnlCashRealisation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlCashRealisation.Controls.Add(this.label1);
            this.pnlCashRealisation.Controls.Add(this.btnCashRealisationBillWise);
            this.pnlCashRealisation.Controls.Add(this.btnCashRealisation_Normal);
            this.pnlCashRealisation.Controls.Add(this.btnCashRealisation_PartyWise);
            this.pnlCashRealisation.Location = new System.Drawing.Point(289, 12);
            this.pnlCashRealisation.Name = "pnlCashRealisation";
            this.pnlCashRealisation.Size = new System.Drawing.Size(439, 86);
            this.pnlCashRealisation.TabIndex = 32;
            // 
            // btnCashRealisationBillWise
            // 
            this.btnCashRealisationBillWise.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnCashRealisationBillWise.BackColor = System.Drawing.Color.Gold;
            this.btnCashRealisationBillWise.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCashRealisationBillWise.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.btnCashRealisationBillWise.ForeColor = System.Drawing.Color.Black;
            this.btnCashRealisationBillWise.Location = new System.Drawing.Point(299, 38);
            this.btnCashRealisationBillWise.Name = "btnCashRealisationBillWise";
            this.btnCashRealisationBillWise.Size = new System.Drawing.Size(120, 35);
            this.btnCashRealisationBillWise.TabIndex = 32;
            this.btnCashRealisationBillWise.Text = "Bill Wise";
            this.btnCashRealisationBillWise.UseVisualStyleBackColor = false;
            this.btnCashRealisationBillWise.Click += new System.EventHandler(this.btnCashRealisationBillWise_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.label1.Location = new System.Drawing.Point(64, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(308, 18);
            this.label1.TabIndex = 33;
            this.label1.Text = "Cash Realisation (Chose Any One)";
            // 
            // pnlChequeRealisatin
            // 
            this.pnlChequeRealisatin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.pnlChequeRealisatin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlChequeRealisatin.Controls.Add(this.label2);
            this.pnlChequeRealisatin.Controls.Add(this.btnChequeRealisation_Normal);
            this.pnlChequeRealisatin.Controls.Add(this.btnChequeRealisation_PartyWise);
            this.pnlChequeRealisatin.Location = new System.Drawing.Point(289, 104);
            this.pnlChequeRealisatin.Name = "pnlChequeRealisatin";
            this.pnlChequeRealisatin.Size = new System.Drawing.Size(439, 86);
            this.pnlChequeRealisatin.TabIndex = 33;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.label2.Location = new System.Drawing.Point(52, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(332, 18);
            this.label2.TabIndex = 33;
            this.label2.Text = "Cheque Realisation (Chose Any One)";
            // 
            // btnChequeRealisation_Normal
            // 
            this.btnChequeRealisation_Normal.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnChequeRealisation_Normal.BackColor = System.Drawing.Color.Gold;
            this.btnChequeRealisation_Normal.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnChequeRealisation_Normal.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.btnChequeRealisation_Normal.ForeColor = System.Drawing.Color.Black;
            this.btnChequeRealisation_Normal.Location = new System.Drawing.Point(80, 38);
            this.btnChequeRealisation_Normal.Name = "btnChequeRealisation_Normal";
            this.btnChequeRealisation_Normal.Size = new System.Drawing.Size(120, 35);
            this.btnChequeRealisation_Normal.TabIndex = 30;
            this.btnChequeRealisation_Normal.Text = "Normal";
            this.btnChequeRealisation_Normal.UseVisualStyleBackColor = false;
            this.btnChequeRealisation_Normal.Click += new System.EventHandler(this.btnChequeRealisation_Normal_Click);
            // 
            // btnChequeRealisation_PartyWise
            // 
            this.btnChequeRealisation_PartyWise.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnChequeRealisation_PartyWise.BackColor = System.Drawing.Color.Gold;
            this.btnChequeRealisation_PartyWise.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnChequeRealisation_PartyWise.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.btnChequeRealisation_PartyWise.ForeColor = System.Drawing.Color.Black;
            this.btnChequeRealisation_PartyWise.Location = new System.Drawing.Point(237, 38);
            this.btnChequeRealisation_PartyWise.Name = "btnChequeRealisation_PartyWise";
            this.btnChequeRealisation_PartyWise.Size = new System.Drawing.Size(120, 35);
            this.btnChequeRealisation_PartyWise.TabIndex = 31;
            this.btnChequeRealisation_PartyWise.Text = "Party Wise";
            this.btnChequeRealisation_PartyWise.UseVisualStyleBackColor = false;
            this.btnChequeRealisation_PartyWise.Click += new System.EventHandler(this.btnChequeRealisation_PartyWise_Click);
            // 
            // pnlPurchase
            // 
            this.pnlPurchase.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.pnlPurchase.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlPurchase.Controls.Add(this.label3);
            this.pnlPurchase.Controls.Add(this.btnPurchaseLocal);
            this.pnlPurchase.Controls.Add(this.btnPurchaseIgst);
            this.pnlPurchase.Location = new System.Drawing.Point(289, 196);
            this.pnlPurchase.Name = "pnlPurchase";
            this.pnlPurchase.Size = new System.Drawing.Size(439, 86);
            this.pnlPurchase.TabIndex = 34;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.label3.Location = new System.Drawing.Point(95, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(246, 18);
            this.label3.TabIndex = 33;
            this.label3.Text = "Purchase (Chose Any One)";
            // 
            // btnPurchaseLocal
            // 
            this.btnPurchaseLocal.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnPurchaseLocal.BackColor = System.Drawing.Color.Gold;
            this.btnPurchaseLocal.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnPurchaseLocal.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.btnPurchaseLocal.ForeColor = System.Drawing.Color.Black;
            this.btnPurchaseLocal.Location = new System.Drawing.Point(26, 38);
            this.btnPurchaseLocal.Name = "btnPurchaseLocal";
            this.btnPurchaseLocal.Size = new System.Drawing.Size(180, 35);
            this.btnPurchaseLocal.TabIndex = 30;
            this.btnPurchaseLocal.Text = "Intra-State (Local)";
            this.btnPurchaseLocal.UseVisualStyleBackColor = false;
            this.btnPurchaseLocal.Click += new System.EventHandler(this.btnPurchaseLocal_Click);
            // 
            // btnPurchaseIgst
            // 
            this.btnPurchaseIgst.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnPurchaseIgst.BackColor = System.Drawing.Color.Gold;
            this.btnPurchaseIgst.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnPurchaseIgst.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.btnPurchaseIgst.ForeColor = System.Drawing.Color.Black;
            this.btnPurchaseIgst.Location = new System.Drawing.Point(231, 38);
            this.btnPurchaseIgst.Name = "btnPurchaseIgst";
            this.btnPurchaseIgst.Size = new System.Drawing.Size(180, 35);
            this.btnPurchaseIgst.TabIndex = 31;
            this.btnPurchaseIgst.Text = "Inter-State (IGST)";
            this.btnPurchaseIgst.UseVisualStyleBackColor = false;
            this.btnPurchaseIgst.Click += new System.EventHandler(this.btnPurchaseIgst_Click);
            // 
            // pnlSale
            // 
            this.pnlSale.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.pnlSale.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlSale.Controls.Add(this.label4);
            this.pnlSale.Controls.Add(this.btnSaleLocal);
            this.pnlSale.Controls.Add(this.btnSaleIgst);
            this.pnlSale.Location = new System.Drawing.Point(289, 288);
            this.pnlSale.Name = "pnlSale";
            this.pnlSale.Size = new System.Drawing.Size(439, 86);
            this.pnlSale.TabIndex = 35;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.label4.Location = new System.Drawing.Point(118, 9);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(201, 18);
            this.label4.TabIndex = 33;
            this.label4.Text = "Sale (Chose Any One)";
            // 
            // btnSaleLocal
            // 
            this.btnSaleLocal.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnSaleLocal.BackColor = System.Drawing.Color.Gold;
            this.btnSaleLocal.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSaleLocal.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.btnSaleLocal.ForeColor = System.Drawing.Color.Black;
            this.btnSaleLocal.Location = new System.Drawing.Point(26, 38);
            this.btnSaleLocal.Name = "btnSaleLocal";
            this.btnSaleLocal.Size = new System.Drawing.Size(180, 35);
            this.btnSaleLocal.TabIndex = 30;
            this.btnSaleLocal.Text = "Intra-State (Local)";
            this.btnSaleLocal.UseVisualStyleBackColor = false;
            this.btnSaleLocal.Click += new System.EventHandler(this.btnSaleLocal_Click);
            // 
            // btnSaleIgst
            // 
            this.btnSaleIgst.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnSaleIgst.BackColor = System.Drawing.Color.Gold;
            this.btnSaleIgst.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSaleIgst.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.btnSaleIgst.ForeColor = System.Drawing.Color.Black;
            this.btnSaleIgst.Location = new System.Drawing.Point(231, 38);
            this.btnSaleIgst.Name = "btnSaleIgst";
            this.btnSaleIgst.Size = new System.Drawing.Size(180, 35);
            this.btnSaleIgst.TabIndex = 31;
            this.btnSaleIgst.Text = "Inter-State (IGST)";
            this.btnSaleIgst.UseVisualStyleBackColor = false;
            this.btnSaleIgst.Click += new System.EventHandler(this.btnSaleIgst_Click);
            // 
            // fmBlankCaller
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(1016, 640);
            this.ControlBox = false;
            this.Controls.Add(this.pnlSale);
            this.Controls.Add(this.pnlPurchase);
            this.Controls.Add(this.pnlChequeRealisatin);
            this.Controls.Add(this.pnlCashRealisation);
            this.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "fmBlankCaller";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Deactivate += new System.EventHandler(this.fmBlankCaller_Deactivate);
            this.Load += new System.EventHandler(this.fmBlankCaller_Load);
            this.Shown += new System.EventHandler(this.fmBlankCaller_Shown);
            this.VisibleChanged += new System.EventHandler(this.fmBlankCaller_VisibleChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fmBlankCaller_KeyDown);
            this.pnlCashRealisation.ResumeLayout(false);
            this.pnlCashRealisation.PerformLayout();
            this.pnlChequeRealisatin.ResumeLayout(false);
            this.pnlChequeRealisatin.PerformLayout();
            this.pnlPurchase.ResumeLayout(false);
            this.pnlPurchase.PerformLayout();
            this.pnlSale.ResumeLayout(false);
            this.pnlSale.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btnCashRealisation_PartyWise;
        private System.Windows.Forms.Button btnCashRealisation_Normal;
        private System.Windows.Forms.Panel pnlCashRealisation;
        private System.Windows.Forms.Button btnCashRealisationBillWise;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel pnlChequeRealisatin;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnChequeRealisation_Normal;
        private System.Windows.Forms.Button btnChequeRealisation_PartyWise;
        private System.Windows.Forms.Panel pnlPurchase;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnPurchaseLocal;
        private System.Windows.Forms.Button btnPurchaseIgst;
        private System.Windows.Forms.Panel pnlSale;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnSaleLocal;
        private System.Windows.Forms.Button btnSaleIgst;
    }
}
