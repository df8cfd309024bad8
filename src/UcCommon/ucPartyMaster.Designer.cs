namespace GstBilling.UcCommon
{
    partial class ucPartyMaster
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
            this.lblCapName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblCapAdr = new System.Windows.Forms.Label();
            this.txtAdr = new System.Windows.Forms.TextBox();
            this.lblCapCity = new System.Windows.Forms.Label();
            this.txtCity = new System.Windows.Forms.TextBox();
            this.lblCapGstin = new System.Windows.Forms.Label();
            this.txtGstin = new System.Windows.Forms.TextBox();
            this.lblCapMobile = new System.Windows.Forms.Label();
            this.txtMobile = new System.Windows.Forms.TextBox();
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
            this.lblTitle.Size = new System.Drawing.Size(400, 24);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "New Party";
            // 
            // lblCapName
            // 
            this.lblCapName.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCapName.Location = new System.Drawing.Point(10, 38);
            this.lblCapName.Name = "lblCapName";
            this.lblCapName.Size = new System.Drawing.Size(110, 22);
            this.lblCapName.TabIndex = 1;
            this.lblCapName.Text = "Party Name";
            this.lblCapName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtName
            // 
            this.txtName.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtName.Location = new System.Drawing.Point(125, 36);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(280, 23);
            this.txtName.TabIndex = 2;
            // 
            // lblCapAdr
            // 
            this.lblCapAdr.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCapAdr.Location = new System.Drawing.Point(10, 66);
            this.lblCapAdr.Name = "lblCapAdr";
            this.lblCapAdr.Size = new System.Drawing.Size(110, 22);
            this.lblCapAdr.TabIndex = 3;
            this.lblCapAdr.Text = "Address";
            this.lblCapAdr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtAdr
            // 
            this.txtAdr.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAdr.Location = new System.Drawing.Point(125, 64);
            this.txtAdr.Name = "txtAdr";
            this.txtAdr.Size = new System.Drawing.Size(280, 23);
            this.txtAdr.TabIndex = 4;
            // 
            // lblCapCity
            // 
            this.lblCapCity.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCapCity.Location = new System.Drawing.Point(10, 94);
            this.lblCapCity.Name = "lblCapCity";
            this.lblCapCity.Size = new System.Drawing.Size(110, 22);
            this.lblCapCity.TabIndex = 5;
            this.lblCapCity.Text = "City";
            this.lblCapCity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtCity
            // 
            this.txtCity.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCity.Location = new System.Drawing.Point(125, 92);
            this.txtCity.Name = "txtCity";
            this.txtCity.Size = new System.Drawing.Size(280, 23);
            this.txtCity.TabIndex = 6;
            // 
            // lblCapGstin
            // 
            this.lblCapGstin.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCapGstin.Location = new System.Drawing.Point(10, 122);
            this.lblCapGstin.Name = "lblCapGstin";
            this.lblCapGstin.Size = new System.Drawing.Size(110, 22);
            this.lblCapGstin.TabIndex = 7;
            this.lblCapGstin.Text = "GSTIN";
            this.lblCapGstin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtGstin
            // 
            this.txtGstin.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGstin.Location = new System.Drawing.Point(125, 120);
            this.txtGstin.Name = "txtGstin";
            this.txtGstin.Size = new System.Drawing.Size(280, 23);
            this.txtGstin.TabIndex = 8;
            this.txtGstin.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            // 
            // lblCapMobile
            // 
            this.lblCapMobile.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCapMobile.Location = new System.Drawing.Point(10, 150);
            this.lblCapMobile.Name = "lblCapMobile";
            this.lblCapMobile.Size = new System.Drawing.Size(110, 22);
            this.lblCapMobile.TabIndex = 9;
            this.lblCapMobile.Text = "Mobile";
            this.lblCapMobile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtMobile
            // 
            this.txtMobile.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMobile.Location = new System.Drawing.Point(125, 148);
            this.txtMobile.Name = "txtMobile";
            this.txtMobile.Size = new System.Drawing.Size(280, 23);
            this.txtMobile.TabIndex = 10;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSave.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.ForeColor = System.Drawing.Color.Black;
            this.btnSave.Location = new System.Drawing.Point(90, 182);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(110, 29);
            this.btnSave.TabIndex = 11;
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
            this.btnClose.Location = new System.Drawing.Point(215, 182);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(110, 29);
            this.btnClose.TabIndex = 12;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // ucPartyMaster
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtMobile);
            this.Controls.Add(this.lblCapMobile);
            this.Controls.Add(this.txtGstin);
            this.Controls.Add(this.lblCapGstin);
            this.Controls.Add(this.txtCity);
            this.Controls.Add(this.lblCapCity);
            this.Controls.Add(this.txtAdr);
            this.Controls.Add(this.lblCapAdr);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblCapName);
            this.Controls.Add(this.lblTitle);
            this.Name = "ucPartyMaster";
            this.Size = new System.Drawing.Size(415, 222);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblCapName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblCapAdr;
        private System.Windows.Forms.TextBox txtAdr;
        private System.Windows.Forms.Label lblCapCity;
        private System.Windows.Forms.TextBox txtCity;
        private System.Windows.Forms.Label lblCapGstin;
        private System.Windows.Forms.TextBox txtGstin;
        private System.Windows.Forms.Label lblCapMobile;
        private System.Windows.Forms.TextBox txtMobile;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClose;
    }
}
