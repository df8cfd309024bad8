namespace GstBilling.UserCustomControl
{
    partial class ucPurchaseInwardInterState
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblCapExemputedPurchase = new System.Windows.Forms.Label();
            this.txtExemputedPurchase = new GstBilling.CustomControl.DecimalTxtBox();
            this.lblCapQantity = new System.Windows.Forms.Label();
            this.txtQantity = new GstBilling.CustomControl.DecimalTxtBox();
            this.lblCapTaxVal5 = new System.Windows.Forms.Label();
            this.txtTaxVal5 = new GstBilling.CustomControl.DecimalTxtBox();
            this.lblCapIgst5 = new System.Windows.Forms.Label();
            this.txtIgst5 = new GstBilling.CustomControl.DecimalTxtBox();
            this.lblCapTaxVal12 = new System.Windows.Forms.Label();
            this.txtTaxVal12 = new GstBilling.CustomControl.DecimalTxtBox();
            this.lblCapIgst12 = new System.Windows.Forms.Label();
            this.txtIgst12 = new GstBilling.CustomControl.DecimalTxtBox();
            this.lblCapTaxVal18 = new System.Windows.Forms.Label();
            this.txtTaxVal18 = new GstBilling.CustomControl.DecimalTxtBox();
            this.lblCapIgst18 = new System.Windows.Forms.Label();
            this.txtIgst18 = new GstBilling.CustomControl.DecimalTxtBox();
            this.lblCapTaxVal28 = new System.Windows.Forms.Label();
            this.txtTaxVal28 = new GstBilling.CustomControl.DecimalTxtBox();
            this.lblCapIgst28 = new System.Windows.Forms.Label();
            this.txtIgst28 = new GstBilling.CustomControl.DecimalTxtBox();
            this.lblCapAdjest = new System.Windows.Forms.Label();
            this.txtAdjest = new GstBilling.CustomControl.DecimalTxtBox();
            this.lblCapGrandTotal = new System.Windows.Forms.Label();
            this.txtGrandTotal = new GstBilling.CustomControl.DecimalTxtBox();
            this.lblCapHSN = new System.Windows.Forms.Label();
            this.txtHSN = new System.Windows.Forms.TextBox();
            this.lblCapRemark = new System.Windows.Forms.Label();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lblCapExemputedPurchase
            // 
            this.lblCapExemputedPurchase.Location = new System.Drawing.Point(5, 7);
            this.lblCapExemputedPurchase.Name = "lblCapExemputedPurchase";
            this.lblCapExemputedPurchase.Size = new System.Drawing.Size(110, 20);
            this.lblCapExemputedPurchase.TabIndex = 0;
            this.lblCapExemputedPurchase.Text = "Exempted";
            this.lblCapExemputedPurchase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCapExemputedPurchase.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // txtExemputedPurchase
            // 
            this.txtExemputedPurchase.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtExemputedPurchase.Location = new System.Drawing.Point(115, 5);
            this.txtExemputedPurchase.Name = "txtExemputedPurchase";
            this.txtExemputedPurchase.Size = new System.Drawing.Size(110, 22);
            this.txtExemputedPurchase.TabIndex = 1;
            this.txtExemputedPurchase.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtExemputedPurchase.Validated += new System.EventHandler(this.amount_Validated);
            // 
            // lblCapQantity
            // 
            this.lblCapQantity.Location = new System.Drawing.Point(240, 7);
            this.lblCapQantity.Name = "lblCapQantity";
            this.lblCapQantity.Size = new System.Drawing.Size(110, 20);
            this.lblCapQantity.TabIndex = 2;
            this.lblCapQantity.Text = "Total Qty";
            this.lblCapQantity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCapQantity.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // txtQantity
            // 
            this.txtQantity.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtQantity.Location = new System.Drawing.Point(350, 5);
            this.txtQantity.Name = "txtQantity";
            this.txtQantity.Size = new System.Drawing.Size(110, 22);
            this.txtQantity.TabIndex = 3;
            this.txtQantity.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtQantity.Validated += new System.EventHandler(this.amount_Validated);
            // 
            // lblCapTaxVal5
            // 
            this.lblCapTaxVal5.Location = new System.Drawing.Point(5, 33);
            this.lblCapTaxVal5.Name = "lblCapTaxVal5";
            this.lblCapTaxVal5.Size = new System.Drawing.Size(110, 20);
            this.lblCapTaxVal5.TabIndex = 4;
            this.lblCapTaxVal5.Text = "Taxable @ 5%";
            this.lblCapTaxVal5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCapTaxVal5.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // txtTaxVal5
            // 
            this.txtTaxVal5.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTaxVal5.Location = new System.Drawing.Point(115, 31);
            this.txtTaxVal5.Name = "txtTaxVal5";
            this.txtTaxVal5.Size = new System.Drawing.Size(110, 22);
            this.txtTaxVal5.TabIndex = 5;
            this.txtTaxVal5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTaxVal5.Validated += new System.EventHandler(this.amount_Validated);
            // 
            // lblCapIgst5
            // 
            this.lblCapIgst5.Location = new System.Drawing.Point(240, 33);
            this.lblCapIgst5.Name = "lblCapIgst5";
            this.lblCapIgst5.Size = new System.Drawing.Size(110, 20);
            this.lblCapIgst5.TabIndex = 6;
            this.lblCapIgst5.Text = "IGST";
            this.lblCapIgst5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCapIgst5.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // txtIgst5
            // 
            this.txtIgst5.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtIgst5.Location = new System.Drawing.Point(350, 31);
            this.txtIgst5.Name = "txtIgst5";
            this.txtIgst5.Size = new System.Drawing.Size(110, 22);
            this.txtIgst5.TabIndex = 7;
            this.txtIgst5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtIgst5.Validated += new System.EventHandler(this.amount_Validated);
            // 
            // lblCapTaxVal12
            // 
            this.lblCapTaxVal12.Location = new System.Drawing.Point(5, 59);
            this.lblCapTaxVal12.Name = "lblCapTaxVal12";
            this.lblCapTaxVal12.Size = new System.Drawing.Size(110, 20);
            this.lblCapTaxVal12.TabIndex = 8;
            this.lblCapTaxVal12.Text = "Taxable @ 12%";
            this.lblCapTaxVal12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCapTaxVal12.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // txtTaxVal12
            // 
            this.txtTaxVal12.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTaxVal12.Location = new System.Drawing.Point(115, 57);
            this.txtTaxVal12.Name = "txtTaxVal12";
            this.txtTaxVal12.Size = new System.Drawing.Size(110, 22);
            this.txtTaxVal12.TabIndex = 9;
            this.txtTaxVal12.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTaxVal12.Validated += new System.EventHandler(this.amount_Validated);
            // 
            // lblCapIgst12
            // 
            this.lblCapIgst12.Location = new System.Drawing.Point(240, 59);
            this.lblCapIgst12.Name = "lblCapIgst12";
            this.lblCapIgst12.Size = new System.Drawing.Size(110, 20);
            this.lblCapIgst12.TabIndex = 10;
            this.lblCapIgst12.Text = "IGST";
            this.lblCapIgst12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCapIgst12.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // txtIgst12
            // 
            this.txtIgst12.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtIgst12.Location = new System.Drawing.Point(350, 57);
            this.txtIgst12.Name = "txtIgst12";
            this.txtIgst12.Size = new System.Drawing.Size(110, 22);
            this.txtIgst12.TabIndex = 11;
            this.txtIgst12.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtIgst12.Validated += new System.EventHandler(this.amount_Validated);
            // 
            // lblCapTaxVal18
            // 
            this.lblCapTaxVal18.Location = new System.Drawing.Point(5, 85);
            this.lblCapTaxVal18.Name = "lblCapTaxVal18";
            this.lblCapTaxVal18.Size = new System.Drawing.Size(110, 20);
            this.lblCapTaxVal18.TabIndex = 12;
            this.lblCapTaxVal18.Text = "Taxable @ 18%";
            this.lblCapTaxVal18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCapTaxVal18.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // txtTaxVal18
            // 
            this.txtTaxVal18.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTaxVal18.Location = new System.Drawing.Point(115, 83);
            this.txtTaxVal18.Name = "txtTaxVal18";
            this.txtTaxVal18.Size = new System.Drawing.Size(110, 22);
            this.txtTaxVal18.TabIndex = 13;
            this.txtTaxVal18.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTaxVal18.Validated += new System.EventHandler(this.amount_Validated);
            // 
            // lblCapIgst18
            // 
            this.lblCapIgst18.Location = new System.Drawing.Point(240, 85);
            this.lblCapIgst18.Name = "lblCapIgst18";
            this.lblCapIgst18.Size = new System.Drawing.Size(110, 20);
            this.lblCapIgst18.TabIndex = 14;
            this.lblCapIgst18.Text = "IGST";
            this.lblCapIgst18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCapIgst18.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // txtIgst18
            // 
            this.txtIgst18.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtIgst18.Location = new System.Drawing.Point(350, 83);
            this.txtIgst18.Name = "txtIgst18";
            this.txtIgst18.Size = new System.Drawing.Size(110, 22);
            this.txtIgst18.TabIndex = 15;
            this.txtIgst18.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtIgst18.Validated += new System.EventHandler(this.amount_Validated);
            // 
            // lblCapTaxVal28
            // 
            this.lblCapTaxVal28.Location = new System.Drawing.Point(5, 111);
            this.lblCapTaxVal28.Name = "lblCapTaxVal28";
            this.lblCapTaxVal28.Size = new System.Drawing.Size(110, 20);
            this.lblCapTaxVal28.TabIndex = 16;
            this.lblCapTaxVal28.Text = "Taxable @ 28%";
            this.lblCapTaxVal28.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCapTaxVal28.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // txtTaxVal28
            // 
            this.txtTaxVal28.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTaxVal28.Location = new System.Drawing.Point(115, 109);
            this.txtTaxVal28.Name = "txtTaxVal28";
            this.txtTaxVal28.Size = new System.Drawing.Size(110, 22);
            this.txtTaxVal28.TabIndex = 17;
            this.txtTaxVal28.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTaxVal28.Validated += new System.EventHandler(this.amount_Validated);
            // 
            // lblCapIgst28
            // 
            this.lblCapIgst28.Location = new System.Drawing.Point(240, 111);
            this.lblCapIgst28.Name = "lblCapIgst28";
            this.lblCapIgst28.Size = new System.Drawing.Size(110, 20);
            this.lblCapIgst28.TabIndex = 18;
            this.lblCapIgst28.Text = "IGST";
            this.lblCapIgst28.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCapIgst28.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // txtIgst28
            // 
            this.txtIgst28.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtIgst28.Location = new System.Drawing.Point(350, 109);
            this.txtIgst28.Name = "txtIgst28";
            this.txtIgst28.Size = new System.Drawing.Size(110, 22);
            this.txtIgst28.TabIndex = 19;
            this.txtIgst28.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtIgst28.Validated += new System.EventHandler(this.amount_Validated);
            // 
            // lblCapAdjest
            // 
            this.lblCapAdjest.Location = new System.Drawing.Point(5, 137);
            this.lblCapAdjest.Name = "lblCapAdjest";
            this.lblCapAdjest.Size = new System.Drawing.Size(110, 20);
            this.lblCapAdjest.TabIndex = 20;
            this.lblCapAdjest.Text = "Adjust (+/-)";
            this.lblCapAdjest.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCapAdjest.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // txtAdjest
            // 
            this.txtAdjest.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAdjest.IsNegativeOrPositive = true;
            this.txtAdjest.Location = new System.Drawing.Point(115, 135);
            this.txtAdjest.Name = "txtAdjest";
            this.txtAdjest.Size = new System.Drawing.Size(110, 22);
            this.txtAdjest.TabIndex = 21;
            this.txtAdjest.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAdjest.Validated += new System.EventHandler(this.amount_Validated);
            // 
            // lblCapGrandTotal
            // 
            this.lblCapGrandTotal.Location = new System.Drawing.Point(240, 137);
            this.lblCapGrandTotal.Name = "lblCapGrandTotal";
            this.lblCapGrandTotal.Size = new System.Drawing.Size(110, 20);
            this.lblCapGrandTotal.TabIndex = 22;
            this.lblCapGrandTotal.Text = "Grand Total";
            this.lblCapGrandTotal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCapGrandTotal.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // txtGrandTotal
            // 
            this.txtGrandTotal.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGrandTotal.Location = new System.Drawing.Point(350, 135);
            this.txtGrandTotal.Name = "txtGrandTotal";
            this.txtGrandTotal.Size = new System.Drawing.Size(110, 22);
            this.txtGrandTotal.TabIndex = 23;
            this.txtGrandTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblCapHSN
            // 
            this.lblCapHSN.Location = new System.Drawing.Point(5, 163);
            this.lblCapHSN.Name = "lblCapHSN";
            this.lblCapHSN.Size = new System.Drawing.Size(110, 20);
            this.lblCapHSN.TabIndex = 24;
            this.lblCapHSN.Text = "HSN";
            this.lblCapHSN.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCapHSN.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // txtHSN
            // 
            this.txtHSN.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtHSN.Location = new System.Drawing.Point(115, 161);
            this.txtHSN.Name = "txtHSN";
            this.txtHSN.Size = new System.Drawing.Size(110, 22);
            this.txtHSN.TabIndex = 25;
            // 
            // lblCapRemark
            // 
            this.lblCapRemark.Location = new System.Drawing.Point(240, 163);
            this.lblCapRemark.Name = "lblCapRemark";
            this.lblCapRemark.Size = new System.Drawing.Size(110, 20);
            this.lblCapRemark.TabIndex = 26;
            this.lblCapRemark.Text = "Remark";
            this.lblCapRemark.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCapRemark.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // txtRemark
            // 
            this.txtRemark.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRemark.Location = new System.Drawing.Point(350, 161);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(110, 22);
            this.txtRemark.TabIndex = 27;
            // 
            // ucPurchaseInwardInterState
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.txtRemark);
            this.Controls.Add(this.lblCapRemark);
            this.Controls.Add(this.txtHSN);
            this.Controls.Add(this.lblCapHSN);
            this.Controls.Add(this.txtGrandTotal);
            this.Controls.Add(this.lblCapGrandTotal);
            this.Controls.Add(this.txtAdjest);
            this.Controls.Add(this.lblCapAdjest);
            this.Controls.Add(this.txtIgst28);
            this.Controls.Add(this.lblCapIgst28);
            this.Controls.Add(this.txtTaxVal28);
            this.Controls.Add(this.lblCapTaxVal28);
            this.Controls.Add(this.txtIgst18);
            this.Controls.Add(this.lblCapIgst18);
            this.Controls.Add(this.txtTaxVal18);
            this.Controls.Add(this.lblCapTaxVal18);
            this.Controls.Add(this.txtIgst12);
            this.Controls.Add(this.lblCapIgst12);
            this.Controls.Add(this.txtTaxVal12);
            this.Controls.Add(this.lblCapTaxVal12);
            this.Controls.Add(this.txtIgst5);
            this.Controls.Add(this.lblCapIgst5);
            this.Controls.Add(this.txtTaxVal5);
            this.Controls.Add(this.lblCapTaxVal5);
            this.Controls.Add(this.txtQantity);
            this.Controls.Add(this.lblCapQantity);
            this.Controls.Add(this.txtExemputedPurchase);
            this.Controls.Add(this.lblCapExemputedPurchase);
            this.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.Name = "ucPurchaseInwardInterState";
            this.Size = new System.Drawing.Size(480, 192);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblCapExemputedPurchase;
        private GstBilling.CustomControl.DecimalTxtBox txtExemputedPurchase;
        private System.Windows.Forms.Label lblCapQantity;
        private GstBilling.CustomControl.DecimalTxtBox txtQantity;
        private System.Windows.Forms.Label lblCapTaxVal5;
        private GstBilling.CustomControl.DecimalTxtBox txtTaxVal5;
        private System.Windows.Forms.Label lblCapIgst5;
        private GstBilling.CustomControl.DecimalTxtBox txtIgst5;
        private System.Windows.Forms.Label lblCapTaxVal12;
        private GstBilling.CustomControl.DecimalTxtBox txtTaxVal12;
        private System.Windows.Forms.Label lblCapIgst12;
        private GstBilling.CustomControl.DecimalTxtBox txtIgst12;
        private System.Windows.Forms.Label lblCapTaxVal18;
        private GstBilling.CustomControl.DecimalTxtBox txtTaxVal18;
        private System.Windows.Forms.Label lblCapIgst18;
        private GstBilling.CustomControl.DecimalTxtBox txtIgst18;
        private System.Windows.Forms.Label lblCapTaxVal28;
        private GstBilling.CustomControl.DecimalTxtBox txtTaxVal28;
        private System.Windows.Forms.Label lblCapIgst28;
        private GstBilling.CustomControl.DecimalTxtBox txtIgst28;
        private System.Windows.Forms.Label lblCapAdjest;
        private GstBilling.CustomControl.DecimalTxtBox txtAdjest;
        private System.Windows.Forms.Label lblCapGrandTotal;
        private GstBilling.CustomControl.DecimalTxtBox txtGrandTotal;
        private System.Windows.Forms.Label lblCapHSN;
        private System.Windows.Forms.TextBox txtHSN;
        private System.Windows.Forms.Label lblCapRemark;
        private System.Windows.Forms.TextBox txtRemark;
    }
}
