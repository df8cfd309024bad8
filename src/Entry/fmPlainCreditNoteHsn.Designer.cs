namespace GstBilling.Entry
{
    partial class fmPlainCreditNoteHsn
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
            this.pnlContiner = new System.Windows.Forms.Panel();
            this.txtCrNote = new GstBilling.CustomControl.AlfaCharTxtBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblTotal = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.gridHsn = new System.Windows.Forms.DataGridView();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.lblTotAdjAmt = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.gridMain = new System.Windows.Forms.DataGridView();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.txtNarration = new GstBilling.CustomControl.AlfaCharTxtBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtAccount = new GstBilling.CustomControl.AlfaCharTxtBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtPartyName = new GstBilling.CustomControl.AlfaCharTxtBox();
            this.label6 = new System.Windows.Forms.Label();
            this.dtDate = new GstBilling.CustomControl.MaskedDate();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlContiner.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridHsn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlContiner
            // 
            this.pnlContiner.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlContiner.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlContiner.Controls.Add(this.txtCrNote);
            this.pnlContiner.Controls.Add(this.label1);
            this.pnlContiner.Controls.Add(this.lblTotal);
            this.pnlContiner.Controls.Add(this.label22);
            this.pnlContiner.Controls.Add(this.gridHsn);
            this.pnlContiner.Controls.Add(this.btnRefresh);
            this.pnlContiner.Controls.Add(this.lblTotAdjAmt);
            this.pnlContiner.Controls.Add(this.label8);
            this.pnlContiner.Controls.Add(this.gridMain);
            this.pnlContiner.Controls.Add(this.btnSave);
            this.pnlContiner.Controls.Add(this.btnClose);
            this.pnlContiner.Controls.Add(this.txtNarration);
            this.pnlContiner.Controls.Add(this.label4);
            this.pnlContiner.Controls.Add(this.txtAccount);
            this.pnlContiner.Controls.Add(this.label3);
            this.pnlContiner.Controls.Add(this.txtPartyName);
            this.pnlContiner.Controls.Add(this.label6);
            this.pnlContiner.Controls.Add(this.dtDate);
            this.pnlContiner.Controls.Add(this.label2);
            this.pnlContiner.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlContiner.Location = new System.Drawing.Point(8, 34);
            this.pnlContiner.Name = "pnlContiner";
            this.pnlContiner.Size = new System.Drawing.Size(996, 594);
            this.pnlContiner.TabIndex = 0;
            this.pnlContiner.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlHead2_Paint);
            // 
            // txtCrNote
            // 
            this.txtCrNote.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCrNote.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.txtCrNote.IsRequired = false;
            this.txtCrNote.Location = new System.Drawing.Point(142, 10);
            this.txtCrNote.MaxLength = 6;
            this.txtCrNote.Name = "txtCrNote";
            this.txtCrNote.Size = new System.Drawing.Size(100, 26);
            this.txtCrNote.TabIndex = 0;
            this.txtCrNote.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCrNote_KeyDown);
            this.txtCrNote.Enter += new System.EventHandler(this.txtCrNote_Enter);
            this.txtCrNote.Validating += new System.ComponentModel.CancelEventHandler(this.txtRpt_Validating);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(38, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(101, 18);
            this.label1.TabIndex = 66;
            this.label1.Text = "Serial No. :";
            // 
            // lblTotal
            // 
            this.lblTotal.AutoSize = true;
            this.lblTotal.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblTotal.Location = new System.Drawing.Point(290, 284);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(59, 23);
            this.lblTotal.TabIndex = 63;
            this.lblTotal.Text = "0.00";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label22.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label22.Location = new System.Drawing.Point(139, 284);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(151, 23);
            this.label22.TabIndex = 62;
            this.label22.Text = "Grand Total :";
            // 
            // gridHsn
            // 
            this.gridHsn.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridHsn.Location = new System.Drawing.Point(140, 73);
            this.gridHsn.Name = "gridHsn";
            this.gridHsn.Size = new System.Drawing.Size(814, 205);
            this.gridHsn.TabIndex = 5;
            this.gridHsn.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.gridHsn_CellBeginEdit);
            this.gridHsn.Leave += new System.EventHandler(this.gridHsn_Leave);
            this.gridHsn.RowLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridHsn_RowLeave);
            this.gridHsn.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.gridHsn_CellValidating);
            this.gridHsn.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridHsn_CellEndEdit);
            this.gridHsn.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.gridHsn_EditingControlShowing);
            this.gridHsn.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridHsn_KeyDown);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnRefresh.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.btnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnRefresh.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRefresh.ForeColor = System.Drawing.Color.Black;
            this.btnRefresh.Location = new System.Drawing.Point(238, 549);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(84, 29);
            this.btnRefresh.TabIndex = 8;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = false;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // lblTotAdjAmt
            // 
            this.lblTotAdjAmt.AutoSize = true;
            this.lblTotAdjAmt.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotAdjAmt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblTotAdjAmt.Location = new System.Drawing.Point(618, 552);
            this.lblTotAdjAmt.Name = "lblTotAdjAmt";
            this.lblTotAdjAmt.Size = new System.Drawing.Size(47, 18);
            this.lblTotAdjAmt.TabIndex = 32;
            this.lblTotAdjAmt.Text = "0.00";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label8.Location = new System.Drawing.Point(442, 552);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(170, 18);
            this.label8.TabIndex = 31;
            this.label8.Text = "Adjusted Amount :";
            // 
            // gridMain
            // 
            this.gridMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridMain.Location = new System.Drawing.Point(140, 317);
            this.gridMain.Name = "gridMain";
            this.gridMain.Size = new System.Drawing.Size(601, 226);
            this.gridMain.TabIndex = 6;
            this.gridMain.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.gridMain_CellBeginEdit);
            this.gridMain.RowValidating += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.gridMain_RowValidating);
            this.gridMain.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.gridMain_CellFormatting);
            this.gridMain.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridMain_CellEndEdit);
            this.gridMain.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.gridMain_EditingControlShowing);
            this.gridMain.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridMain_KeyDown);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSave.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.ForeColor = System.Drawing.Color.Black;
            this.btnSave.Location = new System.Drawing.Point(139, 549);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(84, 29);
            this.btnSave.TabIndex = 7;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnSave.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnSave_KeyDown);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnClose.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = System.Drawing.Color.Black;
            this.btnClose.Location = new System.Drawing.Point(336, 549);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(84, 29);
            this.btnClose.TabIndex = 9;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click_1);
            // 
            // txtNarration
            // 
            this.txtNarration.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNarration.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.txtNarration.IsRequired = false;
            this.txtNarration.Location = new System.Drawing.Point(590, 41);
            this.txtNarration.MaxLength = 100;
            this.txtNarration.Name = "txtNarration";
            this.txtNarration.Size = new System.Drawing.Size(364, 26);
            this.txtNarration.TabIndex = 4;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(499, 45);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(78, 18);
            this.label4.TabIndex = 25;
            this.label4.Text = "Remark :";
            // 
            // txtAccount
            // 
            this.txtAccount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAccount.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.txtAccount.IsRequired = true;
            this.txtAccount.Location = new System.Drawing.Point(140, 43);
            this.txtAccount.MaxLength = 100;
            this.txtAccount.Name = "txtAccount";
            this.txtAccount.Size = new System.Drawing.Size(298, 26);
            this.txtAccount.TabIndex = 3;
            this.txtAccount.TextChanged += new System.EventHandler(this.txtAccount_TextChanged);
            this.txtAccount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtAccount_KeyDown);
            this.txtAccount.Enter += new System.EventHandler(this.txtAccount_Enter);
            this.txtAccount.Validating += new System.ComponentModel.CancelEventHandler(this.txtAccount_Validating);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(30, 47);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(109, 18);
            this.label3.TabIndex = 23;
            this.label3.Text = "A/c to Debit :";
            // 
            // txtPartyName
            // 
            this.txtPartyName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPartyName.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.txtPartyName.IsRequired = true;
            this.txtPartyName.Location = new System.Drawing.Point(590, 12);
            this.txtPartyName.MaxLength = 100;
            this.txtPartyName.Name = "txtPartyName";
            this.txtPartyName.Size = new System.Drawing.Size(364, 26);
            this.txtPartyName.TabIndex = 2;
            this.txtPartyName.TextChanged += new System.EventHandler(this.txtPartyName_TextChanged);
            this.txtPartyName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPartyName_KeyDown);
            this.txtPartyName.Validating += new System.ComponentModel.CancelEventHandler(this.txtPartyName_Validating);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(449, 16);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(128, 18);
            this.label6.TabIndex = 21;
            this.label6.Text = "Name of Party :";
            // 
            // dtDate
            // 
            this.dtDate.CustomFormat = "dd/MM/yyyy";
            this.dtDate.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.dtDate.IsMaxMin = true;
            this.dtDate.Location = new System.Drawing.Point(314, 10);
            this.dtDate.MaxDate = new System.DateTime(2018, 1, 1, 0, 0, 0, 0);
            this.dtDate.MinDate = new System.DateTime(2018, 1, 1, 0, 0, 0, 0);
            this.dtDate.Name = "dtDate";
            this.dtDate.Size = new System.Drawing.Size(130, 26);
            this.dtDate.TabIndex = 1;
            this.dtDate.Value = new System.DateTime(2018, 1, 1, 0, 0, 0, 0);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(256, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(55, 18);
            this.label2.TabIndex = 1;
            this.label2.Text = "Date :";
            // 
            // fmPlainCreditNoteHsn
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(1016, 640);
            this.ControlBox = false;
            this.Controls.Add(this.pnlContiner);
            this.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "fmPlainCreditNoteHsn";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Plain Credit Note";
            this.Load += new System.EventHandler(this.fmPlainCreditNote_Load);
            this.Shown += new System.EventHandler(this.fmPlainCreditNote_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fmPlainCreditNote_KeyDown);
            this.pnlContiner.ResumeLayout(false);
            this.pnlContiner.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridHsn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel pnlContiner;

        private CustomControl.AlfaCharTxtBox txtPartyName;
        private System.Windows.Forms.Label label6;
        private CustomControl.MaskedDate dtDate;
        private System.Windows.Forms.Label label2;
        private CustomControl.AlfaCharTxtBox txtAccount;
        private System.Windows.Forms.Label label3;
        private CustomControl.AlfaCharTxtBox txtNarration;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.DataGridView gridMain;
        private System.Windows.Forms.Label lblTotAdjAmt;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.DataGridView gridHsn;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.Label label22;
        private CustomControl.AlfaCharTxtBox txtCrNote;
        private System.Windows.Forms.Label label1;

        private GstBilling.UserCustomControl.ucFormHeaderPanel ucHeader;
        private GstBilling.UserCustomControl.ucFirmSelectSingle pnlFirmList;
        private GstBilling.UserCustomControl.ucPartyListSimple pnlPartyList;
        private GstBilling.UserCustomControl.ucPartyListSimple pnlAccountList;
        private UserCustomControl.ucPrintPnlWithoutExcel pnlPrint;
        private UserCustomControl.ucSaleBillAlreadyExitsPnl pnlModify;

        private DbClass.SBT objSbtPaid = new DbClass.SBT();
        private DbClass.RBT objRbt = new DbClass.RBT();
        private DbClass.DBN_PLAIN objDbnPln = new DbClass.DBN_PLAIN();
        private DbClass.ADJ objAdj = new DbClass.ADJ();
        private DbClass.AMS objAms = new DbClass.AMS();
        private DbClass.AMS objAccount = new DbClass.AMS();
        private DbClass.FAT objFat = new DbClass.FAT();

        private Printing.Entry.clsPlainCreditNotePrint objPrint = new Printing.Entry.clsPlainCreditNotePrint();

        private bool IsIgst=false;
        private decimal MODIFY_PDAMT = 0;
        private int MODIFY_AMS_ID = 0;
        private int BNAME_ID = 0;
        private char F_STTYPE = '?';
        private bool IsSave = true;
        private bool IsSaveInProcess = false;
        private System.DateTime MODIFY_DATE;
        
        private UcCommon.ucPaperSize pnlPaperSize;
        private UserCustomControl.ucInteraVsInterState pnlStateSelction;
        private clsPlainCreditNoteHsnExt objExt = new clsPlainCreditNoteHsnExt();

        private System.Data.DataTable dtGrp;
    }
}
