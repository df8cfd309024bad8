/*
 * A yellow panel with a name box, a mobile box and a Save button. A non-blank name saves a
 * patient-type DOCT record, and the id from SaveDOCT goes into ID before onSave is raised.
 */
using GstBilling.DbClass;
using GstBilling.EntryStaticMember;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GstBilling.Retail
{
    /// <summary>
    /// Small panel of the retail sale that saves a new patient (a DOCT row of the patient type)
    /// from a name and a mobile number. After the save, ID holds the new row and onSave is raised.
    /// </summary>
    public class ucAddPatient : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private Label lblName;
        private Label lblMobile;
        private TextBox txtName;
        private TextBox txtMobile;
        private Button btnSave;

        /// <summary>
        /// Stays at its last value until a save; each save overwrites it.
        /// </summary>
        internal int ID;
        internal event EventHandler onSave;

        internal string MOBILE
        {
            get { return txtMobile.Text; }
            set { txtMobile.Text = value; }
        }

        public ucAddPatient()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblName = new System.Windows.Forms.Label();
            this.lblMobile = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.txtMobile = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(12, 15);
            this.lblName.Name = "lblName";
            this.lblName.Text = "Patient Name :";
            this.txtName.Location = new System.Drawing.Point(130, 12);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(260, 22);
            this.txtName.TabIndex = 0;
            this.lblMobile.AutoSize = true;
            this.lblMobile.Location = new System.Drawing.Point(12, 45);
            this.lblMobile.Name = "lblMobile";
            this.lblMobile.Text = "Mobile :";
            this.txtMobile.Location = new System.Drawing.Point(130, 42);
            this.txtMobile.Name = "txtMobile";
            this.txtMobile.Size = new System.Drawing.Size(160, 22);
            this.txtMobile.TabIndex = 1;
            this.btnSave.Location = new System.Drawing.Point(300, 72);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(90, 28);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.BackColor = System.Drawing.Color.LightYellow;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblMobile);
            this.Controls.Add(this.txtMobile);
            this.Controls.Add(this.btnSave);
            this.Font = new System.Drawing.Font("Verdana", 10F);
            this.Name = "ucAddPatient";
            this.Size = new System.Drawing.Size(405, 110);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // A blank or whitespace-only name stops the save. The mobile number may be blank.
            if (txtName.Text.Trim() == "")
            {
                MessageBox.Show("Please Enter Patient Name.", "Patient", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtName.Focus();
                return;
            }
            DOCT objPatient = new DOCT();
            objPatient.TYP = clsDoctStat.TYP_PAITENT;
            objPatient.NAME = txtName.Text.Trim();
            objPatient.MOB = txtMobile.Text.Trim();
            ID = objPatient.SaveDOCT();
            // Only the name is cleared. The mobile text stays and can be read through MOBILE.
            txtName.Clear();
            // Handlers run after ID is set, so they can read the new id.
            if (onSave != null)
            {
                onSave(this, EventArgs.Empty);
            }
        }
    }
}
