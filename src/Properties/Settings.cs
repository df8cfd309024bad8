using System.ComponentModel;
using System.Configuration;

namespace GstBilling.Properties
{
    internal sealed partial class Settings
    {
        public Settings()
        {
            this.SettingsSaving += this.SettingsSavingEventHandler;
        }

        /// <summary>
        /// Mono's settings provider writes a setting that still holds its default as an empty
        /// value, so each one is given its own value again before the file is written.
        /// </summary>
        private void SettingsSavingEventHandler(object sender, CancelEventArgs e)
        {
            foreach (SettingsProperty property in this.Properties)
            {
                this[property.Name] = this[property.Name];
            }
        }
    }
}
