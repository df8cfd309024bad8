namespace GstBilling.UserCustomControl
{
    partial class ucPurchaseFinalTotal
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
            this.lblExemputedPurchase = new System.Windows.Forms.Label();
            this.lblCapTaxVal5 = new System.Windows.Forms.Label();
            this.lblTaxVal5 = new System.Windows.Forms.Label();
            this.lblCapTaxVal12 = new System.Windows.Forms.Label();
            this.lblTaxVal12 = new System.Windows.Forms.Label();
            this.lblCapTaxVal18 = new System.Windows.Forms.Label();
            this.lblTaxVal18 = new System.Windows.Forms.Label();
            this.lblCapTaxVal28 = new System.Windows.Forms.Label();
            this.lblTaxVal28 = new System.Windows.Forms.Label();
            this.lblCapCgst2 = new System.Windows.Forms.Label();
            this.lblCgst2 = new System.Windows.Forms.Label();
            this.lblCapCgst6 = new System.Windows.Forms.Label();
            this.lblCgst6 = new System.Windows.Forms.Label();
            this.lblCapCgst9 = new System.Windows.Forms.Label();
            this.lblCgst9 = new System.Windows.Forms.Label();
            this.lblCapCgst14 = new System.Windows.Forms.Label();
            this.lblCgst14 = new System.Windows.Forms.Label();
            this.lblCapCESS = new System.Windows.Forms.Label();
            this.lblCESS = new System.Windows.Forms.Label();
            this.lblCapSgst2 = new System.Windows.Forms.Label();
            this.lblSgst2 = new System.Windows.Forms.Label();
            this.lblCapSgst6 = new System.Windows.Forms.Label();
            this.lblSgst6 = new System.Windows.Forms.Label();
            this.lblCapSgst9 = new System.Windows.Forms.Label();
            this.lblSgst9 = new System.Windows.Forms.Label();
            this.lblCapSgst14 = new System.Windows.Forms.Label();
            this.lblSgst14 = new System.Windows.Forms.Label();
            this.lblCapDicsount = new System.Windows.Forms.Label();
            this.lblDicsount = new System.Windows.Forms.Label();
            this.lblCapIgst5 = new System.Windows.Forms.Label();
            this.lblIgst5 = new System.Windows.Forms.Label();
            this.lblCapIgst12 = new System.Windows.Forms.Label();
            this.lblIgst12 = new System.Windows.Forms.Label();
            this.lblCapIgst18 = new System.Windows.Forms.Label();
            this.lblIgst18 = new System.Windows.Forms.Label();
            this.lblCapIgst28 = new System.Windows.Forms.Label();
            this.lblIgst28 = new System.Windows.Forms.Label();
            this.lblCapFrieght = new System.Windows.Forms.Label();
            this.lblFrieght = new System.Windows.Forms.Label();
            this.lblCapSHIP_VAL = new System.Windows.Forms.Label();
            this.lblSHIP_VAL = new System.Windows.Forms.Label();
            this.lblCapSHIP_GST_RATE = new System.Windows.Forms.Label();
            this.lblSHIP_GST_RATE = new System.Windows.Forms.Label();
            this.lblCapSHIP_CGST = new System.Windows.Forms.Label();
            this.lblSHIP_CGST = new System.Windows.Forms.Label();
            this.lblCapSHIP_SGST = new System.Windows.Forms.Label();
            this.lblSHIP_SGST = new System.Windows.Forms.Label();
            this.lblCapSHIP_IGST = new System.Windows.Forms.Label();
            this.lblSHIP_IGST = new System.Windows.Forms.Label();
            this.lblCapTcsPoint1 = new System.Windows.Forms.Label();
            this.lblTcsPoint1 = new System.Windows.Forms.Label();
            this.lblCapTcsPoint75 = new System.Windows.Forms.Label();
            this.lblTcsPoint75 = new System.Windows.Forms.Label();
            this.lblCapTDS = new System.Windows.Forms.Label();
            this.lblTDS = new System.Windows.Forms.Label();
            this.lblCapExpenseVal = new System.Windows.Forms.Label();
            this.lblExpenseVal = new System.Windows.Forms.Label();
            this.lblCapAdjest = new System.Windows.Forms.Label();
            this.lblAdjest = new System.Windows.Forms.Label();
            this.lblCapExpNarr = new System.Windows.Forms.Label();
            this.lblExpNarr = new System.Windows.Forms.Label();
            this.lblCapRemark = new System.Windows.Forms.Label();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.lblCapTotal = new System.Windows.Forms.Label();
            this.lblTotal = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblCapExemputedPurchase
            // 
            this.lblCapExemputedPurchase.Location = new System.Drawing.Point(5, 7);
            this.lblCapExemputedPurchase.Name = "lblCapExemputedPurchase";
            this.lblCapExemputedPurchase.Size = new System.Drawing.Size(95, 20);
            this.lblCapExemputedPurchase.TabIndex = 0;
            this.lblCapExemputedPurchase.Text = "Exempted";
            this.lblCapExemputedPurchase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCapExemputedPurchase.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // lblExemputedPurchase
            // 
            this.lblExemputedPurchase.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExemputedPurchase.Location = new System.Drawing.Point(100, 5);
            this.lblExemputedPurchase.Name = "lblExemputedPurchase";
            this.lblExemputedPurchase.Size = new System.Drawing.Size(85, 22);
            this.lblExemputedPurchase.TabIndex = 1;
            this.lblExemputedPurchase.Text = "0.00";
            this.lblExemputedPurchase.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblExemputedPurchase.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // lblCapTaxVal5
            // 
            this.lblCapTaxVal5.Location = new System.Drawing.Point(200, 7);
            this.lblCapTaxVal5.Name = "lblCapTaxVal5";
            this.lblCapTaxVal5.Size = new System.Drawing.Size(95, 20);
            this.lblCapTaxVal5.TabIndex = 2;
            this.lblCapTaxVal5.Text = "Taxable @ 5%";
            this.lblCapTaxVal5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCapTaxVal5.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // lblTaxVal5
            // 
            this.lblTaxVal5.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTaxVal5.Location = new System.Drawing.Point(295, 5);
            this.lblTaxVal5.Name = "lblTaxVal5";
            this.lblTaxVal5.Size = new System.Drawing.Size(85, 22);
            this.lblTaxVal5.TabIndex = 3;
            this.lblTaxVal5.Text = "0.00";
            this.lblTaxVal5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTaxVal5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // lblCapTaxVal12
            // 
            this.lblCapTaxVal12.Location = new System.Drawing.Point(395, 7);
            this.lblCapTaxVal12.Name = "lblCapTaxVal12";
            this.lblCapTaxVal12.Size = new System.Drawing.Size(95, 20);
            this.lblCapTaxVal12.TabIndex = 4;
            this.lblCapTaxVal12.Text = "Taxable @ 12%";
            this.lblCapTaxVal12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCapTaxVal12.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // lblTaxVal12
            // 
            this.lblTaxVal12.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTaxVal12.Location = new System.Drawing.Point(490, 5);
            this.lblTaxVal12.Name = "lblTaxVal12";
            this.lblTaxVal12.Size = new System.Drawing.Size(85, 22);
            this.lblTaxVal12.TabIndex = 5;
            this.lblTaxVal12.Text = "0.00";
            this.lblTaxVal12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTaxVal12.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // lblCapTaxVal18
            // 
            this.lblCapTaxVal18.Location = new System.Drawing.Point(590, 7);
            this.lblCapTaxVal18.Name = "lblCapTaxVal18";
            this.lblCapTaxVal18.Size = new System.Drawing.Size(95, 20);
            this.lblCapTaxVal18.TabIndex = 6;
            this.lblCapTaxVal18.Text = "Taxable @ 18%";
            this.lblCapTaxVal18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCapTaxVal18.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // lblTaxVal18
            // 
            this.lblTaxVal18.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTaxVal18.Location = new System.Drawing.Point(685, 5);
            this.lblTaxVal18.Name = "lblTaxVal18";
            this.lblTaxVal18.Size = new System.Drawing.Size(85, 22);
            this.lblTaxVal18.TabIndex = 7;
            this.lblTaxVal18.Text = "0.00";
            this.lblTaxVal18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTaxVal18.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // lblCapTaxVal28
            // 
            this.lblCapTaxVal28.Location = new System.Drawing.Point(785, 7);
            this.lblCapTaxVal28.Name = "lblCapTaxVal28";
            this.lblCapTaxVal28.Size = new System.Drawing.Size(95, 20);
            this.lblCapTaxVal28.TabIndex = 8;
            this.lblCapTaxVal28.Text = "Taxable @ 28%";
            this.lblCapTaxVal28.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCapTaxVal28.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // lblTaxVal28
            // 
            this.lblTaxVal28.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTaxVal28.Location = new System.Drawing.Point(880, 5);
            this.lblTaxVal28.Name = "lblTaxVal28";
            this.lblTaxVal28.Size = new System.Drawing.Size(85, 22);
            this.lblTaxVal28.TabIndex = 9;
            this.lblTaxVal28.Text = "0.00";
            this.lblTaxVal28.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTaxVal28.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // lblCapCgst2
            // 
            this.lblCapCgst2.Location = new System.Drawing.Point(5, 33);
            this.lblCapCgst2.Name = "lblCapCgst2";
            this.lblCapCgst2.Size = new System.Drawing.Size(95, 20);
            this.lblCapCgst2.TabIndex = 10;
            this.lblCapCgst2.Text = "CGST 2.5%";
            this.lblCapCgst2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCapCgst2.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // lblCgst2
            // 
            this.lblCgst2.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCgst2.Location = new System.Drawing.Point(100, 31);
            this.lblCgst2.Name = "lblCgst2";
            this.lblCgst2.Size = new System.Drawing.Size(85, 22);
            this.lblCgst2.TabIndex = 11;
            this.lblCgst2.Text = "0.00";
            this.lblCgst2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCgst2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // lblCapCgst6
            // 
            this.lblCapCgst6.Location = new System.Drawing.Point(200, 33);
            this.lblCapCgst6.Name = "lblCapCgst6";
            this.lblCapCgst6.Size = new System.Drawing.Size(95, 20);
            this.lblCapCgst6.TabIndex = 12;
            this.lblCapCgst6.Text = "CGST 6%";
            this.lblCapCgst6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCapCgst6.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // lblCgst6
            // 
            this.lblCgst6.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCgst6.Location = new System.Drawing.Point(295, 31);
            this.lblCgst6.Name = "lblCgst6";
            this.lblCgst6.Size = new System.Drawing.Size(85, 22);
            this.lblCgst6.TabIndex = 13;
            this.lblCgst6.Text = "0.00";
            this.lblCgst6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCgst6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // lblCapCgst9
            // 
            this.lblCapCgst9.Location = new System.Drawing.Point(395, 33);
            this.lblCapCgst9.Name = "lblCapCgst9";
            this.lblCapCgst9.Size = new System.Drawing.Size(95, 20);
            this.lblCapCgst9.TabIndex = 14;
            this.lblCapCgst9.Text = "CGST 9%";
            this.lblCapCgst9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCapCgst9.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // lblCgst9
            // 
            this.lblCgst9.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCgst9.Location = new System.Drawing.Point(490, 31);
            this.lblCgst9.Name = "lblCgst9";
            this.lblCgst9.Size = new System.Drawing.Size(85, 22);
            this.lblCgst9.TabIndex = 15;
            this.lblCgst9.Text = "0.00";
            this.lblCgst9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCgst9.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // lblCapCgst14
            // 
            this.lblCapCgst14.Location = new System.Drawing.Point(590, 33);
            this.lblCapCgst14.Name = "lblCapCgst14";
            this.lblCapCgst14.Size = new System.Drawing.Size(95, 20);
            this.lblCapCgst14.TabIndex = 16;
            this.lblCapCgst14.Text = "CGST 14%";
            this.lblCapCgst14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCapCgst14.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // lblCgst14
            // 
            this.lblCgst14.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCgst14.Location = new System.Drawing.Point(685, 31);
            this.lblCgst14.Name = "lblCgst14";
            this.lblCgst14.Size = new System.Drawing.Size(85, 22);
            this.lblCgst14.TabIndex = 17;
            this.lblCgst14.Text = "0.00";
            this.lblCgst14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCgst14.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // lblCapCESS
            // 
            this.lblCapCESS.Location = new System.Drawing.Point(785, 33);
            this.lblCapCESS.Name = "lblCapCESS";
            this.lblCapCESS.Size = new System.Drawing.Size(95, 20);
            this.lblCapCESS.TabIndex = 18;
            this.lblCapCESS.Text = "CESS";
            this.lblCapCESS.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCapCESS.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // lblCESS
            // 
            this.lblCESS.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCESS.Location = new System.Drawing.Point(880, 31);
            this.lblCESS.Name = "lblCESS";
            this.lblCESS.Size = new System.Drawing.Size(85, 22);
            this.lblCESS.TabIndex = 19;
            this.lblCESS.Text = "0.00";
            this.lblCESS.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCESS.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // lblCapSgst2
            // 
            this.lblCapSgst2.Location = new System.Drawing.Point(5, 59);
            this.lblCapSgst2.Name = "lblCapSgst2";
            this.lblCapSgst2.Size = new System.Drawing.Size(95, 20);
            this.lblCapSgst2.TabIndex = 20;
            this.lblCapSgst2.Text = "SGST 2.5%";
            this.lblCapSgst2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCapSgst2.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // lblSgst2
            // 
            this.lblSgst2.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSgst2.Location = new System.Drawing.Point(100, 57);
            this.lblSgst2.Name = "lblSgst2";
            this.lblSgst2.Size = new System.Drawing.Size(85, 22);
            this.lblSgst2.TabIndex = 21;
            this.lblSgst2.Text = "0.00";
            this.lblSgst2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSgst2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // lblCapSgst6
            // 
            this.lblCapSgst6.Location = new System.Drawing.Point(200, 59);
            this.lblCapSgst6.Name = "lblCapSgst6";
            this.lblCapSgst6.Size = new System.Drawing.Size(95, 20);
            this.lblCapSgst6.TabIndex = 22;
            this.lblCapSgst6.Text = "SGST 6%";
            this.lblCapSgst6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCapSgst6.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // lblSgst6
            // 
            this.lblSgst6.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSgst6.Location = new System.Drawing.Point(295, 57);
            this.lblSgst6.Name = "lblSgst6";
            this.lblSgst6.Size = new System.Drawing.Size(85, 22);
            this.lblSgst6.TabIndex = 23;
            this.lblSgst6.Text = "0.00";
            this.lblSgst6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSgst6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // lblCapSgst9
            // 
            this.lblCapSgst9.Location = new System.Drawing.Point(395, 59);
            this.lblCapSgst9.Name = "lblCapSgst9";
            this.lblCapSgst9.Size = new System.Drawing.Size(95, 20);
            this.lblCapSgst9.TabIndex = 24;
            this.lblCapSgst9.Text = "SGST 9%";
            this.lblCapSgst9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCapSgst9.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // lblSgst9
            // 
            this.lblSgst9.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSgst9.Location = new System.Drawing.Point(490, 57);
            this.lblSgst9.Name = "lblSgst9";
            this.lblSgst9.Size = new System.Drawing.Size(85, 22);
            this.lblSgst9.TabIndex = 25;
            this.lblSgst9.Text = "0.00";
            this.lblSgst9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSgst9.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // lblCapSgst14
            // 
            this.lblCapSgst14.Location = new System.Drawing.Point(590, 59);
            this.lblCapSgst14.Name = "lblCapSgst14";
            this.lblCapSgst14.Size = new System.Drawing.Size(95, 20);
            this.lblCapSgst14.TabIndex = 26;
            this.lblCapSgst14.Text = "SGST 14%";
            this.lblCapSgst14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCapSgst14.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // lblSgst14
            // 
            this.lblSgst14.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSgst14.Location = new System.Drawing.Point(685, 57);
            this.lblSgst14.Name = "lblSgst14";
            this.lblSgst14.Size = new System.Drawing.Size(85, 22);
            this.lblSgst14.TabIndex = 27;
            this.lblSgst14.Text = "0.00";
            this.lblSgst14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSgst14.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // lblCapDicsount
            // 
            this.lblCapDicsount.Location = new System.Drawing.Point(785, 59);
            this.lblCapDicsount.Name = "lblCapDicsount";
            this.lblCapDicsount.Size = new System.Drawing.Size(95, 20);
            this.lblCapDicsount.TabIndex = 28;
            this.lblCapDicsount.Text = "Discount";
            this.lblCapDicsount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCapDicsount.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // lblDicsount
            // 
            this.lblDicsount.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDicsount.Location = new System.Drawing.Point(880, 57);
            this.lblDicsount.Name = "lblDicsount";
            this.lblDicsount.Size = new System.Drawing.Size(85, 22);
            this.lblDicsount.TabIndex = 29;
            this.lblDicsount.Text = "0.00";
            this.lblDicsount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDicsount.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // lblCapIgst5
            // 
            this.lblCapIgst5.Location = new System.Drawing.Point(5, 85);
            this.lblCapIgst5.Name = "lblCapIgst5";
            this.lblCapIgst5.Size = new System.Drawing.Size(95, 20);
            this.lblCapIgst5.TabIndex = 30;
            this.lblCapIgst5.Text = "IGST 5%";
            this.lblCapIgst5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCapIgst5.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // lblIgst5
            // 
            this.lblIgst5.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIgst5.Location = new System.Drawing.Point(100, 83);
            this.lblIgst5.Name = "lblIgst5";
            this.lblIgst5.Size = new System.Drawing.Size(85, 22);
            this.lblIgst5.TabIndex = 31;
            this.lblIgst5.Text = "0.00";
            this.lblIgst5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblIgst5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // lblCapIgst12
            // 
            this.lblCapIgst12.Location = new System.Drawing.Point(200, 85);
            this.lblCapIgst12.Name = "lblCapIgst12";
            this.lblCapIgst12.Size = new System.Drawing.Size(95, 20);
            this.lblCapIgst12.TabIndex = 32;
            this.lblCapIgst12.Text = "IGST 12%";
            this.lblCapIgst12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCapIgst12.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // lblIgst12
            // 
            this.lblIgst12.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIgst12.Location = new System.Drawing.Point(295, 83);
            this.lblIgst12.Name = "lblIgst12";
            this.lblIgst12.Size = new System.Drawing.Size(85, 22);
            this.lblIgst12.TabIndex = 33;
            this.lblIgst12.Text = "0.00";
            this.lblIgst12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblIgst12.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // lblCapIgst18
            // 
            this.lblCapIgst18.Location = new System.Drawing.Point(395, 85);
            this.lblCapIgst18.Name = "lblCapIgst18";
            this.lblCapIgst18.Size = new System.Drawing.Size(95, 20);
            this.lblCapIgst18.TabIndex = 34;
            this.lblCapIgst18.Text = "IGST 18%";
            this.lblCapIgst18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCapIgst18.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // lblIgst18
            // 
            this.lblIgst18.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIgst18.Location = new System.Drawing.Point(490, 83);
            this.lblIgst18.Name = "lblIgst18";
            this.lblIgst18.Size = new System.Drawing.Size(85, 22);
            this.lblIgst18.TabIndex = 35;
            this.lblIgst18.Text = "0.00";
            this.lblIgst18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblIgst18.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // lblCapIgst28
            // 
            this.lblCapIgst28.Location = new System.Drawing.Point(590, 85);
            this.lblCapIgst28.Name = "lblCapIgst28";
            this.lblCapIgst28.Size = new System.Drawing.Size(95, 20);
            this.lblCapIgst28.TabIndex = 36;
            this.lblCapIgst28.Text = "IGST 28%";
            this.lblCapIgst28.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCapIgst28.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // lblIgst28
            // 
            this.lblIgst28.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIgst28.Location = new System.Drawing.Point(685, 83);
            this.lblIgst28.Name = "lblIgst28";
            this.lblIgst28.Size = new System.Drawing.Size(85, 22);
            this.lblIgst28.TabIndex = 37;
            this.lblIgst28.Text = "0.00";
            this.lblIgst28.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblIgst28.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // lblCapFrieght
            // 
            this.lblCapFrieght.Location = new System.Drawing.Point(785, 85);
            this.lblCapFrieght.Name = "lblCapFrieght";
            this.lblCapFrieght.Size = new System.Drawing.Size(95, 20);
            this.lblCapFrieght.TabIndex = 38;
            this.lblCapFrieght.Text = "Freight";
            this.lblCapFrieght.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCapFrieght.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // lblFrieght
            // 
            this.lblFrieght.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFrieght.Location = new System.Drawing.Point(880, 83);
            this.lblFrieght.Name = "lblFrieght";
            this.lblFrieght.Size = new System.Drawing.Size(85, 22);
            this.lblFrieght.TabIndex = 39;
            this.lblFrieght.Text = "0.00";
            this.lblFrieght.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblFrieght.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // lblCapSHIP_VAL
            // 
            this.lblCapSHIP_VAL.Location = new System.Drawing.Point(5, 111);
            this.lblCapSHIP_VAL.Name = "lblCapSHIP_VAL";
            this.lblCapSHIP_VAL.Size = new System.Drawing.Size(95, 20);
            this.lblCapSHIP_VAL.TabIndex = 40;
            this.lblCapSHIP_VAL.Text = "Shipping";
            this.lblCapSHIP_VAL.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCapSHIP_VAL.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // lblSHIP_VAL
            // 
            this.lblSHIP_VAL.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSHIP_VAL.Location = new System.Drawing.Point(100, 109);
            this.lblSHIP_VAL.Name = "lblSHIP_VAL";
            this.lblSHIP_VAL.Size = new System.Drawing.Size(85, 22);
            this.lblSHIP_VAL.TabIndex = 41;
            this.lblSHIP_VAL.Text = "0.00";
            this.lblSHIP_VAL.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSHIP_VAL.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // lblCapSHIP_GST_RATE
            // 
            this.lblCapSHIP_GST_RATE.Location = new System.Drawing.Point(200, 111);
            this.lblCapSHIP_GST_RATE.Name = "lblCapSHIP_GST_RATE";
            this.lblCapSHIP_GST_RATE.Size = new System.Drawing.Size(95, 20);
            this.lblCapSHIP_GST_RATE.TabIndex = 42;
            this.lblCapSHIP_GST_RATE.Text = "Ship. GST %";
            this.lblCapSHIP_GST_RATE.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCapSHIP_GST_RATE.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // lblSHIP_GST_RATE
            // 
            this.lblSHIP_GST_RATE.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSHIP_GST_RATE.Location = new System.Drawing.Point(295, 109);
            this.lblSHIP_GST_RATE.Name = "lblSHIP_GST_RATE";
            this.lblSHIP_GST_RATE.Size = new System.Drawing.Size(85, 22);
            this.lblSHIP_GST_RATE.TabIndex = 43;
            this.lblSHIP_GST_RATE.Text = "0.00";
            this.lblSHIP_GST_RATE.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSHIP_GST_RATE.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // lblCapSHIP_CGST
            // 
            this.lblCapSHIP_CGST.Location = new System.Drawing.Point(395, 111);
            this.lblCapSHIP_CGST.Name = "lblCapSHIP_CGST";
            this.lblCapSHIP_CGST.Size = new System.Drawing.Size(95, 20);
            this.lblCapSHIP_CGST.TabIndex = 44;
            this.lblCapSHIP_CGST.Text = "Ship. CGST";
            this.lblCapSHIP_CGST.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCapSHIP_CGST.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // lblSHIP_CGST
            // 
            this.lblSHIP_CGST.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSHIP_CGST.Location = new System.Drawing.Point(490, 109);
            this.lblSHIP_CGST.Name = "lblSHIP_CGST";
            this.lblSHIP_CGST.Size = new System.Drawing.Size(85, 22);
            this.lblSHIP_CGST.TabIndex = 45;
            this.lblSHIP_CGST.Text = "0.00";
            this.lblSHIP_CGST.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSHIP_CGST.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // lblCapSHIP_SGST
            // 
            this.lblCapSHIP_SGST.Location = new System.Drawing.Point(590, 111);
            this.lblCapSHIP_SGST.Name = "lblCapSHIP_SGST";
            this.lblCapSHIP_SGST.Size = new System.Drawing.Size(95, 20);
            this.lblCapSHIP_SGST.TabIndex = 46;
            this.lblCapSHIP_SGST.Text = "Ship. SGST";
            this.lblCapSHIP_SGST.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCapSHIP_SGST.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // lblSHIP_SGST
            // 
            this.lblSHIP_SGST.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSHIP_SGST.Location = new System.Drawing.Point(685, 109);
            this.lblSHIP_SGST.Name = "lblSHIP_SGST";
            this.lblSHIP_SGST.Size = new System.Drawing.Size(85, 22);
            this.lblSHIP_SGST.TabIndex = 47;
            this.lblSHIP_SGST.Text = "0.00";
            this.lblSHIP_SGST.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSHIP_SGST.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // lblCapSHIP_IGST
            // 
            this.lblCapSHIP_IGST.Location = new System.Drawing.Point(785, 111);
            this.lblCapSHIP_IGST.Name = "lblCapSHIP_IGST";
            this.lblCapSHIP_IGST.Size = new System.Drawing.Size(95, 20);
            this.lblCapSHIP_IGST.TabIndex = 48;
            this.lblCapSHIP_IGST.Text = "Ship. IGST";
            this.lblCapSHIP_IGST.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCapSHIP_IGST.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // lblSHIP_IGST
            // 
            this.lblSHIP_IGST.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSHIP_IGST.Location = new System.Drawing.Point(880, 109);
            this.lblSHIP_IGST.Name = "lblSHIP_IGST";
            this.lblSHIP_IGST.Size = new System.Drawing.Size(85, 22);
            this.lblSHIP_IGST.TabIndex = 49;
            this.lblSHIP_IGST.Text = "0.00";
            this.lblSHIP_IGST.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSHIP_IGST.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // lblCapTcsPoint1
            // 
            this.lblCapTcsPoint1.Location = new System.Drawing.Point(5, 137);
            this.lblCapTcsPoint1.Name = "lblCapTcsPoint1";
            this.lblCapTcsPoint1.Size = new System.Drawing.Size(95, 20);
            this.lblCapTcsPoint1.TabIndex = 50;
            this.lblCapTcsPoint1.Text = "TCS 0.1%";
            this.lblCapTcsPoint1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCapTcsPoint1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // lblTcsPoint1
            // 
            this.lblTcsPoint1.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTcsPoint1.Location = new System.Drawing.Point(100, 135);
            this.lblTcsPoint1.Name = "lblTcsPoint1";
            this.lblTcsPoint1.Size = new System.Drawing.Size(85, 22);
            this.lblTcsPoint1.TabIndex = 51;
            this.lblTcsPoint1.Text = "0.00";
            this.lblTcsPoint1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTcsPoint1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // lblCapTcsPoint75
            // 
            this.lblCapTcsPoint75.Location = new System.Drawing.Point(200, 137);
            this.lblCapTcsPoint75.Name = "lblCapTcsPoint75";
            this.lblCapTcsPoint75.Size = new System.Drawing.Size(95, 20);
            this.lblCapTcsPoint75.TabIndex = 52;
            this.lblCapTcsPoint75.Text = "TCS 0.075%";
            this.lblCapTcsPoint75.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCapTcsPoint75.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // lblTcsPoint75
            // 
            this.lblTcsPoint75.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTcsPoint75.Location = new System.Drawing.Point(295, 135);
            this.lblTcsPoint75.Name = "lblTcsPoint75";
            this.lblTcsPoint75.Size = new System.Drawing.Size(85, 22);
            this.lblTcsPoint75.TabIndex = 53;
            this.lblTcsPoint75.Text = "0.00";
            this.lblTcsPoint75.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTcsPoint75.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // lblCapTDS
            // 
            this.lblCapTDS.Location = new System.Drawing.Point(395, 137);
            this.lblCapTDS.Name = "lblCapTDS";
            this.lblCapTDS.Size = new System.Drawing.Size(95, 20);
            this.lblCapTDS.TabIndex = 54;
            this.lblCapTDS.Text = "TDS";
            this.lblCapTDS.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCapTDS.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // lblTDS
            // 
            this.lblTDS.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTDS.Location = new System.Drawing.Point(490, 135);
            this.lblTDS.Name = "lblTDS";
            this.lblTDS.Size = new System.Drawing.Size(85, 22);
            this.lblTDS.TabIndex = 55;
            this.lblTDS.Text = "0.00";
            this.lblTDS.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTDS.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // lblCapExpenseVal
            // 
            this.lblCapExpenseVal.Location = new System.Drawing.Point(590, 137);
            this.lblCapExpenseVal.Name = "lblCapExpenseVal";
            this.lblCapExpenseVal.Size = new System.Drawing.Size(95, 20);
            this.lblCapExpenseVal.TabIndex = 56;
            this.lblCapExpenseVal.Text = "Expense";
            this.lblCapExpenseVal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCapExpenseVal.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // lblExpenseVal
            // 
            this.lblExpenseVal.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExpenseVal.Location = new System.Drawing.Point(685, 135);
            this.lblExpenseVal.Name = "lblExpenseVal";
            this.lblExpenseVal.Size = new System.Drawing.Size(85, 22);
            this.lblExpenseVal.TabIndex = 57;
            this.lblExpenseVal.Text = "0.00";
            this.lblExpenseVal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblExpenseVal.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // lblCapAdjest
            // 
            this.lblCapAdjest.Location = new System.Drawing.Point(785, 137);
            this.lblCapAdjest.Name = "lblCapAdjest";
            this.lblCapAdjest.Size = new System.Drawing.Size(95, 20);
            this.lblCapAdjest.TabIndex = 58;
            this.lblCapAdjest.Text = "Adjust";
            this.lblCapAdjest.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCapAdjest.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // lblAdjest
            // 
            this.lblAdjest.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAdjest.Location = new System.Drawing.Point(880, 135);
            this.lblAdjest.Name = "lblAdjest";
            this.lblAdjest.Size = new System.Drawing.Size(85, 22);
            this.lblAdjest.TabIndex = 59;
            this.lblAdjest.Text = "0.00";
            this.lblAdjest.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblAdjest.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // lblCapExpNarr
            // 
            this.lblCapExpNarr.Location = new System.Drawing.Point(5, 163);
            this.lblCapExpNarr.Name = "lblCapExpNarr";
            this.lblCapExpNarr.Size = new System.Drawing.Size(95, 20);
            this.lblCapExpNarr.TabIndex = 60;
            this.lblCapExpNarr.Text = "Exp. Narration";
            this.lblCapExpNarr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCapExpNarr.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // lblExpNarr
            // 
            this.lblExpNarr.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExpNarr.Location = new System.Drawing.Point(100, 161);
            this.lblExpNarr.Name = "lblExpNarr";
            this.lblExpNarr.Size = new System.Drawing.Size(85, 22);
            this.lblExpNarr.TabIndex = 61;
            this.lblExpNarr.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblExpNarr.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // lblCapRemark
            // 
            this.lblCapRemark.Location = new System.Drawing.Point(200, 163);
            this.lblCapRemark.Name = "lblCapRemark";
            this.lblCapRemark.Size = new System.Drawing.Size(95, 20);
            this.lblCapRemark.TabIndex = 62;
            this.lblCapRemark.Text = "Remark";
            this.lblCapRemark.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCapRemark.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // txtRemark
            // 
            this.txtRemark.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRemark.Location = new System.Drawing.Point(295, 161);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(85, 22);
            this.txtRemark.TabIndex = 63;
            // 
            // lblCapTotal
            // 
            this.lblCapTotal.Location = new System.Drawing.Point(395, 163);
            this.lblCapTotal.Name = "lblCapTotal";
            this.lblCapTotal.Size = new System.Drawing.Size(95, 20);
            this.lblCapTotal.TabIndex = 64;
            this.lblCapTotal.Text = "Total";
            this.lblCapTotal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCapTotal.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // lblTotal
            // 
            this.lblTotal.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotal.Location = new System.Drawing.Point(490, 161);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(85, 22);
            this.lblTotal.TabIndex = 65;
            this.lblTotal.Text = "0.00";
            this.lblTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTotal.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // ucPurchaseFinalTotal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.lblCapTotal);
            this.Controls.Add(this.txtRemark);
            this.Controls.Add(this.lblCapRemark);
            this.Controls.Add(this.lblExpNarr);
            this.Controls.Add(this.lblCapExpNarr);
            this.Controls.Add(this.lblAdjest);
            this.Controls.Add(this.lblCapAdjest);
            this.Controls.Add(this.lblExpenseVal);
            this.Controls.Add(this.lblCapExpenseVal);
            this.Controls.Add(this.lblTDS);
            this.Controls.Add(this.lblCapTDS);
            this.Controls.Add(this.lblTcsPoint75);
            this.Controls.Add(this.lblCapTcsPoint75);
            this.Controls.Add(this.lblTcsPoint1);
            this.Controls.Add(this.lblCapTcsPoint1);
            this.Controls.Add(this.lblSHIP_IGST);
            this.Controls.Add(this.lblCapSHIP_IGST);
            this.Controls.Add(this.lblSHIP_SGST);
            this.Controls.Add(this.lblCapSHIP_SGST);
            this.Controls.Add(this.lblSHIP_CGST);
            this.Controls.Add(this.lblCapSHIP_CGST);
            this.Controls.Add(this.lblSHIP_GST_RATE);
            this.Controls.Add(this.lblCapSHIP_GST_RATE);
            this.Controls.Add(this.lblSHIP_VAL);
            this.Controls.Add(this.lblCapSHIP_VAL);
            this.Controls.Add(this.lblFrieght);
            this.Controls.Add(this.lblCapFrieght);
            this.Controls.Add(this.lblIgst28);
            this.Controls.Add(this.lblCapIgst28);
            this.Controls.Add(this.lblIgst18);
            this.Controls.Add(this.lblCapIgst18);
            this.Controls.Add(this.lblIgst12);
            this.Controls.Add(this.lblCapIgst12);
            this.Controls.Add(this.lblIgst5);
            this.Controls.Add(this.lblCapIgst5);
            this.Controls.Add(this.lblDicsount);
            this.Controls.Add(this.lblCapDicsount);
            this.Controls.Add(this.lblSgst14);
            this.Controls.Add(this.lblCapSgst14);
            this.Controls.Add(this.lblSgst9);
            this.Controls.Add(this.lblCapSgst9);
            this.Controls.Add(this.lblSgst6);
            this.Controls.Add(this.lblCapSgst6);
            this.Controls.Add(this.lblSgst2);
            this.Controls.Add(this.lblCapSgst2);
            this.Controls.Add(this.lblCESS);
            this.Controls.Add(this.lblCapCESS);
            this.Controls.Add(this.lblCgst14);
            this.Controls.Add(this.lblCapCgst14);
            this.Controls.Add(this.lblCgst9);
            this.Controls.Add(this.lblCapCgst9);
            this.Controls.Add(this.lblCgst6);
            this.Controls.Add(this.lblCapCgst6);
            this.Controls.Add(this.lblCgst2);
            this.Controls.Add(this.lblCapCgst2);
            this.Controls.Add(this.lblTaxVal28);
            this.Controls.Add(this.lblCapTaxVal28);
            this.Controls.Add(this.lblTaxVal18);
            this.Controls.Add(this.lblCapTaxVal18);
            this.Controls.Add(this.lblTaxVal12);
            this.Controls.Add(this.lblCapTaxVal12);
            this.Controls.Add(this.lblTaxVal5);
            this.Controls.Add(this.lblCapTaxVal5);
            this.Controls.Add(this.lblExemputedPurchase);
            this.Controls.Add(this.lblCapExemputedPurchase);
            this.Name = "ucPurchaseFinalTotal";
            this.Size = new System.Drawing.Size(985, 192);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblCapExemputedPurchase;
        private System.Windows.Forms.Label lblExemputedPurchase;
        private System.Windows.Forms.Label lblCapTaxVal5;
        private System.Windows.Forms.Label lblTaxVal5;
        private System.Windows.Forms.Label lblCapTaxVal12;
        private System.Windows.Forms.Label lblTaxVal12;
        private System.Windows.Forms.Label lblCapTaxVal18;
        private System.Windows.Forms.Label lblTaxVal18;
        private System.Windows.Forms.Label lblCapTaxVal28;
        private System.Windows.Forms.Label lblTaxVal28;
        private System.Windows.Forms.Label lblCapCgst2;
        private System.Windows.Forms.Label lblCgst2;
        private System.Windows.Forms.Label lblCapCgst6;
        private System.Windows.Forms.Label lblCgst6;
        private System.Windows.Forms.Label lblCapCgst9;
        private System.Windows.Forms.Label lblCgst9;
        private System.Windows.Forms.Label lblCapCgst14;
        private System.Windows.Forms.Label lblCgst14;
        private System.Windows.Forms.Label lblCapCESS;
        private System.Windows.Forms.Label lblCESS;
        private System.Windows.Forms.Label lblCapSgst2;
        private System.Windows.Forms.Label lblSgst2;
        private System.Windows.Forms.Label lblCapSgst6;
        private System.Windows.Forms.Label lblSgst6;
        private System.Windows.Forms.Label lblCapSgst9;
        private System.Windows.Forms.Label lblSgst9;
        private System.Windows.Forms.Label lblCapSgst14;
        private System.Windows.Forms.Label lblSgst14;
        private System.Windows.Forms.Label lblCapDicsount;
        private System.Windows.Forms.Label lblDicsount;
        private System.Windows.Forms.Label lblCapIgst5;
        private System.Windows.Forms.Label lblIgst5;
        private System.Windows.Forms.Label lblCapIgst12;
        private System.Windows.Forms.Label lblIgst12;
        private System.Windows.Forms.Label lblCapIgst18;
        private System.Windows.Forms.Label lblIgst18;
        private System.Windows.Forms.Label lblCapIgst28;
        private System.Windows.Forms.Label lblIgst28;
        private System.Windows.Forms.Label lblCapFrieght;
        private System.Windows.Forms.Label lblFrieght;
        private System.Windows.Forms.Label lblCapSHIP_VAL;
        private System.Windows.Forms.Label lblSHIP_VAL;
        private System.Windows.Forms.Label lblCapSHIP_GST_RATE;
        private System.Windows.Forms.Label lblSHIP_GST_RATE;
        private System.Windows.Forms.Label lblCapSHIP_CGST;
        private System.Windows.Forms.Label lblSHIP_CGST;
        private System.Windows.Forms.Label lblCapSHIP_SGST;
        private System.Windows.Forms.Label lblSHIP_SGST;
        private System.Windows.Forms.Label lblCapSHIP_IGST;
        private System.Windows.Forms.Label lblSHIP_IGST;
        private System.Windows.Forms.Label lblCapTcsPoint1;
        private System.Windows.Forms.Label lblTcsPoint1;
        private System.Windows.Forms.Label lblCapTcsPoint75;
        private System.Windows.Forms.Label lblTcsPoint75;
        private System.Windows.Forms.Label lblCapTDS;
        private System.Windows.Forms.Label lblTDS;
        private System.Windows.Forms.Label lblCapExpenseVal;
        private System.Windows.Forms.Label lblExpenseVal;
        private System.Windows.Forms.Label lblCapAdjest;
        private System.Windows.Forms.Label lblAdjest;
        private System.Windows.Forms.Label lblCapExpNarr;
        private System.Windows.Forms.Label lblExpNarr;
        private System.Windows.Forms.Label lblCapRemark;
        private System.Windows.Forms.TextBox txtRemark;
        private System.Windows.Forms.Label lblCapTotal;
        private System.Windows.Forms.Label lblTotal;
    }
}
