namespace BatteryCalibration.Properties {
    /// <summary>
    /// The last full-charge capacity measured for each battery and when it was read.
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
        public int PrimaryCapacity {
            get {
                return ((int)(this["PrimaryCapacity"]));
            }
            set {
                this["PrimaryCapacity"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSetting()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.DateTime PrimaryDate {
            get {
                return ((global::System.DateTime)(this["PrimaryDate"]));
            }
            set {
                this["PrimaryDate"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSetting()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int SecondaryCapacity {
            get {
                return ((int)(this["SecondaryCapacity"]));
            }
            set {
                this["SecondaryCapacity"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSetting()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.DateTime SecodaryDate {
            get {
                return ((global::System.DateTime)(this["SecodaryDate"]));
            }
            set {
                this["SecodaryDate"] = value;
            }
        }
    }
}
