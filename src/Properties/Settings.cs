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
        /// Mono's settings provider writes a setting that was never read as an empty value, so
        /// each one is read once before the file is written and keeps its own value.
        /// </summary>
        private void SettingsSavingEventHandler(object sender, CancelEventArgs e)
        {
            foreach (SettingsProperty property in this.Properties)
            {
                object value = this[property.Name];
            }
        }
    }
}
