namespace GstBilling.UserCustomControl
{
    partial class ucSaleShippingDetail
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
            this.lblCapAckNO = new System.Windows.Forms.Label();
            this.txtAckNO = new System.Windows.Forms.TextBox();
            this.lblCapVehicleNo = new System.Windows.Forms.Label();
            this.txtVehicleNo = new System.Windows.Forms.TextBox();
            this.lblCapGrNo = new System.Windows.Forms.Label();
            this.txtGrNo = new System.Windows.Forms.TextBox();
            this.lblCapPoNo = new System.Windows.Forms.Label();
            this.txtPoNo = new System.Windows.Forms.TextBox();
            this.lblCapAckDate = new System.Windows.Forms.Label();
            this.dtAckDate = new System.Windows.Forms.DateTimePicker();
            this.lblCapPoDate = new System.Windows.Forms.Label();
            this.dtPoDate = new System.Windows.Forms.DateTimePicker();
            this.btnSaveShipp = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTitle.Location = new System.Drawing.Point(3, 5);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(360, 24);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Shipping Details";
            // 
            // lblCapAckNO
            // 
            this.lblCapAckNO.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCapAckNO.Location = new System.Drawing.Point(10, 38);
            this.lblCapAckNO.Name = "lblCapAckNO";
            this.lblCapAckNO.Size = new System.Drawing.Size(120, 22);
            this.lblCapAckNO.TabIndex = 1;
            this.lblCapAckNO.Text = "Ack. No.";
            this.lblCapAckNO.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtAckNO
            // 
            this.txtAckNO.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAckNO.Location = new System.Drawing.Point(135, 36);
            this.txtAckNO.Name = "txtAckNO";
            this.txtAckNO.Size = new System.Drawing.Size(220, 23);
            this.txtAckNO.TabIndex = 2;
            // 
            // lblCapVehicleNo
            // 
            this.lblCapVehicleNo.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCapVehicleNo.Location = new System.Drawing.Point(10, 66);
            this.lblCapVehicleNo.Name = "lblCapVehicleNo";
            this.lblCapVehicleNo.Size = new System.Drawing.Size(120, 22);
            this.lblCapVehicleNo.TabIndex = 3;
            this.lblCapVehicleNo.Text = "Vehicle No.";
            this.lblCapVehicleNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtVehicleNo
            // 
            this.txtVehicleNo.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtVehicleNo.Location = new System.Drawing.Point(135, 64);
            this.txtVehicleNo.Name = "txtVehicleNo";
            this.txtVehicleNo.Size = new System.Drawing.Size(220, 23);
            this.txtVehicleNo.TabIndex = 4;
            // 
            // lblCapGrNo
            // 
            this.lblCapGrNo.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCapGrNo.Location = new System.Drawing.Point(10, 94);
            this.lblCapGrNo.Name = "lblCapGrNo";
            this.lblCapGrNo.Size = new System.Drawing.Size(120, 22);
            this.lblCapGrNo.TabIndex = 5;
            this.lblCapGrNo.Text = "G.R. No.";
            this.lblCapGrNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtGrNo
            // 
            this.txtGrNo.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGrNo.Location = new System.Drawing.Point(135, 92);
            this.txtGrNo.Name = "txtGrNo";
            this.txtGrNo.Size = new System.Drawing.Size(220, 23);
            this.txtGrNo.TabIndex = 6;
            // 
            // lblCapPoNo
            // 
            this.lblCapPoNo.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCapPoNo.Location = new System.Drawing.Point(10, 122);
            this.lblCapPoNo.Name = "lblCapPoNo";
            this.lblCapPoNo.Size = new System.Drawing.Size(120, 22);
            this.lblCapPoNo.TabIndex = 7;
            this.lblCapPoNo.Text = "P.O. No.";
            this.lblCapPoNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtPoNo
            // 
            this.txtPoNo.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPoNo.Location = new System.Drawing.Point(135, 120);
            this.txtPoNo.Name = "txtPoNo";
            this.txtPoNo.Size = new System.Drawing.Size(220, 23);
            this.txtPoNo.TabIndex = 8;
            // 
            // lblCapAckDate
            // 
            this.lblCapAckDate.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCapAckDate.Location = new System.Drawing.Point(10, 150);
            this.lblCapAckDate.Name = "lblCapAckDate";
            this.lblCapAckDate.Size = new System.Drawing.Size(120, 22);
            this.lblCapAckDate.TabIndex = 9;
            this.lblCapAckDate.Text = "Ack. Date";
            this.lblCapAckDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dtAckDate
            // 
            this.dtAckDate.Location = new System.Drawing.Point(135, 148);
            this.dtAckDate.Name = "dtAckDate";
            this.dtAckDate.Size = new System.Drawing.Size(150, 23);
            this.dtAckDate.TabIndex = 10;
            this.dtAckDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtAckDate.CustomFormat = "dd/MM/yyyy";
            // 
            // lblCapPoDate
            // 
            this.lblCapPoDate.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCapPoDate.Location = new System.Drawing.Point(10, 178);
            this.lblCapPoDate.Name = "lblCapPoDate";
            this.lblCapPoDate.Size = new System.Drawing.Size(120, 22);
            this.lblCapPoDate.TabIndex = 11;
            this.lblCapPoDate.Text = "P.O. Date";
            this.lblCapPoDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dtPoDate
            // 
            this.dtPoDate.Location = new System.Drawing.Point(135, 176);
            this.dtPoDate.Name = "dtPoDate";
            this.dtPoDate.Size = new System.Drawing.Size(150, 23);
            this.dtPoDate.TabIndex = 12;
            this.dtPoDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtPoDate.CustomFormat = "dd/MM/yyyy";
            // 
            // btnSaveShipp
            // 
            this.btnSaveShipp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnSaveShipp.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSaveShipp.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSaveShipp.ForeColor = System.Drawing.Color.Black;
            this.btnSaveShipp.Location = new System.Drawing.Point(125, 210);
            this.btnSaveShipp.Name = "btnSaveShipp";
            this.btnSaveShipp.Size = new System.Drawing.Size(110, 29);
            this.btnSaveShipp.TabIndex = 13;
            this.btnSaveShipp.Text = "Save";
            this.btnSaveShipp.UseVisualStyleBackColor = false;
            this.btnSaveShipp.Click += new System.EventHandler(this.btnSaveShipp_Click);
            // 
            // ucSaleShippingDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.btnSaveShipp);
            this.Controls.Add(this.dtPoDate);
            this.Controls.Add(this.lblCapPoDate);
            this.Controls.Add(this.dtAckDate);
            this.Controls.Add(this.lblCapAckDate);
            this.Controls.Add(this.txtPoNo);
            this.Controls.Add(this.lblCapPoNo);
            this.Controls.Add(this.txtGrNo);
            this.Controls.Add(this.lblCapGrNo);
            this.Controls.Add(this.txtVehicleNo);
            this.Controls.Add(this.lblCapVehicleNo);
            this.Controls.Add(this.txtAckNO);
            this.Controls.Add(this.lblCapAckNO);
            this.Controls.Add(this.lblTitle);
            this.Name = "ucSaleShippingDetail";
            this.Size = new System.Drawing.Size(370, 250);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblCapAckNO;
        private System.Windows.Forms.TextBox txtAckNO;
        private System.Windows.Forms.Label lblCapVehicleNo;
        private System.Windows.Forms.TextBox txtVehicleNo;
        private System.Windows.Forms.Label lblCapGrNo;
        private System.Windows.Forms.TextBox txtGrNo;
        private System.Windows.Forms.Label lblCapPoNo;
        private System.Windows.Forms.TextBox txtPoNo;
        private System.Windows.Forms.Label lblCapAckDate;
        private System.Windows.Forms.DateTimePicker dtAckDate;
        private System.Windows.Forms.Label lblCapPoDate;
        private System.Windows.Forms.DateTimePicker dtPoDate;
        private System.Windows.Forms.Button btnSaveShipp;
    }
}
