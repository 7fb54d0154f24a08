using System.Runtime.InteropServices;
using Calvetix.UniversalControl.DataInterfaces;


namespace Calvetix.UniversalControl.ConfigInterfaces
{
    /// <summary>
    /// The IUCConfigIFCombinedconfigBase describes the collection
    /// of calls necessary to support the configuration tasks for device
    /// drivers that provide conbined configuration.  This is useful for
    /// devices that can have multiple modules.
    /// </summary>
    public interface IUCConfigIFCombinedConfig : IUCConfigIFBase
    {
        /// <summary>
        /// Sets the provider to hold the array of moduleConfigSettings corresponding to
        /// deviceIds that are held in deviceInfos.
        /// </summary>
        /// <param name="moduleInfos">(in/out) used to pass module deviceIds and
        /// receive the module configurations.</param>
        void GetModuleConfigurations(
            [MarshalAs(UnmanagedType.SafeArray)]
            ref IUCCombinedConfigModuleInfo[] moduleInfos);
    }
}
