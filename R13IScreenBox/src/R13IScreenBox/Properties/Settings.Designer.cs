namespace R13IScreenBox.Properties {
    /// <summary>
    /// Provides access to the Settings fields.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "11.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSetting()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int HotKey1Function {
            get {
                return ((int)(this["HotKey1Function"]));
            }
            set {
                this["HotKey1Function"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSetting()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("\"\"")]
        public string HotKey1WorkFilePath {
            get {
                return ((string)(this["HotKey1WorkFilePath"]));
            }
            set {
                this["HotKey1WorkFilePath"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSetting()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("\"\"")]
        public string HotKey1FilePath {
            get {
                return ((string)(this["HotKey1FilePath"]));
            }
            set {
                this["HotKey1FilePath"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSetting()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("\"\"")]
        public string HotKey2WorkFilePath {
            get {
                return ((string)(this["HotKey2WorkFilePath"]));
            }
            set {
                this["HotKey2WorkFilePath"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSetting()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("\"\"")]
        public string HotKey2FilePath {
            get {
                return ((string)(this["HotKey2FilePath"]));
            }
            set {
                this["HotKey2FilePath"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSetting()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("\"\"")]
        public string HotKey3WorkFilePath {
            get {
                return ((string)(this["HotKey3WorkFilePath"]));
            }
            set {
                this["HotKey3WorkFilePath"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSetting()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("\"\"")]
        public string HotKey3FilePath {
            get {
                return ((string)(this["HotKey3FilePath"]));
            }
            set {
                this["HotKey3FilePath"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSetting()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int HotKey2Function {
            get {
                return ((int)(this["HotKey2Function"]));
            }
            set {
                this["HotKey2Function"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSetting()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int HotKey3Function {
            get {
                return ((int)(this["HotKey3Function"]));
            }
            set {
                this["HotKey3Function"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSetting()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int HotKey4Function {
            get {
                return ((int)(this["HotKey4Function"]));
            }
            set {
                this["HotKey4Function"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSetting()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("\"button2\"")]
        public string HotKey4WorkFilePath {
            get {
                return ((string)(this["HotKey4WorkFilePath"]));
            }
            set {
                this["HotKey4WorkFilePath"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSetting()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("\"\"")]
        public string HotKey4FilePath {
            get {
                return ((string)(this["HotKey4FilePath"]));
            }
            set {
                this["HotKey4FilePath"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSetting()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SetA")]
        public string testA {
            get {
                return ((string)(this["testA"]));
            }
            set {
                this["testA"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSetting()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool checkedradio17 {
            get {
                return ((bool)(this["checkedradio17"]));
            }
            set {
                this["checkedradio17"] = value;
            }
        }
    }
}
