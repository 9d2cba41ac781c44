namespace KonsultApp.Properties
{
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.10.0.0")]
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

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost:8085/")]
        public string webSrvURL
        {
            get { return ((string)(this["webSrvURL"])); }
            set { this["webSrvURL"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost:8085/sms/")]
        public string smsURL
        {
            get { return ((string)(this["smsURL"])); }
            set { this["smsURL"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("konsult-sms-key")]
        public string smskey
        {
            get { return ((string)(this["smskey"])); }
            set { this["smskey"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("konsult-sms-secret")]
        public string smspwd
        {
            get { return ((string)(this["smspwd"])); }
            set { this["smspwd"] = value; }
        }
    }
}
