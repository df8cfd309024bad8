/*
 * Edits two shared values of clsWpaStaticMember and keeps them in the user settings. Load copies
 * the current values into the controls; choosing or removing the image changes only btnImage's
 * text. Nothing reaches the shared members or the settings until Save is pressed.
 */
using System;
using System.Windows.Forms;

namespace GstBilling.WhatsApp
{
    /// <summary>
    /// The WhatsApp sending settings that clsStartWpaSending uses: the wait for the page's elements
    /// (MSZ_INTERVAL, seconds) and the image sent with plain messages (ATTCHED_IMG_1; "Add..." when
    /// none). Saved in the user settings, from which clsWpaStaticMember starts.
    /// </summary>
    public partial class fmWhatsAppSettings : Form
    {
        public fmWhatsAppSettings()
        {
            InitializeComponent();
            // The designer code only declares ucHeader, so it is created and added here after
            // InitializeComponent.
            ucHeader = new UserCustomControl.ucFormHeaderPanel();
            Controls.Add(ucHeader);
            ucHeader.LblTitle.Text = "WhatsApp Settings";
        }

        private void fmWhatsAppSettings_Load(object sender, EventArgs e)
        {
            // numInterval accepts 0 to 600; a stored value outside that range makes this
            // assignment throw.
            numInterval.Value = (decimal)clsWpaStaticMember.MSZ_INTERVAL;
            btnImage.Text = clsWpaStaticMember.ATTCHED_IMG_1 == "" ? "Add..." : clsWpaStaticMember.ATTCHED_IMG_1;
        }

        private void btnImage_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            // Only JPG, JPEG and PNG files can be chosen; cancelling the dialog keeps the current
            // choice.
            ofd.Filter = "Image Files|*.jpg;*.jpeg;*.png";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                btnImage.Text = ofd.FileName;
            }
        }

        private void btnRemoveImage_Click(object sender, EventArgs e)
        {
            // This only resets the text; the stored image stays until Save.
            btnImage.Text = "Add...";
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            clsWpaStaticMember.MSZ_INTERVAL = (double)numInterval.Value;
            // The button text is the only place the chosen path is kept between Load and Save.
            clsWpaStaticMember.ATTCHED_IMG_1 = btnImage.Text;
            Properties.Settings.Default.WpaInterval = clsWpaStaticMember.MSZ_INTERVAL;
            Properties.Settings.Default.WpaAttachedImage = clsWpaStaticMember.ATTCHED_IMG_1;
            Properties.Settings.Default.Save();
            MessageBox.Show("Saved Successfully.", "WhatsApp", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
