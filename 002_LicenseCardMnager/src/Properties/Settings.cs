using System.Configuration;

namespace LicenseCardMnager.Properties
{
    internal sealed partial class Settings
    {
        /// <summary>
        /// The value a setting had in the previous version, or null. Asks the setting's provider
        /// directly, as the framework does; Mono's ApplicationSettingsBase.GetPreviousVersion is
        /// not implemented.
        /// </summary>
        public new object GetPreviousVersion(string propertyName)
        {
            SettingsProperty property = Properties[propertyName];
            if (property == null) throw new SettingsPropertyNotFoundException(propertyName);
            var provider = property.Provider as IApplicationSettingsProvider;
            return provider?.GetPreviousVersion(Context, property)?.PropertyValue;
        }
    }
}
