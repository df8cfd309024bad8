using GstBilling.UcDisplay;

namespace GstBilling.Entry
{
    partial class fmGoodsReturnToSupplier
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlHead2 = new System.Windows.Forms.Panel();
            this.txtDbNo = new GstBilling.CustomControl.IntTextBox();
            this.txtPartyName = new GstBilling.CustomControl.AlfaCharTxtBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblLastSerialNo = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.dtDate = new GstBilling.CustomControl.MaskedDate();
            this.label2 = new System.Windows.Forms.Label();
            this.gridMain = new System.Windows.Forms.DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlSave = new GstBilling.UserCustomControl.ucSavePanel1();
            this.pnlTotalSelectedItem = new GstBilling.UserCustomControl.ucTotalSelectedItemPnl();
            this.pnlTotalItem = new GstBilling.UserCustomControl.ucTotalItemPnl();
            this.pnlTotalAmount = new GstBilling.UserCustomControl.ucTotalAmountPnl();
            this.pnlHead2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlHead2
            // 
            this.pnlHead2.BackColor = System.Drawing.Color.Gainsboro;
            this.pnlHead2.Controls.Add(this.txtDbNo);
            this.pnlHead2.Controls.Add(this.txtPartyName);
            this.pnlHead2.Controls.Add(this.label6);
            this.pnlHead2.Controls.Add(this.label4);
            this.pnlHead2.Controls.Add(this.lblLastSerialNo);
            this.pnlHead2.Controls.Add(this.label1);
            this.pnlHead2.Controls.Add(this.dtDate);
            this.pnlHead2.Controls.Add(this.label2);
            this.pnlHead2.Font = new System.Drawing.Font("Verdana", 10.5F);
            this.pnlHead2.Location = new System.Drawing.Point(4, 34);
            this.pnlHead2.Name = "pnlHead2";
            this.pnlHead2.Size = new System.Drawing.Size(1008, 37);
            this.pnlHead2.TabIndex = 1;
            // 
            // txtDbNo
            // 
            this.txtDbNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDbNo.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDbNo.IsRequired = false;
            this.txtDbNo.Location = new System.Drawing.Point(319, 6);
            this.txtDbNo.MaxLength = 4;
            this.txtDbNo.Name = "txtDbNo";
            this.txtDbNo.Size = new System.Drawing.Size(66, 26);
            this.txtDbNo.TabIndex = 1;
            this.txtDbNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDbNo_KeyDown);
            this.txtDbNo.Validating += new System.ComponentModel.CancelEventHandler(this.txtDbNo_Validating);
            // 
            // txtPartyName
            // 
            this.txtPartyName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPartyName.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPartyName.IsRequired = true;
            this.txtPartyName.Location = new System.Drawing.Point(457, 6);
            this.txtPartyName.MaxLength = 100;
            this.txtPartyName.Name = "txtPartyName";
            this.txtPartyName.Size = new System.Drawing.Size(345, 26);
            this.txtPartyName.TabIndex = 2;
            this.txtPartyName.TextChanged += new System.EventHandler(this.txtPartyName_TextChanged);
            this.txtPartyName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPartyName_KeyDown);
            this.txtPartyName.Validating += new System.ComponentModel.CancelEventHandler(this.txtPartyName_Validating);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(398, 10);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(55, 17);
            this.label6.TabIndex = 21;
            this.label6.Text = "Party :";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label4.Location = new System.Drawing.Point(821, 10);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(124, 18);
            this.label4.TabIndex = 18;
            this.label4.Text = "Last Db. No. :";
            // 
            // lblLastSerialNo
            // 
            this.lblLastSerialNo.AutoSize = true;
            this.lblLastSerialNo.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLastSerialNo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblLastSerialNo.Location = new System.Drawing.Point(946, 10);
            this.lblLastSerialNo.Name = "lblLastSerialNo";
            this.lblLastSerialNo.Size = new System.Drawing.Size(32, 18);
            this.lblLastSerialNo.TabIndex = 19;
            this.lblLastSerialNo.Text = "....";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(193, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(123, 17);
            this.label1.TabIndex = 17;
            this.label1.Text = "Debit Note No. :";
            // 
            // dtDate
            // 
            this.dtDate.CustomFormat = "dd/MM/yyyy";
            this.dtDate.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtDate.IsMaxMin = true;
            this.dtDate.Location = new System.Drawing.Point(63, 6);
            this.dtDate.MaxDate = new System.DateTime(2050, 1, 1, 0, 0, 0, 0);
            this.dtDate.MinDate = new System.DateTime(2020, 1, 1, 0, 0, 0, 0);
            this.dtDate.Name = "dtDate";
            this.dtDate.Size = new System.Drawing.Size(130, 26);
            this.dtDate.TabIndex = 0;
            this.dtDate.Validating += new System.ComponentModel.CancelEventHandler(this.dtDate_Validating);
            this.dtDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtDate_KeyDown);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(52, 17);
            this.label2.TabIndex = 1;
            this.label2.Text = "Date :";
            // 
            // gridMain
            // 
            this.gridMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridMain.Location = new System.Drawing.Point(5, 77);
            this.gridMain.Name = "gridMain";
            this.gridMain.Size = new System.Drawing.Size(1007, 418);
            this.gridMain.TabIndex = 28;
            this.gridMain.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridMain_CellValueChanged);
            this.gridMain.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.gridMain_CellBeginEdit);
            this.gridMain.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.gridMain_CellValidating);
            this.gridMain.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridMain_CellEndEdit);
            this.gridMain.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.gridMain_EditingControlShowing);
            this.gridMain.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridMain_KeyDown);
            this.gridMain.SelectionChanged += new System.EventHandler(this.gridMain_SelectionChanged);
            this.gridMain.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridMain_CellContentClick);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pnlSave);
            this.panel1.Controls.Add(this.pnlTotalSelectedItem);
            this.panel1.Controls.Add(this.pnlTotalItem);
            this.panel1.Controls.Add(this.pnlTotalAmount);
            this.panel1.Location = new System.Drawing.Point(1, 569);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1015, 66);
            this.panel1.TabIndex = 33;
            // 
            // pnlSave
            // 
            this.pnlSave.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlSave.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlSave.Font = new System.Drawing.Font("Verdana", 10.5F);
            this.pnlSave.Location = new System.Drawing.Point(326, 7);
            this.pnlSave.Name = "pnlSave";
            this.pnlSave.Size = new System.Drawing.Size(364, 41);
            this.pnlSave.TabIndex = 29;
            // 
            // pnlTotalSelectedItem
            // 
            this.pnlTotalSelectedItem.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlTotalSelectedItem.Location = new System.Drawing.Point(5, 32);
            this.pnlTotalSelectedItem.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.pnlTotalSelectedItem.Name = "pnlTotalSelectedItem";
            this.pnlTotalSelectedItem.Size = new System.Drawing.Size(269, 27);
            this.pnlTotalSelectedItem.TabIndex = 32;
            // 
            // pnlTotalItem
            // 
            this.pnlTotalItem.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlTotalItem.Location = new System.Drawing.Point(5, 7);
            this.pnlTotalItem.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.pnlTotalItem.Name = "pnlTotalItem";
            this.pnlTotalItem.Size = new System.Drawing.Size(187, 27);
            this.pnlTotalItem.TabIndex = 30;
            // 
            // pnlTotalAmount
            // 
            this.pnlTotalAmount.Font = new System.Drawing.Font("Verdana", 12F);
            this.pnlTotalAmount.Location = new System.Drawing.Point(730, 7);
            this.pnlTotalAmount.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.pnlTotalAmount.Name = "pnlTotalAmount";
            this.pnlTotalAmount.Size = new System.Drawing.Size(280, 27);
            this.pnlTotalAmount.TabIndex = 31;
            // 
            // fmGoodsReturnToSupplier
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(1016, 640);
            this.ControlBox = false;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.gridMain);
            this.Controls.Add(this.pnlHead2);
            this.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "fmGoodsReturnToSupplier";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Goods Return To Supplier";
            this.Load += new System.EventHandler(this.fmGoodsReturnToSupplier_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fmGoodsReturnToSupplier_KeyDown);
            this.pnlHead2.ResumeLayout(false);
            this.pnlHead2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        
        #endregion

        private System.Windows.Forms.Panel pnlHead2;
        private GstBilling.CustomControl.IntTextBox txtDbNo;
        private GstBilling.CustomControl.AlfaCharTxtBox txtPartyName;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblLastSerialNo;
        private System.Windows.Forms.Label label1;
        private GstBilling.CustomControl.MaskedDate dtDate;
        private System.Windows.Forms.Label label2;
        private UserCustomControl.ucTotalSelectedItemPnl pnlTotalSelectedItem;
        private UserCustomControl.ucSavePanel1 pnlSave;
        private UserCustomControl.ucTotalAmountPnl pnlTotalAmount;
        private UserCustomControl.ucTotalItemPnl pnlTotalItem;
        private System.Windows.Forms.DataGridView gridMain;
        private System.Windows.Forms.Panel panel1;
    }
}
