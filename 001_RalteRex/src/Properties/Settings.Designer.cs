namespace RalteRex.Properties
{
    /// <summary>
    /// The program's settings; the connection string comes from App.config's connectionStrings,
    /// or from its default here when the config lacks it.
    /// </summary>
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        [global::System.Configuration.DefaultSettingValueAttribute("Data Source=127.0.0.1;Initial Catalog=MINEMEX_default_1;Persist Security Info=True;User ID=sa;Password=Sa_Pass123")]
        public string MINEMEX_default_1ConnectionStringh
        {
            get
            {
                return ((string)(this["MINEMEX_default_1ConnectionStringh"]));
            }
        }
    }
}
