namespace Calvetix.UniversalControl.ConfigInterfaces
{
    /// <summary>
    /// This call is to be provided by the driver to allow the comparison of
    /// device configuration XML files for the purpose of generating a configuration
    /// audit trail
    /// </summary>
    public interface IUCConfigIFConfigAuditTrailXML : IUCConfigIFBase
    {
        /// <summary>
        /// This function is used obtain the audit trail results from the comparison of 
        /// two device configuration XML files.  The result will be used
        /// to provide the audit trail information when one device configuration file
        /// is updated by another device configuratino file.
        /// </summary>
        /// <param name="xmlOldSettings">[in] The old configuration settings</param>
        /// <param name="xmlNewSettings">[in] The new configuration settings</param>
        /// <returns>Returns audit trail XML</returns>
        string GetConfigAuditTrailXML(string xmlOldSettings, string xmlNewSettings);
    }
}
