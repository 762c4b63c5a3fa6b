namespace UVPadAnlagenmodus.Properties
{
    /// <summary>
    /// The tool's settings: the last language and port (kept per user) and the firmware version
    /// the tool needs, with each dot of the version written as 0 ("1.3.3" is 10303).
    /// </summary>
    internal sealed class Settings : System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)System.Configuration.ApplicationSettingsBase.Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [System.Configuration.UserScopedSetting()]
        [System.Configuration.DefaultSettingValue("de")]
        public string lastLanguage
        {
            get { return (string)this["lastLanguage"]; }
            set { this["lastLanguage"] = value; }
        }

        [System.Configuration.UserScopedSetting()]
        [System.Configuration.DefaultSettingValue("")]
        public string lastCom
        {
            get { return (string)this["lastCom"]; }
            set { this["lastCom"] = value; }
        }

        [System.Configuration.ApplicationScopedSetting()]
        [System.Configuration.DefaultSettingValue("10303")]
        public long latestFirmwareVersin
        {
            get { return (long)this["latestFirmwareVersin"]; }
        }
    }
}
