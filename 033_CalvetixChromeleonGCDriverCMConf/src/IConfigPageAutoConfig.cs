namespace Calvetix.ChromeleonGCDriver.CMConfigurationUI
{
    /// <summary>
    /// Config page with autoconfigure command html table
    /// </summary>
    public interface IConfigPageAutoConfig : IConfigPage
    {
        /// <summary>
        /// Gets the predefined xml format for autoconfigure.
        /// The non-defined elements will be sent to device during autoconfigure using command.
        /// </summary>
        /// <returns></returns>
        string GetAutoConfigInfoXML();

        /// <summary>
        /// Saves the general settings into internal representation.
        /// </summary>
        void UpdateGeneralSettings();
    }
}
