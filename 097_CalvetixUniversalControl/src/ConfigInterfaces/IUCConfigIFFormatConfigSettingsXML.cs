namespace Calvetix.UniversalControl.ConfigInterfaces
{
    /// <summary>
    /// This interface defines a function that takes the configuration
    /// XML settings and returns a string containing the formatted information
    /// that can be easily accessed by people.
    /// </summary>
    public interface IUCConfigIFFormatConfigSettingsXML : IUCConfigIFBase
    {
        /// <summary>
        /// This function takes the current configuration XML settings and returns a string
        /// containing the formatted information
        /// </summary>
        /// <returns>
        /// Returns a string containing the current configuration XML settings
        /// with formatting.
        /// </returns>
        string FormatConfigSettingsXML();
    }
}
