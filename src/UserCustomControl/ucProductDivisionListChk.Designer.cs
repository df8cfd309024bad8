namespace GstBilling.UserCustomControl
{
    partial class ucProductDivisionListChk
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
            this.chkFieldList = new System.Windows.Forms.CheckedListBox();
            this.linkSelectAll = new System.Windows.Forms.LinkLabel();
            this.btnClose = new System.Windows.Forms.Button();
            this.linkDeSelectAll = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // chkFieldList
            // 
            this.chkFieldList.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkFieldList.CheckOnClick = true;
            this.chkFieldList.Location = new System.Drawing.Point(2, 2);
            this.chkFieldList.Name = "chkFieldList";
            this.chkFieldList.Size = new System.Drawing.Size(296, 288);
            this.chkFieldList.TabIndex = 0;
            this.chkFieldList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(247)))), ((int)(((byte)(189)))));
            this.chkFieldList.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.chkFieldList_ItemCheck);
            this.chkFieldList.Enter += new System.EventHandler(this.chkFieldList_Enter);
            this.chkFieldList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chkFieldList_KeyDown);
            // 
            // linkSelectAll
            // 
            this.linkSelectAll.Location = new System.Drawing.Point(3, 296);
            this.linkSelectAll.Name = "linkSelectAll";
            this.linkSelectAll.Size = new System.Drawing.Size(80, 18);
            this.linkSelectAll.TabIndex = 1;
            this.linkSelectAll.Text = "Select All";
            this.linkSelectAll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkSelectAll_LinkClicked);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnClose.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = System.Drawing.Color.Black;
            this.btnClose.Location = new System.Drawing.Point(118, 294);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(63, 29);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // linkDeSelectAll
            // 
            this.linkDeSelectAll.Location = new System.Drawing.Point(191, 296);
            this.linkDeSelectAll.Name = "linkDeSelectAll";
            this.linkDeSelectAll.Size = new System.Drawing.Size(101, 18);
            this.linkDeSelectAll.TabIndex = 3;
            this.linkDeSelectAll.Text = "De-Select All";
            this.linkDeSelectAll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkDeSelectAll_LinkClicked);
            // 
            // ucProductDivisionListChk
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(247)))), ((int)(((byte)(189)))));
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.linkDeSelectAll);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.linkSelectAll);
            this.Controls.Add(this.chkFieldList);
            this.Name = "ucProductDivisionListChk";
            this.Size = new System.Drawing.Size(300, 330);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.CheckedListBox chkFieldList;
        private System.Windows.Forms.LinkLabel linkSelectAll;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.LinkLabel linkDeSelectAll;
    }
}
