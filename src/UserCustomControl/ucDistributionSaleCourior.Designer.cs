namespace GstBilling.UserCustomControl
{
    partial class ucDistributionSaleCourior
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
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblCapOrderNo = new System.Windows.Forms.Label();
            this.txtOrderNo = new System.Windows.Forms.TextBox();
            this.lblCapOrderDate = new System.Windows.Forms.Label();
            this.dtOrderDate = new System.Windows.Forms.DateTimePicker();
            this.lblCapOrderThru = new System.Windows.Forms.Label();
            this.txtOrderThru = new System.Windows.Forms.TextBox();
            this.lblCapCarrier = new System.Windows.Forms.Label();
            this.txtCarrier = new System.Windows.Forms.TextBox();
            this.lblCapLrNo = new System.Windows.Forms.Label();
            this.txtLrNo = new System.Windows.Forms.TextBox();
            this.lblCapLrDate = new System.Windows.Forms.Label();
            this.dtLrDate = new System.Windows.Forms.DateTimePicker();
            this.lblCapPvtMark = new System.Windows.Forms.Label();
            this.txtPvtMark = new System.Windows.Forms.TextBox();
            this.lblCapWeight = new System.Windows.Forms.Label();
            this.txtWeight = new GstBilling.CustomControl.DecimalTxtBox();
            this.lblCapFrieght = new System.Windows.Forms.Label();
            this.txtFrieght = new GstBilling.CustomControl.DecimalTxtBox();
            this.lblCapCase = new System.Windows.Forms.Label();
            this.txtCase = new GstBilling.CustomControl.IntTextBox();
            this.lblCapRemark = new System.Windows.Forms.Label();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTitle.Location = new System.Drawing.Point(3, 5);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(420, 24);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Order And Courier Details";
            // 
            // lblCapOrderNo
            // 
            this.lblCapOrderNo.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCapOrderNo.Location = new System.Drawing.Point(10, 38);
            this.lblCapOrderNo.Name = "lblCapOrderNo";
            this.lblCapOrderNo.Size = new System.Drawing.Size(130, 22);
            this.lblCapOrderNo.TabIndex = 1;
            this.lblCapOrderNo.Text = "Order No.";
            this.lblCapOrderNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtOrderNo
            // 
            this.txtOrderNo.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOrderNo.Location = new System.Drawing.Point(145, 36);
            this.txtOrderNo.Name = "txtOrderNo";
            this.txtOrderNo.Size = new System.Drawing.Size(270, 23);
            this.txtOrderNo.TabIndex = 2;
            // 
            // lblCapOrderDate
            // 
            this.lblCapOrderDate.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCapOrderDate.Location = new System.Drawing.Point(10, 66);
            this.lblCapOrderDate.Name = "lblCapOrderDate";
            this.lblCapOrderDate.Size = new System.Drawing.Size(130, 22);
            this.lblCapOrderDate.TabIndex = 3;
            this.lblCapOrderDate.Text = "Order Date";
            this.lblCapOrderDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dtOrderDate
            // 
            this.dtOrderDate.Location = new System.Drawing.Point(145, 64);
            this.dtOrderDate.Name = "dtOrderDate";
            this.dtOrderDate.Size = new System.Drawing.Size(150, 23);
            this.dtOrderDate.TabIndex = 4;
            this.dtOrderDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtOrderDate.CustomFormat = "dd/MM/yyyy";
            // 
            // lblCapOrderThru
            // 
            this.lblCapOrderThru.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCapOrderThru.Location = new System.Drawing.Point(10, 94);
            this.lblCapOrderThru.Name = "lblCapOrderThru";
            this.lblCapOrderThru.Size = new System.Drawing.Size(130, 22);
            this.lblCapOrderThru.TabIndex = 5;
            this.lblCapOrderThru.Text = "Order Through";
            this.lblCapOrderThru.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtOrderThru
            // 
            this.txtOrderThru.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOrderThru.Location = new System.Drawing.Point(145, 92);
            this.txtOrderThru.Name = "txtOrderThru";
            this.txtOrderThru.Size = new System.Drawing.Size(270, 23);
            this.txtOrderThru.TabIndex = 6;
            // 
            // lblCapCarrier
            // 
            this.lblCapCarrier.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCapCarrier.Location = new System.Drawing.Point(10, 122);
            this.lblCapCarrier.Name = "lblCapCarrier";
            this.lblCapCarrier.Size = new System.Drawing.Size(130, 22);
            this.lblCapCarrier.TabIndex = 7;
            this.lblCapCarrier.Text = "Carrier";
            this.lblCapCarrier.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtCarrier
            // 
            this.txtCarrier.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCarrier.Location = new System.Drawing.Point(145, 120);
            this.txtCarrier.Name = "txtCarrier";
            this.txtCarrier.Size = new System.Drawing.Size(270, 23);
            this.txtCarrier.TabIndex = 8;
            // 
            // lblCapLrNo
            // 
            this.lblCapLrNo.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCapLrNo.Location = new System.Drawing.Point(10, 150);
            this.lblCapLrNo.Name = "lblCapLrNo";
            this.lblCapLrNo.Size = new System.Drawing.Size(130, 22);
            this.lblCapLrNo.TabIndex = 9;
            this.lblCapLrNo.Text = "L.R. No.";
            this.lblCapLrNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtLrNo
            // 
            this.txtLrNo.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLrNo.Location = new System.Drawing.Point(145, 148);
            this.txtLrNo.Name = "txtLrNo";
            this.txtLrNo.Size = new System.Drawing.Size(270, 23);
            this.txtLrNo.TabIndex = 10;
            // 
            // lblCapLrDate
            // 
            this.lblCapLrDate.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCapLrDate.Location = new System.Drawing.Point(10, 178);
            this.lblCapLrDate.Name = "lblCapLrDate";
            this.lblCapLrDate.Size = new System.Drawing.Size(130, 22);
            this.lblCapLrDate.TabIndex = 11;
            this.lblCapLrDate.Text = "L.R. Date";
            this.lblCapLrDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dtLrDate
            // 
            this.dtLrDate.Location = new System.Drawing.Point(145, 176);
            this.dtLrDate.Name = "dtLrDate";
            this.dtLrDate.Size = new System.Drawing.Size(150, 23);
            this.dtLrDate.TabIndex = 12;
            this.dtLrDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtLrDate.CustomFormat = "dd/MM/yyyy";
            // 
            // lblCapPvtMark
            // 
            this.lblCapPvtMark.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCapPvtMark.Location = new System.Drawing.Point(10, 206);
            this.lblCapPvtMark.Name = "lblCapPvtMark";
            this.lblCapPvtMark.Size = new System.Drawing.Size(130, 22);
            this.lblCapPvtMark.TabIndex = 13;
            this.lblCapPvtMark.Text = "Pvt. Mark";
            this.lblCapPvtMark.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtPvtMark
            // 
            this.txtPvtMark.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPvtMark.Location = new System.Drawing.Point(145, 204);
            this.txtPvtMark.Name = "txtPvtMark";
            this.txtPvtMark.Size = new System.Drawing.Size(270, 23);
            this.txtPvtMark.TabIndex = 14;
            // 
            // lblCapWeight
            // 
            this.lblCapWeight.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCapWeight.Location = new System.Drawing.Point(10, 234);
            this.lblCapWeight.Name = "lblCapWeight";
            this.lblCapWeight.Size = new System.Drawing.Size(130, 22);
            this.lblCapWeight.TabIndex = 15;
            this.lblCapWeight.Text = "Weight";
            this.lblCapWeight.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtWeight
            // 
            this.txtWeight.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtWeight.Location = new System.Drawing.Point(145, 232);
            this.txtWeight.Name = "txtWeight";
            this.txtWeight.Size = new System.Drawing.Size(150, 23);
            this.txtWeight.TabIndex = 16;
            // 
            // lblCapFrieght
            // 
            this.lblCapFrieght.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCapFrieght.Location = new System.Drawing.Point(10, 262);
            this.lblCapFrieght.Name = "lblCapFrieght";
            this.lblCapFrieght.Size = new System.Drawing.Size(130, 22);
            this.lblCapFrieght.TabIndex = 17;
            this.lblCapFrieght.Text = "Freight";
            this.lblCapFrieght.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtFrieght
            // 
            this.txtFrieght.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFrieght.Location = new System.Drawing.Point(145, 260);
            this.txtFrieght.Name = "txtFrieght";
            this.txtFrieght.Size = new System.Drawing.Size(150, 23);
            this.txtFrieght.TabIndex = 18;
            // 
            // lblCapCase
            // 
            this.lblCapCase.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCapCase.Location = new System.Drawing.Point(10, 290);
            this.lblCapCase.Name = "lblCapCase";
            this.lblCapCase.Size = new System.Drawing.Size(130, 22);
            this.lblCapCase.TabIndex = 19;
            this.lblCapCase.Text = "No. Of Case";
            this.lblCapCase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtCase
            // 
            this.txtCase.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCase.Location = new System.Drawing.Point(145, 288);
            this.txtCase.Name = "txtCase";
            this.txtCase.Size = new System.Drawing.Size(150, 23);
            this.txtCase.TabIndex = 20;
            // 
            // lblCapRemark
            // 
            this.lblCapRemark.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCapRemark.Location = new System.Drawing.Point(10, 318);
            this.lblCapRemark.Name = "lblCapRemark";
            this.lblCapRemark.Size = new System.Drawing.Size(130, 22);
            this.lblCapRemark.TabIndex = 21;
            this.lblCapRemark.Text = "Remark";
            this.lblCapRemark.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtRemark
            // 
            this.txtRemark.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRemark.Location = new System.Drawing.Point(145, 316);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(270, 23);
            this.txtRemark.TabIndex = 22;
            // 
            // ucDistributionSaleCourior
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.txtRemark);
            this.Controls.Add(this.lblCapRemark);
            this.Controls.Add(this.txtCase);
            this.Controls.Add(this.lblCapCase);
            this.Controls.Add(this.txtFrieght);
            this.Controls.Add(this.lblCapFrieght);
            this.Controls.Add(this.txtWeight);
            this.Controls.Add(this.lblCapWeight);
            this.Controls.Add(this.txtPvtMark);
            this.Controls.Add(this.lblCapPvtMark);
            this.Controls.Add(this.dtLrDate);
            this.Controls.Add(this.lblCapLrDate);
            this.Controls.Add(this.txtLrNo);
            this.Controls.Add(this.lblCapLrNo);
            this.Controls.Add(this.txtCarrier);
            this.Controls.Add(this.lblCapCarrier);
            this.Controls.Add(this.txtOrderThru);
            this.Controls.Add(this.lblCapOrderThru);
            this.Controls.Add(this.dtOrderDate);
            this.Controls.Add(this.lblCapOrderDate);
            this.Controls.Add(this.txtOrderNo);
            this.Controls.Add(this.lblCapOrderNo);
            this.Controls.Add(this.lblTitle);
            this.Name = "ucDistributionSaleCourior";
            this.Size = new System.Drawing.Size(430, 354);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblCapOrderNo;
        private System.Windows.Forms.TextBox txtOrderNo;
        private System.Windows.Forms.Label lblCapOrderDate;
        private System.Windows.Forms.DateTimePicker dtOrderDate;
        private System.Windows.Forms.Label lblCapOrderThru;
        private System.Windows.Forms.TextBox txtOrderThru;
        private System.Windows.Forms.Label lblCapCarrier;
        private System.Windows.Forms.TextBox txtCarrier;
        private System.Windows.Forms.Label lblCapLrNo;
        private System.Windows.Forms.TextBox txtLrNo;
        private System.Windows.Forms.Label lblCapLrDate;
        private System.Windows.Forms.DateTimePicker dtLrDate;
        private System.Windows.Forms.Label lblCapPvtMark;
        private System.Windows.Forms.TextBox txtPvtMark;
        private System.Windows.Forms.Label lblCapWeight;
        private GstBilling.CustomControl.DecimalTxtBox txtWeight;
        private System.Windows.Forms.Label lblCapFrieght;
        private GstBilling.CustomControl.DecimalTxtBox txtFrieght;
        private System.Windows.Forms.Label lblCapCase;
        private GstBilling.CustomControl.IntTextBox txtCase;
        private System.Windows.Forms.Label lblCapRemark;
        private System.Windows.Forms.TextBox txtRemark;
    }
}
