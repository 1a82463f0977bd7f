namespace R13IScreenBox {
    /// <summary>
    /// Provides access to the Settings fields.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "11.0.0.0")]
    internal sealed partial class Settings1 : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings1 defaultInstance = ((Settings1)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings1())));
        
        public static Settings1 Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSetting()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("test string")]
        public string SetA {
            get {
                return ((string)(this["SetA"]));
            }
            set {
                this["SetA"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSetting()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string Func1 {
            get {
                return ((string)(this["Func1"]));
            }
            set {
                this["Func1"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSetting()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public string Func2 {
            get {
                return ((string)(this["Func2"]));
            }
            set {
                this["Func2"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSetting()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3")]
        public string Func3 {
            get {
                return ((string)(this["Func3"]));
            }
            set {
                this["Func3"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSetting()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("4")]
        public string Func4 {
            get {
                return ((string)(this["Func4"]));
            }
            set {
                this["Func4"] = value;
            }
        }
    }
}
