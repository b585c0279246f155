using System.Configuration;

namespace FastPhotoRenamer.Properties
{
    internal sealed partial class Settings
    {
        /// <summary>
        /// Mono writes a string or DateTime setting that was never assigned in this session as
        /// empty, so every value is assigned once before the save to keep what was loaded.
        /// </summary>
        public override void Save()
        {
            foreach (SettingsProperty property in this.Properties)
                this[property.Name] = this[property.Name];
            base.Save();
        }
    }
}
