namespace GstBilling.UserCustomControl
{
    partial class ucPartyDetails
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
            this.lblCapPartyName = new System.Windows.Forms.Label();
            this.lblPartyName = new System.Windows.Forms.Label();
            this.lblCapAddress = new System.Windows.Forms.Label();
            this.lblAddress = new System.Windows.Forms.Label();
            this.lblCapCity = new System.Windows.Forms.Label();
            this.lblCity = new System.Windows.Forms.Label();
            this.lblCapGstin = new System.Windows.Forms.Label();
            this.lblGstin = new System.Windows.Forms.Label();
            this.lblCapPhone = new System.Windows.Forms.Label();
            this.lblPhone = new System.Windows.Forms.Label();
            this.lblCapMobile = new System.Windows.Forms.Label();
            this.lblMobile = new System.Windows.Forms.Label();
            this.lblCapDlNo = new System.Windows.Forms.Label();
            this.lblDlNo = new System.Windows.Forms.Label();
            this.lblCapBalance = new System.Windows.Forms.Label();
            this.lblBalance = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblCapPartyName
            // 
            this.lblCapPartyName.Location = new System.Drawing.Point(5, 7);
            this.lblCapPartyName.Name = "lblCapPartyName";
            this.lblCapPartyName.Size = new System.Drawing.Size(80, 20);
            this.lblCapPartyName.TabIndex = 0;
            this.lblCapPartyName.Text = "Party";
            this.lblCapPartyName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCapPartyName.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // lblPartyName
            // 
            this.lblPartyName.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPartyName.Location = new System.Drawing.Point(85, 5);
            this.lblPartyName.Name = "lblPartyName";
            this.lblPartyName.Size = new System.Drawing.Size(230, 22);
            this.lblPartyName.TabIndex = 1;
            this.lblPartyName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblPartyName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // lblCapAddress
            // 
            this.lblCapAddress.Location = new System.Drawing.Point(5, 33);
            this.lblCapAddress.Name = "lblCapAddress";
            this.lblCapAddress.Size = new System.Drawing.Size(80, 20);
            this.lblCapAddress.TabIndex = 2;
            this.lblCapAddress.Text = "Address";
            this.lblCapAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCapAddress.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // lblAddress
            // 
            this.lblAddress.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAddress.Location = new System.Drawing.Point(85, 31);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(230, 22);
            this.lblAddress.TabIndex = 3;
            this.lblAddress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblAddress.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // lblCapCity
            // 
            this.lblCapCity.Location = new System.Drawing.Point(5, 59);
            this.lblCapCity.Name = "lblCapCity";
            this.lblCapCity.Size = new System.Drawing.Size(80, 20);
            this.lblCapCity.TabIndex = 4;
            this.lblCapCity.Text = "City";
            this.lblCapCity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCapCity.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // lblCity
            // 
            this.lblCity.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCity.Location = new System.Drawing.Point(85, 57);
            this.lblCity.Name = "lblCity";
            this.lblCity.Size = new System.Drawing.Size(230, 22);
            this.lblCity.TabIndex = 5;
            this.lblCity.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCity.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // lblCapGstin
            // 
            this.lblCapGstin.Location = new System.Drawing.Point(5, 85);
            this.lblCapGstin.Name = "lblCapGstin";
            this.lblCapGstin.Size = new System.Drawing.Size(80, 20);
            this.lblCapGstin.TabIndex = 6;
            this.lblCapGstin.Text = "GSTIN";
            this.lblCapGstin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCapGstin.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // lblGstin
            // 
            this.lblGstin.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGstin.Location = new System.Drawing.Point(85, 83);
            this.lblGstin.Name = "lblGstin";
            this.lblGstin.Size = new System.Drawing.Size(230, 22);
            this.lblGstin.TabIndex = 7;
            this.lblGstin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblGstin.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // lblCapPhone
            // 
            this.lblCapPhone.Location = new System.Drawing.Point(5, 111);
            this.lblCapPhone.Name = "lblCapPhone";
            this.lblCapPhone.Size = new System.Drawing.Size(80, 20);
            this.lblCapPhone.TabIndex = 8;
            this.lblCapPhone.Text = "Phone";
            this.lblCapPhone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCapPhone.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // lblPhone
            // 
            this.lblPhone.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPhone.Location = new System.Drawing.Point(85, 109);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Size = new System.Drawing.Size(230, 22);
            this.lblPhone.TabIndex = 9;
            this.lblPhone.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblPhone.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // lblCapMobile
            // 
            this.lblCapMobile.Location = new System.Drawing.Point(5, 137);
            this.lblCapMobile.Name = "lblCapMobile";
            this.lblCapMobile.Size = new System.Drawing.Size(80, 20);
            this.lblCapMobile.TabIndex = 10;
            this.lblCapMobile.Text = "Mobile";
            this.lblCapMobile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCapMobile.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // lblMobile
            // 
            this.lblMobile.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMobile.Location = new System.Drawing.Point(85, 135);
            this.lblMobile.Name = "lblMobile";
            this.lblMobile.Size = new System.Drawing.Size(230, 22);
            this.lblMobile.TabIndex = 11;
            this.lblMobile.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblMobile.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // lblCapDlNo
            // 
            this.lblCapDlNo.Location = new System.Drawing.Point(5, 163);
            this.lblCapDlNo.Name = "lblCapDlNo";
            this.lblCapDlNo.Size = new System.Drawing.Size(80, 20);
            this.lblCapDlNo.TabIndex = 12;
            this.lblCapDlNo.Text = "D.L. No.";
            this.lblCapDlNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCapDlNo.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // lblDlNo
            // 
            this.lblDlNo.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDlNo.Location = new System.Drawing.Point(85, 161);
            this.lblDlNo.Name = "lblDlNo";
            this.lblDlNo.Size = new System.Drawing.Size(230, 22);
            this.lblDlNo.TabIndex = 13;
            this.lblDlNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDlNo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // lblCapBalance
            // 
            this.lblCapBalance.Location = new System.Drawing.Point(5, 189);
            this.lblCapBalance.Name = "lblCapBalance";
            this.lblCapBalance.Size = new System.Drawing.Size(80, 20);
            this.lblCapBalance.TabIndex = 14;
            this.lblCapBalance.Text = "Balance";
            this.lblCapBalance.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCapBalance.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // lblBalance
            // 
            this.lblBalance.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBalance.Location = new System.Drawing.Point(85, 187);
            this.lblBalance.Name = "lblBalance";
            this.lblBalance.Size = new System.Drawing.Size(230, 22);
            this.lblBalance.TabIndex = 15;
            this.lblBalance.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblBalance.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // ucPartyDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.lblBalance);
            this.Controls.Add(this.lblCapBalance);
            this.Controls.Add(this.lblDlNo);
            this.Controls.Add(this.lblCapDlNo);
            this.Controls.Add(this.lblMobile);
            this.Controls.Add(this.lblCapMobile);
            this.Controls.Add(this.lblPhone);
            this.Controls.Add(this.lblCapPhone);
            this.Controls.Add(this.lblGstin);
            this.Controls.Add(this.lblCapGstin);
            this.Controls.Add(this.lblCity);
            this.Controls.Add(this.lblCapCity);
            this.Controls.Add(this.lblAddress);
            this.Controls.Add(this.lblCapAddress);
            this.Controls.Add(this.lblPartyName);
            this.Controls.Add(this.lblCapPartyName);
            this.Name = "ucPartyDetails";
            this.Size = new System.Drawing.Size(335, 218);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblCapPartyName;
        private System.Windows.Forms.Label lblPartyName;
        private System.Windows.Forms.Label lblCapAddress;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.Label lblCapCity;
        private System.Windows.Forms.Label lblCity;
        private System.Windows.Forms.Label lblCapGstin;
        private System.Windows.Forms.Label lblGstin;
        private System.Windows.Forms.Label lblCapPhone;
        private System.Windows.Forms.Label lblPhone;
        private System.Windows.Forms.Label lblCapMobile;
        private System.Windows.Forms.Label lblMobile;
        private System.Windows.Forms.Label lblCapDlNo;
        private System.Windows.Forms.Label lblDlNo;
        private System.Windows.Forms.Label lblCapBalance;
        private System.Windows.Forms.Label lblBalance;
    }
}
