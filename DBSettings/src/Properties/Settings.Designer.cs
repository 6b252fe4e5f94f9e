namespace DBSettings.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "15.7.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int DBVersionForWhichNoTryAutoUpdate {
            get {
                return ((int)(this["DBVersionForWhichNoTryAutoUpdate"]));
            }
            set {
                this["DBVersionForWhichNoTryAutoUpdate"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public int CorrectionVersionForWhichNoTryAutoUpdate {
            get {
                return ((int)(this["CorrectionVersionForWhichNoTryAutoUpdate"]));
            }
            set {
                this["CorrectionVersionForWhichNoTryAutoUpdate"] = value;
            }
        }
    }
}
