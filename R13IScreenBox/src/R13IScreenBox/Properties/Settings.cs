/*
 * Completes the generated Settings class with an empty constructor and empty handlers for
 * setting-changing and settings-saving events, which alter nothing.
 */
namespace R13IScreenBox.Properties {
    internal sealed partial class Settings {
        
        public Settings() {
        }
        
        private void SettingChangingEventHandler(object sender, global::System.Configuration.SettingChangingEventArgs e) {
        }
        
        private void SettingsSavingEventHandler(object sender, global::System.ComponentModel.CancelEventArgs e) {
        }
    }
}
