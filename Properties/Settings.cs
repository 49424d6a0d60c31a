namespace ID_Office_360.Properties {

    internal sealed partial class Settings {

        /// <summary>
        /// Mono writes a setting that still holds its default and was not set as empty, so a default
        /// such as the language "DE" would be lost: every setting is set to its value before the save.
        /// </summary>
        public override void Save() {
            foreach (global::System.Configuration.SettingsProperty property in Properties) {
                this[property.Name] = this[property.Name];
            }
            base.Save();
        }
    }
}
