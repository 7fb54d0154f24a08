namespace Calvetix.UniversalControl.ConfigInterfaces
{

    /// <summary>
    /// The IUCConfigIFSetCombinedconfigBase describes the major set call used to
    /// provide a combined configuration to modules
    /// </summary>
    public interface IUCConfigIFSetCombinedConfig : IUCConfigIFCombinedConfig
    {

        /// <summary>
        /// deviceIds is a array of device driver ids corresponding to the
        /// moduleConfigurations that we need to set.
        /// </summary>
        /// <param name="deviceIDs">array of device configID's to be set or returned</param>
        /// <param name="moduleConfigurations">array of driver configurations
        /// corresponding to deviceIds</param>
        void SetModuleConfigurations(string[] deviceIDs, string[] moduleConfigurations);


    };
}
