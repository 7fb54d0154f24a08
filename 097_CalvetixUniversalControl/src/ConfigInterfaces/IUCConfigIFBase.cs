using System.Runtime.InteropServices;
using Calvetix.UniversalControl.DataInterfaces;


namespace Calvetix.UniversalControl.ConfigInterfaces
{
    /// <summary>
    /// Basic configuration calls supported by every driver
    /// </summary>
    public interface IUCConfigIFBase : IUCConfigIFBaseEvents
    {
        /// <summary>
        /// Returns the default configuration settings of the driver
        /// </summary>
        /// <param name="xmlConfigSettings">[out] Default settings</param>
        void GetDefaultConfigSettings(out string xmlConfigSettings);

        /// <summary>
        /// Sets the configuration settings of the driver
        /// </summary>
        /// <param name="xmlConfigSettings">[in] Settings to set</param>
        void SetConfigSettings(string xmlConfigSettings);

        /// <summary>
        /// Returns the connection information of the device
        /// </summary>
        /// <param name="connectionInfo">[out] Connection information</param>
        void GetConnectionInfo(out IUCConnectionInfo connectionInfo);

        /// <summary>
        /// Returns the key slots used by the driver
        /// </summary>
        /// <param name="slots">[out] Key slots</param>
        void GetKeySlots([MarshalAs(UnmanagedType.SafeArray)] out int[] slots);

        /// <summary>
        /// Returns the configuration options of the driver
        /// </summary>
        /// <param name="configOptions">[out] Configuration options</param>
        void GetConfigOptions(out IUCConfigOptions configOptions);
    }
}
