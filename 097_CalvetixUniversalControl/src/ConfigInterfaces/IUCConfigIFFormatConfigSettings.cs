namespace Calvetix.UniversalControl.ConfigInterfaces
{
    /// <summary>
    /// This interface defines a function that takes the configuration
    /// settings and returns a string containing the formatted information
    /// that can be easily accessed by people.
    /// </summary>
    public interface IUCConfigIFFormatConfigSettings : IUCConfigIFBase
    {
        /// <summary>
        /// This function takes the current configuration settings and returns a string
        /// containing the formatted information
        /// </summary>
        /// <returns>
        /// Returns a string containing the current configuration settings
        /// with formatting.
        /// </returns>
        string FormatConfigSettings();
    }
}
