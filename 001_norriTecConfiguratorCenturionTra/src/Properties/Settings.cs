namespace norriTec.Configurator.Centurion.TransferUtility.Properties {
    internal sealed partial class Settings {
        /// <summary>
        /// Mono writes a setting that still holds its default as empty, which would lose the
        /// default on the next start; every setting is given its own value before the save.
        /// </summary>
        public override void Save() {
            foreach (global::System.Configuration.SettingsProperty property in this.Properties) {
                this[property.Name] = this[property.Name];
            }
            base.Save();
        }
    }
}
