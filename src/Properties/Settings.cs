namespace RaltaLix.Properties
{
    [System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "11.0.0.0")]
    internal sealed class Settings : System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default => defaultInstance;

        public Settings()
        {
        }

        [System.Configuration.ApplicationScopedSetting]
        [System.Configuration.DefaultSettingValue("http://localhost:8085/")]
        public string ListenUrl => (string)this["ListenUrl"];

        [System.Configuration.ApplicationScopedSetting]
        [System.Configuration.DefaultSettingValue("localhost")]
        public string DataServicesHosts => (string)this["DataServicesHosts"];
    }
}
