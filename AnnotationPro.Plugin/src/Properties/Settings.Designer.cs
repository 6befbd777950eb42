namespace AnnotationPro.Plugin.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        /// <summary>
        ///   Address of the plugin catalogue page; the catalogue's zip links must lie on the same host.
        ///   Set in the program's .exe.config (applicationSettings) to use another catalogue.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://plugin-catalog.example/plugins")]
        public string PluginsUrl {
            get {
                return ((string)(this["PluginsUrl"]));
            }
        }
    }
}
