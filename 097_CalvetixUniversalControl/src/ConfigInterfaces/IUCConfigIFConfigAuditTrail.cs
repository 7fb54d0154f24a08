namespace Calvetix.UniversalControl.ConfigInterfaces
{
    /// <summary>
    /// This call is to be provided by the driver to allow the comparison of
    /// device configuration files for the purpose of generating a configuration
    /// audit trail
    /// </summary>
    public interface IUCConfigIFConfigAuditTrail : IUCConfigIFBase
    {
        /// <summary>
        /// This function is used obtain the audit trail results from the comparison of 
        /// two device configuration files.  The result will be used
        /// to provide the audit trail information when one device configuration file
        /// is updated by another device configuratino file.
        /// </summary>
        /// <param name="oldSettings">[in] The old configuration settings</param>
        /// <param name="newSettings">[in] The new configuration settings</param>
        /// <returns>Returns audit trail</returns>
        string GetConfigAuditTrail(string oldSettings, string newSettings);
    }
}
