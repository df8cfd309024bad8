namespace GstBilling.UserCustomControl
{
    partial class ucSaleOutwardIntraState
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
            this.lblCapHSN = new System.Windows.Forms.Label();
            this.txtHSN = new System.Windows.Forms.TextBox();
            this.lblCapTaxVal5 = new System.Windows.Forms.Label();
            this.txtTaxVal5 = new GstBilling.CustomControl.DecimalTxtBox();
            this.lblCapCgst2 = new System.Windows.Forms.Label();
            this.txtCgst2 = new GstBilling.CustomControl.DecimalTxtBox();
            this.lblCapSgst2 = new System.Windows.Forms.Label();
            this.txtSgst2 = new GstBilling.CustomControl.DecimalTxtBox();
            this.lblCapTaxVal12 = new System.Windows.Forms.Label();
            this.txtTaxVal12 = new GstBilling.CustomControl.DecimalTxtBox();
            this.lblCapCgst6 = new System.Windows.Forms.Label();
            this.txtCgst6 = new GstBilling.CustomControl.DecimalTxtBox();
            this.lblCapSgst6 = new System.Windows.Forms.Label();
            this.txtSgst6 = new GstBilling.CustomControl.DecimalTxtBox();
            this.lblCapTaxVal18 = new System.Windows.Forms.Label();
            this.txtTaxVal18 = new GstBilling.CustomControl.DecimalTxtBox();
            this.lblCapCgst9 = new System.Windows.Forms.Label();
            this.txtCgst9 = new GstBilling.CustomControl.DecimalTxtBox();
            this.lblCapSgst9 = new System.Windows.Forms.Label();
            this.txtSgst9 = new GstBilling.CustomControl.DecimalTxtBox();
            this.lblCapTaxVal28 = new System.Windows.Forms.Label();
            this.txtTaxVal28 = new GstBilling.CustomControl.DecimalTxtBox();
            this.lblCapCgst14 = new System.Windows.Forms.Label();
            this.txtCgst14 = new GstBilling.CustomControl.DecimalTxtBox();
            this.lblCapSgst14 = new System.Windows.Forms.Label();
            this.txtSgst14 = new GstBilling.CustomControl.DecimalTxtBox();
            this.lblCapAdjest = new System.Windows.Forms.Label();
            this.txtAdjest = new GstBilling.CustomControl.DecimalTxtBox();
            this.lblCapGrandTotal = new System.Windows.Forms.Label();
            this.txtGrandTotal = new GstBilling.CustomControl.DecimalTxtBox();
            this.lblCapRemark = new System.Windows.Forms.Label();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.lblCapCompany = new System.Windows.Forms.Label();
            this.txtCompany = new System.Windows.Forms.TextBox();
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
            // lblCapHSN
            // 
            this.lblCapHSN.Location = new System.Drawing.Point(475, 7);
            this.lblCapHSN.Name = "lblCapHSN";
            this.lblCapHSN.Size = new System.Drawing.Size(110, 20);
            this.lblCapHSN.TabIndex = 4;
            this.lblCapHSN.Text = "HSN";
            this.lblCapHSN.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCapHSN.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // txtHSN
            // 
            this.txtHSN.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtHSN.Location = new System.Drawing.Point(585, 5);
            this.txtHSN.Name = "txtHSN";
            this.txtHSN.Size = new System.Drawing.Size(110, 22);
            this.txtHSN.TabIndex = 5;
            // 
            // lblCapTaxVal5
            // 
            this.lblCapTaxVal5.Location = new System.Drawing.Point(5, 33);
            this.lblCapTaxVal5.Name = "lblCapTaxVal5";
            this.lblCapTaxVal5.Size = new System.Drawing.Size(110, 20);
            this.lblCapTaxVal5.TabIndex = 6;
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
            this.txtTaxVal5.TabIndex = 7;
            this.txtTaxVal5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTaxVal5.Validated += new System.EventHandler(this.amount_Validated);
            // 
            // lblCapCgst2
            // 
            this.lblCapCgst2.Location = new System.Drawing.Point(240, 33);
            this.lblCapCgst2.Name = "lblCapCgst2";
            this.lblCapCgst2.Size = new System.Drawing.Size(110, 20);
            this.lblCapCgst2.TabIndex = 8;
            this.lblCapCgst2.Text = "CGST";
            this.lblCapCgst2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCapCgst2.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // txtCgst2
            // 
            this.txtCgst2.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCgst2.Location = new System.Drawing.Point(350, 31);
            this.txtCgst2.Name = "txtCgst2";
            this.txtCgst2.Size = new System.Drawing.Size(110, 22);
            this.txtCgst2.TabIndex = 9;
            this.txtCgst2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCgst2.Validated += new System.EventHandler(this.amount_Validated);
            // 
            // lblCapSgst2
            // 
            this.lblCapSgst2.Location = new System.Drawing.Point(475, 33);
            this.lblCapSgst2.Name = "lblCapSgst2";
            this.lblCapSgst2.Size = new System.Drawing.Size(110, 20);
            this.lblCapSgst2.TabIndex = 10;
            this.lblCapSgst2.Text = "SGST";
            this.lblCapSgst2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCapSgst2.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // txtSgst2
            // 
            this.txtSgst2.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSgst2.Location = new System.Drawing.Point(585, 31);
            this.txtSgst2.Name = "txtSgst2";
            this.txtSgst2.Size = new System.Drawing.Size(110, 22);
            this.txtSgst2.TabIndex = 11;
            this.txtSgst2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSgst2.Validated += new System.EventHandler(this.amount_Validated);
            // 
            // lblCapTaxVal12
            // 
            this.lblCapTaxVal12.Location = new System.Drawing.Point(5, 59);
            this.lblCapTaxVal12.Name = "lblCapTaxVal12";
            this.lblCapTaxVal12.Size = new System.Drawing.Size(110, 20);
            this.lblCapTaxVal12.TabIndex = 12;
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
            this.txtTaxVal12.TabIndex = 13;
            this.txtTaxVal12.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTaxVal12.Validated += new System.EventHandler(this.amount_Validated);
            // 
            // lblCapCgst6
            // 
            this.lblCapCgst6.Location = new System.Drawing.Point(240, 59);
            this.lblCapCgst6.Name = "lblCapCgst6";
            this.lblCapCgst6.Size = new System.Drawing.Size(110, 20);
            this.lblCapCgst6.TabIndex = 14;
            this.lblCapCgst6.Text = "CGST";
            this.lblCapCgst6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCapCgst6.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // txtCgst6
            // 
            this.txtCgst6.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCgst6.Location = new System.Drawing.Point(350, 57);
            this.txtCgst6.Name = "txtCgst6";
            this.txtCgst6.Size = new System.Drawing.Size(110, 22);
            this.txtCgst6.TabIndex = 15;
            this.txtCgst6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCgst6.Validated += new System.EventHandler(this.amount_Validated);
            // 
            // lblCapSgst6
            // 
            this.lblCapSgst6.Location = new System.Drawing.Point(475, 59);
            this.lblCapSgst6.Name = "lblCapSgst6";
            this.lblCapSgst6.Size = new System.Drawing.Size(110, 20);
            this.lblCapSgst6.TabIndex = 16;
            this.lblCapSgst6.Text = "SGST";
            this.lblCapSgst6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCapSgst6.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // txtSgst6
            // 
            this.txtSgst6.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSgst6.Location = new System.Drawing.Point(585, 57);
            this.txtSgst6.Name = "txtSgst6";
            this.txtSgst6.Size = new System.Drawing.Size(110, 22);
            this.txtSgst6.TabIndex = 17;
            this.txtSgst6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSgst6.Validated += new System.EventHandler(this.amount_Validated);
            // 
            // lblCapTaxVal18
            // 
            this.lblCapTaxVal18.Location = new System.Drawing.Point(5, 85);
            this.lblCapTaxVal18.Name = "lblCapTaxVal18";
            this.lblCapTaxVal18.Size = new System.Drawing.Size(110, 20);
            this.lblCapTaxVal18.TabIndex = 18;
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
            this.txtTaxVal18.TabIndex = 19;
            this.txtTaxVal18.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTaxVal18.Validated += new System.EventHandler(this.amount_Validated);
            // 
            // lblCapCgst9
            // 
            this.lblCapCgst9.Location = new System.Drawing.Point(240, 85);
            this.lblCapCgst9.Name = "lblCapCgst9";
            this.lblCapCgst9.Size = new System.Drawing.Size(110, 20);
            this.lblCapCgst9.TabIndex = 20;
            this.lblCapCgst9.Text = "CGST";
            this.lblCapCgst9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCapCgst9.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // txtCgst9
            // 
            this.txtCgst9.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCgst9.Location = new System.Drawing.Point(350, 83);
            this.txtCgst9.Name = "txtCgst9";
            this.txtCgst9.Size = new System.Drawing.Size(110, 22);
            this.txtCgst9.TabIndex = 21;
            this.txtCgst9.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCgst9.Validated += new System.EventHandler(this.amount_Validated);
            // 
            // lblCapSgst9
            // 
            this.lblCapSgst9.Location = new System.Drawing.Point(475, 85);
            this.lblCapSgst9.Name = "lblCapSgst9";
            this.lblCapSgst9.Size = new System.Drawing.Size(110, 20);
            this.lblCapSgst9.TabIndex = 22;
            this.lblCapSgst9.Text = "SGST";
            this.lblCapSgst9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCapSgst9.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // txtSgst9
            // 
            this.txtSgst9.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSgst9.Location = new System.Drawing.Point(585, 83);
            this.txtSgst9.Name = "txtSgst9";
            this.txtSgst9.Size = new System.Drawing.Size(110, 22);
            this.txtSgst9.TabIndex = 23;
            this.txtSgst9.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSgst9.Validated += new System.EventHandler(this.amount_Validated);
            // 
            // lblCapTaxVal28
            // 
            this.lblCapTaxVal28.Location = new System.Drawing.Point(5, 111);
            this.lblCapTaxVal28.Name = "lblCapTaxVal28";
            this.lblCapTaxVal28.Size = new System.Drawing.Size(110, 20);
            this.lblCapTaxVal28.TabIndex = 24;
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
            this.txtTaxVal28.TabIndex = 25;
            this.txtTaxVal28.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTaxVal28.Validated += new System.EventHandler(this.amount_Validated);
            // 
            // lblCapCgst14
            // 
            this.lblCapCgst14.Location = new System.Drawing.Point(240, 111);
            this.lblCapCgst14.Name = "lblCapCgst14";
            this.lblCapCgst14.Size = new System.Drawing.Size(110, 20);
            this.lblCapCgst14.TabIndex = 26;
            this.lblCapCgst14.Text = "CGST";
            this.lblCapCgst14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCapCgst14.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // txtCgst14
            // 
            this.txtCgst14.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCgst14.Location = new System.Drawing.Point(350, 109);
            this.txtCgst14.Name = "txtCgst14";
            this.txtCgst14.Size = new System.Drawing.Size(110, 22);
            this.txtCgst14.TabIndex = 27;
            this.txtCgst14.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCgst14.Validated += new System.EventHandler(this.amount_Validated);
            // 
            // lblCapSgst14
            // 
            this.lblCapSgst14.Location = new System.Drawing.Point(475, 111);
            this.lblCapSgst14.Name = "lblCapSgst14";
            this.lblCapSgst14.Size = new System.Drawing.Size(110, 20);
            this.lblCapSgst14.TabIndex = 28;
            this.lblCapSgst14.Text = "SGST";
            this.lblCapSgst14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCapSgst14.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // txtSgst14
            // 
            this.txtSgst14.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSgst14.Location = new System.Drawing.Point(585, 109);
            this.txtSgst14.Name = "txtSgst14";
            this.txtSgst14.Size = new System.Drawing.Size(110, 22);
            this.txtSgst14.TabIndex = 29;
            this.txtSgst14.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSgst14.Validated += new System.EventHandler(this.amount_Validated);
            // 
            // lblCapAdjest
            // 
            this.lblCapAdjest.Location = new System.Drawing.Point(5, 137);
            this.lblCapAdjest.Name = "lblCapAdjest";
            this.lblCapAdjest.Size = new System.Drawing.Size(110, 20);
            this.lblCapAdjest.TabIndex = 30;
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
            this.txtAdjest.TabIndex = 31;
            this.txtAdjest.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAdjest.Validated += new System.EventHandler(this.amount_Validated);
            // 
            // lblCapGrandTotal
            // 
            this.lblCapGrandTotal.Location = new System.Drawing.Point(240, 137);
            this.lblCapGrandTotal.Name = "lblCapGrandTotal";
            this.lblCapGrandTotal.Size = new System.Drawing.Size(110, 20);
            this.lblCapGrandTotal.TabIndex = 32;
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
            this.txtGrandTotal.TabIndex = 33;
            this.txtGrandTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblCapRemark
            // 
            this.lblCapRemark.Location = new System.Drawing.Point(475, 137);
            this.lblCapRemark.Name = "lblCapRemark";
            this.lblCapRemark.Size = new System.Drawing.Size(110, 20);
            this.lblCapRemark.TabIndex = 34;
            this.lblCapRemark.Text = "Remark";
            this.lblCapRemark.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCapRemark.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // txtRemark
            // 
            this.txtRemark.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRemark.Location = new System.Drawing.Point(585, 135);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(110, 22);
            this.txtRemark.TabIndex = 35;
            // 
            // lblCapCompany
            // 
            this.lblCapCompany.Location = new System.Drawing.Point(5, 163);
            this.lblCapCompany.Name = "lblCapCompany";
            this.lblCapCompany.Size = new System.Drawing.Size(110, 20);
            this.lblCapCompany.TabIndex = 36;
            this.lblCapCompany.Text = "Company";
            this.lblCapCompany.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCapCompany.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // txtCompany
            // 
            this.txtCompany.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCompany.Location = new System.Drawing.Point(115, 161);
            this.txtCompany.Name = "txtCompany";
            this.txtCompany.Size = new System.Drawing.Size(110, 22);
            this.txtCompany.TabIndex = 37;
            // 
            // ucSaleOutwardIntraState
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.txtCompany);
            this.Controls.Add(this.lblCapCompany);
            this.Controls.Add(this.txtRemark);
            this.Controls.Add(this.lblCapRemark);
            this.Controls.Add(this.txtGrandTotal);
            this.Controls.Add(this.lblCapGrandTotal);
            this.Controls.Add(this.txtAdjest);
            this.Controls.Add(this.lblCapAdjest);
            this.Controls.Add(this.txtSgst14);
            this.Controls.Add(this.lblCapSgst14);
            this.Controls.Add(this.txtCgst14);
            this.Controls.Add(this.lblCapCgst14);
            this.Controls.Add(this.txtTaxVal28);
            this.Controls.Add(this.lblCapTaxVal28);
            this.Controls.Add(this.txtSgst9);
            this.Controls.Add(this.lblCapSgst9);
            this.Controls.Add(this.txtCgst9);
            this.Controls.Add(this.lblCapCgst9);
            this.Controls.Add(this.txtTaxVal18);
            this.Controls.Add(this.lblCapTaxVal18);
            this.Controls.Add(this.txtSgst6);
            this.Controls.Add(this.lblCapSgst6);
            this.Controls.Add(this.txtCgst6);
            this.Controls.Add(this.lblCapCgst6);
            this.Controls.Add(this.txtTaxVal12);
            this.Controls.Add(this.lblCapTaxVal12);
            this.Controls.Add(this.txtSgst2);
            this.Controls.Add(this.lblCapSgst2);
            this.Controls.Add(this.txtCgst2);
            this.Controls.Add(this.lblCapCgst2);
            this.Controls.Add(this.txtTaxVal5);
            this.Controls.Add(this.lblCapTaxVal5);
            this.Controls.Add(this.txtHSN);
            this.Controls.Add(this.lblCapHSN);
            this.Controls.Add(this.txtQantity);
            this.Controls.Add(this.lblCapQantity);
            this.Controls.Add(this.txtExemputedPurchase);
            this.Controls.Add(this.lblCapExemputedPurchase);
            this.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.Name = "ucSaleOutwardIntraState";
            this.Size = new System.Drawing.Size(715, 192);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblCapExemputedPurchase;
        private GstBilling.CustomControl.DecimalTxtBox txtExemputedPurchase;
        private System.Windows.Forms.Label lblCapQantity;
        private GstBilling.CustomControl.DecimalTxtBox txtQantity;
        private System.Windows.Forms.Label lblCapHSN;
        private System.Windows.Forms.TextBox txtHSN;
        private System.Windows.Forms.Label lblCapTaxVal5;
        private GstBilling.CustomControl.DecimalTxtBox txtTaxVal5;
        private System.Windows.Forms.Label lblCapCgst2;
        private GstBilling.CustomControl.DecimalTxtBox txtCgst2;
        private System.Windows.Forms.Label lblCapSgst2;
        private GstBilling.CustomControl.DecimalTxtBox txtSgst2;
        private System.Windows.Forms.Label lblCapTaxVal12;
        private GstBilling.CustomControl.DecimalTxtBox txtTaxVal12;
        private System.Windows.Forms.Label lblCapCgst6;
        private GstBilling.CustomControl.DecimalTxtBox txtCgst6;
        private System.Windows.Forms.Label lblCapSgst6;
        private GstBilling.CustomControl.DecimalTxtBox txtSgst6;
        private System.Windows.Forms.Label lblCapTaxVal18;
        private GstBilling.CustomControl.DecimalTxtBox txtTaxVal18;
        private System.Windows.Forms.Label lblCapCgst9;
        private GstBilling.CustomControl.DecimalTxtBox txtCgst9;
        private System.Windows.Forms.Label lblCapSgst9;
        private GstBilling.CustomControl.DecimalTxtBox txtSgst9;
        private System.Windows.Forms.Label lblCapTaxVal28;
        private GstBilling.CustomControl.DecimalTxtBox txtTaxVal28;
        private System.Windows.Forms.Label lblCapCgst14;
        private GstBilling.CustomControl.DecimalTxtBox txtCgst14;
        private System.Windows.Forms.Label lblCapSgst14;
        private GstBilling.CustomControl.DecimalTxtBox txtSgst14;
        private System.Windows.Forms.Label lblCapAdjest;
        private GstBilling.CustomControl.DecimalTxtBox txtAdjest;
        private System.Windows.Forms.Label lblCapGrandTotal;
        private GstBilling.CustomControl.DecimalTxtBox txtGrandTotal;
        private System.Windows.Forms.Label lblCapRemark;
        private System.Windows.Forms.TextBox txtRemark;
        private System.Windows.Forms.Label lblCapCompany;
        private System.Windows.Forms.TextBox txtCompany;
    }
}
