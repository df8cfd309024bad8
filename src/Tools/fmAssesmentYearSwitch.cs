/*
 * Lets the user move the application to another working year and then reloads the main window for
 * it. bindAssesment fills the combo box in one of two ways. In single-file mode it lists active
 * year rows keyed by M_ID. Otherwise it lists year databases, leaving out the one already in use.
 * On confirmation, btnSwitch_Click sets either the global M_ID or the connection's database name,
 * and setLoginStaticMember copies that year's dates and labels into clsStaticMember. Closing the
 * form hides it, and the owner's year label is then refreshed.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GstBilling.DbClass;
using GstBilling.AppClass;
using GstBilling.Tools;


namespace GstBilling.Tools
{
    public class fmAssesmentYearSwitch : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnSwitch;
        private CustomControl.CustomComboBox cmbAssment;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label LblMessage;

        AMS objAms = new AMS();
        /// <summary>
        /// Reused by setLoginStaticMember; in database mode it is recreated after the connection's
        /// database name changes.
        /// </summary>
        clsAcadmic objMic = new clsAcadmic();

        public fmAssesmentYearSwitch()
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
            this.btnSwitch = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.LblMessage = new System.Windows.Forms.Label();
            this.cmbAssment = new CustomControl.CustomComboBox();
            this.SuspendLayout();
            // 
            // btnSwitch
            // 
            this.btnSwitch.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnSwitch.BackColor = System.Drawing.Color.Transparent;
            this.btnSwitch.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnSwitch.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSwitch.ForeColor = System.Drawing.Color.Black;
            this.btnSwitch.Location = new System.Drawing.Point(149, 94);
            this.btnSwitch.Name = "btnSwitch";
            this.btnSwitch.Size = new System.Drawing.Size(90, 33);
            this.btnSwitch.TabIndex = 1;
            this.btnSwitch.Text = "Switch";
            this.btnSwitch.UseVisualStyleBackColor = false;
            this.btnSwitch.Click += new System.EventHandler(this.btnSwitch_Click);
            this.btnSwitch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnSwitch_KeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(61, 58);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 18);
            this.label1.TabIndex = 3;
            this.label1.Text = "Select :";
            // 
            // LblMessage
            // 
            this.LblMessage.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblMessage.ForeColor = System.Drawing.Color.White;
            this.LblMessage.Location = new System.Drawing.Point(49, 5);
            this.LblMessage.Name = "LblMessage";
            this.LblMessage.Size = new System.Drawing.Size(278, 28);
            this.LblMessage.TabIndex = 2;
            this.LblMessage.Text = "Switch Working Year";
            this.LblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmbAssment
            // 
            this.cmbAssment.BackColor = System.Drawing.Color.Ivory;
            this.cmbAssment.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbAssment.FormattingEnabled = true;
            this.cmbAssment.Location = new System.Drawing.Point(149, 54);
            this.cmbAssment.Name = "cmbAssment";
            this.cmbAssment.Size = new System.Drawing.Size(166, 26);
            this.cmbAssment.TabIndex = 0;
            this.cmbAssment.Validating += new System.ComponentModel.CancelEventHandler(this.cmbAssment_Validating);
            this.cmbAssment.SelectionChangeCommitted += new System.EventHandler(this.cmbAssment_SelectionChangeCommitted);
            this.cmbAssment.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbAssment_KeyDown);
            // 
            // fmAssesmentYearSwitch
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Teal;
            this.ClientSize = new System.Drawing.Size(377, 135);
            this.ControlBox = false;
            this.Controls.Add(this.LblMessage);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbAssment);
            this.Controls.Add(this.btnSwitch);
            this.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "fmAssesmentYearSwitch";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Working Year Switch";
            this.Load += new System.EventHandler(this.fmAssesmentYearSwitch_Load);
            this.Shown += new System.EventHandler(this.fmAssesmentYearSwitch_Shown);
            this.VisibleChanged += new System.EventHandler(this.fmAssesmentYearSwitch_VisibleChanged);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Exposes the combo box so callers can read the selection or swap the control.
        /// </summary>
        public CustomControl.CustomComboBox CmbAssment
        {
            get { return cmbAssment; }
            set { cmbAssment = value; }
        }

        private void bindAssesment()
        {
            if (clsStaticMember.IsSingleFileDatabase)
            {
                DataTable dtbl = objMic.GetAllActiveAcdmicList();
                cmbAssment.DataSource = dtbl;
                cmbAssment.DisplayMember = "M_MIC";
                cmbAssment.ValueMember = "M_ID";
                // Binding selects the first active year; the global M_ID changes only in
                // btnSwitch_Click.
            }
            else
            {
                // For SQL Server Mode, fetch the year databases.
                DataTable dtblAssment = clsDbExtension.getAssmentYearByDbName();

                // Filter out the database that is currently active (ASSESMENT_YEAR).
                for (int i = dtblAssment.Rows.Count - 1; i >= 0; i--)
                {
                    if (dtblAssment.Rows[i]["ID"].ToString() == clsStaticMember.ASSESMENT_YEAR)
                    {
                        dtblAssment.Rows[i].Delete();
                    }
                }

                cmbAssment.DataSource = dtblAssment;
                // NAME is the value because btnSwitch_Click uses it as the database name for
                // clsConMember.db.
                cmbAssment.DisplayMember = "ID";
                cmbAssment.ValueMember = "NAME";

                // With no other database to offer, the server settings form is opened, and the
                // return skips recreating objMic.
                if (dtblAssment.Rows.Count == 0)
                {
                    MessageBox.Show("Database Not Found.", "RENDAREN", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    Setting.fmServer frm = new Setting.fmServer();
                    frm.Show();
                    frm.BringToFront();
                    return;
                }

                this.objMic = new clsAcadmic();
            }
        }

        private void btnSwitch_Click(object sender, EventArgs e)
        {
            DataRowView drvAssment = cmbAssment.SelectedItem as DataRowView;
            DialogResult dr = DialogResult.No;
            if (clsStaticMember.IsSingleFileDatabase)
            {
                // The prefix is stripped only for the prompt; the selected row is left unchanged.
                dr = MessageBox.Show("Do You Want To Switch To " + drvAssment.Row["M_MIC"].ToString().Replace("ZENVAZO_", "") + "?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            }
            else
            {
                // Button2 makes No the default, so pressing Enter does not confirm a switch.
                dr = MessageBox.Show("Do You Want To Switch To " + drvAssment.Row["NAME"].ToString().Replace("ZENVAZO_", "") + "?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            }
            if (dr == DialogResult.Yes)
            {
                //under con member name space we will update connection string which is used by selecting this db from the combo box
                if (clsStaticMember.IsSingleFileDatabase)
                {
                    // SelectedValue is the M_ID column, because that is the ValueMember in
                    // single-file mode.
                    clsStaticMember.M_ID = Convert.ToInt32(cmbAssment.SelectedValue);
                }
                else
                {
                    if (drvAssment != null)
                    {
                        clsConMember.db = drvAssment.Row["NAME"] as string;
                    }
                    // The new instance is created after clsConMember.db is set, and getMaxId on it
                    // supplies M_ID.
                    objMic = new clsAcadmic();
                    clsStaticMember.M_ID = objMic.getMaxId();
                }
                // Must run after M_ID is assigned, because it loads the year by
                // clsStaticMember.M_ID.
                setLoginStaticMember();
                clsMdiLoad mdiLoad = new clsMdiLoad();
                mdiLoad.loadMdiCustom();
                if (!clsStaticMember.IsSingleFileDatabase)
                {
                    (Owner as fmMdi).statMethodFroChild();
                }
                (Owner as fmMdi).MdiMenuStrip.Enabled = true;
                // Closing hides the form, so VisibleChanged calls updateMdiOnLogin with the new
                // ASSESMENT_YEAR.
                this.Close();
            }
        }

        private void setLoginStaticMember()
        {
            objMic.M_ID = clsStaticMember.M_ID;
            objMic.GetAcdmicById();
            clsStaticMember.STDT = objMic.M_STDT;
            clsStaticMember.ENDDT = objMic.M_ENDDT;
            clsStaticMember.ASSESMENT_YEAR = objMic.M_MIC;
            // M_MIC is split on its hyphen: "X-Y" yields "X" and "Y". A value with no hyphen makes
            // index 1 throw.
            clsStaticMember.ASSMENT_FROM_YEAR = objMic.M_MIC.Split('-')[0]; ;
            clsStaticMember.ASSMENT_TO_YEAR = objMic.M_MIC.Split('-')[1]; ;
        }

        private void fmAssesmentYearSwitch_Load(object sender, EventArgs e)
        {
            bindAssesment();
            // An empty list, including after the database-mode early return, shows a message and
            // closes the form.
            if (cmbAssment.Items.Count == 0)
            {
                DialogResult dr = MessageBox.Show("Only One Year Data Found.", "Assesment Year Change", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                this.Close();
            }
        }

        private void cmbAssment_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Turning validation off stops cmbAssment_Validating from cancelling the close
                // when nothing is selected.
                cmbAssment.CausesValidation = false;
                this.Close();
            }
        }

        private void cmbAssment_SelectionChangeCommitted(object sender, EventArgs e)
        {

        }

        private void fmAssesmentYearSwitch_VisibleChanged(object sender, EventArgs e)
        {
            // Also runs when Close hides the form, whether after a switch or after Escape.
            if (!this.Visible)
            {
                updateMdiOnLogin();
            }
        }
        /// <summary>
        /// Requires Owner to be an fmMdi; only its year label is updated.
        /// </summary>
        private void updateMdiOnLogin()
        {
            (Owner as fmMdi).LblAssessment = "Year : " + clsStaticMember.ASSESMENT_YEAR;
        }

        private void fmAssesmentYearSwitch_Shown(object sender, EventArgs e)
        {
            // Focus and ActiveControl together put the cursor in the combo box once the form is
            // displayed.
            cmbAssment.Focus();
            this.ActiveControl = cmbAssment;
        }

        private void cmbAssment_Validating(object sender, CancelEventArgs e)
        {
            if (cmbAssment.SelectedItem == null)
            {
                // Cancelling keeps focus in the combo box until an item is chosen.
                e.Cancel = true;
            }
        }

        private void btnSwitch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Same as for the combo box: without this, a null selection would block the close.
                btnSwitch.CausesValidation = false;
                this.Close();
            }
        }

    }
}
