namespace GstBilling.UserCustomControl
{
    partial class ucSaleGstinFill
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
            this.lblCapGstin = new System.Windows.Forms.Label();
            this.txtGstin = new System.Windows.Forms.TextBox();
            this.lblCapDl = new System.Windows.Forms.Label();
            this.txtDlNo = new System.Windows.Forms.TextBox();
            this.lblCapDl2 = new System.Windows.Forms.Label();
            this.txtDlNo2 = new System.Windows.Forms.TextBox();
            this.lblCapFood = new System.Windows.Forms.Label();
            this.txtFoodLic = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTitle.Location = new System.Drawing.Point(3, 5);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(380, 24);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Party GSTIN Not Found, Please Fill";
            // 
            // lblCapGstin
            // 
            this.lblCapGstin.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCapGstin.Location = new System.Drawing.Point(10, 38);
            this.lblCapGstin.Name = "lblCapGstin";
            this.lblCapGstin.Size = new System.Drawing.Size(120, 22);
            this.lblCapGstin.TabIndex = 1;
            this.lblCapGstin.Text = "GSTIN";
            this.lblCapGstin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtGstin
            // 
            this.txtGstin.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGstin.Location = new System.Drawing.Point(135, 36);
            this.txtGstin.Name = "txtGstin";
            this.txtGstin.Size = new System.Drawing.Size(240, 23);
            this.txtGstin.TabIndex = 2;
            this.txtGstin.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtGstin.MaxLength = 15;
            // 
            // lblCapDl
            // 
            this.lblCapDl.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCapDl.Location = new System.Drawing.Point(10, 66);
            this.lblCapDl.Name = "lblCapDl";
            this.lblCapDl.Size = new System.Drawing.Size(120, 22);
            this.lblCapDl.TabIndex = 3;
            this.lblCapDl.Text = "D.L. No.";
            this.lblCapDl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtDlNo
            // 
            this.txtDlNo.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDlNo.Location = new System.Drawing.Point(135, 64);
            this.txtDlNo.Name = "txtDlNo";
            this.txtDlNo.Size = new System.Drawing.Size(240, 23);
            this.txtDlNo.TabIndex = 4;
            // 
            // lblCapDl2
            // 
            this.lblCapDl2.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCapDl2.Location = new System.Drawing.Point(10, 94);
            this.lblCapDl2.Name = "lblCapDl2";
            this.lblCapDl2.Size = new System.Drawing.Size(120, 22);
            this.lblCapDl2.TabIndex = 5;
            this.lblCapDl2.Text = "D.L. No. 2";
            this.lblCapDl2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtDlNo2
            // 
            this.txtDlNo2.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDlNo2.Location = new System.Drawing.Point(135, 92);
            this.txtDlNo2.Name = "txtDlNo2";
            this.txtDlNo2.Size = new System.Drawing.Size(240, 23);
            this.txtDlNo2.TabIndex = 6;
            // 
            // lblCapFood
            // 
            this.lblCapFood.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCapFood.Location = new System.Drawing.Point(10, 122);
            this.lblCapFood.Name = "lblCapFood";
            this.lblCapFood.Size = new System.Drawing.Size(120, 22);
            this.lblCapFood.TabIndex = 7;
            this.lblCapFood.Text = "Food Licence";
            this.lblCapFood.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtFoodLic
            // 
            this.txtFoodLic.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFoodLic.Location = new System.Drawing.Point(135, 120);
            this.txtFoodLic.Name = "txtFoodLic";
            this.txtFoodLic.Size = new System.Drawing.Size(240, 23);
            this.txtFoodLic.TabIndex = 8;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSave.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.ForeColor = System.Drawing.Color.Black;
            this.btnSave.Location = new System.Drawing.Point(80, 155);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(110, 29);
            this.btnSave.TabIndex = 9;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnClose.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = System.Drawing.Color.Black;
            this.btnClose.Location = new System.Drawing.Point(200, 155);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(110, 29);
            this.btnClose.TabIndex = 10;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // ucSaleGstinFill
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtFoodLic);
            this.Controls.Add(this.lblCapFood);
            this.Controls.Add(this.txtDlNo2);
            this.Controls.Add(this.lblCapDl2);
            this.Controls.Add(this.txtDlNo);
            this.Controls.Add(this.lblCapDl);
            this.Controls.Add(this.txtGstin);
            this.Controls.Add(this.lblCapGstin);
            this.Controls.Add(this.lblTitle);
            this.Name = "ucSaleGstinFill";
            this.Size = new System.Drawing.Size(390, 195);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblCapGstin;
        private System.Windows.Forms.TextBox txtGstin;
        private System.Windows.Forms.Label lblCapDl;
        private System.Windows.Forms.TextBox txtDlNo;
        private System.Windows.Forms.Label lblCapDl2;
        private System.Windows.Forms.TextBox txtDlNo2;
        private System.Windows.Forms.Label lblCapFood;
        private System.Windows.Forms.TextBox txtFoodLic;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClose;
    }
}
