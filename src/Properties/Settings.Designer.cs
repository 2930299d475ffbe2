namespace Twinpl.Properties
{
    /// <summary>
    /// The settings of Settings.settings; user-scoped ones are saved per user by Save().
    /// </summary>
    internal sealed partial class Settings : System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)System.Configuration.ApplicationSettingsBase.Synchronized(new Settings());

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [System.Configuration.UserScopedSettingAttribute()]
        [System.Configuration.DefaultSettingValueAttribute("897, 523")]
        public System.Drawing.Size MyClientSize
        {
            get
            {
                return (System.Drawing.Size)this["MyClientSize"];
            }
            set
            {
                this["MyClientSize"] = value;
            }
        }
    }
}
