using System.Configuration;

namespace CompactPumpe.Properties {
    
    // Mono übergeht die Benutzereinstellungen in CompactPumpe.exe.config (aus App.config) und setzt für alles,
    // was user.config nicht enthält, den Vorgabewert ein: die Werte des Abschnitts werden hier nachgetragen.
    internal sealed partial class Settings {
        
        public Settings() {
            this.SettingsLoaded += this.SettingsLoadedEventHandler;
        }
        
        private void SettingsLoadedEventHandler(object sender, SettingsLoadedEventArgs e) {
            ClientSettingsSection section = ConfigurationManager.GetSection("userSettings/" + typeof(Settings).FullName) as ClientSettingsSection;
            if (section == null) {
                return;
            }
            foreach (SettingElement element in section.Settings) {
                SettingsPropertyValue value = this.PropertyValues[element.Name];
                if (value != null && object.Equals(value.PropertyValue, value.Property.DefaultValue)) {
                    this[element.Name] = element.Value.ValueXml.InnerText;
                }
            }
        }
    }
}
