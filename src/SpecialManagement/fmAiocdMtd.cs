/*
 * Edits the AIOCD MTD setup for the first firm and can produce the data on demand. The AIOCD_MTD
 * row is keyed by the firm id from getFirmIdOfFirstPakaa. Load reads the row only if the firm
 * already has one. Save inserts a row on the firm's first entry and otherwise looks up its id and
 * modifies it. The on/off flag and the folder are kept in Settings.Default, not in that row. Make
 * Data does not save the form first.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GstBilling.AiocdMtd;
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.Properties;

namespace GstBilling.SpecialManagement
{
    /// <summary>
    /// AIOCD MTD: the first firm's stockist code, companies, mode and files (AIOCD_MTD, one row a
    /// firm) and the folder the data is made in (settings IsAiocdMtd, AiocdMtdLocation). Make Data
    /// runs clsAiocdMtd, which makes the period's files in that folder, zips them and uploads the
    /// zips.
    /// </summary>
    public class fmAiocdMtd : Form
    {
        /// <summary>
        /// One AIOCD_MTD object serves both Load and Save; Save sets every field on it again before
        /// writing.
        /// </summary>
        private AIOCD_MTD objMtd = new AIOCD_MTD();

        public fmAiocdMtd()
        {
            InitializeComponent();
            ucHeader = new UserCustomControl.ucFormHeaderPanel();
            Controls.Add(ucHeader);
            ucHeader.LblTitle.Text = "AIOCD MTD";
        }

        private void fmAiocdMtd_Load(object sender, EventArgs e)
        {
            chkActive.Checked = Settings.Default.IsAiocdMtd;
            txtLocation.Text = Settings.Default.AiocdMtdLocation;
            // Daily is the mode for a firm with no saved row; it is replaced below when a row
            // exists.
            cmbMode.SelectedItem = clsAiocdStaticMember.mode_daily;
            objMtd.BNAME_ID = clsStaticMember.getFirmIdOfFirstPakaa();
            if (!objMtd.IsFirstEntryOfFirm())
            {
                // The id lookup comes before the detail read, the same order Save uses before
                // ModifyAIOCD_MTD.
                objMtd.getIdOfFirm();
                objMtd.GetAIOCD_MTDDetailByID();
                txtStockistCode.Text = objMtd.STOCKIST_CODE;
                txtMfd.Text = objMtd.F_MFD;
                cmbMode.SelectedItem = objMtd.MODE;
                chkSas.Checked = objMtd.IS_SAS;
                chkAms.Checked = objMtd.IS_AMS;
                chkSale.Checked = objMtd.IS_SALE;
                chkPin.Checked = objMtd.IS_PIN;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The firm id is set again here, so IsFirstEntryOfFirm below checks the current first
            // firm.
            objMtd.BNAME_ID = clsStaticMember.getFirmIdOfFirstPakaa();
            objMtd.STOCKIST_CODE = txtStockistCode.Text.Trim();
            objMtd.F_MFD = txtMfd.Text.Trim();
            // The combo is a drop-down list, so its Text is the selected item, Daily or Monthly.
            objMtd.MODE = cmbMode.Text;
            objMtd.IS_SAS = chkSas.Checked;
            objMtd.IS_AMS = chkAms.Checked;
            objMtd.IS_SALE = chkSale.Checked;
            objMtd.IS_PIN = chkPin.Checked;
            // This form always writes F_MFD_PC as empty.
            objMtd.F_MFD_PC = "";
            if (objMtd.IsFirstEntryOfFirm())
            {
                objMtd.SaveAIOCD_MTD();
            }
            else
            {
                objMtd.getIdOfFirm();
                objMtd.ModifyAIOCD_MTD();
            }
            // These are saved after the table row, so an exception in the row save leaves the
            // settings unchanged.
            Settings.Default.IsAiocdMtd = chkActive.Checked;
            Settings.Default.AiocdMtdLocation = txtLocation.Text.Trim();
            Settings.Default.Save();
            MessageBox.Show("Saved Successfully.", "AIOCD MTD", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btnMakeData_Click(object sender, EventArgs e)
        {
            // Runs on the UI thread, so Done shows only after MakeDataMain returns.
            new clsAiocdMtd().MakeDataMain();
            MessageBox.Show("Done.", "AIOCD MTD", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the form's controls; ucHeader is not created here but in the constructor, after
        /// this call.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.txtLocation = new TextBox();
            this.label2 = new Label();
            this.txtStockistCode = new TextBox();
            this.label3 = new Label();
            this.txtMfd = new TextBox();
            this.label4 = new Label();
            this.cmbMode = new ComboBox();
            this.chkActive = new CheckBox();
            this.chkSas = new CheckBox();
            this.chkAms = new CheckBox();
            this.chkSale = new CheckBox();
            this.chkPin = new CheckBox();
            this.btnSave = new Button();
            this.btnMakeData = new Button();
            this.btnClose = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 48);
            this.label1.Name = "label1";
            this.label1.Text = "Folder";
            // 
            // txtLocation
            // 
            this.txtLocation.Location = new Point(260, 45);
            this.txtLocation.Name = "txtLocation";
            this.txtLocation.Size = new Size(420, 25);
            this.txtLocation.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 80);
            this.label2.Name = "label2";
            this.label2.Text = "Stockist Code";
            // 
            // txtStockistCode
            // 
            this.txtStockistCode.Location = new Point(260, 77);
            this.txtStockistCode.Name = "txtStockistCode";
            this.txtStockistCode.Size = new Size(420, 25);
            this.txtStockistCode.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(12, 112);
            this.label3.Name = "label3";
            this.label3.Text = "Companies (Comma Separated)";
            // 
            // txtMfd
            // 
            this.txtMfd.Location = new Point(260, 109);
            this.txtMfd.Name = "txtMfd";
            this.txtMfd.Size = new Size(420, 25);
            this.txtMfd.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(12, 144);
            this.label4.Name = "label4";
            this.label4.Text = "Mode";
            // 
            // cmbMode
            // 
            this.cmbMode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbMode.Items.AddRange(new object[] { "Daily", "Monthly" });
            this.cmbMode.Location = new Point(260, 141);
            this.cmbMode.Name = "cmbMode";
            this.cmbMode.Size = new Size(150, 25);
            this.cmbMode.TabIndex = 3;
            // 
            // chkActive
            // 
            this.chkActive.AutoSize = true;
            this.chkActive.Location = new Point(260, 173);
            this.chkActive.Name = "chkActive";
            this.chkActive.TabIndex = 4;
            this.chkActive.Text = "Make AIOCD MTD Data";
            // 
            // chkSas
            // 
            this.chkSas.AutoSize = true;
            this.chkSas.Location = new Point(260, 201);
            this.chkSas.Name = "chkSas";
            this.chkSas.TabIndex = 5;
            this.chkSas.Text = "Stock And Sale File Made";
            // 
            // chkAms
            // 
            this.chkAms.AutoSize = true;
            this.chkAms.Location = new Point(260, 229);
            this.chkAms.Name = "chkAms";
            this.chkAms.TabIndex = 6;
            this.chkAms.Text = "Customer File Not Made";
            // 
            // chkSale
            // 
            this.chkSale.AutoSize = true;
            this.chkSale.Location = new Point(260, 257);
            this.chkSale.Name = "chkSale";
            this.chkSale.TabIndex = 7;
            this.chkSale.Text = "Sale File Not Made";
            // 
            // chkPin
            // 
            this.chkPin.AutoSize = true;
            this.chkPin.Location = new Point(260, 285);
            this.chkPin.Name = "chkPin";
            this.chkPin.TabIndex = 8;
            this.chkPin.Text = "Pincode File Not Made";
            // 
            // btnSave
            // 
            this.btnSave.Location = new Point(260, 321);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(90, 30);
            this.btnSave.TabIndex = 9;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // btnMakeData
            // 
            this.btnMakeData.Location = new Point(356, 321);
            this.btnMakeData.Name = "btnMakeData";
            this.btnMakeData.Size = new Size(120, 30);
            this.btnMakeData.TabIndex = 10;
            this.btnMakeData.Text = "Make Data";
            this.btnMakeData.Click += new EventHandler(this.btnMakeData_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new Point(482, 321);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(90, 30);
            this.btnClose.TabIndex = 11;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // fmAiocdMtd
            // 
            this.AutoScaleDimensions = new SizeF(8F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(700, 363);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtLocation);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtStockistCode);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtMfd);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cmbMode);
            this.Controls.Add(this.chkActive);
            this.Controls.Add(this.chkSas);
            this.Controls.Add(this.chkAms);
            this.Controls.Add(this.chkSale);
            this.Controls.Add(this.chkPin);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnMakeData);
            this.Controls.Add(this.btnClose);
            this.Font = new Font("Verdana", 10.5F);
            this.Name = "fmAiocdMtd";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "AIOCD MTD";
            this.Load += new EventHandler(this.fmAiocdMtd_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private UserCustomControl.ucFormHeaderPanel ucHeader;
        private Label label1;
        private TextBox txtLocation;
        private Label label2;
        private TextBox txtStockistCode;
        private Label label3;
        private TextBox txtMfd;
        private Label label4;
        private ComboBox cmbMode;
        private CheckBox chkActive;
        private CheckBox chkSas;
        private CheckBox chkAms;
        private CheckBox chkSale;
        private CheckBox chkPin;
        private Button btnSave;
        private Button btnMakeData;
        private Button btnClose;
    }
}
