using GstBilling.CustomControl;
using GstBilling.UserCustomControl;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GstBilling.DayBook
{
    public partial class fmCreditNoteDetail2
    {
        private IContainer components;
        private DataGridView gridMain;
        private Panel pnlHead2;
        private Label label3;
        private Label label4;
        private Label label5;
        private ucReportButton pnlReportBtn;
        private Label label1;
        private CustomComboBox cmbLocalExup;
        private AlfaCharTxtBox txtPartyName;
        private MaskedDate dtEndDt;
        private MaskedDate dtStdt;
        private ucFormHeaderPanel pnlTitle;
        private ucFirmSelectSingle pnlFirmList;
        private ucPartyListSimple pnlPartyList;
        private UcCommon.ucPaperSize pnlPaperSize;
        private UcCommon.ucExport pnlExport;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.gridMain = new DataGridView();
            this.pnlHead2 = new Panel();
            this.cmbLocalExup = new CustomComboBox();
            this.label1 = new Label();
            this.pnlReportBtn = new ucReportButton();
            this.txtPartyName = new AlfaCharTxtBox();
            this.label3 = new Label();
            this.dtEndDt = new MaskedDate();
            this.label4 = new Label();
            this.dtStdt = new MaskedDate();
            this.label5 = new Label();
            ((ISupportInitialize)this.gridMain).BeginInit();
            this.pnlHead2.SuspendLayout();
            base.SuspendLayout();
            this.gridMain.AllowUserToAddRows = false;
            this.gridMain.AllowUserToDeleteRows = false;
            this.gridMain.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridMain.Location = new Point(4, 114);
            this.gridMain.Name = "gridMain";
            this.gridMain.Size = new Size(1008, 521);
            this.gridMain.TabIndex = 1;
            this.pnlHead2.BackColor = SystemColors.Info;
            this.pnlHead2.BorderStyle = BorderStyle.FixedSingle;
            this.pnlHead2.Controls.Add(this.cmbLocalExup);
            this.pnlHead2.Controls.Add(this.label1);
            this.pnlHead2.Controls.Add(this.pnlReportBtn);
            this.pnlHead2.Controls.Add(this.txtPartyName);
            this.pnlHead2.Controls.Add(this.label3);
            this.pnlHead2.Controls.Add(this.dtEndDt);
            this.pnlHead2.Controls.Add(this.label4);
            this.pnlHead2.Controls.Add(this.dtStdt);
            this.pnlHead2.Controls.Add(this.label5);
            this.pnlHead2.Font = new Font("Verdana", 10.5f);
            this.pnlHead2.Location = new Point(4, 37);
            this.pnlHead2.Name = "pnlHead2";
            this.pnlHead2.Size = new Size(1008, 76);
            this.pnlHead2.TabIndex = 0;
            this.cmbLocalExup.BackColor = Color.Yellow;
            this.cmbLocalExup.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbLocalExup.Font = new Font("Verdana", 11.25f, FontStyle.Bold);
            this.cmbLocalExup.FormattingEnabled = true;
            this.cmbLocalExup.Items.AddRange(new object[] { "Intra State", "Inter State" });
            this.cmbLocalExup.Location = new Point(559, 4);
            this.cmbLocalExup.Name = "cmbLocalExup";
            this.cmbLocalExup.Size = new Size(117, 26);
            this.cmbLocalExup.TabIndex = 2;
            this.cmbLocalExup.SelectedIndexChanged += new EventHandler(this.cmbLocalExup_SelectedIndexChanged);
            this.label1.AutoSize = true;
            this.label1.Location = new Point(451, 8);
            this.label1.Name = "label1";
            this.label1.Size = new Size(105, 17);
            this.label1.TabIndex = 42;
            this.label1.Text = "Choose One :";
            this.pnlReportBtn.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.pnlReportBtn.BackColor = Color.Transparent;
            this.pnlReportBtn.Font = new Font("Verdana", 10.5f);
            this.pnlReportBtn.Location = new Point(302, 36);
            this.pnlReportBtn.Name = "pnlReportBtn";
            this.pnlReportBtn.Size = new Size(403, 34);
            this.pnlReportBtn.TabIndex = 4;
            this.txtPartyName.BorderStyle = BorderStyle.FixedSingle;
            this.txtPartyName.Font = new Font("Verdana", 11.25f, FontStyle.Bold);
            this.txtPartyName.IsRequired = false;
            this.txtPartyName.Location = new Point(757, 5);
            this.txtPartyName.MaxLength = 100;
            this.txtPartyName.Name = "txtPartyName";
            this.txtPartyName.Size = new Size(240, 26);
            this.txtPartyName.TabIndex = 3;
            this.txtPartyName.TextChanged += new EventHandler(this.txtPartyName_TextChanged);
            this.txtPartyName.KeyDown += new KeyEventHandler(this.txtPartyName_KeyDown);
            this.txtPartyName.Validating += new CancelEventHandler(this.txtPartyName_Validating);
            this.label3.AutoSize = true;
            this.label3.Location = new Point(696, 9);
            this.label3.Name = "label3";
            this.label3.Size = new Size(55, 17);
            this.label3.TabIndex = 38;
            this.label3.Text = "Party :";
            this.dtEndDt.CustomFormat = "dd/MM/yyyy";
            this.dtEndDt.Font = new Font("Verdana", 11.25f, FontStyle.Bold);
            this.dtEndDt.IsMaxMin = true;
            this.dtEndDt.Location = new Point(324, 5);
            this.dtEndDt.MaxDate = new DateTime(2050, 1, 1, 0, 0, 0, 0);
            this.dtEndDt.MinDate = new DateTime(2020, 1, 1, 0, 0, 0, 0);
            this.dtEndDt.Name = "dtEndDt";
            this.dtEndDt.Size = new Size(125, 26);
            this.dtEndDt.TabIndex = 1;
            this.label4.AutoSize = true;
            this.label4.Location = new Point(245, 9);
            this.label4.Name = "label4";
            this.label4.Size = new Size(75, 17);
            this.label4.TabIndex = 32;
            this.label4.Text = "To Date :";
            this.dtStdt.CustomFormat = "dd/MM/yyyy";
            this.dtStdt.Font = new Font("Verdana", 11.25f, FontStyle.Bold);
            this.dtStdt.IsMaxMin = true;
            this.dtStdt.Location = new Point(108, 5);
            this.dtStdt.MaxDate = new DateTime(2050, 1, 1, 0, 0, 0, 0);
            this.dtStdt.MinDate = new DateTime(2020, 1, 1, 0, 0, 0, 0);
            this.dtStdt.Name = "dtStdt";
            this.dtStdt.Size = new Size(125, 26);
            this.dtStdt.TabIndex = 0;
            this.label5.AutoSize = true;
            this.label5.Location = new Point(10, 9);
            this.label5.Name = "label5";
            this.label5.Size = new Size(93, 17);
            this.label5.TabIndex = 30;
            this.label5.Text = "From Date :";
            base.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.WhiteSmoke;
            base.ClientSize = new Size(1016, 640);
            base.ControlBox = false;
            base.Controls.Add(this.gridMain);
            base.Controls.Add(this.pnlHead2);
            this.Font = new Font("Verdana", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            base.FormBorderStyle = FormBorderStyle.None;
            base.KeyPreview = true;
            base.Name = "fmCreditNoteDetail2";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Credit Note Detail";
            base.Load += new EventHandler(this.fmCreditNoteDetail_Load);
            base.Shown += new EventHandler(this.fmCreditNoteDetail_Shown);
            base.KeyDown += new KeyEventHandler(this.fmCreditNoteDetail_KeyDown);
            ((ISupportInitialize)this.gridMain).EndInit();
            this.pnlHead2.ResumeLayout(false);
            this.pnlHead2.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
