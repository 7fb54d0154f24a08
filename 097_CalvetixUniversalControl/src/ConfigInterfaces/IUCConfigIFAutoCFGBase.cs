namespace Calvetix.UniversalControl.ConfigInterfaces
{
    /// <summary>
    /// Provides access to basic configuration information in the
    /// driver.  For User Interface Driver support.
    /// </summary>
    public interface IUCConfigIFAutoCFGBase : IUCIFBase
    {
        /// <summary>
        /// Sets the configuration with xmlAutoConfigSettings.
        /// The driver must support that xmlAutoConfigSettings can be empty.
        /// </summary>
        /// <param name="xmlAutoConfigSettings">xmlAutoConfigSettings to be set</param>
        void SetAutoConfigSettings(string xmlAutoConfigSettings);

        /// <summary>
        /// Calls GetConfigSettings of the extended interface IUCConfigIFBase.
        /// </summary>
        /// <param name="xmlConfigSettings">Config to be got</param>
        void GetConfigSettings(out string xmlConfigSettings);
    }
}
