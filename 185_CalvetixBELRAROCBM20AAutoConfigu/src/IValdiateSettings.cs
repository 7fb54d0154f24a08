namespace Calvetix.BELRARO.CBM20A.AutoConfiguration
{
    /// <summary>
    /// Interface to expose methods for validating pre auto configuration settings
    /// </summary>
    public interface IValdiateSettings
    {
        #region public methods
        /// <summary>
        /// Validates programmatically determined auto configuration setttings
        /// </summary>
        /// <returns>True, when all the settings are valid, otherwise returns false</returns>
        bool ValidateSettings();
        #endregion
    }
}
